/*
 * Runs a Thumb routine at guest address 0x02089A3C on the registers in ctx, and adds CPU cycles to
 * Scheduler.Cycles as it goes. It saves R1–R7 and LR, then reads 176-byte records from tables
 * based at 0x021A5EF5 to 0x021A5F38, indexed by the words at 0x021A5C98+100 and +104. It combines
 * a halfword at 0x021A5C98+18 with table bytes through calls to FUN_020185E8 with R1 = 100. Along
 * the way it stores 0 or 1 at 0x021A5C98+56, and it ends by calling FUN_02089924. Labels named
 * after guest addresses let execution re-enter partway through after an unwind.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads incoming R0, R1 and R2 as arguments. R0 is kept at sp+0 and multiplies the final
        /// value. R1 is tested against 0xFFFFFFFF and otherwise used as a threshold. A nonzero R2
        /// halves the value passed to FUN_02089924. On exit, R1–R3 hold the local slots rather than
        /// their entry values.
        /// </summary>
        public static void FUN_02089A3C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02089A3Cu);
            // The return address without its Thumb bit. The exit path compares the popped LR
            // against it to decide between a plain return and a jump.
            uint entryState = ctx.R14 & ~1u;
            // While a resume is pending, each TakePendingResume call checks one call site or
            // branch target and jumps straight to its label. If none matches, the routine runs
            // from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02089A66u)) goto resume_at_FUN_02089A3C_02089A66;
                if (Recomp.TakePendingResume(0x02089A74u)) goto resume_at_FUN_02089A3C_02089A74;
                if (Recomp.TakePendingResume(0x02089A78u)) goto resume_at_FUN_02089A3C_02089A78;
                if (Recomp.TakePendingResume(0x02089A7Cu)) goto resume_at_FUN_02089A3C_02089A7C;
                if (Recomp.TakePendingResume(0x02089A7Eu)) goto resume_at_FUN_02089A3C_02089A7E;
                if (Recomp.TakePendingResume(0x02089A8Au)) goto resume_at_FUN_02089A3C_02089A8A;
                if (Recomp.TakePendingResume(0x02089A9Cu)) goto resume_at_FUN_02089A3C_02089A9C;
                if (Recomp.TakePendingResume(0x02089AA2u)) goto resume_at_FUN_02089A3C_02089AA2;
                if (Recomp.TakePendingResume(0x02089AB0u)) goto resume_at_FUN_02089A3C_02089AB0;
                if (Recomp.TakePendingResume(0x02089AB6u)) goto resume_at_FUN_02089A3C_02089AB6;
                if (Recomp.TakePendingResume(0x02089AC4u)) goto resume_at_FUN_02089A3C_02089AC4;
                if (Recomp.TakePendingResume(0x02089AD6u)) goto resume_at_FUN_02089A3C_02089AD6;
                if (Recomp.TakePendingResume(0x02089B10u)) goto resume_at_FUN_02089A3C_02089B10;
                if (Recomp.TakePendingResume(0x02089B12u)) goto resume_at_FUN_02089A3C_02089B12;
                if (Recomp.TakePendingResume(0x02089B46u)) goto resume_at_FUN_02089A3C_02089B46;
                if (Recomp.TakePendingResume(0x02089B48u)) goto resume_at_FUN_02089A3C_02089B48;
                if (Recomp.TakePendingResume(0x02089B52u)) goto resume_at_FUN_02089A3C_02089B52;
                if (Recomp.TakePendingResume(0x02089B5Au)) goto resume_at_FUN_02089A3C_02089B5A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089A20u, 2, thumb: true) + CPUTiming.FetchCycles(0x02089A40u, 13, thumb: true);
            Recomp.NoteBlock(ctx, 0x02089A3Cu);
            // Pending scheduler events are serviced once the cycle count reaches NextEvent, before
            // any guest state changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02089A3Cu);
            uint sp = ctx.R13;
            uint new_sp = sp - 32u;
            // Slots 0, 4 and 8 are later overwritten with incoming R0, incoming R2 and a table
            // halfword, so they serve as locals. The pop at exit loads those values into R1–R3.
            Write32(new_sp + 0u, ctx.R1);
            Write32(new_sp + 4u, ctx.R2);
            Write32(new_sp + 8u, ctx.R3);
            Write32(new_sp + 12u, ctx.R4);
            Write32(new_sp + 16u, ctx.R5);
            Write32(new_sp + 20u, ctx.R6);
            Write32(new_sp + 24u, ctx.R7);
            Write32(new_sp + 28u, ctx.R14);
            // The eight stores are charged as one sequential burst, so SequentialSaving takes back
            // the cycles that separate stores would cost.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp, 8, true);
            ctx.R13 = sp - 32u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B5Cu);
            // R4 stays at this base until the pop; fields +18, +56, +100 and +104 are all read or
            // written relative to it.
            ctx.R4 = 0x021A5C98;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 104);
            ctx.R5 = ctx.R1;
            // R7 becomes the byte offset of the record picked by the word at R4+104. For example,
            // index 2 gives 2*176 = 352, so the next halfword comes from 0x021A5F38+352.
            ctx.R7 = ctx.R0;
            ctx.R1 = 176;
            {
                uint result = ctx.R1 * ctx.R7;
                ctx.R7 = result;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B60u);
            ctx.R0 = 0x021A5F38;
            // 176 - 177 wraps to 0xFFFFFFFF, so Z is set only when incoming R1 (now in R5) equals
            // 0xFFFFFFFF.
            ctx.R1 = ctx.R1 - 177;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R7);
            // Incoming R2 is kept at sp+4 until the halving test after FUN_020899D8.
            Write32(ctx.R13 + 4, ctx.R2);
            {
                uint c = ctx.R5;
                uint d = ctx.R1;
                uint result = c - d;
                ctx.Z = result == 0;
                ctx.C = c >= d;
                ctx.V = ((c ^ d) & (c ^ result)) >> 31 != 0;
            }
            // This halfword waits at sp+8 and is passed as R1 to FUN_02089924 at the end.
            Write32(ctx.R13 + 8, ctx.R0);
            // With any other R1, the call and the 3/4 test are skipped. R6 takes the halfword at
            // R4+18 directly, and R5 keeps the incoming R1 as the threshold.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089A7Cu, true);
                goto resume_at_FUN_02089A3C_02089A7C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089A40u, 3, thumb: true) + CPUTiming.FetchCycles(0x02089A60u, 3, thumb: true);
            // For R1 = 0xFFFFFFFF, FUN_020185E8 gets halfword(R4+18)*150 in R0 and 100 in R1, and
            // its R0 result becomes R6.
            ctx.R1 = Loads.Halfword(ctx.R4 + 18);
            ctx.R0 = 150;
            {
                uint result = ctx.R1 * ctx.R0;
                ctx.R0 = result;
            }
            ctx.R1 = 100;
            ctx.N = ((int)(ctx.R1) < 0);
            ctx.Z = (ctx.R1 == 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            // The return address carries bit 0 set to mark Thumb state. PushActiveCall records the
            // call site so an unwind can find it.
            ctx.R14 = 0x02089A67u;
            Recomp.PushActiveCall(0x02089A66u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and TryResumeAt does not accept this call site, the
            // routine returns at once with its frame still on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02089A66u)) return;
        resume_at_FUN_02089A3C_02089A66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089A60u, 5, thumb: true);
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B64u);
            ctx.R0 = 0x021A5EF5;
            // The status byte of the R4+104 record selects R5: values 3 and 4 give 0, and any
            // other value gives 4.
            ctx.R0 = Read8(ctx.R0 + ctx.R7);
            {
                uint result = ctx.R0 - 3;
                ctx.Z = result == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089A74u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089A60u, 2, thumb: true);
                {
                    uint result = ctx.R0 - 4;
                    ctx.Z = result == 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02089A78u, true);
                    goto resume_at_FUN_02089A3C_02089A78;
                }
            }
        resume_at_FUN_02089A3C_02089A74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089A60u, 2, thumb: true);
            ctx.R5 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02089A7Eu, true);
            goto resume_at_FUN_02089A3C_02089A7E;
        resume_at_FUN_02089A3C_02089A78:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089A60u, 2, thumb: true);
            ctx.R5 = 0x04;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02089A7Eu, true);
            goto resume_at_FUN_02089A3C_02089A7E;
        resume_at_FUN_02089A3C_02089A7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089A60u, 1, thumb: true);
            ctx.R6 = Loads.Halfword(ctx.R4 + 18);
        resume_at_FUN_02089A3C_02089A7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089A60u, 1, thumb: true) + CPUTiming.FetchCycles(0x02089A80u, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B68u);
            ctx.R0 = 0x021A5F01;
            // When bit 1 of the byte at 0x021A5F01 is set, R5 doubles: 4 becomes 8, 0 stays 0, and
            // an incoming threshold of 3 becomes 6.
            ctx.R1 = Read8(ctx.R0 + ctx.R7);
            ctx.R0 = 0x02;
            {
                uint result = ctx.R0 & ctx.R1;
                ctx.Z = (result == 0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089A8Au, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089A80u, 1, thumb: true);
                ctx.R5 = ctx.R5 << 1;
            }
        resume_at_FUN_02089A3C_02089A8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089A80u, 8, thumb: true);
            // The record picked by R4+100 is checked next; if its byte at 0x021A5F2B equals 11, R5
            // is forced to 0 whatever was chosen above.
            ctx.R1 = Loads.Word(ctx.R4 + 100);
            ctx.R0 = 176;
            ctx.R2 = ctx.R1;
            {
                uint result = ctx.R0 * ctx.R2;
                ctx.R2 = result;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B6Cu);
            ctx.R0 = 0x021A5F2B;
            ctx.R0 = Read8(ctx.R0 + ctx.R2);
            {
                uint c = ctx.R0;
                uint d = 11;
                uint result = c - d;
                ctx.Z = result == 0;
                ctx.C = c >= d;
                ctx.V = ((c ^ d) & (c ^ result)) >> 31 != 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089A9Cu, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089A80u, 1, thumb: true);
                ctx.R5 = 0;
            }
        resume_at_FUN_02089A3C_02089A9C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089A80u, 2, thumb: true) + CPUTiming.FetchCycles(0x02089AA0u, 1, thumb: true);
            // FUN_02087190 is called with R0 = 100, and its R0 result is compared with R5 below.
            ctx.R0 = 100;
            ctx.N = ((int)(ctx.R0) < 0);
            ctx.Z = (ctx.R0 == 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087190u, true);
            ctx.R14 = 0x02089AA3u;
            Recomp.PushActiveCall(0x02089AA2u);
            Funcs.FUN_02087190(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02089AA2u)) return;
        resume_at_FUN_02089A3C_02089AA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089AA0u, 4, thumb: true);
            ctx.R7 = 0;
            // R4+56 is cleared first and set to 1 only on the less-than branch. On that branch R7
            // stays 0 and R6 keeps its earlier value, because control skips straight to
            // 0x02089AD6.
            Write32(ctx.R4 + 56, ctx.R7);
            {
                uint c = ctx.R0;
                uint d = ctx.R5;
                uint result = c - d;
                ctx.N = ((int)(result) < 0);
                ctx.Z = result == 0;
                ctx.C = c >= d;
                ctx.V = ((c ^ d) & (c ^ result)) >> 31 != 0;
            }
            // N == V after the subtraction means R0 >= R5 as signed values. For example, R0 = 5
            // with R5 = 8 takes the other branch and sets R4+56 to 1.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089AB0u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089AA0u, 3, thumb: true);
                ctx.R0 = 0x01;
                Write32(ctx.R4 + 56, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089AD6u, true);
                goto resume_at_FUN_02089A3C_02089AD6;
            }
        resume_at_FUN_02089A3C_02089AB0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089AA0u, 3, thumb: true);
            // FUN_020899D8 gets the R4+100 index, and its result becomes R7, the third argument to
            // FUN_02089924.
            ctx.R0 = Loads.Word(ctx.R4 + 100);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020899D8u, true);
            ctx.R14 = 0x02089AB7u;
            Recomp.PushActiveCall(0x02089AB6u);
            Funcs.FUN_020899D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02089AB6u)) return;
        resume_at_FUN_02089A3C_02089AB6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089AA0u, 4, thumb: true);
            ctx.R7 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            {
                uint result = ctx.R0;
                ctx.Z = result == 0;
            }
            // A zero at sp+4 (incoming R2) leaves R7 whole; any nonzero value halves it.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089AC4u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089AA0u, 1, thumb: true) + CPUTiming.FetchCycles(0x02089AC0u, 2, thumb: true);
                // Adding the sign bit before the arithmetic shift rounds toward zero: -5 becomes
                // -4 >> 1 = -2, and 5 becomes 2.
                ctx.R0 = ctx.R7 >> 31;
                ctx.R0 = ctx.R7 + ctx.R0;
                ctx.R7 = (uint)((int)(ctx.R0) >> 1);
            }
        resume_at_FUN_02089A3C_02089AC4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089AC0u, 9, thumb: true);
            // R6 is replaced by halfword(R4+18) minus half the halfword at 0x021A5F36 of the
            // R4+100 record. For example, 200 - (60 >> 1) = 170. The subtraction is unsigned and
            // wraps if the half is larger.
            ctx.R2 = Loads.Word(ctx.R4 + 100);
            ctx.R1 = 176;
            ctx.R3 = ctx.R2;
            {
                uint result = ctx.R1 * ctx.R3;
                ctx.R3 = result;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B70u);
            ctx.R1 = 0x021A5F36;
            ctx.R0 = Loads.Halfword(ctx.R4 + 18);
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R3);
            ctx.R1 = ctx.R1 >> 1;
            ctx.R6 = ctx.R0 - ctx.R1;
        resume_at_FUN_02089A3C_02089AD6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089AC0u, 5, thumb: true) + CPUTiming.FetchCycles(0x02089AE0u, 3, thumb: true);
            // R5 now holds the R4+104 record offset, which the block at 0x02089B12 reuses to pick
            // its table column.
            ctx.R1 = Loads.Word(ctx.R4 + 104);
            ctx.R0 = 176;
            ctx.R5 = ctx.R1;
            {
                uint result = ctx.R0 * ctx.R5;
                ctx.R5 = result;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B64u);
            ctx.R0 = 0x021A5EF5;
            ctx.R0 = Read8(ctx.R0 + ctx.R5);
            {
                uint c = ctx.R0;
                uint d = 2;
                uint result = c - d;
                ctx.Z = result == 0;
                ctx.C = c >= d;
            }
            // C && !Z is unsigned higher, so only status bytes 0, 1 and 2 fall through to scale
            // R6; 3 and above skip this block.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089B12u, true);
                goto resume_at_FUN_02089A3C_02089B12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089AE0u, 13, thumb: true) + CPUTiming.FetchCycles(0x02089B00u,  8, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B74u);
            ctx.R0 = 0x021A5EF7;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B78u);
            // The byte table is read as 0x020E6802 + 38*row + 2*col. Row is the 0x021A5EF7 byte of
            // the R4+104 record, and col is the word at 0x020F0574 picked by the 0x021A5F2C byte
            // of the R4+100 record. Row 1 with col 3 reads 0x020E6802 + 38 + 6.
            ctx.R3 = 0x020E6802;
            ctx.R1 = Read8(ctx.R0 + ctx.R5);
            ctx.R0 = 0x26;
            ctx.R2 = ctx.R1;
            {
                uint result = ctx.R0 * ctx.R2;
                ctx.R2 = result;
            }
            ctx.R0 = Loads.Word(ctx.R4 + 100);
            ctx.R1 = 176;
            {
                uint result = ctx.R0 * ctx.R1;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B7Cu);
            ctx.R0 = 0x021A5F2C;
            ctx.R0 = Read8(ctx.R0 + ctx.R1);
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B80u);
            ctx.R0 = 0x020F0574;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            {
                uint c = ctx.R3;
                uint d = ctx.R2;
                uint result = c + d;
                ctx.V = ((c ^ result) & (d ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            {
                uint result = ctx.R0 << 1;
                ctx.C = (ctx.R0 & 0x80000000u) != 0;
                ctx.R0 = result;
            }
            ctx.R0 = Read8(ctx.R0 + ctx.R1);
            ctx.R1 = 100;
            {
                // R6 times the table byte goes to FUN_020185E8 with R1 = 100, and the result
                // replaces R6.
                uint result = ctx.R6 * ctx.R0;
                ctx.R0 = result;
                ctx.N = ((int)(result) < 0);
                ctx.Z = (result == 0);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x02089B11u;
            Recomp.PushActiveCall(0x02089B10u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02089B10u)) return;
        resume_at_FUN_02089A3C_02089B10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089B00u, 1, thumb: true);
            ctx.R6 = ctx.R0;
        resume_at_FUN_02089A3C_02089B12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089B00u, 7, thumb: true) + CPUTiming.FetchCycles(0x02089B20u,  1, thumb: true);
            // Mirrors the block above with the roles swapped. The status and row now come from the
            // R4+100 record, and the column index comes from the R4+104 record through R5.
            ctx.R2 = Loads.Word(ctx.R4 + 100);
            ctx.R0 = 176;
            ctx.R1 = ctx.R2;
            {
                uint result = ctx.R0 * ctx.R1;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B64u);
            ctx.R0 = 0x021A5EF5;
            ctx.R0 = Read8(ctx.R0 + ctx.R1);
            {
                uint c = ctx.R0;
                uint d = 2;
                uint result = c - d;
                ctx.Z = result == 0;
                ctx.C = c >= d;
                ctx.V = ((c ^ d) & (c ^ result)) >> 31 != 0;
            }
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089B48u, true);
                goto resume_at_FUN_02089A3C_02089B48;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089B20u, 15, thumb: true) + CPUTiming.FetchCycles(0x02089B40u,  3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B74u);
            ctx.R0 = 0x021A5EF7;
            ctx.R2 = Read8(ctx.R0 + ctx.R1);
            ctx.R0 = 0x26;
            ctx.R1 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B7Cu);
            ctx.R2 = 0x021A5F2C;
            {
                uint result = ctx.R0 * ctx.R1;
                ctx.R1 = result;
            }
            ctx.R2 = Read8(ctx.R2 + ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B84u);
            // Based one byte higher than 0x020E6802, so for the same row and column this reads the
            // second byte of each two-byte entry.
            ctx.R0 = 0x020E6803;
            ctx.R3 = ctx.R2 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089B80u);
            ctx.R2 = 0x020F0574;
            {
                uint c = ctx.R0;
                uint d = ctx.R1;
                uint result = c + d;
                ctx.V = ((c ^ result) & (d ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
            ctx.R1 = 100;
            {
                uint result = ctx.R2 << 1;
                ctx.C = (ctx.R2 & 0x80000000u) != 0;
                ctx.R2 = result;
            }
            ctx.R0 = Read8(ctx.R2 + ctx.R0);
            {
                uint result = ctx.R6 * ctx.R0;
                ctx.R0 = result;
                ctx.N = ((int)(result) < 0);
                ctx.Z = (result == 0);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x02089B47u;
            Recomp.PushActiveCall(0x02089B46u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02089B46u)) return;
        resume_at_FUN_02089A3C_02089B46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089B40u, 1, thumb: true);
            {
                // Adding zero copies R0 into R6 while setting the carry and overflow flags.
                uint c = ctx.R0;
                uint d = 0;
                uint result = c + d;
                ctx.C = result < c;
                ctx.V = ((c ^ result) & (d ^ result)) >> 31 != 0;
                ctx.R6 = result;
            }
        resume_at_FUN_02089A3C_02089B48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089B40u, 5, thumb: true);
            // R6 is multiplied by incoming R0 from sp+0 and passed with R1 = 100 to FUN_020185E8.
            // The result stays in R0 as the first argument to FUN_02089924.
            ctx.R0 = Loads.Word(ctx.R13 + 0);
            ctx.R1 = 100;
            {
                uint result = ctx.R6 * ctx.R0;
                ctx.R0 = result;
                ctx.N = ((int)(result) < 0);
                ctx.Z = (result == 0);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x02089B53u;
            Recomp.PushActiveCall(0x02089B52u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02089B52u)) return;
        resume_at_FUN_02089A3C_02089B52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089B40u, 4, thumb: true);
            // R1 is the halfword saved at sp+8, and R2 is R7: 0 when R4+56 was set to 1, otherwise
            // the possibly halved FUN_020899D8 result.
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            {
                uint c = ctx.R7;
                uint d = 0;
                uint result = c + d;
                ctx.N = ((int)(result) < 0);
                ctx.Z = (result == 0);
                ctx.C = result < c;
                ctx.V = ((c ^ result) & (d ^ result)) >> 31 != 0;
                ctx.R2 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02089924u, true);
            ctx.R14 = 0x02089B5Bu;
            Recomp.PushActiveCall(0x02089B5Au);
            Funcs.FUN_02089924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02089B5Au)) return;
        resume_at_FUN_02089A3C_02089B5A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089B40u, 1, thumb: true) + 1u;
            // Pops the eight saved words: slots 0–8 go to R1–R3, R4–R7 get their entry values
            // back, and the last word becomes the return target.
            sp = ctx.R13;
            uint p = sp;
            ctx.R1 = Read32(p + 0u);
            ctx.R2 = Read32(p + 4u);
            ctx.R3 = Read32(p + 8u);
            ctx.R4 = Read32(p + 12u);
            ctx.R5 = Read32(p + 16u);
            ctx.R6 = Read32(p + 20u);
            ctx.R7 = Read32(p + 24u);
            uint new_lr = Read32(p + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(p, 8, false);
            ctx.R13 = sp + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(new_lr, (new_lr & 1u) != 0);
            // A popped LR equal to the entry LR is the normal return and goes straight to the CPSR
            // update.
            if (((new_lr & ~1u) != entryState))
            {
                // A return target that is one of this routine's own labels continues there as a
                // branch inside the routine.
                switch (new_lr & ~1u)
                {
                    case 0x02089A74u: goto resume_at_FUN_02089A3C_02089A74;
                    case 0x02089A78u: goto resume_at_FUN_02089A3C_02089A78;
                    case 0x02089A7Cu: goto resume_at_FUN_02089A3C_02089A7C;
                    case 0x02089A7Eu: goto resume_at_FUN_02089A3C_02089A7E;
                    case 0x02089A8Au: goto resume_at_FUN_02089A3C_02089A8A;
                    case 0x02089A9Cu: goto resume_at_FUN_02089A3C_02089A9C;
                    case 0x02089AB0u: goto resume_at_FUN_02089A3C_02089AB0;
                    case 0x02089AC4u: goto resume_at_FUN_02089A3C_02089AC4;
                    case 0x02089AD6u: goto resume_at_FUN_02089A3C_02089AD6;
                    case 0x02089B12u: goto resume_at_FUN_02089A3C_02089B12;
                    case 0x02089B48u: goto resume_at_FUN_02089A3C_02089B48;
                }
                // Any other target between 0x02089A3E and 0x02089B88 falls inside this routine
                // without a label and raises JumpError.
                if ((new_lr & ~1u) >= 0x02089A3Eu && (new_lr & ~1u) < 0x02089B88u) throw Recomp.JumpError("FUN_02089A3C", 0x02089B5Au, new_lr);
                uint return_addr = ctx.R14;
                // Targets outside the routine run through IndirectJump, after which TailJump takes
                // the R14 captured before that call and the entry state.
                Recomp.IndirectJump(ctx, new_lr);
                Recomp.TailJump(ctx, return_addr, entryState);
            }
            // Bit 5 of CPSR is the Thumb state bit, taken here from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((new_lr & 1u) << 5), 0xFF);
        }
    }
}
