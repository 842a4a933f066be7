/*
 * Emulates one guest routine that takes a value in R0, merges and records it in two halfwords at
 * 0x02113A00 and 0x02113A0E, and then acts only when R0 equals 0, 0x10, 0x20, 0x40 or 0x60,
 * setting or clearing bit 30 of the word at 0x04000000 and writing bytes 0x84 or 0x8C to
 * 0x04000244 through 0x04000246. All paths meet at L02002582, which reloads the stored halfword
 * into R0 and jumps to the fixed address 0x02002325. Guest registers and flags live in the shared
 * RecompContext, and Scheduler.Cycles is charged per block, with due events handled at the two
 * NoteBlock points. A pending resume can enter at any label and skip the earlier steps.
 */
using LibRecomp.ARM9;
using Storage = NTRModern.ARM9.Memory;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02002508(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x02002508u);
                // Bit 0 is cleared so the return address can be compared against the final jump
                // target. Bit 0 of R14 itself is still read at LReturn.
                uint thumbTarget = ctx.R14 & 0xFFFFFFFE;
                // Enters at the first label whose address TakePendingResume accepts. If it accepts
                // none, execution starts from the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02002524u))
                        goto L02002524;
                    if (Recomp.TakePendingResume(0x0200252au))
                        goto L0200252A;
                    if (Recomp.TakePendingResume(0x02002532u))
                        goto L02002532;
                    if (Recomp.TakePendingResume(0x02002538u))
                        goto L02002538;
                    if (Recomp.TakePendingResume(0x02002548u))
                        goto L02002548;
                    if (Recomp.TakePendingResume(0x0200254cu))
                        goto L0200254C;
                    if (Recomp.TakePendingResume(0x0200255eu))
                        goto L0200255E;
                    if (Recomp.TakePendingResume(0x02002564u))
                        goto L02002564;
                    if (Recomp.TakePendingResume(0x02002576u))
                        goto L02002576;
                    if (Recomp.TakePendingResume(0x02002580u))
                        goto L02002580;
                    if (Recomp.TakePendingResume(0x02002582u))
                        goto L02002582;
                }

                // Cycles are charged and due events handled before the first memory access of the
                // block.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002500u, 9, true);
                Recomp.NoteBlock(ctx, 0x02002508u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02002508u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200258cu);
                ctx.R1 = 0x02113A00u;
                // Example: with halfwords 0x0003 at 0x02113A00 and 0x0004 at 0x02113A0E and R0 =
                // 1, the first halfword becomes (0x0007 & ~1) = 0x0006. The second becomes 0x0001.
                // The ushort casts keep only the low 16 bits.
                ctx.R3 = Loads.Halfword(ctx.R1);
                ctx.R2 = Loads.Halfword(ctx.R1 + 14);
                ctx.R2 = (ctx.R2 | ctx.R3);
                ctx.R2 = (ctx.R2 & ~ctx.R0);
                Storage.Write16(ctx.R1, (ushort)(ctx.R2));
                Storage.Write16((ctx.R1 + 14), (ushort)(ctx.R0));
                // Signed compare of R0 with 0x20. Branching on !Z && N == V means R0 > 0x20 as a
                // signed value.
                uint lhs20 = ctx.R0;
                uint rhs20 = 0x20;
                uint res20 = lhs20 - rhs20;
                ctx.N = (int)(res20) < 0;
                ctx.Z = res20 == 0;
                ctx.V = (int)((lhs20 ^ rhs20) & (lhs20 ^ res20)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200252au, true);
                    goto L0200252A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002500u, 1, true);
                // Here R0 <= 0x20, so N == V holds only for R0 == 0x20, which takes the 0x20 path.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002564u, true);
                    goto L02002564;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002500u, 2, true);
                // Comparing with 0 never sets V, since lhs ^ res is 0. So this branch is taken for
                // positive R0 and Z for zero. A negative R0, such as 0xFFFFFFFF, falls through to
                // the exit without any writes.
                uint lhs0 = ctx.R0;
                uint rhs0 = 0x0;
                uint res0 = lhs0 - rhs0;
                ctx.N = (int)(res0) < 0;
                ctx.Z = res0 == 0;
                ctx.C = lhs0 >= rhs0;
                ctx.V = (int)((lhs0 ^ rhs0) & (lhs0 ^ res0)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002524u, true);
                    goto L02002524;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002520u, 1, true);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002576u, true);
                    goto L02002576;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002520u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002582u, true);
                goto L02002582;

            L02002524:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002520u, 2, true);
                uint lhs10 = ctx.R0;
                uint rhs10 = 0x10;
                uint res10 = lhs10 - rhs10;
                ctx.N = (int)(res10) < 0;
                ctx.Z = res10 == 0;
                ctx.C = lhs10 >= rhs10;
                ctx.V = (int)((lhs10 ^ rhs10) & (lhs10 ^ res10)) < 0;
                // Only exactly 0x10 takes the 0x10 path. Values 1 through 0x1F otherwise go
                // straight to the exit.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002538u, true);
                    goto L02002538;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002520u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002582u, true);
                goto L02002582;

            L0200252A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002520u, 2, true);
                uint lhs40 = ctx.R0;
                uint rhs40 = 0x40;
                uint res40 = lhs40 - rhs40;
                ctx.N = (int)(res40) < 0;
                ctx.Z = res40 == 0;
                ctx.C = lhs40 >= rhs40;
                ctx.V = (int)((lhs40 ^ rhs40) & (lhs40 ^ res40)) < 0;
                // Values above 0x40 go on to test for 0x60, and exactly 0x40 goes to L0200254C.
                // Values 0x21 through 0x3F exit.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002532u, true);
                    goto L02002532;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002520u, 1, true);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200254cu, true);
                    goto L0200254C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002520u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002582u, true);
                goto L02002582;

            L02002532:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002520u, 2, true);
                uint lhs60 = ctx.R0;
                uint rhs60 = 0x60;
                uint res60 = lhs60 - rhs60;
                ctx.N = (int)(res60) < 0;
                ctx.Z = res60 == 0;
                ctx.C = lhs60 >= rhs60;
                ctx.V = (int)((lhs60 ^ rhs60) & (lhs60 ^ res60)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200255eu, true);
                    goto L0200255E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002520u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002582u, true);
                goto L02002582;

            L02002538:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002520u, 4, true) + CPUTiming.FetchCycles(0x02002540u, 4, true);
                // R2 = 1 << 26 = 0x04000000 and R0 = (R2 << 4) = 0x40000000 ORed with the loaded
                // word. The write back therefore sets bit 30. C becomes bit 28 of R2, which is 0.
                ctx.R2 = 0x1;
                ctx.R2 = ctx.R2 << 26;
                ctx.R1 = Loads.Word(ctx.R2);
                uint shifted2538 = ctx.R2 << 4;
                ctx.C = ((ctx.R2 >> (32 - 4)) & 1) != 0;
                ctx.R0 = shifted2538;
                ctx.R0 = (ctx.R0 | ctx.R1);
                Storage.Write32(ctx.R2, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002590u);
                // R0 and R1 are only set up here. The byte store itself is shared at L02002548.
                ctx.R0 = 0x04000244u;
                uint mov84 = 0x84;
                ctx.N = (int)(mov84) < 0;
                ctx.Z = mov84 == 0;
                ctx.R1 = mov84;

            L02002548:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002540u, 2, true);
                // This is a second event check and resume point. Any due events are handled before
                // the byte store.
                Recomp.NoteBlock(ctx, 0x02002548u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02002548u);
                // Only the low byte of R1 is written, for example 0x84 to 0x04000244 on the 0x10
                // path.
                Storage.Write8(ctx.R0, (byte)(ctx.R1));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002582u, true);
                goto L02002582;

            L0200254C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002540u, 9, true);
                ctx.R2 = 0x1;
                ctx.R2 = ctx.R2 << 26;
                ctx.R1 = Loads.Word(ctx.R2);
                uint shifted254C = ctx.R2 << 4;
                ctx.C = ((ctx.R2 >> (32 - 4)) & 1) != 0;
                ctx.R0 = shifted254C;
                ctx.R0 = (ctx.R0 | ctx.R1);
                Storage.Write32(ctx.R2, ctx.R0);
                // The 0x40 path sets the same bit 30 and then reuses the store at L02002548 with
                // byte 0x8C at 0x04000246.
                uint mov8C = 0x8c;
                ctx.N = (int)(mov8C) < 0;
                ctx.Z = mov8C == 0;
                ctx.R1 = mov8C;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002594u);
                ctx.R0 = 0x04000246u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002548u, true);
                goto L02002548;

            L0200255E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002540u, 1, true) + CPUTiming.FetchCycles(0x02002560u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002594u);
                ctx.R0 = 0x04000246u;
                ctx.R1 = 0x8c;
                // The 0x60 path writes 0x8C to 0x04000246 and then falls into the 0x20 path, so
                // 0x60 performs both paths' writes.
                Storage.Write8(ctx.R0, (byte)(ctx.R1));

            L02002564:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002560u, 9, true);
                ctx.R2 = 0x1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002598u);
                ctx.R0 = 0x04000245u;
                ctx.R1 = 0x84;
                ctx.R2 = ctx.R2 << 26;
                // The byte store to 0x04000245 happens before the word at 0x04000000 is read.
                Storage.Write8(ctx.R0, (byte)(ctx.R1));
                ctx.R1 = Loads.Word(ctx.R2);
                uint shifted2564 = ctx.R2 << 4;
                ctx.C = ((ctx.R2 >> (32 - 4)) & 1) != 0;
                ctx.R0 = shifted2564;
                // The bit-30-set word is left in R0 and stored through R2 at L02002580.
                uint or2564 = ctx.R0 | ctx.R1;
                ctx.N = (int)(or2564) < 0;
                ctx.Z = or2564 == 0;
                ctx.R0 = or2564;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002580u, true);
                goto L02002580;

            L02002576:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002560u, 5, true);
                ctx.R2 = 0x01;
                uint shifted2576 = ctx.R2 << 26;
                // C takes bit 6 of R2 (value 1), so it is false.
                ctx.C = ((ctx.R2 >> (32 - 26)) & 1) != 0;
                ctx.R2 = shifted2576;
                ctx.R1 = Loads.Word(ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200259cu);
                // ANDing with 0xBFFFFFFF clears bit 30, the reverse of the other paths, so R0 == 0
                // turns the bit off.
                ctx.R0 = 0xBFFFFFFF;
                uint and2576 = ctx.R0 & ctx.R1;
                ctx.N = (int)(and2576) < 0;
                ctx.Z = and2576 == 0;
                ctx.R0 = and2576;

            L02002580:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002580u, 1, true);
                // On both paths that reach this store, R2 holds 0x04000000. A resume straight into
                // this label stores whatever R2 and R0 the context carries.
                Storage.Write32(ctx.R2, ctx.R0);

            L02002582:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002580u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200258cu);
                ctx.R0 = 0x02113A00u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020025a0u);
                ctx.R3 = 0x02002325u;
                // R0 receives the halfword written at the top, which becomes the value passed on
                // to the jump target.
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint jumpTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                // Example: 0x02002325 & ~1 = 0x02002324. The routine returns directly only if R14
                // without bit 0 equals that address.
                if ((jumpTarget & ~1u) == thumbTarget)
                    goto LReturn;
                uint targetAddress = jumpTarget & ~1u;
                // Any target inside this routine continues at the matching label.
                switch (targetAddress)
                {
                    case 0x02002524u: goto L02002524;
                    case 0x0200252au: goto L0200252A;
                    case 0x02002532u: goto L02002532;
                    case 0x02002538u: goto L02002538;
                    case 0x02002548u: goto L02002548;
                    case 0x0200254cu: goto L0200254C;
                    case 0x0200255eu: goto L0200255E;
                    case 0x02002564u: goto L02002564;
                    case 0x02002576u: goto L02002576;
                    case 0x02002580u: goto L02002580;
                    case 0x02002582u: goto L02002582;
                }
                // The unsigned subtraction tests 0x0200250A <= target < 0x020025A4 in one compare.
                // For 0x02002324 it wraps to a huge value, so no error is thrown.
                if ((jumpTarget & ~1u) - 0x0200250au < 0x9au)
                    throw Recomp.JumpError("FUN_02002508", 0x02002588u, jumpTarget);
                // R14 is captured before IndirectJump so that TailJump receives the value it held
                // at this point.
                uint fallbackReturn = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, fallbackReturn, thumbTarget);
            // Reached both by goto and by falling through after TailJump. Bit 0 of R14 is copied
            // into CPSR bit 5 (0x20), the Thumb state bit, with the rest of CPSR kept.
            LReturn:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
