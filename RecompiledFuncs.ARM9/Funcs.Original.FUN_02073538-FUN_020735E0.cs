/*
 * Emulates two ARM9 Thumb routines on a RecompContext, updating its registers, flags and emulated
 * memory and adding timing costs to Scheduler.Cycles as it goes. FUN_02073538 reads a signed word
 * from a table indexed by [r0] and also reads [r0+12]. It passes each through FUN_020182C8 and
 * then FUN_02018F44 or FUN_02019174, choosing by sign. It combines the two results through further
 * calls into a 64-bit value, rounds and shifts that value, and adds it to [r0+8] in a 48-byte
 * record of the array at r2. FUN_020735E0 fills fields of the block at r2 + 576 from two fixed
 * word tables indexed by [r1+32]. Both functions can be entered part-way through when the runtime
 * holds a pending resume. Both end by comparing the popped or linked return address with the one
 * they were entered with.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps a six-word stack frame for the whole body, so r3 to r7 and the return address are
        /// restored on either exit path, at L15 or at L16.
        /// </summary>
        public static void FUN_02073538(RecompContext ctx)
        {
            // push {r3, r4, r5, r6, r7, lr}
            LibRecomp.ARM9.Recomp.NoteEntry(0x2073538);
            // The entry return address with bit 0 cleared is the normal exit target. Any other
            // address found at exit is dispatched by the checks after the pop.
            uint ___framework_restore_thumb = ctx.R14 & ~1u;
            // Each address tested here is the start of one labelled block, either just after a
            // call or a branch target. The first match jumps straight there and skips the prologue
            // and everything before that block.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2073558))
                {
                    goto __ret_L0;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2073562))
                {
                    goto __ret_L1;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2073564))
                {
                    goto __ret_L2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207356a))
                {
                    goto __ret_L3;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2073572))
                {
                    goto __ret_L4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207357e))
                {
                    goto __ret_L5;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2073588))
                {
                    goto __ret_L6;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207358a))
                {
                    goto __ret_L7;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2073590))
                {
                    goto __ret_L8;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2073598))
                {
                    goto __ret_L9;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x207359c))
                {
                    goto __ret_L10;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20735a4))
                {
                    goto __ret_L11;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20735ac))
                {
                    goto __ret_L12;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20735b8))
                {
                    goto __ret_L13;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20735d2))
                {
                    goto __ret_L14;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20735d4))
                {
                    goto __ret_L15;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20735da))
                {
                    goto __ret_L16;
                }
            }
            // Charges the fetch cost first, then lets pending scheduler events run if the cycle
            // count has reached NextEvent, before any register or memory is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073520, 4, true) + CPUTiming.FetchCycles(0x2073540, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2073538);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2073538);
            // The push stores r3, r4, r5, r6, r7 and r14 upward from SP-24, so r3 sits at the
            // lowest address and the return address at SP-4. SP is only lowered after all six
            // stores.
            uint __sp_before = ctx.R13;
            uint __addr = __sp_before - 24;
            NTRModern.ARM9.Memory.Write32(__addr, ctx.R3);
            NTRModern.ARM9.Memory.Write32((__addr + 4), ctx.R4);
            NTRModern.ARM9.Memory.Write32((__addr + 8), ctx.R5);
            NTRModern.ARM9.Memory.Write32((__addr + 12), ctx.R6);
            NTRModern.ARM9.Memory.Write32((__addr + 16), ctx.R7);
            NTRModern.ARM9.Memory.Write32((__addr + 20), ctx.R14);
            // The six stores are consecutive words, so the sequential saving is taken back from
            // the cycles charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving((__sp_before - 24), 6, true);
            ctx.R13 = (__sp_before - 24);
            // r0 must point to at least four words. [r0] is a table index, [r0+4] a record index,
            // [r0+8] a base value and [r0+12] a second signed input.
            ctx.R3 = Loads.Word(ctx.R0); // ldr r3, [r0]
            ctx.R6 = Loads.Word(ctx.R0 + 8); // ldr r6, [r0, #8]
            ctx.R3 = ctx.R3 << 2; // lsl r3, r3, #2
            // The word table at r1 is indexed by [r0]. For example [r0] = 2 gives an offset of 8,
            // so r1 becomes the word at r1+8.
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R3); // ldr r1, [r1 + r3]
            ctx.R3 = Loads.Word(ctx.R0 + 4); // ldr r3, [r0, #4]
            ctx.R4 = Loads.Word(ctx.R0 + 12); // ldr r4, [r0, #0xc]
            ctx.R0 = 48; // mov r0, #0x30
            // Records in the array at r2 are 48 bytes apart. For example [r0+4] = 3 puts r5 at
            // r2+144, and the result is written to r5+24.
            uint __result_732 = ctx.R3 * ctx.R0;
            ctx.R0 = __result_732;
            ctx.R5 = ctx.R2 + ctx.R0;
            // This is cmp r1, #0. Because the subtrahend is zero, C is always set and V always
            // cleared, so the later signed tests depend on N and Z alone.
            uint __op1_733 = ctx.R1;
            uint __op2_734 = 0;
            uint __result_735 = unchecked(__op1_733 - __op2_734);
            ctx.N = (int)__result_735 < 0;
            ctx.Z = __result_735 == 0;
            ctx.C = __op1_733 >= __op2_734;
            ctx.V = (int)((__op1_733 ^ __op2_734) & (__op1_733 ^ __result_735)) < 0;
            // A zero table word skips every call and goes to L16, which stores [r0+8] unchanged.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20735da, true);
                goto __ret_L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073540, 1, true);
            // Z is already known to be false here, so this branch is taken exactly when r1 is
            // negative. A positive r1 falls through to the next block.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2073564, true);
                goto __ret_L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073540, 3, true);
            // This is lsl #12, and C gets bit 20, the last bit shifted out. For example r1 = 3
            // gives r0 = 0x3000.
            uint __result_739 = ctx.R1 << 12; // lsl r0, r1, #0xc
            ctx.N = (int)__result_739 < 0;
            ctx.Z = __result_739 == 0;
            ctx.C = (ctx.R1 & (1 << (32 - 12))) != 0;
            ctx.R0 = __result_739;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20182c8, false);
            // The link value is the address after the call with bit 0 set, so the callee returns
            // in Thumb state. PushActiveCall records this call site until PopActiveCall.
            ctx.R14 = 0x2073559;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2073558);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee is unwinding and this site cannot take the resume, the function
            // returns at once, leaving its stack frame in place. Otherwise it goes on at the label
            // below.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2073558)) return;
        __ret_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073540, 4, true) + CPUTiming.FetchCycles(0x2073560, 1, true);
            // This is adds r1, r0, #0. It copies the FUN_020182C8 result into r1, and with a zero
            // addend V always comes out false.
            uint __op1_745 = ctx.R0;
            uint __op2_746 = 0;
            uint __result_747 = __op1_745 + __op2_746;
            ctx.V = (int)((__op1_745 ^ __result_747) & (__op2_746 ^ __result_747)) < 0;
            ctx.R1 = __result_747;
            // On the positive path the constant 0x3F000000 (0x3f shifted left by 24) goes in r0
            // and the value in r1. The negative path at L3 swaps these registers and calls
            // FUN_02019174 instead.
            ctx.R0 = 0x3f; // mov r0, #0x3f
            uint __result_749 = ctx.R0 << 24; // lsl r0, r0, #0x18
            ctx.N = (int)__result_749 < 0;
            ctx.Z = __result_749 == 0;
            ctx.C = (ctx.R0 & (1 << (32 - 24))) != 0;
            ctx.R0 = __result_749;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2018f44, false);
            ctx.R14 = 0x2073563;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2073562);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2073562)) return;
        __ret_L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073560, 1, true);
            // The positive path skips the negative-path calls and joins at L4 with the second
            // call's result in r0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2073572, true);
            goto __ret_L4;
        // This path is reached only for a negative table word. It shifts r1 the same way before
        // calling FUN_020182C8.
        __ret_L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073560, 3, true);
            uint __result_753 = ctx.R1 << 12; // lsl r0, r1, #0xc
            ctx.N = (int)__result_753 < 0;
            ctx.Z = __result_753 == 0;
            ctx.C = (ctx.R1 & (1 << (32 - 12))) != 0;
            ctx.R0 = __result_753;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20182c8, false);
            ctx.R14 = 0x207356b;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x207356a);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x207356a)) return;
        __ret_L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073560, 4, true);
            // r0 keeps the FUN_020182C8 result while r1 takes 0x3F000000 as the second argument.
            ctx.R1 = 0x3f; // mov r1, #0x3f
            uint __result_755 = ctx.R1 << 24; // lsl r1, r1, #0x18
            ctx.N = (int)__result_755 < 0;
            ctx.Z = __result_755 == 0;
            ctx.C = (ctx.R1 & (1 << (32 - 24))) != 0;
            ctx.R1 = __result_755;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2019174, false);
            ctx.R14 = 0x2073573;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2073572);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2073572)) return;
        __ret_L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073560, 3, true); // cmp r4, #0 ; mov r7, r0
            // r7 holds the first value across the later calls. It was saved by the prologue and is
            // restored at exit.
            ctx.R7 = ctx.R0;
            uint __op1_759 = ctx.R4;
            uint __op2_760 = 0;
            uint __result_761 = unchecked(__op1_759 - __op2_760);
            ctx.N = (int)__result_761 < 0;
            ctx.Z = __result_761 == 0;
            ctx.V = (int)((__op1_759 ^ __op2_760) & (__op1_759 ^ __result_761)) < 0;
            // Unlike the table word, r4 = 0 is not skipped. It takes the L7 path, calling
            // FUN_020182C8 with 0 and then FUN_02019174.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207358a, true);
                goto __ret_L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073560, 3, true);
            // The same shift is applied to r4 as was applied to r1, for example r4 = 5 gives
            // 0x5000.
            uint __result_765 = ctx.R4 << 12; // lsl r0, r4, #0xc
            ctx.N = (int)__result_765 < 0;
            ctx.Z = __result_765 == 0;
            ctx.C = (ctx.R4 & (1 << (32 - 12))) != 0;
            ctx.R0 = __result_765;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20182c8, false);
            ctx.R14 = 0x207357f;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x207357e);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x207357e)) return;
        __ret_L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073560, 1, true) + CPUTiming.FetchCycles(0x2073580, 4, true);
            uint __op1_771 = ctx.R0;
            uint __op2_772 = 0;
            uint __result_773 = __op1_771 + __op2_772;
            ctx.V = (int)((__op1_771 ^ __result_773) & (__op2_772 ^ __result_773)) < 0;
            ctx.R1 = __result_773;
            ctx.R0 = 0x3f; // mov r0, #0x3f
            uint __result_775 = ctx.R0 << 24; // lsl r0, r0, #0x18
            ctx.N = (int)__result_775 < 0;
            ctx.Z = __result_775 == 0;
            ctx.C = (ctx.R0 & (1 << (32 - 24))) != 0;
            ctx.R0 = __result_775;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2018f44, false);
            ctx.R14 = 0x2073589;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2073588);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2073588)) return;
        __ret_L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073580, 1, true);
            // The positive path for r4 joins the negative one at L9, with the second value in r0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2073598, true);
            goto __ret_L9;
        __ret_L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073580, 3, true);
            uint __result_779 = ctx.R4 << 12; // lsl r0, r4, #0xc
            ctx.N = (int)__result_779 < 0;
            ctx.Z = __result_779 == 0;
            ctx.C = (ctx.R4 & (1 << (32 - 12))) != 0;
            ctx.R0 = __result_779;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20182c8, false);
            ctx.R14 = 0x2073591;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2073590);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2073590)) return;
        __ret_L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073580, 4, true);
            ctx.R1 = 0x3f; // mov r1, #0x3f
            uint __result_781 = ctx.R1 << 24; // lsl r1, r1, #0x18
            ctx.N = (int)__result_781 < 0;
            ctx.Z = __result_781 == 0;
            ctx.C = (ctx.R1 & (1 << (32 - 24))) != 0;
            ctx.R1 = __result_781;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2019174, false);
            ctx.R14 = 0x2073599;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2073598);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2073598)) return;
        __ret_L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073580, 2, true);
            // FUN_020189D8 is called first on the value derived from [r0+12], which is still in
            // r0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20189d8, false);
            ctx.R14 = 0x207359d;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x207359c);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x207359c)) return;
        __ret_L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073580, 2, true) + CPUTiming.FetchCycles(0x20735a0, 2, true);
            // The second argument to FUN_01FF8F20 is 0x32 shifted left by 12, which is 0x32000
            // (204800).
            ctx.R1 = 0x32; // mov r1, #0x32
            uint __result_785 = ctx.R1 << 12; // lsl r1, r1, #0xc
            ctx.N = (int)__result_785 < 0;
            ctx.Z = __result_785 == 0;
            ctx.C = (ctx.R1 & (1 << (32 - 12))) != 0;
            ctx.R1 = __result_785;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x20735a5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20735a4);
            Funcs.FUN_01FF8F20(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20735a4)) return;
        __ret_L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20735a0, 4, true);
            // The FUN_01FF8F20 result is kept in r4, and r7, the value from the table word, is
            // moved into r0 for the second FUN_020189D8 call.
            ctx.R4 = ctx.R0;
            uint __op1_789 = ctx.R7;
            uint __op2_790 = 0;
            uint __result_791 = __op1_789 + __op2_790;
            ctx.N = (int)__result_791 < 0;
            ctx.Z = __result_791 == 0;
            ctx.C = __result_791 < __op1_789;
            ctx.V = (int)((__op1_789 ^ __result_791) & (__op2_790 ^ __result_791)) < 0;
            ctx.R0 = __result_791;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20189d8, false);
            ctx.R14 = 0x20735ad;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20735ac);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20735ac)) return;
        __ret_L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20735a0, 6, true);
            // Builds two sign-extended 64-bit arguments, r1:r0 from r4 and r3:r2 from the
            // FUN_020189D8 result. asr #31 gives 0 for a non-negative word and 0xFFFFFFFF for a
            // negative one.
            ctx.R2 = ctx.R0;
            ctx.R1 = (uint)((int)ctx.R4 >> 31);
            uint __op1_793 = ctx.R4;
            uint __op2_794 = 0;
            uint __result_795 = __op1_793 + __op2_794;
            ctx.V = (int)((__op1_793 ^ __result_795) & (__op2_794 ^ __result_795)) < 0;
            ctx.R0 = __result_795;
            // For asr #31 the carry is bit 30 of r2, the last bit shifted out.
            uint __result_797 = (uint)((int)ctx.R2 >> 31);
            ctx.N = (int)__result_797 < 0;
            ctx.Z = __result_797 == 0;
            ctx.C = (ctx.R2 & 0x40000000u) != 0;
            ctx.R3 = __result_797;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20185c8, false);
            ctx.R14 = 0x20735b9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20735b8);
            // The code after this call reads r0 as the low word and r1 as the high word of a
            // 64-bit result.
            Funcs.FUN_020185C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20735b8)) return;
        __ret_L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20735a0, 4, true) + CPUTiming.FetchCycles(0x20735c0, 5, true);
            // Adds 0x800 (2 shifted left by 10) to the 64-bit r1:r0 with carry into the high word.
            // For example r0 = 0xFFFFF900 and r1 = 0 give r2 = 0x100 and r1 = 1.
            ctx.R2 = 2; // mov r2, #2
            ctx.R3 = 0; // mov r3, #0
            ctx.R2 = ctx.R2 << 10; // lsl r2, r2, #0xa
            uint __op1_799 = ctx.R0;
            uint __op2_800 = ctx.R2;
            uint __result_801 = __op1_799 + __op2_800;
            ctx.C = __result_801 < __op1_799;
            ctx.R2 = __result_801;
            ctx.R1 = ctx.R1 + ctx.R3 + (uint)(ctx.C ? 1 : 0);
            // (high << 20) | (low >> 12) is the 64-bit sum shifted right by 12, truncated to 32
            // bits. The earlier 0x800 makes this round to nearest. N is bit 31 of the combined
            // word.
            ctx.R0 = ctx.R1 << 20; // lsl r0, r1, #0x14
            ctx.R1 = ctx.R2 >> 12;
            uint __result_803 = ctx.R1 | ctx.R0;
            ctx.N = (int)__result_803 < 0;
            ctx.R1 = __result_803;
            // A non-negative combined value goes to L14 for a plain arithmetic shift right by 12.
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20735d2, true);
                goto __ret_L14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20735c0, 4, true);
            // For a negative value the code negates, shifts by 12 and negates again, so the result
            // rounds toward zero. For example -0x2800 becomes 0x2800, then 2, then -2, where an
            // arithmetic shift would give -3.
            uint __op2_806 = ctx.R1;
            uint __op1_807 = 0;
            uint __result_804 = unchecked(__op1_807 - __op2_806);
            ctx.R0 = __result_804;
            uint __result_808 = (uint)((int)ctx.R0 >> 12);
            ctx.R0 = __result_808;
            uint __op2_810 = ctx.R0;
            uint __op1_811 = 0;
            uint __result_809 = unchecked(__op1_811 - __op2_810);
            ctx.R0 = __result_809;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20735d4, true);
            goto __ret_L15;
        __ret_L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20735c0, 1, true);
            // For example r1 = 0x2000 gives r0 = 2.
            uint __result_812 = (uint)((int)ctx.R1 >> 12);
            ctx.R0 = __result_812;
        __ret_L15:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20735c0, 3, true);
            // Adds the scaled value to the base [r0+8] held in r6. This relies on the calls above
            // leaving r5 and r6 as they were.
            uint __op1_814 = ctx.R6;
            uint __op2_815 = ctx.R0;
            uint __result_816 = __op1_814 + __op2_815;
            ctx.N = (int)__result_816 < 0;
            ctx.Z = __result_816 == 0;
            ctx.C = __result_816 < __op1_814;
            ctx.V = (int)((__op1_814 ^ __result_816) & (__op2_815 ^ __result_816)) < 0;
            ctx.R0 = __result_816;
            Memory.Write32((ctx.R5 + 24), ctx.R0);
            // The pop reads back the prologue's layout: r3 to r7 from SP to SP+16, the return
            // address from SP+20, and then SP rises by 24.
            uint __sp_pop = ctx.R13;
            uint __addr_pop = __sp_pop;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__addr_pop);
            ctx.R4 = NTRModern.ARM9.Memory.Read32((__addr_pop + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((__addr_pop + 8));
            ctx.R6 = NTRModern.ARM9.Memory.Read32((__addr_pop + 12));
            ctx.R7 = NTRModern.ARM9.Memory.Read32((__addr_pop + 16));
            uint __ret = NTRModern.ARM9.Memory.Read32((__addr_pop + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving((__sp_pop), 6, false);
            ctx.R13 = (__sp_pop + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1) != 0); // pop {r3, r4, r5, r6, r7, pc}
            // A return address other than the entry one means the saved slot was changed. An
            // address on one of these labels continues inside this function, and any other address
            // is passed on.
            if ((__ret & ~1u) != ___framework_restore_thumb)
            {
                if ((__ret & ~1u) == 0x2073564u) goto __ret_L2;
                else if ((__ret & ~1u) == 0x2073572u) goto __ret_L4;
                else if ((__ret & ~1u) == 0x207358au) goto __ret_L7;
                else if ((__ret & ~1u) == 0x2073598u) goto __ret_L9;
                else if ((__ret & ~1u) == 0x20735d2u) goto __ret_L14;
                else if ((__ret & ~1u) == 0x20735d4u) goto __ret_L15;
                else if ((__ret & ~1u) == 0x20735dau) goto __ret_L16;
                // The unsigned subtraction wraps addresses below 0x207353a to large values, so
                // this test covers only 0x207353a to 0x20735dd. An address there that is not a
                // label raises a jump error.
                if (((__ret & ~1u) - 0x207353au) < 0xa4) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02073538", 0x20735d8, __ret);
                uint ___tail_fx_ret2 = ctx.R14;
                // An address outside the function is run through IndirectJump, then TailJump with
                // the current r14 and the entry return address.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ___tail_fx_ret2, ___framework_restore_thumb);
            }
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address and keeps all other
            // bits, so execution continues in the state the return address asks for.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ret & 1u) << 5), 0xFF);
            return;
        // Reached directly when the table word is zero. No call runs, and no value is added to the
        // base.
        __ret_L16:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20735c0, 2, true);
            // The record field at r5+24 receives [r0+8] as it is, before the same pop as the main
            // exit.
            Memory.Write32((ctx.R5 + 24), ctx.R6);
            uint __sp_l16 = ctx.R13;
            uint __addr_l16 = __sp_l16;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__addr_l16);
            ctx.R4 = NTRModern.ARM9.Memory.Read32((__addr_l16 + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((__addr_l16 + 8));
            ctx.R6 = NTRModern.ARM9.Memory.Read32((__addr_l16 + 12));
            ctx.R7 = NTRModern.ARM9.Memory.Read32((__addr_l16 + 16));
            uint __ret_l16 = NTRModern.ARM9.Memory.Read32((__addr_l16 + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving((__sp_l16), 6, false);
            ctx.R13 = (__sp_l16 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret_l16, (__ret_l16 & 1) != 0); // pop {r3, r4, r5, r6, r7, pc}
            // Uses the same dispatch as the main exit, with this path's own error location passed
            // to JumpError.
            if ((__ret_l16 & ~1u) != ___framework_restore_thumb)
            {
                if ((__ret_l16 & ~1u) == 0x2073564u) goto __ret_L2;
                else if ((__ret_l16 & ~1u) == 0x2073572u) goto __ret_L4;
                else if ((__ret_l16 & ~1u) == 0x207358au) goto __ret_L7;
                else if ((__ret_l16 & ~1u) == 0x2073598u) goto __ret_L9;
                else if ((__ret_l16 & ~1u) == 0x20735d2u) goto __ret_L14;
                else if ((__ret_l16 & ~1u) == 0x20735d4u) goto __ret_L15;
                else if ((__ret_l16 & ~1u) == 0x20735dau) goto __ret_L16;
                if (((__ret_l16 & ~1u) - 0x207353au) < 0xa4) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02073538", 0x20735dc, __ret_l16);
                uint ___tail_fx_ret3 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret_l16);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ___tail_fx_ret3, ___framework_restore_thumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ret_l16 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// This is a leaf routine with no stack frame. It writes two or four fields of the block at
        /// r2 + 576, or none when [r1+32] is out of range.
        /// </summary>
        public static void FUN_020735E0(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x20735e0);
            // Serves the same purpose as in FUN_02073538: an unchanged LR at exit means a plain
            // return.
            uint ___framework_restore_thumb = ctx.R14 & ~1u;
            // The only resume point is the shared exit block, so a resume skips all the stores.
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(0x2073610))
            {
                goto __ret_L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20735e0, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20735e0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20735e0);
            // r0 = r2 + 576, since 9 shifted left by 6 is 576.
            ctx.R0 = 9; // mov r0, #9
            ctx.R0 = ctx.R0 << 6; // lsl r0, r0, #6
            ctx.R0 = ctx.R2 + ctx.R0;
            // [r1+32] is the signed index that drives every store below.
            ctx.R2 = Loads.Word(ctx.R1 + 32); // ldr r2, [r1, #0x20]
            uint __op1_408 = ctx.R2;
            uint __op2_409 = 0;
            uint __result_410 = __op1_408 - __op2_409;
            ctx.N = (int)__result_410 < 0;
            ctx.Z = __result_410 == 0;
            ctx.C = __op1_408 >= __op2_409;
            ctx.V = (int)((__op1_408 ^ __op2_409) & (__op1_408 ^ __result_410)) < 0;
            // N != V after comparing with zero is a signed less-than test, so a negative index
            // returns with nothing written.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2073610, true);
                goto __ret_L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20735e0, 2, true);
            uint __op1_412 = ctx.R2;
            uint __op2_413 = 12;
            uint __result_414 = unchecked(__op1_412 - __op2_413);
            ctx.N = (int)__result_414 < 0;
            ctx.Z = __result_414 == 0;
            ctx.C = __op1_412 >= __op2_413;
            ctx.V = (int)((__op1_412 ^ __op2_413) & (__op1_412 ^ __result_414)) < 0;
            // An index above 12 also returns, so only 0 to 12 reach the stores. For example 13
            // returns at once.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2073610, true);
                goto __ret_L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20735e0, 8, true) + CPUTiming.FetchCycles(0x2073600, 4, true);
            ctx.R3 = ctx.R2 << 2; // lsl r3, r2, #2
            // Charges the literal-pool read of the table address at 0x2073614 before using the
            // constant.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2073614u);
            ctx.R2 = 34495140u;
            // Reads a word at the table plus index*4. For example index 5 reads offset 20, and the
            // word is stored at r0+24.
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
            Memory.Write32((ctx.R0 + 24), ctx.R2);
            ctx.R2 = Loads.Word(ctx.R1 + 32); // ldr r2, [r1, #0x20]
            ctx.R3 = ctx.R2 << 2; // lsl r3, r2, #2
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2073618u);
            // The second table starts 48 bytes after the first, since 34495188 - 34495140 = 48.
            // Its word goes to r0+28.
            ctx.R2 = 34495188u;
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
            Memory.Write32((ctx.R0 + 28), ctx.R2);
            // The index is read from memory again here, after the two stores, rather than reused
            // from a register.
            ctx.R1 = Loads.Word(ctx.R1 + 32); // ldr r1, [r1, #0x20]
            uint __op1_431 = ctx.R1;
            uint __op2_432 = 8;
            uint __result_433 = unchecked(__op1_431 - __op2_432);
            ctx.N = (int)__result_433 < 0;
            ctx.Z = __result_433 == 0;
            ctx.C = __op1_431 >= __op2_432;
            ctx.V = (int)((__op1_431 ^ __op2_432) & (__op1_431 ^ __result_433)) < 0;
            // An index below 8 returns after the two table stores. Indexes 8 to 12 also set the
            // fields at +32 and +44.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2073610, true);
                goto __ret_L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073600, 4, true);
            // Stores 1 at r0+32. subs r1, r1, #2 then turns it into 0xFFFFFFFF (-1) for r0+44,
            // leaving N set and C clear.
            ctx.R1 = 1; // mov r1, #1
            Memory.Write32((ctx.R0 + 32), (ctx.R1));
            uint __op1_436 = ctx.R1;
            uint __op2_437 = 2;
            uint __result_438 = unchecked(__op1_436 - __op2_437);
            ctx.N = (int)__result_438 < 0;
            ctx.Z = __result_438 == 0;
            ctx.C = __op1_436 >= __op2_437;
            ctx.V = (int)((__op1_436 ^ __op2_437) & (__op1_436 ^ __result_438)) < 0;
            ctx.R1 = __result_438;
            Memory.Write32((ctx.R0 + 44), (ctx.R1));
        __ret_L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2073600, 1, true);
            // With no stack frame, the return address comes straight from r14.
            uint __ret = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1) != 0);
            if ((__ret & ~1u) != ___framework_restore_thumb)
            {
                if ((__ret & ~1u) == 0x2073610u) goto __ret_L1;
                // This range test covers 0x20735e2 to 0x207361b, the body of this function. A
                // return address there other than L1 raises a jump error.
                if (((__ret & ~1u) - 0x20735e2u) < 0x3a) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020735E0", 0x2073610, __ret);
                uint ___tail_fx_ret639 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ___tail_fx_ret639, ___framework_restore_thumb);
            }
            // r14 is used here and equals __ret on this path. Bit 0 selects Thumb or ARM state for
            // whatever runs next.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

    }
}
