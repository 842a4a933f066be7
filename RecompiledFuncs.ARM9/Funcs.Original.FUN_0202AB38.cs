/*
 * Emulates a Thumb routine that takes a value in r0, an address in r1 and a mode in r2, and turns
 * the mode into one or two calls of FUN_0202A620 with r3 set to that address and r1/r2 set to 0 or
 * 1. The r2 passed on is 0 for mode 1 and 1 for modes 2 and 3. Modes 1 and 3 first test the low
 * three bits of the word at the address: if they equal 5, one call is made with r1=0. Otherwise,
 * and always for mode 2, a call with r1=1 runs, and only when it returns zero does a second call
 * follow with r0 restored from r5 and r1=0. Any other mode returns with r0 untouched, and the r0
 * of the last call is the result because no exit writes r0.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

#pragma warning disable IDE0060, IDE1006, CA1707

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All emulated state lives in ctx: r0-r3 carry the arguments in and r0 the result out,
        /// while r4-r6 are saved on entry and restored at every exit.
        /// </summary>
        public static void FUN_0202AB38(RecompContext ctx)
        {
            // 33729336 is 0x0202AB38, the entry address, written in decimal; the other decimal ids
            // below are also addresses from the instruction comments.
            Recomp.NoteEntry(33729336);
            // Exits compare the popped return address with this value to tell a plain return to
            // the caller from any other branch. Bit 0 is the Thumb flag, so it is cleared first:
            // an R14 of 0x0202C0E5 gives 0x0202C0E4.
            uint continueTarget = ctx.R14 & ~1U;
            // When an unwound call chain is being rebuilt, the pending id names where to re-enter.
            // Each id maps to a label, e.g. 33729376 (0x0202AB60) to L1, the instruction just
            // after the first call's bl.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33729356)) goto L0;
                if (Recomp.TakePendingResume(33729376)) goto L1;
                if (Recomp.TakePendingResume(33729378)) goto L2;
                if (Recomp.TakePendingResume(33729390)) goto L3;
                if (Recomp.TakePendingResume(33729406)) goto L4;
                if (Recomp.TakePendingResume(33729408)) goto L5;
                if (Recomp.TakePendingResume(33729420)) goto L6;
                if (Recomp.TakePendingResume(33729436)) goto L7;
                if (Recomp.TakePendingResume(33729438)) goto L8;
                if (Recomp.TakePendingResume(33729458)) goto L9;
                if (Recomp.TakePendingResume(33729460)) goto L10;
                if (Recomp.TakePendingResume(33729472)) goto L11;
                if (Recomp.TakePendingResume(33729488)) goto L12;
            }
    // AB38: push {r4-r6,lr}
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AB20, 4, true) + CPUTiming.FetchCycles(0x0202AB40, 1, true);
    // The scheduler check runs only at entry, before the prologue touches the stack, so pending
    // events are handled with the caller's registers intact.
    Recomp.NoteBlock(ctx, 33729336);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33729336);
            // Emulates the push: the four words go below the old stack pointer in ascending
            // register order, r4 at the lowest address and the return address at the highest. R13
            // is updated only after all four stores.
            uint r13_0 = ctx.R13;
            uint r13_16 = r13_0 - 16;
            Memory.Write32(r13_16 + 0, ctx.R4);
            Memory.Write32(r13_16 + 4, ctx.R5);
            Memory.Write32(r13_16 + 8, ctx.R6);
            Memory.Write32(r13_16 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_16, 4, true);
            ctx.R13 = r13_0 - 16;
    // AB3A: mov r5,r0
    ctx.R5 = ctx.R0;
    // AB3C: mov r4,r1
    ctx.R4 = ctx.R1;
    // AB3E: cmp r2,#1
    uint alu_507 = ctx.R2 - 1;
    // Only Z is computed because the following branch reads nothing else.
    ctx.Z = alu_507 == 0;
    // AB40: beq @AB4C
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AB4C, true); goto L0; } else Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AB40, 2, true);
    // AB42: cmp r2,#2
    uint alu_510 = ctx.R2 - 2;
    ctx.Z = alu_510 == 0;
    // AB44: beq @AB80
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AB80, true); goto L5; } else Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AB40, 2, true);
    // AB46: cmp r2,#3
    uint alu_512 = ctx.R2;
    // The last comparison sets all four flags, and they stay set on the fall-through path to the
    // exit for an unmatched mode.
    uint alu_514 = (3U);
    uint alu_513 = alu_512 - alu_514;
    ctx.N = (int)alu_513 < 0;
    ctx.Z = alu_513 == 0;
    ctx.C = alu_512 >= alu_514;
    ctx.V = (int)((alu_512 ^ alu_514) & (alu_512 ^ alu_513)) < 0;
    // AB48: beq @AB9E
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AB9E, true); goto L8; } else Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202AB40, 1, true);
    // AB4A: pop {r4-r6,pc}
    uint r13_24 = ctx.R13;
    // Reached when r2 is not 1, 2 or 3, e.g. r2=0 or r2=7. It pops r4-r6 and the return address
    // and returns with r0 still equal to the entry r0.
    uint r13_40 = r13_24;
    ctx.R4 = Memory.Read32(r13_40 + 0);
    ctx.R5 = Memory.Read32(r13_40 + 4);
    ctx.R6 = Memory.Read32(r13_40 + 8);
    uint pop_15 = Memory.Read32(r13_40 + 12);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_40, 4, false);
    ctx.R13 = r13_24 + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(pop_15, (pop_15 & 1) != 0);
    // Bit 5 of CPSR, the Thumb bit, is set from bit 0 of the popped return address. Only
    // the low byte of CPSR is written.
    if ((pop_15 & ~1U) == continueTarget) { ctx.WriteCPSR((ctx.CPSR & ~0x000000020U) | (((uint)(pop_15) & 1U) << 5), 0x000000FFU); return; }
    // A popped address that equals one of this function's label addresses goes straight to that
    // label instead of leaving the method.
    switch (pop_15 & ~1U) {
        case 33729356: goto L0;
        case 33729378: goto L2;
        case 33729408: goto L5;
        case 33729438: goto L8;
        case 33729460: goto L10;
        case 33729488: goto L12;
        default:
            // Unsigned subtraction makes this a range test over the 152 bytes starting at
            // 0x0202AB3A. For example, 0x0202AB50 gives 0x16 < 152 and throws, because it is
            // inside the body but is not a label. An address below the start, the entry itself
            // included, wraps to a huge value and passes through.
            if ((pop_15 & ~1U) - (33729336 + 2) < 19 * 8) throw Recomp.JumpError("FUN_0202AB38", 33729354, pop_15);
            // R14 is read before IndirectJump runs, so TailJump gets the link value that was live
            // at the pop.
            uint unwindReturnId = ctx.R14;
            Recomp.IndirectJump(ctx, pop_15);
            Recomp.TailJump(ctx, unwindReturnId, continueTarget);
            ctx.WriteCPSR((ctx.CPSR & ~0x000000020U) | (((uint)(pop_15) & 1U) << 5), 0x000000FFU);
            return;
    }
            // Mode 1. Shifting left and then right by 29 keeps only bits 0-2 of the loaded word,
            // e.g. 0x0000002D becomes 5.
            L0:
    // AB4C: ldr r1,[r4]
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AB40, 5, true);
    ctx.R1 = Word((ctx.R4 + 0));
    // AB4E: lsl r1,r1,#29
    ctx.R1 = (ctx.R1 << 29);
    // AB50: lsr r1,r1,#29
    ctx.R1 = (ctx.R1 >> 29);
    // AB52: cmp r1,#5
    uint alu_525 = ctx.R1 - 5;
    // A field value of 5 takes the single-call path; any other value (0-4, 6, 7) goes to L2.
    ctx.Z = alu_525 == 0;
    // AB54: bne @AB62
    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AB62, true); goto L2; } else Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AB40, 5, true);
    // AB56: mov r1,#0
    ctx.R1 = (0U);
    // AB58: mov r2,#0
    ctx.R2 = (0U);
    // AB5A: add r3,r4,#0
    uint alu_530 = ctx.R4;
    // add r3,r4,#0 copies the address into r3 and, as a flag-setting add, updates N, Z, C and V.
    // With zero added, C and V always come out false.
    uint alu_532 = (0U);
    uint alu_531 = alu_530 + alu_532;
    ctx.N = (int)alu_531 < 0;
    ctx.Z = alu_531 == 0;
    ctx.C = alu_531 < alu_530;
    ctx.V = (int)((alu_530 ^ alu_531) & (alu_532 ^ alu_531)) < 0;
    ctx.R3 = alu_531;
    // AB5C: bl 202A620
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A620, true);
    // The link value is the address of the next instruction, 0x0202AB60, with bit 0 set for Thumb.
    // The matching push and pop bracket the call so an unwind can see that this site is active.
    ctx.R14 = 33729377;
    Recomp.PushActiveCall(33729376);
    Funcs.FUN_0202A620(ctx);
    Recomp.PopActiveCall();
    // If an unwind is in progress and this site is not where it should resume, the method returns
    // at once and skips the rest, including the register restore.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729376)) return;
            // L1 is only reached by falling through after the call or by a pending resume; no
            // branch in this method targets it.
            L1:
    // AB60: pop {r4-r6,pc}
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202AB60, 1, true);
    uint r13_56 = ctx.R13;
    uint r13_72 = r13_56;
    ctx.R4 = Memory.Read32(r13_72 + 0);
    ctx.R5 = Memory.Read32(r13_72 + 4);
    ctx.R6 = Memory.Read32(r13_72 + 8);
    uint pop_19 = Memory.Read32(r13_72 + 12);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_72, 4, false);
    ctx.R13 = r13_56 + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(pop_19, (pop_19 & 1) != 0);
    // Every exit repeats the same three-way choice: return to the caller, jump to a local label,
    // or hand off. Only the resume-site id passed to JumpError differs between them.
    if ((pop_19 & ~1U) == continueTarget) { ctx.WriteCPSR((ctx.CPSR & ~0x000000020U) | (((uint)(pop_19) & 1U) << 5), 0x000000FFU); return; }
    switch (pop_19 & ~1U) {
        case 33729356: goto L0;
        case 33729378: goto L2;
        case 33729408: goto L5;
        case 33729438: goto L8;
        case 33729460: goto L10;
        case 33729488: goto L12;
        default:
            if ((pop_19 & ~1U) - (33729336 + 2) < 19 * 8) throw Recomp.JumpError("FUN_0202AB38", 33729376, pop_19);
            uint unwindReturnId = ctx.R14;
            Recomp.IndirectJump(ctx, pop_19);
            Recomp.TailJump(ctx, unwindReturnId, continueTarget);
            ctx.WriteCPSR((ctx.CPSR & ~0x000000020U) | (((uint)(pop_19) & 1U) << 5), 0x000000FFU);
            return;
    }
            // Mode 1 with a field other than 5. r6 is set to 0 here so the second call can pass it
            // in both r1 and r2.
            L2:
    // AB62: mov r1,#1
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AB60, 6, true);
    ctx.R1 = (1U);
    // AB64: mov r2,#0
    ctx.R2 = (0U);
    // AB66: add r3,r4,#0
    uint alu_546 = ctx.R4;
    uint alu_548 = (0U);
    uint alu_547 = alu_546 + alu_548;
    // Only C and V are written here. The following mov r6,#0 sets N and Z, and those are the flag
    // values left when the call starts.
    ctx.C = alu_547 < alu_546;
    ctx.V = (int)((alu_546 ^ alu_547) & (alu_548 ^ alu_547)) < 0;
    ctx.R3 = alu_547;
    // AB68: mov r6,#0
    uint alu_550 = (0U);
    ctx.N = (int)alu_550 < 0;
    ctx.Z = alu_550 == 0;
    ctx.R6 = alu_550;
    // AB6A: bl 202A620
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A620, true);
    // Returns to 0x0202AB6E with the Thumb bit set, which is resume label L3.
    ctx.R14 = 33729391;
    Recomp.PushActiveCall(33729390);
    Funcs.FUN_0202A620(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729390)) return;
            // A nonzero r0 from the first call goes straight to the exit at L12 and skips the
            // second call. That r0 becomes the result.
            L3:
    // AB6E: cmp r0,#0
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AB60, 2, true);
    uint alu_557 = ctx.R0;
    uint alu_559 = (0U);
    uint alu_558 = alu_557 - alu_559;
    ctx.N = (int)alu_558 < 0;
    ctx.Z = alu_558 == 0;
    ctx.C = alu_557 >= alu_559;
    ctx.V = (int)((alu_557 ^ alu_559) & (alu_557 ^ alu_558)) < 0;
    // AB70: bne @ABD0
    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202ABD0, true); goto L12; } else Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AB60, 6, true);
    // AB72: mov r0,r5
    ctx.R0 = (ctx.R5);
    // AB74: mov r1,r6
    ctx.R1 = (ctx.R6);
    // AB76: mov r2,r6
    ctx.R2 = (ctx.R6);
    // AB78: add r3,r4,#0
    uint alu_560 = ctx.R4;
    uint alu_562 = (0U);
    uint alu_561 = alu_560 + alu_562;
    ctx.N = (int)alu_561 < 0;
    ctx.Z = alu_561 == 0;
    ctx.C = alu_561 < alu_560;
    ctx.V = (int)((alu_560 ^ alu_561) & (alu_562 ^ alu_561)) < 0;
    ctx.R3 = alu_561;
    // AB7A: bl 202A620
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A620, true);
    // The result of this second call is left in r0 and returned by the pop at L4.
    ctx.R14 = 33729407;
    Recomp.PushActiveCall(33729406);
    Funcs.FUN_0202A620(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729406)) return;
            // Exit for the mode-1 fallback path. The stack frame popped here is the same one
            // pushed at entry.
            L4:
    // AB7E: pop {r4-r6,pc}
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202AB60, 1, true);
    uint r13_88 = ctx.R13;
    uint r13_104 = r13_88;
    ctx.R4 = Memory.Read32(r13_104 + 0);
    ctx.R5 = Memory.Read32(r13_104 + 4);
    ctx.R6 = Memory.Read32(r13_104 + 8);
    uint pop_23 = Memory.Read32(r13_104 + 12);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_104, 4, false);
    ctx.R13 = r13_88 + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(pop_23, (pop_23 & 1) != 0);
    if ((pop_23 & ~1U) == continueTarget) { ctx.WriteCPSR((ctx.CPSR & ~0x000000020U) | (((uint)(pop_23) & 1U) << 5), 0x000000FFU); return; }
    switch (pop_23 & ~1U) {
        case 33729356: goto L0;
        case 33729378: goto L2;
        case 33729408: goto L5;
        case 33729438: goto L8;
        case 33729460: goto L10;
        case 33729488: goto L12;
        default:
            if ((pop_23 & ~1U) - (33729336 + 2) < 19 * 8) throw Recomp.JumpError("FUN_0202AB38", 33729406, pop_23);
            uint unwindReturnId = ctx.R14;
            Recomp.IndirectJump(ctx, pop_23);
            Recomp.TailJump(ctx, unwindReturnId, continueTarget);
            ctx.WriteCPSR((ctx.CPSR & ~0x000000020U) | (((uint)(pop_23) & 1U) << 5), 0x000000FFU);
            return;
    }
            // Mode 2 does not read the word at the address. It starts with the r1=1, r2=1 call,
            // and r6=1 is kept for the second call's r2.
            L5:
    // AB80: mov r1,#1
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AB80, 6, true);
    ctx.R1 = (1U);
    // AB82: mov r2,#1
    ctx.R2 = (1U);
    // AB84: add r3,r4,#0
    uint alu_573 = ctx.R4;
    uint alu_575 = (0U);
    uint alu_574 = alu_573 + alu_575;
    // As at L2, only C and V come from the add. N and Z come from the mov r6,#1 below, giving N=0
    // and Z=0.
    ctx.C = alu_574 < alu_573;
    ctx.V = (int)((alu_573 ^ alu_574) & (alu_575 ^ alu_574)) < 0;
    ctx.R3 = alu_574;
    // AB86: mov r6,#1
    uint alu_577 = (1U);
    ctx.N = (int)alu_577 < 0;
    ctx.Z = alu_577 == 0;
    ctx.R6 = (1U);
    // AB88: bl 202A620
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A620, true);
    ctx.R14 = 33729421;
    Recomp.PushActiveCall(33729420);
    Funcs.FUN_0202A620(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729420)) return;
            // Same zero test as L3. A nonzero result ends the mode-2 path without a second call.
            L6:
    // AB8C: cmp r0,#0
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AB80, 2, true);
    uint alu_584 = ctx.R0;
    uint alu_586 = (0U);
    uint alu_585 = alu_584 - alu_586;
    ctx.N = (int)alu_585 < 0;
    ctx.Z = alu_585 == 0;
    ctx.C = alu_584 >= alu_586;
    ctx.V = (int)((alu_584 ^ alu_586) & (alu_584 ^ alu_585)) < 0;
    // AB8E: bne @ABD0
    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202ABD0, true); goto L12; } else Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AB80, 6, true);
    // AB90: mov r0,r5
    ctx.R0 = (ctx.R5);
    // AB92: mov r1,#0
    ctx.R1 = (0U);
    // AB94: mov r2,r6
    ctx.R2 = (ctx.R6);
    // AB96: add r3,r4,#0
    uint alu_587 = ctx.R4;
    uint alu_589 = (0U);
    uint alu_588 = alu_587 + alu_589;
    ctx.N = (int)alu_588 < 0;
    ctx.Z = alu_588 == 0;
    ctx.C = alu_588 < alu_587;
    ctx.V = (int)((alu_587 ^ alu_588) & (alu_589 ^ alu_588)) < 0;
    ctx.R3 = alu_588;
    // AB98: bl 202A620
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A620, true);
    ctx.R14 = 33729437;
    Recomp.PushActiveCall(33729436);
    Funcs.FUN_0202A620(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729436)) return;
            // Exit for the mode-2 path. The r0 of whichever call ran last is returned.
            L7:
    // AB9C: pop {r4-r6,pc}
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202AB80, 1, true);
    uint r13_120 = ctx.R13;
    uint r13_136 = r13_120;
    ctx.R4 = Memory.Read32(r13_136 + 0);
    ctx.R5 = Memory.Read32(r13_136 + 4);
    ctx.R6 = Memory.Read32(r13_136 + 8);
    uint pop_27 = Memory.Read32(r13_136 + 12);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_136, 4, false);
    ctx.R13 = r13_120 + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(pop_27, (pop_27 & 1) != 0);
    if ((pop_27 & ~1U) == continueTarget) { ctx.WriteCPSR((ctx.CPSR & ~0x000000020U) | (((uint)(pop_27) & 1U) << 5), 0x000000FFU); return; }
    switch (pop_27 & ~1U) {
        case 33729356: goto L0;
        case 33729378: goto L2;
        case 33729408: goto L5;
        case 33729438: goto L8;
        case 33729460: goto L10;
        case 33729488: goto L12;
        default:
            if ((pop_27 & ~1U) - (33729336 + 2) < 19 * 8) throw Recomp.JumpError("FUN_0202AB38", 33729436, pop_27);
            uint unwindReturnId = ctx.R14;
            Recomp.IndirectJump(ctx, pop_27);
            Recomp.TailJump(ctx, unwindReturnId, continueTarget);
            ctx.WriteCPSR((ctx.CPSR & ~0x000000020U) | (((uint)(pop_27) & 1U) << 5), 0x000000FFU);
            return;
    }
            // Mode 3. Same three-bit test as mode 1, but every call it makes passes r2=1.
            L8:
    // AB9E: ldr r1,[r4]
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AB80, 1, true) + CPUTiming.FetchCycles(0x0202ABA0, 4, true);
    ctx.R1 = Word((ctx.R4 + 0));
    // ABA0: lsl r1,r1,#29
    ctx.R1 = (ctx.R1 << 29);
    // ABA2: lsr r1,r1,#29
    ctx.R1 = (ctx.R1 >> 29);
    // ABA4: cmp r1,#5
    uint alu_600 = ctx.R1 - 5;
    // Field equal to 5: a single call with r1=0, r2=1. Any other value goes to L10.
    ctx.Z = alu_600 == 0;
    // ABA6: bne @ABB4
    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202ABB4, true); goto L10; } else Scheduler.Cycles += CPUTiming.FetchCycles(0x0202ABA0, 5, true);
    // ABA8: mov r1,#0
    ctx.R1 = (0U);
    // ABAA: mov r2,#1
    ctx.R2 = (1U);
    // ABAC: add r3,r4,#0
    uint alu_605 = ctx.R4;
    uint alu_607 = (0U);
    uint alu_606 = alu_605 + alu_607;
    ctx.N = (int)alu_606 < 0;
    ctx.Z = alu_606 == 0;
    ctx.C = alu_606 < alu_605;
    ctx.V = (int)((alu_605 ^ alu_606) & (alu_607 ^ alu_606)) < 0;
    ctx.R3 = alu_606;
    // ABAE: bl 202A620
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A620, true);
    // Returns to 0x0202ABB2 with the Thumb bit set, which is resume label L9.
    ctx.R14 = 33729459;
    Recomp.PushActiveCall(33729458);
    Funcs.FUN_0202A620(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729458)) return;
            // Exit for the single-call mode-3 path. The result of that call is left in r0.
            L9:
    // ABB2: pop {r4-r6,pc}
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202ABA0, 1, true);
    uint r13_152 = ctx.R13;
    uint r13_168 = r13_152;
    ctx.R4 = Memory.Read32(r13_168 + 0);
    ctx.R5 = Memory.Read32(r13_168 + 4);
    ctx.R6 = Memory.Read32(r13_168 + 8);
    uint pop_31 = Memory.Read32(r13_168 + 12);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_168, 4, false);
    ctx.R13 = r13_152 + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(pop_31, (pop_31 & 1) != 0);
    if ((pop_31 & ~1U) == continueTarget) { ctx.WriteCPSR((ctx.CPSR & ~0x000000020U) | (((uint)(pop_31) & 1U) << 5), 0x000000FFU); return; }
    switch (pop_31 & ~1U) {
        case 33729356: goto L0;
        case 33729378: goto L2;
        case 33729408: goto L5;
        case 33729438: goto L8;
        case 33729460: goto L10;
        case 33729488: goto L12;
        default:
            if ((pop_31 & ~1U) - (33729336 + 2) < 19 * 8) throw Recomp.JumpError("FUN_0202AB38", 33729458, pop_31);
            uint unwindReturnId = ctx.R14;
            Recomp.IndirectJump(ctx, pop_31);
            Recomp.TailJump(ctx, unwindReturnId, continueTarget);
            ctx.WriteCPSR((ctx.CPSR & ~0x000000020U) | (((uint)(pop_31) & 1U) << 5), 0x000000FFU);
            return;
    }
            // Mode 3 with a field other than 5. It makes the same calls as mode 2, but it is
            // reached only after the field test.
            L10:
    // ABB4: mov r1,#1
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202ABA0, 6, true);
    ctx.R1 = (1U);
    // ABB6: mov r2,#1
    ctx.R2 = (1U);
    // ABB8: add r3,r4,#0
    uint alu_620 = ctx.R4;
    uint alu_622 = (0U);
    uint alu_621 = alu_620 + alu_622;
    ctx.C = alu_621 < alu_620;
    ctx.V = (int)((alu_620 ^ alu_621) & (alu_622 ^ alu_621)) < 0;
    ctx.R3 = alu_621;
    // ABBA: mov r6,#1
    uint alu_624 = (1U);
    ctx.N = (int)alu_624 < 0;
    ctx.Z = alu_624 == 0;
    ctx.R6 = (1U);
    // ABBC: bl 202A620
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A620, true);
    ctx.R14 = 33729473;
    Recomp.PushActiveCall(33729472);
    Funcs.FUN_0202A620(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729472)) return;
            // Zero test on the first call's result. The branch target is the shared exit at L12.
            L11:
    // ABC0: cmp r0,#0
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202ABC0, 2, true);
    uint alu_631 = ctx.R0;
    uint alu_633 = (0U);
    uint alu_632 = alu_631 - alu_633;
    ctx.N = (int)alu_632 < 0;
    ctx.Z = alu_632 == 0;
    ctx.C = alu_631 >= alu_633;
    ctx.V = (int)((alu_631 ^ alu_633) & (alu_631 ^ alu_632)) < 0;
    // ABC2: bne @ABD0
    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202ABD0, true); goto L12; } else Scheduler.Cycles += CPUTiming.FetchCycles(0x0202ABC0, 6, true);
    // ABC4: mov r0,r5
    ctx.R0 = (ctx.R5);
    // ABC6: mov r1,#0
    ctx.R1 = (0U);
    // ABC8: mov r2,r6
    ctx.R2 = (ctx.R6);
    // ABCA: add r3,r4,#0
    uint alu_634 = ctx.R4;
    uint alu_636 = (0U);
    uint alu_635 = alu_634 + alu_636;
    ctx.N = (int)alu_635 < 0;
    ctx.Z = alu_635 == 0;
    ctx.C = alu_635 < alu_634;
    ctx.V = (int)((alu_634 ^ alu_635) & (alu_636 ^ alu_635)) < 0;
    ctx.R3 = alu_635;
    // ABCC: bl 202A620
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A620, true);
    // The last call site. Its resume id, 33729488, is also L12's address, so resuming here and
    // branching to the exit land on the same label.
    ctx.R14 = 33729489;
    Recomp.PushActiveCall(33729488);
    Funcs.FUN_0202A620(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729488)) return;
            // L12 is reached from three places: the nonzero results of L3, L6 and L11, the return
            // of the last call, and a popped address equal to 0x0202ABD0.
            L12:
    // ABD0: pop {r4-r6,pc}
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202ABC0, 1, true);
    uint r13_184 = ctx.R13;
    uint r13_200 = r13_184;
    ctx.R4 = Memory.Read32(r13_200 + 0);
    ctx.R5 = Memory.Read32(r13_200 + 4);
    ctx.R6 = Memory.Read32(r13_200 + 8);
    uint pop_35 = Memory.Read32(r13_200 + 12);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_200, 4, false);
    ctx.R13 = r13_184 + 16;
    // The pop reads the stack sequentially, so that saving is taken off the count before the jump
    // cost is added. Whether the jump is costed as Thumb comes from bit 0 of the popped address.
    Scheduler.Cycles += CPUTiming.JumpCycles(pop_35, (pop_35 & 1) != 0);
    if ((pop_35 & ~1U) == continueTarget) { ctx.WriteCPSR((ctx.CPSR & ~0x000000020U) | (((uint)(pop_35) & 1U) << 5), 0x000000FFU); return; }
    switch (pop_35 & ~1U) {
        case 33729356: goto L0;
        case 33729378: goto L2;
        case 33729408: goto L5;
        case 33729438: goto L8;
        case 33729460: goto L10;
        case 33729488: goto L12;
        default:
            // The id 33729488 in this JumpError marks this exit as the source of the bad jump, so
            // the other exits can be told apart.
            if ((pop_35 & ~1U) - (33729336 + 2) < 19 * 8) throw Recomp.JumpError("FUN_0202AB38", 33729488, pop_35);
            uint unwindReturnId = ctx.R14;
            Recomp.IndirectJump(ctx, pop_35);
            Recomp.TailJump(ctx, unwindReturnId, continueTarget);
            ctx.WriteCPSR((ctx.CPSR & ~0x000000020U) | (((uint)(pop_35) & 1U) << 5), 0x000000FFU);
            return;
    }
        }
    }
}
