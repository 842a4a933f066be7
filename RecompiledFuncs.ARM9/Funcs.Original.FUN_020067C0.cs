/*
 * Copies a zero-terminated byte string from the address in R2 to the address in R0. It stops at
 * the first zero byte or after min(R1 - 1, R3) bytes, compared as signed values, then writes a
 * zero terminator and returns the copied count in R0. If the copy stops before R3 bytes and the
 * source byte at that index is still non-zero, the word 1 is stored through the pointer held in
 * the first stack argument. R4 and R5 are saved on the emulated stack and restored before
 * returning through R14. Each block adds its fetch and branch cycles to the scheduler.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;

#pragma warning disable CS0162 // Unreachable code detected
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS0164 // This label has not been referenced
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020067C0(RecompContext ctx)
            {
                NoteEntry(0x020067C0);
                // The caller's return address, without its Thumb bit, marks where control goes
                // back to the caller rather than being dispatched inside this function.
                var _breakAddr = ctx.R14 & ~(uint)1;
                // entry
                if (HasPendingResume)
                {
                    // When a resume is pending, execution continues at the matching block label
                    // instead of the function start. This skips the register push.
                    if (TakePendingResume(0x020067CA)) goto L_20067CA;
                    if (TakePendingResume(0x020067CE)) goto L_20067CE;
                    if (TakePendingResume(0x020067D2)) goto L_20067D2;
                    if (TakePendingResume(0x020067DC)) goto L_20067DC;
                    if (TakePendingResume(0x020067EC)) goto L_20067EC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020067C0u, 4, true);
                NoteBlock(ctx, 0x020067C0u);
                // Pending events run only at block heads, here and at the copy-loop head
                // 0x020067CE.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020067C0u);
                uint sp = ctx.R13;
                uint addr = sp - 8;
                // R4 and R5 are pushed because the loop uses them; the matching pop near the end
                // restores them. Both words are stored at sequential addresses, so the saving is
                // subtracted from the cycle count.
                ctx.R13 = sp - 8;
                Memory.Write32(addr, ctx.R4);
                uint val = ctx.R5;
                Memory.Write32(addr + 4, val);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                // R5 becomes the copy limit, which leaves room for the terminator. For example, R1
                // = 8 and R3 = 20 give R5 = 7, because 7 < 20.
                ctx.R5 = ctx.R1 - 1;
                uint lhs = ctx.R5;
                uint rhs = ctx.R3;
                uint diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                // N != V after the subtraction means R5 < R3 as signed values, so R5 is kept;
                // otherwise R3 is the limit.
                if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020067CAu, true);
                goto L_20067CA; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020067C0u, 1, true);
                ctx.R5 = ctx.R3;
            L_20067CA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020067C0u, 2, true);
                ctx.R1 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020067D2u, true);
                goto L_20067D2;
            L_20067CE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020067C0u, 2, true);
                NoteBlock(ctx, 0x020067CEu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020067CEu);
                // Each non-zero source byte is written to the same offset in the destination, and
                // the index then advances.
                Memory.Write8(ctx.R0 + ctx.R1, (byte) ctx.R4);
                ctx.R1 = ctx.R1 + 1;
            L_20067D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020067C0u, 2, true);
                lhs = ctx.R1;
                rhs = ctx.R5;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                // The loop ends once the index reaches the limit, using a signed >= test.
                if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020067DCu, true);
                goto L_20067DC; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020067C0u, 3, true);
                // The byte is sign-extended, but only its zero test matters. The low byte is
                // stored back unchanged.
                ctx.R4 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
                ctx.Z = ctx.R4 == 0;
                if (!ctx.Z)
                {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020067CEu, true);
                goto L_20067CE;
                }
            L_20067DC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020067C0u, 2, true);
                lhs = ctx.R1;
                rhs = ctx.R3;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                // Reaching R3 counts as a full copy, so the flag is left untouched.
                if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020067ECu, true);
                goto L_20067EC; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020067E0u, 3, true);
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
                ctx.Z = ctx.R2 == 0;
                if (ctx.Z)
                {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020067ECu, true);
                goto L_20067EC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020067E0u, 3, true);
                // After the push, R13 + 8 is the caller's stack pointer, so this loads the first
                // stack argument. With R1 = 8, R3 = 20 and a source of 10 non-zero bytes, 7 bytes
                // are copied and 1 is stored here.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
                ctx.R3 = 1;
                Memory.Write32(ctx.R2, ctx.R3);
            L_20067EC:
                uint retTarget;
                do {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020067E0u, 5, true);
                ctx.R2 = 0;
                // The terminator goes at the final index, which is also the returned length.
                Memory.Write8(ctx.R0 + ctx.R1, (byte) ctx.R2);
                uint addend = ctx.R1;
                uint sum = addend + 0;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < addend;
                // Adding zero always leaves C and V clear. N and Z follow the count.
                ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
                ctx.R0 = sum;
                uint popAddr = ctx.R13;
                ctx.R4 = Memory.Read32(popAddr + 0);
                ctx.R5 = Memory.Read32(popAddr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr + 0, 2, false);
                ctx.R13 = popAddr + 8;
                retTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(retTarget, (retTarget & 1) != 0);
                // When the return goes back to the original caller, dispatch is skipped and only
                // the Thumb state is restored.
                if ((retTarget & ~(uint)1) == _breakAddr) goto Cleanup;
                switch (retTarget & ~(uint)1)
                {
                    case 0x020067CA: goto L_20067CA;
                    case 0x020067CE: goto L_20067CE;
                    case 0x020067D2: goto L_20067D2;
                    case 0x020067DC: goto L_20067DC;
                    case 0x020067EC: break;
                    default:
                        // Any other return target inside this function's range raises an error. A
                        // target outside the range is run as an indirect jump followed by a tail
                        // jump.
                        if ((retTarget & ~(uint)1) - 0x020067C2u < 0x34) throw JumpError("FUN_020067C0", 0x020067F4u, retTarget); else {
            var tailTarget = ctx.R14;
                        IndirectJump(ctx, retTarget);
                        TailJump(ctx, tailTarget, _breakAddr); }
                        break;
                }
                } while ((retTarget & ~(uint)1) == 0x020067ECu);
            // The CPSR T bit is set from bit 0 of R14, so the caller resumes in the instruction
            // set its return address names.
            Cleanup:
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | (ctx.R14 & 1U) << 5, 0xff);
            }
        }
    }
}
#pragma warning restore CS0219
#pragma warning restore CS0162
#pragma warning restore CS0164
