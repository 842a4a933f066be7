/*
 * Runs one ARM Thumb routine against a RecompContext. It saves R4–R6 and LR, reserves 0x200 bytes
 * of locals, and branches on the value that FUN_020CAA1C returns for the caller's R0. If that
 * value is not 2, or the first FUN_02032DFC result is not 0x5000002, it builds a buffer inside the
 * frame through FUN_0200FD34, FUN_0200FD20 and FUN_0200FBC4, then passes the buffer to
 * FUN_020CA1A8. Otherwise it searches a 32-entry table for an entry whose halfword is zero and a
 * 4-byte array for a slot holding -1. It records the entry index in the slot and reports a status
 * in R1 to FUN_020CAA24. Each step charges Scheduler.Cycles, and the labels after calls and at
 * branch targets double as resume points.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All arguments and results travel through ctx. The caller's R0 is kept in R5 for the
            /// whole body. R14 must hold the return address on entry, because the exit path
            /// compares the popped LR against it.
            /// </summary>
            public static void FUN_020CB218(RecompContext ctx) {
                // NoteEntry is given the routine's own address, the same value passed to NoteBlock
                // for the first block below.
                Recomp.NoteEntry(34386456u);
                uint returnAddress;
                uint stackPointer;
                // Bit 0 of LR only selects Thumb state, so it is masked off to get a plain
                // address. The epilogue masks the popped LR the same way before comparing the two.
                returnAddress = ctx.R14 & 0xfffffffe;
                // When a resume is pending, each TakePendingResume call tests one address and
                // jumps to the matching label, skipping the prologue. The registers and the stack
                // frame in ctx must then already be in the state they had at that point, because
                // nothing is pushed again.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34386468u)) goto pending_0;
                    if (Recomp.TakePendingResume(34386482u)) goto pending_1;
                    if (Recomp.TakePendingResume(34386488u)) goto pending_2;
                    if (Recomp.TakePendingResume(34386492u)) goto pending_3;
                    if (Recomp.TakePendingResume(34386496u)) goto pending_4;
                    if (Recomp.TakePendingResume(34386504u)) goto pending_5;
                    if (Recomp.TakePendingResume(34386506u)) goto pending_6;
                    if (Recomp.TakePendingResume(34386516u)) goto pending_7;
                    if (Recomp.TakePendingResume(34386532u)) goto pending_8;
                    if (Recomp.TakePendingResume(34386538u)) goto pending_9;
                    if (Recomp.TakePendingResume(34386544u)) goto pending_10;
                    if (Recomp.TakePendingResume(34386550u)) goto pending_11;
                    if (Recomp.TakePendingResume(34386562u)) goto pending_12;
                    if (Recomp.TakePendingResume(34386566u)) goto pending_13;
                    if (Recomp.TakePendingResume(34386574u)) goto pending_14;
                    if (Recomp.TakePendingResume(34386582u)) goto pending_15;
                    if (Recomp.TakePendingResume(34386594u)) goto pending_16;
                    if (Recomp.TakePendingResume(34386610u)) goto pending_17;
                    if (Recomp.TakePendingResume(34386612u)) goto pending_18;
                    if (Recomp.TakePendingResume(34386616u)) goto pending_19;
                    if (Recomp.TakePendingResume(34386630u)) goto pending_20;
                    if (Recomp.TakePendingResume(34386636u)) goto pending_21;
                    if (Recomp.TakePendingResume(34386646u)) goto pending_22;
                    if (Recomp.TakePendingResume(34386648u)) goto pending_23;
                    if (Recomp.TakePendingResume(34386652u)) goto pending_24;
                    if (Recomp.TakePendingResume(34386666u)) goto pending_25;
                    if (Recomp.TakePendingResume(34386672u)) goto pending_26;
                    if (Recomp.TakePendingResume(34386680u)) goto pending_27;
                    if (Recomp.TakePendingResume(34386684u)) goto pending_28;
                    if (Recomp.TakePendingResume(34386688u)) goto pending_29;
                }
                // Charges the fetch cost of the first block before any work is done. NoteBlock
                // records the block, and HandleEvents runs only once the cycle count has reached
                // Scheduler.NextEvent.
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386432u, 4, true) + (long)CPUTiming.FetchCycles(34386464u, 2, true);
                Recomp.NoteBlock(ctx, 34386456u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34386456u);
                }
                stackPointer = ctx.R13;
                uint frameBase = stackPointer - 0x10;
                // Pushes R4, R5, R6 and LR as four words just below SP, with the lowest register
                // at the lowest address, matching the order that the epilogue reloads them in.
                Memory.Write32(frameBase, ctx.R4);
                Memory.Write32(frameBase + 4, ctx.R5);
                Memory.Write32(frameBase + 8, ctx.R6);
                Memory.Write32(frameBase + 12, ctx.R14);
                // The SequentialSaving amount for the four-word store is taken back off the
                // running cycle total.
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(frameBase, 4, true);
                // SP drops by 0x10 for the saved registers, then by 0x1fc and 4 more. This leaves
                // 0x200 bytes of locals, which hold the buffers at SP and SP+256. The epilogue
                // adds back exactly this 0x200 before popping.
                ctx.R13 = stackPointer - 0x10;
                ctx.R13 = ctx.R13 - 0x1fc;
                ctx.R13 = ctx.R13 - 4;
                // Copies the argument into R5 with a flag-setting add of zero. Adding zero can
                // never carry or overflow, so C and V end up clear, while N and Z follow the
                // value.
                uint first = ctx.R0;
                uint second = first + 0;
                ctx.N = ((int)second < 0);
                ctx.Z = (second == 0);
                ctx.C = (second < first);
                ctx.V = ((int)((first ^ second) & (0 ^ second)) < 0);
                ctx.R5 = second;
                // The branch cost to the callee's address is charged before the call itself.
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34384412u, true);
                // Each call sets R14 to the following address with bit 0 set for Thumb, and
                // brackets the callee with Push/PopActiveCall. Afterwards the method returns at
                // once if unwinding is in progress and TryResumeAt does not claim this call site.
                ctx.R14 = 34386469u; Recomp.PushActiveCall(34386468u); Funcs.FUN_020CAA1C(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386468u)) return;
                pending_0:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386464u, 2, true);
                // A result of 2 selects the table path at pending_6. Any other value builds a
                // buffer at SP+256 and leaves through FUN_020CA1A8.
                first = ctx.R0;
                second = first - 2;
                ctx.Z = (second == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386506u, true);
                    goto pending_6;
                }
                else {
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386464u, 5, true);
                    // R4 points at the upper 256-byte half of the locals and is passed as R0 to
                    // FUN_0200FD34, with the fixed address in R1. The later steps rely on R4 still
                    // holding this pointer after the calls.
                    ctx.R4 = ctx.R13 + 256;
                    Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34386696u);
                    ctx.R1 = 34658968u;
                    first = ctx.R4;
                    uint addend = 0;
                    uint total = first + addend;
                    ctx.N = ((int)total < 0);
                    ctx.Z = (total == 0);
                    ctx.C = (total < first);
                    ctx.V = ((int)((first ^ total) & (addend ^ total)) < 0);
                    ctx.R0 = total;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33619252u, true);
                    ctx.R14 = 34386483u; Recomp.PushActiveCall(34386482u); Funcs.FUN_0200FD34(ctx); Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386482u)) return;
                }
                // FUN_0200FD20 receives the same buffer pointer. Its R0 result is then added to
                // R4, so FUN_0200FBC4 gets a pointer that far into the buffer; for example, a
                // result of 12 gives SP+256+12.
                pending_1:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386464u, 3, true);
                first = ctx.R4;
                second = first + 0;
                ctx.N = ((int)second < 0);
                ctx.Z = (second == 0);
                ctx.C = (second < first);
                ctx.V = ((int)((first ^ second) & (0 ^ second)) < 0);
                ctx.R0 = second;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(33619232u, true);
                ctx.R14 = 34386489u; Recomp.PushActiveCall(34386488u); Funcs.FUN_0200FD20(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386488u)) return;
                pending_2:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386464u, 2, true);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34386700u);
                // R1 takes a second fixed address for FUN_0200FBC4. R0 is set just below, so both
                // arguments are in place when control falls into pending_3.
                ctx.R1 = 34659010u;
                first = ctx.R4;
                second = ctx.R0;
                uint sum2 = first + second;
                ctx.N = ((int)sum2 < 0);
                ctx.Z = (sum2 == 0);
                ctx.C = (sum2 < first);
                ctx.V = ((int)((first ^ sum2) & (second ^ sum2)) < 0);
                ctx.R0 = sum2;
                // pending_3 is shared by both buffer paths: here with R4 at SP+256, and from
                // pending_9 with R4 at SP. Because it is a block head, events that have come due
                // are handled before FUN_0200FBC4 runs.
                pending_3:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386464u, 2, true);
                Recomp.NoteBlock(ctx, 34386492u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34386492u);
                }
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(33618884u, true);
                ctx.R14 = 34386497u; Recomp.PushActiveCall(34386496u); Funcs.FUN_0200FBC4(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386496u)) return;
                // FUN_020CA1A8 gets the argument back in R0 and the buffer pointer from R4 in R1.
                pending_4:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386496u, 4, true);
                ctx.R0 = ctx.R5;
                first = ctx.R4;
                second = 0;
                uint sum3 = first + second;
                ctx.N = ((int)sum3 < 0);
                ctx.Z = (sum3 == 0);
                ctx.C = (sum3 < first);
                ctx.V = ((int)((first ^ sum3) & (second ^ sum3)) < 0);
                ctx.R1 = sum3;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34382248u, true);
                ctx.R14 = 34386505u; Recomp.PushActiveCall(34386504u); Funcs.FUN_020CA1A8(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386504u)) return;
                // Jumps straight to the epilogue, so neither buffer path ever calls FUN_020CAA24.
                pending_5:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386496u, 1, true) + (long)CPUTiming.JumpCycles(34386688u, true);
                goto pending_29;
                // Table path. FUN_02032DFC is called with the argument and 1. R4 is set to 1 here;
                // the later calls reuse it as R1, and pending_15 derives the -1 marker from it.
                pending_6:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386496u, 5, true);
                first = ctx.R5;
                second = 0;
                uint sum4 = first + second;
                // The flags come from two steps: C and V from the add of zero, and N and Z from
                // moving 1 into R4. The result is all four flags clear.
                ctx.C = (sum4 < first);
                ctx.V = ((int)((first ^ sum4) & (second ^ sum4)) < 0);
                ctx.R0 = sum4;
                ctx.R1 = 1;
                uint one = 1;
                ctx.N = ((int)one < 0);
                ctx.Z = (one == 0);
                ctx.R4 = one;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(33762812u, true);
                ctx.R14 = 34386517u; Recomp.PushActiveCall(34386516u); Funcs.FUN_02032DFC(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386516u)) return;
                pending_7:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386496u, 3, true);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34386704u);
                // R6 holds 0x5000002 for both comparisons against FUN_02032DFC's result, here and
                // at pending_12. Only a match continues down the table path. On a mismatch, this
                // first check falls back to building a buffer at SP.
                ctx.R6 = 0x5000002;
                first = ctx.R0;
                second = first - ctx.R6;
                ctx.Z = (second == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386544u, true);
                    goto pending_10;
                }
                else {
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386496u, 3, true) + (long)CPUTiming.FetchCycles(34386528u, 2, true);
                    // This second buffer path uses the lower 256 bytes at SP instead of SP+256,
                    // and its R1 constants differ. The call order is otherwise the same:
                    // FUN_0200FD34, FUN_0200FD20, FUN_0200FBC4, then FUN_020CA1A8.
                    ctx.R4 = ctx.R13;
                    Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34386708u);
                    ctx.R1 = 34659029u;
                    first = ctx.R4;
                    second = 0;
                    uint sum5 = first + second;
                    ctx.N = ((int)sum5 < 0);
                    ctx.Z = (sum5 == 0);
                    ctx.C = (sum5 < first);
                    ctx.V = ((int)((first ^ sum5) & (second ^ sum5)) < 0);
                    ctx.R0 = sum5;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33619252u, true);
                    ctx.R14 = 34386533u; Recomp.PushActiveCall(34386532u); Funcs.FUN_0200FD34(ctx); Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386532u)) return;
                }
                pending_8:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386528u, 3, true);
                first = ctx.R4;
                second = 0;
                uint sum6 = first + second;
                ctx.N = ((int)sum6 < 0);
                ctx.Z = (sum6 == 0);
                ctx.C = (sum6 < first);
                ctx.V = ((int)((first ^ sum6) & (second ^ sum6)) < 0);
                ctx.R0 = sum6;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(33619232u, true);
                ctx.R14 = 34386539u; Recomp.PushActiveCall(34386538u); Funcs.FUN_0200FD20(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386538u)) return;
                pending_9:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386528u, 3, true);
                first = ctx.R4;
                second = ctx.R0;
                uint sum7 = first + second;
                ctx.N = ((int)sum7 < 0);
                ctx.Z = (sum7 == 0);
                ctx.C = (sum7 < first);
                ctx.V = ((int)((first ^ sum7) & (second ^ sum7)) < 0);
                ctx.R0 = sum7;
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34386712u);
                ctx.R1 = 34659075u;
                // Rejoins the first path at pending_3 with R0 and R1 already set, so the shared
                // tail sees the same register layout from both paths.
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386492u, true);
                goto pending_3;
                // Calls FUN_020CAA1C a second time with the argument. Unlike the first check, a
                // result other than 2 here builds no buffer; it goes to pending_13 and reports -1.
                pending_10:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386528u, 3, true);
                first = ctx.R5;
                second = 0;
                uint sum8 = first + second;
                ctx.N = ((int)sum8 < 0);
                ctx.Z = (sum8 == 0);
                ctx.C = (sum8 < first);
                ctx.V = ((int)((first ^ sum8) & (second ^ sum8)) < 0);
                ctx.R0 = sum8;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34384412u, true);
                ctx.R14 = 34386551u; Recomp.PushActiveCall(34386550u); Funcs.FUN_020CAA1C(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386550u)) return;
                pending_11:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386528u, 2, true);
                first = ctx.R0;
                second = first - 2;
                ctx.Z = (second == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386566u, true);
                    goto pending_13;
                }
                else {
                    // On a result of 2, FUN_02032DFC runs again with the argument and R4, still 1.
                    // Its result must again equal R6 to reach pending_14; otherwise control falls
                    // into pending_13.
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386528u, 3, true) + (long)CPUTiming.FetchCycles(34386560u, 1, true);
                    ctx.R0 = ctx.R5;
                    first = ctx.R4;
                    second = 0;
                    uint sum9 = first + second;
                    ctx.N = ((int)sum9 < 0);
                    ctx.Z = (sum9 == 0);
                    ctx.C = (sum9 < first);
                    ctx.V = ((int)((first ^ sum9) & (second ^ sum9)) < 0);
                    ctx.R1 = sum9;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33762812u, true);
                    ctx.R14 = 34386563u; Recomp.PushActiveCall(34386562u); Funcs.FUN_02032DFC(ctx); Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386562u)) return;
                }
                pending_12:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386560u, 2, true);
                first = ctx.R0;
                second = first - ctx.R6;
                ctx.Z = (second == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386574u, true);
                    goto pending_14;
                }
                // Failure exit: R1 becomes ~0, that is 0xFFFFFFFF or -1, and R0 becomes the
                // argument. Control then joins pending_28, so FUN_020CAA24 is called with this
                // status.
                pending_13:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386560u, 4, true);
                ctx.R1 = 0;
                first = ctx.R5;
                second = 0;
                uint sum10 = first + second;
                ctx.C = (sum10 < first);
                ctx.V = ((int)((first ^ sum10) & (second ^ sum10)) < 0);
                ctx.R0 = sum10;
                uint inverted = ~ctx.R1;
                ctx.N = ((int)inverted < 0);
                ctx.Z = (inverted == 0);
                ctx.R1 = inverted;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386684u, true);
                goto pending_28;
                // FUN_02032D04 is called with the argument and 1. Its R0 result moves into R1 at
                // pending_15, and neither search loop touches R1 afterwards.
                pending_14:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386560u, 4, true);
                ctx.R0 = ctx.R5;
                first = ctx.R4;
                second = 0;
                uint sum11 = first + second;
                ctx.N = ((int)sum11 < 0);
                ctx.Z = (sum11 == 0);
                ctx.C = (sum11 < first);
                ctx.V = ((int)((first ^ sum11) & (second ^ sum11)) < 0);
                ctx.R1 = sum11;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 34386583u; Recomp.PushActiveCall(34386582u); Funcs.FUN_02032D04(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386582u)) return;
                pending_15:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386560u, 5, true) + (long)CPUTiming.FetchCycles(34386592u, 1, true);
                ctx.R1 = ctx.R0;
                // With R4 still 1 from pending_6, R4 - 2 wraps to 0xFFFFFFFF. This -1 means "no
                // free entry" and stays in R6 unless the scan below finds one.
                ctx.R6 = ctx.R4 - 2;
                ctx.R2 = 0;
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34386716u);
                // R0 is the table base, R3 the 0x70-byte entry size, and R2 the index starting at
                // 0. The jump to the loop test at pending_18 comes first, so index 0 is checked
                // before any increment.
                ctx.R0 = 35261388u;
                ctx.R3 = 0x70;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386612u, true);
                goto pending_18;
                pending_16:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386592u, 6, true);
                // This is a loop head, so due events are handled once per scanned entry.
                Recomp.NoteBlock(ctx, 34386594u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34386594u);
                }
                // Each pass computes base + index * 0x70 and reads the halfword at offset 0x10.
                // For index 3 that is base + 0x150 + 0x10 = base + 0x160. A zero halfword marks a
                // free entry: its index goes into R6 and the scan stops.
                ctx.R4 = ctx.R2;
                uint product = ctx.R3 * ctx.R4;
                ctx.R4 = product;
                ctx.R4 = ctx.R0 + ctx.R4;
                ctx.R4 = Loads.Halfword(ctx.R4 + 0x10);
                uint entryValue = ctx.R4;
                ctx.Z = (entryValue == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386610u, true);
                }
                else {
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386592u, 2, true);
                    ctx.R6 = ctx.R2;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386616u, true);
                    goto pending_19;
                }
                pending_17:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386592u, 1, true);
                ctx.R2 = ctx.R2 + 1;
                pending_18:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386592u, 2, true);
                uint counter = ctx.R2;
                uint entryCount = 0x20;
                uint entryDiff = counter - entryCount;
                ctx.N = ((int)entryDiff < 0);
                ctx.V = ((int)((counter ^ entryCount) & (counter ^ entryDiff)) < 0);
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386594u, true);
                    goto pending_16;
                }
                pending_19:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386592u, 4, true);
                ctx.R4 = 0;
                ctx.R4 = ~ctx.R4;
                first = ctx.R6;
                second = ctx.R4;
                uint diff14 = first - second;
                ctx.Z = (diff14 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386630u, true);
                }
                else {
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386624u, 3, true);
                    first = ctx.R5;
                    second = 0;
                    uint sum15 = first + second;
                    ctx.C = (sum15 < first);
                    ctx.V = ((int)((first ^ sum15) & (second ^ sum15)) < 0);
                    ctx.R0 = sum15;
                    uint resultOne = 1;
                    ctx.N = ((int)resultOne < 0);
                    ctx.Z = (resultOne == 0);
                    ctx.R1 = resultOne;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386684u, true);
                    goto pending_28;
                }
                pending_20:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386624u, 3, true);
                ctx.R3 = 0;
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34386720u);
                ctx.R2 = 35256308u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386648u, true);
                goto pending_23;
                pending_21:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386624u, 3, true);
                Recomp.NoteBlock(ctx, 34386636u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34386636u);
                }
                // The slot byte is sign-extended, so a stored 0xFF reads as 0xFFFFFFFF and matches
                // R4's -1. The first matching slot index replaces R4 and ends the search; this
                // block head also handles due events on each pass.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3);
                first = ctx.R0;
                second = ctx.R4;
                uint diff16 = first - second;
                ctx.Z = (diff16 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386646u, true);
                }
                else {
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386624u, 2, true);
                    ctx.R4 = ctx.R3;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386652u, true);
                    goto pending_24;
                }
                pending_22:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386624u, 1, true);
                ctx.R3 = ctx.R3 + 1;
                pending_23:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386624u, 2, true);
                uint slot = ctx.R3;
                uint slotCount = 4;
                uint slotDiff = slot - slotCount;
                ctx.N = ((int)slotDiff < 0);
                ctx.V = ((int)((slot ^ slotCount) & (slot ^ slotDiff)) < 0);
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386636u, true);
                    goto pending_21;
                }
                pending_24:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386624u, 2, true) + (long)CPUTiming.FetchCycles(34386656u, 2, true);
                ctx.R0 = 0;
                ctx.R0 = ~ctx.R0;
                counter = ctx.R4;
                entryValue = ctx.R0;
                uint diff18 = counter - entryValue;
                ctx.Z = (diff18 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386666u, true);
                }
                else {
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386656u, 3, true);
                    first = ctx.R5;
                    second = 0;
                    uint sum19 = first + second;
                    ctx.C = (sum19 < first);
                    ctx.V = ((int)((first ^ sum19) & (second ^ sum19)) < 0);
                    ctx.R0 = sum19;
                    uint resultTwo = 2;
                    ctx.N = ((int)resultTwo < 0);
                    ctx.Z = (resultTwo == 0);
                    ctx.R1 = resultTwo;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(34386684u, true);
                    goto pending_28;
                }
                pending_25:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386656u, 3, true);
                first = ctx.R6;
                second = 0;
                uint sum20 = first + second;
                ctx.N = ((int)sum20 < 0);
                ctx.Z = (sum20 == 0);
                ctx.C = (sum20 < first);
                ctx.V = ((int)((first ^ sum20) & (second ^ sum20)) < 0);
                ctx.R0 = sum20;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34041384u, true);
                ctx.R14 = 34386673u; Recomp.PushActiveCall(34386672u); Funcs.FUN_02076E28(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386672u)) return;
                pending_26:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386656u, 4, true);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34386720u);
                ctx.R0 = 35256308u;
                // Stores the low byte of the entry index into the free slot; for example, entry 5
                // with slot 2 writes 5 to base+2. This relies on R4 and R6 surviving FUN_02076E28,
                // as the ARM calling convention requires of R4–R11.
                Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R6);
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(33947904u, true);
                // FUN_02060100 is called with R0 still holding the slot array's base address.
                ctx.R14 = 34386681u; Recomp.PushActiveCall(34386680u); Funcs.FUN_02060100(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386680u)) return;
                pending_27:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386656u, 2, true);
                first = ctx.R5;
                second = 0;
                uint sum21 = first + second;
                ctx.C = (sum21 < first);
                ctx.V = ((int)((first ^ sum21) & (second ^ sum21)) < 0);
                ctx.R0 = sum21;
                uint resultZero = 0;
                ctx.N = ((int)resultZero < 0);
                ctx.Z = (resultZero == 0);
                ctx.R1 = resultZero;
                pending_28:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34386656u, 2, true);
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34384420u, true);
                ctx.R14 = 34386689u; Recomp.PushActiveCall(34386688u); Funcs.FUN_020CAA24(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386688u)) return;
                pending_29:
                Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(34386688u, 3, true);
                ctx.R13 = ctx.R13 + 0x1fc;
                ctx.R13 = ctx.R13 + 4;
                stackPointer = ctx.R13;
                uint frameTop = stackPointer;
                ctx.R4 = Memory.Read32(frameTop);
                ctx.R5 = Memory.Read32(frameTop + 4);
                ctx.R6 = Memory.Read32(frameTop + 8);
                uint target = Memory.Read32(frameTop + 12);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(frameTop, 4, false);
                ctx.R13 = stackPointer + 0x10;
                // The branch cost depends on the popped address and on whether its bit 0 selects
                // Thumb.
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // A popped LR that differs from the entry LR means the saved word changed while
                // the routine ran. The comparison tree below maps each label address in this
                // routine back to its label, so execution can continue there.
                if ((target & 0xfffffffe) != returnAddress) {
                    uint targetPc = target & 0xfffffffe;
                    if (targetPc <= 34386612u) {
                        if (targetPc <= 34386566u) {
                            if (targetPc <= 34386506u) {
                                switch (targetPc) {
                                    case 34386492:
                                        goto pending_3;
                                    case 34386506:
                                        goto pending_6;
                                }
                            }
                            else {
                                switch (targetPc) {
                                    case 34386544:
                                        goto pending_10;
                                    case 34386566:
                                        goto pending_13;
                                }
                            }
                        }
                        else {
                            if (targetPc <= 34386594u) {
                                switch (targetPc) {
                                    case 34386574:
                                        goto pending_14;
                                    case 34386594:
                                        goto pending_16;
                                }
                            }
                            else {
                                switch (targetPc) {
                                    case 34386610:
                                        goto pending_17;
                                    case 34386612:
                                        goto pending_18;
                                }
                            }
                        }
                    }
                    else {
                        if (targetPc <= 34386646u) {
                            if (targetPc <= 34386630u) {
                                switch (targetPc) {
                                    case 34386616:
                                        goto pending_19;
                                    case 34386630:
                                        goto pending_20;
                                }
                            }
                            else {
                                switch (targetPc) {
                                    case 34386636:
                                        goto pending_21;
                                    case 34386646:
                                        goto pending_22;
                                }
                            }
                        }
                        else {
                            if (targetPc <= 34386652u) {
                                switch (targetPc) {
                                    case 34386648:
                                        goto pending_23;
                                    case 34386652:
                                        goto pending_24;
                                }
                            }
                            else {
                                switch (targetPc) {
                                    case 34386666:
                                        goto pending_25;
                                    case 34386684:
                                        goto pending_28;
                                }
                            }
                        }
                    }
                    // The address after the FUN_020CAA24 call has its own test, because the tree
                    // above only covers addresses from 34386492 to 34386684.
                    if (targetPc == 34386688u) {
                        goto pending_29;
                    }
                    // Any other address from 34386458 up to 34386723, a span of 0x10a bytes, lies
                    // inside this routine but has no label, so it raises JumpError. Addresses
                    // outside that span go to IndirectJump, then TailJump with the current R14 and
                    // the entry return address.
                    if ((target & 0xfffffffe) - 34386458u < 0x10a) {
                        throw Recomp.JumpError("FUN_020CB218", 34386692u, target);
                    }
                    uint retInThumb = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, retInThumb, returnAddress);
                }
                // Sets CPSR bit 5 (Thumb) from bit 0 of the return address: an odd return
                // address continues in Thumb, an even one in ARM. The mask 0xffffffdf clears the
                // bit first.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((target & 1u) << 5), 0xff);
            }
        }
    }
}
