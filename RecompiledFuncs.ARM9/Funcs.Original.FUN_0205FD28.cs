/*
 * Runs one ARM9 Thumb routine on the register context ctx and charges fetch, load and branch
 * cycles to the scheduler as it goes. It saves R4–R7 and the return address and builds a 148-byte
 * frame. It then sets up the object passed in R0: a fixed first word, a call on R0+148, fields
 * copied from a 598-byte table row chosen by R1 and from stack buffers, and four words each filled
 * by the same three-call sequence. Next it calls FUN_0202BDDC and a function pointer reached
 * through the word at R0+148, and returns the object pointer in R0. Each call records its return
 * point, so a pending resume can re-enter at the matching label.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// All inputs and outputs pass through ctx: R0 is the object pointer, R1 selects the table
        /// row and the code at R4+140, R2 ends up at R4+144, and R3 at R4+304; on return R0 holds
        /// the object pointer again.
        /// </summary>
        public static void FUN_0205FD28(RecompContext ctx) {
            // Records entry at this routine's address; the same number is used below for the block
            // note and the event check.
            Recomp.NoteEntry(33946920U);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return address against it to decide whether this is an ordinary return.
            uint lookup_addr = ctx.R14 & 4294967294U;
            // Scratch values reused by every block for the operands of flag-setting adds and, in
            // the epilogue, for the stack pointer and popped return address, so their meaning
            // changes from block to block.
            uint local_spill_1;
            uint local_spill_2;
            uint local_spill_3;
            uint local_spill_4;
            uint local_spill_5;
            uint local_spill_6;
            // While a resume is pending, each address is tried in order and the first match jumps
            // to the label of the same hex value. Execution then continues mid-routine with the
            // registers already in ctx and the frame already built, skipping the prologue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33946936U)) goto loc_0205FD38;
                if (Recomp.TakePendingResume(33946948U)) goto loc_0205FD44;
                if (Recomp.TakePendingResume(33946964U)) goto loc_0205FD54;
                if (Recomp.TakePendingResume(33947022U)) goto loc_0205FD8E;
                if (Recomp.TakePendingResume(33947048U)) goto loc_0205FDA8;
                if (Recomp.TakePendingResume(33947052U)) goto loc_0205FDAC;
                if (Recomp.TakePendingResume(33947056U)) goto loc_0205FDB0;
                if (Recomp.TakePendingResume(33947058U)) goto loc_0205FDB2;
                if (Recomp.TakePendingResume(33947064U)) goto loc_0205FDB8;
                if (Recomp.TakePendingResume(33947078U)) goto loc_0205FDC6;
                if (Recomp.TakePendingResume(33947088U)) goto loc_0205FDD0;
                if (Recomp.TakePendingResume(33947098U)) goto loc_0205FDDA;
                if (Recomp.TakePendingResume(33947118U)) goto loc_0205FDEE;
                if (Recomp.TakePendingResume(33947126U)) goto loc_0205FDF6;
                if (Recomp.TakePendingResume(33947136U)) goto loc_0205FE00;
                if (Recomp.TakePendingResume(33947154U)) goto loc_0205FE12;
                if (Recomp.TakePendingResume(33947162U)) goto loc_0205FE1A;
                if (Recomp.TakePendingResume(33947172U)) goto loc_0205FE24;
                if (Recomp.TakePendingResume(33947192U)) goto loc_0205FE38;
                if (Recomp.TakePendingResume(33947200U)) goto loc_0205FE40;
                if (Recomp.TakePendingResume(33947210U)) goto loc_0205FE4A;
                if (Recomp.TakePendingResume(33947250U)) goto loc_0205FE72;
                if (Recomp.TakePendingResume(33947276U)) goto loc_0205FE8C;
            }
            // Charges the first fetch, notes the block and services scheduler events once the
            // cycle count reaches NextEvent, all before guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(33946912U, 8, true);
            Recomp.NoteBlock(ctx, 33946920U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33946920U);
            // Pushes R4–R7 and R14 as five words below the stack pointer, with the lowest register
            // at the lowest address, and only then lowers R13 by 20; the epilogue pops them in the
            // same order from SP+148.
            local_spill_1 = ctx.R13;
            local_spill_2 = local_spill_1 - 20U;
            Memory.Write32(local_spill_2, ctx.R4);
            Memory.Write32(local_spill_2 + 4U, ctx.R5);
            Memory.Write32(local_spill_2 + 8U, ctx.R6);
            Memory.Write32(local_spill_2 + 12U, ctx.R7);
            Memory.Write32(local_spill_2 + 16U, ctx.R14);
            // The five stores are sequential, so the saving is subtracted from the cycle count
            // rather than added.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(local_spill_2, 5, true);
            ctx.R13 = local_spill_1 - 20U;
            // Reserves a 148-byte frame: SP+0..8 hold stacked arguments for the last two calls,
            // SP+12 the incoming R2, SP+16..28 four result words, and SP+32 and SP+84 are buffers
            // passed to callees.
            ctx.R13 = ctx.R13 - 148U;
            // R4 keeps the object pointer for the whole routine. R5 keeps the incoming R1 until it
            // is reused as the field offset 280.
            ctx.R4 = ctx.R0;
            ctx.R5 = ctx.R1;
            // The incoming R2 is parked in the frame because calls overwrite R0–R3; it is copied
            // to R4+144 after the third call.
            Memory.Write32(ctx.R13 + 12U, ctx.R2);
            // Adding zero copies R3 into R6 and sets N and Z from it; C and V always come out
            // clear because nothing can carry or overflow. R6 is stored later at R4+304 and passed
            // as R3 to both final calls.
            local_spill_3 = ctx.R3;
            local_spill_4 = 0U;
            local_spill_5 = local_spill_3 + local_spill_4;
            ctx.N = (int)local_spill_5 < 0;
            ctx.Z = local_spill_5 == 0U;
            ctx.C = local_spill_5 < local_spill_3;
            ctx.V = ((int)((local_spill_3 ^ local_spill_5) & (local_spill_4 ^ local_spill_5)) < 0);
            ctx.R6 = local_spill_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33947320U, true);
            // R14 gets the return address with bit 0 set for Thumb state. PushActiveCall and
            // PopActiveCall bracket the callee. If the callee is unwinding and this return point
            // cannot take the resume, the routine returns at once without restoring its frame.
            ctx.R14 = 33946937U;
            Recomp.PushActiveCall(33946936U);
            Funcs.FUN_0205FEB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33946936U)) return;
            loc_0205FD38:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33946912U, 4, true) + CPUTiming.FetchCycles(33946944U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33947284U);
            // Writes a fixed constant into the object's first word, then passes R4+148 to
            // FUN_0202B9BC; the flags set by the add are not read.
            ctx.R0 = 34603204U;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R4;
            local_spill_1 = ctx.R0;
            local_spill_2 = 148U;
            local_spill_3 = local_spill_1 + local_spill_2;
            ctx.N = (int)local_spill_3 < 0;
            ctx.Z = local_spill_3 == 0U;
            ctx.C = local_spill_3 < local_spill_1;
            ctx.V = ((int)((local_spill_1 ^ local_spill_3) & (local_spill_2 ^ local_spill_3)) < 0);
            ctx.R0 = local_spill_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33733052U, true);
            ctx.R14 = 33946949U;
            Recomp.PushActiveCall(33946948U);
            Funcs.FUN_0202B9BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33946948U)) return;
            loc_0205FD44:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33946944U, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33947288U);
            // R7 = R5 * 598 is the byte offset of row R5 in the table at 35265440; for R5 = 2, R7
            // = 1196. The multiply updates only N and Z, and R5 itself is copied unchanged.
            ctx.R0 = 598U;
            local_spill_1 = ctx.R5;
            local_spill_2 = 0U;
            local_spill_3 = local_spill_1 + local_spill_2;
            ctx.C = local_spill_3 < local_spill_1;
            ctx.V = ((int)((local_spill_1 ^ local_spill_3) & (local_spill_2 ^ local_spill_3)) < 0);
            ctx.R7 = local_spill_3;
            local_spill_4 = ctx.R0 * ctx.R7;
            ctx.R7 = local_spill_4;
            ctx.N = (int)local_spill_4 < 0;
            ctx.Z = local_spill_4 == 0U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33947292U);
            // The halfword at the start of that row goes in R1, with R0 pointing at the frame
            // buffer at SP+32, for FUN_0205B030.
            ctx.R1 = 35265440U;
            ctx.R0 = ctx.R13 + 32U;
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(33927216U, true);
            ctx.R14 = 33946965U;
            Recomp.PushActiveCall(33946964U);
            Funcs.FUN_0205B030(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33946964U)) return;
            loc_0205FD54:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33946944U, 6, true) + CPUTiming.FetchCycles(33946976U, 16, true) + CPUTiming.FetchCycles(33947008U, 6, true);
            // Reads the byte at SP+82, 50 bytes into the SP+32 buffer handed to FUN_0205B030, and
            // stores it widened at R4+132. Each later sequence reloads R4+132 as its R2 argument.
            ctx.R0 = ctx.R13 + 64U;
            ctx.R1 = Memory.Read8(ctx.R0 + 18U);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 132U;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = ctx.R4;
            // The R2 parked at SP+12 at entry is copied to R4+144.
            ctx.R0 = Loads.Word(ctx.R13 + 12U);
            ctx.R1 = ctx.R1 + 144U;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R1 = ctx.R4;
            // With R0 = 0, clears the halfwords at R4+138 and R4+142 and the words at R4+296 (74
            // << 2) and R4+300.
            ctx.R0 = 0U;
            ctx.R1 = ctx.R1 + 138U;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R1 = 74U;
            ctx.R1 = ctx.R1 << 2;
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
            ctx.R1 = ctx.R1 + 4U;
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 142U;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33947296U);
            // Loads the byte at offset 7 of the same table row into R2. R0 and R1 both receive the
            // word at 34601228+36: R1 for the compare and R0 as the default result.
            ctx.R0 = 35265447U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33947300U);
            ctx.R1 = 34601228U;
            ctx.R2 = Memory.Read8(ctx.R0 + ctx.R7);
            ctx.R0 = Loads.Word(ctx.R1 + 36U);
            ctx.R1 = Loads.Word(ctx.R1 + 36U);
            // Signed compare of the word against the row byte. The move is skipped when the word
            // is greater (Z clear and N equal to V), so R0 ends as the signed maximum. With word 5
            // and byte 3, R0 stays 5; with word 2 and byte 3, R0 becomes 3.
            local_spill_1 = ctx.R1;
            local_spill_2 = ctx.R2;
            local_spill_3 = local_spill_1 - local_spill_2;
            ctx.N = (int)local_spill_3 < 0;
            ctx.Z = local_spill_3 == 0U;
            ctx.V = ((int)((local_spill_1 ^ local_spill_2) & (local_spill_1 ^ local_spill_3)) < 0);
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33947022U, true); } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33947008U, 1, true);
                ctx.R0 = ctx.R2;
            }
            loc_0205FD8E:;
            // Stores the low byte of that maximum at R4+136, and R6 at R4+304 (19 << 4).
            Scheduler.Cycles += CPUTiming.FetchCycles(33947008U, 8, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 136U;
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            ctx.R0 = 19U;
            ctx.R0 = ctx.R0 << 4;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R6);
            // Maps the original R1 to a halfword code at R4+140: 0 gives 0, 2 gives 1, 8 gives 2.
            // Any other value skips the store and leaves R4+140 untouched, because this routine
            // never clears it.
            local_spill_1 = ctx.R5;
            ctx.Z = local_spill_1 == 0U;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33947048U, true); } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33947008U, 1, true) + CPUTiming.FetchCycles(33947040U, 1, true);
                // These tests subtract without keeping the difference and update only Z, since
                // only equality with 2 and 8 matters.
                local_spill_2 = ctx.R5 - 2U;
                ctx.Z = local_spill_2 == 0U;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33947052U, true); goto loc_0205FDAC; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33947040U, 2, true);
                local_spill_3 = ctx.R5 - 8U;
                ctx.Z = local_spill_3 == 0U;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33947056U, true); goto loc_0205FDB0; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33947040U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33947064U, true);
                goto loc_0205FDB8;
            }
            // Each case label loads its code into R1 and joins the shared store at loc_0205FDB2;
            // the third case reaches it by falling through.
            loc_0205FDA8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947040U, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33947058U, true);
            goto loc_0205FDB2;
            loc_0205FDAC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947040U, 2, true);
            ctx.R1 = 1U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33947058U, true);
            goto loc_0205FDB2;
            loc_0205FDB0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947040U, 1, true);
            ctx.R1 = 2U;
            loc_0205FDB2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947040U, 3, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 140U;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // First of four near-identical sequences. Each passes SP+84, a constant and the
            // halfword at R4+132 to FUN_0200FBC4, then FUN_0202D5E8(SP+84, 0). It stores that
            // result in a frame word and calls FUN_02023278 with that word's address and 0. The
            // constants step down by 12, the frame words go from SP+28 down to SP+16, and the
            // final results land at R4+280, +284, +288 and +292.
            loc_0205FDB8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947040U, 4, true) + CPUTiming.FetchCycles(33947072U, 3, true);
            ctx.R2 = ctx.R4;
            local_spill_1 = ctx.R2;
            local_spill_2 = 132U;
            local_spill_3 = local_spill_1 + local_spill_2;
            ctx.N = (int)local_spill_3 < 0;
            ctx.Z = local_spill_3 == 0U;
            ctx.C = local_spill_3 < local_spill_1;
            ctx.V = ((int)((local_spill_1 ^ local_spill_3) & (local_spill_2 ^ local_spill_3)) < 0);
            ctx.R2 = local_spill_3;
            ctx.R2 = Loads.Halfword(ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33947304U);
            ctx.R1 = 34602340U;
            ctx.R0 = ctx.R13 + 84U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884U, true);
            ctx.R14 = 33947079U;
            Recomp.PushActiveCall(33947078U);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947078U)) return;
            loc_0205FDC6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947072U, 5, true);
            // R7 is zeroed here by a flag-setting move and is relied on to stay 0 through the
            // later calls, where it becomes the third stacked argument.
            ctx.R0 = ctx.R13 + 84U;
            ctx.R1 = 0U;
            local_spill_1 = 0U;
            ctx.N = (int)local_spill_1 < 0;
            ctx.Z = local_spill_1 == 0U;
            ctx.R7 = local_spill_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740264U, true);
            ctx.R14 = 33947089U;
            Recomp.PushActiveCall(33947088U);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947088U)) return;
            loc_0205FDD0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947072U, 5, true);
            // The FUN_0202D5E8 result is stored at SP+28, and its address is passed in R0 with R1
            // = 0.
            Memory.Write32(ctx.R13 + 28U, ctx.R0);
            ctx.R0 = ctx.R13 + 28U;
            local_spill_1 = 0U;
            ctx.N = (int)local_spill_1 < 0;
            ctx.Z = local_spill_1 == 0U;
            ctx.R1 = local_spill_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33698424U, true);
            ctx.R14 = 33947099U;
            Recomp.PushActiveCall(33947098U);
            Funcs.FUN_02023278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947098U)) return;
            loc_0205FDDA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947072U, 3, true) + CPUTiming.FetchCycles(33947104U, 7, true);
            // R5 becomes 280 (70 << 2), the base offset for the four result words. R2 restarts
            // from R4 so the halfword at R4+132 can be reloaded after the calls have overwritten
            // R0–R3.
            ctx.R5 = 70U;
            ctx.R5 = ctx.R5 << 2;
            ctx.R2 = ctx.R4;
            Memory.Write32(ctx.R4 + ctx.R5, ctx.R0);
            local_spill_1 = ctx.R2;
            local_spill_2 = 132U;
            local_spill_3 = local_spill_1 + local_spill_2;
            ctx.N = (int)local_spill_3 < 0;
            ctx.Z = local_spill_3 == 0U;
            ctx.C = local_spill_3 < local_spill_1;
            ctx.V = ((int)((local_spill_1 ^ local_spill_3) & (local_spill_2 ^ local_spill_3)) < 0);
            ctx.R2 = local_spill_3;
            ctx.R2 = Loads.Halfword(ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33947308U);
            ctx.R1 = 34602328U;
            ctx.R0 = ctx.R13 + 84U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884U, true);
            ctx.R14 = 33947119U;
            Recomp.PushActiveCall(33947118U);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947118U)) return;
            loc_0205FDEE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947104U, 4, true);
            ctx.R0 = ctx.R13 + 84U;
            local_spill_1 = 0U;
            ctx.N = (int)local_spill_1 < 0;
            ctx.Z = local_spill_1 == 0U;
            ctx.R1 = local_spill_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740264U, true);
            ctx.R14 = 33947127U;
            Recomp.PushActiveCall(33947126U);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947126U)) return;
            loc_0205FDF6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947104U, 5, true);
            Memory.Write32(ctx.R13 + 24U, ctx.R0);
            ctx.R0 = ctx.R13 + 24U;
            local_spill_1 = 0U;
            ctx.N = (int)local_spill_1 < 0;
            ctx.Z = local_spill_1 == 0U;
            ctx.R1 = local_spill_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33698424U, true);
            ctx.R14 = 33947137U;
            Recomp.PushActiveCall(33947136U);
            Funcs.FUN_02023278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947136U)) return;
            loc_0205FE00:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947136U, 9, true);
            // Second result goes to R4+284 before the next sequence reuses the same buffer at
            // SP+84.
            ctx.R1 = ctx.R5 + 4U;
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
            ctx.R2 = ctx.R4;
            local_spill_1 = ctx.R2;
            local_spill_2 = 132U;
            local_spill_3 = local_spill_1 + local_spill_2;
            ctx.N = (int)local_spill_3 < 0;
            ctx.Z = local_spill_3 == 0U;
            ctx.C = local_spill_3 < local_spill_1;
            ctx.V = ((int)((local_spill_1 ^ local_spill_3) & (local_spill_2 ^ local_spill_3)) < 0);
            ctx.R2 = local_spill_3;
            ctx.R2 = Loads.Halfword(ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33947312U);
            ctx.R1 = 34602316U;
            ctx.R0 = ctx.R13 + 84U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884U, true);
            ctx.R14 = 33947155U;
            Recomp.PushActiveCall(33947154U);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947154U)) return;
            loc_0205FE12:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947136U, 4, true);
            ctx.R0 = ctx.R13 + 84U;
            local_spill_1 = 0U;
            ctx.N = (int)local_spill_1 < 0;
            ctx.Z = local_spill_1 == 0U;
            ctx.R1 = local_spill_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740264U, true);
            ctx.R14 = 33947163U;
            Recomp.PushActiveCall(33947162U);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947162U)) return;
            loc_0205FE1A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947136U, 3, true) + CPUTiming.FetchCycles(33947168U, 2, true);
            Memory.Write32(ctx.R13 + 20U, ctx.R0);
            ctx.R0 = ctx.R13 + 20U;
            local_spill_1 = 0U;
            ctx.N = (int)local_spill_1 < 0;
            ctx.Z = local_spill_1 == 0U;
            ctx.R1 = local_spill_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33698424U, true);
            ctx.R14 = 33947173U;
            Recomp.PushActiveCall(33947172U);
            Funcs.FUN_02023278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947172U)) return;
            loc_0205FE24:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947168U, 10, true);
            // Third result goes to R4+288.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 8U;
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
            ctx.R2 = ctx.R4;
            local_spill_1 = ctx.R2;
            local_spill_2 = 132U;
            local_spill_3 = local_spill_1 + local_spill_2;
            ctx.N = (int)local_spill_3 < 0;
            ctx.Z = local_spill_3 == 0U;
            ctx.C = local_spill_3 < local_spill_1;
            ctx.V = ((int)((local_spill_1 ^ local_spill_3) & (local_spill_2 ^ local_spill_3)) < 0);
            ctx.R2 = local_spill_3;
            ctx.R2 = Loads.Halfword(ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33947316U);
            ctx.R1 = 34602304U;
            ctx.R0 = ctx.R13 + 84U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884U, true);
            ctx.R14 = 33947193U;
            Recomp.PushActiveCall(33947192U);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947192U)) return;
            loc_0205FE38:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947168U, 4, true);
            ctx.R0 = ctx.R13 + 84U;
            local_spill_1 = 0U;
            ctx.N = (int)local_spill_1 < 0;
            ctx.Z = local_spill_1 == 0U;
            ctx.R1 = local_spill_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740264U, true);
            ctx.R14 = 33947201U;
            Recomp.PushActiveCall(33947200U);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947200U)) return;
            loc_0205FE40:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947200U, 5, true);
            Memory.Write32(ctx.R13 + 16U, ctx.R0);
            ctx.R0 = ctx.R13 + 16U;
            local_spill_1 = 0U;
            ctx.N = (int)local_spill_1 < 0;
            ctx.Z = local_spill_1 == 0U;
            ctx.R1 = local_spill_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33698424U, true);
            ctx.R14 = 33947211U;
            Recomp.PushActiveCall(33947210U);
            Funcs.FUN_02023278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947210U)) return;
            loc_0205FE4A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947200U, 11, true) + CPUTiming.FetchCycles(33947232U, 9, true);
            // Fourth result goes to R4+292. R2 and R5 then take the pointers just stored at R4+280
            // and R4+284.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 12U;
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
            ctx.R2 = Loads.Word(ctx.R4 + ctx.R5);
            ctx.R0 = ctx.R5 + 4U;
            ctx.R5 = Loads.Word(ctx.R4 + ctx.R0);
            // Stacked arguments for FUN_0202BDDC: 2 at SP, 1 at SP+4 and R7, which is 0, at SP+8.
            ctx.R0 = 2U;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 1U;
            Memory.Write32(ctx.R13 + 4U, ctx.R0);
            // From the block that the R4+280 word points to, R1 gets the word at +188 doubled (10
            // becomes 20) and R2 the word at +196. R0 is the object and R3 the saved R6.
            ctx.R2 = ctx.R2 + 184U;
            Memory.Write32(ctx.R13 + 8U, ctx.R7);
            ctx.R1 = Loads.Word(ctx.R2 + 4U);
            ctx.R2 = Loads.Word(ctx.R2 + 12U);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R1 << 1;
            ctx.R3 = ctx.R6;
            // Moves R5 to offset 184 of the block from R4+284. The second call reads its +4 and
            // +12 words after FUN_0202BDDC has overwritten R0–R3.
            local_spill_1 = ctx.R5;
            local_spill_2 = 184U;
            local_spill_3 = local_spill_1 + local_spill_2;
            ctx.N = (int)local_spill_3 < 0;
            ctx.Z = local_spill_3 == 0U;
            ctx.C = local_spill_3 < local_spill_1;
            ctx.V = ((int)((local_spill_1 ^ local_spill_3) & (local_spill_2 ^ local_spill_3)) < 0);
            ctx.R5 = local_spill_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33734108U, true);
            ctx.R14 = 33947251U;
            Recomp.PushActiveCall(33947250U);
            Funcs.FUN_0202BDDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947250U)) return;
            loc_0205FE72:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33947232U, 7, true) + CPUTiming.FetchCycles(33947264U, 6, true);
            // Rebuilds the stacked arguments 2, 1 and 0 before the indirect call.
            ctx.R0 = 2U;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 1U;
            Memory.Write32(ctx.R13 + 4U, ctx.R0);
            Memory.Write32(ctx.R13 + 8U, ctx.R7);
            // R0 = R4+148. R1 and R2 come from the second block's +188 and +196 words, and R3 = R6
            // through a flag-setting add of zero.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 148U;
            ctx.R1 = Loads.Word(ctx.R5 + 4U);
            ctx.R2 = Loads.Word(ctx.R5 + 12U);
            // The call target is the word at offset 12 of the structure whose address is stored at
            // R4+148.
            ctx.R5 = Loads.Word(ctx.R0);
            local_spill_1 = ctx.R6;
            local_spill_2 = 0U;
            local_spill_3 = local_spill_1 + local_spill_2;
            ctx.N = (int)local_spill_3 < 0;
            ctx.Z = local_spill_3 == 0U;
            ctx.C = local_spill_3 < local_spill_1;
            ctx.V = ((int)((local_spill_1 ^ local_spill_3) & (local_spill_2 ^ local_spill_3)) < 0);
            ctx.R3 = local_spill_3;
            ctx.R5 = Loads.Word(ctx.R5 + 12U);
            local_spill_4 = ctx.R5;
            ctx.R14 = 33947277U;
            // Bit 0 of the target selects Thumb timing. LookupFunc maps the address to its
            // handler, and the same unwind check as the direct calls follows.
            Scheduler.Cycles += CPUTiming.JumpCycles(local_spill_4, (local_spill_4 & 1) != 0);
            ctx.R14 = 33947277U;
            Recomp.LookupFunc(local_spill_4)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33947276U)) return;
            loc_0205FE8C:;
            // Epilogue: returns the object pointer in R0, drops the 148-byte frame, pops R4–R7 and
            // the return address, and subtracts the sequential-load saving. The loop repeats only
            // when the popped address is this routine's own label loc_0205FE8C.
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33947264U, 3, true);
                local_spill_1 = ctx.R4;
                local_spill_2 = 0U;
                local_spill_3 = local_spill_1 + local_spill_2;
                ctx.N = (int)local_spill_3 < 0;
                ctx.Z = local_spill_3 == 0U;
                ctx.C = local_spill_3 < local_spill_1;
                ctx.V = ((int)((local_spill_1 ^ local_spill_3) & (local_spill_2 ^ local_spill_3)) < 0);
                ctx.R0 = local_spill_3;
                ctx.R13 = ctx.R13 + 148U;
                local_spill_4 = ctx.R13;
                local_spill_5 = local_spill_4;
                ctx.R4 = Memory.Read32(local_spill_5);
                ctx.R5 = Memory.Read32(local_spill_5 + 4);
                ctx.R6 = Memory.Read32(local_spill_5 + 8);
                ctx.R7 = Memory.Read32(local_spill_5 + 12);
                local_spill_6 = Memory.Read32(local_spill_5 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(local_spill_5, 5, false);
                ctx.R13 = local_spill_4 + 20U;
                Scheduler.Cycles += CPUTiming.JumpCycles(local_spill_6, (local_spill_6 & 1) != 0);
                // A popped address equal to the caller's return address is the ordinary return.
                if ((local_spill_6 & 4294967294U) == lookup_addr) {
                    break;
                }
                // A popped address that matches a label in this routine resumes there with the
                // registers just restored.
                switch (local_spill_6 & 4294967294U) {
                    case 33947022U:
                        goto loc_0205FD8E;
                    case 33947048U:
                        goto loc_0205FDA8;
                    case 33947052U:
                        goto loc_0205FDAC;
                    case 33947056U:
                        goto loc_0205FDB0;
                    case 33947058U:
                        goto loc_0205FDB2;
                    case 33947064U:
                        goto loc_0205FDB8;
                    case 33947276U:
                        goto loc_0205FE8C;
                }
                // Any other address from 33946922 up to, but not including, 33947320 lies inside
                // this routine without a label, so it raises a jump error instead of running.
                if ((local_spill_6 & 4294967294U) - 33946922U < 398U) {
                    throw Recomp.JumpError("FUN_0205FD28", 33947280U, local_spill_6);
                }
                // An address outside the routine is entered by indirect jump, then TailJump
                // continues with the saved R14 and the caller's return address.
                local_spill_1 = ctx.R14;
                Recomp.IndirectJump(ctx, local_spill_6);
                Recomp.TailJump(ctx, local_spill_1, lookup_addr);
                break;
            }
            // 4294967263 clears only bit 5, the Thumb state bit, which is then set from bit 0 of
            // the return address; mask 255 limits the write to the low byte.
            ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((local_spill_6 & 1U) << 5), mask: 255);
        }
    }
}
