/*
 * Runs two ARM9 Thumb routines of the same shape against a RecompContext's registers, flags and
 * emulated memory, adding instruction and jump costs to Scheduler.Cycles as they go. Each keeps
 * its R0 object pointer in R6 and calls FUN_020B0034. From the returned record it takes a count at
 * +0x14 and a byte run at +0x1c, then fills the buffer returned by FUN_020ABB5C, sending bytes
 * 0..0x7F through a fixed byte table and copying the others unchanged. The buffer and count then
 * go to FUN_020A8D4C, and the result is passed through FUN_020A410C, FUN_020B0008 and FUN_020A414C
 * using a 16-byte local area on the emulated stack; R0 returns 1.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Called with R0 holding the object pointer and R14 holding the return address. Uses the
        /// byte table at 0x020E22F8, and its code spans 0x020A76DC up to 0x020A774C.
        /// </summary>
        public static void FUN_020A76DC(RecompContext ctx) {
            NoteEntry(0x020A76DC);
            // The return address without its Thumb bit; the epilogue compares the popped PC
            // against it to tell a plain return from any other target.
            uint returnTarget = ctx.R14 & ~1U;
            // When a resume is pending, this jumps straight to the block that begins at the saved
            // address. The list holds each of the six call return points plus the three loop
            // blocks, so a resumed run skips the prologue and uses the registers already in ctx.
            if (HasPendingResume) {
                if (TakePendingResume(0x020A76E8)) goto sw_ce_0;
                if (TakePendingResume(0x020A7700)) goto sw_d3_0;
                if (TakePendingResume(0x020A7708)) goto sw_da_0;
                if (TakePendingResume(0x020A7714)) goto sw_de_0;
                if (TakePendingResume(0x020A7718)) goto sw_e1_0;
                if (TakePendingResume(0x020A7728)) goto sw_e8_0;
                if (TakePendingResume(0x020A7732)) goto sw_fa_0;
                if (TakePendingResume(0x020A773A)) goto sw_f3_0;
                if (TakePendingResume(0x020A7740)) goto sw_12a_0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A76C0, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A76E0, 4, true);
            NoteBlock(ctx, 0x020A76DC);
            // Pending scheduler events are handled before the block's work once the cycle count
            // reaches NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x020A76DC);
            }
            {
                // Saves R4, R5, R6 and LR in 16 bytes below SP, lowest register at the lowest
                // address, and drops SP by 16; the epilogue pops them in the same layout.
                uint __sp = ctx.R13;
                uint __addr = (__sp - 16);
                Memory.Write32(__addr + 0, ctx.R4);
                Memory.Write32(__addr + 4, ctx.R5);
                Memory.Write32(__addr + 8, ctx.R6);
                Memory.Write32(__addr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, true);
                ctx.R13 = (__sp - 16);
            }
            // Reserves a further 16-byte local area, so SP is now 32 below the entry value. Words
            // at SP+8 and SP+12 are filled below, and SP itself is later passed to three calls as
            // a pointer to this area.
            ctx.R13 = ctx.R13 - 16;
            {
                // Copies R0 into R6, which calls leave intact and which the epilogue restores, so
                // the object pointer stays available after every call; the add of 0 only sets N,
                // Z, C and V.
                uint __lhs = ctx.R0;
                uint __rhs = 0x0;
                uint __result = __lhs + __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = unchecked((int)((__lhs ^ __result) & (__rhs ^ __result))) < 0;
                ctx.R6 = __result;
            }
            // R0 is still the incoming object, so FUN_020B0034 receives the object and its word at
            // +0x28.
            ctx.R1 = Loads.Word(ctx.R6+0x28);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034, true);
            // The return address has bit 0 set so the callee returns in Thumb state to 0x020A76E8.
            // The label under TakePendingResume for that address is the same point.
            ctx.R14 = 0x020A76E9;
            PushActiveCall(0x020A76E8);
            Funcs.FUN_020B0034(ctx);
            PopActiveCall();
            // If the scheduler is unwinding, TryResumeAt decides whether to continue here. A false
            // result leaves the method without running the epilogue.
            if (IsUnwinding) {
                if (!TryResumeAt(0x020A76E8))
                    return;
            }
            sw_ce_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A76E0, 12, true);
            // R0 is now the pointer returned by FUN_020B0034; its words at +4 and +0 are read
            // before R0 is overwritten.
            ctx.R5 = Loads.Word(ctx.R0+0x4);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0+0x8c;
            // R4 is the byte count read from the record at +0x14 and stays live through the loop
            // and the FUN_020A8D4C call.
            ctx.R4 = Loads.Word(ctx.R5+0x14);
            Memory.Write32(ctx.R13+8, ctx.R1);
            // The record pointer is stored before the +0x1c adjustment, so the local area keeps
            // the base record address at +12 and the word read from +0 at +8.
            Memory.Write32(ctx.R13+12, ctx.R5);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R4;
            {
                // Turns R5 into the start of the source bytes: a record at 0x02100000 gives
                // sources from 0x0210001C.
                uint __lhs = ctx.R5;
                uint __rhs = (uint) 0x1c;
                uint __result = __lhs + __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = unchecked((int)((__lhs ^ __result) & (__rhs ^ __result))) < 0;
                ctx.R5 = __result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB5C, true);
            ctx.R14 = 0x020A7701;
            PushActiveCall(0x020A7700);
            // Called with R0 = the object's word at +0x8c and R1 = the count; the R0 it returns
            // becomes the destination buffer.
            Funcs.FUN_020ABB5C(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x020A7700))
                    return;
            }
            sw_d3_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7700, 4, true);
            // R1 = destination, R2 = index 0, R0 = table base. The jump goes to the loop test
            // first, so a count of 0 or a negative signed count writes no bytes.
            ctx.R1 = ctx.R0;
            ctx.R2 = 0x0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A7748);
            ctx.R0 = 0x020E22F8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7718, true);
            goto sw_e1_0;
            sw_da_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7700, 3, true);
            NoteBlock(ctx, 0x020A7708);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x020A7708);
            }
            // The source byte is sign-extended: 0x41 gives 0x00000041 and 0xC3 gives 0xFFFFFFC3.
            ctx.R3 = unchecked((uint) (sbyte) Memory.Read8(ctx.R5+ctx.R2));
            {
                uint __lhs = ctx.R3;
                uint __rhs = 0x0;
                uint __result = __lhs - __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.V = unchecked((int)((__lhs ^ __rhs) & (__lhs ^ __result))) < 0;
            }
            // N != V after comparing with 0 means signed less-than, so negative bytes skip the
            // lookup and reach the store unchanged; 0xC3 is written back as 0xC3.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7714, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7700, 2, true);
                {
                    uint __lhs = ctx.R3;
                    uint __rhs = 0x80;
                    uint __result = __lhs - __rhs;
                    ctx.N = unchecked((int)__result) < 0;
                    ctx.V = unchecked((int)((__lhs ^ __rhs) & (__lhs ^ __result))) < 0;
                }
                // For a sign-extended value of 0..0x7F, R3 - 0x80 is negative with no overflow, so
                // N != V and the table lookup runs.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7714, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7700, 1, true);
                    // Replaces the byte with the table entry at base + value: 0x41 reads the byte
                    // at 0x020E22F8 + 0x41 = 0x020E2339.
                    ctx.R3 = Memory.Read8(ctx.R0+ctx.R3);
                }
            }
            sw_de_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7700, 2, true);
            // Stores only the low 8 bits of R3 at destination + index, then advances the index.
            Memory.Write8(ctx.R1+ctx.R2, unchecked((byte) ctx.R3));
            ctx.R2 = ctx.R2+0x1;
            sw_e1_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7700, 2, true);
            {
                // Signed test R2 < R4 repeats the body: with R4 = 3 it runs for indexes 0, 1 and 2
                // and leaves at R2 = 3.
                uint __lhs = ctx.R2;
                uint __rhs = ctx.R4;
                uint __result = __lhs - __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.V = unchecked((int)((__lhs ^ __rhs) & (__lhs ^ __result))) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7708, true);
                goto sw_da_0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7700, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7720, 4, true);
            // R1 still holds the destination buffer from the loop, so FUN_020A8D4C gets R0 = the
            // object's word at +0x8c, R1 = buffer and R2 = count.
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0+0x8c;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint __lhs = ctx.R4;
                uint __rhs = (uint) 0x0;
                uint __result = __lhs + __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = unchecked((int)((__lhs ^ __result) & (__rhs ^ __result))) < 0;
                ctx.R2 = __result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8D4C, true);
            ctx.R14 = 0x020A7729;
            PushActiveCall(0x020A7728);
            Funcs.FUN_020A8D4C(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x020A7728))
                    return;
            }
            sw_e8_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7720, 5, true);
            // R4 is reused as the local area's address; R4's saved caller value is restored by the
            // epilogue. FUN_020A410C gets R0 = local area and R1 = the FUN_020A8D4C result.
            ctx.R4 = ctx.R13;
            ctx.R1 = ctx.R0;
            {
                uint __lhs = ctx.R4;
                uint __rhs = (uint) 0x0;
                uint __result = __lhs + __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = unchecked((int)((__lhs ^ __result) & (__rhs ^ __result))) < 0;
                ctx.R0 = __result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A410C, true);
            ctx.R14 = 0x020A7733;
            PushActiveCall(0x020A7732);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x020A7732))
                    return;
            }
            sw_fa_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7720, 4, true);
            // FUN_020B0008 gets R0 = the original object and R1 = the local area.
            ctx.R0 = ctx.R6;
            {
                uint __lhs = ctx.R4;
                uint __rhs = (uint) 0x0;
                uint __result = __lhs + __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = unchecked((int)((__lhs ^ __result) & (__rhs ^ __result))) < 0;
                ctx.R1 = __result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
            ctx.R14 = 0x020A773B;
            PushActiveCall(0x020A773A);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x020A773A))
                    return;
            }
            sw_f3_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7720, 3, true);
            {
                // FUN_020A414C is passed only the local area, after the two calls that used it.
                uint __lhs = ctx.R4;
                uint __rhs = (uint) 0x0;
                uint __result = __lhs + __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = unchecked((int)((__lhs ^ __result) & (__rhs ^ __result))) < 0;
                ctx.R0 = __result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A7741;
            PushActiveCall(0x020A7740);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x020A7740))
                    return;
            }
            sw_12a_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7740, 3, true);
            // Adds one extra cycle, then sets R0 = 1 as the return value, updating only N and Z.
            Scheduler.Cycles += 1;
            {
                uint __value = 0x1;
                ctx.N = unchecked((int)__value) < 0;
                ctx.Z = (__value == 0);
                ctx.R0 = __value;
            }
            // Releases the local area first, so SP points at the saved R4, R5, R6 and LR from the
            // prologue.
            ctx.R13 = ctx.R13 + 16;
            {
                uint __sp = ctx.R13;
                uint __addr = (__sp - 0);
                ctx.R4 = Memory.Read32(__addr + 0);
                ctx.R5 = Memory.Read32(__addr + 4);
                ctx.R6 = Memory.Read32(__addr + 8);
                // The popped LR becomes the branch target; its bit 0 selects the Thumb or ARM
                // state set at the end.
                uint __target = Memory.Read32(__addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false);
                ctx.R13 = (__sp + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                // A target that matches the entry return address needs no dispatch; any other
                // target is routed through the switch.
                if ((__target & ~1U) != returnTarget) {
                    // Targets that name this routine's own loop blocks continue at those labels.
                    switch (__target & ~1U) {
                        case 0x020A7708: goto sw_da_0;
                        case 0x020A7714: goto sw_de_0;
                        case 0x020A7718: goto sw_e1_0;
                    default:
                        // Other targets inside this routine's range raise JumpError: 0x020A7720 -
                        // 0x020A76DE = 0x42 < 0x6E throws, while 0x020A774C gives 0x6E and falls
                        // through. Targets below 0x020A76DE wrap around to large unsigned values
                        // and fall through too.
                        if ((__target & ~1U) - 0x020A76DE < 0x6e) throw JumpError("FUN_020A76DC", 0x020A7744, __target);
                        // R14 is saved before IndirectJump runs the outside target, and TailJump
                        // is given both the saved value and the entry return address.
                        uint __savedLr = ctx.R14;
                        IndirectJump(ctx, __target);
                        TailJump(ctx, __savedLr, returnTarget);
                        break;
                    }
                }
                // Sets the CPSR Thumb bit (0x20) from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__target & 0x1U) << 5), 0xFF);
            }
        }
        /// <summary>
        /// Same steps as FUN_020A76DC, but it uses the byte table at 0x020E2378 and spans
        /// 0x020A774C up to 0x020A77BC, with its own resume points and labels.
        /// </summary>
        public static void FUN_020A774C(RecompContext ctx) {
            NoteEntry(0x020A774C);
            uint returnTarget = ctx.R14 & ~1U;
            // Resume points are the six call returns of this routine plus its loop blocks at
            // 0x020A7778, 0x020A7784 and 0x020A7788.
            if (HasPendingResume) {
                if (TakePendingResume(0x020A7758)) goto sw_138_1;
                if (TakePendingResume(0x020A7770)) goto sw_13d_1;
                if (TakePendingResume(0x020A7778)) goto sw_134_1;
                if (TakePendingResume(0x020A7784)) goto sw_13b_1;
                if (TakePendingResume(0x020A7788)) goto sw_13e_1;
                if (TakePendingResume(0x020A7798)) goto sw_154_1;
                if (TakePendingResume(0x020A77A2)) goto sw_142_1;
                if (TakePendingResume(0x020A77AA)) goto sw_184_1;
                if (TakePendingResume(0x020A77B0)) goto sw_14d_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7740, 6, true);
            NoteBlock(ctx, 0x020A774C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x020A774C);
            }
            {
                // Same 16-byte save of R4, R5, R6 and LR as the other routine, followed by a
                // separate 16-byte local area.
                uint __sp = ctx.R13;
                uint __addr = (__sp - 16);
                Memory.Write32(__addr + 0, ctx.R4);
                Memory.Write32(__addr + 4, ctx.R5);
                Memory.Write32(__addr + 8, ctx.R6);
                Memory.Write32(__addr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, true);
                ctx.R13 = (__sp - 16);
            }
            ctx.R13 = ctx.R13 - 16;
            {
                uint __lhs = ctx.R0;
                uint __rhs = 0x0;
                uint __result = __lhs + __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = unchecked((int)((__lhs ^ __result) & (__rhs ^ __result))) < 0;
                // The object pointer is kept in R6 across every call below.
                ctx.R6 = __result;
            }
            ctx.R1 = Loads.Word(ctx.R6+0x28);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034, true);
            ctx.R14 = 0x020A7759;
            PushActiveCall(0x020A7758);
            Funcs.FUN_020B0034(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x020A7758))
                    return;
            }
            sw_138_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7740, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7760, 8, true);
            // Reads the returned record: R1 = word at +0, R5 = record pointer, and R4 = count at
            // +0x14, as in the other routine.
            ctx.R5 = Loads.Word(ctx.R0+0x4);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0+0x8c;
            ctx.R4 = Loads.Word(ctx.R5+0x14);
            Memory.Write32(ctx.R13+8, ctx.R1);
            Memory.Write32(ctx.R13+12, ctx.R5);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R4;
            {
                uint __lhs = ctx.R5;
                uint __rhs = (uint) 0x1c;
                uint __result = __lhs + __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = unchecked((int)((__lhs ^ __result) & (__rhs ^ __result))) < 0;
                ctx.R5 = __result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB5C, true);
            ctx.R14 = 0x020A7771;
            PushActiveCall(0x020A7770);
            Funcs.FUN_020ABB5C(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x020A7770))
                    return;
            }
            sw_13d_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7760, 4, true);
            ctx.R1 = ctx.R0;
            ctx.R2 = 0x0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A77B8);
            // The table base for this routine; the loop reads entries at this address plus the
            // source value.
            ctx.R0 = 0x020E2378;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7788, true);
            // Enters at the loop test, so no byte is written when the count is 0 or negative as a
            // signed value.
            goto sw_13e_1;
            sw_134_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7760, 3, true);
            NoteBlock(ctx, 0x020A7778);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x020A7778);
            }
            // Sign extension sends bytes 0x80..0xFF down the negative branch, which stores them
            // unchanged.
            ctx.R3 = unchecked((uint) (sbyte) Memory.Read8(ctx.R5+ctx.R2));
            {
                uint __lhs = ctx.R3;
                uint __rhs = 0x0;
                uint __result = __lhs - __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.V = unchecked((int)((__lhs ^ __rhs) & (__lhs ^ __result))) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7784, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7760, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7780, 1, true);
                {
                    uint __lhs = ctx.R3;
                    uint __rhs = 0x80;
                    uint __result = __lhs - __rhs;
                    ctx.N = unchecked((int)__result) < 0;
                    ctx.V = unchecked((int)((__lhs ^ __rhs) & (__lhs ^ __result))) < 0;
                }
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7784, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7780, 1, true);
                    // Example: byte 0x10 reads the table byte at 0x020E2378 + 0x10 = 0x020E2388.
                    ctx.R3 = Memory.Read8(ctx.R0+ctx.R3);
                }
            }
            sw_13b_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7780, 2, true);
            Memory.Write8(ctx.R1+ctx.R2, unchecked((byte) ctx.R3));
            ctx.R2 = ctx.R2+0x1;
            sw_13e_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7780, 2, true);
            {
                uint __lhs = ctx.R2;
                uint __rhs = ctx.R4;
                uint __result = __lhs - __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.V = unchecked((int)((__lhs ^ __rhs) & (__lhs ^ __result))) < 0;
            }
            // Signed R2 < R4 keeps looping; with a count of 1 only index 0 is written.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7778, true);
                goto sw_134_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7780, 6, true);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0+0x8c;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint __lhs = ctx.R4;
                uint __rhs = (uint) 0x0;
                uint __result = __lhs + __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = unchecked((int)((__lhs ^ __result) & (__rhs ^ __result))) < 0;
                ctx.R2 = __result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8D4C, true);
            ctx.R14 = 0x020A7799;
            PushActiveCall(0x020A7798);
            // Called with R0 = the object's word at +0x8c, R1 = the filled buffer and R2 = the
            // count.
            Funcs.FUN_020A8D4C(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x020A7798))
                    return;
            }
            sw_154_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7780, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A77A0, 1, true);
            // The local area at SP, whose +8 and +12 words were set before the loop, is passed to
            // FUN_020A410C with the previous result in R1.
            ctx.R4 = ctx.R13;
            ctx.R1 = ctx.R0;
            {
                uint __lhs = ctx.R4;
                uint __rhs = (uint) 0x0;
                uint __result = __lhs + __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = unchecked((int)((__lhs ^ __result) & (__rhs ^ __result))) < 0;
                ctx.R0 = __result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A410C, true);
            ctx.R14 = 0x020A77A3;
            PushActiveCall(0x020A77A2);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x020A77A2))
                    return;
            }
            sw_142_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A77A0, 4, true);
            ctx.R0 = ctx.R6;
            {
                uint __lhs = ctx.R4;
                uint __rhs = (uint) 0x0;
                uint __result = __lhs + __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = unchecked((int)((__lhs ^ __result) & (__rhs ^ __result))) < 0;
                ctx.R1 = __result;
            }
            // Called with R0 = object and R1 = local area, then FUN_020A414C is called with the
            // local area alone.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
            ctx.R14 = 0x020A77AB;
            PushActiveCall(0x020A77AA);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x020A77AA))
                    return;
            }
            sw_184_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A77A0, 3, true);
            {
                uint __lhs = ctx.R4;
                uint __rhs = (uint) 0x0;
                uint __result = __lhs + __rhs;
                ctx.N = unchecked((int)__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = unchecked((int)((__lhs ^ __result) & (__rhs ^ __result))) < 0;
                ctx.R0 = __result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A77B1;
            PushActiveCall(0x020A77B0);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x020A77B0))
                    return;
            }
            sw_14d_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A77A0, 3, true);
            // Returns 1 in R0 whatever the calls returned.
            Scheduler.Cycles += 1;
            {
                uint __value = 0x1;
                ctx.N = unchecked((int)__value) < 0;
                ctx.Z = (__value == 0);
                ctx.R0 = __value;
            }
            // Drops the local area so the pop reads the prologue's saved words.
            ctx.R13 = ctx.R13 + 16;
            {
                uint __sp = ctx.R13;
                uint __addr = (__sp - 0);
                ctx.R4 = Memory.Read32(__addr + 0);
                ctx.R5 = Memory.Read32(__addr + 4);
                ctx.R6 = Memory.Read32(__addr + 8);
                uint __target = Memory.Read32(__addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false);
                ctx.R13 = (__sp + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                // Only a popped target that differs from the entry return address goes through the
                // switch.
                if ((__target & ~1U) != returnTarget) {
                    switch (__target & ~1U) {
                        case 0x020A7778: goto sw_134_1;
                        case 0x020A7784: goto sw_13b_1;
                        case 0x020A7788: goto sw_13e_1;
                    default:
                        // Unlisted targets inside 0x020A774E..0x020A77BB raise JumpError; for
                        // example 0x020A77A0 - 0x020A774E = 0x52 < 0x6E throws.
                        if ((__target & ~1U) - 0x020A774E < 0x6e) throw JumpError("FUN_020A774C", 0x020A77B4, __target);
                        uint __savedLr = ctx.R14;
                        IndirectJump(ctx, __target);
                        TailJump(ctx, __savedLr, returnTarget);
                        break;
                    }
                }
                // Bit 0 of the popped target sets the CPSR Thumb bit (0x20): an odd target keeps
                // Thumb state and an even one clears it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__target & 0x1U) << 5), 0xFF);
            }
        }
    }
}
