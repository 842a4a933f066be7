/*
 * Three routines run ARM9 Thumb code against a shared register context, emulated memory and a
 * cycle scheduler. FUN_020D5404 takes an object pointer in R0, stores fixed words into it, and
 * passes its sub-object at offset 8 and a value returned by FUN_0202E420 through a fixed chain of
 * calls. It then fills several fields and returns the same pointer in R0. FUN_020D5494 and
 * FUN_020D54BC have the same logic: they get a stride and a count from FUN_02026E04, call a
 * function pointer for each element of an array that starts at R0, then call FUN_02026CE8. Each
 * routine pushes registers and the return address into a 0x18-byte frame, wraps each direct call
 * in PushActiveCall/PopActiveCall with an unwinding check, and ends by popping the frame and
 * returning to the saved address.
 */
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// The object pointer in R0 is copied to R5 at once and used as the base for every
            /// later step, so the routine relies on its callees leaving R5 unchanged. It comes back
            /// in R0 at the end.
            /// </summary>
            public static void FUN_020D5404(LibRecomp.RecompContext ctx)
            {
                uint sub_entry = 0x20D5404;
                LibRecomp.ARM9.Recomp.NoteEntry(sub_entry);
                // Holds the caller's return address with the Thumb bit cleared. The epilogue
                // compares the popped return address against it to choose between a plain return
                // and an indirect jump.
                uint sub_thumb = ctx.R14 & 0xFFFFFFFE;
                uint lhs, rhs, res;
                // Each TakePendingResume names the address just after one call and jumps to the
                // label that follows that call. A pending resume therefore skips the prologue and
                // the calls already made, and relies on the stack frame still being in place.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D5414)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D5424)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D5432)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D5438)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D545C)) goto L4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D5470)) goto L5;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D547A)) goto L6;
                }
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D5400, 8, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20D5404);
                // Due scheduler events are serviced once per entry, after the prologue's fetch
                // cycles are charged and before any register is pushed.
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20D5404);
    uint stackTop = ctx.R13;
    uint frame = stackTop - 0x18;
    // The frame is stored lowest register first at ascending offsets, and the epilogue reads it
    // back from the same offsets, so both lists must change together. The R2 and R3 slots are
    // later overwritten with stack arguments.
    Memory.Write32(frame, ctx.R2);
    Memory.Write32(frame + 0x4, ctx.R3);
    Memory.Write32(frame + 0x8, ctx.R4);
    Memory.Write32(frame + 0xc, ctx.R5);
    Memory.Write32(frame + 0x10, ctx.R6);
    Memory.Write32(frame + 0x14, ctx.R14);
    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true);
    ctx.R13 = stackTop - 0x18;
    // R5 keeps the object pointer because R0 is overwritten by each call's argument and result.
    ctx.R5 = ctx.R0;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20D5480);
    ctx.R0 = 0x21130B8;
    // The constant 0x21130B8 becomes the first word of the object.
    Memory.Write32(ctx.R5, ctx.R0);
    ctx.R0 = ctx.R5;
    // R0 = R5 + 8 with all four flags set. For example, R5 = 0x02200000 gives 0x02200008 with N,
    // Z, C and V all clear.
    lhs = ctx.R0;
    rhs = 0x8;
    res = lhs + rhs;
    ctx.N = (int)res < 0;
    ctx.Z = res == 0;
    ctx.C = res < lhs;
    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
    ctx.R0 = res;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202F9FC, true);
    // The return address is the address after the call with bit 0 set to mark Thumb. The callee
    // records this R14 as its own sub_thumb and compares its popped address against it, so the
    // value must equal the next label's address plus one.
    ctx.R14 = 0x20D5415;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20D5414);
                Funcs.FUN_0202F9FC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee left an unwind in progress that cannot resume at this point, the
                // routine returns at once without running its epilogue.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20D5414))
                {
                    // exception in block_0x20d5414
                    return;
                }
    L0:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D5400, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D5420, 2, true);
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20D5484);
    ctx.R1 = 0x227AD78;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20D5488);
    ctx.R0 = 0x21130A0;
    // R1 is the word at 0x227AD78 + 0x14, read through Loads.Word. R0 gets a second fixed address
    // for FUN_0202E420.
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x14);
    ctx.R2 = 0x0;
    ctx.R3 = 0x0;
    // This is a flag-setting move of zero: Z is set and N is cleared. R4 stays zero for the stores
    // at sp+0 and R5+4 further down, provided the callees preserve R4.
    res = 0x0;
    ctx.N = (int)res < 0;
    ctx.Z = res == 0;
                ctx.R4 = res;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202E420, true);
    ctx.R14 = 0x20D5425;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20D5424);
                Funcs.FUN_0202E420(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20D5424))
                {
                    // exception in block_0x20d5424
                    return;
                }
    L1:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D5420, 7, true);
    // R6 keeps FUN_0202E420's result, because it is passed to FUN_0202FB38 here and to
    // FUN_0202F410 next.
    ctx.R6 = ctx.R0;
    ctx.R0 = ctx.R5;
    // This add updates no flags, unlike the earlier R5 + 8.
    ctx.R0 = ctx.R0 + 0x8;
    // Copying R6 into R1 updates only C and V, both cleared because adding 0 cannot carry or
    // overflow. N and Z come from the move of 0 into R2 below, so Z is set when FUN_0202FB38 is
    // entered.
    lhs = ctx.R6;
    rhs = 0x0;
    res = lhs + rhs;
    ctx.C = res < lhs;
    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
    ctx.R1 = res;
    res = 0x0;
    ctx.N = (int)res < 0;
    ctx.Z = res == 0;
    ctx.R2 = res;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202FB38, true);
    ctx.R14 = 0x20D5433;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20D5432);
                Funcs.FUN_0202FB38(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20D5432))
                {
                    // exception in block_0x20d5432
                    return;
                }
    L2:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D5420, 3, true);
    lhs = ctx.R6;
    rhs = 0x0;
    res = lhs + rhs;
    ctx.N = (int)res < 0;
    ctx.Z = res == 0;
    ctx.C = res < lhs;
    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
    ctx.R0 = res;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202F410, true);
    ctx.R14 = 0x20D5439;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20D5438);
                Funcs.FUN_0202F410(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20D5438))
                {
                    // exception in block_0x20d5438
                    return;
                }
    L3:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D5420, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D5440, 14, true);
    // 0x5a << 2 = 0x168, so R1 = R5 + 0x168. The stores below land at R5 + 0x18C, 0x190, 0x194 and
    // 0x178.
    ctx.R0 = 0x5a;
    ctx.R0 = ctx.R0 << 2;
    ctx.R1 = ctx.R5 + ctx.R0;
    ctx.R0 = 0x2;
    // 2 << 18 = 0x80000 is stored at R5 + 0x18C.
    ctx.R0 = ctx.R0 << 18;
    Memory.Write32(ctx.R1 + 36, ctx.R0);
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20D548C);
    // 0xFFFA0000 comes from the literal at 0x20D548C, which is why a word-read cost is charged
    // first. As a signed value it is -0x60000.
    ctx.R0 = 0xFFFA0000;
    Memory.Write32(ctx.R1 + 40, ctx.R0);
    ctx.R0 = 0xe;
    // 0xE << 14 = 0x38000 is stored at R5 + 0x194.
    ctx.R0 = ctx.R0 << 14;
    Memory.Write32(ctx.R1 + 44, ctx.R0);
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20D5490);
    // 0xFFFFF000, or -0x1000 as a signed value, is stored at R5 + 0x178.
    ctx.R0 = 0xFFFFF000;
    Memory.Write32(ctx.R1 + 16, ctx.R0);
    ctx.R0 = ctx.R5;
    // FUN_02033A48 receives the sub-object at R5 + 8 in R0 and 2 in R1. C and V come from the add,
    // and N and Z from the move of 2, so Z is clear.
    lhs = ctx.R0;
    rhs = 0x8;
    res = lhs + rhs;
    ctx.C = res < lhs;
    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
    ctx.R0 = res;
    res = 0x2;
    ctx.N = (int)res < 0;
    ctx.Z = res == 0;
    ctx.R1 = res;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2033A48, true);
    ctx.R14 = 0x20D545d;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20D545C);
                Funcs.FUN_02033A48(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20D545C))
                {
                    // exception in block_0x20d545c
                    return;
                }
    L4:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D5440, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D5460, 8, true);
    ctx.R0 = ctx.R5;
    // The two words at the stack pointer are FUN_020302FC's fifth and sixth arguments, 0 and 1.
    // They overwrite the saved R2 and R3 slots, so the epilogue loads these values into R2 and R3,
    // not the entry values.
    Memory.Write32(ctx.R13 + 0, ctx.R4);
    ctx.R3 = 0x1;
    Memory.Write32(ctx.R13 + 4, ctx.R3);
    // Only V is derived from this add. N, Z and C come from the shift that follows.
    lhs = ctx.R0;
    rhs = 32;
    res = lhs + rhs;
    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = res;
    ctx.R1 = 0;
    ctx.R2 = 0;
    // 1 << 12 = 0x1000. C takes the last bit shifted out, which is bit 20 of the source; here it
    // is 0, so C is clear.
    res = ctx.R3 << 12;
    ctx.N = (int)res < 0;
    ctx.Z = res == 0;
    ctx.C = (ctx.R3 & 0x100000) != 0;
    ctx.R3 = res;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20302FC, true);
    ctx.R14 = 0x20D5471;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20D5470);
                Funcs.FUN_020302FC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20D5470))
                {
                    // exception in block_0x20d5470
                    return;
                }
    L5:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D5460, 5, true);
    // FUN_020D4314 gets the object itself in R0 and 1 in R1, after the zero in R4 is written to
    // the object's word at offset 4.
    lhs = ctx.R5;
    rhs = 0x0;
    res = lhs + rhs;
    ctx.C = res < lhs;
    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
    ctx.R0 = res;
    res = 0x1;
    ctx.N = (int)res < 0;
    ctx.Z = res == 0;
    ctx.R1 = res;
    Memory.Write32(ctx.R5 + 4, ctx.R4);
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D4314, true);
    ctx.R14 = 0x20D547B;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20D547A);
                Funcs.FUN_020D4314(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20D547A))
                {
                    // exception in block_0x20d547a
                    return;
                }
    L6:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D5460, 2, true) + 1L;
    // Moving R5 into R0 makes the object pointer the return value.
    lhs = ctx.R5;
    rhs = 0x0;
    res = lhs + rhs;
    ctx.N = (int)res < 0;
    ctx.Z = res == 0;
    ctx.C = res < lhs;
    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
    ctx.R0 = res;
    // R2–R6 and the return address are reloaded from the same offsets the prologue used, and R13
    // is raised by 0x18.
    uint sp = ctx.R13;
    ctx.R2 = Memory.Read32(sp + 0);
    ctx.R3 = Memory.Read32(sp + 4);
    ctx.R4 = Memory.Read32(sp + 8);
    ctx.R5 = Memory.Read32(sp + 12);
    ctx.R6 = Memory.Read32(sp + 16);
                var __retaddr = Memory.Read32(sp + 20);
    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp + 0, 6, false);
    ctx.R13 = sp + 0x18;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__retaddr, (__retaddr & 1) != 0);
                // A popped address that differs from the entry R14 means the saved word no longer
                // names the caller, so control cannot simply return.
                if ((__retaddr & 0xFFFFFFFE) != sub_thumb)
                {
                    // A target inside this routine's own body, between 0x20D5406 and 0x20D5494,
                    // has no label to continue at, so it raises JumpError. Other targets go
                    // through IndirectJump and then TailJump with the current R14 and sub_thumb.
                    if((__retaddr & 0xFFFFFFFE) >= 0x20D5406 && (__retaddr & 0xFFFFFFFE) < 0x20D5494)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D5404", 0x20D547C, __retaddr);
                    }
                    var retCtx = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __retaddr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, retCtx, sub_thumb);
                }
                // Bit 5 of CPSR (T) is rewritten from bit 0 of the return address, so the caller
                // continues in the instruction set its return address encodes.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((__retaddr & 1) << 5), 255);
            }

            /// <summary>
            /// The array base in R0 is kept in R7. FUN_02026E04 returns a pointer to two words: the
            /// element stride and the element count.
            /// </summary>
            public static void FUN_020D5494(LibRecomp.RecompContext ctx)
            {
                uint sub_entry = 0x20D5494;
                LibRecomp.ARM9.Recomp.NoteEntry(sub_entry);
                uint sub_thumb = ctx.R14 & 0xFFFFFFFE;
                uint lhs, rhs, res;
                // These five resume points follow the two direct calls and sit at the loop labels
                // L1, L2 and L3.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D549C)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D54a4)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D54ac)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D54b0)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D54ba)) goto L4;
                }
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D5480, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20D5494);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20D5494);
    // Saves R3–R7 and the return address. R4–R7 hold the loop state across the indirect calls, so
    // they must be restored on exit.
    uint stackTop = ctx.R13;
    uint frame = stackTop - 0x18;
    Memory.Write32(frame, ctx.R3);
    Memory.Write32(frame + 0x4, ctx.R4);
    Memory.Write32(frame + 0x8, ctx.R5);
    Memory.Write32(frame + 0xc, ctx.R6);
    Memory.Write32(frame + 0x10, ctx.R7);
    Memory.Write32(frame + 0x14, ctx.R14);
    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true);
    ctx.R13 = stackTop - 0x18;
    // R7 keeps the array base for the whole routine. Z is set when the base is zero.
    lhs = ctx.R0;
    rhs = 0x0;
    res = lhs + rhs;
    ctx.N = (int)res < 0;
    ctx.Z = res == 0;
    ctx.C = res < lhs;
    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
    ctx.R7 = res;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026E04, true);
    ctx.R14 = 0x20D549d;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20D549C);
                Funcs.FUN_02026E04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20D549C))
                {
                    // exception in block_0x20d549c
                    return;
                }
    L0:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D5480, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D54A0, 2, true);
    // R4 is the element cursor, starting at the base. R6 is word 0 of the returned record and is
    // added to R4 after each call. R5 is word 1 and counts down.
    ctx.R4 = ctx.R7;
    ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
    ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x4);
    // The count is tested before the first call, so a count of 0 makes no calls.
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D54b0, true);
    goto L3;
    L1:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D54A0, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20D54a4);
                // Events are checked at the head of every iteration, so a long array still lets
                // scheduled events run between calls.
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20D54a4);
    lhs = ctx.R4;
    rhs = 0x0;
    res = lhs + rhs;
    ctx.N = (int)res < 0;
    ctx.Z = res == 0;
    ctx.C = res < lhs;
    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
    ctx.R0 = res;
    // Two loads give the target: the element's first word is a pointer, and the first word at that
    // pointer is the function address. For example, an element whose first word is 0x02300000,
    // where that address holds 0x020A0001, calls the Thumb function at 0x020A0000 with R0 set to
    // the element.
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
    uint target = ctx.R1;
    ctx.R14 = 0x20D54ad;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
    ctx.R14 = 0x20D54ad;
                // The runtime address is resolved through LookupFunc. The callee must preserve
                // R4–R7 for the loop to continue correctly.
                LibRecomp.ARM9.Recomp.LookupFunc(target).Invoke(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20D54ac))
                {
                    // exception in block_0x20d54ac
                    return;
                }
    L2:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D54A0, 2, true);
    // Example: base 0x02200000, stride 0x10 and count 3 produce calls on 0x02200000, 0x02200010
    // and 0x02200020. R5 then reaches 0 and the loop ends.
    ctx.R4 = ctx.R4 + ctx.R6;
    ctx.R5 = ctx.R5 - 1;
    L3:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D54A0, 2, true);
    // Only Z is recomputed, from the count. The other flags keep the values left by the last
    // callee or the earlier flag-setting move.
    ctx.Z = ctx.R5 == 0;
    if (!ctx.Z)
    {
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D54A4, true);
    goto L1;
    }
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D54A0, 3, true);
    // The same base that was given to FUN_02026E04 is passed to FUN_02026CE8.
    lhs = ctx.R7;
    rhs = 0x0;
    res = lhs + rhs;
    ctx.N = (int)res < 0;
    ctx.Z = res == 0;
    ctx.C = res < lhs;
    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
    ctx.R0 = res;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026CE8, true);
    ctx.R14 = 0x20D54bb;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20D54ba);
                Funcs.FUN_02026CE8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20D54ba))
                {
                    // exception in block_0x20d54ba
                    return;
                }
    L4:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D54A0, 1, true) + 1L;
    uint sp = ctx.R13;
    ctx.R3 = Memory.Read32(sp + 0);
    ctx.R4 = Memory.Read32(sp + 4);
    ctx.R5 = Memory.Read32(sp + 8);
    ctx.R6 = Memory.Read32(sp + 12);
    ctx.R7 = Memory.Read32(sp + 16);
                var __retaddr = Memory.Read32(sp + 20);
    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp + 0, 6, false);
    ctx.R13 = sp + 0x18;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__retaddr, (__retaddr & 1) != 0);
                if ((__retaddr & 0xFFFFFFFE) != sub_thumb)
                {
                    // A popped address equal to one of the loop's own labels continues at that
                    // label instead of failing. For example, 0x20D54AD with bit 0 cleared is
                    // 0x20D54AC, which goes to L2.
                    switch (__retaddr & 0xFFFFFFFE)
                    {
                        case 0x20D54A4:
                            goto L1;
                        case 0x20D54AC:
                            goto L2;
                        case 0x20D54B0:
                            goto L3;
                    }
                    // Any other address inside 0x20D5496–0x20D54BB lands mid-routine with no
                    // matching label, so it raises JumpError.
                    if((__retaddr & 0xFFFFFFFE) >= 0x20D5496 && (__retaddr & 0xFFFFFFFE) < 0x20D54bc)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D5494", 0x20D54ba, __retaddr);
                    }
                    var retCtx = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __retaddr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, retCtx, sub_thumb);
                }
                // A return address such as 0x20D547B sets T, and an even address clears it.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((__retaddr & 1) << 5), 255);
            }

            /// <summary>
            /// Runs the same per-element loop as FUN_020D5494, at its own addresses. R7 is the
            /// array base, R6 the stride, R5 the count and R4 the cursor.
            /// </summary>
            public static void FUN_020D54BC(LibRecomp.RecompContext ctx)
            {
                uint sub_entry = 0x20D54BC;
                LibRecomp.ARM9.Recomp.NoteEntry(sub_entry);
                uint sub_thumb = ctx.R14 & 0xFFFFFFFE;
                uint lhs, rhs, res;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // Each resume point maps to the label after the matching call or inside the
                    // loop, mirroring FUN_020D5494.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D54C4)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D54CC)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D54D4)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D54D8)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20D54E2)) goto L4;
                }
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D54A0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D54C0, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20D54BC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20D54BC);
    uint stackTop = ctx.R13;
    uint frame = stackTop - 0x18;
    Memory.Write32(frame, ctx.R3);
    Memory.Write32(frame + 0x4, ctx.R4);
    Memory.Write32(frame + 0x8, ctx.R5);
    Memory.Write32(frame + 0xc, ctx.R6);
    Memory.Write32(frame + 0x10, ctx.R7);
    Memory.Write32(frame + 0x14, ctx.R14);
    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true);
    ctx.R13 = stackTop - 0x18;
    lhs = ctx.R0;
    rhs = 0x0;
    res = lhs + rhs;
    ctx.N = (int)res < 0;
    ctx.Z = res == 0;
    ctx.C = res < lhs;
    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
    ctx.R7 = res;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026E04, true);
    ctx.R14 = 0x20D54C5;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20D54C4);
                Funcs.FUN_02026E04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20D54C4))
                {
                    // exception in block_0x20d54c4
                    return;
                }
    L0:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D54C0, 4, true);
    // The stride and count are read from the record at R0 returned by FUN_02026E04, and control
    // jumps straight to the count test at L3.
    ctx.R4 = ctx.R7;
    ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
    ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x4);
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D54D8, true);
    goto L3;
    L1:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D54C0, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20D54CC);
                // Scheduled events are serviced at each loop iteration, before the element's
                // function pointer is loaded.
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20D54CC);
    lhs = ctx.R4;
    rhs = 0x0;
    res = lhs + rhs;
    ctx.N = (int)res < 0;
    ctx.Z = res == 0;
    ctx.C = res < lhs;
    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
    ctx.R0 = res;
    // The first word of the element at R4 is dereferenced again to get the function address that
    // is invoked with R0 set to the element.
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
    uint target = ctx.R1;
    ctx.R14 = 0x20D54D5;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
    ctx.R14 = 0x20D54D5;
                LibRecomp.ARM9.Recomp.LookupFunc(target).Invoke(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20D54D4))
                {
                    // exception in block_0x20d54d4
                    return;
                }
    L2:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D54C0, 2, true);
    // The cursor moves by the stride and the count drops by one, with no flag change. Z is
    // recomputed at L3.
    ctx.R4 = ctx.R4 + ctx.R6;
    ctx.R5 = ctx.R5 - 1;
    L3:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D54C0, 2, true);
    // The loop stops when the count reaches zero. With a starting count of 1 there is exactly one
    // indirect call.
    ctx.Z = ctx.R5 == 0;
    if (!ctx.Z)
    {
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D54CC, true);
    goto L1;
    }
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D54C0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D54E0, 1, true);
    // R0 is set back to the array base before FUN_02026CE8 runs.
    lhs = ctx.R7;
    rhs = 0x0;
    res = lhs + rhs;
    ctx.N = (int)res < 0;
    ctx.Z = res == 0;
    ctx.C = res < lhs;
    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
    ctx.R0 = res;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026CE8, true);
    ctx.R14 = 0x20D54E3;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20D54E2);
                Funcs.FUN_02026CE8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20D54E2))
                {
                    // exception in block_0x20d54e2
                    return;
                }
    L4:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20D54E0, 1, true) + 1L;
    uint sp = ctx.R13;
    // The frame pushed at entry is read back, and R13 returns to its entry value.
    ctx.R3 = Memory.Read32(sp + 0);
    ctx.R4 = Memory.Read32(sp + 4);
    ctx.R5 = Memory.Read32(sp + 8);
    ctx.R6 = Memory.Read32(sp + 12);
    ctx.R7 = Memory.Read32(sp + 16);
                var __retaddr = Memory.Read32(sp + 20);
    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp + 0, 6, false);
    ctx.R13 = sp + 0x18;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__retaddr, (__retaddr & 1) != 0);
                if ((__retaddr & 0xFFFFFFFE) != sub_thumb)
                {
                    // The loop's own addresses 0x20D54CC, 0x20D54D4 and 0x20D54D8 are accepted as
                    // return targets and continue at L1, L2 and L3.
                    switch (__retaddr & 0xFFFFFFFE)
                    {
                        case 0x20D54CC:
                            goto L1;
                        case 0x20D54D4:
                            goto L2;
                        case 0x20D54D8:
                            goto L3;
                    }
                    // The range 0x20D54BE–0x20D54E3 covers this routine's body; an address inside
                    // it that matches no label raises JumpError.
                    if((__retaddr & 0xFFFFFFFE) >= 0x20D54BE && (__retaddr & 0xFFFFFFFE) < 0x20D54E4)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D54BC", 0x20D54E2, __retaddr);
                    }
                    var retCtx = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __retaddr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, retCtx, sub_thumb);
                }
                // Bit 0 of the popped address picks the instruction-set state the caller resumes
                // in.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((__retaddr & 1) << 5), 255);
            }

        }
    }
}
