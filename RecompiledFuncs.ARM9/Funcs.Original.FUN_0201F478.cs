/*
 * Fills six words of an output block at R0 from the record at R1, following the same five-block,
 * four-call resume pattern as FUN_0201F384. Unlike that function, it uses the signed halfwords at
 * +34 and +32 directly rather than scaling them by the words at +24 and +28. R5 holds the record
 * and R6 the output across every call. R3–R9 and the link register form a 32-byte frame pushed in
 * the first block and popped in the last.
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
        ///   Function full address = 0x0201F478. Alternative names:
        ///   <list type="bullet">
        ///     <item>FUN_0201f478</item>
        ///   </list>
        /// </summary>
        public static void FUN_0201F478(RecompContext ctx)
        {
            NoteEntry(0x0201F478);
            uint savedReturn = ctx.R14 & ~1u;
            int resumePoint = -1;
            if (HasPendingResume)
            {
                // The first matching return address picks the block to resume after. Blocks whose
                // index is not greater than resumePoint are skipped, and R4–R7 must still hold
                // their values from that point.
                if (TakePendingResume(0x0201F4A0u)) resumePoint = 0;
                else if (TakePendingResume(0x0201F4B0u)) resumePoint = 1;
                else if (TakePendingResume(0x0201F4CCu)) resumePoint = 2;
                else if (TakePendingResume(0x0201F528u)) resumePoint = 3;
            }

            if (resumePoint < 0)
            {
                Cycles += FetchCycles(0x0201F460, 2) + FetchCycles(0x0201F480, 8);
                NoteBlock(ctx, 0x0201F478);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x0201F478);
                uint spBase14 = ctx.R13;
                uint spNew14 = spBase14 - 32;
                Write32(spNew14, ctx.R3);
                Write32(spNew14 + 4, ctx.R4);
                Write32(spNew14 + 8, ctx.R5);
                Write32(spNew14 + 12, ctx.R6);
                Write32(spNew14 + 16, ctx.R7);
                Write32(spNew14 + 20, ctx.R8);
                Write32(spNew14 + 24, ctx.R9);
                Write32(spNew14 + 28, ctx.R14);
                Cycles -= SequentialSaving(spNew14, 8, true);
                ctx.R13 = spBase14 - 32;
                // R4 and R7 take the halfwords at +44 and +46 shifted left by 12. They are passed
                // as R1/R0 to the first FUN_01FF8F7C call and in swapped order to the second.
                ctx.R5 = ctx.R1;
                ctx.R2 = Halfword(ctx.R5 + 44);
                ctx.R1 = Halfword(ctx.R5 + 46);
                ctx.R6 = ctx.R0;
                ctx.R4 = ctx.R2 << 12;
                ctx.R7 = ctx.R1 << 12;
                ctx.R0 = ctx.R7;
                ctx.R1 = ctx.R4;
                Cycles += 2;
                ctx.R14 = 0x0201f4a0u;

                PushActiveCall(0x0201F4A0u);
                Funcs.FUN_01FF8F7C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0201F4A0u)) return;
            }

            if (resumePoint < 1)
            {
                Cycles += FetchCycles(0x0201F4A0, 4);

                ctx.R0 = SignedHalfword(ctx.R5 + 34);
                // Offsets 0 and 20 both get the sign-extended halfword at +34 unchanged.
                Write32(ctx.R6, ctx.R0);
                Write32(ctx.R6 + 20, ctx.R0);
                Cycles += 2;
                ctx.R14 = 0x0201f4b0u;

                PushActiveCall(0x0201F4B0u);
                Funcs.FUN_01FF8F2C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0201F4B0u)) return;
            }

            if (resumePoint < 2)
            {
                Cycles += FetchCycles(0x0201F4A0, 4) + FetchCycles(0x0201F4C0, 3);

                ctx.R2 = SignedHalfword(ctx.R5 + 32);
                ctx.R1 = ctx.R7;
                // The value stored at offset 4 is (s16 +32 × the R0 left by FUN_01FF8F2C) with an
                // arithmetic shift right by 12. Example: 4096 × 256 gives 256.
                ctx.R0 = ctx.R2 * ctx.R0;
                ctx.R2 = ctx.R0;
                ctx.R2 = (uint)((int)ctx.R2 >> 12);
                ctx.R0 = ctx.R4;
                Write32(ctx.R6 + 4, ctx.R2);
                Cycles += 2;
                ctx.R14 = 0x0201f4ccu;

                PushActiveCall(0x0201F4CCu);
                Funcs.FUN_01FF8F7C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0201F4CCu)) return;
            }

            if (resumePoint < 3)
            {
                Cycles += FetchCycles(0x0201F4C0, 5) + FetchCycles(0x0201F4E0, 8) + FetchCycles(0x0201F500, 8) + FetchCycles(0x0201F520, 2);

                ctx.R0 = Halfword(ctx.R5 + 46);
                ctx.R1 = Halfword(ctx.R5 + 44);
                ctx.R12 = SignedHalfword(ctx.R5 + 34);
                // R9 and R14 become the negated halfwords shifted left by 11. R14 can hold a
                // temporary because the return address was pushed at entry and is popped from the
                // stack at the end.
                ctx.R2 = 0u - ctx.R0;
                ctx.R9 = ctx.R2 << 11;
                ctx.R4 = SignedHalfword(ctx.R5 + 32);
                ctx.R2 = 0u - ctx.R1;
                ctx.R14 = ctx.R2 << 11;
                ulong val64_0 = (ulong)(int)ctx.R12 * (ulong)(int)ctx.R14;
                ctx.R8 = (uint)(val64_0 & 0xFFFFFFFFu);
                ctx.R7 = (uint)(val64_0 >> 32);
                ulong val64_1 = (ulong)(int)ctx.R12 * (ulong)(int)ctx.R9;
                ctx.R3 = (uint)(val64_1 & 0xFFFFFFFFu);
                ctx.R2 = (uint)(val64_1 >> 32);
                // Here the multiply-accumulate (s16 +32 × R14) + (s16 +34 × R9) is kept as the
                // 64-bit pair R2:R3. Its bits 8–39 plus halfword +46 << 15 become offset 52.
                ulong val64_2 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R14 + ((ulong)ctx.R2 << 32 | ctx.R3);
                ctx.R3 = (uint)val64_2;
                ctx.R2 = (uint)(val64_2 >> 32);
                ulong val64_3 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R9;
                ctx.R14 = (uint)(val64_3 & 0xFFFFFFFFu);
                ctx.R12 = (uint)(val64_3 >> 32);
                // This is a 64-bit subtraction of (s16 +32 × R9) from (s16 +34 × R14), where a
                // clear C borrows one from the high word. Bits 8–39 of the difference plus
                // halfword +44 << 15 go to offset 48.
                uint minuend = ctx.R8;
                uint subtrahend = ctx.R14;
                uint difference = minuend - subtrahend;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.C = minuend >= subtrahend;
                ctx.V = (int)((minuend ^ subtrahend) & (minuend ^ difference)) < 0;
                ctx.R8 = difference;
                ctx.R4 = ctx.R7 - ctx.R12 - (uint)((!ctx.C) ? 1 : 0);
                ctx.R7 = ctx.R8 >> 8;
                ctx.R7 = ctx.R7 | (ctx.R4 << 24);
                ctx.R1 = ctx.R7 + (ctx.R1 << 15);
                Write32(ctx.R6 + 48, ctx.R1);
                ctx.R1 = ctx.R3 >> 8;
                ctx.R1 = ctx.R1 | (ctx.R2 << 24);
                ctx.R0 = ctx.R1 + (ctx.R0 << 15);
                // R0 still holds the offset 52 value when FUN_01FF8F2C is called next.
                Write32(ctx.R6 + 52, ctx.R0);
                Cycles += 2;
                ctx.R14 = 0x0201f528u;

                PushActiveCall(0x0201F528u);
                Funcs.FUN_01FF8F2C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0201F528u)) return;
            }

            Cycles += 1 + FetchCycles(0x0201F520, 6);
            ctx.R1 = SignedHalfword(ctx.R5 + 32);
            // Offset 16 receives −(s16 +32) times the last call's R0, shifted arithmetically right
            // by 12.
            ctx.R1 = 0u - ctx.R1;
            ctx.R0 = ctx.R1 * ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> 12);
            Write32(ctx.R6 + 16, ctx.R0);
            uint spBase78 = ctx.R13;
            uint spNew78 = spBase78;
            ctx.R3 = Read32(spNew78);
            ctx.R4 = Read32(spNew78 + 4);
            ctx.R5 = Read32(spNew78 + 8);
            ctx.R6 = Read32(spNew78 + 12);
            ctx.R7 = Read32(spNew78 + 16);
            ctx.R8 = Read32(spNew78 + 20);
            ctx.R9 = Read32(spNew78 + 24);
            uint value_1460 = Read32(spNew78 + 28);
            Cycles -= SequentialSaving(spNew78, 8, false);
            ctx.R13 = spBase78 + 32;
            Cycles += JumpCycles(value_1460, (value_1460 & 1) != 0);
            if ((value_1460 & ~1u) != savedReturn)
            {
                // The self-span check here covers 0x0201F47A up to 0x0201F540.
                if ((value_1460 & ~1u) - 0x0201f47au < 198)
                    throw JumpError("FUN_0201F478", 0x0201f53c, value_1460);
                {
                    uint rel_1464 = ctx.R14;
                    IndirectJump(ctx, value_1460);
                    TailJump(ctx, rel_1464, savedReturn);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_1460 & 1u) << 5));
            return;
        }
    }
}
