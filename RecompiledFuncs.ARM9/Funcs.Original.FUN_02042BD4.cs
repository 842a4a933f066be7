/*
 * Runs one ARM9 routine on the shared register context. It copies four pairs of words from a
 * source record (R1) into a destination record (R0). Then, for each of three index ranges taken
 * from the source, it calls a chain of helpers per index and adds each result to a running total
 * kept at source offset 12. The total goes to destination offset 320, and another helper runs on
 * destination+240. A range check on source offsets 20, 24 and 28 then picks a status word, written
 * through that helper's returned pointer, and a 0/1 flag stored at source offset 32 and left in
 * R0. Every block charges fetch and jump cycles to the Scheduler and lets pending events run once
 * Cycles reaches NextEvent; saved registers and locals live in emulated memory below the entry
 * stack pointer.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes the destination base in ctx.R0 and the source base in ctx.R1. R3-R7 come back
            /// as they were on entry, while R0 ends as the 1/0 flag; R1, R2 and the flags keep
            /// whatever the last steps left.
            /// </summary>
            public static void FUN_02042BD4(RecompContext ctx)
            {
                Recomp.NoteEntry(33827796);
                // Clearing bit 0 lets the epilogue match the popped address against this value
                // whatever its Thumb bit is.
                uint lr = ctx.R14 & ~1u; // saved return address for jump detection
                // When the runtime is resuming into this body, each TakePendingResume test maps a
                // saved return point to the label just after the matching call or block, so
                // execution continues mid-loop with the registers and stack slots already in
                // place.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33827808)) goto g_0200B160;
                    if (Recomp.TakePendingResume(33827866)) goto g_0200B19A;
                    if (Recomp.TakePendingResume(33827880)) goto g_0200B1A8;
                    if (Recomp.TakePendingResume(33827886)) goto g_0200B1AE;
                    if (Recomp.TakePendingResume(33827892)) goto g_0200B1B4;
                    if (Recomp.TakePendingResume(33827910)) goto g_0200B1C6;
                    if (Recomp.TakePendingResume(33827926)) goto g_0200B1D6;
                    if (Recomp.TakePendingResume(33827942)) goto g_0200B1E6;
                    if (Recomp.TakePendingResume(33827948)) goto g_0200B1EC;
                    if (Recomp.TakePendingResume(33827956)) goto g_0200B1F4;
                    if (Recomp.TakePendingResume(33827964)) goto g_0200B1FC;
                    if (Recomp.TakePendingResume(33827968)) goto g_0200B200;
                    if (Recomp.TakePendingResume(33827980)) goto g_0200B20C;
                    if (Recomp.TakePendingResume(33828008)) goto g_0200B228;
                    if (Recomp.TakePendingResume(33828030)) goto g_0200B23E;
                    if (Recomp.TakePendingResume(33828036)) goto g_0200B244;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33827776, 6, true);
                Recomp.NoteBlock(ctx, 33827796);
                // Events run only at block starts, once the accumulated cycle count has reached
                // the scheduled event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33827796);
                uint sp = ctx.R13;
                // Pushes R3-R7 and R14 as six words, lowest address first, so the epilogue's reads
                // at offsets 0 to 20 restore them in the same order.
                uint __sp_tmp = sp - 24;
                Memory.Write32(__sp_tmp + 0, ctx.R3);
                Memory.Write32(__sp_tmp + 4, ctx.R4);
                Memory.Write32(__sp_tmp + 8, ctx.R5);
                Memory.Write32(__sp_tmp + 12, ctx.R6);
                Memory.Write32(__sp_tmp + 16, ctx.R7);
                Memory.Write32(__sp_tmp + 20, ctx.R14);
                // The multi-word store is charged as one sequential transfer, so the saving on its
                // cycle cost is subtracted here.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_tmp, 6, true);
                ctx.R13 = sp - 24;
                // Reserves 16 bytes of locals: [sp] and [sp+4] hold the word pair later passed in
                // R2/R3, [sp+8] the inner-loop bound, and [sp+12] a pointer to the running total.
                ctx.R13 = ctx.R13 - 16;
                // R5 keeps the destination base and R4 the source base for the whole body; R6 and
                // R7 serve as the first loop's index and stride.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                ctx.R6 = 0;
                ctx.R7 = 48;
// Copies three word pairs: for index i, source words at 60+12i and 68+12i go to destination
// 128+48i and 132+48i. For i = 2, source offsets 84 and 92 land at destination 224 and 228.
g_0200B160:
                Scheduler.Cycles += CPUTiming.FetchCycles(33827808, 16, true);
                Recomp.NoteBlock(ctx, 33827808);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33827808);
                ctx.R0 = 12;
                ctx.R0 = (uint)(ctx.R6 * ctx.R0);
                ctx.R2 = ctx.R6;
                ctx.R3 = ctx.R4 + ctx.R0;
                ctx.R2 = (uint)(ctx.R7 * ctx.R2);
                ctx.R0 = ctx.R5 + ctx.R2;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 60);
                ctx.R0 = ctx.R0 + 128;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R5 + ctx.R2;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 68);
                ctx.R0 = ctx.R0 + 132;
                ctx.R6 = ctx.R6 + 1;
                Memory.Write32(ctx.R0, ctx.R1);
                {
                    uint eik = ctx.R6;
                    uint eil = 3;
                    uint eim = (uint)(eik - eil);
                    ctx.N = (int)(eim) < 0;
                    ctx.V = ((int)(eik ^ eil) & (int)(eik ^ eim)) < 0;
                    // N differing from V after subtracting 3 is a signed less-than, so the loop
                    // runs for i = 0, 1 and 2 and stops at 3.
                    if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33827808, true); goto g_0200B160; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33827840, 13, true);
                // 17 shifted left by 4 gives offset 272, so source words 16 and 20 are copied to
                // destination offsets 272 and 276.
                ctx.R0 = 17;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16);
                ctx.R0 = ctx.R0 << 4;
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 20);
                ctx.R0 = ctx.R0 + 4;
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R7 = 0;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = ctx.R0 + 12;
                Memory.Write32(ctx.R4 + 12, ctx.R7);
                Memory.Write32(ctx.R13 + 12, ctx.R0);
// Outer loop over R7 = 0, 1, 2. Each pass reads a start value from source offset 36+4·R7 and a
// second value from 48+4·R7.
g_0200B19A:
                Scheduler.Cycles += CPUTiming.FetchCycles(33827840, 3, true) + CPUTiming.FetchCycles(33827872, 4, true);
                Recomp.NoteBlock(ctx, 33827866);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33827866);
                ctx.R0 = ctx.R7 << 2;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 36);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 48);
                {
                    // Passes the second value minus the start to FUN_0200DFB8; the flags set here
                    // are overwritten before any test reads them.
                    uint eik = ctx.R0;
                    uint eil = ctx.R6;
                    uint eim = (uint)(eik - eil);
                    ctx.N = (int)(eim) < 0;
                    ctx.Z = (eim) == 0;
                    ctx.C = (eik) >= eil;
                    ctx.V = ((int)(eik ^ eil) & (int)(eik ^ eim)) < 0;
                    ctx.R0 = eim;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33611704, true);
                ctx.R14 = 33827881;
                Recomp.PushActiveCall(33827880);
                Funcs.FUN_0200DFB8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(33827880)) return; }
g_0200B1A8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33827872, 3, true);
                // The call's result plus the start becomes the exclusive bound in [sp+8]. If the
                // call returned 5 for start 2, the bound is 7 and indices 2 through 6 are
                // processed.
                ctx.R0 = (uint)(ctx.R0 + ctx.R6);
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33827980, true);
                // Jumping straight to the bound check makes this a while loop, so a bound at or
                // below the start runs no iterations.
                goto g_0200B20C;
// Inner loop body for index R6. Index+1 is passed to FUN_0200DFB8, and the result in R0 selects a
// constant below.
g_0200B1AE:
                Scheduler.Cycles += CPUTiming.FetchCycles(33827872, 3, true);
                Recomp.NoteBlock(ctx, 33827886);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33827886);
                {
                    uint eil = ctx.R6;
                    uint eim = 1;
                    uint ein = (uint)(eil + eim);
                    ctx.N = (int)(ein) < 0;
                    ctx.Z = (ein) == 0;
                    ctx.C = (ein) < eil;
                    ctx.V = ((int)(eil ^ ein) & (int)(eim ^ ein)) < 0;
                    ctx.R0 = ein;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33611704, true);
                ctx.R14 = 33827893;
                Recomp.PushActiveCall(33827892);
                Funcs.FUN_0200DFB8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(33827892)) return; }
g_0200B1B4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33827872, 3, true);
                // R1 is loaded before the range tests so the chosen constant can be paired with it
                // at g_0200B1EC; it becomes the argument to FUN_02017D20.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
                {
                    uint eio = ctx.R0;
                    uint eip = 1;
                    uint eiq = (uint)(eio - eip);
                    ctx.N = (int)(eiq) < 0;
                    ctx.V = ((int)(eio ^ eip) & (int)(eio ^ eiq)) < 0;
                    // Signed tests sort the result into ranges: 1..3 takes the first constant,
                    // 4..5 the second, 6..8 the third, and anything else, including values below 1
                    // or above 8, the fourth. A result of 5 fails 1..3, passes 4..5, and stores
                    // 1074003968.
                    if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33827910, true); }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33827872, 2, true);
                        {
                            uint eir = ctx.R0;
                            uint eis = 3;
                            uint eit = (uint)(eir - eis);
                            ctx.N = (int)(eit) < 0;
                            ctx.Z = (eit) == 0;
                            ctx.V = ((int)(eir ^ eis) & (int)(eir ^ eit)) < 0;
                            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33827910, true); }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(33827872, 1, true) + CPUTiming.FetchCycles(33827904, 3, true);
                                ctx.R0 = 0;
                                Memory.Write32(ctx.R13, ctx.R0);
                                // The cycle charge stands in for a literal-pool load; the constant
                                // itself is assigned directly.
                                Scheduler.Cycles += CPUTiming.ReadWordCycles(33828044);
                                ctx.R0 = 1072693248;
                                Scheduler.Cycles += CPUTiming.JumpCycles(33827948, true);
                                goto g_0200B1EC;
                            }
                        }
                    }
                }
g_0200B1C6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33827904, 2, true);
                {
                    uint eiu = ctx.R0;
                    uint eiv = 4;
                    uint eiw = (uint)(eiu - eiv);
                    ctx.N = (int)(eiw) < 0;
                    ctx.V = ((int)(eiu ^ eiv) & (int)(eiu ^ eiw)) < 0;
                    if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33827926, true); }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33827904, 2, true);
                        {
                            uint eix = ctx.R0;
                            uint eiy = 5;
                            uint eiz = (uint)(eix - eiy);
                            ctx.N = (int)(eiz) < 0;
                            ctx.Z = (eiz) == 0;
                            ctx.V = ((int)(eix ^ eiy) & (int)(eix ^ eiz)) < 0;
                            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33827926, true); }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(33827904, 4, true);
                                ctx.R0 = 0;
                                Memory.Write32(ctx.R13, ctx.R0);
                                Scheduler.Cycles += CPUTiming.ReadWordCycles(33828048);
                                ctx.R0 = 1074003968;
                                Scheduler.Cycles += CPUTiming.JumpCycles(33827948, true);
                                goto g_0200B1EC;
                            }
                        }
                    }
                }
g_0200B1D6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33827904, 2, true);
                {
                    uint eja = ctx.R0;
                    uint ejb = 6;
                    uint ejc = (uint)(eja - ejb);
                    ctx.N = (int)(ejc) < 0;
                    ctx.V = ((int)(eja ^ ejb) & (int)(eja ^ ejc)) < 0;
                    if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33827942, true); }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33827904, 2, true);
                        {
                            uint ejd = ctx.R0;
                            uint eje = 8;
                            uint ejf = (uint)(ejd - eje);
                            ctx.N = (int)(ejf) < 0;
                            ctx.Z = (ejf) == 0;
                            ctx.V = ((int)(ejd ^ eje) & (int)(ejd ^ ejf)) < 0;
                            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33827942, true); }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(33827904, 1, true) + CPUTiming.FetchCycles(33827936, 3, true);
                                ctx.R0 = 0;
                                Memory.Write32(ctx.R13, ctx.R0);
                                Scheduler.Cycles += CPUTiming.ReadWordCycles(33828052);
                                ctx.R0 = 1075052544;
                                Scheduler.Cycles += CPUTiming.JumpCycles(33827948, true);
                                goto g_0200B1EC;
                            }
                        }
                    }
                }
// Fallback case, reached when the result is below 6 but not in 1..5, or above 8.
g_0200B1E6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33827936, 3, true);
                ctx.R0 = 0;
                Memory.Write32(ctx.R13, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33828056);
                ctx.R0 = 1076101120;
// Completes the local pair: [sp] is always zero on every path, and [sp+4] is the constant chosen
// by range.
g_0200B1EC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33827936, 4, true);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                {
                    // Adding 0 copies the word from source offset 8 into R0 and sets flags, which
                    // nothing reads before the call.
                    uint ejg = ctx.R1;
                    uint ejh = 0;
                    uint eji = (uint)(ejg + ejh);
                    ctx.N = (int)(eji) < 0;
                    ctx.Z = (eji) == 0;
                    ctx.C = (eji) < ejg;
                    ctx.V = ((int)(ejg ^ eji) & (int)(ejh ^ eji)) < 0;
                    ctx.R0 = eji;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33652000, false);
                ctx.R14 = 33827957;
                Recomp.PushActiveCall(33827956);
                Funcs.FUN_02017D20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(33827956)) return; }
g_0200B1F4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33827936, 4, true);
                // FUN_020178B8 receives R0/R1 as FUN_02017D20 left them, plus the stored pair in
                // R2/R3.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33650872, false);
                ctx.R14 = 33827965;
                Recomp.PushActiveCall(33827964);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(33827964)) return; }
g_0200B1FC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33827936, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33655308, false);
                ctx.R14 = 33827969;
                Recomp.PushActiveCall(33827968);
                // FUN_02018A0C receives FUN_020178B8's registers unchanged, and its R0 result is
                // the amount added to the total.
                Funcs.FUN_02018A0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(33827968)) return; }
g_0200B200:
                Scheduler.Cycles += CPUTiming.FetchCycles(33827968, 6, true);
                // Reads the total's address from [sp+12] twice, once to load the current sum and
                // once to store sum plus R0 back. The index advances in between.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
                ctx.R6 = ctx.R6 + 1;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                ctx.R1 = ctx.R1 + ctx.R0;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
                Memory.Write32(ctx.R0, ctx.R1);
g_0200B20C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33827968, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
                {
                    // Continues the inner loop while the index is signed-less-than the bound in
                    // [sp+8].
                    uint ejj = ctx.R6;
                    uint ejk = ctx.R0;
                    uint ejl = (uint)(ejj - ejk);
                    ctx.N = (int)(ejl) < 0;
                    ctx.V = ((int)(ejj ^ ejk) & (int)(ejj ^ ejl)) < 0;
                    if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33827886, true); goto g_0200B1AE; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33827968, 3, true);
                // After a range is exhausted, the next of the three ranges starts. R6 is reloaded
                // from the source at the top of the outer loop, so the inner index never carries
                // over.
                ctx.R7 = ctx.R7 + 1;
                {
                    uint ejm = ctx.R7;
                    uint ejn = 3;
                    uint ejo = (uint)(ejm - ejn);
                    ctx.N = (int)(ejo) < 0;
                    ctx.V = ((int)(ejm ^ ejn) & (int)(ejm ^ ejo)) < 0;
                    if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33827866, true); goto g_0200B19A; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33827968, 4, true) + CPUTiming.FetchCycles(33828000, 4, true);
                // 5 shifted left by 6 is 320, so the finished total at source offset 12 is copied
                // to destination offset 320.
                ctx.R0 = 5;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 12);
                ctx.R0 = ctx.R0 << 6;
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
                // R5 is advanced by 240 to form the argument for FUN_0206BF90; this change does
                // not reach the caller because the epilogue restores R5.
                ctx.R5 = ctx.R5 + 240;
                {
                    uint ejp = ctx.R5;
                    uint ejq = 0;
                    uint ejr = (uint)(ejp + ejq);
                    ctx.N = (int)(ejr) < 0;
                    ctx.Z = (ejr) == 0;
                    ctx.C = (ejr) < ejp;
                    ctx.V = ((int)(ejp ^ ejr) & (int)(ejq ^ ejr)) < 0;
                    ctx.R0 = ejr;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33996688, true);
                ctx.R14 = 33828009;
                Recomp.PushActiveCall(33828008);
                Funcs.FUN_0206BF90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(33828008)) return; }
g_0200B228:
                Scheduler.Cycles += CPUTiming.FetchCycles(33828000, 4, true);
                // Passes only when word 28 is at most word 20 and word 20 is at most word 24, all
                // signed. With 2, 5 and 9 it writes 0 at [R0+84] and sets the flag to 1; with word
                // 28 at 6 it takes the g_0200B23E path.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 20);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 28);
                {
                    uint ejs = ctx.R1;
                    uint ejt = ctx.R2;
                    uint eju = (uint)(ejs - ejt);
                    ctx.N = (int)(eju) < 0;
                    ctx.Z = (eju) == 0;
                    ctx.V = ((int)(ejs ^ ejt) & (int)(ejs ^ eju)) < 0;
                    if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33828030, true); }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33828000, 3, true);
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24);
                        {
                            uint ejv = ctx.R2;
                            uint ejw = ctx.R1;
                            uint ejx = (uint)(ejv - ejw);
                            ctx.N = (int)(ejx) < 0;
                            ctx.Z = (ejx) == 0;
                            ctx.V = ((int)(ejv ^ ejw) & (int)(ejv ^ ejx)) < 0;
                            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33828030, true); }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(33828000, 4, true);
                                ctx.R1 = 0;
                                // R0 here is the value FUN_0206BF90 returned, used as a base
                                // address for the status word at offset 84.
                                Memory.Write32(ctx.R0 + 84, ctx.R1);
                                ctx.R0 = 1;
                                Scheduler.Cycles += CPUTiming.JumpCycles(33828036, true);
                                goto g_0200B244;
                            }
                        }
                    }
                }
// Failure path: writes status 5 through the returned pointer and leaves flag 0 in R0.
g_0200B23E:
                Scheduler.Cycles += CPUTiming.FetchCycles(33828000, 1, true) + CPUTiming.FetchCycles(33828032, 2, true);
                ctx.R1 = 5;
                Memory.Write32(ctx.R0 + 84, ctx.R1);
                ctx.R0 = 0;
g_0200B244:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33828032, 4, true);
                {
                    // R4 advanced by 32 addresses the flag byte. Only the low byte of R0 (0 or 1)
                    // is stored, and R0 keeps that value as the result.
                    uint ejy = ctx.R4;
                    uint ejz = 32;
                    uint eka = (uint)(ejy + ejz);
                    ctx.N = (int)(eka) < 0;
                    ctx.Z = (eka) == 0;
                    ctx.C = (eka) < ejy;
                    ctx.V = ((int)(ejy ^ eka) & (int)(ejz ^ eka)) < 0;
                    ctx.R4 = eka;
                }
                Memory.Write8(ctx.R4, (byte)ctx.R0);
                // Frees the 16 bytes of locals first, so the pop reads the six saved words at the
                // addresses the prologue used.
                ctx.R13 = ctx.R13 + 16;
                { uint ekb = ctx.R13; uint ekc = ekb;
                // Restores the registers from the prologue slots. The popped R14 word goes into
                // ekd as the continuation address rather than back into R14.
                ctx.R3 = Memory.Read32(ekc + 0);
                ctx.R4 = Memory.Read32(ekc + 4);
                ctx.R5 = Memory.Read32(ekc + 8);
                ctx.R6 = Memory.Read32(ekc + 12);
                ctx.R7 = Memory.Read32(ekc + 16);
                { uint ekd = Memory.Read32(ekc + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ekc, 6, false);
                // Moves the stack pointer past the six saved words, back to its value on entry.
                ctx.R13 = ekb + 24;
                // Bit 0 of the popped address marks a Thumb target, which changes the jump cost.
                Scheduler.Cycles += CPUTiming.JumpCycles(ekd, (ekd & 1) != 0);
                // The usual case: the popped address is the caller's return point, so control
                // returns after updating the Thumb state.
                if ((ekd & ~1u) == lr) goto g_020013A8;
                {
                    uint ekf = (uint)((ekd & ~1u));
                    // Otherwise a nested compare tree checks the popped address against every
                    // label in this body and jumps straight to a match.
                    if (ekf <= 33827926) {
                        if (ekf <= 33827866) {
                            if (ekf == 33827808) goto g_0200B160;
                            if (ekf == 33827866) goto g_0200B19A;
                        } else {
                            if (ekf == 33827886) goto g_0200B1AE;
                            if (ekf == 33827910) goto g_0200B1C6;
                            if (ekf == 33827926) goto g_0200B1D6;
                        }
                    } else if (ekf <= 33827948) {
                        if (ekf == 33827942) goto g_0200B1E6;
                        if (ekf == 33827948) goto g_0200B1EC;
                    } else {
                        if (ekf == 33827980) goto g_0200B20C;
                        if (ekf == 33828030) goto g_0200B23E;
                        if (ekf == 33828036) goto g_0200B244;
                    }
                    // An address inside this body's span (33827798 up to 262 bytes later) that
                    // matches no label cannot be continued here and raises a jump error.
                    if ((uint)((ekd & ~1u) - 33827798) < 262) throw Recomp.JumpError("FUN_02042BD4", 33828042, ekd);
                }
                { uint ekh = ctx.R14;
                // Any other target is handed to the runtime as an indirect jump, then TailJump
                // runs with the R14 value taken just before it and the entry return address.
                Recomp.IndirectJump(ctx, ekd); Recomp.TailJump(ctx, ekh, lr); }
// Copies bit 0 of the popped address into CPSR bit 5, the Thumb state bit, leaving the other low
// bits unchanged.
g_020013A8:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ekd & 1) << 5), 0xFF);
                }}
            }
        }
    }
}
