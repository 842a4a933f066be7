/*
 * Dispatches a call by index: given an object address in R0 and an index in R1, it reads a table
 * of handler addresses through the object (the word at object+8, then that word's +0x24). For
 * indices 0–34 with a non-zero entry, it jumps through a 16-bit offset table in code memory to a
 * block that loads the handler and its arguments. Those blocks pass the word from object+8 in R0
 * and fill R1–R3, and sometimes a fifth stack word, from the object or from the argument block
 * whose address sits at object+0x10. Six handler blocks return 0 straight after their call; the
 * rest keep the handler's R0 as a candidate result, and an out-of-range index or a zero entry
 * gives the candidate 4. The candidate then goes through FUN_0200616C with the index and, when
 * that returns 0, through FUN_020061F4 or FUN_0200618C depending on bit 2 of the word at
 * object+0xC, before it is returned in R0.
 */
#nullable disable
using global::System;
using global::System.Runtime.CompilerServices;
using global::LibRecomp;
using global::LibRecomp.ARM9;
using global::NTRModern.ARM9;
using static global::LibRecomp.ARM9.Recomp;
using static global::LibRecomp.ARM9.Loads;
using static global::NTRModern.ARM9.Memory;
using static global::NTRModern.ARM9.Scheduler;
using static global::LibRecomp.ARM9.CPUTiming;
#pragma warning disable

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the object address in ctx.R0, the index in ctx.R1 and the return address in
        /// ctx.R14, and leaves the result in ctx.R0 with R3–R6 reloaded from the words saved at
        /// entry. After any call, the method returns early, without popping its frame, when an
        /// unwind cannot resume at that call's return point.
        /// </summary>
        public static void FUN_02006234(RecompContext ctx)
        {
            // Holds the last branch target. Each exit sets it from the popped link word just
            // before copying its bit 0 into CPSR bit 5, so that assignment must stay right before
            // the write.
            uint __target;
            // Reports entry at 33579572 (0x02006234). Every label name in this method is an
            // address in the same space, so loc_02006246 lies 18 bytes further on.
            NoteEntry(33579572u);
            // This is the caller's return address with the Thumb bit masked off. Each pop of the
            // saved link word compares against it: a match is a plain return, and anything else is
            // followed as a jump. Example: R14 = 0x02001235 gives returnTarget 0x02001234.
            uint returnTarget = ctx.R14 & ~1u;
            // When an unwind is being resumed, the prologue is not run again. Instead the pending
            // address is matched against the re-entry labels below and control jumps straight
            // there, relying on the registers and the 24-byte stack frame already held in ctx and
            // memory.
            if (HasPendingResume)
            {
                // Each constant is a label address written in decimal: 33579590 is 0x02006246. A
                // match here skips the prologue and the bounds check and lands at the table load.
                if (TakePendingResume(33579590u)) goto loc_02006246;
                if (TakePendingResume(33579600u)) goto loc_02006250;
                if (TakePendingResume(33579606u)) goto loc_02006256;
                // From here on the addresses lie in the handler blocks. Those just after a call,
                // such as 0x020062B4, are the points where execution picks up again once the
                // called handler has finished.
                if (TakePendingResume(33579688u)) goto loc_020062A8;
                if (TakePendingResume(33579696u)) goto loc_020062B0;
                if (TakePendingResume(33579698u)) goto loc_020062B2;
                if (TakePendingResume(33579700u)) goto loc_020062B4;
                if (TakePendingResume(33579704u)) goto loc_020062B8;
                if (TakePendingResume(33579714u)) goto loc_020062C2;
                if (TakePendingResume(33579716u)) goto loc_020062C4;
                if (TakePendingResume(33579726u)) goto loc_020062CE;
                if (TakePendingResume(33579734u)) goto loc_020062D6;
                if (TakePendingResume(33579736u)) goto loc_020062D8;
                if (TakePendingResume(33579738u)) goto loc_020062DA;
                if (TakePendingResume(33579754u)) goto loc_020062EA;
                if (TakePendingResume(33579770u)) goto loc_020062FA;
                if (TakePendingResume(33579780u)) goto loc_02006304;
                if (TakePendingResume(33579794u)) goto loc_02006312;
                if (TakePendingResume(33579798u)) goto loc_02006316;
                if (TakePendingResume(33579800u)) goto loc_02006318;
                if (TakePendingResume(33579802u)) goto loc_0200631A;
                if (TakePendingResume(33579806u)) goto loc_0200631E;
                if (TakePendingResume(33579812u)) goto loc_02006324;
                if (TakePendingResume(33579816u)) goto loc_02006328;
                if (TakePendingResume(33579822u)) goto loc_0200632E;
                if (TakePendingResume(33579826u)) goto loc_02006332;
                if (TakePendingResume(33579832u)) goto loc_02006338;
                if (TakePendingResume(33579836u)) goto loc_0200633C;
                if (TakePendingResume(33579842u)) goto loc_02006342;
                if (TakePendingResume(33579856u)) goto loc_02006350;
                if (TakePendingResume(33579866u)) goto loc_0200635A;
                if (TakePendingResume(33579874u)) goto loc_02006362;
                if (TakePendingResume(33579882u)) goto loc_0200636A;
                if (TakePendingResume(33579886u)) goto loc_0200636E;
                if (TakePendingResume(33579892u)) goto loc_02006374;
                if (TakePendingResume(33579896u)) goto loc_02006378;
                if (TakePendingResume(33579902u)) goto loc_0200637E;
                if (TakePendingResume(33579908u)) goto loc_02006384;
                if (TakePendingResume(33579920u)) goto loc_02006390;
                if (TakePendingResume(33579928u)) goto loc_02006398;
                if (TakePendingResume(33579944u)) goto loc_020063A8;
                if (TakePendingResume(33579956u)) goto loc_020063B4;
                if (TakePendingResume(33579968u)) goto loc_020063C0;
                if (TakePendingResume(33579980u)) goto loc_020063CC;
                if (TakePendingResume(33579988u)) goto loc_020063D4;
                if (TakePendingResume(33580004u)) goto loc_020063E4;
                if (TakePendingResume(33580012u)) goto loc_020063EC;
                if (TakePendingResume(33580018u)) goto loc_020063F2;
                if (TakePendingResume(33580028u)) goto loc_020063FC;
                if (TakePendingResume(33580042u)) goto loc_0200640A;
                if (TakePendingResume(33580050u)) goto loc_02006412;
                if (TakePendingResume(33580060u)) goto loc_0200641C;
                if (TakePendingResume(33580062u)) goto loc_0200641E;
                if (TakePendingResume(33580068u)) goto loc_02006424;
                if (TakePendingResume(33580088u)) goto loc_02006438;
                if (TakePendingResume(33580092u)) goto loc_0200643C;
                // The last resume point, 0x0200644A, is the final exit, so resuming there only
                // moves R5 into R0 and pops the frame.
                if (TakePendingResume(33580106u)) goto loc_0200644A;
            }
            // Charges instruction fetch for the entry block. Its eight Thumb instructions, from
            // 0x02006234 to 0x02006242, are split by the 32-byte-aligned region they lie in: six
            // in the region at 33579552 (0x02006220) and two in the one at 33579584 (0x02006240).
            // Later blocks split their counts the same way, some with a fixed 1 added.
            Scheduler.Cycles += FetchCycles(33579552u, 6, true) + FetchCycles(33579584u, 2, true);
            // Records the block start and then polls the scheduler when the cycle counter has
            // reached the next event time. This happens before the push, so ctx still holds the
            // caller's registers and stack pointer during any event handling.
            NoteBlock(ctx, 33579572u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33579572u);
            // push {r3-r6, r14}
            uint __ea_02006234 = ctx.R13;
            uint __ea_020062D4 = __ea_02006234 - 20u;
            Memory.Write32(__ea_020062D4, ctx.R3);
            Memory.Write32(__ea_020062D4 + 4u, ctx.R4);
            Memory.Write32(__ea_020062D4 + 8u, ctx.R5);
            Memory.Write32(__ea_020062D4 + 12u, ctx.R6);
            Memory.Write32(__ea_020062D4 + 16u, ctx.R14);
            // Five stores to consecutive words cost less than five separate ones, so the discount
            // for this run is taken back off the counter after the stores are charged.
            Scheduler.Cycles -= SequentialSaving(__ea_020062D4, 5, true);
            // The stack pointer is lowered only after the stores, because they address memory from
            // a base computed from the incoming value. The two subtractions leave SP 24 bytes
            // lower, at 0xFE8 in the example above.
            ctx.R13 -= 20u;
            // Reserves one more word at [SP]. Handlers that take a fifth argument get it stored
            // here before the call, and every exit adds these 4 bytes back before popping, so the
            // pop starts at the saved R3.
            ctx.R13 -= 4u;
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // ldr r0, [r4, #8]
            ctx.R0 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 8u);
            // mov r6, r1
            ctx.R6 = ctx.R1;
            // ldr r5, [r0, #0x24]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R0 + 36u);
            // cmp r6, #0x23
            {
                // cmp r6, #0x23 computes only carry, because bcs reads only carry. The comparison
                // is unsigned, so an index of 35 or more, and any value with the top bit set such
                // as 0xFFFFFFFF, sets C and takes the default path.
                uint __a = ctx.R6;
                uint __b = 35u;
                ctx.C = __a >= __b;
            };
            // bcs 0x0200641c
            if (!ctx.C)
            {
                // An index from 0 to 34 falls through to the table lookup.
                Scheduler.Cycles += JumpCycles(33579590u, true);
                goto loc_02006246;
            }
            else
            {
                // An out-of-range index is sent to loc_0200641C. That block sets the candidate
                // result to 4 and still runs the common tail with the same index in R6.
                Scheduler.Cycles += FetchCycles(33579584u, 1, true);
                Scheduler.Cycles += JumpCycles(33580060u, true);
                goto loc_0200641C;
            }
        loc_02006246:
            Scheduler.Cycles += FetchCycles(33579584u, 4, true);
            // ldr r1, [r5, r6, lsl #2]
            ctx.R1 = ctx.R6 << 2;
            // R5 holds the table base, and each entry is 4 bytes, so index 3 reads base+12. The
            // entry is only tested for zero here; the case blocks below read their entry from R5
            // again at a fixed offset.
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R1);
            // cmp r1, #0
            {
                // A zero entry means there is nothing to call. beq sends it to the default result
                // 4, just like an out-of-range index.
                uint __v = ctx.R1;
                ctx.Z = __v == 0u;
            };
            // beq 0x0200641c
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33579600u, true);
                goto loc_02006250;
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33579584u, 1, true);
                Scheduler.Cycles += JumpCycles(33580060u, true);
                goto loc_0200641C;
            }
        loc_02006250:
            Scheduler.Cycles += FetchCycles(33579584u, 2, true);
            // cmp r6, #0x22
            {
                // cmp r6, #0x22 followed by bhi: the branch is taken only when C is set and Z is
                // clear, that is when R6 is above 34. With R6 = 34 the subtraction gives zero, Z
                // is set and execution continues to the jump table.
                uint __a = ctx.R6;
                uint __b = 34u;
                uint __v = __a - __b;
                ctx.Z = __v == 0u;
                ctx.C = __a >= __b;
            };
            // bhi 0x0200641c
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33579606u, true);
                goto loc_02006256;
            }
            else
            {
                Scheduler.Cycles += FetchCycles(33579584u, 1, true);
                Scheduler.Cycles += JumpCycles(33580060u, true);
                goto loc_0200641C;
            }
        loc_02006256:
            Scheduler.Cycles += FetchCycles(33579584u, 5, true) + FetchCycles(33579616u, 1, true);
            // add r1, r6, r6
            {
                // Doubles the index because the jump table holds one 16-bit offset per index, so
                // index 5 gives 10. Only the overflow flag is recorded by this add.
                uint __a = ctx.R6;
                uint __b = ctx.R6;
                uint __r = __a + __b;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
            // add r1, pc, r1
            ctx.R1 = ctx.R1 + 33579612u;
            // ldrsh r1, [r1, #6]
            {
                // Reads this index's offset from code memory at 0x0200625C + 2×index + 6. Index 0
                // reads 0x02006262, and index 34 reads 0x020062A6, the halfword just before the
                // first case label at 0x020062A8.
                ctx.R1 = global::LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 6u);
                ctx.R1 = ctx.R1 << 16;
                // Sign-extends the halfword by shifting it to the top of the register and
                // arithmetically back down. 0x0044 stays 68, while 0xFFF0 becomes 0xFFFFFFF0,
                // which acts as −16 in the add below.
                uint __value = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)__value < 0;
                ctx.Z = __value == 0u;
                ctx.C = (ctx.R1 & 0x8000u) != 0;
                ctx.R1 = __value;
            };
            // add r15, r15, r1
            uint __dispatch_02006256 = 33579620u + ctx.R1;
            // add r15, r15, r1: the target is 0x02006264 (33579620) plus the signed offset. An
            // offset of 68 gives 0x020062A8 (loc_020062A8), and 440 gives 0x0200641C (the default
            // block). The branch is charged as a Thumb branch.
            Scheduler.Cycles += JumpCycles(__dispatch_02006256, true);
            // Bit 0 is cleared before matching, so an odd offset still lands on its
            // halfword-aligned label. Each case is either a handler block or the default at
            // loc_0200641C.
            switch (__dispatch_02006256 & ~1u)
            {
                case 33579688u: goto loc_020062A8;
                case 33579704u: goto loc_020062B8;
                case 33579716u: goto loc_020062C4;
                case 33579726u: goto loc_020062CE;
                case 33579738u: goto loc_020062DA;
                case 33579754u: goto loc_020062EA;
                case 33579770u: goto loc_020062FA;
                case 33579780u: goto loc_02006304;
                case 33579794u: goto loc_02006312;
                case 33579802u: goto loc_0200631A;
                case 33579812u: goto loc_02006324;
                case 33579822u: goto loc_0200632E;
                case 33579832u: goto loc_02006338;
                case 33579842u: goto loc_02006342;
                case 33579856u: goto loc_02006350;
                case 33579866u: goto loc_0200635A;
                case 33579874u: goto loc_02006362;
                case 33579882u: goto loc_0200636A;
                case 33579892u: goto loc_02006374;
                case 33579902u: goto loc_0200637E;
                case 33579908u: goto loc_02006384;
                case 33579920u: goto loc_02006390;
                case 33579928u: goto loc_02006398;
                case 33579944u: goto loc_020063A8;
                case 33579956u: goto loc_020063B4;
                case 33579968u: goto loc_020063C0;
                case 33579980u: goto loc_020063CC;
                case 33579988u: goto loc_020063D4;
                case 33580004u: goto loc_020063E4;
                case 33580012u: goto loc_020063EC;
                case 33580018u: goto loc_020063F2;
                case 33580028u: goto loc_020063FC;
                case 33580042u: goto loc_0200640A;
                case 33580050u: goto loc_02006412;
                case 33580060u: goto loc_0200641C;
            }
            // An offset that does not land on a listed label cannot be followed. It stops with an
            // error carrying this method's name and the computed target.
            throw SwitchError("FUN_02006234", 33579616u, __dispatch_02006256);
        // Handles the table entry at offset 0. The call receives R0 = the word from object+8
        // (unchanged since the entry block), R1 = object, R2 = first word of the argument block at
        // object+0x10, and R3 = the address of that block's second word. The entry is loaded at
        // loc_020062B0.
        loc_020062A8:
            Scheduler.Cycles += FetchCycles(33579680u, 4, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // ldr r2, [r3]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R3);
            // add r3, r3, #4
            {
                // R3 advances past the first argument word, so the callee gets a pointer to the
                // remaining words rather than their values. For example, a block at 0x2000 gives
                // R3 = 0x2004.
                uint __a = ctx.R3;
                uint __b = 4u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R3 = __r;
            };
        // Shared step for the entries at offsets 0, 0x80 and 0x88. R5 already points at the wanted
        // table word, either the base itself or the base advanced by loc_020063FC or loc_02006412,
        // and the load replaces R5 with the handler address.
        loc_020062B0:
            Scheduler.Cycles += FetchCycles(33579680u, 1, true);
            // Labels reached by jumps still record the block and poll for events themselves,
            // because they can also be entered from the resume dispatch or from a popped address.
            NoteBlock(ctx, 33579696u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33579696u);
            // ldr r5, [r5]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R5);
        // Shared call through R5. Handlers reach it directly or through loc_020062C2 after putting
        // their table entry in R5 and their arguments in R1–R3, plus [SP] when a fifth argument is
        // needed.
        loc_020062B2:
            Scheduler.Cycles += FetchCycles(33579680u, 1, true);
            NoteBlock(ctx, 33579698u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33579698u);
            {
                __target = ctx.R5;
                // The return address 0x020062B5 is the next instruction, at 0x020062B4, with bit 0
                // set to mark Thumb state. The same value is stored again just before the invoke.
                ctx.R14 = 33579701u;
                Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
            };
            ctx.R14 = 33579701u;
            // Resolves the handler address in R5 at run time and runs it on the same ctx, so the
            // handler's R0 and any register changes are visible when control comes back.
            LookupFunc(ctx.R5).Invoke(ctx);
            // If the handler started an unwind, execution continues here only when TryResumeAt
            // accepts 0x020062B4. Otherwise the method returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33579700u)) return;
        // Common landing point after a handler call. The handler's R0 becomes the candidate result
        // in R5, which the tail at loc_0200641E may keep or replace.
        loc_020062B4:
            Scheduler.Cycles += FetchCycles(33579680u, 2, true);
            NoteBlock(ctx, 33579700u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33579700u);
            // mov r5, r0
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += JumpCycles(33580062u, true);
            goto loc_0200641E;
        // Handles the table entry at offset 4, with the same arguments as offset 0: R1 = object,
        // R2 = first argument word, R3 = pointer to the second. R5 receives the entry here, and
        // loc_020062C2 skips the reload at loc_020062B0.
        loc_020062B8:
            Scheduler.Cycles += FetchCycles(33579680u, 4, true) + FetchCycles(33579712u, 1, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r5, [r5, #4]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 4u);
            // ldr r2, [r3]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R3);
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // add r3, r3, #4
            {
                uint __a = ctx.R3;
                uint __b = 4u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R3 = __r;
            };
        // Join point that forwards to the call through R5 at loc_020062B2. It only charges one
        // fetch and polls for events, so handlers with different setup share one call site.
        loc_020062C2:
            Scheduler.Cycles += FetchCycles(33579712u, 1, true);
            NoteBlock(ctx, 33579714u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33579714u);
            Scheduler.Cycles += JumpCycles(33579698u, true);
            goto loc_020062B2;
        // Handles the table entry at offset 8. The handler gets R1 = object, and R2, R3 = the
        // first two words of the argument block as values rather than as a pointer.
        loc_020062C4:
            Scheduler.Cycles += 1 + FetchCycles(33579712u, 5, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // add r1, r4, #0
            {
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
            // ldmia r3!, {r2, r3}
            {
                // ldmia r3!, {r2, r3}: the base register is also in the list, so R3 ends as the
                // loaded second word, not base+8. Both loads use the base captured before either
                // one.
                uint __base = ctx.R3;
                ctx.R2 = Memory.Read32(__base);
                ctx.R3 = Memory.Read32(__base + 4u);
                Scheduler.Cycles -= SequentialSaving(__base, 2, false);
            };
            // ldr r5, [r5, #8]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
            Scheduler.Cycles += JumpCycles(33579714u, true);
            goto loc_020062C2;
        // Handles the table entry at offset 0xC, which is called through R3 at loc_020062D6 rather
        // than through R5. Only R1 = object and R2 = first argument word are set up, so R3 is free
        // to hold the target.
        loc_020062CE:
            Scheduler.Cycles += FetchCycles(33579712u, 4, true);
            // ldr r2, [r4, #0x10]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r3, [r5, #0xc]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 12u);
            // ldr r2, [r2]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R2);
            // add r1, r4, #0
            {
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
        // Shared call through R3, for handlers whose fourth register is not an argument. Its
        // return path runs through loc_020062D8 and loc_02006318 to loc_020062B4, where R0 becomes
        // the candidate.
        loc_020062D6:
            Scheduler.Cycles += FetchCycles(33579712u, 1, true);
            NoteBlock(ctx, 33579734u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33579734u);
            {
                __target = ctx.R3;
                ctx.R14 = 33579737u;
                Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
            };
            ctx.R14 = 33579737u;
            LookupFunc(ctx.R3).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33579736u)) return;
        // Return point for the R3 call. It charges one fetch and branches on toward the shared
        // result store.
        loc_020062D8:
            Scheduler.Cycles += FetchCycles(33579712u, 1, true);
            Scheduler.Cycles += JumpCycles(33579800u, true);
            goto loc_02006318;
        // Handles the table entry at offset 0x10 as a five-argument call. [SP] gets the fourth
        // argument word, R1 and R2 the first two words, and R3 the address of the third word. The
        // store uses the slot reserved by the prologue, so the saved registers are untouched.
        loc_020062DA:
            Scheduler.Cycles += FetchCycles(33579712u, 3, true) + FetchCycles(33579744u, 5, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r1, [r3, #0xc]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 12u);
            // str r1, [sp]
            Memory.Write32(ctx.R13, ctx.R1);
            // ldr r1, [r3]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R3);
            // ldr r2, [r3, #4]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 4u);
            // add r3, r3, #8
            {
                // R3 = argument block + 8. With the block at 0x2000, the callee's fourth parameter
                // is 0x2008, while the word at 0x200C was passed on the stack.
                uint __a = ctx.R3;
                uint __b = 8u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R3 = __r;
            };
            // ldr r5, [r5, #0x10]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
            Scheduler.Cycles += JumpCycles(33579714u, true);
            goto loc_020062C2;
        // Handles the table entry at offset 0x14. [SP] gets the address of the third argument
        // word, R1 = object, and R2, R3 = the first two words. The pointer is stored before the
        // ldmia overwrites R3.
        loc_020062EA:
            Scheduler.Cycles += 1 + FetchCycles(33579744u, 8, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // add r1, r3, #8
            ctx.R1 = ctx.R3;
            // Adds 8 without touching flags, so with the block at 0x2000 the stack argument is
            // 0x2008.
            ctx.R1 = ctx.R1 + 8u;
            // str r1, [sp]
            Memory.Write32(ctx.R13, ctx.R1);
            // add r1, r4, #0
            {
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
            // ldmia r3!, {r2, r3}
            {
                uint __base = ctx.R3;
                ctx.R2 = Memory.Read32(__base);
                ctx.R3 = Memory.Read32(__base + 4u);
                Scheduler.Cycles -= SequentialSaving(__base, 2, false);
            };
            // ldr r5, [r5, #0x14]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 20u);
            Scheduler.Cycles += JumpCycles(33579714u, true);
            goto loc_020062C2;
        // Handles the table entry at offset 0x18, with the same register arguments as offset 8
        // (object, then the first two words as values) and no stack argument.
        loc_020062FA:
            Scheduler.Cycles += 1 + FetchCycles(33579744u, 3, true) + FetchCycles(33579776u, 2, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // add r1, r4, #0
            {
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
            // ldmia r3!, {r2, r3}
            {
                uint __base = ctx.R3;
                ctx.R2 = Memory.Read32(__base);
                ctx.R3 = Memory.Read32(__base + 4u);
                Scheduler.Cycles -= SequentialSaving(__base, 2, false);
            };
            // ldr r5, [r5, #0x18]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 24u);
            Scheduler.Cycles += JumpCycles(33579714u, true);
            goto loc_020062C2;
        // Handles the table entry at offset 0x1C. The argument block address itself goes into the
        // stack slot, R1 = object, and R2, R3 = the second and third words. R3 is overwritten last
        // because it is the base of both loads.
        loc_02006304:
            Scheduler.Cycles += FetchCycles(33579776u, 7, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // add r1, r4, #0
            {
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
            // str r3, [sp]
            Memory.Write32(ctx.R13, ctx.R3);
            // ldr r2, [r3, #4]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 4u);
            // ldr r3, [r3, #8]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 8u);
            // ldr r5, [r5, #0x1c]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 28u);
            Scheduler.Cycles += JumpCycles(33579714u, true);
            goto loc_020062C2;
        // Handles the table entry at offset 0x20 as a two-register call. Only R1 = object is
        // prepared, and the entry is put in R2 and called at loc_02006316.
        loc_02006312:
            Scheduler.Cycles += FetchCycles(33579776u, 2, true);
            // ldr r2, [r5, #0x20]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 32u);
            // add r1, r4, #0
            {
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
        // Shared call through R2, for handlers that pass at most R0 and R1. Its return path
        // continues through loc_02006318 to loc_020062B4.
        loc_02006316:
            Scheduler.Cycles += FetchCycles(33579776u, 1, true);
            NoteBlock(ctx, 33579798u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33579798u);
            {
                __target = ctx.R2;
                ctx.R14 = 33579801u;
                Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
            };
            ctx.R14 = 33579801u;
            LookupFunc(ctx.R2).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33579800u)) return;
        // Return point for the R2 call, which forwards to the shared result store.
        loc_02006318:
            Scheduler.Cycles += FetchCycles(33579776u, 1, true);
            Scheduler.Cycles += JumpCycles(33579700u, true);
            goto loc_020062B4;
        // Handles the table entry at offset 0x24. It is called with R1 holding its own address and
        // R0 the word from object+8, and its result is dropped: the block after the call returns 0
        // and skips the common tail.
        loc_0200631A:
            Scheduler.Cycles += FetchCycles(33579776u, 2, true);
            // ldr r1, [r5, #0x24]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 36u);
            {
                __target = ctx.R1;
                ctx.R14 = 33579807u;
                Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
            };
            ctx.R14 = 33579807u;
            LookupFunc(ctx.R1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33579806u)) return;
        // Return-0 exit after the offset 0x24 call. The scratch slot is released first so SP
        // points at the saved R3 again, and then R0 is cleared, with N and Z set as movs sets
        // them.
        loc_0200631E:
            Scheduler.Cycles += 1 + FetchCycles(33579776u, 1, true) + FetchCycles(33579808u, 2, true);
            // add sp, sp, #4
            ctx.R13 = ctx.R13 + 4u;
            // movs r0, #0
            {
                uint __v = 0u;
                ctx.N = (int)__v < 0;
                ctx.Z = __v == 0u;
                ctx.R0 = __v;
            };
            // ldmia sp!, {r3-r6, r15}
            {
                // Pops R3–R6 and the saved link word in the order the prologue pushed them, then
                // raises SP by 20 to the caller's value. With SP = 0xFEC after the add, R3 comes
                // from 0xFEC and the link word from 0xFFC, and SP ends at 0x1000.
                uint __base = ctx.R13;
                uint __addr = __base;
                ctx.R3 = Memory.Read32(__addr);
                ctx.R4 = Memory.Read32(__addr + 4u);
                ctx.R5 = Memory.Read32(__addr + 8u);
                ctx.R6 = Memory.Read32(__addr + 12u);
                uint entry = Memory.Read32(__addr + 16u);
                Scheduler.Cycles -= SequentialSaving(__base, 5, false);
                ctx.R13 = __base + 20u;
                {
                    __target = entry;
                    Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
                };
                // A popped link word equal to the caller's return address (ignoring bit 0) is the
                // normal case and falls through to the return below. Any other value is followed
                // as a jump.
                if ((entry & ~1u) != returnTarget)
                {
                    // If the popped address lies on one of this method's labels, control continues
                    // there with the registers just restored, as a branch back into the body
                    // would.
                    switch (entry & ~1u)
                    {
                        case 33579590u: goto loc_02006246;
                        case 33579600u: goto loc_02006250;
                        case 33579606u: goto loc_02006256;
                        case 33579688u: goto loc_020062A8;
                        case 33579696u: goto loc_020062B0;
                        case 33579698u: goto loc_020062B2;
                        case 33579700u: goto loc_020062B4;
                        case 33579704u: goto loc_020062B8;
                        case 33579714u: goto loc_020062C2;
                        case 33579716u: goto loc_020062C4;
                        case 33579726u: goto loc_020062CE;
                        case 33579734u: goto loc_020062D6;
                        case 33579736u: goto loc_020062D8;
                        case 33579738u: goto loc_020062DA;
                        case 33579754u: goto loc_020062EA;
                        case 33579770u: goto loc_020062FA;
                        case 33579780u: goto loc_02006304;
                        case 33579794u: goto loc_02006312;
                        case 33579798u: goto loc_02006316;
                        case 33579800u: goto loc_02006318;
                        case 33579802u: goto loc_0200631A;
                        case 33579806u: goto loc_0200631E;
                        case 33579812u: goto loc_02006324;
                        case 33579816u: goto loc_02006328;
                        case 33579822u: goto loc_0200632E;
                        case 33579826u: goto loc_02006332;
                        case 33579832u: goto loc_02006338;
                        case 33579836u: goto loc_0200633C;
                        case 33579842u: goto loc_02006342;
                        case 33579856u: goto loc_02006350;
                        case 33579866u: goto loc_0200635A;
                        case 33579874u: goto loc_02006362;
                        case 33579882u: goto loc_0200636A;
                        case 33579886u: goto loc_0200636E;
                        case 33579892u: goto loc_02006374;
                        case 33579896u: goto loc_02006378;
                        case 33579902u: goto loc_0200637E;
                        case 33579908u: goto loc_02006384;
                        case 33579920u: goto loc_02006390;
                        case 33579928u: goto loc_02006398;
                        case 33579944u: goto loc_020063A8;
                        case 33579956u: goto loc_020063B4;
                        case 33579968u: goto loc_020063C0;
                        case 33579980u: goto loc_020063CC;
                        case 33579988u: goto loc_020063D4;
                        case 33580004u: goto loc_020063E4;
                        case 33580012u: goto loc_020063EC;
                        case 33580018u: goto loc_020063F2;
                        case 33580028u: goto loc_020063FC;
                        case 33580042u: goto loc_0200640A;
                        case 33580050u: goto loc_02006412;
                        case 33580060u: goto loc_0200641C;
                        case 33580062u: goto loc_0200641E;
                        case 33580092u: goto loc_0200643C;
                        case 33580106u: goto loc_0200644A;
                    }
                    // Addresses inside this method that match no label cannot be entered. The
                    // unsigned subtraction checks 0x02006236 ≤ address < 0x02006450 in one
                    // comparison, because an address below the start wraps to a huge value. So
                    // 0x02006300 throws, while 0x02001000 goes on to the indirect jump.
                    if ((entry & ~1u) - 33579574u < 538u) throw JumpError("FUN_02006234", 33579810u, entry);
                    // The current R14 is captured before the indirect jump, which runs on the
                    // shared ctx, and is then passed to TailJump.
                    uint __branchIdx = ctx.R14;
                    // Runs the code at the popped address on the same ctx. TailJump then receives
                    // the saved R14 together with the caller's return address.
                    IndirectJump(ctx, entry);
                    TailJump(ctx, __branchIdx, returnTarget);
                }
            };
            // Bit 0 of the return address is copied into CPSR bit 5 (0x20), and the other bits are
            // kept. This runs on the plain-return path and also after TailJump.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target & 1u) << 5), 0xFF);
            // Returns to the caller with R0 = 0 and R3–R6 restored.
            return;
        // Handles the table entry at offset 0x28, another call-then-return-0 handler. R1 holds the
        // target, R0 still holds the word from object+8, and the return address 0x02006329 points
        // at the exit block below.
        loc_02006324:
            Scheduler.Cycles += FetchCycles(33579808u, 2, true);
            // ldr r1, [r5, #0x28]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
            {
                __target = ctx.R1;
                ctx.R14 = 33579817u;
                Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
            };
            ctx.R14 = 33579817u;
            LookupFunc(ctx.R1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33579816u)) return;
        // Exit for the offset 0x28 handler. It matches loc_0200631E except for the fetch charge
        // and the location reported by JumpError, so a change to the frame layout has to be made
        // in every exit copy.
        loc_02006328:
            Scheduler.Cycles += 1 + FetchCycles(33579808u, 3, true);
            // add sp, sp, #4
            ctx.R13 = ctx.R13 + 4u;
            // movs r0, #0
            {
                uint __v = 0u;
                ctx.N = (int)__v < 0;
                ctx.Z = __v == 0u;
                ctx.R0 = __v;
            };
            // ldmia sp!, {r3-r6, r15}
            {
                // The link word is held in a local rather than written to R15, so it can be
                // compared with returnTarget before any control transfer.
                uint __base = ctx.R13;
                uint __addr = __base;
                ctx.R3 = Memory.Read32(__addr);
                ctx.R4 = Memory.Read32(__addr + 4u);
                ctx.R5 = Memory.Read32(__addr + 8u);
                ctx.R6 = Memory.Read32(__addr + 12u);
                uint entry = Memory.Read32(__addr + 16u);
                Scheduler.Cycles -= SequentialSaving(__base, 5, false);
                ctx.R13 = __base + 20u;
                {
                    __target = entry;
                    Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
                };
                if ((entry & ~1u) != returnTarget)
                {
                    switch (entry & ~1u)
                    {
                        case 33579590u: goto loc_02006246;
                        case 33579600u: goto loc_02006250;
                        case 33579606u: goto loc_02006256;
                        case 33579688u: goto loc_020062A8;
                        case 33579696u: goto loc_020062B0;
                        case 33579698u: goto loc_020062B2;
                        case 33579700u: goto loc_020062B4;
                        case 33579704u: goto loc_020062B8;
                        case 33579714u: goto loc_020062C2;
                        case 33579716u: goto loc_020062C4;
                        case 33579726u: goto loc_020062CE;
                        case 33579734u: goto loc_020062D6;
                        case 33579736u: goto loc_020062D8;
                        case 33579738u: goto loc_020062DA;
                        case 33579754u: goto loc_020062EA;
                        case 33579770u: goto loc_020062FA;
                        case 33579780u: goto loc_02006304;
                        case 33579794u: goto loc_02006312;
                        case 33579798u: goto loc_02006316;
                        case 33579800u: goto loc_02006318;
                        case 33579802u: goto loc_0200631A;
                        case 33579806u: goto loc_0200631E;
                        case 33579812u: goto loc_02006324;
                        case 33579816u: goto loc_02006328;
                        case 33579822u: goto loc_0200632E;
                        case 33579826u: goto loc_02006332;
                        case 33579832u: goto loc_02006338;
                        case 33579836u: goto loc_0200633C;
                        case 33579842u: goto loc_02006342;
                        case 33579856u: goto loc_02006350;
                        case 33579866u: goto loc_0200635A;
                        case 33579874u: goto loc_02006362;
                        case 33579882u: goto loc_0200636A;
                        case 33579886u: goto loc_0200636E;
                        case 33579892u: goto loc_02006374;
                        case 33579896u: goto loc_02006378;
                        case 33579902u: goto loc_0200637E;
                        case 33579908u: goto loc_02006384;
                        case 33579920u: goto loc_02006390;
                        case 33579928u: goto loc_02006398;
                        case 33579944u: goto loc_020063A8;
                        case 33579956u: goto loc_020063B4;
                        case 33579968u: goto loc_020063C0;
                        case 33579980u: goto loc_020063CC;
                        case 33579988u: goto loc_020063D4;
                        case 33580004u: goto loc_020063E4;
                        case 33580012u: goto loc_020063EC;
                        case 33580018u: goto loc_020063F2;
                        case 33580028u: goto loc_020063FC;
                        case 33580042u: goto loc_0200640A;
                        case 33580050u: goto loc_02006412;
                        case 33580060u: goto loc_0200641C;
                        case 33580062u: goto loc_0200641E;
                        case 33580092u: goto loc_0200643C;
                        case 33580106u: goto loc_0200644A;
                    }
                    // The reported 33579820 (0x0200632C) is the address of this exit's pop
                    // instruction, so each exit copy reports a different location.
                    if ((entry & ~1u) - 33579574u < 538u) throw JumpError("FUN_02006234", 33579820u, entry);
                    uint __branchIdx = ctx.R14;
                    IndirectJump(ctx, entry);
                    TailJump(ctx, __branchIdx, returnTarget);
                }
            };
            // Bit 0 of the popped word selects the state: a popped 0x02001235 sets CPSR bit 5, and
            // a popped 0x02001234 clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target & 1u) << 5), 0xFF);
            return;
        // Handles the table entry at offset 0x2C like offsets 0x24 and 0x28. It is called with R0
        // = the word from object+8 and R1 = its own address, and then the method returns 0.
        loc_0200632E:
            Scheduler.Cycles += FetchCycles(33579808u, 2, true);
            // ldr r1, [r5, #0x2c]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 44u);
            {
                __target = ctx.R1;
                ctx.R14 = 33579827u;
                Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
            };
            ctx.R14 = 33579827u;
            LookupFunc(ctx.R1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33579826u)) return;
        // Exit after the offset 0x2C call. The scratch-slot release must stay before the pop;
        // otherwise the pop would read the stack-argument slot as R3 and shift every restored
        // register by one word.
        loc_02006332:
            Scheduler.Cycles += 1 + FetchCycles(33579808u, 3, true);
            // add sp, sp, #4
            ctx.R13 = ctx.R13 + 4u;
            // movs r0, #0
            {
                uint __v = 0u;
                ctx.N = (int)__v < 0;
                ctx.Z = __v == 0u;
                ctx.R0 = __v;
            };
            // ldmia sp!, {r3-r6, r15}
            {
                // Saved words are read relative to the SP value taken before the update, and SP is
                // written only once, at the end.
                uint __base = ctx.R13;
                uint __addr = __base;
                ctx.R3 = Memory.Read32(__addr);
                ctx.R4 = Memory.Read32(__addr + 4u);
                ctx.R5 = Memory.Read32(__addr + 8u);
                ctx.R6 = Memory.Read32(__addr + 12u);
                uint entry = Memory.Read32(__addr + 16u);
                Scheduler.Cycles -= SequentialSaving(__base, 5, false);
                ctx.R13 = __base + 20u;
                {
                    __target = entry;
                    Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
                };
                if ((entry & ~1u) != returnTarget)
                {
                    switch (entry & ~1u)
                    {
                        case 33579590u: goto loc_02006246;
                        case 33579600u: goto loc_02006250;
                        case 33579606u: goto loc_02006256;
                        case 33579688u: goto loc_020062A8;
                        case 33579696u: goto loc_020062B0;
                        case 33579698u: goto loc_020062B2;
                        case 33579700u: goto loc_020062B4;
                        case 33579704u: goto loc_020062B8;
                        case 33579714u: goto loc_020062C2;
                        case 33579716u: goto loc_020062C4;
                        case 33579726u: goto loc_020062CE;
                        case 33579734u: goto loc_020062D6;
                        case 33579736u: goto loc_020062D8;
                        case 33579738u: goto loc_020062DA;
                        case 33579754u: goto loc_020062EA;
                        case 33579770u: goto loc_020062FA;
                        case 33579780u: goto loc_02006304;
                        case 33579794u: goto loc_02006312;
                        case 33579798u: goto loc_02006316;
                        case 33579800u: goto loc_02006318;
                        case 33579802u: goto loc_0200631A;
                        case 33579806u: goto loc_0200631E;
                        case 33579812u: goto loc_02006324;
                        case 33579816u: goto loc_02006328;
                        case 33579822u: goto loc_0200632E;
                        case 33579826u: goto loc_02006332;
                        case 33579832u: goto loc_02006338;
                        case 33579836u: goto loc_0200633C;
                        case 33579842u: goto loc_02006342;
                        case 33579856u: goto loc_02006350;
                        case 33579866u: goto loc_0200635A;
                        case 33579874u: goto loc_02006362;
                        case 33579882u: goto loc_0200636A;
                        case 33579886u: goto loc_0200636E;
                        case 33579892u: goto loc_02006374;
                        case 33579896u: goto loc_02006378;
                        case 33579902u: goto loc_0200637E;
                        case 33579908u: goto loc_02006384;
                        case 33579920u: goto loc_02006390;
                        case 33579928u: goto loc_02006398;
                        case 33579944u: goto loc_020063A8;
                        case 33579956u: goto loc_020063B4;
                        case 33579968u: goto loc_020063C0;
                        case 33579980u: goto loc_020063CC;
                        case 33579988u: goto loc_020063D4;
                        case 33580004u: goto loc_020063E4;
                        case 33580012u: goto loc_020063EC;
                        case 33580018u: goto loc_020063F2;
                        case 33580028u: goto loc_020063FC;
                        case 33580042u: goto loc_0200640A;
                        case 33580050u: goto loc_02006412;
                        case 33580060u: goto loc_0200641C;
                        case 33580062u: goto loc_0200641E;
                        case 33580092u: goto loc_0200643C;
                        case 33580106u: goto loc_0200644A;
                    }
                    if ((entry & ~1u) - 33579574u < 538u) throw JumpError("FUN_02006234", 33579830u, entry);
                    uint __branchIdx = ctx.R14;
                    IndirectJump(ctx, entry);
                    TailJump(ctx, __branchIdx, returnTarget);
                }
            };
            // In this and the other exits, __target was just set from the popped word. So even an
            // address followed through IndirectJump and TailJump sets the state bit from that
            // popped word.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target & 1u) << 5), 0xFF);
            return;
        // Handles the table entry at offset 0x30, the fourth call-then-return-0 handler. Its
        // return address 0x02006339 leads to loc_0200633C.
        loc_02006338:
            Scheduler.Cycles += FetchCycles(33579808u, 2, true);
            // ldr r1, [r5, #0x30]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 48u);
            {
                __target = ctx.R1;
                ctx.R14 = 33579837u;
                Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
            };
            ctx.R14 = 33579837u;
            LookupFunc(ctx.R1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33579836u)) return;
        // Exit after the offset 0x30 call. Its fetch charge puts two instructions in the region at
        // 0x02006320 and one in the region at 0x02006340, because the pop at 0x02006340 starts a
        // new 32-byte region.
        loc_0200633C:
            Scheduler.Cycles += 1 + FetchCycles(33579808u, 2, true) + FetchCycles(33579840u, 1, true);
            // add sp, sp, #4
            ctx.R13 = ctx.R13 + 4u;
            // movs r0, #0
            {
                uint __v = 0u;
                ctx.N = (int)__v < 0;
                ctx.Z = __v == 0u;
                ctx.R0 = __v;
            };
            // ldmia sp!, {r3-r6, r15}
            {
                uint __base = ctx.R13;
                uint __addr = __base;
                ctx.R3 = Memory.Read32(__addr);
                ctx.R4 = Memory.Read32(__addr + 4u);
                ctx.R5 = Memory.Read32(__addr + 8u);
                ctx.R6 = Memory.Read32(__addr + 12u);
                uint entry = Memory.Read32(__addr + 16u);
                Scheduler.Cycles -= SequentialSaving(__base, 5, false);
                ctx.R13 = __base + 20u;
                {
                    __target = entry;
                    Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
                };
                if ((entry & ~1u) != returnTarget)
                {
                    switch (entry & ~1u)
                    {
                        case 33579590u: goto loc_02006246;
                        case 33579600u: goto loc_02006250;
                        case 33579606u: goto loc_02006256;
                        case 33579688u: goto loc_020062A8;
                        case 33579696u: goto loc_020062B0;
                        case 33579698u: goto loc_020062B2;
                        case 33579700u: goto loc_020062B4;
                        case 33579704u: goto loc_020062B8;
                        case 33579714u: goto loc_020062C2;
                        case 33579716u: goto loc_020062C4;
                        case 33579726u: goto loc_020062CE;
                        case 33579734u: goto loc_020062D6;
                        case 33579736u: goto loc_020062D8;
                        case 33579738u: goto loc_020062DA;
                        case 33579754u: goto loc_020062EA;
                        case 33579770u: goto loc_020062FA;
                        case 33579780u: goto loc_02006304;
                        case 33579794u: goto loc_02006312;
                        case 33579798u: goto loc_02006316;
                        case 33579800u: goto loc_02006318;
                        case 33579802u: goto loc_0200631A;
                        case 33579806u: goto loc_0200631E;
                        case 33579812u: goto loc_02006324;
                        case 33579816u: goto loc_02006328;
                        case 33579822u: goto loc_0200632E;
                        case 33579826u: goto loc_02006332;
                        case 33579832u: goto loc_02006338;
                        case 33579836u: goto loc_0200633C;
                        case 33579842u: goto loc_02006342;
                        case 33579856u: goto loc_02006350;
                        case 33579866u: goto loc_0200635A;
                        case 33579874u: goto loc_02006362;
                        case 33579882u: goto loc_0200636A;
                        case 33579886u: goto loc_0200636E;
                        case 33579892u: goto loc_02006374;
                        case 33579896u: goto loc_02006378;
                        case 33579902u: goto loc_0200637E;
                        case 33579908u: goto loc_02006384;
                        case 33579920u: goto loc_02006390;
                        case 33579928u: goto loc_02006398;
                        case 33579944u: goto loc_020063A8;
                        case 33579956u: goto loc_020063B4;
                        case 33579968u: goto loc_020063C0;
                        case 33579980u: goto loc_020063CC;
                        case 33579988u: goto loc_020063D4;
                        case 33580004u: goto loc_020063E4;
                        case 33580012u: goto loc_020063EC;
                        case 33580018u: goto loc_020063F2;
                        case 33580028u: goto loc_020063FC;
                        case 33580042u: goto loc_0200640A;
                        case 33580050u: goto loc_02006412;
                        case 33580060u: goto loc_0200641C;
                        case 33580062u: goto loc_0200641E;
                        case 33580092u: goto loc_0200643C;
                        case 33580106u: goto loc_0200644A;
                    }
                    if ((entry & ~1u) - 33579574u < 538u) throw JumpError("FUN_02006234", 33579840u, entry);
                    uint __branchIdx = ctx.R14;
                    IndirectJump(ctx, entry);
                    TailJump(ctx, __branchIdx, returnTarget);
                }
            };
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target & 1u) << 5), 0xFF);
            return;
        // Handles the table entry at offset 0x34 as a five-argument call through R5. [SP] gets the
        // third argument word, R1 = object, and R2, R3 = the first two words.
        loc_02006342:
            Scheduler.Cycles += 1 + FetchCycles(33579840u, 7, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r1, [r3, #8]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 8u);
            // str r1, [sp]
            Memory.Write32(ctx.R13, ctx.R1);
            // add r1, r4, #0
            {
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
            // ldmia r3!, {r2, r3}
            {
                uint __base = ctx.R3;
                ctx.R2 = Memory.Read32(__base);
                ctx.R3 = Memory.Read32(__base + 4u);
                Scheduler.Cycles -= SequentialSaving(__base, 2, false);
            };
            // ldr r5, [r5, #0x34]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 52u);
            Scheduler.Cycles += JumpCycles(33579714u, true);
            goto loc_020062C2;
        // Handles the table entry at offset 0x38. R1 = object, R2 = the argument block address
        // itself, and R3 = its second word, loaded through R2.
        loc_02006350:
            Scheduler.Cycles += FetchCycles(33579840u, 5, true);
            // ldr r2, [r4, #0x10]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // add r1, r4, #0
            {
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
            // ldr r3, [r2, #4]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R2 + 4u);
            // ldr r5, [r5, #0x38]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 56u);
            Scheduler.Cycles += JumpCycles(33579714u, true);
            goto loc_020062C2;
        // Handles the table entry at offset 0x3C, called through R3. R1 = object and R2 = the
        // argument block address; no words are read from the block.
        loc_0200635A:
            Scheduler.Cycles += FetchCycles(33579840u, 3, true) + FetchCycles(33579872u, 1, true);
            // add r1, r4, #0
            {
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
            // ldr r2, [r4, #0x10]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r3, [r5, #0x3c]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 60u);
            Scheduler.Cycles += JumpCycles(33579734u, true);
            goto loc_020062D6;
        // Handles the table entry at offset 0x40, with the same setup as offset 0x3C but a
        // different table word. Both join the R3 call at loc_020062D6.
        loc_02006362:
            Scheduler.Cycles += FetchCycles(33579872u, 4, true);
            // add r1, r4, #0
            {
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
            // ldr r2, [r4, #0x10]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r3, [r5, #0x40]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 64u);
            Scheduler.Cycles += JumpCycles(33579734u, true);
            goto loc_020062D6;
        // Handles the table entry at offset 0x44, a call-then-return-0 handler. Like the others in
        // this group, it passes no argument block and ignores the handler's R0.
        loc_0200636A:
            Scheduler.Cycles += FetchCycles(33579872u, 2, true);
            // ldr r1, [r5, #0x44]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 68u);
            {
                __target = ctx.R1;
                ctx.R14 = 33579887u;
                Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
            };
            ctx.R14 = 33579887u;
            LookupFunc(ctx.R1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33579886u)) return;
        // Exit after the offset 0x44 call, returning 0 with the restored registers.
        loc_0200636E:
            Scheduler.Cycles += 1 + FetchCycles(33579872u, 3, true);
            // add sp, sp, #4
            ctx.R13 = ctx.R13 + 4u;
            // movs r0, #0
            {
                uint __v = 0u;
                ctx.N = (int)__v < 0;
                ctx.Z = __v == 0u;
                ctx.R0 = __v;
            };
            // ldmia sp!, {r3-r6, r15}
            {
                uint __base = ctx.R13;
                uint __addr = __base;
                ctx.R3 = Memory.Read32(__addr);
                ctx.R4 = Memory.Read32(__addr + 4u);
                ctx.R5 = Memory.Read32(__addr + 8u);
                ctx.R6 = Memory.Read32(__addr + 12u);
                uint entry = Memory.Read32(__addr + 16u);
                Scheduler.Cycles -= SequentialSaving(__base, 5, false);
                ctx.R13 = __base + 20u;
                {
                    __target = entry;
                    Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
                };
                if ((entry & ~1u) != returnTarget)
                {
                    switch (entry & ~1u)
                    {
                        case 33579590u: goto loc_02006246;
                        case 33579600u: goto loc_02006250;
                        case 33579606u: goto loc_02006256;
                        case 33579688u: goto loc_020062A8;
                        case 33579696u: goto loc_020062B0;
                        case 33579698u: goto loc_020062B2;
                        case 33579700u: goto loc_020062B4;
                        case 33579704u: goto loc_020062B8;
                        case 33579714u: goto loc_020062C2;
                        case 33579716u: goto loc_020062C4;
                        case 33579726u: goto loc_020062CE;
                        case 33579734u: goto loc_020062D6;
                        case 33579736u: goto loc_020062D8;
                        case 33579738u: goto loc_020062DA;
                        case 33579754u: goto loc_020062EA;
                        case 33579770u: goto loc_020062FA;
                        case 33579780u: goto loc_02006304;
                        case 33579794u: goto loc_02006312;
                        case 33579798u: goto loc_02006316;
                        case 33579800u: goto loc_02006318;
                        case 33579802u: goto loc_0200631A;
                        case 33579806u: goto loc_0200631E;
                        case 33579812u: goto loc_02006324;
                        case 33579816u: goto loc_02006328;
                        case 33579822u: goto loc_0200632E;
                        case 33579826u: goto loc_02006332;
                        case 33579832u: goto loc_02006338;
                        case 33579836u: goto loc_0200633C;
                        case 33579842u: goto loc_02006342;
                        case 33579856u: goto loc_02006350;
                        case 33579866u: goto loc_0200635A;
                        case 33579874u: goto loc_02006362;
                        case 33579882u: goto loc_0200636A;
                        case 33579886u: goto loc_0200636E;
                        case 33579892u: goto loc_02006374;
                        case 33579896u: goto loc_02006378;
                        case 33579902u: goto loc_0200637E;
                        case 33579908u: goto loc_02006384;
                        case 33579920u: goto loc_02006390;
                        case 33579928u: goto loc_02006398;
                        case 33579944u: goto loc_020063A8;
                        case 33579956u: goto loc_020063B4;
                        case 33579968u: goto loc_020063C0;
                        case 33579980u: goto loc_020063CC;
                        case 33579988u: goto loc_020063D4;
                        case 33580004u: goto loc_020063E4;
                        case 33580012u: goto loc_020063EC;
                        case 33580018u: goto loc_020063F2;
                        case 33580028u: goto loc_020063FC;
                        case 33580042u: goto loc_0200640A;
                        case 33580050u: goto loc_02006412;
                        case 33580060u: goto loc_0200641C;
                        case 33580062u: goto loc_0200641E;
                        case 33580092u: goto loc_0200643C;
                        case 33580106u: goto loc_0200644A;
                    }
                    if ((entry & ~1u) - 33579574u < 538u) throw JumpError("FUN_02006234", 33579890u, entry);
                    uint __branchIdx = ctx.R14;
                    IndirectJump(ctx, entry);
                    TailJump(ctx, __branchIdx, returnTarget);
                }
            };
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target & 1u) << 5), 0xFF);
            return;
        // Handles the table entry at offset 0x48, the last call-then-return-0 handler. Its return
        // address 0x02006379 leads to loc_02006378.
        loc_02006374:
            Scheduler.Cycles += FetchCycles(33579872u, 2, true);
            // ldr r1, [r5, #0x48]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 72u);
            {
                __target = ctx.R1;
                ctx.R14 = 33579897u;
                Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
            };
            ctx.R14 = 33579897u;
            LookupFunc(ctx.R1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33579896u)) return;
        // Exit after the offset 0x48 call. Its JumpError location is this block's pop at
        // 0x0200637C.
        loc_02006378:
            Scheduler.Cycles += 1 + FetchCycles(33579872u, 3, true);
            // add sp, sp, #4
            ctx.R13 = ctx.R13 + 4u;
            // movs r0, #0
            {
                uint __v = 0u;
                ctx.N = (int)__v < 0;
                ctx.Z = __v == 0u;
                ctx.R0 = __v;
            };
            // ldmia sp!, {r3-r6, r15}
            {
                uint __base = ctx.R13;
                uint __addr = __base;
                ctx.R3 = Memory.Read32(__addr);
                ctx.R4 = Memory.Read32(__addr + 4u);
                ctx.R5 = Memory.Read32(__addr + 8u);
                ctx.R6 = Memory.Read32(__addr + 12u);
                uint entry = Memory.Read32(__addr + 16u);
                Scheduler.Cycles -= SequentialSaving(__base, 5, false);
                ctx.R13 = __base + 20u;
                {
                    __target = entry;
                    Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
                };
                if ((entry & ~1u) != returnTarget)
                {
                    switch (entry & ~1u)
                    {
                        case 33579590u: goto loc_02006246;
                        case 33579600u: goto loc_02006250;
                        case 33579606u: goto loc_02006256;
                        case 33579688u: goto loc_020062A8;
                        case 33579696u: goto loc_020062B0;
                        case 33579698u: goto loc_020062B2;
                        case 33579700u: goto loc_020062B4;
                        case 33579704u: goto loc_020062B8;
                        case 33579714u: goto loc_020062C2;
                        case 33579716u: goto loc_020062C4;
                        case 33579726u: goto loc_020062CE;
                        case 33579734u: goto loc_020062D6;
                        case 33579736u: goto loc_020062D8;
                        case 33579738u: goto loc_020062DA;
                        case 33579754u: goto loc_020062EA;
                        case 33579770u: goto loc_020062FA;
                        case 33579780u: goto loc_02006304;
                        case 33579794u: goto loc_02006312;
                        case 33579798u: goto loc_02006316;
                        case 33579800u: goto loc_02006318;
                        case 33579802u: goto loc_0200631A;
                        case 33579806u: goto loc_0200631E;
                        case 33579812u: goto loc_02006324;
                        case 33579816u: goto loc_02006328;
                        case 33579822u: goto loc_0200632E;
                        case 33579826u: goto loc_02006332;
                        case 33579832u: goto loc_02006338;
                        case 33579836u: goto loc_0200633C;
                        case 33579842u: goto loc_02006342;
                        case 33579856u: goto loc_02006350;
                        case 33579866u: goto loc_0200635A;
                        case 33579874u: goto loc_02006362;
                        case 33579882u: goto loc_0200636A;
                        case 33579886u: goto loc_0200636E;
                        case 33579892u: goto loc_02006374;
                        case 33579896u: goto loc_02006378;
                        case 33579902u: goto loc_0200637E;
                        case 33579908u: goto loc_02006384;
                        case 33579920u: goto loc_02006390;
                        case 33579928u: goto loc_02006398;
                        case 33579944u: goto loc_020063A8;
                        case 33579956u: goto loc_020063B4;
                        case 33579968u: goto loc_020063C0;
                        case 33579980u: goto loc_020063CC;
                        case 33579988u: goto loc_020063D4;
                        case 33580004u: goto loc_020063E4;
                        case 33580012u: goto loc_020063EC;
                        case 33580018u: goto loc_020063F2;
                        case 33580028u: goto loc_020063FC;
                        case 33580042u: goto loc_0200640A;
                        case 33580050u: goto loc_02006412;
                        case 33580060u: goto loc_0200641C;
                        case 33580062u: goto loc_0200641E;
                        case 33580092u: goto loc_0200643C;
                        case 33580106u: goto loc_0200644A;
                    }
                    if ((entry & ~1u) - 33579574u < 538u) throw JumpError("FUN_02006234", 33579900u, entry);
                    uint __branchIdx = ctx.R14;
                    IndirectJump(ctx, entry);
                    TailJump(ctx, __branchIdx, returnTarget);
                }
            };
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target & 1u) << 5), 0xFF);
            return;
        // Handles the table entry at offset 0x4C. R1 = the argument block address (not the
        // object), and the call is made through R2 at loc_02006316, with R0 still the word from
        // object+8.
        loc_0200637E:
            Scheduler.Cycles += FetchCycles(33579872u, 1, true) + FetchCycles(33579904u, 2, true);
            // ldr r1, [r4, #0x10]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r2, [r5, #0x4c]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 76u);
            Scheduler.Cycles += JumpCycles(33579798u, true);
            goto loc_02006316;
        // Handles the table entry at offset 0x50. R1–R3 = the first three argument words, and the
        // object is not passed. R3 is loaded last because it is the base of all three loads.
        loc_02006384:
            Scheduler.Cycles += FetchCycles(33579904u, 6, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r5, [r5, #0x50]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 80u);
            // ldr r1, [r3]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R3);
            // ldr r2, [r3, #4]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 4u);
            // ldr r3, [r3, #8]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 8u);
            Scheduler.Cycles += JumpCycles(33579714u, true);
            goto loc_020062C2;
        // Handles the table entry at offset 0x54. R1, R2 = the first two argument words, and the
        // entry goes in R3 for the call at loc_020062D6.
        loc_02006390:
            Scheduler.Cycles += 1 + FetchCycles(33579904u, 4, true);
            // ldr r2, [r4, #0x10]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r3, [r5, #0x54]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 84u);
            // ldmia r2!, {r1, r2}
            {
                // ldmia r2!, {r1, r2}: R2 is both base and destination, so it ends as the second
                // word, not base+8.
                uint __base = ctx.R2;
                ctx.R1 = Memory.Read32(__base);
                ctx.R2 = Memory.Read32(__base + 4u);
                Scheduler.Cycles -= SequentialSaving(__base, 2, false);
            };
            Scheduler.Cycles += JumpCycles(33579734u, true);
            goto loc_020062D6;
        // Handles the table entry at offset 0x58 as a five-argument call without the object. R1–R3
        // = the first three argument words and [SP] = the fourth, which is stored before R1 is
        // reused.
        loc_02006398:
            Scheduler.Cycles += FetchCycles(33579904u, 4, true) + FetchCycles(33579936u, 4, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r1, [r3, #0xc]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 12u);
            // str r1, [sp]
            Memory.Write32(ctx.R13, ctx.R1);
            // ldr r1, [r3]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R3);
            // ldr r2, [r3, #4]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 4u);
            // ldr r3, [r3, #8]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 8u);
            // ldr r5, [r5, #0x58]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 88u);
            Scheduler.Cycles += JumpCycles(33579714u, true);
            goto loc_020062C2;
        // The table entries at offsets 0x5C, 0x60 and 0x64 share this setup, with R1–R3 = the
        // first three argument words. They differ only in the table word loaded into R5.
        loc_020063A8:
            Scheduler.Cycles += FetchCycles(33579936u, 6, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r5, [r5, #0x5c]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 92u);
            // ldr r1, [r3]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R3);
            // ldr r2, [r3, #4]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 4u);
            // ldr r3, [r3, #8]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 8u);
            Scheduler.Cycles += JumpCycles(33579714u, true);
            goto loc_020062C2;
        // Same setup as loc_020063A8, using the table word at offset 0x60.
        loc_020063B4:
            Scheduler.Cycles += FetchCycles(33579936u, 6, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r5, [r5, #0x60]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 96u);
            // ldr r1, [r3]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R3);
            // ldr r2, [r3, #4]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 4u);
            // ldr r3, [r3, #8]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 8u);
            Scheduler.Cycles += JumpCycles(33579714u, true);
            goto loc_020062C2;
        // Same setup as loc_020063A8, using the table word at offset 0x64.
        loc_020063C0:
            Scheduler.Cycles += FetchCycles(33579968u, 6, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r5, [r5, #0x64]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 100u);
            // ldr r1, [r3]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R3);
            // ldr r2, [r3, #4]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 4u);
            // ldr r3, [r3, #8]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 8u);
            Scheduler.Cycles += JumpCycles(33579714u, true);
            goto loc_020062C2;
        // Handles the table entry at offset 0x68, with the same setup as offset 0x54: the first
        // two words in R1 and R2, and the call through R3.
        loc_020063CC:
            Scheduler.Cycles += 1 + FetchCycles(33579968u, 4, true);
            // ldr r2, [r4, #0x10]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r3, [r5, #0x68]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 104u);
            // ldmia r2!, {r1, r2}
            {
                uint __base = ctx.R2;
                ctx.R1 = Memory.Read32(__base);
                ctx.R2 = Memory.Read32(__base + 4u);
                Scheduler.Cycles -= SequentialSaving(__base, 2, false);
            };
            Scheduler.Cycles += JumpCycles(33579734u, true);
            goto loc_020062D6;
        // Handles the table entry at offset 0x6C, with the same setup as offset 0x58: three words
        // in R1–R3 and the fourth in the stack slot.
        loc_020063D4:
            Scheduler.Cycles += FetchCycles(33579968u, 6, true) + FetchCycles(33580000u, 2, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r1, [r3, #0xc]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 12u);
            // str r1, [sp]
            Memory.Write32(ctx.R13, ctx.R1);
            // ldr r1, [r3]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R3);
            // ldr r2, [r3, #4]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 4u);
            // ldr r3, [r3, #8]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 8u);
            // ldr r5, [r5, #0x6c]
            ctx.R5 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 108u);
            Scheduler.Cycles += JumpCycles(33579714u, true);
            goto loc_020062C2;
        // Handles the table entry at offset 0x70, called through R2. R1 first gets the block
        // address and is then replaced by the word it points at.
        loc_020063E4:
            Scheduler.Cycles += FetchCycles(33580000u, 4, true);
            // ldr r1, [r4, #0x10]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // ldr r2, [r5, #0x70]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 112u);
            // ldr r1, [r1]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R1);
            Scheduler.Cycles += JumpCycles(33579798u, true);
            goto loc_02006316;
        // Handles the table entry at offset 0x78. R1 = object, and the call is made through R2
        // with no argument block.
        loc_020063EC:
            Scheduler.Cycles += FetchCycles(33580000u, 3, true);
            // add r1, r4, #0
            {
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
            // ldr r2, [r5, #0x78]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 120u);
            Scheduler.Cycles += JumpCycles(33579798u, true);
            goto loc_02006316;
        // Handles the table entry at offset 0x7C. R1 = object, R2 = first argument word, and the
        // call is made through R3.
        loc_020063F2:
            Scheduler.Cycles += FetchCycles(33580000u, 5, true);
            // ldr r2, [r4, #0x10]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // add r1, r4, #0
            {
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
            // ldr r2, [r2]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R2);
            // ldr r3, [r5, #0x7c]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R5 + 124u);
            Scheduler.Cycles += JumpCycles(33579734u, true);
            goto loc_020062D6;
        // Handles the table entry at offset 0x80. Thumb word loads take immediate offsets only up
        // to 0x7C, so R5 is advanced by 0x80 and loc_020062B0 loads the entry from offset 0.
        // Arguments are [SP] = third word, R1 = object, and R2, R3 = first two words.
        loc_020063FC:
            Scheduler.Cycles += 1 + FetchCycles(33580000u, 2, true) + FetchCycles(33580032u, 5, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // add r5, r5, #0x80
            ctx.R5 = ctx.R5 + 128u;
            // ldr r1, [r3, #8]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R3 + 8u);
            // str r1, [sp]
            Memory.Write32(ctx.R13, ctx.R1);
            // add r1, r4, #0
            {
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
            // ldmia r3!, {r2, r3}
            {
                uint __base = ctx.R3;
                ctx.R2 = Memory.Read32(__base);
                ctx.R3 = Memory.Read32(__base + 4u);
                Scheduler.Cycles -= SequentialSaving(__base, 2, false);
            };
            Scheduler.Cycles += JumpCycles(33579696u, true);
            goto loc_020062B0;
        // Handles the table entry at offset 0x84. R5 is advanced to the entry, its word goes to
        // R2, and R1 = object; the call is made at loc_02006316.
        loc_0200640A:
            Scheduler.Cycles += FetchCycles(33580032u, 4, true);
            // add r5, r5, #0x84
            ctx.R5 = ctx.R5 + 132u;
            // add r1, r4, #0
            {
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
            // ldr r2, [r5]
            ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R5);
            Scheduler.Cycles += JumpCycles(33579798u, true);
            goto loc_02006316;
        // Handles the table entry at offset 0x88. R1 = object and R2, R3 = first two words, and R5
        // is then advanced by 0x88 so loc_020062B0 loads the entry.
        loc_02006412:
            Scheduler.Cycles += 1 + FetchCycles(33580032u, 5, true);
            // ldr r3, [r4, #0x10]
            ctx.R3 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // ldmia r3!, {r2, r3}
            {
                uint __base = ctx.R3;
                ctx.R2 = Memory.Read32(__base);
                ctx.R3 = Memory.Read32(__base + 4u);
                Scheduler.Cycles -= SequentialSaving(__base, 2, false);
            };
            // add r5, r5, #0x88
            {
                uint __a = ctx.R5;
                uint __b = 0x88u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R5 = __r;
            };
            Scheduler.Cycles += JumpCycles(33579696u, true);
            goto loc_020062B0;
        // Default for an index of 35 or more, a zero table entry, or a dispatch offset that lands
        // here. The candidate result is 4 and no handler runs.
        loc_0200641C:
            Scheduler.Cycles += FetchCycles(33580032u, 1, true);
            // mov r5, #4
            ctx.R5 = 4u;
        // Common tail. R5 holds the candidate result, either a handler's R0 or 4, and R6 still
        // holds the index passed in.
        loc_0200641E:
            Scheduler.Cycles += FetchCycles(33580032u, 1, true) + FetchCycles(33580064u, 2, true);
            // add r0, r6, #0
            {
                uint __a = ctx.R6;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            };
            // Calls FUN_0200616C with the index in R0. The return address is 0x02006425, and
            // PushActiveCall/PopActiveCall bracket the call with the call site 0x02006424.
            Scheduler.Cycles += JumpCycles(33579372u, true);
            ctx.R14 = 33580069u;
            PushActiveCall(33580068u);
            Funcs.FUN_0200616C(ctx);
            PopActiveCall();
            // As after the handler calls, an unwind that cannot resume at 0x02006424 ends the
            // method here.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33580068u)) return;
        // A non-zero result from FUN_0200616C returns the candidate unchanged and skips both
        // follow-up calls.
        loc_02006424:
            Scheduler.Cycles += FetchCycles(33580064u, 2, true);
            // cmp r0, #0
            {
                uint __v = ctx.R0;
                ctx.Z = __v == 0u;
            };
            // bne 0x0200644a
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33580106u, true);
                goto loc_0200644A;
            }
            // FUN_0200616C returned 0, so the word at object+0xC is read and its bit 2 (value 4)
            // tested. Example: 0x0000000C has the bit set and goes to FUN_020061F4; 0x00000008
            // does not and goes to loc_0200643C.
            Scheduler.Cycles += FetchCycles(33580064u, 4, true);
            // ldr r1, [r4, #0xc]
            ctx.R1 = global::LibRecomp.ARM9.Loads.Word(ctx.R4 + 12u);
            // mov r0, #4
            ctx.R0 = 4u;
            // tst r1, r0
            {
                // tst sets only Z, and R0 keeps the constant 4, which loc_0200643C turns into 256.
                uint __value = ctx.R1 & ctx.R0;
                ctx.Z = __value == 0u;
            };
            // beq 0x0200643C
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33580092u, true);
                goto loc_0200643C;
            }
            // With bit 2 set, FUN_020061F4 is called with R0 = object and R1 = candidate, and its
            // R0 replaces the candidate at loc_02006438.
            Scheduler.Cycles += FetchCycles(33580064u, 4, true);
            // mov r0, r4
            ctx.R0 = ctx.R4;
            // add r1, r5, #0
            {
                uint __a = ctx.R5;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            };
            Scheduler.Cycles += JumpCycles(33579508u, true);
            ctx.R14 = 33580089u;
            PushActiveCall(33580088u);
            Funcs.FUN_020061F4(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33580088u)) return;
        // The helper's result becomes the returned value.
        loc_02006438:
            Scheduler.Cycles += FetchCycles(33580064u, 2, true);
            // mov r5, r0
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += JumpCycles(33580106u, true);
            goto loc_0200644A;
        // Bit 2 is clear here. R0 is 4 from the test, so adding 0xFC gives 256. A candidate of
        // exactly 256 is returned as is; any other value goes to FUN_0200618C first. Example: the
        // default candidate 4 is not 256, so the call happens.
        loc_0200643C:
            Scheduler.Cycles += FetchCycles(33580064u, 2, true) + FetchCycles(33580096u, 1, true);
            // add r0, #0xfc
            ctx.R0 = ctx.R0 + 252u;
            // cmp r5, r0
            {
                uint __a = ctx.R5;
                uint __b = ctx.R0;
                uint __r = __a - __b;
                ctx.Z = __r == 0u;
            };
            // beq 0x0200644a
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33580106u, true);
                goto loc_0200644A;
            }
            else
            {
                // FUN_0200618C gets R0 = object and R1 = candidate. Its R0 is then overwritten
                // with the candidate at loc_0200644A, so the returned value stays the candidate.
                Scheduler.Cycles += FetchCycles(33580096u, 4, true);
                // mov r0, r4
                ctx.R0 = ctx.R4;
                // add r1, r5, #0
                {
                    uint __a = ctx.R5;
                    uint __b = 0u;
                    uint __r = __a + __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __r < __a;
                    ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                    ctx.R1 = __r;
                };
                Scheduler.Cycles += JumpCycles(33579404u, true);
                ctx.R14 = 33580107u;
                PushActiveCall(33580106u);
                Funcs.FUN_0200618C(ctx);
                PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33580106u)) return;
            }
        // Final exit for every path through the common tail: R0 = R5, the scratch slot is
        // released, and the saved registers are popped.
        loc_0200644A:
            Scheduler.Cycles += 1 + FetchCycles(33580096u, 3, true);
            // mov r0, r5
            {
                // mov r0, r5 sets flags as an add of zero, so C and V come out clear, because
                // adding 0 cannot carry or overflow.
                uint __a = ctx.R5;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0u;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            };
            // add sp, sp, #4
            ctx.R13 = ctx.R13 + 4u;
            // ldmia sp!, {r3-r6, r15}
            {
                // Reads R3–R6 and the link word from the 20 bytes just above the released slot,
                // the same words the prologue stored.
                uint __base = ctx.R13;
                uint __addr = __base;
                ctx.R3 = Memory.Read32(__addr);
                ctx.R4 = Memory.Read32(__addr + 4u);
                ctx.R5 = Memory.Read32(__addr + 8u);
                ctx.R6 = Memory.Read32(__addr + 12u);
                uint entry = Memory.Read32(__addr + 16u);
                Scheduler.Cycles -= SequentialSaving(__base, 5, false);
                ctx.R13 = __base + 20u;
                {
                    __target = entry;
                    Scheduler.Cycles += JumpCycles(__target, (__target & 1u) != 0u);
                };
                if ((entry & ~1u) != returnTarget)
                {
                    switch (entry & ~1u)
                    {
                        case 33579590u: goto loc_02006246;
                        case 33579600u: goto loc_02006250;
                        case 33579606u: goto loc_02006256;
                        case 33579688u: goto loc_020062A8;
                        case 33579696u: goto loc_020062B0;
                        case 33579698u: goto loc_020062B2;
                        case 33579700u: goto loc_020062B4;
                        case 33579704u: goto loc_020062B8;
                        case 33579714u: goto loc_020062C2;
                        case 33579716u: goto loc_020062C4;
                        case 33579726u: goto loc_020062CE;
                        case 33579734u: goto loc_020062D6;
                        case 33579736u: goto loc_020062D8;
                        case 33579738u: goto loc_020062DA;
                        case 33579754u: goto loc_020062EA;
                        case 33579770u: goto loc_020062FA;
                        case 33579780u: goto loc_02006304;
                        case 33579794u: goto loc_02006312;
                        case 33579798u: goto loc_02006316;
                        case 33579800u: goto loc_02006318;
                        case 33579802u: goto loc_0200631A;
                        case 33579806u: goto loc_0200631E;
                        case 33579812u: goto loc_02006324;
                        case 33579816u: goto loc_02006328;
                        case 33579822u: goto loc_0200632E;
                        case 33579826u: goto loc_02006332;
                        case 33579832u: goto loc_02006338;
                        case 33579836u: goto loc_0200633C;
                        case 33579842u: goto loc_02006342;
                        case 33579856u: goto loc_02006350;
                        case 33579866u: goto loc_0200635A;
                        case 33579874u: goto loc_02006362;
                        case 33579882u: goto loc_0200636A;
                        case 33579886u: goto loc_0200636E;
                        case 33579892u: goto loc_02006374;
                        case 33579896u: goto loc_02006378;
                        case 33579902u: goto loc_0200637E;
                        case 33579908u: goto loc_02006384;
                        case 33579920u: goto loc_02006390;
                        case 33579928u: goto loc_02006398;
                        case 33579944u: goto loc_020063A8;
                        case 33579956u: goto loc_020063B4;
                        case 33579968u: goto loc_020063C0;
                        case 33579980u: goto loc_020063CC;
                        case 33579988u: goto loc_020063D4;
                        case 33580004u: goto loc_020063E4;
                        case 33580012u: goto loc_020063EC;
                        case 33580018u: goto loc_020063F2;
                        case 33580028u: goto loc_020063FC;
                        case 33580042u: goto loc_0200640A;
                        case 33580050u: goto loc_02006412;
                        case 33580060u: goto loc_0200641C;
                        case 33580062u: goto loc_0200641E;
                        case 33580092u: goto loc_0200643C;
                        case 33580106u: goto loc_0200644A;
                    }
                    // Reports 33580110 (0x0200644E), the address of this exit's pop, for addresses
                    // inside the method that match no label.
                    if ((entry & ~1u) - 33579574u < 538u) throw JumpError("FUN_02006234", 33580110u, entry);
                    uint __branchIdx = ctx.R14;
                    IndirectJump(ctx, entry);
                    TailJump(ctx, __branchIdx, returnTarget);
                }
            };
            // Last state update before returning R5's value. A plain return with a link word
            // ending in 1 leaves CPSR bit 5 set.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target & 1u) << 5), 0xFF);
            return;
        }
    }

}
