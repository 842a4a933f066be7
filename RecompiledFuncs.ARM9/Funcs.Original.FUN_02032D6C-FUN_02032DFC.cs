/*
 * Two Thumb routines run against a shared RecompContext, where ctx holds every ARM register and
 * flag and Memory holds the stack. FUN_02032D6C passes its argument to FUN_020A532C and builds a
 * four-word block on its stack: the result at sp+4 and sp+12, the argument at sp+8 and sp+16. It
 * reads entries of that block through FUN_02032D04 and FUN_02032DFC and feeds them to
 * FUN_020633DC. That result and the argument then go to FUN_020A4490. FUN_02032DFC is a
 * bounds-checked read on such a block that yields -1 when the index is out of range. Both
 * functions charge Scheduler.Cycles, wrap each call in PushActiveCall/PopActiveCall, and can be
 * re-entered mid-body through their pending-resume labels after an unwind.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes one argument in R0 and, on the path through Block12, returns 1 in R0; R4 to R7
            /// are saved on entry and restored on exit, so callers see them unchanged.
            /// </summary>
            public static void FUN_02032D6C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02032D6C);
                // The caller's return address without its Thumb bit; the popped pc is compared
                // with it at exit to tell an ordinary return from a jump elsewhere.
                uint @__returnKind = ctx.R14 & 0xFFFFFFFE;
                if (Recomp.HasPendingResume)
                {
                    // Each address here is either the return point of one call below or a branch
                    // target, and the matching label continues the body as if that call had just
                    // returned or that branch had just been taken.
                    if (Recomp.TakePendingResume(0x02032D76)) goto Block0;
                    if (Recomp.TakePendingResume(0x02032D8E)) goto Block1;
                    if (Recomp.TakePendingResume(0x02032D96)) goto Block2;
                    if (Recomp.TakePendingResume(0x02032D98)) goto Block3;
                    if (Recomp.TakePendingResume(0x02032DAC)) goto Block4;
                    if (Recomp.TakePendingResume(0x02032DBA)) goto Block5;
                    if (Recomp.TakePendingResume(0x02032DBE)) goto Block6;
                    if (Recomp.TakePendingResume(0x02032DC0)) goto Block7;
                    if (Recomp.TakePendingResume(0x02032DC8)) goto Block8;
                    if (Recomp.TakePendingResume(0x02032DD2)) goto Block9;
                    if (Recomp.TakePendingResume(0x02032DDC)) goto Block10;
                    if (Recomp.TakePendingResume(0x02032DEA)) goto Block11;
                    if (Recomp.TakePendingResume(0x02032DF2)) goto Block12;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032D60, 5, true);
                Recomp.NoteBlock(ctx, 0x02032D6C);
                // Pending scheduler events are only checked once, at entry, not between the later
                // blocks.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02032D6C);
                {
                    uint sp = ctx.R13;
                    // Stores R4 to R7 and LR in five words below sp; R13 itself is lowered
                    // afterwards.
                    uint addr = sp -20;
                    Memory.Write32(addr, ctx.R4); Memory.Write32(addr + 4, ctx.R5); Memory.Write32(addr + 8, ctx.R6); Memory.Write32(addr + 12, ctx.R7); Memory.Write32(addr + 16, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);
                }
                ctx.R13 -= 20;
                // Reserves a second 20 bytes for locals at sp+0 through sp+16; they are released
                // before the pop.
                ctx.R13 -= 20;
                ctx.R0 = ctx.R0 + 0;
                ctx.N = (int)(ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 < 0;
                ctx.V = (((ctx.R0 ^ ctx.R0) & (0 ^ ctx.R0)) & 0x80000000u) != 0;
                // Keeps the argument in R4 so it survives FUN_020A532C; the flag updates above are
                // side effects only.
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                // The return address has bit 0 set to mark Thumb code; after the call, an unwind
                // that does not resume at this site returns straight out.
                ctx.R14 = 0x02032D77;
                Recomp.PushActiveCall(0x02032D76);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032D76)) return;
                Block0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032D60, 5, true) + CPUTiming.FetchCycles(0x02032D80, 3, true);
                // The result is written at sp+4 and sp+12 and the argument at sp+8 and sp+16, so
                // the block at sp+4 starts with the result followed by the argument.
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R0 - 1;
                Memory.Write32(ctx.R13 + 16, ctx.R4);
                ctx.R1 = ctx.R13 + 4;
                Memory.Write32(ctx.R13 + 8, ctx.R4);
                // Signed test of result minus 1 against 4, branching when it is at most 4. For
                // example, 5 gives 4 with Z set and goes to Block2, 6 gives 5 and falls through,
                // and 0 gives 0xFFFFFFFF, which is negative with V clear, so it also branches.
                ctx.N = (int)(ctx.R0 - 4) < 0;
                ctx.Z = ctx.R0 == 4;
                ctx.V = ((ctx.R0 ^ 4) & (ctx.R0 ^ (ctx.R0 - 4)) & 0x80000000u) != 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D96, true);
                    goto Block2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032D80, 4, true);
                // Calls FUN_02032D04 with R0 pointing at the block at sp+4 and index 4.
                ctx.R0 = ctx.R1 + 0;
                ctx.C = ctx.R0 < ctx.R1;
                ctx.V = ((ctx.R1 ^ ctx.R0) & (0 ^ ctx.R0) & 0x80000000u) != 0;
                ctx.R1 = 4;
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x02032D8F;
                Recomp.PushActiveCall(0x02032D8E);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032D8E)) return;
                Block1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032D80, 2, true);
                ctx.Z = ctx.R0 == 0;
                // A zero result falls into Block2, which clears R4; a nonzero result sets R4 to 1
                // and skips it. R4 is the flag later stored at sp+0.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D96, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02032D80, 2, true);
                    ctx.R4 = 1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D98, true);
                    goto Block3;
                }
                Block2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032D80, 1, true);
                ctx.R4 = 0;
                Block3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032D80, 4, true);
                // R0 was overwritten by the call, so the first block word is reloaded. The branch
                // is taken when that word minus 1 is at most 3, which clears R5 in Block6; a value
                // of 5 gives 4 and continues.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R0 = ctx.R0 - 1;
                ctx.N = (int)(ctx.R0 - 3) < 0;
                ctx.Z = ctx.R0 == 3;
                ctx.C = ctx.R0 >= 3;
                ctx.V = (((ctx.R0 ^ 3) & (ctx.R0 ^ (ctx.R0 - 3))) & 0x80000000u) != 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032DBE, true);
                    goto Block6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032DA0, 6, true);
                // R6 keeps the block pointer and R5 keeps index 3, because the same pair is passed
                // again at Block4 after R0 and R1 have been overwritten.
                ctx.R6 = ctx.R13 + 4;
                ctx.R0 = ctx.R6 + 0;
                ctx.C = ctx.R0 < ctx.R6;
                ctx.V = ((ctx.R6 ^ ctx.R0) & (0 ^ ctx.R0) & 0x80000000u) != 0;
                ctx.R1 = 3;
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.R5 = ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032DFC, true);
                ctx.R14 = 0x02032DAD;
                Recomp.PushActiveCall(0x02032DAC);
                Funcs.FUN_02032DFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032DAC)) return;
                Block4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032DA0, 3, true) + CPUTiming.ReadWordCycles(0x02032DF8);
                // Compares the FUN_02032DFC result with a constant loaded from 0x02032DF8, whose
                // read ReadWordCycles charges. Only an exact match goes on to FUN_02032CE4; any
                // other value, including the -1 returned for an out-of-range index, leads to R5 =
                // 0.
                ctx.R1 = 0x08000010;
                ctx.Z = (ctx.R0 - ctx.R1) == 0;
                ctx.C = ctx.R0 >= ctx.R1;
                ctx.V = (((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ (ctx.R0 - ctx.R1))) & 0x80000000u) != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032DBE, true);
                    goto Block6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032DA0, 4, true);
                // Passes the same block pointer and index 3 to FUN_02032CE4, whose R0 becomes R5.
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R5 + 0;
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.C = ctx.R1 < ctx.R5;
                ctx.V = (((ctx.R5 ^ ctx.R1) & ((0 ^ ctx.R1) & 0x80000000u)) & 0x80000000u) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032CE4, true);
                ctx.R14 = 0x02032DBB;
                Recomp.PushActiveCall(0x02032DBA);
                Funcs.FUN_02032CE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032DBA)) return;
                Block5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032DA0, 2, true);
                ctx.R0 = ctx.R0 + 0;
                ctx.C = ctx.R0 < ctx.R0;
                ctx.V = (((ctx.R0 ^ ctx.R0) & (0 ^ ctx.R0)) & 0x80000000u) != 0;
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032DC0, true);
                goto Block7;
                Block6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032DA0, 1, true);
                // R5 is zero when the first block word is at most 4 signed or the loaded constant
                // did not match.
                ctx.R5 = 0;
                Block7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032DC0, 4, true);
                // The next three calls read indices 0, 1 and 2 of the same block through
                // FUN_02032D04, keeping their results in R6, R7 and R2.
                ctx.R0 = ctx.R13 + 4;
                ctx.R1 = 0;
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x02032DC9;
                Recomp.PushActiveCall(0x02032DC8);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032DC8)) return;
                Block8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032DC0, 5, true);
                ctx.R0 = ctx.R0 + 0;
                ctx.C = ctx.R0 < ctx.R0;
                ctx.V = (((ctx.R0 ^ ctx.R0) & (0 ^ ctx.R0)) & 0x80000000u) != 0;
                ctx.R6 = ctx.R0;
                ctx.R0 = ctx.R13 + 4;
                ctx.R1 = 1;
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x02032DD3;
                Recomp.PushActiveCall(0x02032DD2);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032DD2)) return;
                Block9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032DC0, 5, true);
                ctx.R0 = ctx.R0 + 0;
                ctx.C = ctx.R0 < ctx.R0;
                ctx.V = (((ctx.R0 ^ ctx.R0) & (0 ^ ctx.R0)) & 0x80000000u) != 0;
                ctx.R7 = ctx.R0;
                ctx.R0 = ctx.R13 + 4;
                ctx.R1 = 2;
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x02032DDD;
                Recomp.PushActiveCall(0x02032DDC);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032DDC)) return;
                Block10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032DC0, 2, true) + CPUTiming.FetchCycles(0x02032DE0, 5, true);
                ctx.R2 = ctx.R0;
                // The R4 flag goes to sp+0, the slot the ARM procedure call standard uses for a
                // fifth argument, while R0 to R3 carry the three reads and R5.
                Memory.Write32(ctx.R13 + 0, ctx.R4);
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R7;
                ctx.R3 = ctx.R5 + 0;
                ctx.N = (int)(ctx.R3) < 0;
                ctx.Z = ctx.R3 == 0;
                ctx.C = ctx.R3 < ctx.R5;
                ctx.V = ((ctx.R5 ^ ctx.R3) & (0 ^ ctx.R3) & 0x80000000u) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020633DC, true);
                ctx.R14 = 0x02032DEB;
                Recomp.PushActiveCall(0x02032DEA);
                Funcs.FUN_020633DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032DEA)) return;
                Block11:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032DE0, 4, true);
                ctx.R0 = ctx.R0 + 0;
                ctx.N = (int)(ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 < ctx.R0;
                ctx.V = (((ctx.R0 ^ ctx.R0) & (0 ^ ctx.R0)) & 0x80000000u) != 0;
                // The FUN_020633DC result moves to R1. The argument is reloaded from sp+8 because
                // R4 now holds the flag instead of the argument.
                ctx.R1 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
                ctx.R14 = 0x02032DF3;
                Recomp.PushActiveCall(0x02032DF2);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032DF2)) return;
                Block12:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02032DE0, 3, true);
                // The return value is 1; the locals are released before the pop so that it reads
                // the words saved on entry.
                ctx.R0 = 1;
                ctx.N = (int)(ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.R13 += 20;
                uint pc;
                {
                    uint sp = ctx.R13;
                    uint addr = sp;
                    // Restores R4 to R7 and reads the saved LR as pc, consuming the five pushed
                    // words.
                    ctx.R4 = Memory.Read32(addr); ctx.R5 = Memory.Read32(addr + 4); ctx.R6 = Memory.Read32(addr + 8); ctx.R7 = Memory.Read32(addr + 12); pc = Memory.Read32(addr + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, false);
                    ctx.R13 = sp + 20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
                    // When the popped pc is not the caller's return point, a popped address equal
                    // to one of this function's branch targets jumps to that label. Any other
                    // address inside the function body throws JumpError, and an address outside it
                    // runs through IndirectJump and then TailJump with the current LR and return
                    // kind.
                    if ((pc & 0xFFFFFFFE) != __returnKind) {
                        uint @__uretLr;
                        switch (pc & 0xFFFFFFFE) {
                            case 0x02032D96: goto Block2;
                            case 0x02032D98: goto Block3;
                            case 0x02032DBE: goto Block6;
                            case 0x02032DC0: goto Block7;
                        }
                        if ((pc & 0xFFFFFFFE) is >= 0x02032D6E and <= 0x02032DFB) throw Recomp.JumpError("FUN_02032D6C", 0x02032DF6, pc);
                        @__uretLr = ctx.R14;
                        Recomp.IndirectJump(ctx, pc);
                        Recomp.TailJump(ctx, @__uretLr, @__returnKind);
                    }
                }
                // Bit 0 of the return address sets the CPSR Thumb bit (bit 5).
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Takes a block pointer in R0 and an index in R1. It returns -1 unless index+2 is
            /// positive and no greater than the block's first word, signed. Otherwise it returns
            /// what FUN_020A5024 gives for the block's second word and index+2. For example, index
            /// 3 becomes 5, which passes with a first word of 5 and fails with 4.
            /// </summary>
            public static void FUN_02032DFC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02032DFC);
                uint @__returnKind = ctx.R14 & 0xFFFFFFFE;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02032E10)) goto Block0;
                    if (Recomp.TakePendingResume(0x02032E12)) goto Block1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032DE0, 2, true) + CPUTiming.FetchCycles(0x02032E00, 2, true);
                Recomp.NoteBlock(ctx, 0x02032DFC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02032DFC);
                {
                    uint sp = ctx.R13;
                    uint addr = sp -8;
                    // Saves R3 and LR; R3 is restored on every exit path.
                    Memory.Write32(addr, ctx.R3); Memory.Write32(addr + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                }
                ctx.R13 -= 8;
                // Adds 2 to the index and then tests it against zero. A sum of 0 or less goes to
                // Block1, so an index of -2 fails, and 0x7FFFFFFE wraps to 0x80000000, which is
                // negative and also fails.
                ctx.R1 = ctx.R1 + 2;
                ctx.N = (int)(ctx.R1 - 0) < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.C = ctx.R1 >= 0;
                ctx.V = ((ctx.R1 ^ 0) & (ctx.R1 ^ (ctx.R1 - 0)) & 0x80000000u) != 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032E12, true);
                    goto Block1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032E00, 3, true);
                ctx.R2 = Loads.Word(ctx.R0 + 0);
                ctx.N = (int)(ctx.R1 - ctx.R2) < 0;
                ctx.Z = (ctx.R1 - ctx.R2) == 0;
                ctx.C = ctx.R1 >= ctx.R2;
                ctx.V = (((ctx.R1 ^ ctx.R2) & (ctx.R1 ^ (ctx.R1 - ctx.R2))) & 0x80000000u) != 0;
                // Branches to Block1 when index+2 is signed-greater than the first block word;
                // equality is allowed through.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032E12, true);
                    goto Block1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032E00, 3, true);
                // R0 becomes the block's second word, while R1 still holds index+2 for
                // FUN_020A5024.
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5024, true);
                ctx.R14 = 0x02032E11;
                Recomp.PushActiveCall(0x02032E10);
                Funcs.FUN_020A5024(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032E10)) return;
                Block0:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02032E00, 1, true);
                uint pc;
                {
                    uint sp = ctx.R13;
                    uint addr = sp;
                    ctx.R3 = Memory.Read32(addr); pc = Memory.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = sp + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
                    if ((pc & 0xFFFFFFFE) != __returnKind) {
                        uint @__uretLr;
                        // A popped pc equal to 0x02032E12 is Block1's own address, so control
                        // continues there instead of being treated as an outside jump.
                        if ((pc & 0xFFFFFFFE) == 0x02032E12) goto Block1;
                        if ((pc & 0xFFFFFFFE) is >= 0x02032DFE and <= 0x02032E17) throw Recomp.JumpError("FUN_02032DFC", 0x02032E10, pc);
                        @__uretLr = ctx.R14;
                        Recomp.IndirectJump(ctx, pc);
                        Recomp.TailJump(ctx, @__uretLr, @__returnKind);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1) << 5), 0xFF);
                // This return keeps the successful path from falling into Block1, which would
                // replace R0 with -1.
                return;
                Block1:
                while (true)
                {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02032E00, 3, true);
                ctx.R0 = 0;
                // Inverting 0 yields 0xFFFFFFFF, which is the -1 failure result.
                ctx.R0 = ~ctx.R0;
                ctx.N = (int)(ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                {
                    uint sp = ctx.R13;
                    uint addr = sp;
                    ctx.R3 = Memory.Read32(addr); pc = Memory.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = sp + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
                    if ((pc & 0xFFFFFFFE) != __returnKind) {
                        uint @__uretLr;
                        if ((pc & 0xFFFFFFFE) == 0x02032E12) continue;
                        if ((pc & 0xFFFFFFFE) is >= 0x02032DFE and <= 0x02032E17) throw Recomp.JumpError("FUN_02032DFC", 0x02032E16, pc);
                        @__uretLr = ctx.R14;
                        Recomp.IndirectJump(ctx, pc);
                        Recomp.TailJump(ctx, @__uretLr, @__returnKind);
                    }
                }
                break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1) << 5), 0xFF);
            }
        }
    }
}
