/*
 * Runs one ARM7 routine against the register context ctx. It saves R3–R7 and R14 and a 24-byte
 * local frame on the emulated stack, then calls a fixed sequence of other Funcs routines whose
 * arguments depend on flag bits in the incoming R0 and R2. Bits 0, 2, 1, 3 and 4 of R0 (kept in
 * R5) each gate one extra call block, and bits 6 and 7 of R2 (kept in R7) pick the values passed
 * to two later calls. Frame slots at R13+0 to R13+20 carry R1, two saved halfwords and three call
 * results from early calls to late ones. Every call site is also a resume point, so after an
 * unwind the routine re-enters at the matching label and relies on those slots still holding what
 * earlier steps stored.
 */
using System;
using LibRecomp;
using NTRModern;
using Memory = NTRModern.ARM7.Memory;
using Scheduler = NTRModern.ARM7.Scheduler;
using Loads = LibRecomp.ARM7.Loads;
using Recomp = LibRecomp.ARM7.Recomp;
using CPUTiming = LibRecomp.ARM7.CPUTiming;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Inputs are ctx.R0 (flag bits), ctx.R1 (a value later ORed with 0x4000) and ctx.R2
            /// (flag bits). It returns by branching to the address popped from the stack, which is
            /// normally the R14 it was entered with.
            /// </summary>
            public static void FUN_0380210C(RecompContext ctx)
            {
                Recomp.NoteEntry(58728716u);
                // Captures the caller's return address with bit 0 cleared before any call
                // overwrites R14, so the final branch can tell a normal return (target equal to
                // this) from a jump elsewhere.
                uint lr = ctx.R14 & ~1u;
                // When resuming after an unwind, the prologue is skipped and execution jumps
                // straight to the label after the call whose key matches. Each key is the R14
                // value set before that call with bit 0 cleared, e.g. 0x3802125 becomes 0x3802124
                // = 58728740, which leads to L0. The checks run in address order and the first
                // match wins.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(58728740u)) goto L0;
                    if (Recomp.TakePendingResume(58728748u)) goto L1;
                    if (Recomp.TakePendingResume(58728756u)) goto L2;
                    if (Recomp.TakePendingResume(58728764u)) goto L3;
                    if (Recomp.TakePendingResume(58728770u)) goto L4;
                    if (Recomp.TakePendingResume(58728776u)) goto L5;
                    if (Recomp.TakePendingResume(58728780u)) goto L6;
                    if (Recomp.TakePendingResume(58728804u)) goto L7;
                    if (Recomp.TakePendingResume(58728818u)) goto L8;
                    if (Recomp.TakePendingResume(58728838u)) goto L9;
                    if (Recomp.TakePendingResume(58728848u)) goto L10;
                    if (Recomp.TakePendingResume(58728858u)) goto L11;
                    if (Recomp.TakePendingResume(58728864u)) goto L12;
                    if (Recomp.TakePendingResume(58728878u)) goto L13;
                    if (Recomp.TakePendingResume(58728892u)) goto L14;
                    if (Recomp.TakePendingResume(58728896u)) goto L15;
                    if (Recomp.TakePendingResume(58728902u)) goto L16;
                    if (Recomp.TakePendingResume(58728914u)) goto L17;
                    if (Recomp.TakePendingResume(58728922u)) goto L18;
                    if (Recomp.TakePendingResume(58728932u)) goto L19;
                    if (Recomp.TakePendingResume(58728934u)) goto L20;
                    if (Recomp.TakePendingResume(58728944u)) goto L21;
                    if (Recomp.TakePendingResume(58728946u)) goto L22;
                    if (Recomp.TakePendingResume(58728952u)) goto L23;
                    if (Recomp.TakePendingResume(58728960u)) goto L24;
                    if (Recomp.TakePendingResume(58728970u)) goto L25;
                    if (Recomp.TakePendingResume(58728974u)) goto L26;
                    if (Recomp.TakePendingResume(58728986u)) goto L27;
                    if (Recomp.TakePendingResume(58728990u)) goto L28;
                    if (Recomp.TakePendingResume(58728996u)) goto L29;
                    if (Recomp.TakePendingResume(58729002u)) goto L30;
                }
                // The entry block's cost is charged before the event check, so a due scheduler
                // event is handled before any stack write happens.
                Scheduler.Cycles += 28L;
                Recomp.NoteBlock(ctx, 58728716u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58728716u);
                uint tail_28 = ctx.R13;
                // Pushes R3–R7 and R14 as six words stored upward from R13−24, with the lowest
                // register at the lowest address. SequentialSaving then takes back from Cycles the
                // saving it reports for six sequential word writes.
                uint tail_address_29 = (uint)(tail_28 - 24);
                Memory.Write32(tail_address_29 + 0, ctx.R3);
                Memory.Write32(tail_address_29 + 4, ctx.R4);
                Memory.Write32(tail_address_29 + 8, ctx.R5);
                Memory.Write32(tail_address_29 + 12, ctx.R6);
                Memory.Write32(tail_address_29 + 16, ctx.R7);
                Memory.Write32(tail_address_29 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tail_address_29, 6);
                ctx.R13 = (uint)(tail_28 - 24);
                // Allocates the 24-byte local frame. Slots +0 to +20 are filled below and read
                // back after later calls, so R13 must stay unchanged from here to the epilogue.
                ctx.R13 = (uint)(ctx.R13 - 24); /* sub sp, #0x18 */
                // R6 holds a pointer loaded from a fixed address. The halfword it points at is
                // read into R0 and saved at R13+4, cleared to 0 via R4, and restored from R13+4
                // just before the epilogue.
                ctx.R6 = Loads.Word(58729020u);
                // R5 keeps the caller's R0 flag word for the bit tests after L6, because R0 is
                // reused for call arguments.
                ctx.R5 = ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R6);
                ctx.R4 = 0;
                // The caller's R1 is parked at R13+0 and is only read in the bit-0 block.
                Memory.Write32(ctx.R13 + 0, ctx.R1);
                // Copies R2 into R7 as an add of zero, so C and V always come out false here. R7
                // keeps the bits tested at L18 and L20.
                uint minuend = ctx.R2;
                uint subtrahend = 0;
                uint difference = minuend + subtrahend;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0;
                ctx.C = difference < minuend;
                ctx.V = (int)((minuend ^ difference) & (subtrahend ^ difference)) < 0;
                ctx.R7 = difference;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                // R4 is 0 here, so this clears the halfword. R4 becomes 1 only in the bit-1 block,
                // which tells L24 whether a second halfword needs restoring.
                Memory.Write16(ctx.R6, (ushort)ctx.R4);
                Scheduler.Cycles += 4L;
          // Call pattern used throughout: R14 gets the return address with bit 0 set, and
          // PushActiveCall/PopActiveCall bracket the callee. If an unwind is in progress and
          // TryResumeAt does not claim this address, the routine returns at once and leaves its
          // frame unpopped.
          ctx.R14 = 0x3802125u; LibRecomp.ARM7.Recomp.PushActiveCall(58728740u); Funcs.FUN_037FE740(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728740u)) return;
                L0:;
                Scheduler.Cycles += 10L;
                // The FUN_037FE740 result is saved at R13+20 and later passed as R0 to
                // FUN_037FE74C twice, at L15 and at L29.
                Memory.Write32(ctx.R13 + 20, ctx.R0);
                ctx.R0 = Loads.Word(58729024u);
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x380212Du; LibRecomp.ARM7.Recomp.PushActiveCall(58728748u); Funcs.FUN_0380224C(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728748u)) return;
                L1:;
                Scheduler.Cycles += 8L;
                // The FUN_0380224C result is saved at R13+16 for the FUN_03802258 call at L28.
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                // Loads 0 as the argument with only N and Z updated; C and V keep their earlier
                // values.
                uint value_18 = 0;
                ctx.N = (int)value_18 < 0;
                ctx.Z = value_18 == 0;
                ctx.R0 = value_18;
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x3802135u; LibRecomp.ARM7.Recomp.PushActiveCall(58728756u); Funcs.FUN_03801E68(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728756u)) return;
                L2:;
                Scheduler.Cycles += 8L;
                // The FUN_03801E68 result is saved at R13+12 and becomes R1 for FUN_03801E0C at
                // L17.
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                uint value_25 = 2u;
                ctx.N = (int)value_25 < 0;
                ctx.Z = value_25 == 0;
                ctx.R0 = value_25;
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x380213Du; LibRecomp.ARM7.Recomp.PushActiveCall(58728764u); Funcs.FUN_03802320(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728764u)) return;
                L3:;
                Scheduler.Cycles += 6L;
                uint value_34 = 2u;
                ctx.N = (int)value_34 < 0;
                ctx.Z = value_34 == 0;
                ctx.R0 = value_34;
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x3802143u; LibRecomp.ARM7.Recomp.PushActiveCall(58728770u); Funcs.FUN_03802038(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728770u)) return;
                L4:;
                Scheduler.Cycles += 6L;
                // FUN_03802038 runs twice with R0 = 2. R0 is set again here, so the first call's
                // return value is not what the second call receives.
                uint value_42 = 2u;
                ctx.N = (int)value_42 < 0;
                ctx.Z = value_42 == 0;
                ctx.R0 = value_42;
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x3802149u; LibRecomp.ARM7.Recomp.PushActiveCall(58728776u); Funcs.FUN_03802038(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728776u)) return;
                L5:;
                // FUN_037FEDF4 gets no argument set here, so R0 is the second FUN_03802038 call's
                // return value.
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x380214Du; LibRecomp.ARM7.Recomp.PushActiveCall(58728780u); Funcs.FUN_037FEDF4(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728780u)) return;
                L6:;
                Scheduler.Cycles += 8L;
                ctx.R2 = 1;
                ctx.R0 = ctx.R5;
                // Bit 0 of the flag word in R5 gates the block below. When the bit is clear, only
                // 4 cycles are charged and execution falls through to L7.
                uint bitmask_54 = ctx.R0 & ctx.R2;
                ctx.Z = bitmask_54 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 18L;
                    // Builds R0 = saved R1 | (1 << 14). For example, R1 = 0x0003 gives 0x4003,
                    // whose low 16 bits are stored at R6 − 214.
                    ctx.R0 = Loads.Word(ctx.R13 + 0);
                    ctx.R1 = (uint)(ctx.R2 << 14);
                    ctx.R0 = (uint)(ctx.R0 | ctx.R1);
                    uint minuend_9 = ctx.R6;
                    uint subtrahend_9 = 214u;
                    // R6 moves 214 bytes below the pointer loaded on entry, with only V updated.
                    // R6 is overwritten with 64 at L9 before any further read.
                    uint difference_9 = minuend_9 - subtrahend_9;
                    ctx.V = (int)((minuend_9 ^ subtrahend_9) & (minuend_9 ^ difference_9)) < 0;
                    ctx.R6 = difference_9;
                    Memory.Write16(ctx.R6, (ushort)ctx.R0);
                    // The argument for FUN_037F82EC is 1 << 12 = 0x1000. C takes bit 20 of R2, the
                    // last bit shifted out, which is 0 because R2 is 1.
                    uint value_70 = (uint)(ctx.R2 << 12);
                    ctx.N = (int)value_70 < 0;
                    ctx.Z = value_70 == 0;
                    ctx.C = ((uint)(ctx.R2 & 1048576) != 0);
                    ctx.R0 = value_70;
                    Scheduler.Cycles += 4L;
              ctx.R14 = 0x3802165u; LibRecomp.ARM7.Recomp.PushActiveCall(58728804u); Funcs.FUN_037F82EC(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728804u)) return;
                }
                L7:;
                Scheduler.Cycles += 8L;
                ctx.R0 = 4u;
                // Bit 2 of R5 is tested through a copy in R1. When set, FUN_037F82EC is called
                // with 4 << 20 = 0x400000.
                uint augend_82 = ctx.R5;
                uint addend_82 = 0;
                uint sum_82 = augend_82 + addend_82;
                ctx.V = (int)((augend_82 ^ sum_82) & (addend_82 ^ sum_82)) < 0;
                ctx.R1 = sum_82;
                uint bitmask_83 = ctx.R1 & ctx.R0;
                ctx.Z = bitmask_83 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 6L;
                    uint value_88 = (uint)(ctx.R0 << 20);
                    ctx.N = (int)value_88 < 0;
                    ctx.Z = value_88 == 0;
                    // C is bit 12 of R0, the last bit a 20-bit shift moves out, so with R0 = 4 it
                    // is false.
                    ctx.C = ((uint)(ctx.R0 & 4096) != 0);
                    ctx.R0 = value_88;
                    Scheduler.Cycles += 4L;
              ctx.R14 = 0x3802173u; LibRecomp.ARM7.Recomp.PushActiveCall(58728818u); Funcs.FUN_037F82EC(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728818u)) return;
                }
                L8:;
                Scheduler.Cycles += 6L;
                // Bit 1 of R5 gates the longest block, L9 through L11. When the bit is clear, the
                // goto skips the whole block, including both FUN_037FED88 calls, and R4 stays 0.
                ctx.R0 = 2u;
                uint bitmask_98 = ctx.R0 & ctx.R5;
                ctx.Z = bitmask_98 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L12;
                }
                else
                {
                    Scheduler.Cycles += 18L;
                    // A second pointer is loaded from another fixed address, and its halfword is
                    // saved at R13+8. Setting R4 = 1 marks that L24 must write that halfword back.
                    ctx.R0 = Loads.Word(58729028u);
                    ctx.R4 = 1u;
                    ctx.R0 = Loads.Halfword(ctx.R0);
                    Memory.Write32(ctx.R13 + 8, ctx.R0);
                    // The argument for FUN_037FED9C is 1 << 15 = 0x8000. C takes bit 17 of R4,
                    // which is false for 1.
                    uint value_110 = (uint)(ctx.R4 << 15);
                    ctx.N = (int)value_110 < 0;
                    ctx.Z = value_110 == 0;
                    ctx.C = ((uint)(ctx.R4 & 131072) != 0);
                    ctx.R0 = value_110;
                    Scheduler.Cycles += 4L;
              ctx.R14 = 0x3802187u; LibRecomp.ARM7.Recomp.PushActiveCall(58728838u); Funcs.FUN_037FED9C(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728838u)) return;
                }
                L9:;
                Scheduler.Cycles += 10L;
                // R6 = 64 is read again after the call, where L10 derives 64 + 192 = 256. This
                // relies on FUN_037FED88 leaving R6 as it was.
                ctx.R6 = 64u;
                // The first FUN_037FED88 call gets R0 = 64 and R1 = 0; the second, at L10, gets R0
                // = R1 = 256.
                ctx.R0 = 64u;
                uint value_125 = 0u;
                ctx.N = (int)value_125 < 0;
                ctx.Z = value_125 == 0;
                ctx.R1 = value_125;
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x3802191u; LibRecomp.ARM7.Recomp.PushActiveCall(58728848u); Funcs.FUN_037FED88(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728848u)) return;
                L10:;
                Scheduler.Cycles += 10L;
                ctx.R6 = ctx.R6 + 192u;
                ctx.R0 = ctx.R6;
                uint augend_134 = ctx.R6;
                uint addend_134 = 0;
                uint sum_134 = augend_134 + addend_134;
                ctx.N = (int)sum_134 < 0;
                ctx.Z = sum_134 == 0;
                ctx.C = sum_134 < augend_134;
                ctx.V = (int)((augend_134 ^ sum_134) & (addend_134 ^ sum_134)) < 0;
                ctx.R1 = sum_134;
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x380219Bu; LibRecomp.ARM7.Recomp.PushActiveCall(58728858u); Funcs.FUN_037FED88(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728858u)) return;
                L11:;
                Scheduler.Cycles += 6L;
                // Closes the bit-1 block with FUN_037F82EC(128). L12 is also the goto target when
                // bit 1 is clear.
                uint value_142 = 128u;
                ctx.N = (int)value_142 < 0;
                ctx.Z = value_142 == 0;
                ctx.R0 = value_142;
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x38021A1u; LibRecomp.ARM7.Recomp.PushActiveCall(58728864u); Funcs.FUN_037F82EC(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728864u)) return;
                L12:;
                Scheduler.Cycles += 8L;
                ctx.R0 = 8u;
                // Bit 3 of R5 leads to FUN_037F82EC with 8 << 17 = 0x100000. C then gets bit 15 of
                // R0, which is false for 8.
                uint augend_147 = ctx.R5;
                uint addend_147 = 0;
                uint sum_147 = augend_147 + addend_147;
                ctx.V = (int)((augend_147 ^ sum_147) & (addend_147 ^ sum_147)) < 0;
                ctx.R1 = sum_147;
                uint bitmask_148 = ctx.R1 & ctx.R0;
                ctx.Z = bitmask_148 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 6L;
                    uint value_153 = (uint)(ctx.R0 << 17);
                    ctx.N = (int)value_153 < 0;
                    ctx.Z = value_153 == 0;
                    ctx.C = ((uint)(ctx.R0 & 32768) != 0);
                    ctx.R0 = value_153;
                    Scheduler.Cycles += 4L;
              ctx.R14 = 0x38021AFu; LibRecomp.ARM7.Recomp.PushActiveCall(58728878u); Funcs.FUN_037F82EC(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728878u)) return;
                }
                L13:;
                Scheduler.Cycles += 8L;
                ctx.R0 = 16u;
                // Bit 4 of R5 leads to FUN_037F82EC with 16 << 9 = 0x2000. Unlike the earlier
                // tests, this one also updates C from the add and N from the masked value.
                uint augend_159 = ctx.R5;
                uint addend_159 = 0;
                uint sum_159 = augend_159 + addend_159;
                ctx.C = sum_159 < augend_159;
                ctx.V = (int)((augend_159 ^ sum_159) & (addend_159 ^ sum_159)) < 0;
                ctx.R1 = sum_159;
                uint bitmask_160 = ctx.R1 & ctx.R0;
                ctx.N = (int)bitmask_160 < 0;
                ctx.Z = bitmask_160 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 6L;
                    uint value_165 = (uint)(ctx.R0 << 9);
                    ctx.N = (int)value_165 < 0;
                    ctx.Z = value_165 == 0;
                    ctx.C = ((uint)(ctx.R0 & 8388608) != 0);
                    ctx.R0 = value_165;
                    Scheduler.Cycles += 4L;
              ctx.R14 = 0x38021BDu; LibRecomp.ARM7.Recomp.PushActiveCall(58728892u); Funcs.FUN_037F82EC(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728892u)) return;
                }
                L14:;
                // No argument is set before FUN_03802094, so R0 is whatever the previous step
                // left: 16 when bit 4 was clear, otherwise the FUN_037F82EC result.
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x38021C1u; LibRecomp.ARM7.Recomp.PushActiveCall(58728896u); Funcs.FUN_03802094(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728896u)) return;
                L15:;
                Scheduler.Cycles += 8L;
                // Reloads the FUN_037FE740 result saved at R13+20 as the argument.
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x38021C7u; LibRecomp.ARM7.Recomp.PushActiveCall(58728902u); Funcs.FUN_037FE74C(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728902u)) return;
                L16:;
                Scheduler.Cycles += 16L;
                // The pointer is reloaded from the same fixed address as on entry, because R6 no
                // longer holds it after the bit-0 or bit-1 block. The halfword it points at is set
                // to 1 before FUN_037FB2AE runs, and R0 = 1 is that call's argument.
                ctx.R1 = Loads.Word(58729020u);
                ctx.R0 = Loads.Halfword(ctx.R1);
                uint value_180 = 1u;
                ctx.N = (int)value_180 < 0;
                ctx.Z = value_180 == 0;
                ctx.R0 = value_180;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x38021D3u; LibRecomp.ARM7.Recomp.PushActiveCall(58728914u); Funcs.FUN_037FB2AE(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728914u)) return;
                L17:;
                Scheduler.Cycles += 10L;
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                // FUN_03801E0C gets R0 = 0 and R1 = the FUN_03801E68 result from R13+12.
                uint value_185 = 0u;
                ctx.N = (int)value_185 < 0;
                ctx.Z = value_185 == 0;
                ctx.R0 = value_185;
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x38021DBu; LibRecomp.ARM7.Recomp.PushActiveCall(58728922u); Funcs.FUN_03801E0C(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728922u)) return;
                L18:;
                Scheduler.Cycles += 6L;
                ctx.R0 = 64u;
                // Bit 6 of R7 (the caller's R2) chooses R0 for the FUN_03801F04 call: set gives 6,
                // clear falls into L19 and gives 7. L19 and L20 are also switch targets in the
                // epilogue.
                uint bitmask_191 = ctx.R0 & ctx.R7;
                ctx.Z = bitmask_191 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 4L;
                    ctx.R0 = 6u;
                    Scheduler.Cycles += 4L;
                    goto L20;
                }
                L19:;
                Scheduler.Cycles += 2L;
                ctx.R0 = 7u;
                L20:;
                Scheduler.Cycles += 6L;
                ctx.R1 = 128u;
                // Bit 7 of R7 chooses R5 the same way: set gives 4, clear gives 5. R5 stops
                // holding the flag word here, since all of its tests are done.
                uint bitmask_202 = ctx.R1 & ctx.R7;
                ctx.Z = bitmask_202 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 4L;
                    ctx.R5 = 4u;
                    Scheduler.Cycles += 4L;
                    goto L22;
                }
                L21:;
                Scheduler.Cycles += 2L;
                ctx.R5 = 5u;
                L22:;
                Scheduler.Cycles += 6L;
                // FUN_03801F04 is called twice with R1 = 0: first with the 6/7 value in R0, then
                // at L23 with the 4/5 value copied from R5. For example, R2 = 0x40 gives calls (6,
                // 0) and then (5, 0).
                uint value_210 = 0u;
                ctx.N = (int)value_210 < 0;
                ctx.Z = value_210 == 0;
                ctx.R1 = value_210;
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x38021F9u; LibRecomp.ARM7.Recomp.PushActiveCall(58728952u); Funcs.FUN_03801F04(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728952u)) return;
                L23:;
                Scheduler.Cycles += 8L;
                uint augend_219 = ctx.R5;
                uint addend_219 = 0;
                uint sum_219 = augend_219 + addend_219;
                ctx.C = sum_219 < augend_219;
                ctx.V = (int)((augend_219 ^ sum_219) & (addend_219 ^ sum_219)) < 0;
                ctx.R0 = sum_219;
                uint value_223 = 0u;
                ctx.N = (int)value_223 < 0;
                ctx.Z = value_223 == 0;
                ctx.R1 = value_223;
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x3802201u; LibRecomp.ARM7.Recomp.PushActiveCall(58728960u); Funcs.FUN_03801F04(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728960u)) return;
                L24:;
                Scheduler.Cycles += 4L;
                // Compares R4 with 0. R4 is nonzero only when the bit-1 block ran, and in that
                // case the halfword saved at R13+8 is written back through the pointer reloaded
                // from the same fixed address.
                uint minuend_231 = ctx.R4;
                uint subtrahend_231 = 0;
                uint difference_231 = minuend_231 - subtrahend_231;
                ctx.N = (int)difference_231 < 0;
                ctx.Z = difference_231 == 0;
                ctx.C = minuend_231 >= subtrahend_231;
                ctx.V = (int)((minuend_231 ^ subtrahend_231) & (minuend_231 ^ difference_231)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 10L;
                    ctx.R1 = Loads.Word(58729028u);
                    ctx.R0 = Loads.Word(ctx.R13 + 8);
                    Memory.Write16(ctx.R1, (ushort)ctx.R0);
                }
                L25:;
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x380220Fu; LibRecomp.ARM7.Recomp.PushActiveCall(58728974u); Funcs.FUN_037FEE30(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728974u)) return;
                L26:;
                Scheduler.Cycles += 14L;
                // Stores 0 into the word at offset 32 from a pointer loaded from a fixed address,
                // then calls FUN_03801DE0 with R0 = 99.
                ctx.R0 = Loads.Word(58729032u);
                ctx.R1 = 0u;
                Memory.Write32(ctx.R0 + 32, ctx.R1);
                uint value_244 = 99u;
                ctx.N = (int)value_244 < 0;
                ctx.Z = value_244 == 0;
                ctx.R0 = value_244;
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x380221Bu; LibRecomp.ARM7.Recomp.PushActiveCall(58728986u); Funcs.FUN_03801DE0(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728986u)) return;
                L27:;
                // FUN_037FE740 is called again with no argument set here. Its result is not saved,
                // since R0 is replaced from R13+16 right after.
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x380221Fu; LibRecomp.ARM7.Recomp.PushActiveCall(58728990u); Funcs.FUN_037FE740(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728990u)) return;
                L28:;
                Scheduler.Cycles += 8L;
                // FUN_03802258 receives the FUN_0380224C result from R13+16. Then FUN_037FE74C at
                // L29 receives the FUN_037FE740 result from R13+20 once more.
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x3802225u; LibRecomp.ARM7.Recomp.PushActiveCall(58728996u); Funcs.FUN_03802258(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58728996u)) return;
                L29:;
                Scheduler.Cycles += 8L;
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                Scheduler.Cycles += 4L;
          ctx.R14 = 0x380222Bu; LibRecomp.ARM7.Recomp.PushActiveCall(58729002u); Funcs.FUN_037FE74C(ctx); LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58729002u)) return;
                L30:;
                // Writes the halfword saved at R13+4 on entry back through the first pointer,
                // replacing the 0 stored before the first call and the 1 stored at L16. The
                // halfword read just before is overwritten by the slot value.
                Scheduler.Cycles += 26L;
                ctx.R1 = Loads.Word(58729020u);
                ctx.R0 = Loads.Halfword(ctx.R1);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                // Frees the local frame, then pops R3–R7 as five sequential reads, with
                // SequentialSaving taking back part of their cost. One more word is then popped
                // into R3: the R14 saved by the prologue, which becomes the branch target, so R3
                // ends with the return address rather than its own saved value.
                ctx.R13 = (uint)(ctx.R13 + 24);
                uint tail_324 = ctx.R13;
                uint tail_address_325 = tail_324;
                ctx.R3 = Memory.Read32(tail_address_325 + 0);
                ctx.R4 = Memory.Read32(tail_address_325 + 4);
                ctx.R5 = Memory.Read32(tail_address_325 + 8);
                ctx.R6 = Memory.Read32(tail_address_325 + 12);
                ctx.R7 = Memory.Read32(tail_address_325 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tail_address_325, 5);
                ctx.R13 = (uint)(tail_324 + 20);
                uint tail_338 = ctx.R13;
                uint tail_address_339 = tail_338;
                ctx.R3 = Memory.Read32(tail_address_339 + 0);
                ctx.R13 = (uint)(tail_338 + 4);
                // Bit 0 of the target marks the instruction set state. JumpCycles is charged with
                // that bit, and the CPSR update at the end copies it into bit 5.
                uint branch_target_341 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(branch_target_341, (branch_target_341 & 1u) != 0u);
                // A target equal to the entry return address is the normal return and skips the
                // dispatch below. Any other target is handled as a jump inside or outside this
                // routine.
                if ((branch_target_341 & ~1u) != lr)
                {
                    uint call_saved_lr = ctx.R14;
                    // Targets that are known labels inside this routine continue there with the
                    // current registers, e.g. 0x38021E4 goes to L19.
                    switch (branch_target_341 & ~1u)
                    {
                        case 0x3802164: goto L7;
                        case 0x3802172: goto L8;
                        case 0x38021A0: goto L12;
                        case 0x38021AE: goto L13;
                        case 0x38021BC: goto L14;
                        case 0x38021E4: goto L19;
                        case 0x38021E6: goto L20;
                        case 0x38021F0: goto L21;
                        case 0x38021F2: goto L22;
                        case 0x380220A: goto L25;
                        default:
                            // Any other target with (target − 0x380210E) < 300, compared unsigned,
                            // lies inside this routine but not at a known label, and throws; e.g.
                            // 0x3802150 gives 66 and throws. Lower addresses wrap to large values,
                            // so 0x37FE740 goes to IndirectJump, followed by TailJump with the R14
                            // captured above and the entry return address.
                            if ((uint)(branch_target_341 & ~1u) - 0x380210Eu < 300) throw Recomp.JumpError("FUN_0380210C", 58729016u, branch_target_341);
                            Recomp.IndirectJump(ctx, branch_target_341);
                            Recomp.TailJump(ctx, call_saved_lr, lr);
                            break;
                    }
                }
                // Sets CPSR bit 5 from bit 0 of the target and keeps the other bits: a target of
                // 0x3802125 sets it and 0x3802124 clears it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((branch_target_341 & 1) << 5), 255);
            }
        }
    }
}
