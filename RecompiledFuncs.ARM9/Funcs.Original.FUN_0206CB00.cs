/*
 * Runs one guest ARM9 routine in C#. Emulated registers are kept in ctx, fetch, load and jump time
 * is charged to Scheduler.Cycles block by block, and pending events can run at block heads. Its
 * working state lives in R4 to R7 and in a 156-byte stack frame below the pushed registers, so
 * anything a later block needs across a call sits there, apart from a returned R0. Calls whose
 * targets come from memory tables go through LookupFunc, while named callees are called directly
 * between PushActiveCall and PopActiveCall. After each call, an active unwind either resumes at
 * the matching block through TryResumeAt or abandons this frame, and the epilogue pops the saved
 * return address and returns, continues at a block here, or hands off to IndirectJump and
 * TailJump.
 */
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Walks the objects listed at the first argument, calling per-object routines through
            /// the global receiver's table. For objects passing the +232/+234 test, it writes
            /// engine register values for up to four slots, then applies up to 16 masked sub-object
            /// offsets. It can be entered at any block through the pending-resume table.
            /// </summary>
            public static void FUN_0206CB00(LibRecomp.RecompContext ctx) {
                // Records entry at the routine's start address 33999616, the same address the
                // prologue block passes to NoteBlock and HandleEvents below.
                LibRecomp.ARM9.Recomp.NoteEntry(33999616);
                // The Thumb bit is cleared so the popped return address can be compared with this
                // value in the epilogue.
                uint returnAddress = ctx.R14 & ~1U;
                // On resume, jumps to the block whose guest address was recorded. Each decimal
                // address equals the label's hex suffix; for example, 33999628 is 0x0206CB0C.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    // The checks run in a fixed order and the first match wins. A resumed block
                    // skips the prologue, so it relies on R13 and R4 to R7 already describing this
                    // routine's frame and loop state from the interrupted run.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999628)) goto L_0206cb0c;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999652)) goto L_0206cb24;
                    // Call-return labels such as this one are resumed here; each equals the value
                    // written to R14 before its call minus the Thumb bit, for example 33999665 for
                    // 33999664.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999664)) goto L_0206cb30;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999680)) goto L_0206cb40;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999690)) goto L_0206cb4a;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999720)) goto L_0206cb68;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999746)) goto L_0206cb7e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999766)) goto L_0206cb8c;
                    // 33999766 is the one-instruction block that jumps to the common tail, while
                    // 33999768 starts the slot setup, so these two neighbouring resume points lead
                    // to very different paths.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999768)) goto L_0206cb90;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999788)) goto L_0206cba0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999810)) goto L_0206cbb6;
                    // Resuming at 33999876 re-enters the four-slot loop, which needs R5 as the
                    // slot index and the pointers and constants at sp+32 to sp+64 already stored
                    // by the setup block.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999876)) goto L_0206cc08;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999896)) goto L_0206cc30;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999936)) goto L_0206cc6e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999946)) goto L_0206cc7e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999954)) goto L_0206cc8e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33999964)) goto L_0206cc9c;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34000014)) goto L_0206ccf2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34000040)) goto L_0206cd2c;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34000076)) goto L_0206cd48;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34000082)) goto L_0206cd62;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34000112)) goto L_0206cd8c;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34000124)) goto L_0206cda4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34000130)) goto L_0206cdaa;
                    // Resume points from 34000130 to 34000244 lie inside the 16-step loop, which
                    // keeps its step at sp+28, its mask bit in R6 and the sub-entry pointer in R5.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34000174)) goto L_0206ce0e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34000224)) goto L_0206ce4a;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34000234)) goto L_0206ce58;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34000244)) goto L_0206ce6c;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34000262)) goto L_0206ce98;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34000264)) goto L_0206ce9a;
                    // 34000278 resumes straight at the epilogue, which releases the frame and pops
                    // the saved registers.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34000278)) goto L_0206cea8;
                }
                // Charges fetch time for the prologue's 6 instructions before any of its work;
                // each label below begins with a similar charge for its own instructions.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999616, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33999616);
                // Pending scheduler events run once the charged cycles reach the next event,
                // before this block's work.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33999616); }
                // src keeps the stack pointer from entry; the pushes are addressed from it, and
                // R13 is lowered only after all five stores.
                uint src = ctx.R13;
                uint addr = (uint)(src - 20);
                // Pushes R4 to R7 and the link register as one 20-byte block, lowest register at
                // the lowest address. The epilogue pops the same five words in the same order.
                NTRModern.ARM9.Memory.Write32((uint)(addr), ctx.R4);
                NTRModern.ARM9.Memory.Write32((uint)(addr + 4), ctx.R5);
                NTRModern.ARM9.Memory.Write32((uint)(addr + 8), ctx.R6);
                NTRModern.ARM9.Memory.Write32((uint)(addr + 12), ctx.R7);
                NTRModern.ARM9.Memory.Write32((uint)(addr + 16), ctx.R14);
                // The five stores are sequential, so the per-word cost already charged is reduced
                // by the burst saving.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 5, true);
                ctx.R13 = src - 20;
                // 156-byte local frame. +16 and +20 hold the incoming R0 and R1, and +24 the slot
                // +40 result. +28 is the step counter, +32 to +64 hold derived pointers and
                // constants, and +72 onward are buffers passed to callees.
                ctx.R13 = ctx.R13 - 156;
                // The incoming R0 is parked at sp+16 because the calls below overwrite R0; both
                // the per-object lookup and the count check reload it from there.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 16), ctx.R0);
                // The incoming R1 is parked at sp+20 and reloaded into R1 for each slot +16 call,
                // both once per object and once per masked step.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 20), ctx.R1);
                // R7 is the object index. Entry jumps straight to the loop test, so a count of
                // zero or less runs no object.
                ctx.R7 = 0;
                // The jump charge uses the loop test's address 34000264, so the count is read
                // before any object is looked at.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34000264, true);
                goto L_0206ce9a;
                L_0206cb0c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999616, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33999648, 1, true);
                // NoteBlock and the event check run again at this loop head, once for each object
                // the loop visits.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33999628);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33999628); }
                // The object pointer is the word at arg + 484 + 4*index (121 << 2 = 484).
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 16)));
                // R7 * 4 is the byte offset of the object pointer; for example, object index 2
                // reads the word at arg + 484 + 8 = arg + 492.
                ctx.R1 = (uint)(ctx.R7 << 2);
                ctx.R5 = 121;
                ctx.R0 = (uint)(ctx.R0 + ctx.R1);
                // R5 is left holding 484. L_0206cb4a subtracts 208 from it to reach 276, so that
                // block relies on R5 coming back unchanged from the three calls in between.
                ctx.R5 = ctx.R5 << 2;
                ctx.R4 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + ctx.R5)));
                // R4 holds the object pointer for the whole pass, including both inner loops; the
                // object fields read below are R4 plus a fixed offset.
                ctx.R0 = ctx.R4;
                ctx.R0 = (uint)(ctx.R0 + 226);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword((uint)(ctx.R0)));
                uint tmp0014 = ctx.R0;
                // A zero halfword at object+226 skips the object, going straight to the index
                // increment.
                ctx.Z = tmp0014 == 0;
                // A nonzero halfword only charges jump cycles here and then falls through into
                // L_0206cb24, which directly follows.
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33999652, true);
                }
                else {
                    // The zero case skips every call and register write for this object, including
                    // both inner loops.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999648, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34000262, true);
                    goto L_0206ce98;
                }
                L_0206cb24:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999648, 6, true);
                // The literal load of the global's address is charged at 34000284, the same pool
                // address charged again at L_0206cd62 where that global is loaded a second time.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34000284);
                // Global pointer from the literal pool. The receiver at its +124 is called through
                // slot +40, and R0 returns a result.
                ctx.R6 = 36125724;
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R6)));
                uint tmp0023 = (uint)(ctx.R0);
                uint tmp0024 = 124;
                uint tmp0025 = (uint)(tmp0023 + tmp0024);
                ctx.N = (int)tmp0025 < 0;
                ctx.Z = tmp0025 == 0;
                ctx.C = tmp0025 < tmp0023;
                ctx.V = (int)((tmp0023 ^ tmp0025) & (tmp0024 ^ tmp0025)) < 0;
                ctx.R0 = (uint)(tmp0025);
                // R0 is the pointer loaded from the global plus 124. The word there is a table
                // pointer, and the word at table+40 is the routine called; R0 stays on
                // pointer+124, so the callee receives it as its first argument.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0)));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R1 + 40)));
                uint tmp0028 = (uint)(ctx.R1);
                // Bit 0 set marks a Thumb return. 33999665 is 33999664 | 1, the block right after
                // the call.
                ctx.R14 = 33999665;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp0028, (tmp0028 & 1U) != 0);
                // R14 is written again with the same value after the jump charge, so the callee
                // sees 33999665 as its return address.
                ctx.R14 = 33999665;
                // The target comes from memory, so LookupFunc finds the handler at run time; bit 0
                // of the table entry decides whether JumpCycles charges a Thumb-state jump.
                LibRecomp.ARM9.Recomp.LookupFunc(tmp0028)(ctx);
                // During an unwind the callee can return here without finishing. Execution
                // continues only if the unwind stops at this return point; otherwise this frame is
                // abandoned as well.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33999664))
                    return;
                L_0206cb30:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999648, 8, true);
                // Keeps the slot +40 result. It is passed again as R1 to each sub-object's slot
                // +36 call in the 16-step loop.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 24), ctx.R0);
                // The pointer is reloaded from the global because R0 now holds the slot +40 result
                // saved just above.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R6)));
                // Slot +36 of the same receiver gets object+12 in R1.
                ctx.R1 = ctx.R4;
                // R0 again becomes pointer+124 as the first argument, and R2 walks through the
                // table stored there to reach slot +36.
                ctx.R0 = (uint)(ctx.R0 + 124);
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0)));
                uint tmp0040 = (uint)(ctx.R1);
                uint tmp0041 = 12;
                uint tmp0042 = (uint)(tmp0040 + tmp0041);
                ctx.N = (int)tmp0042 < 0;
                ctx.Z = tmp0042 == 0;
                ctx.C = tmp0042 < tmp0040;
                ctx.V = (int)((tmp0040 ^ tmp0042) & (tmp0041 ^ tmp0042)) < 0;
                ctx.R1 = (uint)(tmp0042);
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R2 + 36)));
                uint tmp0045 = (uint)(ctx.R2);
                // 33999681 is 33999680 with the Thumb bit set, the address of the block right
                // after this call.
                ctx.R14 = 33999681;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp0045, (tmp0045 & 1U) != 0);
                ctx.R14 = 33999681;
                LibRecomp.ARM9.Recomp.LookupFunc(tmp0045)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33999680))
                    return;
                L_0206cb40:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999680, 5, true);
                // Third call on the same receiver, now through slot +8. Only R0 is prepared; R1
                // holds the target address itself at the call.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R6)));
                uint tmp0049 = (uint)(ctx.R0);
                uint tmp0050 = 124;
                uint tmp0051 = (uint)(tmp0049 + tmp0050);
                ctx.N = (int)tmp0051 < 0;
                ctx.Z = tmp0051 == 0;
                ctx.C = tmp0051 < tmp0049;
                ctx.V = (int)((tmp0049 ^ tmp0051) & (tmp0050 ^ tmp0051)) < 0;
                ctx.R0 = (uint)(tmp0051);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0)));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R1 + 8)));
                uint tmp0054 = (uint)(ctx.R1);
                // The return lands at 33999690, which is 33999691 without its Thumb bit.
                ctx.R14 = 33999691;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp0054, (tmp0054 & 1U) != 0);
                ctx.R14 = 33999691;
                LibRecomp.ARM9.Recomp.LookupFunc(tmp0054)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33999690))
                    return;
                L_0206cb4a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999680, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33999712, 4, true);
                // The halfword at object+230 picks an entry in the 152-byte-stride table; it goes
                // into R1 and is copied to R2 for the multiply.
                ctx.R1 = ctx.R4;
                ctx.R1 = (uint)(ctx.R1 + 230);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Halfword((uint)(ctx.R1)));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R6)));
                // R5 was 484, and 484 - 208 = 276. The later 152 + 124 and 69 << 2 give the same
                // base. Table entries are 152 bytes, indexed by the halfword at object+230.
                ctx.R5 = ctx.R5 - 208;
                // For example, a halfword of 2 gives pointer + 276 + 304 = pointer + 580 as the
                // entry address, which stays in R0 as the callee's first argument.
                ctx.R0 = (uint)(ctx.R0 + ctx.R5);
                ctx.R2 = (uint)(ctx.R1);
                ctx.R5 = 152;
                uint tmp0065 = (uint)(ctx.R5 * ctx.R2);
                ctx.R2 = (uint)(tmp0065);
                ctx.R0 = (uint)(ctx.R0 + ctx.R2);
                // The entry's first word is its table pointer, and the routine called sits at slot
                // +36 of that table. R1 gets object+12, as in the receiver's slot +36 call.
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0)));
                ctx.R1 = ctx.R4;
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R2 + 36)));
                uint tmp0066 = (uint)(ctx.R1);
                uint tmp0067 = 12;
                uint tmp0068 = (uint)(tmp0066 + tmp0067);
                ctx.N = (int)tmp0068 < 0;
                ctx.Z = tmp0068 == 0;
                ctx.C = tmp0068 < tmp0066;
                ctx.V = (int)((tmp0066 ^ tmp0068) & (tmp0067 ^ tmp0068)) < 0;
                ctx.R1 = (uint)(tmp0068);
                uint tmp0069 = (uint)(ctx.R2);
                // The return goes to 33999720, the block that repeats this lookup for slot +8.
                ctx.R14 = 33999721;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp0069, (tmp0069 & 1U) != 0);
                ctx.R14 = 33999721;
                LibRecomp.ARM9.Recomp.LookupFunc(tmp0069)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33999720))
                    return;
                L_0206cb68:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999712, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33999744, 1, true);
                // 152 + 124 = 276, the offset computed above. R5 still holds the stride 152 here.
                ctx.R0 = 152;
                // The entry address is rebuilt from the global and object+230 instead of being
                // carried over the call; only R4, R5 and R6 are relied on across it.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R6)));
                ctx.R0 = (uint)(ctx.R0 + 124);
                ctx.R2 = (uint)(ctx.R1 + ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = (uint)(ctx.R0 + 230);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword((uint)(ctx.R0)));
                ctx.R1 = (uint)(ctx.R0);
                // R5 still holds 152 from the block before, so R5 * halfword is the entry offset;
                // a halfword of 1 gives 276 + 152 = 428 from the pointer.
                uint tmp0086 = (uint)(ctx.R5 * ctx.R1);
                ctx.R1 = (uint)(tmp0086);
                uint tmp0087 = (uint)(ctx.R2);
                uint tmp0088 = (uint)(ctx.R1);
                uint tmp0089 = (uint)(tmp0087 + tmp0088);
                ctx.N = (int)tmp0089 < 0;
                ctx.Z = tmp0089 == 0;
                ctx.C = tmp0089 < tmp0087;
                ctx.V = (int)((tmp0087 ^ tmp0089) & (tmp0088 ^ tmp0089)) < 0;
                ctx.R0 = (uint)(tmp0089);
                // This call goes through slot +8 of the entry's table, with R0 being the entry
                // address.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0)));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R1 + 8)));
                uint tmp0092 = (uint)(ctx.R1);
                ctx.R14 = 33999747;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp0092, (tmp0092 & 1U) != 0);
                ctx.R14 = 33999747;
                LibRecomp.ARM9.Recomp.LookupFunc(tmp0092)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33999746))
                    return;
                L_0206cb7e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999744, 5, true);
                ctx.R0 = ctx.R4;
                // The halfword at object+232 is tested first; when it is zero the charge targets
                // 33999766 and control falls into L_0206cb8c without reading +234.
                ctx.R0 = (uint)(ctx.R0 + 232);
                // The setup below runs only when both halfwords at object+232 and +234 are
                // nonzero. Either being zero goes to the common tail at L_0206cd62.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword((uint)(ctx.R0)));
                uint tmp0096 = (uint)(ctx.R0);
                ctx.Z = tmp0096 == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33999766, true);
                }
                else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999744, 5, true);
                    ctx.R0 = ctx.R4;
                    ctx.R0 = (uint)(ctx.R0 + 234);
                    ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword((uint)(ctx.R0)));
                    uint tmp0098 = (uint)(ctx.R0);
                    uint tmp0099 = 0;
                    uint tmp0100 = (uint)(tmp0098 - tmp0099);
                    ctx.Z = tmp0100 == 0;
                    ctx.C = tmp0098 >= tmp0099;
                    ctx.V = (int)((tmp0098 ^ tmp0099) & (tmp0098 ^ tmp0100)) < 0;
                    // Comparing +234 with 0 sets Z only when it is zero; a nonzero value jumps to
                    // the setup, and zero falls into L_0206cb8c below.
                    if (!ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33999768, true);
                        goto L_0206cb90;
                    }
                }
                L_0206cb8c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999744, 1, true);
                // Both zero cases arrive here and jump straight to the common tail, skipping the
                // call pair and the four-slot loop.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34000082, true);
                goto L_0206cd62;
                L_0206cb90:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999744, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33999776, 6, true);
                // Arguments for FUN_0206CDBC are R0=0, R1=0, R2=3, R3=0, plus stack words 31 and
                // 0.
                ctx.R0 = 31;
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13), ctx.R0);
                // R5 = 0 is a stack argument here and also the start index of the four-slot loop
                // at L_0206cc08. That loop begins from whatever R5 holds after the two calls.
                ctx.R5 = 0;
                // sp+0 and sp+4 are the bottom of the 156-byte frame and serve as the outgoing
                // stack words for each direct call that takes them.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 4), ctx.R5);
                ctx.R0 = 0;
                ctx.R1 = 0;
                ctx.R2 = 3;
                uint tmp0114 = 0;
                // The flag updates match moving 0 into R3: Z ends set and N clear.
                ctx.N = (int)tmp0114 < 0;
                ctx.Z = tmp0114 == 0;
                ctx.R3 = tmp0114;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34000316, true);
                ctx.R14 = 33999789;
                // PushActiveCall and PopActiveCall bracket the direct call with the call-site
                // address 33999788, the same address TryResumeAt checks once it returns.
                LibRecomp.ARM9.Recomp.PushActiveCall(33999788);
                Funcs.FUN_0206CDBC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33999788))
                    return;
                L_0206cba0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999776, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33999808, 1, true);
                // Arguments for FUN_0206CDE0 are R0 to R3 all 0, plus stack words 0, 0, 1, 0.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13), ctx.R5);
                // R5 is still 0 from the block above, relied on across FUN_0206CDBC, and fills the
                // zero stack words at sp+0, sp+4 and sp+12.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 4), ctx.R5);
                // R0 carries 1 only long enough to be stored at sp+8, then is reset to 0 as the
                // first register argument.
                ctx.R0 = 1;
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 8), ctx.R0);
                ctx.R0 = 0;
                ctx.R1 = 0;
                ctx.R2 = 0;
                uint tmp0134 = 0;
                ctx.N = (int)tmp0134 < 0;
                ctx.Z = tmp0134 == 0;
                ctx.R3 = tmp0134;
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 12), ctx.R5);
                // The jump charge names 34000352, FUN_0206CDE0's address in decimal, and R14 gets
                // 33999811 for the return into L_0206cbb6.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34000352, true);
                ctx.R14 = 33999811;
                LibRecomp.ARM9.Recomp.PushActiveCall(33999810);
                Funcs.FUN_0206CDE0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33999810))
                    return;
                L_0206cbb6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999808, 15, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33999840, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33999872, 2, true);
                // Two literal-pool reads are charged, at 34000288 and 34000292, one for each
                // constant loaded below.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34000288);
                ctx.R0 = 67110016;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34000292);
                ctx.R1 = 7071;
                // [sp+32] keeps the base, and [sp+40], [sp+44], [sp+48] get base+128, base+12 and
                // base+20. [sp+32] is then replaced by base+132. These four are the store targets
                // on each pass.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 32), ctx.R0);
                // 7071 is stored to the base address once per object, before the four-slot loop
                // starts.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R0), ctx.R1);
                // 67110016 >> 14 = 4096. It is saved at [sp+36] and later passed as the stack
                // argument of FUN_01FF877C.
                ctx.R0 = (uint)(ctx.R0 >> 14);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 36), ctx.R0);
                // Each of sp+40, sp+44 and sp+48 is written twice, first with the base reloaded
                // from sp+32 and then with base plus its offset; only the second value remains.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 32)));
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 40), ctx.R0);
                // For example, base+128 is 67110144; this address gets 1 at the start of each slot
                // pass.
                ctx.R0 = (uint)(ctx.R0 + 128);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 40), ctx.R0);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 32)));
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 44), ctx.R0);
                ctx.R0 = (uint)(ctx.R0 + 12);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 44), ctx.R0);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 32)));
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 48), ctx.R0);
                ctx.R0 = (uint)(ctx.R0 + 20);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 48), ctx.R0);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 32)));
                ctx.R0 = (uint)(ctx.R0 + 132);
                // sp+32 is overwritten last, so the base itself is no longer kept; from here on
                // sp+32 holds base+132, the target of the final 0 in each pass.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 32), ctx.R0);
                ctx.R0 = 2;
                // 2 << 18 >> 8 = 2048, the term added in the 64-bit step.
                ctx.R0 = ctx.R0 << 18;
                ctx.R0 = (uint)(ctx.R0 >> 8);
                // sp+64 keeps 2048, half of 4096, which is added before the 64-bit value is
                // shifted right by 12 in each slot pass, so the shift rounds to nearest.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 64), ctx.R0);
                // 3 << 16 >> 1 = 98304, added to object+12 for the first word passed to
                // FUN_020018C0.
                ctx.R0 = 3;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)(ctx.R0 >> 1);
                // sp+60 keeps 98304 and sp+56 below keeps 65536, so each slot pass reloads these
                // constants instead of rebuilding them.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 60), ctx.R0);
                // 2 << 18 >> 3 = 65536, subtracted from object+20 for the third word.
                ctx.R0 = 2;
                ctx.R0 = ctx.R0 << 18;
                ctx.R0 = (uint)(ctx.R0 >> 3);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 56), ctx.R0);
                L_0206cc08:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999872, 6, true);
                // The loop head notes its block and checks events once per slot, including slots
                // whose pointer turns out to be null.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33999876);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33999876); }
                // The slot pointer is at object + 252 + 4*R5. A null pointer skips this slot's
                // pass.
                ctx.R6 = (uint)(ctx.R5 << 2);
                ctx.R0 = (uint)(ctx.R4 + ctx.R6);
                ctx.R0 = (uint)(ctx.R0 + 252);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0)));
                uint tmp0183 = (uint)(ctx.R0);
                uint tmp0184 = 0;
                uint tmp0185 = (uint)(tmp0183 - tmp0184);
                ctx.Z = tmp0185 == 0;
                ctx.C = tmp0183 >= tmp0184;
                ctx.V = (int)((tmp0183 ^ tmp0184) & (tmp0183 ^ tmp0185)) < 0;
                // Only Z is read here; a null slot goes to the counter update at L_0206cd48 with
                // no call and no register write.
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34000076, true);
                    goto L_0206cd48;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999872, 4, true);
                // FUN_02019D10 gets the buffer at sp+72 and the length 12.
                ctx.R0 = (uint)(ctx.R13 + 72);
                uint tmp0186 = 12;
                ctx.N = (int)tmp0186 < 0;
                ctx.Z = tmp0186 == 0;
                ctx.R1 = (uint)(tmp0186);
                // The jump charge uses 33660176, FUN_02019D10's address in decimal, and the return
                // goes to 33999896.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33660176, true);
                ctx.R14 = 33999897;
                LibRecomp.ARM9.Recomp.PushActiveCall(33999896);
                Funcs.FUN_02019D10(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33999896))
                    return;
                L_0206cc30:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999872, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33999904, 16, true);
                // The slot pointer is reread from object + R6 + 252 instead of being kept in a
                // register across the call.
                ctx.R0 = (uint)(ctx.R4 + ctx.R6);
                ctx.R0 = (uint)(ctx.R0 + 252);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0)));
                // R1 takes the first word of the slot's entry; for example, 300000 with object+12
                // at 100000 gives 300000 - 196608 - 100000 = 3392, stored at sp+72.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0)));
                ctx.R0 = 3;
                ctx.R0 = ctx.R0 << 16;
                // The first word is entry[0] - 196608 (3 << 16) - object+12. The second, at sp+76,
                // is entry[4] - object+16.
                ctx.R1 = (uint)(ctx.R1 - ctx.R0);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R4 + 12)));
                // The subtractions wrap as uint, so a result below zero is stored as its
                // two's-complement word.
                ctx.R0 = (uint)(ctx.R1 - ctx.R0);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 72), ctx.R0);
                ctx.R0 = (uint)(ctx.R4 + ctx.R6);
                ctx.R0 = (uint)(ctx.R0 + 252);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0)));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 4)));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R4 + 16)));
                uint tmp0188 = (uint)(ctx.R1);
                uint tmp0189 = (uint)(ctx.R0);
                uint tmp0190 = (uint)(tmp0188 - tmp0189);
                ctx.N = (int)tmp0190 < 0;
                ctx.Z = tmp0190 == 0;
                ctx.C = tmp0188 >= tmp0189;
                ctx.V = (int)((tmp0188 ^ tmp0189) & (tmp0188 ^ tmp0190)) < 0;
                ctx.R0 = (uint)(tmp0190);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 76), ctx.R0);
                // FUN_01FF909C gets the address of the two words just written at sp+72 and sp+76.
                ctx.R0 = (uint)(ctx.R13 + 72);
                // This direct call is charged a flat 2 cycles instead of through JumpCycles, as
                // are the calls to FUN_01FF90FC, FUN_01FF87CC and FUN_01FF877C.
                NTRModern.ARM9.Scheduler.Cycles += 2L;
                ctx.R14 = 33999937;
                LibRecomp.ARM9.Recomp.PushActiveCall(33999936);
                Funcs.FUN_01FF909C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33999936))
                    return;
                L_0206cc6e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999936, 5, true);
                // The result of FUN_01FF909C is kept at [sp+68] and feeds the 64-bit step below.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 68), ctx.R0);
                // FUN_02001560 gets the two words by value in R0 and R1, not the buffer address.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 72)));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 76)));
                // 33559904 in the charge is FUN_02001560's address in decimal.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33559904, true);
                ctx.R14 = 33999947;
                LibRecomp.ARM9.Recomp.PushActiveCall(33999946);
                Funcs.FUN_02001560(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33999946))
                    return;
                L_0206cc7e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999936, 4, true);
                // FUN_01FF90FC gets the buffer at sp+72 in R0 and a second buffer at sp+84 in R1.
                ctx.R0 = (uint)(ctx.R13 + 72);
                ctx.R1 = (uint)(ctx.R13 + 84);
                NTRModern.ARM9.Scheduler.Cycles += 2L;
                ctx.R14 = 33999955;
                LibRecomp.ARM9.Recomp.PushActiveCall(33999954);
                Funcs.FUN_01FF90FC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33999954))
                    return;
                L_0206cc8e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999936, 5, true);
                // The words at sp+88 and sp+84 of the second buffer go to R1 and R2 in that order,
                // the later word first; R0 points to a third buffer at sp+96.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 88)));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 84)));
                ctx.R0 = (uint)(ctx.R13 + 96);
                NTRModern.ARM9.Scheduler.Cycles += 2L;
                ctx.R14 = 33999965;
                LibRecomp.ARM9.Recomp.PushActiveCall(33999964);
                Funcs.FUN_01FF87CC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33999964))
                    return;
                L_0206cc9c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33999936, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33999968, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34000000, 7, true);
                // [sp+68] is loaded three times, once for each part of the 64-bit value, because
                // R2 and R3 are overwritten while the parts are built.
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 68)));
                ctx.R3 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 68)));
                // These lines build a 64-bit value from [sp+68]. The high word is its sign
                // followed by its bits above 13, and the low word is it shifted left 19. Together
                // that is the value sign-extended and scaled by 2^19.
                ctx.R2 = (uint)((int)ctx.R2 >> 31);
                // [sp+36] (4096) goes on the stack as the fifth argument.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 36)));
                // For [sp+68] = 3, R3 = 3 >> 13 = 0 and R2 = 0 << 19 = 0, so the high word is 0.
                ctx.R3 = (uint)(ctx.R3 >> 13);
                ctx.R2 = (uint)(ctx.R2 << 19);
                ctx.R2 = (uint)(ctx.R2 | ctx.R3);
                ctx.R3 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 68)));
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13), ctx.R0);
                // R6 gets the low word, [sp+68] << 19, which is 1572864 for 3; R6 is free here
                // because the slot offset it held is not read again this pass.
                ctx.R6 = (uint)(ctx.R3 << 19);
                ctx.R0 = (uint)(ctx.R13 + 96);
                ctx.R3 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 64)));
                // R1 is made equal to R0, so FUN_01FF877C receives sp+96 twice.
                ctx.R1 = (uint)(ctx.R0);
                uint tmp0217 = (uint)(ctx.R6);
                uint tmp0218 = (uint)(ctx.R3);
                // Adds [sp+64] (2048) to the low word. The carry set here is consumed by the
                // add-with-carry below, so nothing between may touch the flags.
                uint tmp0219 = (uint)(tmp0217 + tmp0218);
                ctx.C = tmp0219 < tmp0217;
                ctx.R3 = (uint)(tmp0219);
                // R12 keeps the low sum, 1574912 in the example, because R3 is reused as the zero
                // high addend.
                ctx.R12 = (uint)(ctx.R3);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34000296);
                ctx.R3 = 0;
                uint tmp0220 = (uint)(ctx.R2);
                uint tmp0221 = (uint)(ctx.R3);
                uint tmp0222 = ctx.C ? 1U : 0U;
                // The high word is R2 + 0 + carry, so a carry out of the low add reaches it; for 3
                // no carry occurs and R2 stays 0.
                uint tmp0223 = (uint)(tmp0220 + tmp0221 + tmp0222);
                ctx.V = (int)((tmp0220 ^ tmp0223) & (tmp0221 ^ tmp0223)) < 0;
                ctx.R2 = (uint)(tmp0223);
                // Shifting the 64-bit sum right by 12 and keeping 32 bits gives R2. The low 19
                // bits were zero and 2048 is below 4096, so the result is the input times 128: 3
                // gives 384, and -1 gives -128.
                ctx.R3 = (uint)(ctx.R2 << 20);
                ctx.R2 = (uint)(ctx.R12);
                ctx.R2 = (uint)(ctx.R2 >> 12);
                // In the example, 1574912 >> 12 = 384 joined with 0 << 20 gives 384 in R2, the
                // third argument.
                ctx.R2 = (uint)(ctx.R2 | ctx.R3);
                // R3 = 2 << 18 = 524288 is the fourth argument. R0 and R1 both point to the buffer
                // at sp+96.
                ctx.R3 = 2;
                uint tmp0224 = (uint)(ctx.R3 << 18);
                ctx.N = (int)tmp0224 < 0;
                ctx.Z = tmp0224 == 0;
                // C receives bit 14 of the original 2, the last bit shifted out, so it ends clear.
                ctx.C = ((uint)(ctx.R3) & (1U << (int)(32 - 18))) != 0;
                ctx.R3 = (uint)(tmp0224);
                NTRModern.ARM9.Scheduler.Cycles += 2L;
                ctx.R14 = 34000015;
                // The return goes to 34000014, which is 34000015 without its Thumb bit.
                LibRecomp.ARM9.Recomp.PushActiveCall(34000014);
                Funcs.FUN_01FF877C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34000014))
                    return;
                L_0206ccf2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34000000, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34000032, 4, true);
                // The object words at +12, +16 and +20 are read fresh here, after the calls of
                // this pass.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R4 + 12)));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 60)));
                // Three words go at sp+132: object+12 + 98304, object+16, and object+20 - 65536.
                // FUN_020018C0 then gets the buffer at sp+96.
                ctx.R0 = (uint)(ctx.R1 + ctx.R0);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 132), ctx.R0);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R4 + 16)));
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 136), ctx.R0);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R4 + 20)));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 56)));
                uint tmp0238 = (uint)(ctx.R1);
                uint tmp0239 = (uint)(ctx.R0);
                uint tmp0240 = (uint)(tmp0238 - tmp0239);
                ctx.N = (int)tmp0240 < 0;
                ctx.Z = tmp0240 == 0;
                ctx.C = tmp0238 >= tmp0239;
                ctx.V = (int)((tmp0238 ^ tmp0239) & (tmp0238 ^ tmp0240)) < 0;
                ctx.R0 = (uint)(tmp0240);
                // sp+132 is 36 bytes past sp+96, so the three words sit at offset 36 from the
                // address FUN_020018C0 receives; the last ends at sp+143, just below the copy area
                // at sp+144.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 140), ctx.R0);
                ctx.R0 = (uint)(ctx.R13 + 96);
                // 33560768 in the charge is FUN_020018C0's address in decimal.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33560768, true);
                ctx.R14 = 34000041;
                LibRecomp.ARM9.Recomp.PushActiveCall(34000040);
                Funcs.FUN_020018C0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34000040))
                    return;
                L_0206cd2c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34000032, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34000064, 6, true);
                // The pass's register writes start with 1 stored at base+128, whose address is
                // read from sp+40.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 40)));
                ctx.R1 = 1;
                // These stores go through the pointers prepared before the loop. Two stores hit
                // base+12 and three hit base+20 in turn. Each is a separate Memory.Write32 to an
                // engine register, so repeats to one address stay, in this order.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R0), ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34000300);
                // Each stored value is a literal, with its pool reads charged at 34000300 through
                // 34000312 in turn.
                ctx.R1 = 4288741375;
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 44)));
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R0), ctx.R1);
                ctx.R1 = 0;
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R0), ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34000304);
                ctx.R1 = 4288675874;
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 48)));
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R0), ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34000308);
                ctx.R1 = 6291490;
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R0), ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34000312);
                ctx.R1 = 6356991;
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R0), ctx.R1);
                // The last store puts 0 at base+132, whose address is read from sp+32, ending the
                // slot pass.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 32)));
                ctx.R1 = 0;
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R0), ctx.R1);
                L_0206cd48:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34000064, 3, true);
                // There are four slots, R5 = 0..3. The signed less-than test ends the loop at 4.
                ctx.R5 = ctx.R5 + 1;
                // A null slot also arrives here, so it still uses up its index.
                uint tmp0267 = (uint)(ctx.R5);
                uint tmp0268 = 4;
                uint tmp0269 = (uint)(tmp0267 - tmp0268);
                ctx.N = (int)tmp0269 < 0;
                ctx.V = (int)((tmp0267 ^ tmp0268) & (tmp0267 ^ tmp0269)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33999876, true);
                    // Each back edge charges a jump to 33999876 and re-enters the loop head, which
                    // reloads the slot pointer.
                    goto L_0206cc08;
                }
                L_0206cd62:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34000064, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34000096, 8, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34000284);
                // Same table as before: the word at global + 276 + 152*halfword(object+230). It is
                // called through slot +16 with R1 set to the routine's second argument.
                ctx.R5 = 36125724;
                // R5 is reused for the global's address because the slot index is finished; in the
                // 16-step loop it is reused again as the sub-entry pointer.
                ctx.R0 = 69;
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R5)));
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = (uint)(ctx.R1 + ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R1 = (uint)(ctx.R1 + 230);
                // The entry is looked up again from object+230 rather than carried from the
                // earlier blocks.
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Halfword((uint)(ctx.R1)));
                ctx.R1 = 152;
                uint tmp0280 = (uint)(ctx.R2 * ctx.R1);
                ctx.R1 = (uint)(tmp0280);
                uint tmp0281 = (uint)(ctx.R0);
                uint tmp0282 = (uint)(ctx.R1);
                uint tmp0283 = (uint)(tmp0281 + tmp0282);
                ctx.N = (int)tmp0283 < 0;
                ctx.Z = tmp0283 == 0;
                ctx.C = tmp0283 < tmp0281;
                ctx.V = (int)((tmp0281 ^ tmp0283) & (tmp0282 ^ tmp0283)) < 0;
                ctx.R0 = (uint)(tmp0283);
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0)));
                // R1 is loaded from sp+20 after R0 is final, so the callee gets the entry address
                // in R0 and the routine's second argument in R1.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 20)));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R2 + 16)));
                uint tmp0285 = (uint)(ctx.R2);
                ctx.R14 = 34000113;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp0285, (tmp0285 & 1U) != 0);
                ctx.R14 = 34000113;
                LibRecomp.ARM9.Recomp.LookupFunc(tmp0285)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34000112))
                    return;
                L_0206cd8c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34000096, 6, true);
                // Next, the receiver at global+124 is called through slot +16 with the same R1.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R5)));
                // R5 still holds the global's address from the block above and is relied on across
                // the slot +16 call.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 20)));
                uint tmp0288 = (uint)(ctx.R0);
                uint tmp0289 = 124;
                uint tmp0290 = (uint)(tmp0288 + tmp0289);
                ctx.N = (int)tmp0290 < 0;
                ctx.Z = tmp0290 == 0;
                ctx.C = tmp0290 < tmp0288;
                ctx.V = (int)((tmp0288 ^ tmp0290) & (tmp0289 ^ tmp0290)) < 0;
                ctx.R0 = (uint)(tmp0290);
                // Same walk as earlier: the table pointer stored at pointer+124, then its slot
                // +16.
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0)));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R2 + 16)));
                uint tmp0293 = (uint)(ctx.R2);
                ctx.R14 = 34000125;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp0293, (tmp0293 & 1U) != 0);
                ctx.R14 = 34000125;
                LibRecomp.ARM9.Recomp.LookupFunc(tmp0293)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34000124))
                    return;
                L_0206cda4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34000096, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34000128, 1, true);
                // [sp+28] counts 0..15 and R6 holds the matching mask bit, starting at 1.
                ctx.R0 = 0;
                // R6 no longer holds the global's address here; it now holds the mask bit for step
                // 0.
                ctx.R6 = 1;
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 28), ctx.R0);
                L_0206cdaa:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34000128, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34000130);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34000130); }
                // The halfword at object+228 is a bit mask. A clear bit for this step goes
                // straight to the step update.
                ctx.R0 = ctx.R4;
                ctx.R0 = (uint)(ctx.R0 + 228);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword((uint)(ctx.R0)));
                uint tmp0301 = (uint)(ctx.R0);
                uint tmp0302 = (uint)(ctx.R6);
                // For example, at step 3 R6 is 8; a mask of 9 has bits 0 and 3 set, so step 3
                // runs, while a mask of 1 would skip it.
                uint tmp0303 = (uint)(tmp0301 & tmp0302);
                ctx.Z = tmp0303 == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34000244, true);
                    goto L_0206ce6c;
                }
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34000128, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34000160, 7, true);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 28)));
                ctx.R0 = 12;
                // Step 2, for example, gives R5 = object + 24, so the sub-object pointer is read
                // from object+52.
                uint tmp0304 = (uint)(ctx.R1 * ctx.R0);
                ctx.R0 = (uint)(tmp0304);
                // Sub-entries are 12 bytes each, so R5 = object + 12*step. The word at R5+28 is
                // the sub-object.
                ctx.R5 = (uint)(ctx.R4 + ctx.R0);
                ctx.R3 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 28)));
                ctx.R2 = (uint)(ctx.R13 + 144);
                uint tmp0307 = (uint)(ctx.R3);
                uint tmp0308 = 56;
                // R3 = sub-object + 56, the start of the three words copied below.
                uint tmp0309 = (uint)(tmp0307 + tmp0308);
                ctx.N = (int)tmp0309 < 0;
                ctx.Z = tmp0309 == 0;
                ctx.C = tmp0309 < tmp0307;
                ctx.V = (int)((tmp0307 ^ tmp0309) & (tmp0308 ^ tmp0309)) < 0;
                ctx.R3 = (uint)(tmp0309);
                uint tmp0311 = (uint)(ctx.R3);
                uint tmp0312 = tmp0311;
                // Copies 12 bytes from sub-object+56 to sp+144 before the offsets below are added.
                // [sp+52] keeps the copy's address for FUN_02029164.
                ctx.R0 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(tmp0312)));
                ctx.R1 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(tmp0312 + 4)));
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp0312, 2, false);
                ctx.R3 = (uint)(tmp0311 + 8);
                // sp+52 gets the copy's address, sp+144, before the copy is written.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 52), ctx.R2);
                uint tmp0314 = (uint)(ctx.R2);
                uint tmp0315 = tmp0314;
                NTRModern.ARM9.Memory.Write32((uint)(tmp0315), ctx.R0);
                NTRModern.ARM9.Memory.Write32((uint)(tmp0315 + 4), ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp0315, 2, true);
                ctx.R2 = (uint)(tmp0314 + 8);
                // The third word, from sub-object+64, is stored at sp+152, the last word of the
                // 156-byte frame.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R3)));
                // R1 gets [sp+24], the saved slot +40 result, as the second argument of the
                // sub-object's slot +36 call.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 24)));
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R2), ctx.R0);
                // R0 is the sub-object itself, and its first word is the table whose slot +36 is
                // called.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 28)));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0)));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R2 + 36)));
                uint tmp0318 = (uint)(ctx.R2);
                ctx.R14 = 34000175;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp0318, (tmp0318 & 1U) != 0);
                ctx.R14 = 34000175;
                LibRecomp.ARM9.Recomp.LookupFunc(tmp0318)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34000174))
                    return;
                L_0206ce0e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34000160, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34000192, 16, true);
                ctx.R2 = 32;
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 28)));
                // The signed halfwords at R5+32, +34 and +36 are scaled by 4096 and added to
                // sub-object+56, +60 and +64. For example, -1 adds -4096.
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword((uint)(ctx.R5 + ctx.R2)));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R1 + 56)));
                // A halfword of 2 becomes 8192 and -3 becomes -12288 before being added; each sum
                // wraps as uint.
                ctx.R2 = ctx.R2 << 12;
                ctx.R0 = (uint)(ctx.R0 + ctx.R2);
                // Each word is written back before the next halfword is read, and R1 is reloaded
                // from R5+28 for each of the three words.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R1 + 56), ctx.R0);
                ctx.R2 = 34;
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 28)));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword((uint)(ctx.R5 + ctx.R2)));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R1 + 60)));
                ctx.R2 = ctx.R2 << 12;
                ctx.R0 = (uint)(ctx.R0 + ctx.R2);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R1 + 60), ctx.R0);
                ctx.R2 = 36;
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 28)));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword((uint)(ctx.R5 + ctx.R2)));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R1 + 64)));
                ctx.R2 = ctx.R2 << 12;
                uint tmp0343 = (uint)(ctx.R0);
                uint tmp0344 = (uint)(ctx.R2);
                uint tmp0345 = (uint)(tmp0343 + tmp0344);
                ctx.N = (int)tmp0345 < 0;
                ctx.Z = tmp0345 == 0;
                ctx.C = tmp0345 < tmp0343;
                ctx.V = (int)((tmp0343 ^ tmp0345) & (tmp0344 ^ tmp0345)) < 0;
                ctx.R0 = (uint)(tmp0345);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R1 + 64), ctx.R0);
                // After the offsets are added, the sub-object is called through slot +8 of its
                // table with R0 being the sub-object.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 28)));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0)));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R1 + 8)));
                uint tmp0348 = (uint)(ctx.R1);
                ctx.R14 = 34000225;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp0348, (tmp0348 & 1U) != 0);
                ctx.R14 = 34000225;
                LibRecomp.ARM9.Recomp.LookupFunc(tmp0348)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34000224))
                    return;
                L_0206ce4a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34000224, 5, true);
                // Slot +16 again gets the routine's second argument in R1.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 28)));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 20)));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0)));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R2 + 16)));
                uint tmp0351 = (uint)(ctx.R2);
                ctx.R14 = 34000235;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp0351, (tmp0351 & 1U) != 0);
                ctx.R14 = 34000235;
                LibRecomp.ARM9.Recomp.LookupFunc(tmp0351)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34000234))
                    return;
                L_0206ce58:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34000224, 5, true);
                // FUN_02029164 runs after the slot +8 and slot +16 calls, so it receives the
                // updated words at sub-object+56 and the earlier copy at sp+144.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 28)));
                // FUN_02029164 receives sub-object+56 in R0 and the saved copy at sp+144 in R1.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 52)));
                uint tmp0354 = (uint)(ctx.R0);
                uint tmp0355 = 56;
                uint tmp0356 = (uint)(tmp0354 + tmp0355);
                ctx.N = (int)tmp0356 < 0;
                ctx.Z = tmp0356 == 0;
                ctx.C = tmp0356 < tmp0354;
                ctx.V = (int)((tmp0354 ^ tmp0356) & (tmp0355 ^ tmp0356)) < 0;
                ctx.R0 = (uint)(tmp0356);
                // The false flag charges this jump as ARM state, unlike the other direct calls,
                // which pass true; 33722724 is FUN_02029164's address in decimal.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33722724, false);
                ctx.R14 = 34000245;
                LibRecomp.ARM9.Recomp.PushActiveCall(34000244);
                Funcs.FUN_02029164(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34000244))
                    return;
                L_0206ce6c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34000224, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34000256, 3, true);
                // The mask bit moves left one place and is cut to 16 bits by (R6 << 17) >> 16.
                // After the last step 0x8000 becomes 0.
                ctx.R0 = (uint)(ctx.R6 << 17);
                // For step 2, 4 << 17 >> 16 = 8, the bit for step 3.
                ctx.R6 = (uint)(ctx.R0 >> 16);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 28)));
                // The counter lives at sp+28 rather than in a register, since the calls in each
                // step use R0 to R3.
                ctx.R0 = (uint)(ctx.R0 + 1);
                // The counter is kept to 16 bits, and the loop ends once it reaches 16.
                ctx.R0 = (uint)(ctx.R0 << 16);
                ctx.R0 = (uint)(ctx.R0 >> 16);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 28), ctx.R0);
                uint tmp0362 = (uint)(ctx.R0);
                uint tmp0363 = 16;
                // The compare is unsigned; after step 15 the stored counter is 16 and control
                // falls into L_0206ce98.
                ctx.C = tmp0362 >= tmp0363;
                if (!ctx.C) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34000130, true);
                    goto L_0206cdaa;
                }
                L_0206ce98:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34000256, 1, true);
                // The object index advances here, reached both after the 16-step loop and directly
                // from the zero +226 test.
                ctx.R7 = ctx.R7 + 1;
                L_0206ce9a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34000256, 6, true);
                // The object count is the word at arg + 1520 (95 << 4), reread on every pass. The
                // compare is signed, so a negative count ends the loop at once.
                ctx.R1 = 95;
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R13 + 16)));
                ctx.R1 = ctx.R1 << 4;
                // For a count of 3, objects 0, 1 and 2 are processed and R7 = 3 ends the loop.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + ctx.R1)));
                uint tmp0367 = (uint)(ctx.R7);
                uint tmp0368 = (uint)(ctx.R0);
                uint tmp0369 = (uint)(tmp0367 - tmp0368);
                ctx.N = (int)tmp0369 < 0;
                ctx.Z = tmp0369 == 0;
                ctx.C = tmp0367 >= tmp0368;
                ctx.V = (int)((tmp0367 ^ tmp0368) & (tmp0367 ^ tmp0369)) < 0;
                // N == V means R7 is not below the count in signed terms, so the jump to 34000278
                // is charged and control falls into the epilogue.
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34000278, true);
                }
                else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34000256, 1, true);
                    // Otherwise the loop jumps back to L_0206cb0c for the next object.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33999628, true);
                    goto L_0206cb0c;
                }
                L_0206cea8:
                uint tmp0370;
                // These temporaries are declared outside the do loop so the code after it can
                // still read the popped address in tmp0372.
                uint tmp0371;
                uint tmp0372;
                uint tmp0373;
                uint tmp0374;
                // Releases the 156-byte frame and pops R4 to R7 and the stacked return address.
                do {
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34000256, 2, true);
                    // The 156 bytes are released before the pop, so the five words are read from
                    // where the prologue pushed them.
                    ctx.R13 = ctx.R13 + 156;
                    tmp0370 = (uint)(ctx.R13);
                    tmp0371 = tmp0370;
                    ctx.R4 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(tmp0371)));
                    ctx.R5 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(tmp0371 + 4)));
                    ctx.R6 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(tmp0371 + 8)));
                    ctx.R7 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(tmp0371 + 12)));
                    tmp0372 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(tmp0371 + 16)));
                    // R13 ends 20 above the pop base, back at its value on entry.
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp0371, 5, false);
                    ctx.R13 = (uint)(tmp0370 + 20);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp0372, (tmp0372 & 1U) != 0);
                    // A popped address equal to the entry link register is the ordinary return.
                    // Any other address naming a block of this routine continues there, and
                    // 34000278 (the epilogue itself) pops again.
                    if ((uint)(tmp0372 & ~1U) == returnAddress)
                        goto L_0206cf14;
                    tmp0373 = (uint)(tmp0372 & ~1U);
                    // The nested range checks only narrow the search; a popped address that is not
                    // a block label falls out of every switch to the while test.
                    if (tmp0373 <= 34000076) {
                        if (tmp0373 <= 33999690) {
                            if (tmp0373 <= 33999652) {
                                switch (tmp0373) {
                                    case 33999628: goto L_0206cb0c;
                                    case 33999652: goto L_0206cb24;
                                }
                            }
                            else {
                                switch (tmp0373) {
                                    case 33999664: goto L_0206cb30;
                                    case 33999680: goto L_0206cb40;
                                    case 33999690: goto L_0206cb4a;
                                }
                            }
                        }
                        else if (tmp0373 <= 33999766) {
                            switch (tmp0373) {
                                case 33999720: goto L_0206cb68;
                                case 33999746: goto L_0206cb7e;
                                case 33999766: goto L_0206cb8c;
                            }
                        }
                        else {
                            switch (tmp0373) {
                                case 33999768: goto L_0206cb90;
                                case 33999876: goto L_0206cc08;
                                case 34000076: goto L_0206cd48;
                            }
                        }
                    }
                    else if (tmp0373 <= 34000174) {
                        if (tmp0373 <= 34000112) {
                            switch (tmp0373) {
                                case 34000082: goto L_0206cd62;
                                case 34000112: goto L_0206cd8c;
                            }
                        }
                        else {
                            switch (tmp0373) {
                                case 34000124: goto L_0206cda4;
                                case 34000130: goto L_0206cdaa;
                                case 34000174: goto L_0206ce0e;
                            }
                        }
                    }
                    else if (tmp0373 <= 34000244) {
                        switch (tmp0373) {
                            case 34000224: goto L_0206ce4a;
                            case 34000234: goto L_0206ce58;
                            case 34000244: goto L_0206ce6c;
                        }
                    }
                    else {
                        switch (tmp0373) {
                            case 34000262: goto L_0206ce98;
                            case 34000264: goto L_0206ce9a;
                        }
                    }
                } while (tmp0373 == 34000278);
                // A popped address inside this routine (33999618 and the 698 bytes after it) that
                // names no block cannot be continued and is reported. Anything outside is jumped
                // to and then tail-returned toward returnAddress.
                if (((uint)(tmp0372 & ~1U) - 33999618) < 698) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206CB00", 34000280, tmp0372);
                // Addresses below 33999618 wrap to large values in the unsigned subtraction above,
                // so they count as outside. R14 is captured before IndirectJump and then passed to
                // TailJump together with returnAddress.
                tmp0374 = (uint)(ctx.R14);
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp0372);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tmp0374, returnAddress);
                // Before returning, the mask 0xffffffdf clears CPSR bit 5 and bit 0 of the popped
                // address sets it again, so the state after return follows that address's Thumb
                // bit; on the IndirectJump path tmp0372 is still the popped address.
                L_0206cf14:
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | (uint)((tmp0372 & 1) << 5), 255);
            }
        }
    }
}
