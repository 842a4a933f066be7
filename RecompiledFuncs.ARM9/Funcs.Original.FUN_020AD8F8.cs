/*
 * Obtains a block from FUN_020A8BA0 whose size is 0x34 bytes plus eight bytes for each count at
 * [R2+0x50] and [R2+0x58], then fills it in. It runs ARM9 Thumb instructions over the register
 * context ctx and charges their cycle costs to the scheduler S. It writes header words into the
 * block and points fields +0x2C and +0x30 at two eight-byte entry arrays that follow the header.
 * It sets every entry to 0x01000001/0, then fills each entry through FUN_020AFD10 or FUN_020A4174,
 * using tables in the R2 structure and addresses read from the R0 object. It ends by passing the
 * block through FUN_020AD4A8 and FUN_020A4174 together with the word that came in R1, and returns
 * 1 in R0. Registers live in ctx across every block, and a pushed frame of 0x18 bytes plus 0x20
 * bytes of locals holds the spilled values.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using M = NTRModern.ARM9.Memory;
using S = NTRModern.ARM9.Scheduler;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in ctx.R0-R2: R0 is read as an object with fields at +0x18, +0x28,
        /// +0x84 and +0x8C, R1 is kept as a word for the last FUN_020A4174 call, and R2 as a
        /// structure with counts at +0x50/+0x58 and tables at +0x54/+0x5C.
        /// </summary>
        public static void FUN_020AD8F8(RecompContext ctx)
        {
        // Keeps the caller's return address with the Thumb bit cleared; the epilogue compares the
        // popped return target against it to tell a plain return from a jump elsewhere.
        var @as = ctx.R14 & ~1u;
        Recomp.NoteEntry(0x020AD8F8);
        // When the runtime is resuming a suspended call chain, this jumps straight to the label
        // for the address where it stopped, skipping the prologue; addresses not listed fall
        // through to normal entry.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x020AD916u)) goto L_resume_0x020AD916;
            if (Recomp.TakePendingResume(0x020AD91Eu)) goto L_resume_0x020AD91E;
            if (Recomp.TakePendingResume(0x020AD944u)) goto L_resume_0x020AD944;
            if (Recomp.TakePendingResume(0x020AD956u)) goto L_0x020AD956;
            if (Recomp.TakePendingResume(0x020AD960u)) goto L_resume_0x020AD960;
            if (Recomp.TakePendingResume(0x020AD966u)) goto L_resume_0x020AD966;
            if (Recomp.TakePendingResume(0x020AD97Au)) goto L_resume_0x020AD97A;
            if (Recomp.TakePendingResume(0x020AD990u)) goto L_0x020AD990;
            if (Recomp.TakePendingResume(0x020AD99Cu)) goto L_0x020AD99C;
            if (Recomp.TakePendingResume(0x020AD99Eu)) goto L_0x020AD99E;
            if (Recomp.TakePendingResume(0x020AD9ACu)) goto L_0x020AD9AC;
            if (Recomp.TakePendingResume(0x020AD9B8u)) goto L_0x020AD9B8;
            if (Recomp.TakePendingResume(0x020AD9BAu)) goto L_0x020AD9BA;
            if (Recomp.TakePendingResume(0x020AD9CCu)) goto L_0x020AD9CC;
            if (Recomp.TakePendingResume(0x020AD9E0u)) goto L_0x020AD9E0;
            if (Recomp.TakePendingResume(0x020AD9FCu)) goto L_resume_0x020AD9FC;
            if (Recomp.TakePendingResume(0x020AD9FEu)) goto L_0x020AD9FE;
            if (Recomp.TakePendingResume(0x020ADA18u)) goto L_resume_0x020ADA18;
            if (Recomp.TakePendingResume(0x020ADA1Au)) goto L_0x020ADA1A;
            if (Recomp.TakePendingResume(0x020ADA20u)) goto L_0x020ADA20;
            if (Recomp.TakePendingResume(0x020ADA2Cu)) goto L_0x020ADA2C;
            if (Recomp.TakePendingResume(0x020ADA4Au)) goto L_resume_0x020ADA4A;
            if (Recomp.TakePendingResume(0x020ADA4Cu)) goto L_0x020ADA4C;
            if (Recomp.TakePendingResume(0x020ADA52u)) goto L_0x020ADA52;
            if (Recomp.TakePendingResume(0x020ADA5Cu)) goto L_resume_0x020ADA5C;
            if (Recomp.TakePendingResume(0x020ADA64u)) goto L_resume_0x020ADA64;
            if (Recomp.TakePendingResume(0x020ADA6Au)) goto L_resume_0x020ADA6A;
        }
        // Fetch cost is charged per aligned 0x20-byte region with the number of instructions run
        // in it: four from 0x020AD8F8 and eleven from 0x020AD900 up to the call.
        S.Cycles += CPUTiming.FetchCycles(0x020AD8E0u, 4, true) + CPUTiming.FetchCycles(0x020AD900u, 11, true);
        Recomp.NoteBlock(ctx, 0x020AD8F8);
        // Events are checked at block starts and at each loop head below, so the scheduler catches
        // up whenever the cycle count passes NextEvent.
        if (S.Cycles >= S.NextEvent)
            Recomp.HandleEvents(ctx, 0x020AD8F8);
        // Pushes R3-R7 and LR as six words from SP-0x18 upward, lowest register at the lowest
        // address, matching the pop in the epilogue; SequentialSaving then takes back the saving
        // of a sequential burst.
        var _pushA = ctx.R13;
        var _pushEA = _pushA - 0x00000018u;
        M.Write32(_pushEA + 0x00000000u, ctx.R3);
        M.Write32(_pushEA + 0x00000004u, ctx.R4);
        M.Write32(_pushEA + 0x00000008u, ctx.R5);
        M.Write32(_pushEA + 0x0000000Cu, ctx.R6);
        M.Write32(_pushEA + 0x00000010u, ctx.R7);
        M.Write32(_pushEA + 0x00000014u, ctx.R14);
        S.Cycles -= CPUTiming.SequentialSaving(_pushEA, 6, true);
        ctx.R13 = _pushA - 0x00000018u;
        // Another 0x20 bytes of locals: [SP] holds the incoming R1, +0x4 and +0x8 hold the two
        // fill-loop bounds, +0xC is scratch, +0x10/+0x14 form a two-word local, and the last eight
        // bytes from +0x18 are passed to FUN_020AD4A8.
        ctx.R13 -= 0x00000020u;
        // R7 keeps the incoming R0 object and R5 the incoming R2 structure until the end; R6 takes
        // the word at R0+0x8C, stored into the block later and, plus 0x44, passed to FUN_020ABB24.
        ctx.R7 = ctx.R0;
        ctx.R0 += 0x0000008Cu;
        ctx.R5 = ctx.R2;
        ctx.R6 = Loads.Word(ctx.R0);
        ctx.R0 = Loads.Word(ctx.R5 + 0x00000050u);
        M.Write32(ctx.R13, ctx.R1);
        // The size passed to FUN_020A8BA0 is 0x34 + 8*[R5+0x50] + 8*[R5+0x58]; with counts 2 and 3
        // that is 0x34 + 0x10 + 0x18 = 0x5C, matching the header-plus-two-arrays layout set up
        // after the call.
        ctx.R1 = ctx.R0 << 3;
        ctx.R0 = Loads.Word(ctx.R5 + 0x00000058u);
        ctx.R1 += 0x00000034u;
        ctx.R0 <<= 3;
        var shifter_operand = ctx.R1;
        var shifter_operand1 = ctx.R0;
        var result3 = shifter_operand + shifter_operand1;
        // Flags follow the Thumb ADDS: C is the unsigned carry (result below an operand) and V the
        // signed overflow (both operands differ in sign from the result).
        ctx.N = (int)result3 < 0;
        ctx.Z = result3 == 0;
        ctx.C = result3 < shifter_operand;
        ctx.V = (int)((shifter_operand ^ result3) & (shifter_operand1 ^ result3)) < 0;
        ctx.R0 = result3;
        S.Cycles += CPUTiming.JumpCycles(0x020A8BA0u, true);
        // Call protocol: R14 gets the return address with bit 0 set for Thumb, and the call is
        // recorded on the active-call stack. On return, the function exits if the runtime is
        // unwinding and cannot resume here; otherwise execution goes on at the label below, which
        // is also a resume target at entry.
        ctx.R14 = 0x020AD917u;
        Recomp.PushActiveCall(0x020AD916u);
        Funcs.FUN_020A8BA0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AD916u)) return;
        L_resume_0x020AD916:
        S.Cycles += CPUTiming.FetchCycles(0x020AD900u, 2, true);
        // Adding zero copies the returned pointer into R4 and sets Z, so a zero result is caught
        // by the next test.
        var shifter_operand2 = ctx.R0;
        var shifter_operand3 = 0u;
        var result4 = shifter_operand2 + shifter_operand3;
        ctx.N = (int)result4 < 0;
        ctx.Z = result4 == 0;
        ctx.C = result4 < shifter_operand2;
        ctx.V = (int)((shifter_operand2 ^ result4) & (shifter_operand3 ^ result4)) < 0;
        ctx.R4 = result4;
        // A zero pointer skips the header writes and the three calls and jumps to 0x020AD97A,
        // where the array fields are written relative to R4.
        if (ctx.Z)
        {
            S.Cycles += CPUTiming.JumpCycles(0x020AD97Au, true);
            goto L_resume_0x020AD97A;
        }
        S.Cycles += CPUTiming.FetchCycles(0x020AD900u, 2, true);
        S.Cycles += CPUTiming.JumpCycles(0x020A450Cu, true);
        ctx.R14 = 0x020AD91Fu;
        Recomp.PushActiveCall(0x020AD91Eu);
        // R0 still holds the block pointer, so FUN_020A450C receives it as its first argument.
        Funcs.FUN_020A450C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AD91Eu)) return;
        L_resume_0x020AD91E:
        S.Cycles += CPUTiming.FetchCycles(0x020AD900u, 1, true) + CPUTiming.FetchCycles(0x020AD920u, 12, true);
        // Each constant comes from a literal word at the listed address, whose read cost is
        // charged before the value is used.
        S.Cycles += CPUTiming.ReadWordCycles(0x020ADA70u);
        ctx.R0 = 0x02109EB4u;
        S.Cycles += CPUTiming.ReadWordCycles(0x020ADA74u);
        ctx.R1 = 0x01000001u;
        // Header words: +0 gets a fixed constant, +0x18 and +0x24 get 0x01000001, and +0x1C and
        // +0x28 get zero; +0x24 is passed to FUN_020A4174 below.
        M.Write32(ctx.R4, ctx.R0);
        ctx.R0 = 0;
        M.Write32(ctx.R4 + 0x00000018u, ctx.R1);
        M.Write32(ctx.R4 + 0x0000001Cu, ctx.R0);
        M.Write32(ctx.R4 + 0x00000024u, ctx.R1);
        M.Write32(ctx.R4 + 0x00000028u, ctx.R0);
        S.Cycles += CPUTiming.ReadWordCycles(0x020ADA78u);
        ctx.R0 = 0x08002000u;
        // The pair at SP+0x10 holds 0x08002000 and the structure pointer; its address goes to
        // FUN_020A4174 and FUN_020A414C below.
        M.Write32(ctx.R13 + 0x00000014u, ctx.R5);
        M.Write32(ctx.R13 + 0x00000010u, ctx.R0);
        // A CMP with zero that leaves N unwritten; a zero structure pointer calls FUN_0200DFC8
        // with four fixed arguments before carrying on.
        var shifter_operand4 = ctx.R5;
        var shifter_operand5 = 0u;
        var result5 = shifter_operand4 - shifter_operand5;
        ctx.Z = result5 == 0;
        ctx.C = shifter_operand4 >= shifter_operand5;
        ctx.V = (int)((shifter_operand4 ^ shifter_operand5) & (shifter_operand4 ^ result5)) < 0;
        if (!ctx.Z)
        {
            S.Cycles += CPUTiming.JumpCycles(0x020AD944u, true);
        }
        else
        {
            S.Cycles += CPUTiming.FetchCycles(0x020AD920u, 4, true) + CPUTiming.FetchCycles(0x020AD940u, 2, true);
            S.Cycles += CPUTiming.ReadWordCycles(0x020ADA7Cu);
            ctx.R0 = 0x0210905Cu;
            S.Cycles += CPUTiming.ReadWordCycles(0x020ADA80u);
            ctx.R1 = 0x02108F90u;
            S.Cycles += CPUTiming.ReadWordCycles(0x020ADA84u);
            ctx.R2 = 0x0210A121u;
            // MOVS sets N and Z from 0xFD and leaves C and V unchanged.
            var shifter_operand6 = 0xFDu;
            ctx.N = (int)shifter_operand6 < 0;
            ctx.Z = shifter_operand6 == 0;
            ctx.R3 = shifter_operand6;
            S.Cycles += CPUTiming.JumpCycles(0x0200DFC8u, true);
            ctx.R14 = 0x020AD945u;
            Recomp.PushActiveCall(0x020AD944u);
            Funcs.FUN_0200DFC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AD944u)) return;
        }
        L_resume_0x020AD944:
        S.Cycles += CPUTiming.FetchCycles(0x020AD940u, 5, true);
        // Tests bit 27 (2 << 26 = 0x08000000) of the word at SP+0x10; with 0x08002000 stored there
        // the AND is nonzero, so the branch falls to the increment of the word at offset 4 of the
        // structure saved at SP+0x14.
        ctx.R0 = 2;
        ctx.R1 = Loads.Word(ctx.R13 + 0x00000010u);
        ctx.R0 <<= 26;
        var result9 = ctx.R0 & ctx.R1;
        ctx.Z = result9 == 0;
        if (ctx.Z)
        {
            S.Cycles += CPUTiming.JumpCycles(0x020AD956u, true);
        }
        else
        {
            S.Cycles += CPUTiming.FetchCycles(0x020AD940u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 0x00000014u);
            ctx.R0 = Loads.Word(ctx.R1 + 0x00000004u);
            ctx.R0++;
            M.Write32(ctx.R1 + 0x00000004u, ctx.R0);
        }
    L_0x020AD956:
        S.Cycles += CPUTiming.FetchCycles(0x020AD940u, 5, true);
        // FUN_020A4174 gets the block's +0x24 field and the address of the SP+0x10 pair;
        // FUN_020A414C then gets that same pair address.
        ctx.R0 = ctx.R4;
        var shifter_operand7 = ctx.R0;
        var shifter_operand8 = 0x24u;
        var result10 = shifter_operand7 + shifter_operand8;
        ctx.N = (int)result10 < 0;
        ctx.Z = result10 == 0;
        ctx.C = result10 < shifter_operand7;
        ctx.V = (int)((shifter_operand7 ^ result10) & (shifter_operand8 ^ result10)) < 0;
        ctx.R0 = result10;
        ctx.R1 = ctx.R13 + 0x00000010u;
        S.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
        ctx.R14 = 0x020AD961u;
        Recomp.PushActiveCall(0x020AD960u);
        Funcs.FUN_020A4174(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AD960u)) return;
        L_resume_0x020AD960:
        S.Cycles += CPUTiming.FetchCycles(0x020AD960u, 3, true);
        ctx.R0 = ctx.R13 + 0x00000010u;
        S.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
        ctx.R14 = 0x020AD967u;
        Recomp.PushActiveCall(0x020AD966u);
        Funcs.FUN_020A414C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AD966u)) return;
        L_resume_0x020AD966:
        S.Cycles += CPUTiming.FetchCycles(0x020AD960u, 10, true);
        // Clears +0x20, +0x0C and +0x10, stores the word read from [R7+0x8C] at +0x14, and passes
        // that word plus 0x44, together with the block, to FUN_020ABB24.
        ctx.R0 = 0;
        M.Write32(ctx.R4 + 0x00000020u, ctx.R0);
        M.Write32(ctx.R4 + 0x0000000Cu, ctx.R0);
        M.Write32(ctx.R4 + 0x00000010u, ctx.R0);
        M.Write32(ctx.R4 + 0x00000014u, ctx.R6);
        ctx.R6 += 0x00000044u;
        ctx.R0 = ctx.R6;
        var shifter_operand9 = ctx.R4;
        var shifter_operand10 = 0u;
        var result11 = shifter_operand9 + shifter_operand10;
        ctx.N = (int)result11 < 0;
        ctx.Z = result11 == 0;
        ctx.C = result11 < shifter_operand9;
        ctx.V = (int)((shifter_operand9 ^ result11) & (shifter_operand10 ^ result11)) < 0;
        ctx.R1 = result11;
        S.Cycles += CPUTiming.JumpCycles(0x020ABB24u, true);
        ctx.R14 = 0x020AD97Bu;
        Recomp.PushActiveCall(0x020AD97Au);
        Funcs.FUN_020ABB24(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AD97Au)) return;
        L_resume_0x020AD97A:
        S.Cycles += CPUTiming.FetchCycles(0x020AD960u, 3, true) + CPUTiming.FetchCycles(0x020AD980u, 8, true);
        // The first entry array starts right after the 0x34-byte header and the second right after
        // the first: with R4 = 0x1000 and [R5+0x50] = 2, +0x2C gets 0x1034 and +0x30 gets 0x1044.
        ctx.R1 = ctx.R4;
        ctx.R1 += 0x00000034u;
        M.Write32(ctx.R4 + 0x0000002Cu, ctx.R1);
        ctx.R0 = Loads.Word(ctx.R5 + 0x00000050u);
        ctx.R3 = 0;
        ctx.R0 <<= 3;
        ctx.R0 = ctx.R1 + ctx.R0;
        M.Write32(ctx.R4 + 0x00000030u, ctx.R0);
        // R0 = 0x01000001 and R6 = 0 are the two words written into every entry by the two loops
        // below; R3 is the index, starting at zero.
        S.Cycles += CPUTiming.ReadWordCycles(0x020ADA74u);
        ctx.R0 = 0x01000001u;
        ctx.R6 = ctx.R3;
        // The loop enters at its test, so a count of zero or less (signed) runs no iterations.
        S.Cycles += CPUTiming.JumpCycles(0x020AD99Eu, true);
        goto L_0x020AD99E;
    L_0x020AD990:
        S.Cycles += CPUTiming.FetchCycles(0x020AD980u, 4, true);
        Recomp.NoteBlock(ctx, 0x020AD990);
        if (S.Cycles >= S.NextEvent)
            Recomp.HandleEvents(ctx, 0x020AD990);
        // An entry's address is the array base at +0x2C plus index*8, and an entry whose address
        // is zero is skipped; the count at [R5+0x50] is read again on every test.
        ctx.R2 = Loads.Word(ctx.R4 + 0x0000002Cu);
        ctx.R1 = ctx.R3 << 3;
        var result15 = ctx.R2 + ctx.R1;
        ctx.Z = result15 == 0;
        ctx.R1 = result15;
        if (ctx.Z)
        {
            S.Cycles += CPUTiming.JumpCycles(0x020AD99Cu, true);
        }
        else
        {
            S.Cycles += CPUTiming.FetchCycles(0x020AD980u, 2, true);
            M.Write32(ctx.R1, ctx.R0);
            M.Write32(ctx.R1 + 0x00000004u, ctx.R6);
        }
    L_0x020AD99C:
        S.Cycles += CPUTiming.FetchCycles(0x020AD980u, 1, true);
        ctx.R3 += 1u;
    L_0x020AD99E:
        S.Cycles += CPUTiming.FetchCycles(0x020AD980u, 1, true) + CPUTiming.FetchCycles(0x020AD9A0u, 2, true);
        ctx.R1 = Loads.Word(ctx.R5 + 0x00000050u);
        var shifter_operand12 = ctx.R3;
        var shifter_operand13 = ctx.R1;
        var result17 = shifter_operand12 - shifter_operand13;
        ctx.N = (int)result17 < 0;
        ctx.V = (int)((shifter_operand12 ^ shifter_operand13) & (shifter_operand12 ^ result17)) < 0;
        // N != V after the subtraction means R3 < count as signed integers; for example 1 - 2 sets
        // N and clears V, so the loop repeats.
        if (ctx.N != ctx.V)
        {
            S.Cycles += CPUTiming.JumpCycles(0x020AD990u, true);
            goto L_0x020AD990;
        }
        // The same initialisation runs for the second array at +0x30, bounded by [R5+0x58].
        S.Cycles += CPUTiming.FetchCycles(0x020AD9A0u, 4, true);
        ctx.R3 = 0;
        S.Cycles += CPUTiming.ReadWordCycles(0x020ADA74u);
        ctx.R0 = 0x01000001u;
        ctx.R6 = ctx.R3;
        S.Cycles += CPUTiming.JumpCycles(0x020AD9BAu, true);
        goto L_0x020AD9BA;
    L_0x020AD9AC:
        S.Cycles += CPUTiming.FetchCycles(0x020AD9A0u, 4, true);
        Recomp.NoteBlock(ctx, 0x020AD9AC);
        if (S.Cycles >= S.NextEvent)
            Recomp.HandleEvents(ctx, 0x020AD9AC);
        ctx.R2 = Loads.Word(ctx.R4 + 0x00000030u);
        ctx.R1 = ctx.R3 << 3;
        var result18 = ctx.R2 + ctx.R1;
        ctx.Z = result18 == 0;
        ctx.R1 = result18;
        if (ctx.Z)
        {
            S.Cycles += CPUTiming.JumpCycles(0x020AD9B8u, true);
        }
        else
        {
            S.Cycles += CPUTiming.FetchCycles(0x020AD9A0u, 2, true);
            M.Write32(ctx.R1, ctx.R0);
            M.Write32(ctx.R1 + 0x00000004u, ctx.R6);
        }
    L_0x020AD9B8:
        S.Cycles += CPUTiming.FetchCycles(0x020AD9A0u, 1, true);
        ctx.R3 += 1u;
    L_0x020AD9BA:
        S.Cycles += CPUTiming.FetchCycles(0x020AD9A0u, 3, true);
        ctx.R1 = Loads.Word(ctx.R5 + 0x00000058u);
        var shifter_operand14 = ctx.R3;
        var shifter_operand15 = ctx.R1;
        var result22 = shifter_operand14 - shifter_operand15;
        ctx.N = (int)result22 < 0;
        ctx.V = (int)((shifter_operand14 ^ shifter_operand15) & (shifter_operand14 ^ result22)) < 0;
        if (ctx.N != ctx.V)
        {
            S.Cycles += CPUTiming.JumpCycles(0x020AD9ACu, true);
            goto L_0x020AD9AC;
        }
        S.Cycles += CPUTiming.FetchCycles(0x020AD9C0u, 4, true);
        // The first count is saved at SP+8 and bounds the loop below, so it is read once here, not
        // on each test; zero skips to the second fill loop.
        ctx.R0 = Loads.Word(ctx.R5 + 0x00000050u);
        M.Write32(ctx.R13 + 0x00000008u, ctx.R0);
        var shifter_operand16 = ctx.R0;
        ctx.Z = shifter_operand16 == 0;
        if (ctx.Z)
        {
            S.Cycles += CPUTiming.JumpCycles(0x020ADA20u, true);
            goto L_0x020ADA20;
        }
        S.Cycles += CPUTiming.FetchCycles(0x020AD9C0u, 2, true);
        ctx.R6 = 0;
        S.Cycles += CPUTiming.JumpCycles(0x020ADA1Au, true);
        goto L_0x020ADA1A;
    L_0x020AD9CC:
        S.Cycles += CPUTiming.FetchCycles(0x020AD9C0u, 7, true);
        Recomp.NoteBlock(ctx, 0x020AD9CC);
        if (S.Cycles >= S.NextEvent)
            Recomp.HandleEvents(ctx, 0x020AD9CC);
        // Records in the table at [R5+0x54] are 0x14 bytes, so record i starts at base + i*20 (i =
        // 3 gives base + 0x3C). Its first word picks the fill: 0 goes to FUN_020AFD10, 1 to
        // FUN_020A4174, and any other value leaves the entry as initialised.
        ctx.R1 = 0x14u;
        ctx.R0 = Loads.Word(ctx.R5 + 0x00000054u);
        var result28 = ctx.R6 * ctx.R1;
        ctx.R1 = result28;
        ctx.R2 = ctx.R0 + ctx.R1;
        ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
        var shifter_operand17 = ctx.R0;
        ctx.Z = shifter_operand17 == 0;
        if (ctx.Z)
        {
            S.Cycles += CPUTiming.JumpCycles(0x020AD9E0u, true);
        }
        else
        {
            S.Cycles += CPUTiming.FetchCycles(0x020AD9C0u, 2, true);
            var result29 = ctx.R0 - 1u;
            ctx.Z = result29 == 0;
            if (ctx.Z)
            {
                S.Cycles += CPUTiming.JumpCycles(0x020AD9FEu, true);
                goto L_0x020AD9FE;
            }
            S.Cycles += CPUTiming.FetchCycles(0x020AD9C0u, 1, true);
            S.Cycles += CPUTiming.JumpCycles(0x020ADA18u, true);
            goto L_resume_0x020ADA18;
        }
    L_0x020AD9E0:
        S.Cycles += CPUTiming.FetchCycles(0x020AD9E0u, 14, true);
        ctx.R3 = Loads.Word(ctx.R4 + 0x0000002Cu);
        ctx.R1 = ctx.R6 << 3;
        ctx.R1 = ctx.R3 + ctx.R1;
        ctx.R3 = Loads.Word(ctx.R7 + 0x00000018u);
        ctx.R2 = Loads.Word(ctx.R2 + 0x00000010u);
        M.Write32(ctx.R13 + 0x0000000Cu, ctx.R3);
        ctx.R3 = Loads.Word(ctx.R7 + 0x00000028u);
        ctx.R0 = ctx.R7;
        ctx.R2 = ctx.R3 + ctx.R2;
        ctx.R3 = ctx.R2 << 3;
        ctx.R2 = Loads.Word(ctx.R13 + 0x0000000Cu);
        var shifter_operand19 = ctx.R2;
        var shifter_operand20 = ctx.R3;
        var result33 = shifter_operand19 + shifter_operand20;
        ctx.N = (int)result33 < 0;
        ctx.Z = result33 == 0;
        ctx.C = result33 < shifter_operand19;
        ctx.V = (int)((shifter_operand19 ^ result33) & (shifter_operand20 ^ result33)) < 0;
        ctx.R2 = result33;
        S.Cycles += CPUTiming.JumpCycles(0x020AFD10u, true);
        ctx.R14 = 0x020AD9FDu;
        Recomp.PushActiveCall(0x020AD9FCu);
        Funcs.FUN_020AFD10(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AD9FCu)) return;
        L_resume_0x020AD9FC:
        S.Cycles += CPUTiming.FetchCycles(0x020AD9E0u, 1, true);
        S.Cycles += CPUTiming.JumpCycles(0x020ADA18u, true);
        goto L_resume_0x020ADA18;
    L_0x020AD9FE:
        S.Cycles += CPUTiming.FetchCycles(0x020AD9E0u, 1, true) + CPUTiming.FetchCycles(0x020ADA00u, 12, true);
        ctx.R1 = Loads.Word(ctx.R4 + 0x0000002Cu);
        ctx.R0 = ctx.R6 << 3;
        ctx.R0 = ctx.R1 + ctx.R0;
        ctx.R1 = ctx.R7;
        ctx.R1 += 0x00000084u;
        ctx.R1 = Loads.Word(ctx.R1);
        ctx.R2 = Loads.Word(ctx.R2 + 0x00000010u);
        ctx.R1 = Loads.Word(ctx.R1 + 0x0000000Cu);
        ctx.R2 <<= 3;
        ctx.R1 = Loads.Word(ctx.R1 + 0x0000002Cu);
        var shifter_operand21 = ctx.R1;
        var shifter_operand22 = ctx.R2;
        var result35 = shifter_operand21 + shifter_operand22;
        ctx.N = (int)result35 < 0;
        ctx.Z = result35 == 0;
        ctx.C = result35 < shifter_operand21;
        ctx.V = (int)((shifter_operand21 ^ result35) & (shifter_operand22 ^ result35)) < 0;
        ctx.R1 = result35;
        S.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
        ctx.R14 = 0x020ADA19u;
        Recomp.PushActiveCall(0x020ADA18u);
        Funcs.FUN_020A4174(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADA18u)) return;
        // All three kinds meet here to advance the index.
        L_resume_0x020ADA18:
        S.Cycles += CPUTiming.FetchCycles(0x020ADA00u, 1, true);
        ctx.R6 += 1u;
    L_0x020ADA1A:
        S.Cycles += CPUTiming.FetchCycles(0x020ADA00u, 3, true);
        ctx.R0 = Loads.Word(ctx.R13 + 0x00000008u);
        var shifter_operand23 = ctx.R6;
        var shifter_operand24 = ctx.R0;
        var result36 = shifter_operand23 - shifter_operand24;
        ctx.N = (int)result36 < 0;
        ctx.V = (int)((shifter_operand23 ^ shifter_operand24) & (shifter_operand23 ^ result36)) < 0;
        if (ctx.N != ctx.V)
        {
            S.Cycles += CPUTiming.JumpCycles(0x020AD9CCu, true);
            goto L_0x020AD9CC;
        }
    L_0x020ADA20:
        S.Cycles += CPUTiming.FetchCycles(0x020ADA20u, 4, true);
        // The second count is saved at SP+4 as the loop bound; zero skips straight to the final
        // calls.
        ctx.R0 = Loads.Word(ctx.R5 + 0x00000058u);
        M.Write32(ctx.R13 + 0x00000004u, ctx.R0);
        var shifter_operand25 = ctx.R0;
        ctx.Z = shifter_operand25 == 0;
        if (ctx.Z)
        {
            S.Cycles += CPUTiming.JumpCycles(0x020ADA52u, true);
            goto L_0x020ADA52;
        }
        S.Cycles += CPUTiming.FetchCycles(0x020ADA20u, 2, true);
        ctx.R6 = 0;
        S.Cycles += CPUTiming.JumpCycles(0x020ADA4Cu, true);
        goto L_0x020ADA4C;
    L_0x020ADA2C:
        S.Cycles += CPUTiming.FetchCycles(0x020ADA20u, 10, true) + CPUTiming.FetchCycles(0x020ADA40u, 5, true);
        Recomp.NoteBlock(ctx, 0x020ADA2C);
        if (S.Cycles >= S.NextEvent)
            Recomp.HandleEvents(ctx, 0x020ADA2C);
        // Fills second-array entry i from a word table at [R5+0x5C], four bytes per entry. The
        // source is [R7+0x18] + ([R7+0x28] + table[i])*8, so table[i] = 1, [R7+0x28] = 4 and
        // [R7+0x18] = 0x1000 give 0x1028; R12 only carries [R7+0x28] across the table load.
        ctx.R1 = Loads.Word(ctx.R4 + 0x00000030u);
        ctx.R0 = ctx.R6 << 3;
        ctx.R0 = ctx.R1 + ctx.R0;
        ctx.R1 = Loads.Word(ctx.R7 + 0x00000028u);
        ctx.R2 = Loads.Word(ctx.R5 + 0x0000005Cu);
        ctx.R12 = ctx.R1;
        ctx.R1 = ctx.R6 << 2;
        ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
        ctx.R2 = ctx.R12;
        ctx.R1 = ctx.R2 + ctx.R1;
        ctx.R3 = Loads.Word(ctx.R7 + 0x00000018u);
        ctx.R1 <<= 3;
        var shifter_operand26 = ctx.R3;
        var shifter_operand27 = ctx.R1;
        var result38 = shifter_operand26 + shifter_operand27;
        ctx.N = (int)result38 < 0;
        ctx.Z = result38 == 0;
        ctx.C = result38 < shifter_operand26;
        ctx.V = (int)((shifter_operand26 ^ result38) & (shifter_operand27 ^ result38)) < 0;
        ctx.R1 = result38;
        S.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
        ctx.R14 = 0x020ADA4Bu;
        Recomp.PushActiveCall(0x020ADA4Au);
        Funcs.FUN_020A4174(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADA4Au)) return;
        L_resume_0x020ADA4A:
        S.Cycles += CPUTiming.FetchCycles(0x020ADA40u, 1, true);
        ctx.R6 += 1u;
    L_0x020ADA4C:
        S.Cycles += CPUTiming.FetchCycles(0x020ADA40u, 3, true);
        ctx.R0 = Loads.Word(ctx.R13 + 0x00000004u);
        var shifter_operand28 = ctx.R6;
        var shifter_operand29 = ctx.R0;
        var result39 = shifter_operand28 - shifter_operand29;
        ctx.N = (int)result39 < 0;
        ctx.V = (int)((shifter_operand28 ^ shifter_operand29) & (shifter_operand28 ^ result39)) < 0;
        if (ctx.N != ctx.V)
        {
            S.Cycles += CPUTiming.JumpCycles(0x020ADA2Cu, true);
            goto L_0x020ADA2C;
        }
    L_0x020ADA52:
        S.Cycles += CPUTiming.FetchCycles(0x020ADA40u, 5, true);
        // R5 now points at the local at SP+0x18. It goes with the block to FUN_020AD4A8, then with
        // the word saved from the incoming R1 to FUN_020A4174, then alone to FUN_020A414C, the
        // same pair of calls used earlier on SP+0x10.
        ctx.R5 = ctx.R13 + 0x00000018u;
        ctx.R0 = ctx.R5;
        var shifter_operand30 = ctx.R4;
        var shifter_operand31 = 0u;
        var result40 = shifter_operand30 + shifter_operand31;
        ctx.N = (int)result40 < 0;
        ctx.Z = result40 == 0;
        ctx.C = result40 < shifter_operand30;
        ctx.V = (int)((shifter_operand30 ^ result40) & (shifter_operand31 ^ result40)) < 0;
        ctx.R1 = result40;
        S.Cycles += CPUTiming.JumpCycles(0x020AD4A8u, true);
        ctx.R14 = 0x020ADA5Du;
        Recomp.PushActiveCall(0x020ADA5Cu);
        Funcs.FUN_020AD4A8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADA5Cu)) return;
        L_resume_0x020ADA5C:
        S.Cycles += CPUTiming.FetchCycles(0x020ADA40u, 2, true) + CPUTiming.FetchCycles(0x020ADA60u, 2, true);
        ctx.R0 = Loads.Word(ctx.R13);
        var shifter_operand32 = ctx.R5;
        var shifter_operand33 = 0u;
        var result41 = shifter_operand32 + shifter_operand33;
        ctx.N = (int)result41 < 0;
        ctx.Z = result41 == 0;
        ctx.C = result41 < shifter_operand32;
        ctx.V = (int)((shifter_operand32 ^ result41) & (shifter_operand33 ^ result41)) < 0;
        ctx.R1 = result41;
        S.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
        ctx.R14 = 0x020ADA65u;
        Recomp.PushActiveCall(0x020ADA64u);
        Funcs.FUN_020A4174(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADA64u)) return;
        L_resume_0x020ADA64:
        S.Cycles += CPUTiming.FetchCycles(0x020ADA60u, 3, true);
        var shifter_operand34 = ctx.R5;
        var shifter_operand35 = 0u;
        var result42 = shifter_operand34 + shifter_operand35;
        ctx.N = (int)result42 < 0;
        ctx.Z = result42 == 0;
        ctx.C = result42 < shifter_operand34;
        ctx.V = (int)((shifter_operand34 ^ result42) & (shifter_operand35 ^ result42)) < 0;
        ctx.R0 = result42;
        S.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
        ctx.R14 = 0x020ADA6Bu;
        Recomp.PushActiveCall(0x020ADA6Au);
        Funcs.FUN_020A414C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ADA6Au)) return;
        L_resume_0x020ADA6A:
        S.Cycles += 1L + CPUTiming.FetchCycles(0x020ADA60u, 3, true);
        var shifter_operand36 = 1u;
        ctx.N = (int)shifter_operand36 < 0;
        ctx.Z = shifter_operand36 == 0;
        ctx.R0 = shifter_operand36;
        // Drops the 0x20-byte local frame, then pops R3-R7 and the saved return address in push
        // order and charges the burst through SequentialSaving as the push did.
        ctx.R13 += 0x00000020u;
        var src4 = ctx.R13;
        var ptr3 = src4;
        ctx.R3 = M.Read32(ptr3);
        ctx.R4 = M.Read32(ptr3 + 0x00000004u);
        ctx.R5 = M.Read32(ptr3 + 0x00000008u);
        ctx.R6 = M.Read32(ptr3 + 0x0000000Cu);
        ctx.R7 = M.Read32(ptr3 + 0x00000010u);
        var target = M.Read32(ptr3 + 0x00000014u);
        S.Cycles -= CPUTiming.SequentialSaving(ptr3, 6, false);
        ctx.R13 = src4 + 0x00000018u;
        S.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        // A popped target equal to the entry LR is a plain return. Any other target that is a
        // label here resumes at that label, a target inside this function's range that matches no
        // label throws JumpError, and any target outside runs as an indirect jump and then a tail
        // jump.
        if ((target & ~1u) != @as)
        {
            var resumeAddr = target & ~1u;
            switch (resumeAddr)
            {
            case 0x020AD944:
                goto L_resume_0x020AD944;
            case 0x020AD956:
                goto L_0x020AD956;
            case 0x020AD97A:
                goto L_resume_0x020AD97A;
            case 0x020AD990:
                goto L_0x020AD990;
            case 0x020AD99C:
                goto L_0x020AD99C;
            case 0x020AD99E:
                goto L_0x020AD99E;
            case 0x020AD9AC:
                goto L_0x020AD9AC;
            case 0x020AD9B8:
                goto L_0x020AD9B8;
            case 0x020AD9BA:
                goto L_0x020AD9BA;
            case 0x020AD9CC:
                goto L_0x020AD9CC;
            case 0x020AD9E0:
                goto L_0x020AD9E0;
            case 0x020AD9FE:
                goto L_0x020AD9FE;
            case 0x020ADA18:
                goto L_resume_0x020ADA18;
            case 0x020ADA1A:
                goto L_0x020ADA1A;
            case 0x020ADA20:
                goto L_0x020ADA20;
            case 0x020ADA2C:
                goto L_0x020ADA2C;
            case 0x020ADA4C:
                goto L_0x020ADA4C;
            case 0x020ADA52:
                goto L_0x020ADA52;
            }
            // Unsigned subtraction makes this one range test: an address below 0x020AD8FA wraps to
            // a large value and fails, so only 0x020AD8FA through 0x020AD8FA + 0x18D = 0x020ADA87
            // throws.
            if (resumeAddr - 0x020AD8FAu < 0x18Eu)
                throw Recomp.JumpError("FUN_020AD8F8", 0x020ADA6Eu, target);
            // R14 is read before IndirectJump runs, so TailJump receives the return address as it
            // stood before the jump, together with @as.
            var returnAddr = ctx.R14;
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, returnAddr, @as);
        }
        // On a plain return, bit 5 of CPSR (the Thumb flag) is replaced by bit 0 of the return
        // address.
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }
    }
}
