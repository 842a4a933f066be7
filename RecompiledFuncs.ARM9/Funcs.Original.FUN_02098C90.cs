/*
 * Walks a table of 288-byte records whose base is the word at 0x021A752C + 20, visiting indices 9
 * through 18 while a status kept in R6 stays nonzero. For each record with bit 0 set in its word
 * at offset 104, it calls a function pointer reached through the record's first word, then
 * FUN_020A3BC8, then FUN_02098C5C. The indirect call must return nonzero and FUN_020A3BC8 must
 * return zero before FUN_02098C5C runs; FUN_02098C5C's result becomes the new status. The status,
 * starting at 1, is returned in R0. Every block adds its cost to Scheduler.Cycles, and a resume
 * point after each call lets an unwinding callee re-enter mid-loop.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02098C90(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02098C90);
                // The return address with the Thumb bit cleared; the epilogue compares the popped
                // address against it to tell a plain return from a jump elsewhere.
                uint LR_init = ctx.R14 & ~1u;
                // With a resume pending, control jumps straight to the block at the recorded guest
                // address and skips the prologue, since registers and stack already hold that
                // point's state.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02098C9A)) { goto block_1; }
                    if (Recomp.TakePendingResume(0x02098CB4)) { goto block_8; }
                    if (Recomp.TakePendingResume(0x02098CB6)) { goto block_9; }
                    if (Recomp.TakePendingResume(0x02098CC0)) { goto block_13; }
                    if (Recomp.TakePendingResume(0x02098CCC)) { goto block_15; }
                    if (Recomp.TakePendingResume(0x02098CD8)) { goto block_17; }
                    if (Recomp.TakePendingResume(0x02098CDA)) { goto block_20; }
                    if (Recomp.TakePendingResume(0x02098CE0)) { goto block_23; }
                    if (Recomp.TakePendingResume(0x02098CE8)) { goto block_26; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098C80u, 5, true);
                Recomp.NoteBlock(ctx, 0x02098C90);
                // Events run once the accumulated cycles reach the scheduler's next deadline,
                // before the block does any register or memory work.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02098C90); }
                uint R13_prev = ctx.R13;
                // Six words (R3 to R7, then LR) are stored in ascending order below the old stack
                // pointer, matching the reload order in the epilogue.
                uint EA = R13_prev - 24;
                Memory.Write32(EA, ctx.R3);
                Memory.Write32(EA + 4, ctx.R4);
                Memory.Write32(EA + 8, ctx.R5);
                Memory.Write32(EA + 12, ctx.R6);
                Memory.Write32(EA + 16, ctx.R7);
                Memory.Write32(EA + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(EA, 6, true);
                ctx.R13 = R13_prev - 24;
                // R6 is the status and return value, R4 is the record index, and R7 points at the
                // structure whose word at offset 20 is the table base.
                ctx.R6 = 1;
                ctx.R4 = 9;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02098CEC);
                ctx.R7 = 0x021A752Cu;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098CE0, true);
                // Entry goes to the loop test rather than the body, so the bound and status are
                // checked before the first record.
                goto block_23;
            block_1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098C80u, 3, true) + CPUTiming.FetchCycles(0x02098CA0u, 8, true);
                Recomp.NoteBlock(ctx, 0x02098C9A);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02098C9A); }
                ctx.R0 = 18;
                // 18 << 4 = 288 is the byte stride between records; with R4 = 9, R5 becomes 2592.
                ctx.R0 <<= 4;
                ctx.R5 = ctx.R4;
                ctx.R5 = ctx.R0 * ctx.R5;
                // R0 = table base + R5 is the current record's address, which stays in R0 as the
                // argument of the indirect call.
                ctx.R0 = Loads.Word(ctx.R7 + 20);
                ctx.R0 = ctx.R0 + ctx.R5;
                ctx.R1 = Loads.Word(ctx.R0 + 104);
                // Shifting left and then right by 31 keeps only bit 0 of the word at offset 104,
                // so R1 is 0 or 1.
                ctx.R1 <<= 31;
                ctx.R1 >>= 31;
                {
                    uint Rs = ctx.R1; uint Rso = 0x00000001;
                    uint Rres = Rs - Rso;
                    ctx.Z = Rres == 0;
                }
                // A clear bit falls into block_8 and gives R1 = 0; a set bit gives R1 = 1; both
                // paths meet at block_9.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098CB4u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02098CA0u, 2, true);
                    ctx.R1 = 1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098CB6u, true);
                    goto block_9;
                }
            block_8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098CA0u, 1, true);
                ctx.R1 = 0;
            block_9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098CA0u, 2, true);
                {
                    uint Rs = ctx.R1; uint Rso = 0x00000000;
                    uint Rres = Rs - Rso;
                    ctx.N = (int)Rres < 0;
                    ctx.Z = Rres == 0;
                    ctx.C = Rs >= Rso;
                    ctx.V = (int)((Rs ^ Rso) & (Rs ^ Rres)) < 0;
                }
                // A record with the bit clear is skipped, and only the index advances.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098CDAu, true);
                    goto block_20;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098CA0u, 3, true);
                // Loads the record's first word, then the word 20 bytes into what that points to,
                // and calls it; bit 0 of the target selects Thumb timing.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 20);
                uint entry1 = ctx.R1;
                ctx.R14 = 0x02098CC1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(entry1, (entry1 & 1) != 0);
                ctx.R14 = 0x02098CC1u;
                Recomp.LookupFunc(entry1)(ctx);
                // If a callee is unwinding and no resume point here accepts it, this function
                // returns at once and leaves its frame to the unwinder.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02098CC0)) { return; }
            block_13:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098CC0u, 2, true);
                {
                    uint RZ = ctx.R0;
                    ctx.Z = RZ == 0;
                }
                // A zero result from the indirect call skips the record.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098CDAu, true);
                    goto block_20;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098CC0u, 4, true);
                // R0 is rebuilt as base + R5 because the call overwrote it.
                ctx.R0 = Loads.Word(ctx.R7 + 20);
                {
                    uint Rs = ctx.R0; uint Rso = ctx.R5;
                    uint Rres = Rs + Rso;
                    ctx.N = (int)Rres < 0;
                    ctx.Z = Rres == 0;
                    ctx.C = Rres < Rs;
                    ctx.V = (int)((Rs ^ Rres) & (Rso ^ Rres)) < 0;
                    ctx.R0 = Rres;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3BC8u, true);
                {
                    ctx.R14 = 0x02098CCDu;
                    Recomp.PushActiveCall(0x02098CCCu);
                    Funcs.FUN_020A3BC8(ctx);
                    Recomp.PopActiveCall();
                }
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02098CCC)) { return; }
            block_15:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098CC0u, 2, true);
                {
                    uint RZ = ctx.R0;
                    ctx.Z = RZ == 0;
                }
                // Any nonzero result from FUN_020A3BC8 skips the record; only zero reaches
                // FUN_02098C5C.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098CDAu, true);
                    goto block_20;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098CC0u, 4, true);
                ctx.R0 = Loads.Word(ctx.R7 + 20);
                {
                    uint Rs = ctx.R0; uint Rso = ctx.R5;
                    uint Rres = Rs + Rso;
                    ctx.N = (int)Rres < 0;
                    ctx.Z = Rres == 0;
                    ctx.C = Rres < Rs;
                    ctx.V = (int)((Rs ^ Rres) & (Rso ^ Rres)) < 0;
                    ctx.R0 = Rres;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098C5Cu, true);
                {
                    ctx.R14 = 0x02098CD9u;
                    Recomp.PushActiveCall(0x02098CD8u);
                    Funcs.FUN_02098C5C(ctx);
                    Recomp.PopActiveCall();
                }
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02098CD8)) { return; }
            block_17:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098CC0u, 1, true);
                // FUN_02098C5C's result becomes the status; zero ends the loop at the next test.
                ctx.R6 = ctx.R0;
            block_20:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098CC0u, 3, true);
                // The index is incremented and kept to 8 bits by the shift pair, so 255 would wrap
                // to 0.
                ctx.R0 = ctx.R4 + 1;
                ctx.R0 <<= 24;
                ctx.R4 = ctx.R0 >> 24;
            block_23:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098CE0u, 2, true);
                {
                    // The unsigned test ends the loop once R4 reaches 19, so at most ten records,
                    // indices 9 through 18, are visited.
                    uint RN = ctx.R4;
                    uint Rso = 0x00000013;
                    ctx.C = RN >= Rso;
                }
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098CE8u, true);
                    goto block_26;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098CE0u, 2, true);
                {
                    uint RZ = ctx.R6;
                    ctx.Z = RZ == 0;
                }
                // A nonzero status goes on to the next record; zero falls through to the exit.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098C9Au, true);
                    goto block_1;
                }
            block_26:
                {
                    // Adding zero copies the status into R0 as the return value and sets the flags
                    // from it.
                    uint Rs = ctx.R6; uint Rso = 0x00000000;
                    uint Rres = Rs + Rso;
                    ctx.N = (int)Rres < 0;
                    ctx.Z = Rres == 0;
                    ctx.C = Rres < Rs;
                    ctx.V = (int)((Rs ^ Rres) & (Rso ^ Rres)) < 0;
                    ctx.R0 = Rres;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02098CE0u, 2, true);
                uint R13_curr = ctx.R13;
                uint tmp = R13_curr;
                // Restores the six saved words in push order; the sixth is the return address.
                ctx.R3 = Memory.Read32(tmp);
                ctx.R4 = Memory.Read32(tmp + 4);
                ctx.R5 = Memory.Read32(tmp + 8);
                ctx.R6 = Memory.Read32(tmp + 12);
                ctx.R7 = Memory.Read32(tmp + 16);
                uint Rtmp = Memory.Read32(tmp + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 6, false);
                ctx.R13 = R13_curr + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(Rtmp, (Rtmp & 1) != 0);
                // A popped address equal to the entry LR is an ordinary return; tail_call sets
                // CPSR bit 5 (Thumb) from bit 0 of that address.
                if ((Rtmp & ~1u) == LR_init) { goto tail_call; }
                uint Rtmp_aligned = Rtmp & ~1u;
                // A popped address naming one of this function's block starts continues at that
                // block.
                if (Rtmp_aligned <= 0x02098CB6)
                {
                    switch (Rtmp_aligned)
                    {
                        case 0x02098C9A: goto block_1;
                        case 0x02098CB4: goto block_8;
                        case 0x02098CB6: goto block_9;
                    }
                }
                else if (Rtmp_aligned <= 0x02098CDA)
                {
                    switch (Rtmp_aligned)
                    {
                        case 0x02098CC0: goto block_13;
                        case 0x02098CDA: goto block_20;
                    }
                }
                else
                {
                    switch (Rtmp_aligned)
                    {
                        case 0x02098CE0: goto block_23;
                        case 0x02098CE8: goto block_26;
                    }
                }
                // Any other address from 0x02098C92 up to 0x02098CF0 raises a jump error;
                // addresses outside run as an indirect jump followed by a tail jump toward the
                // entry return address.
                if (((Rtmp & ~1u) - 0x02098C92) < 0x0000005E) { throw Recomp.JumpError("FUN_02098C90", 0x02098CEA, Rtmp); }
                uint ret = ctx.R14;
                Recomp.IndirectJump(ctx, Rtmp);
                Recomp.TailJump(ctx, ret, LR_init);
            tail_call:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((Rtmp & 1u) << 5), 0xFF);
            }
        }
    }
}
