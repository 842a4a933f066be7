/*
 * Runs the Thumb routine at 0x020045DC, which takes a block pointer in R0 and keeps it in R5. Its
 * work sits between FUN_02004984 and FUN_02004998, and R4 carries the former's R0 result to the
 * latter. If the word at [R5] is zero, it returns without doing anything else. Otherwise it reads
 * the pointers at R5+20 and R5+24, and for each one writes into the block the other points to.
 * When a pointer is zero, it writes into the fixed block at 0x02113DD4 instead, at offset 8 or 4.
 * It may call FUN_02004430, then zeroes [R5], [R5+28] and [R5+32]. Each of the two return paths
 * has its own epilogue that can jump back to labels inside the routine.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020045DC(RecompContext ctx)
        {
            NoteEntry(0x020045DCu);
            // The return address with bit 0 cleared is what both epilogues compare the popped LR
            // against.
            uint entryThumb = ctx.R14 & ~1u;
            // Eight resume points, one after each call, let an unwind re-enter the routine mid-way
            // without pushing the frame again.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020045E4u)) goto L_020045E4;
                if (TakePendingResume(0x020045F0u)) goto L_020045F0;
                if (TakePendingResume(0x020045F2u)) goto L_020045F2;
                if (TakePendingResume(0x02004600u)) goto L_02004600;
                if (TakePendingResume(0x02004604u)) goto L_02004604;
                if (TakePendingResume(0x0200460Eu)) goto L_0200460E;
                if (TakePendingResume(0x0200461Au)) goto L_0200461A;
                if (TakePendingResume(0x02004628u)) goto L_02004628;
            }
            Cycles += FetchCycles(0x020045C0u, 2, thumb: true) + FetchCycles(0x020045E0u, 2, thumb: true);
            NoteBlock(ctx, 0x020045DCu);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020045DCu);
            {
                // Pushes R3, R4, R5 and LR as four words from SP-16 upward, with the lowest
                // register at the lowest address.
                uint sp = ctx.R13;
                uint ea = sp - 16;
                Write32(ea, ctx.R3);
                Write32(ea + 4, ctx.R4);
                Write32(ea + 8, ctx.R5);
                Write32(ea + 12, ctx.R14);
                Cycles -= SequentialSaving(ea, 4, true);
                ctx.R13 = sp - 16;
            }
            {
                // Copies R0 into R5 with a flag-setting add of zero. The compare below overwrites
                // these flags before any branch reads them.
                uint __a = ctx.R0;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R5 = __r;
            }
            Cycles += JumpCycles(0x02004984u, false);
            ctx.R14 = 0x020045E5u;
            PushActiveCall(0x020045E4u);
            Funcs.FUN_02004984(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020045E4u)) return;
        L_020045E4:;
            Cycles += FetchCycles(0x020045E0u, 4, thumb: true);
            // R4 keeps the FUN_02004984 result. A nonzero [R5] continues at L_020045F2. A zero
            // [R5] calls FUN_02004998 with that result still in R0 and returns early.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R4 = ctx.R0;
            {
                uint __a = ctx.R1;
                uint __b = 0u;
                uint __r = __a - __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x020045F2u, true);
                goto L_020045F2;
            }
            Cycles += FetchCycles(0x020045E0u, 2, thumb: true);
            Cycles += JumpCycles(0x02004998u, false);
            ctx.R14 = 0x020045F1u;
            PushActiveCall(0x020045F0u);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020045F0u)) return;
        L_020045F0:;
            Cycles += 1 + FetchCycles(0x020045E0u, 1, thumb: true);
            // The early epilogue restores R3–R5 and reads the saved LR, releasing the 16-byte
            // frame.
            uint __pop = ctx.R13;
            uint __popA = __pop;
            ctx.R3 = Read32(__popA + 0);
            ctx.R4 = Read32(__popA + 4);
            ctx.R5 = Read32(__popA + 8);
            uint dest = Read32(__popA + 12);
            Cycles -= SequentialSaving(__popA, 4, false);
            ctx.R13 = __pop + 16;
            Cycles += JumpCycles(dest, (dest & 1) == 1);
            // Both epilogues accept the same five in-function targets. An unlisted address within
            // 0x020045DE..0x0200462F throws JumpError, tagged with the address of the pop that
            // produced it.
            if ((dest & ~1u) != entryThumb)
            {
                switch (dest & ~1u)
                {
                    case 0x020045F2u: goto L_020045F2;
                    case 0x02004600u: goto L_02004600;
                    case 0x02004604u: goto L_02004604;
                    case 0x0200460Eu: goto L_0200460E;
                    case 0x0200461Au: goto L_0200461A;
                }
                if ((dest & ~1u) is >= 0x020045DEu and <= 0x0200462Fu)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020045DC", 0x020045F0u, dest);
                uint __retLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, dest);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __retLr, entryThumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((dest & 1u) << 5), 0xff);
            // This return keeps the early path from falling through into L_020045F2.
            return;
        L_020045F2:;
            Cycles += FetchCycles(0x020045E0u, 3, thumb: true);
            // R0 = [R5+24] and only Z is updated. R0 keeps this value through L_02004604 and
            // L_0200460E as the value written there.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x02004600u, true);
            }
            else
            {
                Cycles += FetchCycles(0x020045E0u, 4, thumb: true);
                // When [R5+24] is zero, the value at [R5+20] goes to the word at 0x02113DD4+8, and
                // R0 stays zero for the next step.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 20);
                // Charges the load of the 0x02113DD4 literal from 0x0200462C.
                Cycles += ReadWordCycles(0x0200462Cu);
                ctx.R1 = 0x02113DD4u;
                Write32(ctx.R1 + 8, ctx.R2);
                Cycles += JumpCycles(0x02004604u, true);
                goto L_02004604;
            }
        L_02004600:;
            Cycles += FetchCycles(0x02004600u, 2, thumb: true);
            // When R0 = [R5+24] is nonzero, the word at offset 20 of that block gets [R5+20].
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 20);
            Write32(ctx.R0 + 20, ctx.R1);
        L_02004604:;
            Cycles += FetchCycles(0x02004600u, 3, thumb: true);
            // R1 = [R5+20]. If it is nonzero, its offset 24 gets R0, the [R5+24] value, which may
            // be zero.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 20);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x0200460Eu, true);
            }
            else
            {
                Cycles += FetchCycles(0x02004600u, 2, thumb: true);
                Write32(ctx.R1 + 24, ctx.R0);
                Cycles += JumpCycles(0x0200461Au, true);
                goto L_0200461A;
            }
        L_0200460E:;
            Cycles += FetchCycles(0x02004600u, 4, thumb: true);
            Cycles += ReadWordCycles(0x0200462Cu);
            ctx.R1 = 0x02113DD4u;
            {
                // Compares R0 with zero before the store. Write32 leaves the flags alone, so the
                // branch after it still sees this result.
                uint __a = ctx.R0;
                uint __b = 0u;
                uint __r = __a - __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            // The word at 0x02113DD4+4 gets [R5+24]. Only a nonzero value leads to FUN_02004430,
            // called with R0 = that value and R1 = 0x02113DD4.
            Write32(ctx.R1 + 4, ctx.R0);
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x0200461Au, true);
            }
            else
            {
                Cycles += FetchCycles(0x02004600u, 2, thumb: true);
                Cycles += JumpCycles(0x02004430u, true);
                ctx.R14 = 0x0200461Bu;
                PushActiveCall(0x0200461Au);
                Funcs.FUN_02004430(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0200461Au)) return;
            }
        L_0200461A:;
            Cycles += FetchCycles(0x02004600u, 3, thumb: true) + FetchCycles(0x02004620u, 4, thumb: true);
            // The paths meet here. R0 is reset to 0 first, so nothing FUN_02004430 returned in R0
            // is used.
            ctx.R0 = 0u;
            Write32(ctx.R5, ctx.R0);
            Write32(ctx.R5 + 28, ctx.R0);
            Write32(ctx.R5 + 32, ctx.R0);
            {
                // Moves the FUN_02004984 result from R4 into R0 for FUN_02004998.
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            Cycles += JumpCycles(0x02004998u, false);
            ctx.R14 = 0x02004629u;
            PushActiveCall(0x02004628u);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02004628u)) return;
        L_02004628:;
            Cycles += 1 + FetchCycles(0x02004620u, 1, thumb: true);
            // The second epilogue matches the first except for the pop address given to JumpError.
            uint __pop2 = ctx.R13;
            uint __popA2 = __pop2;
            ctx.R3 = Read32(__popA2 + 0);
            ctx.R4 = Read32(__popA2 + 4);
            ctx.R5 = Read32(__popA2 + 8);
            uint dest2 = Read32(__popA2 + 12);
            Cycles -= SequentialSaving(__popA2, 4, false);
            ctx.R13 = __pop2 + 16;
            Cycles += JumpCycles(dest2, (dest2 & 1) == 1);
            if ((dest2 & ~1u) != entryThumb)
            {
                switch (dest2 & ~1u)
                {
                    case 0x020045F2u: goto L_020045F2;
                    case 0x02004600u: goto L_02004600;
                    case 0x02004604u: goto L_02004604;
                    case 0x0200460Eu: goto L_0200460E;
                    case 0x0200461Au: goto L_0200461A;
                }
                if ((dest2 & ~1u) is >= 0x020045DEu and <= 0x0200462Fu)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020045DC", 0x02004628u, dest2);
                uint __retLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, dest2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __retLr, entryThumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((dest2 & 1u) << 5), 0xff);
        }

    }
}
