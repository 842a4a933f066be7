/*
 * Emulates one ARM9 Thumb routine over a context of registers and flags, adding the fetch and jump
 * cost of every step to the scheduler's cycle counter. The routine takes an object in R0 and an
 * array of 40-byte entries in R1. It counts the entries before the first one whose leading word is
 * -1, allocates a block sized from that count, and stores the block's pointer at object+8. It then
 * walks the entries again and dispatches on each entry's leading word to one of six handler paths.
 * Each handler's result goes to FUN_020D06E0 along with the entry index.
 */
using static LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Each call runs to completion or, while the host is unwinding, returns early. Any later
        /// resume re-enters through the pending-resume table at the top.
        /// </summary>
        public static void FUN_020D0730(LibRecomp.RecompContext ctx)
        {
            // Records entry at the routine's start address; every block address used below lies
            // inside this routine.
            NoteEntry(0x020D0730);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped link value against it to tell a normal return apart from a jump elsewhere.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEU;
            // A pending resume re-enters just after the call or branch where execution was
            // suspended, so each resume point needs a matching label below. Any that is not taken
            // falls through to a normal start.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020D0742)) goto L_FUN_020D0730_00000742;
                if (TakePendingResume(0x020D0744)) goto L_FUN_020D0730_00000744;
                if (TakePendingResume(0x020D0754)) goto L_FUN_020D0730_00000754;
                if (TakePendingResume(0x020D075C)) goto L_FUN_020D0730_0000075C;
                if (TakePendingResume(0x020D075E)) goto L_FUN_020D0730_0000075E;
                if (TakePendingResume(0x020D0764)) goto L_FUN_020D0730_00000764;
                if (TakePendingResume(0x020D076E)) goto L_FUN_020D0730_0000076E;
                if (TakePendingResume(0x020D0772)) goto L_FUN_020D0730_00000772;
                if (TakePendingResume(0x020D07AE)) goto L_FUN_020D0730_000007AE;
                if (TakePendingResume(0x020D07CA)) goto L_FUN_020D0730_000007CA;
                if (TakePendingResume(0x020D07D2)) goto L_FUN_020D0730_000007D2;
                if (TakePendingResume(0x020D07D8)) goto L_FUN_020D0730_000007D8;
                if (TakePendingResume(0x020D07EC)) goto L_FUN_020D0730_000007EC;
                if (TakePendingResume(0x020D07EE)) goto L_FUN_020D0730_000007EE;
                if (TakePendingResume(0x020D07F4)) goto L_FUN_020D0730_000007F4;
                if (TakePendingResume(0x020D07FA)) goto L_FUN_020D0730_000007FA;
                if (TakePendingResume(0x020D080E)) goto L_FUN_020D0730_0000080E;
                if (TakePendingResume(0x020D0810)) goto L_FUN_020D0730_00000810;
                if (TakePendingResume(0x020D0816)) goto L_FUN_020D0730_00000816;
                if (TakePendingResume(0x020D081C)) goto L_FUN_020D0730_0000081C;
                if (TakePendingResume(0x020D0830)) goto L_FUN_020D0730_00000830;
                if (TakePendingResume(0x020D0832)) goto L_FUN_020D0730_00000832;
                if (TakePendingResume(0x020D0838)) goto L_FUN_020D0730_00000838;
                if (TakePendingResume(0x020D083E)) goto L_FUN_020D0730_0000083E;
                if (TakePendingResume(0x020D0852)) goto L_FUN_020D0730_00000852;
                if (TakePendingResume(0x020D0854)) goto L_FUN_020D0730_00000854;
                if (TakePendingResume(0x020D085A)) goto L_FUN_020D0730_0000085A;
                if (TakePendingResume(0x020D0860)) goto L_FUN_020D0730_00000860;
                if (TakePendingResume(0x020D0874)) goto L_FUN_020D0730_00000874;
                if (TakePendingResume(0x020D0876)) goto L_FUN_020D0730_00000876;
                if (TakePendingResume(0x020D087C)) goto L_FUN_020D0730_0000087C;
                if (TakePendingResume(0x020D0882)) goto L_FUN_020D0730_00000882;
                if (TakePendingResume(0x020D0896)) goto L_FUN_020D0730_00000896;
                if (TakePendingResume(0x020D089A)) goto L_FUN_020D0730_0000089A;
                if (TakePendingResume(0x020D089C)) goto L_FUN_020D0730_0000089C;
                if (TakePendingResume(0x020D08A6)) goto L_FUN_020D0730_000008A6;
                if (TakePendingResume(0x020D08A8)) goto L_FUN_020D0730_000008A8;
                if (TakePendingResume(0x020D08B8)) goto L_FUN_020D0730_000008B8;
            }
            // Charges the prologue fetches. Only this entry block and the two loop heads at
            // 0x020D0742 and 0x020D07AE note a block and poll for due events, which keeps long
            // scans from starving the scheduler.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0720, 8, true) + CPUTiming.FetchCycles(0x020D0740, 1, true);
            NoteBlock(ctx, 0x020D0730);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020D0730);
            uint r13 = ctx.R13;
            // Pushes R3–R7 and the link register as six words below the current stack pointer,
            // lowest register at the lowest address, as a Thumb PUSH does.
            uint r12 = r13 - 24;
            NTRModern.ARM9.Memory.Write32(r12 + 0, ctx.R3);
            NTRModern.ARM9.Memory.Write32(r12 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(r12 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(r12 + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(r12 + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(r12 + 20, ctx.R14);
            // Six consecutive stores cost less than six separate ones, so the sequential saving is
            // taken back off the count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 6, true);
            ctx.R13 = r13 - 24;
            // A further 24 bytes of locals. sp+0 keeps the caller's R0 object, and sp+4 to sp+20
            // later hold five negative constants.
            ctx.R13 = ctx.R13 - 24;
            // R5 keeps the entry array base for the rest of the routine, because R1 is reused at
            // once.
            ctx.R5 = ctx.R1;
            ctx.R1 = 40;
            // The object pointer is parked at sp+0 and reloaded before each call that needs it,
            // since R0 is overwritten by every call.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R4 = 0;
            ctx.R0 = 40;
            // R1 = 40 - 41 wraps to 0xFFFFFFFF, the -1 marker the scan below looks for. R0 = 40 is
            // the entry stride, and R4 = 0 is the running index.
            ctx.R1 = ctx.R1 - 41;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0744, true);
            goto L_FUN_020D0730_00000744;
        L_FUN_020D0730_00000742:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0740, 1, true);
            NoteBlock(ctx, 0x020D0742);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020D0742);
            // Next entry; reached only when the previous entry's first word was not -1.
            ctx.R4 = ctx.R4 + 1;
        L_FUN_020D0730_00000744:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0740, 5, true);
            ctx.R2 = ctx.R4;
            // Byte offset of entry R4. For example, R4 = 3 gives 120, so the word read is at
            // R5+120.
            uint r3 = ctx.R0 * ctx.R2;
            ctx.R2 = r3;
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R2);
            uint rn = ctx.R2;
            uint op2 = ctx.R1;
            uint result = rn - op2;
            // All four flags are set as for CMP, but only Z decides the loop. There is no upper
            // bound, so the array must contain a -1 marker.
            ctx.N = (int)(result) < 0;
            ctx.Z = result == 0;
            ctx.C = rn >= op2;
            ctx.V = (int)((rn ^ op2) & (rn ^ result)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0742, true);
                goto L_FUN_020D0730_00000742;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0740, 3, true);
            // On leaving the loop, R4 is the count of entries before the marker. For example, if
            // the marker is the fourth entry, R4 = 3. The object is passed to FUN_020D08BC.
            ctx.R0 = Loads.Word(ctx.R13 + 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08BC, true);
            ctx.R14 = 0x020D0755;
            PushActiveCall(0x020D0754);
            Funcs.FUN_020D08BC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D0754)) return;
        L_FUN_020D0730_00000754:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0740, 2, true);
            // This negates the count in R4 into R4 and tests the sign. A count of 3 gives -3 with
            // N set, so R1 = 1. A count of 0 gives 0 with N clear, so R1 = 0.
            uint rsb = 0 - ctx.R4;
            ctx.N = (int)rsb < 0;
            ctx.R4 = rsb;
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D075C, true);
                goto L_FUN_020D0730_0000075C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0740, 2, true);
            ctx.R1 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D075E, true);
            goto L_FUN_020D0730_0000075E;
        L_FUN_020D0730_0000075C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0740, 1, true);
            ctx.R1 = 0;
        L_FUN_020D0730_0000075E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0740, 1, true) + CPUTiming.FetchCycles(0x020D0760, 1, true);
            uint add = ctx.R1;
            ctx.Z = add == 0;
            // When R1 is 1, the next steps negate R4 back, so a count of 3 ends as R4 = 3 again.
            // When R1 is 0, R4 is already 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0764, true);
                goto L_FUN_020D0730_00000764;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0760, 1, true);
            ctx.R4 = 0 - ctx.R4;
        L_FUN_020D0730_00000764:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0760, 4, true);
            // R0 = count * 4 + 4. For a count of 3 this is 16.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R0 + 4;
            // A zero test of R1. If R1 is 1, R0 is replaced by 0 - R0, so a count of 3 passes
            // 0xFFFFFFF0 to FUN_02026C94. A count of 0 passes 4.
            uint andValue = ctx.R1;
            uint Rn = 0;
            uint op2_1 = andValue - Rn;
            ctx.N = (int)(op2_1) < 0;
            ctx.Z = op2_1 == 0;
            ctx.C = andValue >= Rn;
            ctx.V = (int)((andValue ^ Rn) & (andValue ^ op2_1)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D076E, true);
                goto L_FUN_020D0730_0000076E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0760, 1, true);
            uint Rn_1 = ctx.R0;
            uint Rn_2 = 0;
            uint op2_4 = Rn_2 - Rn_1;
            ctx.N = (int)(op2_4) < 0;
            ctx.Z = op2_4 == 0;
            ctx.C = Rn_2 >= Rn_1;
            ctx.V = (int)((Rn_2 ^ Rn_1) & (Rn_2 ^ op2_4)) < 0;
            ctx.R0 = op2_4;
        L_FUN_020D0730_0000076E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0760, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026C94, true);
            ctx.R14 = 0x020D0773;
            PushActiveCall(0x020D0772);
            Funcs.FUN_02026C94(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D0772)) return;
        L_FUN_020D0730_00000772:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0760, 7, true) + CPUTiming.FetchCycles(0x020D0780, 16, true) + CPUTiming.FetchCycles(0x020D07A0, 7, true);
            // R0 is the block returned by FUN_02026C94. The count goes into its first word, and
            // the block's address is stored at object+8.
            ctx.R1 = Loads.Word(ctx.R13 + 0);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0, ctx.R4);
            // R7 is the entry index of the dispatch loop, starting at entry 0.
            ctx.R7 = 0;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 8, ctx.R0);
            ctx.R0 = ctx.R7;
            // Each of the five local slots is written twice, and only the second value stays. The
            // slots end as sp+4 = -160, sp+8 = -28, sp+12 = -20, sp+16 = -56 and sp+20 = -1.
            ctx.R0 = ctx.R0 - 76;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R0 - 84;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 - 76;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R0 + 48;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 - 76;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R0 + 56;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 - 76;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R0 + 20;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 - 76;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R0 + 75;
            // The -1 in sp+20 is the end marker the dispatch loop compares each entry's first word
            // against.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08A8, true);
            // Enters the dispatch loop at its test, so an array whose first entry is the marker
            // runs no handler.
            goto L_FUN_020D0730_000008A8;
        L_FUN_020D0730_000007AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D07A0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D07AE);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D07AE);
            // Holds the first word of the current entry, loaded at 0x020D08A8. The compare is
            // unsigned, so any value above 5, including negatives, goes to 0x020D089A and takes a
            // zero result.
            uint Rn_3 = ctx.R1;
            uint op2_5 = 5;
            uint result_1 = Rn_3 - op2_5;
            ctx.Z = result_1 == 0;
            ctx.C = Rn_3 >= op2_5;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D089A, true);
                goto L_FUN_020D0730_0000089A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D07A0, 6, true);
            uint Rn_4 = ctx.R1;
            uint op2_7 = ctx.R1;
            // R1 + R1 makes a halfword index. For example, R1 = 2 gives 4, and the halfword read
            // is at that value plus the constant plus 6.
            uint result_2 = Rn_4 + op2_7;
            ctx.V = (int)((Rn_4 ^ result_2) & (op2_7 ^ result_2)) < 0;
            ctx.R0 = result_2;
            ctx.R0 = ctx.R0 + 34408376;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            // Shifting left then arithmetic-right by 16 sign-extends the halfword, so table
            // offsets can be negative. C takes bit 15 of the shifted value.
            ctx.R0 = ctx.R0 << 16;
            uint Rd = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)(Rd) < 0;
            ctx.Z = Rd == 0;
            ctx.C = (ctx.R0 & 0x00008000) != 0;
            ctx.R0 = Rd;
            // Branch target = 0x020D07C0 plus the signed table offset. It must land on one of the
            // six case blocks.
            uint newPC = 0x020D07C0 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, true);
            // Bit 0 is masked off before matching. Any other target throws SwitchError with the
            // dispatch address 0x020D07BC and the computed target.
            switch (newPC & ~1U)
            {
                case 0x020D07CA:
                    goto L_FUN_020D0730_000007CA;
                case 0x020D07EE:
                    goto L_FUN_020D0730_000007EE;
                case 0x020D0810:
                    goto L_FUN_020D0730_00000810;
                case 0x020D0832:
                    goto L_FUN_020D0730_00000832;
                case 0x020D0854:
                    goto L_FUN_020D0730_00000854;
                case 0x020D0876:
                    goto L_FUN_020D0730_00000876;
                default:
                    throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020D0730", 0x020D07BC, newPC);
            }
        L_FUN_020D0730_000007CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D07C0, 4, true);
            // MVN of 75 gives 0xFFFFFFB4, which is -76. This is the only case that builds its
            // argument inline instead of reading a stack slot.
            ctx.R0 = 75;
            uint op2_8 = ~ctx.R0;
            ctx.N = (int)(op2_8) < 0;
            ctx.Z = op2_8 == 0;
            ctx.R0 = op2_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020D07D3;
            PushActiveCall(0x020D07D2);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D07D2)) return;
        L_FUN_020D0730_000007D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D07C0, 3, true);
            // Adding zero copies the FUN_02026998 result into R4 and sets flags from it. Those
            // flags are overwritten before any test.
            uint Rn_5 = ctx.R0;
            uint op2_9 = 0;
            uint newPC_1 = Rn_5 + op2_9;
            ctx.N = (int)(newPC_1) < 0;
            ctx.Z = newPC_1 == 0;
            ctx.C = newPC_1 < Rn_5;
            ctx.V = (int)((Rn_5 ^ newPC_1) & (op2_9 ^ newPC_1)) < 0;
            ctx.R4 = newPC_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x020D07D9;
            PushActiveCall(0x020D07D8);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D07D8)) return;
        L_FUN_020D0730_000007D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D07C0, 4, true) + CPUTiming.FetchCycles(0x020D07E0, 2, true);
            // R0 here is what FUN_02026E04 returned. Its first word gets 76, the magnitude of the
            // -76 passed to FUN_02026998, and its second word gets 1.
            ctx.R1 = 76;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint r1 = ctx.R4;
            // A zero result from FUN_02026998 skips the handler and reaches FUN_020D06E0 with R4 =
            // 0.
            ctx.Z = r1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D089C, true);
                goto L_FUN_020D0730_0000089C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D07E0, 4, true);
            // The handler gets the FUN_02026998 result in R0 and the current entry's address in
            // R1. R5 + R6 uses the offset 40*R7 computed at the loop head.
            ctx.R0 = ctx.R4;
            uint Rn_6 = ctx.R5;
            uint op2_10 = ctx.R6;
            uint newPC_2 = Rn_6 + op2_10;
            ctx.N = (int)(newPC_2) < 0;
            ctx.Z = newPC_2 == 0;
            ctx.C = newPC_2 < Rn_6;
            ctx.V = (int)((Rn_6 ^ newPC_2) & (op2_10 ^ newPC_2)) < 0;
            ctx.R1 = newPC_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D03E4, true);
            ctx.R14 = 0x020D07ED;
            PushActiveCall(0x020D07EC);
            Funcs.FUN_020D03E4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D07EC)) return;
        L_FUN_020D0730_000007EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D07E0, 1, true);
            // The handler's R0 becomes this entry's result in R4 at 0x020D0896.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0896, true);
            goto L_FUN_020D0730_00000896;
        L_FUN_020D0730_000007EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D07E0, 3, true);
            // Uses the -160 from sp+4, and 160 is written into the FUN_02026E04 block below.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020D07F5;
            PushActiveCall(0x020D07F4);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D07F4)) return;
        L_FUN_020D0730_000007F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D07E0, 3, true);
            uint Rn_7 = ctx.R0;
            uint op2_11 = 0;
            uint newPC_3 = Rn_7 + op2_11;
            ctx.N = (int)(newPC_3) < 0;
            ctx.Z = newPC_3 == 0;
            ctx.C = newPC_3 < Rn_7;
            ctx.V = (int)((Rn_7 ^ newPC_3) & (op2_11 ^ newPC_3)) < 0;
            ctx.R4 = newPC_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x020D07FB;
            PushActiveCall(0x020D07FA);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D07FA)) return;
        L_FUN_020D0730_000007FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D07E0, 3, true) + CPUTiming.FetchCycles(0x020D0800, 3, true);
            ctx.R1 = 160;
            // Same pattern as the -76 case: size 160 and the value 1 go into the block
            // FUN_02026E04 returned.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint r1_1 = ctx.R4;
            ctx.Z = r1_1 == 0;
            // A zero result from FUN_02026998 bypasses FUN_020CFE10, and R4 stays 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D089C, true);
                goto L_FUN_020D0730_0000089C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0800, 4, true);
            // Passes the FUN_02026998 result and the current entry's address to FUN_020CFE10.
            ctx.R0 = ctx.R4;
            uint Rn_8 = ctx.R5;
            uint op2_12 = ctx.R6;
            uint newPC_4 = Rn_8 + op2_12;
            ctx.N = (int)(newPC_4) < 0;
            ctx.Z = newPC_4 == 0;
            ctx.C = newPC_4 < Rn_8;
            ctx.V = (int)((Rn_8 ^ newPC_4) & (op2_12 ^ newPC_4)) < 0;
            ctx.R1 = newPC_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFE10, true);
            ctx.R14 = 0x020D080F;
            PushActiveCall(0x020D080E);
            Funcs.FUN_020CFE10(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D080E)) return;
        L_FUN_020D0730_0000080E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0800, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0896, true);
            goto L_FUN_020D0730_00000896;
        L_FUN_020D0730_00000810:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0800, 3, true);
            // Reads -28 from sp+8. The same slot is read again by the last case at 0x020D0876.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020D0817;
            PushActiveCall(0x020D0816);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D0816)) return;
        L_FUN_020D0730_00000816:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0800, 3, true);
            uint Rn_9 = ctx.R0;
            uint op2_13 = 0;
            uint newPC_5 = Rn_9 + op2_13;
            ctx.N = (int)(newPC_5) < 0;
            ctx.Z = newPC_5 == 0;
            ctx.C = newPC_5 < Rn_9;
            ctx.V = (int)((Rn_9 ^ newPC_5) & (op2_13 ^ newPC_5)) < 0;
            ctx.R4 = newPC_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x020D081D;
            PushActiveCall(0x020D081C);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D081C)) return;
        L_FUN_020D0730_0000081C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0800, 2, true) + CPUTiming.FetchCycles(0x020D0820, 4, true);
            ctx.R1 = 28;
            // Writes 28, matching the -28 argument, plus the value 1.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint r1_2 = ctx.R4;
            ctx.Z = r1_2 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D089C, true);
                goto L_FUN_020D0730_0000089C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0820, 4, true);
            // Calls FUN_020CFCA0 with the FUN_02026998 result and the current entry.
            ctx.R0 = ctx.R4;
            uint Rn_10 = ctx.R5;
            uint op2_14 = ctx.R6;
            uint newPC_6 = Rn_10 + op2_14;
            ctx.N = (int)(newPC_6) < 0;
            ctx.Z = newPC_6 == 0;
            ctx.C = newPC_6 < Rn_10;
            ctx.V = (int)((Rn_10 ^ newPC_6) & (op2_14 ^ newPC_6)) < 0;
            ctx.R1 = newPC_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFCA0, true);
            ctx.R14 = 0x020D0831;
            PushActiveCall(0x020D0830);
            Funcs.FUN_020CFCA0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D0830)) return;
        L_FUN_020D0730_00000830:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0820, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0896, true);
            goto L_FUN_020D0730_00000896;
        L_FUN_020D0730_00000832:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0820, 3, true);
            // Reads -20 from sp+12.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020D0839;
            PushActiveCall(0x020D0838);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D0838)) return;
        L_FUN_020D0730_00000838:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0820, 3, true);
            uint Rn_11 = ctx.R0;
            uint op2_15 = 0;
            uint newPC_7 = Rn_11 + op2_15;
            ctx.N = (int)(newPC_7) < 0;
            ctx.Z = newPC_7 == 0;
            ctx.C = newPC_7 < Rn_11;
            ctx.V = (int)((Rn_11 ^ newPC_7) & (op2_15 ^ newPC_7)) < 0;
            ctx.R4 = newPC_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x020D083F;
            PushActiveCall(0x020D083E);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D083E)) return;
        L_FUN_020D0730_0000083E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0820, 1, true) + CPUTiming.FetchCycles(0x020D0840, 5, true);
            ctx.R1 = 20;
            // Writes 20, matching the -20 argument.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint r1_3 = ctx.R4;
            ctx.Z = r1_3 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D089C, true);
                goto L_FUN_020D0730_0000089C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0840, 4, true);
            // Calls FUN_020D0230 with the FUN_02026998 result and the current entry.
            ctx.R0 = ctx.R4;
            uint Rn_12 = ctx.R5;
            uint op2_16 = ctx.R6;
            uint newPC_8 = Rn_12 + op2_16;
            ctx.N = (int)(newPC_8) < 0;
            ctx.Z = newPC_8 == 0;
            ctx.C = newPC_8 < Rn_12;
            ctx.V = (int)((Rn_12 ^ newPC_8) & (op2_16 ^ newPC_8)) < 0;
            ctx.R1 = newPC_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0230, true);
            ctx.R14 = 0x020D0853;
            PushActiveCall(0x020D0852);
            Funcs.FUN_020D0230(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D0852)) return;
        L_FUN_020D0730_00000852:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0840, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0896, true);
            goto L_FUN_020D0730_00000896;
        L_FUN_020D0730_00000854:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0840, 3, true);
            // Reads -56 from sp+16.
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020D085B;
            PushActiveCall(0x020D085A);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D085A)) return;
        L_FUN_020D0730_0000085A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0840, 3, true);
            uint Rn_13 = ctx.R0;
            uint op2_17 = 0;
            uint newPC_9 = Rn_13 + op2_17;
            ctx.N = (int)(newPC_9) < 0;
            ctx.Z = newPC_9 == 0;
            ctx.C = newPC_9 < Rn_13;
            ctx.V = (int)((Rn_13 ^ newPC_9) & (op2_17 ^ newPC_9)) < 0;
            ctx.R4 = newPC_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x020D0861;
            PushActiveCall(0x020D0860);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D0860)) return;
        L_FUN_020D0730_00000860:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0860, 6, true);
            ctx.R1 = 56;
            // Writes 56, matching the -56 argument.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint r1_5 = ctx.R4;
            ctx.Z = r1_5 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D089C, true);
                goto L_FUN_020D0730_0000089C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0860, 4, true);
            // Calls FUN_020CFADC with the FUN_02026998 result and the current entry.
            ctx.R0 = ctx.R4;
            uint Rn_14 = ctx.R5;
            uint op2_18 = ctx.R6;
            uint newPC_10 = Rn_14 + op2_18;
            ctx.N = (int)(newPC_10) < 0;
            ctx.Z = newPC_10 == 0;
            ctx.C = newPC_10 < Rn_14;
            ctx.V = (int)((Rn_14 ^ newPC_10) & (op2_18 ^ newPC_10)) < 0;
            ctx.R1 = newPC_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFADC, true);
            ctx.R14 = 0x020D0875;
            PushActiveCall(0x020D0874);
            Funcs.FUN_020CFADC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D0874)) return;
        L_FUN_020D0730_00000874:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0860, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0896, true);
            goto L_FUN_020D0730_00000896;
        L_FUN_020D0730_00000876:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0860, 3, true);
            // Reuses the -28 from sp+8, the same size as the case at 0x020D0810, but ends with a
            // different handler.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020D087D;
            PushActiveCall(0x020D087C);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D087C)) return;
        L_FUN_020D0730_0000087C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0860, 2, true) + CPUTiming.FetchCycles(0x020D0880, 1, true);
            uint Rn_15 = ctx.R0;
            uint op2_19 = 0;
            uint newPC_11 = Rn_15 + op2_19;
            ctx.N = (int)(newPC_11) < 0;
            ctx.Z = newPC_11 == 0;
            ctx.C = newPC_11 < Rn_15;
            ctx.V = (int)((Rn_15 ^ newPC_11) & (op2_19 ^ newPC_11)) < 0;
            ctx.R4 = newPC_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x020D0883;
            PushActiveCall(0x020D0882);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D0882)) return;
        L_FUN_020D0730_00000882:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0880, 6, true);
            ctx.R1 = 28;
            // Writes 28 and 1, as the case at 0x020D0810 does.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint r1_6 = ctx.R4;
            ctx.Z = r1_6 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D089C, true);
                goto L_FUN_020D0730_0000089C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0880, 4, true);
            ctx.R0 = ctx.R4;
            uint Rn_16 = ctx.R5;
            uint op2_20 = ctx.R6;
            uint newPC_12 = Rn_16 + op2_20;
            ctx.N = (int)(newPC_12) < 0;
            ctx.Z = newPC_12 == 0;
            ctx.C = newPC_12 < Rn_16;
            ctx.V = (int)((Rn_16 ^ newPC_12) & (op2_20 ^ newPC_12)) < 0;
            ctx.R1 = newPC_12;
            // The return address of this handler is 0x020D0896 itself, so its result falls
            // straight into the shared copy to R4.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0560, true);
            ctx.R14 = 0x020D0897;
            PushActiveCall(0x020D0896);
            Funcs.FUN_020D0560(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D0896)) return;
        L_FUN_020D0730_00000896:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0880, 2, true);
            // Join point for all six handlers; the handler's R0 becomes the entry's result.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D089C, true);
            goto L_FUN_020D0730_0000089C;
        L_FUN_020D0730_0000089A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0880, 1, true);
            // Entry types above 5 get a zero result and still reach FUN_020D06E0.
            ctx.R4 = 0;
        L_FUN_020D0730_0000089C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0880, 2, true) + CPUTiming.FetchCycles(0x020D08A0, 3, true);
            // FUN_020D06E0 gets the object in R0, the entry index in R1 and the entry's result,
            // possibly 0, in R2. The flags set from R4 are not tested.
            ctx.R0 = Loads.Word(ctx.R13 + 0);
            ctx.R1 = ctx.R7;
            uint Rn_21 = ctx.R4;
            uint op2_25 = 0;
            uint newPC_17 = Rn_21 + op2_25;
            ctx.N = (int)(newPC_17) < 0;
            ctx.Z = newPC_17 == 0;
            ctx.C = newPC_17 < Rn_21;
            ctx.V = (int)((Rn_21 ^ newPC_17) & (op2_25 ^ newPC_17)) < 0;
            ctx.R2 = newPC_17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D06E0, true);
            ctx.R14 = 0x020D08A7;
            PushActiveCall(0x020D08A6);
            Funcs.FUN_020D06E0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D08A6)) return;
        L_FUN_020D0730_000008A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D08A0, 1, true);
            // Moves on to the next 40-byte entry.
            ctx.R7 = ctx.R7 + 1;
        L_FUN_020D0730_000008A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D08A0, 7, true);
            // R6 = 40 * R7 is kept in R6 because the handlers' entry address is R5 + R6. For
            // example, R7 = 2 gives R6 = 80.
            ctx.R0 = 40;
            ctx.R6 = ctx.R7;
            uint r3_1 = ctx.R0 * ctx.R6;
            ctx.R6 = r3_1;
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R6);
            // Ends the loop when the entry's first word equals the -1 kept at sp+20. Otherwise
            // that word, still in R1, selects the case at 0x020D07AE.
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            uint op2_26 = ctx.R1;
            uint rn_1 = ctx.R0;
            uint result_3 = op2_26 - rn_1;
            ctx.N = (int)(result_3) < 0;
            ctx.Z = result_3 == 0;
            ctx.C = op2_26 >= rn_1;
            ctx.V = (int)((op2_26 ^ rn_1) & (op2_26 ^ result_3)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08B8, true);
                goto L_FUN_020D0730_000008B8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D08A0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D07AE, true);
            goto L_FUN_020D0730_000007AE;
        L_FUN_020D0730_000008B8:
            uint __fp, __addr, __r14, target;
            do
            {
                // One extra cycle plus two fetches per epilogue pass.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D08A0, 2, true);
                // Drops the 24-byte local frame. The registers pushed in the prologue then sit at
                // the new stack pointer.
                ctx.R13 = ctx.R13 + 24;
                __fp = ctx.R13;
                __addr = __fp;
                // Restores R3–R7 in push order and takes the saved link value into __r14, not into
                // the context.
                ctx.R3 = Memory.Read32(__addr + 0);
                ctx.R4 = Memory.Read32(__addr + 4);
                ctx.R5 = Memory.Read32(__addr + 8);
                ctx.R6 = Memory.Read32(__addr + 12);
                ctx.R7 = Memory.Read32(__addr + 16);
                __r14 = Memory.Read32(__addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, false);
                // Pops the six saved words, putting the stack pointer back to its value on entry.
                ctx.R13 = __fp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(__r14, (__r14 & 1U) != 0U);
                // A popped address equal to the entry return address is the normal return.
                if ((__r14 & ~1U) == returnAddress) goto L_FUN_020D0730_Exit;
                target = __r14 & ~1U;
                // A popped address that names a block of this routine continues there without
                // leaving the function.
                switch (target)
                {
                    case 0x020D0742:
                        goto L_FUN_020D0730_00000742;
                    case 0x020D0744:
                        goto L_FUN_020D0730_00000744;
                    case 0x020D075C:
                        goto L_FUN_020D0730_0000075C;
                    case 0x020D075E:
                        goto L_FUN_020D0730_0000075E;
                    case 0x020D0764:
                        goto L_FUN_020D0730_00000764;
                    case 0x020D076E:
                        goto L_FUN_020D0730_0000076E;
                    case 0x020D07AE:
                        goto L_FUN_020D0730_000007AE;
                    case 0x020D07CA:
                        goto L_FUN_020D0730_000007CA;
                    case 0x020D07EE:
                        goto L_FUN_020D0730_000007EE;
                    case 0x020D0810:
                        goto L_FUN_020D0730_00000810;
                    case 0x020D0832:
                        goto L_FUN_020D0730_00000832;
                    case 0x020D0854:
                        goto L_FUN_020D0730_00000854;
                    case 0x020D0876:
                        goto L_FUN_020D0730_00000876;
                    case 0x020D0896:
                        goto L_FUN_020D0730_00000896;
                    case 0x020D089A:
                        goto L_FUN_020D0730_0000089A;
                    case 0x020D089C:
                        goto L_FUN_020D0730_0000089C;
                    case 0x020D08A8:
                        goto L_FUN_020D0730_000008A8;
                }
            } while (target == 0x020D08B8);
            // The unsigned subtraction makes addresses below 0x020D0732 wrap to large values. Only
            // 0x020D0732 to 0x020D08BB count as inside, and an inside address with no label throws
            // JumpError.
            if ((__r14 & ~1U) - 0x020D0732 < 0x18A)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D0730", 0x020D08BA, __r14);
            }
            // Keeps R14 from before the indirect jump so TailJump gets that value along with the
            // entry return address.
            uint __t = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __r14);
            LibRecomp.ARM9.Recomp.TailJump(ctx, __t, returnAddress);
        // Bit 5 of CPSR, the Thumb state flag, is set from bit 0 of the return address. All other
        // CPSR bits are kept.
        L_FUN_020D0730_Exit:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((__r14 & 1U) << 5), 255);
        }
    }
}
