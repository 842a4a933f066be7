/*
 * Runs the Thumb routine at 0x020C51D0 for an object whose address arrives in R0 and stays in R4.
 * Helper calls fill a 72-byte stack frame. Two of its words are forced to be nonzero and two
 * others are turned into absolute values. Comparing those absolute values decides whether obj+220
 * or obj+224 receives a fixed signed constant; the other field is derived from a field difference
 * through FUN_01FF8F20, FUN_020185C8 and a rounding shift. Afterwards it calls FUN_02095118 on
 * obj+220, stores a halved value, calls the object's table entry at offset 12 and passes that
 * result to FUN_020C5080.
 */
using static RecompiledFuncs.ARM9.Funcs;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static unsafe partial class Funcs
{
public static partial class Original
{
    /// <summary>
    /// R3, R4 and R5 are saved on entry and restored at the exit, so the caller sees them
    /// unchanged. R0 carries whatever the last callee left there.
    /// </summary>
    public static void FUN_020C51D0(RecompContext ctx) {
        Recomp.NoteEntry(34361808u);
        // func_entry is the caller's return address with the Thumb bit cleared. The exit compares
        // the popped return address against it to choose between a plain return and a jump.
        uint func_entry = (uint)(ctx.R14 & ~1u);
        // When a suspended run resumes, each TakePendingResume checks one call-site address. A
        // match jumps to the label right after that call, so execution continues with the
        // registers as the callee left them.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(34361820u)) goto L_0x020c51dc;
            if (Recomp.TakePendingResume(34361836u)) goto L_0x020c51ec;
            if (Recomp.TakePendingResume(34361844u)) goto L_0x020c51f4;
            if (Recomp.TakePendingResume(34361854u)) goto L_0x020c51fe;
            if (Recomp.TakePendingResume(34361864u)) goto L_0x020c5208;
            if (Recomp.TakePendingResume(34361874u)) goto L_0x020c5212;
            if (Recomp.TakePendingResume(34361884u)) goto L_0x020c521c;
            if (Recomp.TakePendingResume(34361902u)) goto L_0x020c522e;
            if (Recomp.TakePendingResume(34361904u)) goto L_0x020c5230;
            if (Recomp.TakePendingResume(34361930u)) goto L_0x020c524a;
            if (Recomp.TakePendingResume(34361942u)) goto L_0x020c5256;
            if (Recomp.TakePendingResume(34361974u)) goto L_0x020c5276;
            if (Recomp.TakePendingResume(34361984u)) goto L_0x020c5280;
            if (Recomp.TakePendingResume(34361988u)) goto L_0x020c5284;
            if (Recomp.TakePendingResume(34362014u)) goto L_0x020c529e;
            if (Recomp.TakePendingResume(34362026u)) goto L_0x020c52aa;
            if (Recomp.TakePendingResume(34362056u)) goto L_0x020c52c8;
            if (Recomp.TakePendingResume(34362066u)) goto L_0x020c52d2;
            if (Recomp.TakePendingResume(34362090u)) goto L_0x020c52ea;
            if (Recomp.TakePendingResume(34362100u)) goto L_0x020c52f4;
        }
        // The entry block charges its fetch time before doing anything. If the count reaches the
        // next event time, pending events are handled at this entry address before any register or
        // memory is touched.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c51c0u, 6, true);
        Recomp.NoteBlock(ctx, 34361808u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 34361808u);
        }
        unchecked {
            uint orig_sp = ctx.R13;
            // Pushes R3, R4, R5 and the return address as four words below the caller's stack
            // pointer, lowest register at the lowest address. SequentialSaving then refunds part
            // of the charged cycles for the burst of stores.
            uint saved_sp = orig_sp - 16;
            Memory.Write32(saved_sp, ctx.R3);
            Memory.Write32(saved_sp + 4, ctx.R4);
            Memory.Write32(saved_sp + 8, ctx.R5);
            Memory.Write32(saved_sp + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saved_sp, 4, true);
            ctx.R13 = orig_sp - 16;
            // Reserves 72 bytes of locals. The words at offsets 0, 4, 12, 16 and 64 are read after
            // helpers received pointers into the frame; offset 24 is a buffer shared by the first
            // and last helper.
            ctx.R13 = ctx.R13 - 72;
            // Adding zero copies R0 into R4 and sets flags the way a flag-setting move does. R4
            // then holds the object address for the rest of the function.
            uint lhs = ctx.R0;
            uint sum = lhs + 0u;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (0u ^ sum)) < 0;
            ctx.R4 = sum;
            // R14 gets the call-site address with bit 0 set, so the callee returns in Thumb state.
            // The push/pop pair records the site for unwinding. If the callee starts an unwind
            // that cannot resume here, this function returns at once and skips its own epilogue.
            ctx.R0 = ctx.R13 + 24u;
            Scheduler.Cycles += 2;
            ctx.R14 = 34361821u;
            Recomp.PushActiveCall(34361820u);
            Funcs.FUN_01FF865C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34361820u)) return;
        }
    L_0x020c51dc:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c51c0u, 2, true) + CPUTiming.FetchCycles(0x020c51e0u, 6, true);
        ctx.R0 = ctx.R4;
        ctx.R1 = ctx.R4;
        // Passes obj+220, obj+204 and the frame slot at offset 12 as the three arguments to
        // FUN_01FF8FC0.
        ctx.R5 = ctx.R13 + 12u;
        unchecked {
            ctx.R0 = ctx.R0 + 220u;
            ctx.R1 = ctx.R1 + 204u;
            uint lhs = ctx.R5;
            uint sum = lhs + 0u;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (0u ^ sum)) < 0;
            ctx.R2 = sum;
            Scheduler.Cycles += 2;
            ctx.R14 = 34361837u;
            Recomp.PushActiveCall(34361836u);
            Funcs.FUN_01FF8FC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34361836u)) return;
        }
    L_0x020c51ec:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c51e0u, 4, true);
        // FUN_02095118 gets the frame base in R0 and the slot at offset 12 in R1. The words at
        // offsets 0 and 4 are read right after it returns.
        ctx.R0 = ctx.R13;
        unchecked {
            uint lhs = ctx.R5;
            uint sum = lhs + 0u;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (0u ^ sum)) < 0;
            ctx.R1 = sum;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118u, true);
        ctx.R14 = 34361845u;
        Recomp.PushActiveCall(34361844u);
        Funcs.FUN_02095118(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34361844u)) return;
    L_0x020c51f4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c51e0u, 3, true);
        // A zero word at offset 12 is replaced by 1, and offset 16 is handled the same way below.
        // Both words are later passed as the second argument of FUN_01FF8F20, so neither reaches
        // it as zero.
        ctx.R0 = Loads.Word(ctx.R13 + 12u);
        ctx.Z = ctx.R0 == 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c51feu, true);
            goto L_0x020c51fe;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c51e0u, 2, true);
        ctx.R0 = 1;
        Memory.Write32(ctx.R13 + 12u, ctx.R0);
    L_0x020c51fe:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c51e0u, 1, true) + CPUTiming.FetchCycles(0x020c5200u, 2, true);
        ctx.R0 = Loads.Word(ctx.R13 + 16u);
        ctx.Z = ctx.R0 == 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c5208u, true);
            goto L_0x020c5208;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5200u, 2, true);
        ctx.R0 = 1;
        Memory.Write32(ctx.R13 + 16u, ctx.R0);
    L_0x020c5208:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5200u, 3, true);
        // Comparing with zero leaves V clear, so N equal to V means the word is non-negative and
        // is kept. Otherwise it is negated in place, so -300 is stored back as 300. The word at
        // offset 4 gets the same treatment next.
        ctx.R0 = Loads.Word(ctx.R13);
        unchecked {
            ctx.N = (int)((uint)ctx.R0) < (int)((uint)(0u));
            ctx.V = (int)(((uint)((uint)(ctx.R0) ^ (uint)(0u)) & (uint)((uint)(ctx.R0) ^ (uint)((uint)(ctx.R0) - (uint)(0u)))) >> 31) != 0;
        }
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c5212u, true);
            goto L_0x020c5212;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5200u, 2, true);
        unchecked {
            ctx.R0 = 0u - ctx.R0;
        }
        Memory.Write32(ctx.R13, ctx.R0);
    L_0x020c5212:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5200u, 3, true);
        ctx.R0 = Loads.Word(ctx.R13 + 4u);
        unchecked {
            ctx.N = (int)((uint)ctx.R0) < (int)((uint)(0u));
            ctx.V = (int)(((uint)((uint)(ctx.R0) ^ (uint)(0u)) & (uint)((uint)(ctx.R0) ^ (uint)((uint)(ctx.R0) - (uint)(0u)))) >> 31) != 0;
        }
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c521cu, true);
            goto L_0x020c521c;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5200u, 2, true);
        unchecked {
            ctx.R0 = 0u - ctx.R0;
        }
        Memory.Write32(ctx.R13 + 4u, ctx.R0);
    L_0x020c521c:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5200u, 2, true)
             + CPUTiming.FetchCycles(0x020c5220u, 2, true);
        // Signed compare of the two absolute values. If the word at offset 0 is less than the word
        // at offset 4 (N differs from V), control goes to the second branch at 0x020c5276;
        // otherwise this branch runs. For example, 300 against 500 takes the second branch, and
        // 500 against 300 stays here.
        ctx.R1 = Loads.Word(ctx.R13);
        ctx.R0 = Loads.Word(ctx.R13 + 4u);
        unchecked {
            ctx.N = (int)(ctx.R1 - ctx.R0) < 0;
            ctx.V = (int)(((uint)((uint)(ctx.R1) ^ (uint)(ctx.R0)) & (uint)((uint)(ctx.R1) ^ (uint)((uint)(ctx.R1) - (uint)(ctx.R0)))) >> 31) != 0;
        }
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c5276u, true);
            goto L_0x020c5276;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5220u, 3, true);
        // The sign of the word at offset 12 picks the constant for obj+220. A negative word
        // selects 4294762496, which is negative as a signed word; zero or positive selects
        // 1253376. Each constant load charges a word read at its literal address.
        ctx.R0 = Loads.Word(ctx.R13 + 12u);
        unchecked {
            ctx.N = (int)((uint)ctx.R0) < (int)((uint)(0u));
            ctx.V = (int)(((uint)((uint)(ctx.R0) ^ (uint)(0u)) & (uint)((uint)(ctx.R0) ^ (uint)((uint)(ctx.R0) - (uint)(0u)))) >> 31) != 0;
        }
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c522eu, true);
            goto L_0x020c522e;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5220u, 2, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c52f8u);
        ctx.R1 = 4294762496u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020c5230u, true);
        goto L_0x020c5230;
    L_0x020c522e:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5220u, 1, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c52fcu);
        ctx.R1 = 1253376u;
    L_0x020c5230:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5220u, 8, true)
             + CPUTiming.FetchCycles(0x020c5240u, 5, true);
        // Stores the chosen constant at obj+220, reads it back, and subtracts the word at obj+204
        // to form R0. The word at offset 12 goes in R1 for FUN_01FF8F20.
        ctx.R0 = ctx.R4;
        unchecked {
            ctx.R0 = ctx.R0 + 220u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 220u;
        }
        ctx.R1 = Loads.Word(ctx.R0);
        ctx.R0 = ctx.R4;
        unchecked {
            ctx.R0 = ctx.R0 + 204u;
        }
        ctx.R0 = Loads.Word(ctx.R0);
        unchecked {
            uint lhs = ctx.R1;
            uint rhs = ctx.R0;
            uint diff = lhs - rhs;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
            ctx.R0 = diff;
        }
        ctx.R1 = Loads.Word(ctx.R13 + 12u);
        Scheduler.Cycles += 2;
        ctx.R14 = 34361931u;
        Recomp.PushActiveCall(34361930u);
        Funcs.FUN_01FF8F20(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34361930u)) return;
    L_0x020c524a:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5240u, 6, true);
        // Builds two signed 64-bit arguments for FUN_020185C8. R2:R3 is the previous result
        // sign-extended, with R3 all ones when it is negative and zero otherwise. R0:R1 is the
        // word at offset 16 sign-extended the same way.
        unchecked {
            uint lhs = ctx.R0;
            uint sum = lhs + 0u;
            ctx.V = (int)((lhs ^ sum) & (0u ^ sum)) < 0;
            ctx.R2 = sum;
        }
        ctx.R0 = Loads.Word(ctx.R13 + 16u);
        unchecked {
            ctx.R3 = (uint)((int)ctx.R2 >> 31);
        }
        unchecked {
            uint shifted = (uint)((int)ctx.R0 >> 31);
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0u;
            ctx.C = (ctx.R0 & 0x40000000u) != 0u;
            ctx.R1 = shifted;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
        ctx.R14 = 34361943u;
        Recomp.PushActiveCall(34361942u);
        Funcs.FUN_020185C8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34361942u)) return;
    L_0x020c5256:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5240u, 5, true)
             + CPUTiming.FetchCycles(0x020c5260u, 11, true);
        // Adds 2048 (2 shifted left 10) to the 64-bit result in R0:R1, carrying into the high
        // word. It then shifts the pair right by 12, joining R3 >> 12 with the low 12 bits of R1
        // moved to the top. This rounds to the nearest multiple of 4096 before dropping the
        // fraction: 14336 becomes 16384 and then 4, while 14335 gives 3.
        ctx.R3 = 2u;
        unchecked {
            ctx.R2 = ctx.R4;
            ctx.R2 = ctx.R2 + 208u;
        }
        ctx.R5 = 0;
        ctx.R3 = ctx.R3 << 10;
        unchecked {
            uint lhs = ctx.R0;
            uint sum = lhs + ctx.R3;
            ctx.C = sum < lhs;
            ctx.R3 = sum;
            ctx.R1 = ctx.R1 + ctx.R5 + (ctx.C ? 1u : 0u);
        }
        ctx.R0 = ctx.R1 << 20;
        unchecked {
            ctx.R1 = ctx.R3 >> 12;
            ctx.R1 = ctx.R1 | ctx.R0;
        }
        // Adds the rounded value to the word at obj+208 and writes the sum to obj+224. The jump
        // then skips the second branch and joins at 0x020c52c8.
        ctx.R2 = Loads.Word(ctx.R2);
        ctx.R0 = ctx.R4;
        unchecked {
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R0 = ctx.R0 + 224u;
            Memory.Write32(ctx.R0, ctx.R1);
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020c52c8u, true);
        goto L_0x020c52c8;
    L_0x020c5276:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5260u, 3, true);
        // Mirrors the first branch with the fields swapped. The sign of the word at offset 16
        // picks the constant for obj+224: 4294762496 when negative, or 242 shifted left 12
        // (991232) when zero or positive.
        ctx.R0 = Loads.Word(ctx.R13 + 16u);
        unchecked {
            ctx.N = (int)((uint)ctx.R0) < (int)((uint)(0u));
            ctx.V = (int)(((uint)((uint)(ctx.R0) ^ (uint)(0u)) & (uint)((uint)(ctx.R0) ^ (uint)((uint)(ctx.R0) - (uint)(0u)))) >> 31) != 0;
        }
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c5280u, true);
            goto L_0x020c5280;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5260u, 2, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c52f8u);
        ctx.R1 = 4294762496u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020c5284u, true);
        goto L_0x020c5284;
    L_0x020c5280:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5280u, 2, true);
        ctx.R1 = 242u;
        ctx.R1 = ctx.R1 << 12;
    L_0x020c5284:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5280u, 13, true);
        // Writes the constant to obj+224. Then obj+224 minus obj+208 goes in R0 and the word at
        // offset 16 in R1 for FUN_01FF8F20.
        ctx.R0 = ctx.R4;
        unchecked {
            ctx.R0 = ctx.R0 + 224u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 224u;
        }
        ctx.R1 = Loads.Word(ctx.R0);
        ctx.R0 = ctx.R4;
        unchecked {
            ctx.R0 = ctx.R0 + 208u;
        }
        ctx.R0 = Loads.Word(ctx.R0);
        unchecked {
            uint lhs = ctx.R1;
            uint rhs = ctx.R0;
            uint diff = lhs - rhs;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
            ctx.R0 = diff;
        }
        ctx.R1 = Loads.Word(ctx.R13 + 16u);
        Scheduler.Cycles += 2;
        ctx.R14 = 34362015u;
        Recomp.PushActiveCall(34362014u);
        Funcs.FUN_01FF8F20(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34362014u)) return;
    L_0x020c529e:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c5280u, 1, true) + CPUTiming.FetchCycles(0x020c52a0u, 5, true);
        unchecked {
            uint lhs = ctx.R0;
            uint sum = lhs + 0u;
            ctx.V = (int)((lhs ^ sum) & (0u ^ sum)) < 0;
            ctx.R2 = sum;
        }
        ctx.R0 = Loads.Word(ctx.R13 + 12u);
        unchecked {
            ctx.R3 = (uint)((int)ctx.R2 >> 31);
        }
        unchecked {
            uint shifted = (uint)((int)ctx.R0 >> 31);
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0u;
            ctx.C = (ctx.R0 & 0x40000000u) != 0u;
            ctx.R1 = shifted;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
        ctx.R14 = 34362027u;
        Recomp.PushActiveCall(34362026u);
        Funcs.FUN_020185C8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34362026u)) return;
    L_0x020c52aa:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c52a0u, 11, true)
             + CPUTiming.FetchCycles(0x020c52c0u, 4, true);
        // Applies the same 2048 add and 12-bit shift as the first branch. Here the base is obj+204
        // and the result lands at obj+220, so either path leaves both obj+220 and obj+224 freshly
        // written.
        ctx.R3 = 2u;
        unchecked {
            ctx.R2 = ctx.R4;
            ctx.R2 = ctx.R2 + 204u;
        }
        ctx.R5 = 0;
        ctx.R3 = ctx.R3 << 10;
        unchecked {
            uint lhs = ctx.R0;
            uint sum = lhs + ctx.R3;
            ctx.C = sum < lhs;
            ctx.R3 = sum;
            ctx.R1 = ctx.R1 + ctx.R5 + (ctx.C ? 1u : 0u);
        }
        ctx.R0 = ctx.R1 << 20;
        unchecked {
            ctx.R1 = ctx.R3 >> 12;
            ctx.R1 = ctx.R1 | ctx.R0;
        }
        ctx.R2 = Loads.Word(ctx.R2);
        ctx.R0 = ctx.R4;
        unchecked {
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R0 = ctx.R0 + 220u;
            Memory.Write32(ctx.R0, ctx.R1);
        }
    L_0x020c52c8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c52c0u, 5, true);
        ctx.R1 = ctx.R4;
        ctx.R0 = ctx.R13 + 60u;
        unchecked {
            uint lhs = ctx.R1;
            uint sum = lhs + 220u;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (220u ^ sum)) < 0;
            ctx.R1 = sum;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118u, true);
        ctx.R14 = 34362067u;
        Recomp.PushActiveCall(34362066u);
        Funcs.FUN_02095118(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34362066u)) return;
    L_0x020c52d2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c52c0u, 7, true)
             + CPUTiming.FetchCycles(0x020c52e0u, 5, true);
        // Halves the word at offset 64, rounding toward zero. Adding the sign bit before the
        // arithmetic shift turns -5 into -4 and then -2, where a plain shift would give -3. Adding
        // 2 << 14 (32768) gives the value stored at offset 68.
        ctx.R1 = Loads.Word(ctx.R13 + 64u);
        ctx.R0 = ctx.R1 >> 31;
        unchecked {
            ctx.R0 = ctx.R1 + ctx.R0;
        }
        ctx.R1 = (uint)((int)ctx.R0 >> 1);
        ctx.R0 = 2u;
        ctx.R0 = ctx.R0 << 14;
        unchecked {
            ctx.R0 = ctx.R1 + ctx.R0;
        }
        Memory.Write32(ctx.R13 + 68u, ctx.R0);
        unchecked {
            uint lhs = ctx.R4;
            uint sum = lhs + 0u;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (0u ^ sum)) < 0;
            ctx.R0 = sum;
        }
        // Calls through the object's own table: the object's first word points to a table, and
        // that table's word at offset 12 is the target. LookupFunc resolves the address at run
        // time with R0 still the object. Bit 0 of the target selects Thumb or ARM jump timing.
        ctx.R1 = Loads.Word(ctx.R0);
        ctx.R1 = Loads.Word(ctx.R1 + 12u);
        unchecked {
            uint target = ctx.R1;
            ctx.R14 = 34362091u;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 34362091u;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34362090u)) return;
        }
    L_0x020c52ea:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c52e0u, 5, true);
        // The indirect call's return value becomes the second argument to FUN_020C5080. R0 holds
        // the object and R2 the buffer at offset 24, the one first passed to FUN_01FF865C.
        ctx.R1 = ctx.R0;
        unchecked {
            uint lhs = ctx.R4;
            uint sum = lhs + 0u;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (0u ^ sum)) < 0;
            ctx.R0 = sum;
        }
        ctx.R2 = ctx.R13 + 24u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020c5080u, true);
        ctx.R14 = 34362101u;
        Recomp.PushActiveCall(34362100u);
        Funcs.FUN_020C5080(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34362100u)) return;
    L_0x020c52f4:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020c52e0u, 2, true);
        unchecked {
            // Releases the 72-byte locals, then pops R3, R4, R5 and the return address from the
            // four words saved on entry. The stack pointer ends just past them, where the caller
            // left it.
            ctx.R13 = ctx.R13 + 72u;
            uint restored_sp = ctx.R13;
            ctx.R3 = Memory.Read32(restored_sp);
            ctx.R4 = Memory.Read32(restored_sp + 4u);
            ctx.R5 = Memory.Read32(restored_sp + 8u);
            uint ret_addr = Memory.Read32(restored_sp + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(restored_sp, 4, false);
            ctx.R13 = restored_sp + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1u) != 0u);
            // A popped address other than the one the function was entered with means the stack
            // held a different target. Addresses matching a label inside this function are jumped
            // to directly. Any other address is handed to IndirectJump, followed by TailJump with
            // the current R14 and the entry address.
            if ((ret_addr & ~1u) != func_entry) {
                switch (ret_addr & ~1u) {
                    case 34361854u: goto L_0x020c51fe;
                    case 34361864u: goto L_0x020c5208;
                    case 34361874u: goto L_0x020c5212;
                    case 34361884u: goto L_0x020c521c;
                    case 34361902u: goto L_0x020c522e;
                    case 34361904u: goto L_0x020c5230;
                    case 34361974u: goto L_0x020c5276;
                    case 34361984u: goto L_0x020c5280;
                    case 34361988u: goto L_0x020c5284;
                    case 34362056u: goto L_0x020c52c8;
                    case 34362090u: goto L_0x020c52ea;
                }
                // The unsigned subtraction lets one compare cover 34361810 up to 34362111, since
                // lower addresses wrap to large values and fail it. An address in that span that
                // matched no label throws.
                if ((ret_addr & ~1u) - 34361810u < 302u) {
                    throw Recomp.JumpError("FUN_020C51D0", 34362102u, ret_addr);
                }
                uint saved_lr = ctx.R14;
                Recomp.IndirectJump(ctx, ret_addr);
                Recomp.TailJump(ctx, saved_lr, func_entry);
            }
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address, so the caller
            // resumes in the right instruction set.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ret_addr & 1u) << 5, 255);
        }
    }

}
}
