/*
 * Two emulated ARM9 Thumb routines that work on one object passed in r0 and share its fields at
 * 0xAC, 0xB0, 0xC0 and 0xC4. FUN_0206F49C binary-searches a table of 8-byte entries (base at 0xC0,
 * count at 0xC4) for the key in r1. On a match it stores the word at 0xAC plus the entry's second
 * word into 0xB0, passes that value with r0+8 to FUN_0202E128, and returns 1; otherwise it returns
 * 0. FUN_0206F4FC positions r0+8 at the 0xB0 value and calls FUN_0202E19C with the halfword buffer
 * in r1, using a byte count bounded by the capacity in r2 and by FUN_0202E090. It then
 * zero-terminates the buffer, advances 0xB0, and returns whether the buffer's first halfword is
 * nonzero. Both methods charge cycles to Scheduler, run due events, and bracket each call out with
 * PushActiveCall/PopActiveCall so an unwind can resume at a labelled point.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the object in r0 and the search key in r1 and returns 1 or 0 in r0. A zero key
        /// returns 0 at once without reading the table. r4–r6 and the return address are saved on
        /// the emulated stack, and whichever of the three pop sequences ends the call restores
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_0206F49C(RecompContext ctx)
        {
            Recomp.NoteEntry(34010268U);
            // The link address held at entry, with its Thumb bit cleared. Each pop compares its
            // popped target against this value, and a match is the ordinary return path.
            uint __entryBase = ctx.R14 & ~0x1U;
            // --- Entry block ---
            if (Recomp.HasPendingResume)
            {
                // While a resume is pending, control jumps straight to the label for the saved
                // address and skips the prologue. The addresses are block starts plus the point
                // just after the FUN_0202E128 call.
                if (Recomp.TakePendingResume(34010278U)) goto _L1E4BA602;
                if (Recomp.TakePendingResume(34010290U)) goto _L1E4AB41A;
                if (Recomp.TakePendingResume(34010312U)) goto _L1E4AB498;
                if (Recomp.TakePendingResume(34010314U)) goto _L1E4AB4A0;
                if (Recomp.TakePendingResume(34010356U)) goto _L1E4BA614;
                if (Recomp.TakePendingResume(34010360U)) goto _L1E4AB668;
            }
            // The first block's cycle cost is charged before any instruction runs, so pending
            // events are handled as soon as the total reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(34010240U, 2, true) + CPUTiming.FetchCycles(34010272U, 1, true);
            Recomp.NoteBlock(ctx, 34010268U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34010268U);
            // push {r4, r5, r6, lr}
            uint __addr0 = ctx.R13;
            uint __sp0 = __addr0 - 16U;
            // Words are written in ascending order with r4 at the lowest address, and each pop
            // reads back the same four offsets.
            Memory.Write32(__sp0, ctx.R4); Memory.Write32(__sp0 + 4, ctx.R5); Memory.Write32(__sp0 + 8, ctx.R6); Memory.Write32(__sp0 + 12, ctx.R14);
            // The four-word store is credited back a saving computed by CPUTiming for consecutive
            // accesses starting at the new stack pointer.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp0, 4, true);
            ctx.R13 = __addr0 - 16U;
            // cmp r1, #0
            {
                uint __Lhs_0 = ctx.R1;
                uint __Rhs_1 = (uint)0;
                uint __Res_2 = __Lhs_0 - __Rhs_1;
                ctx.Z = __Res_2 == 0U;
                ctx.C = __Lhs_0 >= __Rhs_1;
                ctx.V = ((__Lhs_0 ^ __Rhs_1) & (__Lhs_0 ^ __Res_2)) >> 31 != 0U;
            }
            // A nonzero key goes to the search, while a key of 0 falls through and returns 0.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34010278U, true); goto _L1E4BA602; }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34010272U, 2, true);
            // mov r0, #0
            { uint __Result = (uint)0; ctx.N = (int)__Result < 0; ctx.Z = __Result == 0; ctx.R0 = __Result; }
            // pop {r4, r5, r6, pc}
            uint __spR0 = ctx.R13, __addrR0 = __spR0;
            ctx.R4 = Memory.Read32(__addrR0); ctx.R5 = Memory.Read32(__addrR0 + 4); ctx.R6 = Memory.Read32(__addrR0 + 8); uint __targetR0 = Memory.Read32(__addrR0 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addrR0, 4, false);
            ctx.R13 = __spR0 + 16U;
            Scheduler.Cycles += CPUTiming.JumpCycles(__targetR0, (__targetR0 & 1U) != 0);
            {
uint __liveEntry0 = __targetR0 & ~0x1U;
// A popped target that differs from the entry link address is first matched against this method's
// labels and entered directly. Any other address inside this method's range raises JumpError.
// Anything else runs as an indirect jump followed by a tail jump.
if (__liveEntry0 != __entryBase)
{
switch(__liveEntry0)
{
case 34010278U: goto _L1E4BA602;
case 34010290U: goto _L1E4AB41A;
case 34010312U: goto _L1E4AB498;
case 34010314U: goto _L1E4AB4A0;
case 34010360U: goto _L1E4AB668;
}
// The unsigned subtraction tests the whole range with one compare. For example, 34010300 −
// 34010270 = 30 < 0x5E throws, while an address below 34010270 wraps to a huge value and passes
// through.
if ((__liveEntry0 - 34010270U) < 0x5E) throw Recomp.JumpError("FUN_0206F49C", 0x206f4a4, __targetR0);
uint __retR0 = ctx.R14; Recomp.IndirectJump(ctx, __targetR0); Recomp.TailJump(ctx, __retR0, __entryBase);
}
}
// On a normal return the CPSR Thumb bit is taken from bit 0 of the popped return address, so the
// caller continues in its own instruction set.
ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (__targetR0 & 1) << 5, 255); return;
// Search setup: r2 is the entry count from offset 0xC4, r3 is the low index 0 and r4 is the high
// index count − 1. With a count of 1, low and high both start at 0, so the loop body never runs
// and entry 0 is checked directly.
_L1E4BA602:
Scheduler.Cycles += CPUTiming.FetchCycles(34010272U, 6, true);
// mov r2, r0
ctx.R2 = ctx.R0;
// add r2, r2, #0xc4
ctx.R2 = ctx.R2 + 196;
// ldr r2, [r2]
ctx.R2 = Loads.Word(ctx.R2);
// mov r3, #0
ctx.R3 = 0;
// sub r4, r2, #1
ctx.R4 = ctx.R2 - 1;
Scheduler.Cycles += CPUTiming.JumpCycles(34010314U, true);
goto _L1E4AB4A0;
// Loop body: mid is (low + high) shifted right arithmetically by one, and the table base is
// re-read from 0xC0 on every pass. Because entries are 8 bytes, the key sits at base + mid * 8.
_L1E4AB41A:
Scheduler.Cycles += CPUTiming.FetchCycles(34010272U, 7, true) + CPUTiming.FetchCycles(34010304U, 2, true);
Recomp.NoteBlock(ctx, 34010290U);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34010290U);
// mov r5, r0
ctx.R5 = ctx.R0;
// add r2, r3, r4
ctx.R2 = ctx.R3 + ctx.R4;
// add r5, r5, #0xc0
ctx.R5 = ctx.R5 + 192;
// asr r2, r2, #1
ctx.R2 = (uint)((int)ctx.R2 >> 1);
// ldr r6, [r5]
ctx.R6 = Loads.Word(ctx.R5);
// lsl r5, r2, #3
ctx.R5 = ctx.R2 << 3;
// ldr r5, [r6, r5]
ctx.R5 = Loads.Word(ctx.R6 + ctx.R5);
// cmp r5, r1
{
uint __Lhs_3 = ctx.R5;
uint __Rhs_4 = ctx.R1;
ctx.C = __Lhs_3 >= __Rhs_4;
}
// The unsigned compare sets C when the entry key is at or above the search key, which moves the
// upper bound down. The loop therefore narrows to the first entry whose key is not below r1,
// provided keys ascend.
if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(34010312U, true); goto _L1E4AB498; }
Scheduler.Cycles += CPUTiming.FetchCycles(34010304U, 2, true);
// add r3, r2, #1
ctx.R3 = ctx.R2 + 1;
Scheduler.Cycles += CPUTiming.JumpCycles(34010314U, true);
goto _L1E4AB4A0;
// The upper bound becomes mid rather than mid − 1, so mid stays a candidate.
_L1E4AB498:
Scheduler.Cycles += CPUTiming.FetchCycles(34010304U, 1, true);
// mov r4, r2
ctx.R4 = ctx.R2;
// Loop test: N != V is a signed low < high. Worked example with keys 10,20,30,40,50 and r1 = 30:
// from (0,4), mid 2 with key 30 sets high to 2; from (0,2), mid 1 with key 20 sets low to 2; at
// (2,2) the loop exits with low 2.
_L1E4AB4A0:
Scheduler.Cycles += CPUTiming.FetchCycles(34010304U, 2, true);
// cmp r3, r4
{
uint __Lhs_6 = ctx.R3;
uint __Rhs_7 = ctx.R4;
uint __Res_8 = __Lhs_6 - __Rhs_7;
ctx.N = (int)__Res_8 < 0;
ctx.V = ((__Lhs_6 ^ __Rhs_7) & (__Lhs_6 ^ __Res_8)) >> 31 != 0U;
}
if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34010290U, true); goto _L1E4AB41A; }
// After the loop, only the entry at the low index is checked, and it must match exactly; any
// mismatch returns 0.
Scheduler.Cycles += CPUTiming.FetchCycles(34010304U, 7, true);
// lsl r2, r3, #3
ctx.R2 = ctx.R3 << 3;
// mov r3, r0
ctx.R3 = ctx.R0;
// add r3, r3, #0xc0
ctx.R3 = ctx.R3 + 192;
// ldr r4, [r3]
ctx.R4 = Loads.Word(ctx.R3);
// ldr r3, [r4, r2]
ctx.R3 = Loads.Word(ctx.R4 + ctx.R2);
// cmp r1, r3
{
uint __Lhs_9 = ctx.R1;
uint __Rhs_10 = ctx.R3;
uint __Res_11 = __Lhs_9 - __Rhs_10;
ctx.Z = __Res_11 == 0U;
ctx.C = __Lhs_9 >= __Rhs_10;
ctx.V = ((__Lhs_9 ^ __Rhs_10) & (__Lhs_9 ^ __Res_11)) >> 31 != 0U;
}
if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34010360U, true); goto _L1E4AB668; }
// On a match, 0xB0 receives the word at 0xAC plus the entry's word at offset +4. For example,
// 0x1000 at 0xAC and 0x40 in the entry store 0x1040, and r1 carries 0x1040 into FUN_0202E128 with
// r0 + 8.
Scheduler.Cycles += CPUTiming.FetchCycles(34010304U, 2, true) + CPUTiming.FetchCycles(34010336U, 10, true);
// mov r1, r0
ctx.R1 = ctx.R0;
// add r1, r1, #0xac
ctx.R1 = ctx.R1 + 172;
// ldr r3, [r1]
ctx.R3 = Loads.Word(ctx.R1);
// add r1, r4, r2
ctx.R1 = ctx.R4 + ctx.R2;
// mov r2, r0
ctx.R2 = ctx.R0;
// ldr r1, [r1, #0x4]
ctx.R1 = Loads.Word(ctx.R1 + 4);
// add r2, r2, #0xb0
ctx.R2 = ctx.R2 + 176;
// add r1, r3, r1
ctx.R1 = ctx.R3 + ctx.R1;
// str r1, [r2]
Memory.Write32(ctx.R2, ctx.R1);
// add r0, r0, #0x8
{
uint __lhs = ctx.R0, __rhs = (uint)8;
uint __result = __lhs + __rhs;
ctx.N = (__result & 0x80000000) != 0;
ctx.Z = __result == 0;
ctx.C = __result < __lhs;
ctx.V = ((__lhs ^ __result) & (__rhs ^ __result)) >> 31 != 0;
ctx.R0 = __result;
}
Scheduler.Cycles += CPUTiming.JumpCycles(33743144U, true);
// The return address is the instruction after the call with bit 0 set for Thumb. If an unwind is
// under way and this point cannot be resumed, the method returns without running its tail.
ctx.R14 = 34010357U;
Recomp.PushActiveCall(34010356U);
Funcs.FUN_0202E128(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010356U)) { return; }
// Resume point after the call. The method returns 1 whatever FUN_0202E128 left in r0, because r0
// is overwritten here.
_L1E4BA614:
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34010336U, 2, true);
// mov r0, #1
{ uint __Result = (uint)1; ctx.N = (int)__Result < 0; ctx.Z = __Result == 0; ctx.R0 = __Result; }
// pop {r4, r5, r6, pc}
uint __spR1 = ctx.R13, __addrR1 = __spR1;
ctx.R4 = Memory.Read32(__addrR1); ctx.R5 = Memory.Read32(__addrR1 + 4); ctx.R6 = Memory.Read32(__addrR1 + 8); uint __targetR1 = Memory.Read32(__addrR1 + 12);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__addrR1, 4, false);
ctx.R13 = __spR1 + 16U;
Scheduler.Cycles += CPUTiming.JumpCycles(__targetR1, (__targetR1 & 1U) != 0);
{
uint __liveEntry1 = __targetR1 & ~0x1U;
if (__liveEntry1 != __entryBase)
{
switch(__liveEntry1)
{
case 34010278U: goto _L1E4BA602;
case 34010290U: goto _L1E4AB41A;
case 34010312U: goto _L1E4AB498;
case 34010314U: goto _L1E4AB4A0;
case 34010360U: goto _L1E4AB668;
}
if ((__liveEntry1 - 34010270U) < 0x5E) throw Recomp.JumpError("FUN_0206F49C", 0x206f4f6, __targetR1);
uint __retR1 = ctx.R14; Recomp.IndirectJump(ctx, __targetR1); Recomp.TailJump(ctx, __retR1, __entryBase);
}
}
ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (__targetR1 & 1) << 5, 255); return;
// The no-match exit returns 0 through the same pop and target dispatch as the other exits.
_L1E4AB668:
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34010336U, 2, true);
// mov r0, #0
{ uint __Result = (uint)0; ctx.N = (int)__Result < 0; ctx.Z = __Result == 0; ctx.R0 = __Result; }
// pop {r4, r5, r6, pc}
uint __spR2 = ctx.R13, __addrR2 = __spR2;
ctx.R4 = Memory.Read32(__addrR2); ctx.R5 = Memory.Read32(__addrR2 + 4); ctx.R6 = Memory.Read32(__addrR2 + 8); uint __targetR2 = Memory.Read32(__addrR2 + 12);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__addrR2, 4, false);
ctx.R13 = __spR2 + 16U;
Scheduler.Cycles += CPUTiming.JumpCycles(__targetR2, (__targetR2 & 1U) != 0);
{
uint __liveEntry2 = __targetR2 & ~0x1U;
if (__liveEntry2 != __entryBase)
{
switch(__liveEntry2)
{
case 34010278U: goto _L1E4BA602;
case 34010290U: goto _L1E4AB41A;
case 34010312U: goto _L1E4AB498;
case 34010314U: goto _L1E4AB4A0;
case 34010360U: goto _L1E4AB668;
}
if ((__liveEntry2 - 34010270U) < 0x5E) throw Recomp.JumpError("FUN_0206F49C", 0x206f4fa, __targetR2);
uint __retR2 = ctx.R14; Recomp.IndirectJump(ctx, __targetR2); Recomp.TailJump(ctx, __retR2, __entryBase);
}
}
ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (__targetR2 & 1) << 5, 255); return;
}

        /// <summary>
        /// Takes the object in r0, a halfword buffer in r1 and its capacity in halfwords in r2, and
        /// returns 0 or 1. Across its calls, r4 keeps the buffer, r5 the object, r6 the byte count
        /// and r7 the value read from 0xB0.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_0206F4FC(RecompContext ctx)
        {
            Recomp.NoteEntry(34010364U);
            uint __entryBase = ctx.R14 & ~0x1U;
            // --- Entry block ---
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34010390U)) goto _L21D6F6D0;
                if (Recomp.TakePendingResume(34010410U)) goto _L21D6F6B4;
                if (Recomp.TakePendingResume(34010412U)) goto _L21D6F680;
                if (Recomp.TakePendingResume(34010422U)) goto _L0206F536;
                if (Recomp.TakePendingResume(34010434U)) goto _L21D6F6E4;
                if (Recomp.TakePendingResume(34010450U)) goto _L21D6F718;
                if (Recomp.TakePendingResume(34010474U)) goto _L21D6F754;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34010336U, 2, true) + CPUTiming.FetchCycles(34010368U, 11, true);
            Recomp.NoteBlock(ctx, 34010364U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34010364U);
            // push {r3, r4, r5, r6, r7, lr}
            uint __addr0 = ctx.R13;
            // Six-word frame. The slot saved from r3 at [sp] is later overwritten with r2, so the
            // final pop loads r3 with the capacity rather than its entry value.
            uint __sp0 = __addr0 - 24U;
            Memory.Write32(__sp0, ctx.R3); Memory.Write32(__sp0 + 4, ctx.R4); Memory.Write32(__sp0 + 8, ctx.R5); Memory.Write32(__sp0 + 12, ctx.R6); Memory.Write32(__sp0 + 16, ctx.R7); Memory.Write32(__sp0 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp0, 6, true);
            ctx.R13 = __addr0 - 24U;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // sub r0, r2, #1
            ctx.R0 = ctx.R2 - 1;
            // lsl r6, r0, #1
            ctx.R6 = ctx.R0 << 1;
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, r0, #0xb0
            ctx.R0 = ctx.R0 + 176;
            // ldr r7, [r0]
            ctx.R7 = Loads.Word(ctx.R0);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, r0, #0x8
            ctx.R0 = ctx.R0 + 8;
            // add r4, r1, #0
            {
                // By this point r6 = (r2 − 1) * 2, the bytes of every slot but the last, and r7
                // holds the 0xB0 value. For example, r2 = 16 gives r6 = 30.
                uint __lhs_3 = ctx.R1, __rhs_4 = (uint)0;
                uint __result_5 = __lhs_3 + __rhs_4;
                ctx.N = (__result_5 & 0x80000000) != 0;
                ctx.Z = __result_5 == 0;
                ctx.C = __result_5 < __lhs_3;
                ctx.V = ((__lhs_3 ^ __result_5) & (__rhs_4 ^ __result_5)) >> 31 != 0;
                ctx.R4 = __result_5;
            }
            // str r2, [sp]
            Memory.Write32(ctx.R13, ctx.R2);
            // FUN_0202E090 is called on r5 + 8, and its r0 result minus r7 becomes the room
            // compared against r6.
            Scheduler.Cycles += CPUTiming.JumpCycles(33742992U, true);
            ctx.R14 = 34010391U;
            Recomp.PushActiveCall(34010390U);
            Funcs.FUN_0202E090(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010390U)) { return; }
            _L21D6F6D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010368U, 3, true);
            // sub r0, r0, r7
            ctx.R0 = ctx.R0 - ctx.R7;
            // cmp r6, r0
            {
                uint __Lhs_6 = ctx.R6;
                uint __Rhs_7 = ctx.R0;
                uint __Res_8 = __Lhs_6 - __Rhs_7;
                ctx.Z = __Res_8 == 0U;
                ctx.C = __Lhs_6 >= __Rhs_7;
            }
            // !C || Z is an unsigned lower-or-same test, so a request that fits keeps r6 and skips
            // the second query. For example, r6 = 30 against room 20 falls through, and r6 becomes
            // 20.
            if (!ctx.C || ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34010412U, true); goto _L21D6F680; }
            // When the request is too large, 0xB0 is re-read and FUN_0202E090 is called again; the
            // new room replaces r6 as the byte count.
            Scheduler.Cycles += CPUTiming.FetchCycles(34010368U, 2, true) + CPUTiming.FetchCycles(34010400U, 5, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, r0, #0xb0
            ctx.R0 = ctx.R0 + 176;
            // ldr r7, [r0]
            ctx.R7 = Loads.Word(ctx.R0);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, r0, #0x8
            {
                uint __lhs = ctx.R0, __rhs = (uint)8;
                uint __result = __lhs + __rhs;
                ctx.N = (__result & 0x80000000) != 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = ((__lhs ^ __result) & (__rhs ^ __result)) >> 31 != 0;
                ctx.R0 = __result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33742992U, true);
            ctx.R14 = 34010411U;
            Recomp.PushActiveCall(34010410U);
            Funcs.FUN_0202E090(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010410U)) { return; }
            _L21D6F6B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010400U, 1, true);
            // sub r6, r0, r7
            ctx.R6 = ctx.R0 - ctx.R7;
            // Both paths join with r7 holding the 0xB0 value and r6 the byte count. FUN_0202E128
            // gets r5 + 8 and that value, the same argument pair FUN_0206F49C passes after a
            // match.
            _L21D6F680:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010400U, 5, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, r0, #0x8
            ctx.R0 = ctx.R0 + 8;
            // add r1, r7, #0
            {
                uint __lhs_13 = ctx.R7, __rhs_14 = (uint)0;
                uint __result_15 = __lhs_13 + __rhs_14;
                ctx.N = (__result_15 & 0x80000000) != 0;
                ctx.Z = __result_15 == 0;
                ctx.C = __result_15 < __lhs_13;
                ctx.V = ((__lhs_13 ^ __result_15) & (__rhs_14 ^ __result_15)) >> 31 != 0;
                ctx.R1 = __result_15;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33743144U, true);
            ctx.R14 = 34010423U;
            Recomp.PushActiveCall(34010422U);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010422U)) { return; }
            _L0206F536:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010400U, 5, true) + CPUTiming.FetchCycles(34010432U, 1, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, r0, #0x8
            ctx.R0 = ctx.R0 + 8;
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // add r2, r6, #0
            {
                uint __lhs_22 = ctx.R6, __rhs_23 = (uint)0;
                uint __result_24 = __lhs_22 + __rhs_23;
                ctx.N = (__result_24 & 0x80000000) != 0;
                ctx.Z = __result_24 == 0;
                ctx.C = __result_24 < __lhs_22;
                ctx.V = ((__lhs_22 ^ __result_24) & (__rhs_23 ^ __result_24)) >> 31 != 0;
                ctx.R2 = __result_24;
            }
            // FUN_0202E19C gets r5 + 8, the buffer kept in r4 and the byte count from r6.
            Scheduler.Cycles += CPUTiming.JumpCycles(33743260U, true);
            ctx.R14 = 34010435U;
            Recomp.PushActiveCall(34010434U);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010434U)) { return; }
            // Reloads the capacity from the stack slot and writes a zero halfword into the
            // buffer's last slot, at byte offset (capacity − 1) * 2, which is 30 for a capacity of
            // 16. r6 is cleared as the default result.
            _L21D6F6E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010432U, 8, true);
            // ldr r0, [sp]
            ctx.R0 = Loads.Word(ctx.R13);
            // mov r6, #0
            ctx.R6 = 0;
            // sub r0, r0, #1
            ctx.R0 = ctx.R0 - 1;
            // lsl r0, r0, #1
            ctx.R0 = ctx.R0 << 1;
            // strh r6, [r4, r0]
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R6);
            // add r0, r4, #0
            {
                uint __lhs_28 = ctx.R4, __rhs_29 = (uint)0;
                uint __result_30 = __lhs_28 + __rhs_29;
                ctx.N = (__result_30 & 0x80000000) != 0;
                ctx.Z = __result_30 == 0;
                ctx.C = __result_30 < __lhs_28;
                ctx.V = ((__lhs_28 ^ __result_30) & (__rhs_29 ^ __result_30)) >> 31 != 0;
                ctx.R0 = __result_30;
            }
            // The buffer is passed to FUN_02025A54, and its r0 result sets how far 0xB0 advances.
            Scheduler.Cycles += CPUTiming.JumpCycles(33708628U, true);
            ctx.R14 = 34010451U;
            Recomp.PushActiveCall(34010450U);
            Funcs.FUN_02025A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34010450U)) { return; }
            // 0xB0 grows by (result + 1) * 2 bytes, so a result of 5 advances it by 12. The
            // buffer's first halfword is then tested.
            _L21D6F718:
            Scheduler.Cycles += CPUTiming.FetchCycles(34010432U, 7, true) + CPUTiming.FetchCycles(34010464U, 4, true);
            // mov r1, r5
            ctx.R1 = ctx.R5;
            // add r1, r1, #0xb0
            ctx.R1 = ctx.R1 + 176;
            // add r0, r0, #0x1
            ctx.R0 = ctx.R0 + 1;
            // ldr r1, [r1]
            ctx.R1 = Loads.Word(ctx.R1);
            // lsl r0, r0, #1
            ctx.R0 = ctx.R0 << 1;
            // add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;
            // add r5, r5, #0xb0
            ctx.R5 = ctx.R5 + 176;
            // str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);
            // ldrh r0, [r4]
            ctx.R0 = Loads.Halfword(ctx.R4);
            {
                uint __Result = ctx.R0;
                ctx.Z = __Result == 0U;
            }
            // A zero first halfword keeps r6 at 0, while a nonzero one sets it to 1.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34010474U, true); }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34010464U, 1, true);
                // mov r6, #1
                ctx.R6 = 1;
            }
            // Join and resume point where r6, either 0 or 1, becomes the return value.
            _L21D6F754:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34010464U, 2, true);
            // add r0, r6, #0
            {
                uint __lhs_37 = ctx.R6, __rhs_38 = (uint)0;
                uint __result_39 = __lhs_37 + __rhs_38;
                ctx.N = (__result_39 & 0x80000000) != 0;
                ctx.Z = __result_39 == 0;
                ctx.C = __result_39 < __lhs_37;
                ctx.V = ((__lhs_37 ^ __result_39) & (__rhs_38 ^ __result_39)) >> 31 != 0;
                ctx.R0 = __result_39;
            }
            // pop {r3, r4, r5, r6, r7, pc}
            uint __spR3 = ctx.R13, __addrR3 = __spR3;
            // r3 is restored from the slot that now holds the capacity, not from its entry value.
            ctx.R3 = Memory.Read32(__addrR3); ctx.R4 = Memory.Read32(__addrR3 + 4); ctx.R5 = Memory.Read32(__addrR3 + 8); ctx.R6 = Memory.Read32(__addrR3 + 12); ctx.R7 = Memory.Read32(__addrR3 + 16); uint __targetR3 = Memory.Read32(__addrR3 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addrR3, 6, false);
            ctx.R13 = __spR3 + 24U;
            Scheduler.Cycles += CPUTiming.JumpCycles(__targetR3, (__targetR3 & 1U) != 0);
            {
uint __liveEntry3 = __targetR3 & ~0x1U;
// Only these two labels are accepted as re-entry targets. Any other address from 34010366 up to
// 34010366 + 0x70 throws JumpError.
if (__liveEntry3 != __entryBase)
{
switch(__liveEntry3)
{
case 34010412U: goto _L21D6F680;
case 34010474U: goto _L21D6F754;
}
if ((__liveEntry3 - 34010366U) < 0x70) throw Recomp.JumpError("FUN_0206F4FC", 0x206f56c, __targetR3);
uint __retR3 = ctx.R14; Recomp.IndirectJump(ctx, __targetR3); Recomp.TailJump(ctx, __retR3, __entryBase);
}
}
ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (__targetR3 & 1) << 5, 255); return;
}
}
}
