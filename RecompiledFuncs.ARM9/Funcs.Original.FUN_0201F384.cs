/*
 * Fills six words of an output block at R0 from the record at R1. It scales the signed halfwords
 * at +34 and +32 by the words at +24 and +28, and combines them with the halfwords at +44 and +46.
 * The work is split into five blocks separated by four calls, alternating FUN_01FF8F7C and
 * FUN_01FF8F2C. Each call's return address doubles as a resume point, so an interrupted run can
 * re-enter after any call. R3–R11 and the link register are pushed in the first block and popped
 * in the last. R9 (record) and R10 (output) stay live in registers across every call.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        ///   Function full address = 0x0201F384. Alternative names:
        ///   <list type="bullet">
        ///     <item>FUN_0201f384</item>
        ///   </list>
        /// </summary>
        public static void FUN_0201F384(RecompContext ctx)
        {
            NoteEntry(0x0201F384);
            uint savedReturn = ctx.R14 & ~1u;
            // resumePoint is -1 unless a pending resume matches one of the four return addresses
            // below, in which case it is that call's index. Block k runs only while resumePoint <
            // k. Example: resuming at 0x0201F3F8 gives 1, so blocks 0 and 1 are skipped and
            // execution continues from block 2. Resuming therefore requires ctx to still hold the
            // registers this function had at that call, because R4–R11 are not reloaded.
            int resumePoint = -1;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0201F3ACu)) resumePoint = 0;
                else if (TakePendingResume(0x0201F3F8u)) resumePoint = 1;
                else if (TakePendingResume(0x0201F410u)) resumePoint = 2;
                else if (TakePendingResume(0x0201F464u)) resumePoint = 3;
            }

            if (resumePoint < 0)
            {
                Cycles += FetchCycles(0x0201F380, 7) + FetchCycles(0x0201F3A0, 3);
                NoteBlock(ctx, 0x0201F384);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x0201F384);
                uint spBase14 = ctx.R13;
                uint spNew14 = spBase14 - 40;
                Write32(spNew14, ctx.R3);
                Write32(spNew14 + 4, ctx.R4);
                Write32(spNew14 + 8, ctx.R5);
                Write32(spNew14 + 12, ctx.R6);
                Write32(spNew14 + 16, ctx.R7);
                Write32(spNew14 + 20, ctx.R8);
                Write32(spNew14 + 24, ctx.R9);
                Write32(spNew14 + 28, ctx.R10);
                Write32(spNew14 + 32, ctx.R11);
                Write32(spNew14 + 36, ctx.R14);
                // Only the first block pushes the frame and moves R13 down by 40; later blocks
                // assume it is already in place.
                Cycles -= SequentialSaving(spNew14, 10, true);
                ctx.R13 = spBase14 - 40;
                // R9 keeps the record pointer and R10 the output pointer for the rest of the
                // function. R8 and R11 keep the halfwords at +44 and +46 shifted left by 12, which
                // are passed swapped to the two FUN_01FF8F7C calls.
                ctx.R9 = ctx.R1;
                ctx.R2 = Halfword(ctx.R9 + 44);
                ctx.R1 = Halfword(ctx.R9 + 46);
                ctx.R10 = ctx.R0;
                ctx.R8 = ctx.R2 << 12;
                ctx.R11 = ctx.R1 << 12;
                ctx.R0 = ctx.R11;
                ctx.R1 = ctx.R8;
                Cycles += 2;
                ctx.R14 = 0x0201f3acu;

                PushActiveCall(0x0201F3ACu);
                Funcs.FUN_01FF8F7C(ctx);
                PopActiveCall();
                // If unwinding is in progress and cannot resume here, the function returns at
                // once. It leaves R13 and the pushed frame as they are.
                if (IsUnwinding && !TryResumeAt(0x0201F3ACu)) return;
            }

            if (resumePoint < 1)
            {
                Cycles += FetchCycles(0x0201F3A0, 5) + FetchCycles(0x0201F3C0, 8) + FetchCycles(0x0201F3E0, 6);
                ctx.R0 = SignedHalfword(ctx.R9 + 34);
                ctx.R3 = Word(ctx.R9 + 24);
                ctx.R5 = SignedHalfword(ctx.R9 + 32);
                ctx.R4 = Word(ctx.R9 + 28);
                // Each product is a full 64-bit signed multiply; the (int) casts sign-extend both
                // operands. The next two lines keep bits 12–43 by joining low >> 12 with high <<
                // 20. Example: 8192 × 256 = 0x200000, giving 512. With -8192, the product
                // 0xFFFFFFFF_FFE00000 gives 0x000FFE00 | 0xFFF00000 = -512.
                ulong val64_0 = (ulong)(int)ctx.R3 * (ulong)(int)ctx.R0;
                ctx.R2 = (uint)(val64_0 & 0xFFFFFFFFu);
                ctx.R1 = (uint)(val64_0 >> 32);
                ctx.R7 = ctx.R2 >> 12;
                ctx.R7 = ctx.R7 | (ctx.R1 << 20);
                ulong val64_1 = (ulong)(int)ctx.R3 * (ulong)(int)ctx.R5;
                ctx.R2 = (uint)(val64_1 & 0xFFFFFFFFu);
                ctx.R1 = (uint)(val64_1 >> 32);
                ctx.R6 = ctx.R2 >> 12;
                ctx.R6 = ctx.R6 | (ctx.R1 << 20);
                ulong val64_2 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R0;
                ctx.R3 = (uint)(val64_2 & 0xFFFFFFFFu);
                ctx.R2 = (uint)(val64_2 >> 32);
                ulong val64_3 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R5;
                ctx.R1 = (uint)(val64_3 & 0xFFFFFFFFu);
                ctx.R0 = (uint)(val64_3 >> 32);
                ctx.R5 = ctx.R3 >> 12;
                ctx.R5 = ctx.R5 | (ctx.R2 << 20);
                ctx.R4 = ctx.R1 >> 12;
                ctx.R4 = ctx.R4 | (ctx.R0 << 20);
                // Offset 0 receives (word +24 × s16 +34) >> 12 and offset 20 receives (word +28 ×
                // s16 +34) >> 12. R6 and R4 carry the matching +32 products into later blocks.
                Write32(ctx.R10, ctx.R7);
                Write32(ctx.R10 + 20, ctx.R5);
                Cycles += 2;
                ctx.R14 = 0x0201f3f8u;

                PushActiveCall(0x0201F3F8u);
                Funcs.FUN_01FF8F2C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0201F3F8u)) return;
            }

            if (resumePoint < 2)
            {
                Cycles += FetchCycles(0x0201F3E0, 2) + FetchCycles(0x0201F400, 4);

                ctx.R1 = ctx.R11;
                // R0 here is whatever FUN_01FF8F2C left in it. It is scaled by R4 and shifted
                // arithmetically right by 12, so the sign is kept in the value stored at offset 4.
                ctx.R0 = ctx.R4 * ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                Write32(ctx.R10 + 4, ctx.R0);
                ctx.R0 = ctx.R8;
                Cycles += 2;
                ctx.R14 = 0x0201f410u;
                PushActiveCall(0x0201F410u);
                Funcs.FUN_01FF8F7C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0201F410u)) return;
            }

            if (resumePoint < 3)
            {
                Cycles += FetchCycles(0x0201F400, 4) + FetchCycles(0x0201F420, 8) + FetchCycles(0x0201F440, 8) + FetchCycles(0x0201F460, 1);
                ctx.R8 = Halfword(ctx.R9 + 44);
                ctx.R2 = Halfword(ctx.R9 + 46);
                // Both halfwords are negated and shifted left by 11 to make the multipliers R11
                // and R3. R7 and R9 are reused as scratch here, since the values they held are no
                // longer needed.
                ctx.R0 = 0u - ctx.R8;
                ctx.R11 = ctx.R0 << 11;
                ulong val64_5 = (ulong)(int)ctx.R7 * (ulong)(int)ctx.R11;
                ctx.R1 = (uint)(val64_5 & 0xFFFFFFFFu);
                ctx.R0 = (uint)(val64_5 >> 32);
                ctx.R3 = 0u - ctx.R2;
                ctx.R3 = ctx.R3 << 11;
                ulong val64_6 = (ulong)(int)ctx.R5 * (ulong)(int)ctx.R3;
                ctx.R9 = (uint)(val64_6 & 0xFFFFFFFFu);
                ctx.R7 = (uint)(val64_6 >> 32);
                // The 64-bit sum (R4 × R11) + (R5 × R3) is kept as bits 8–39 and added to halfword
                // +46 << 15 to form offset 52.
                ulong val64_7 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R11 + ((ulong)ctx.R7 << 32 | ctx.R9);
                ctx.R9 = (uint)val64_7;
                ctx.R7 = (uint)(val64_7 >> 32);
                ctx.R4 = ctx.R9 >> 8;
                ctx.R4 = ctx.R4 | (ctx.R7 << 24);
                ctx.R2 = ctx.R4 + (ctx.R2 << 15);
                Write32(ctx.R10 + 52, ctx.R2);
                ulong val64_8 = (ulong)(int)ctx.R6 * (ulong)(int)ctx.R3;
                ctx.R3 = (uint)(val64_8 & 0xFFFFFFFFu);
                ctx.R2 = (uint)(val64_8 >> 32);
                // These lines form a 64-bit subtraction, (R7 × R11) − (R6 × R3). C is set when no
                // borrow occurs on the low word, and the high word subtracts one more when C is
                // clear. Example: a low word of 0 minus 1 clears C, so the high word drops by 1.
                // The result, bits 8–39 plus halfword +44 << 15, goes to offset 48.
                uint minuend = ctx.R1;
                uint subtrahend = ctx.R3;
                uint difference = minuend - subtrahend;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.C = minuend >= subtrahend;
                ctx.V = (int)((minuend ^ subtrahend) & (minuend ^ difference)) < 0;
                ctx.R1 = difference;
                ctx.R0 = ctx.R0 - ctx.R2 - (uint)((!ctx.C) ? 1 : 0);
                ctx.R1 = ctx.R1 >> 8;
                ctx.R1 = ctx.R1 | (ctx.R0 << 24);
                ctx.R0 = ctx.R1 + (ctx.R8 << 15);
                Write32(ctx.R10 + 48, ctx.R0);
                Cycles += 2;
                ctx.R14 = 0x0201f464u;
                PushActiveCall(0x0201F464u);
                Funcs.FUN_01FF8F2C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0201F464u)) return;
            }

            Cycles += 1 + FetchCycles(0x0201F460, 5);
            // The last FUN_01FF8F2C result is scaled by the negated R6, which still holds (word
            // +24 × s16 +32) >> 12, and stored at offset 16.
            ctx.R1 = 0u - ctx.R6;
            ctx.R0 = ctx.R1 * ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> 12);
            Write32(ctx.R10 + 16, ctx.R0);
            uint spBase88 = ctx.R13;
            uint spNew88 = spBase88;
            ctx.R3 = Read32(spNew88);
            ctx.R4 = Read32(spNew88 + 4);
            ctx.R5 = Read32(spNew88 + 8);
            ctx.R6 = Read32(spNew88 + 12);
            ctx.R7 = Read32(spNew88 + 16);
            ctx.R8 = Read32(spNew88 + 20);
            ctx.R9 = Read32(spNew88 + 24);
            ctx.R10 = Read32(spNew88 + 28);
            ctx.R11 = Read32(spNew88 + 32);
            uint value_2324 = Read32(spNew88 + 36);
            Cycles -= SequentialSaving(spNew88, 10, false);
            ctx.R13 = spBase88 + 40;
            Cycles += JumpCycles(value_2324, (value_2324 & 1) != 0);
            if ((value_2324 & ~1u) != savedReturn)
            {
                // The self-span check here covers 0x0201F386 up to 0x0201F478, the whole body of
                // this function.
                if ((value_2324 & ~1u) - 0x0201f386u < 242)
                    throw JumpError("FUN_0201F384", 0x0201f474, value_2324);
                {
                    uint rel_2328 = ctx.R14;
                    IndirectJump(ctx, value_2324);
                    TailJump(ctx, rel_2328, savedReturn);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_2324 & 1u) << 5));
            return;
        }
    }
}
