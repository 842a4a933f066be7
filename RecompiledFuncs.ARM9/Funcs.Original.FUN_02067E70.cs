/*
 * Runs one guest ARM Thumb routine against the emulated CPU state in ctx, and charges
 * Scheduler.Cycles for each fetch, literal read and branch. The entry R0, kept in R5, picks one of
 * two paths. If it is nonzero, the routine walks fifteen indexed records, stores 8 or 16 into a
 * halfword of each active one and makes an indirect call for it. If it is zero, the routine may
 * rewrite fields of a shared halfword, depending on entry R1 and bit 0 of that halfword, and then
 * calls FUN_020633DC. Both paths then run a common chain of calls, drain a loop until the stack
 * word at SP+4 is zero, and set bit 5 in a field of fifteen 320-byte records. Every direct call is
 * wrapped in PushActiveCall and PopActiveCall and is followed by an unwind check; a pending resume
 * on entry jumps straight into the matching block.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02067E70(RecompContext ctx) {
            Recomp.NoteEntry(0x02067E70u);
            // Entry return address with the Thumb bit cleared. The epilogue compares the popped
            // return address with it to tell a plain return from one whose stack slot was
            // rewritten.
            uint __lr = ctx.R14 & ~1u;
            // When a resume is pending, the first address that TakePendingResume accepts jumps
            // into the block starting there. This skips the prologue, so the frame and registers
            // saved by the earlier run are reused.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02067E86u)) goto block_1;
                if (Recomp.TakePendingResume(0x02067E88u)) goto block_2;
                if (Recomp.TakePendingResume(0x02067E94u)) goto block_3;
                if (Recomp.TakePendingResume(0x02067E98u)) goto block_4;
                if (Recomp.TakePendingResume(0x02067E9Cu)) goto block_5;
                if (Recomp.TakePendingResume(0x02067EA6u)) goto block_6;
                if (Recomp.TakePendingResume(0x02067EAEu)) goto block_7;
                if (Recomp.TakePendingResume(0x02067EB8u)) goto block_8;
                if (Recomp.TakePendingResume(0x02067EBCu)) goto block_9;
                if (Recomp.TakePendingResume(0x02067EC6u)) goto block_10;
                if (Recomp.TakePendingResume(0x02067ECCu)) goto block_11;
                if (Recomp.TakePendingResume(0x02067ED6u)) goto block_12;
                if (Recomp.TakePendingResume(0x02067ED8u)) goto block_13;
                if (Recomp.TakePendingResume(0x02067F04u)) goto block_14;
                if (Recomp.TakePendingResume(0x02067F06u)) goto block_15;
                if (Recomp.TakePendingResume(0x02067F10u)) goto block_16;
                if (Recomp.TakePendingResume(0x02067F3Au)) goto block_17;
                if (Recomp.TakePendingResume(0x02067F3Cu)) goto block_18;
                if (Recomp.TakePendingResume(0x02067F40u)) goto block_19;
                if (Recomp.TakePendingResume(0x02067F4Eu)) goto block_20;
                if (Recomp.TakePendingResume(0x02067F56u)) goto block_21;
                if (Recomp.TakePendingResume(0x02067F5Au)) goto block_22;
                if (Recomp.TakePendingResume(0x02067FACu)) goto block_23;
                if (Recomp.TakePendingResume(0x02067FB2u)) goto block_24;
                if (Recomp.TakePendingResume(0x02067FCCu)) goto block_25;
                if (Recomp.TakePendingResume(0x02067FD6u)) goto block_26;
                if (Recomp.TakePendingResume(0x02067FDAu)) goto block_27;
                if (Recomp.TakePendingResume(0x02067FDEu)) goto block_28;
                if (Recomp.TakePendingResume(0x02067FE4u)) goto block_29;
                if (Recomp.TakePendingResume(0x02067FF6u)) goto block_30;
                if (Recomp.TakePendingResume(0x02067FF8u)) goto block_31;
                if (Recomp.TakePendingResume(0x02067FFCu)) goto block_32;
                if (Recomp.TakePendingResume(0x0206800Cu)) goto block_33;
                if (Recomp.TakePendingResume(0x02068010u)) goto block_34;
                if (Recomp.TakePendingResume(0x02068018u)) goto block_35;
                if (Recomp.TakePendingResume(0x0206802Cu)) goto block_36;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067E60u, 4, true);
            Recomp.NoteBlock(ctx, 0x02067E70u);
            // NoteBlock and this check also run at each loop head (block_13, block_16, block_31,
            // block_35). Long loops therefore still call HandleEvents once Scheduler.Cycles
            // reaches NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02067E70u);
            // Pushes R1 to R7 and LR as eight words into the 32 bytes below SP, lowest address
            // first; R0 is not saved. The slots at SP and SP+4 also serve as scratch: block_24
            // overwrites [SP] with an outgoing argument and block_32 reads [SP+4] as a result
            // word. The epilogue pops both slots back into R1 and R2.
            uint __base = ctx.R13;
            uint __slot = __base - 32u;
            Memory.Write32(__slot, ctx.R1);
            Memory.Write32(__slot + 4u, ctx.R2);
            Memory.Write32(__slot + 8u, ctx.R3);
            Memory.Write32(__slot + 12u, ctx.R4);
            Memory.Write32(__slot + 16u, ctx.R5);
            Memory.Write32(__slot + 20u, ctx.R6);
            Memory.Write32(__slot + 24u, ctx.R7);
            Memory.Write32(__slot + 28u, ctx.R14);
            // Credits back the SequentialSaving amount for the burst of eight consecutive stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__slot, 8, true);
            ctx.R13 = __base - 32u;
            // Entry R0 stays in R5 through the first half of the body. Zero selects the block_21
            // path; any other value selects the record loop at block_13.
            ctx.R5 = ctx.R0;
            {
                // Adding zero copies entry R1 into R4 and sets Z, so a zero R1 branches straight
                // to block_2 with R4 = 0.
                uint left = ctx.R1;
                uint right = 0u;
                uint result = left + right;
                ctx.Z = result == 0u;
                ctx.C = result < left;
                ctx.V = ((int)((left ^ result) & (right ^ result)) < 0);
                ctx.R4 = result;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067E88u, true);
                goto block_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067E60u, 4, true) + CPUTiming.FetchCycles(0x02067E80u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068034u);
            // For a nonzero R1, R4 becomes bit 0 of the halfword at 35243228+32. Shifting left 31
            // and then right 31 isolates that bit: a halfword of 0x0003 gives 1, and 0x0002 gives
            // 0. R4 therefore ends as 1 only when entry R1 is nonzero and that bit is set.
            ctx.R0 = 35243228u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 32u);
            ctx.R0 = ctx.R0 << 31;
            {
                uint lsr = ctx.R0 >> 31;
                ctx.Z = lsr == 0u;
                ctx.C = (ctx.R0 & (1u << 30)) != 0u;
                ctx.R0 = lsr;
            }
            if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x02067E86u, true);
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067E80u, 2, true);
                ctx.R4 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067E88u, true);
                goto block_2;
            }
        block_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067E80u, 1, true);
            // Bit 0 was clear, so the flag in R4 is 0.
            ctx.R4 = 0u;
        block_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067E80u, 6, true);
            // Calls FUN_02024700 with R0 = 0, R1 = 3 and R2 = 0. R6 is zeroed here, and block_5
            // stores it, relying on the callees in between to preserve it as a callee-saved
            // register.
            ctx.R0 = 0u;
            ctx.R1 = 3u;
            ctx.R2 = 0u;
            {
                uint val = 0u;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0u;
                ctx.R6 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700u, true);
            ctx.R14 = 0x02067E95u;
            Recomp.PushActiveCall(0x02067E94u);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            // If the callee started unwinding, TryResumeAt decides whether execution continues at
            // the next block. Otherwise the function returns at once and leaves the unwind to its
            // own caller. Every direct call below follows the same pattern.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067E94u)) return;
        block_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067E80u, 2, true);
            // FUN_02067A08 and then FUN_02067AFC; block_32 and block_33 call the same pair again
            // after the main work.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02067A08u, true);
            ctx.R14 = 0x02067E99u;
            Recomp.PushActiveCall(0x02067E98u);
            Funcs.FUN_02067A08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067E98u)) return;
        block_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067E80u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02067AFCu, true);
            ctx.R14 = 0x02067E9Du;
            Recomp.PushActiveCall(0x02067E9Cu);
            Funcs.FUN_02067AFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067E9Cu)) return;
        block_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067E80u, 2, true) + CPUTiming.FetchCycles(0x02067EA0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068038u);
            ctx.R0 = 35242104u;
            // Stores R6 (0) into the word at 35242104+48, then passes the constant 33958909 in R0
            // to FUN_02062C98.
            Memory.Write32(ctx.R0 + 48u, ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206803Cu);
            ctx.R0 = 33958909u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02062C98u, true);
            ctx.R14 = 0x02067EA7u;
            Recomp.PushActiveCall(0x02067EA6u);
            Funcs.FUN_02062C98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067EA6u)) return;
        block_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067EA0u, 4, true);
            // Calls FUN_02067E4C with R0 = R1 = 0; block_7 tests the R0 it returns.
            ctx.R0 = 0u;
            {
                uint add = 0u;
                ctx.N = (int)add < 0;
                ctx.Z = add == 0u;
                ctx.R1 = add;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02067E4Cu, true);
            ctx.R14 = 0x02067EAFu;
            Recomp.PushActiveCall(0x02067EAEu);
            Funcs.FUN_02067E4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067EAEu)) return;
        block_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067EA0u, 2, true);
            {
                // FUN_02067E24 is called only when FUN_02067E4C returned nonzero. R1 then points
                // at the stack word SP+4, the same word the drain loop at block_32 reads later.
                uint left = ctx.R0;
                uint right = 0u;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = left >= right;
                ctx.V = ((int)((left ^ right) & (left ^ result)) < 0);
            }
            if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x02067EB8u, true);
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067EA0u, 3, true);
                ctx.R1 = ctx.R13 + 4u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067E24u, true);
                ctx.R14 = 0x02067EB9u;
                Recomp.PushActiveCall(0x02067EB8u);
                Funcs.FUN_02067E24(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067EB8u)) return;
            }
        block_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067EA0u, 2, true);
            // FUN_0205F7C4 runs on both paths, with whatever R0 the previous call left.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205F7C4u, true);
            ctx.R14 = 0x02067EBDu;
            Recomp.PushActiveCall(0x02067EBCu);
            Funcs.FUN_0205F7C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067EBCu)) return;
        block_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067EA0u, 2, true);
            {
                // Branches on the saved entry R0: zero goes to block_21, and any other value runs
                // the record loop below.
                uint left = ctx.R5;
                uint right = 0u;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = left >= right;
                ctx.V = ((int)((left ^ right) & (left ^ result)) < 0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067F56u, true);
                goto block_21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067EC0u, 3, true);
            {
                // The nonzero path calls FUN_0205F034 with 1; the zero path calls it with 0 at
                // block_23.
                uint val = 1u;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0u;
                ctx.R0 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205F034u, true);
            ctx.R14 = 0x02067EC7u;
            Recomp.PushActiveCall(0x02067EC6u);
            Funcs.FUN_0205F034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067EC6u)) return;
        block_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067EC0u, 3, true);
            {
                // Passes entry R0, taken from R5, to FUN_020678FC. The add of zero sets flags that
                // nothing reads.
                uint left = ctx.R5;
                uint right = 0u;
                uint result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < left;
                ctx.V = ((int)((left ^ result) & (right ^ result)) < 0);
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020678FCu, true);
            ctx.R14 = 0x02067ECDu;
            Recomp.PushActiveCall(0x02067ECCu);
            Funcs.FUN_020678FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067ECCu)) return;
        block_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067EC0u, 5, true);
            // Calls FUN_01FF9A60 with R0 = 34491424, R1 = 35243164 and R2 = 240, charging a flat 2
            // cycles instead of JumpCycles for this target. block_25 calls the same routine with
            // other addresses and 16.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068040u);
            ctx.R0 = 34491424u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068044u);
            ctx.R1 = 35243164u;
            {
                uint val = 240u;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0u;
                ctx.R2 = val;
            }
            Scheduler.Cycles += 2L;
            ctx.R14 = 0x02067ED7u;
            Recomp.PushActiveCall(0x02067ED6u);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067ED6u)) return;
        block_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067EC0u, 1, true);
            // R4 now becomes the record index, counting 0 to 14. R5 is free from here on and is
            // reused as a record pointer.
            ctx.R4 = 0u;
        block_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067EC0u, 4, true) + CPUTiming.FetchCycles(0x02067EE0u, 4, true);
            Recomp.NoteBlock(ctx, 0x02067ED8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02067ED8u);
            // Reads the halfword at offset 20 of record R4 in a table at 35265420 with a 598-byte
            // stride; R4 = 2, for example, reads 35265420 + 1196 + 20. A zero halfword skips
            // straight to the index increment in block_20.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068048u);
            ctx.R0 = 598u;
            ctx.R1 = ctx.R4;
            {
                uint val = ctx.R0 * ctx.R1;
                ctx.R1 = val;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206804Cu);
            ctx.R0 = 35265420u;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Halfword(ctx.R0 + 20u);
            {
                uint val = ctx.R0;
                ctx.Z = val == 0u;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067F4Eu, true);
                goto block_20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067EE0u, 12, true);
            // Computes R5 = 35245740 + R4*320 + 24, with the multiply done as (R4 + R4*4) << 6.
            // For R4 = 3 this gives 35245740 + 960 + 24. block_19 stores R3 into the halfword
            // there.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R4 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068050u);
            ctx.R1 = 35245740u;
            ctx.R0 = ctx.R0 << 6;
            ctx.R5 = ctx.R1 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068044u);
            ctx.R0 = 35243164u;
            // Reads R4's halfword in a table at 35243164 with a 16-byte stride and isolates bit 8
            // by shifting left 23 and then right 31. A set bit gives R0 = 16; a clear bit gives 8.
            ctx.R1 = ctx.R4 << 4;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R5 = ctx.R5 + 24u;
            ctx.R0 = ctx.R0 << 23;
            {
                uint lsr = ctx.R0 >> 31;
                ctx.Z = lsr == 0u;
                ctx.R0 = lsr;
            }
            if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x02067F04u, true);
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067F00u, 2, true);
                ctx.R0 = 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067F06u, true);
                goto block_15;
            }
        block_14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067F00u, 1, true);
            ctx.R0 = 8u;
        block_15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067F00u, 5, true);
            // Shifting left and then right by 16 keeps the low halfword of the 8 or 16 in R3. R2
            // starts the inner scan at 0 over four bytes at 35256324.
            ctx.R0 = ctx.R0 << 16;
            ctx.R3 = ctx.R0 >> 16;
            ctx.R2 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068054u);
            ctx.R1 = 35256324u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02067F3Cu, true);
            goto block_18;
        block_16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067F00u, 3, true);
            Recomp.NoteBlock(ctx, 0x02067F10u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02067F10u);
            // Byte R2 of the four-byte list is sign-extended before it is compared with R4. Bytes
            // 0x80 to 0xFF therefore read as negative and never match an index from 0 to 14.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R2);
            {
                uint left = ctx.R0;
                uint right = ctx.R4;
                uint result = left - right;
                ctx.Z = result == 0u;
                ctx.V = ((int)((left ^ right) & (left ^ result)) < 0);
            }
            if (!ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x02067F3Au, true);
            else {
                // On a match, the record's halfword in the 16-byte table has bit 8 cleared, bit 1
                // set, and bit 0 cleared and then set (net set), each as a separate
                // read-modify-write. R3 is forced to 8 and the scan ends.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067F00u, 5, true) + CPUTiming.FetchCycles(0x02067F20u, 13, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068044u);
                ctx.R2 = 35243164u;
                ctx.R1 = ctx.R4 << 4;
                ctx.R6 = Loads.Halfword(ctx.R2 + ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068058u);
                ctx.R0 = 0xFFFFFEFFu;
                ctx.R3 = 8u;
                ctx.R0 = ctx.R0 & ctx.R6;
                Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R0);
                ctx.R6 = Loads.Halfword(ctx.R2 + ctx.R1);
                ctx.R0 = 2u;
                ctx.R0 = ctx.R0 | ctx.R6;
                Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R2 + ctx.R1);
                ctx.R6 = 1u;
                ctx.R0 = ctx.R0 & ~ctx.R6;
                ctx.R6 = 1u;
                ctx.R0 = ctx.R0 | ctx.R6;
                Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067F40u, true);
                goto block_19;
            }
        block_17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067F20u, 1, true);
            // Advances R2 to the next byte after a mismatch.
            ctx.R2 = ctx.R2 + 1u;
        block_18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067F20u, 2, true);
            {
                // N != V is a signed less-than, so the scan runs for R2 = 0, 1, 2 and 3. After the
                // fourth mismatch it falls into block_19 with R3 unchanged.
                uint left = ctx.R2;
                uint right = 4u;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.V = ((int)((left ^ right) & (left ^ result)) < 0);
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067F10u, true);
                goto block_16;
            }
        block_19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067F40u, 7, true);
            // Loads R4's pointer from the word table at 35242664 (stride 4) and stores R3 into the
            // halfword at R5. It then calls through the function pointer at offset 56 of the
            // structure named by the first word the pointer refers to, with R0 still holding that
            // pointer.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206805Cu);
            ctx.R0 = 35242664u;
            {
                uint sll = ctx.R4 << 2;
                ctx.N = (int)sll < 0;
                ctx.Z = sll == 0u;
                ctx.C = (ctx.R4 & (1u << 30)) != 0u;
                ctx.R1 = sll;
            }
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            Memory.Write16(ctx.R5, (ushort)ctx.R3);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 56u);
            {
                uint __fn = ctx.R1;
                ctx.R14 = 0x02067F4Fu;
                Scheduler.Cycles += CPUTiming.JumpCycles(__fn, (__fn & 1u) != 0u);
                ctx.R14 = 0x02067F4Fu;
                // This indirect call resolves through LookupFunc and is not wrapped in
                // PushActiveCall, but the unwind check after it is the same as for direct calls.
                Recomp.LookupFunc(__fn)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067F4Eu)) return;
        block_20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067F40u, 3, true);
            // The loop continues while R4 < 15 (signed). After index 14 it jumps to block_25, so
            // blocks 21 to 24 are skipped on this path.
            ctx.R4 = ctx.R4 + 1u;
            {
                uint left = ctx.R4;
                uint right = 15u;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.C = left >= right;
                ctx.V = ((int)((left ^ right) & (left ^ result)) < 0);
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067ED8u, true);
                goto block_13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067F40u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02067FCCu, true);
            goto block_25;
        block_21:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067F40u, 2, true);
            // Path for R5 == 0. After FUN_0205EA1C, the R4 flag computed at entry decides whether
            // the halfword at 35243228+32 and the neighbouring fields are rewritten.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EA1Cu, true);
            ctx.R14 = 0x02067F5Bu;
            Recomp.PushActiveCall(0x02067F5Au);
            Funcs.FUN_0205EA1C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067F5Au)) return;
        block_22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067F40u, 2, true);
            {
                uint left = ctx.R4;
                uint right = 0u;
                uint result = left - right;
                ctx.Z = result == 0u;
                ctx.C = left >= right;
                ctx.V = ((int)((left ^ right) & (left ^ result)) < 0);
            }
            if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x02067FACu, true);
            else {
                // When R4 is nonzero, the halfword at 35243228+32 is rewritten one field at a
                // time: bit 0 set, bit 1 set, bits 2 and 3 cleared, and bits 4 to 7 cleared. Bit 8
                // is ORed in further down. Bit 0 is the same bit that produced R4 at entry.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067F40u, 1, true) + CPUTiming.FetchCycles(0x02067F60u, 16, true) + CPUTiming.FetchCycles(0x02067F80u, 16, true) + CPUTiming.FetchCycles(0x02067FA0u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068034u);
                ctx.R1 = 35243228u;
                ctx.R0 = 1u;
                ctx.R2 = Loads.Halfword(ctx.R1 + 32u);
                ctx.R2 = ctx.R2 & ~ctx.R0;
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R1 + 32u, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R1 + 32u);
                ctx.R2 = 2u;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R1 + 32u, (ushort)ctx.R0);
                ctx.R3 = Loads.Halfword(ctx.R1 + 32u);
                ctx.R0 = 4u;
                // R2 still holds 2 here, so the result is 2 − 146 = −144, stored as 0xFFFFFF70 at
                // 35243164+100.
                ctx.R2 = ctx.R2 - 146u;
                ctx.R3 = ctx.R3 & ~ctx.R0;
                Memory.Write16(ctx.R1 + 32u, (ushort)ctx.R3);
                ctx.R3 = Loads.Halfword(ctx.R1 + 32u);
                ctx.R0 = 8u;
                ctx.R3 = ctx.R3 & ~ctx.R0;
                Memory.Write16(ctx.R1 + 32u, (ushort)ctx.R3);
                ctx.R3 = Loads.Halfword(ctx.R1 + 32u);
                ctx.R0 = 0xF0u;
                ctx.R3 = ctx.R3 & ~ctx.R0;
                Memory.Write16(ctx.R1 + 32u, (ushort)ctx.R3);
                // Stores 180 into the halfword at +34. The same R3 is then advanced by 76 to 256,
                // the bit-8 value ORed into +32 below.
                ctx.R3 = 180u;
                Memory.Write16(ctx.R1 + 34u, (ushort)ctx.R3);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068044u);
                ctx.R0 = 35243164u;
                {
                    uint left = ctx.R3;
                    uint right = 76u;
                    uint result = left + right;
                    ctx.C = result < left;
                    ctx.V = ((int)((left ^ result) & (right ^ result)) < 0);
                    ctx.R3 = result;
                }
                Memory.Write32(ctx.R0 + 100u, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068060u);
                ctx.R2 = 4193u;
                Memory.Write32(ctx.R0 + 104u, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068064u);
                ctx.R2 = 6858u;
                Memory.Write32(ctx.R0 + 108u, ctx.R2);
                ctx.R0 = Loads.Halfword(ctx.R1 + 32u);
                ctx.R0 = ctx.R0 | ctx.R3;
                Memory.Write16(ctx.R1 + 32u, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068068u);
                ctx.R0 = 35247660u;
                ctx.R1 = 16u;
                // Stores 16 into the halfword at 35247660+24.
                Memory.Write16(ctx.R0 + 24u, (ushort)ctx.R1);
            }
        block_23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067FA0u, 3, true);
            {
                uint val = 0u;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0u;
                ctx.R0 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205F034u, true);
            ctx.R14 = 0x02067FB3u;
            Recomp.PushActiveCall(0x02067FB2u);
            Funcs.FUN_0205F034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067FB2u)) return;
        block_24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067FA0u, 7, true) + CPUTiming.FetchCycles(0x02067FC0u, 6, true);
            // ORs 6 << 8 = 0x600, which is bits 9 and 10, into the word at 35242104+116.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068038u);
            ctx.R1 = 35242104u;
            ctx.R0 = 6u;
            ctx.R2 = Loads.Word(ctx.R1 + 116u);
            {
                uint sll = ctx.R0 << 8;
                ctx.C = (ctx.R0 & (1u << 24)) != 0u;
                ctx.R0 = sll;
            }
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write32(ctx.R1 + 116u, ctx.R0);
            // Calls FUN_020633DC with R0 = 0, R1 = 1, R2 = 100, R3 = 0, and a fifth argument of 1
            // written at [SP], where the ARM calling convention passes it. That slot held the
            // saved R1 and is popped into R1 at exit.
            ctx.R1 = 1u;
            ctx.R0 = 0u;
            ctx.R2 = 100u;
            {
                uint val = 0u;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0u;
                ctx.R3 = val;
            }
            Memory.Write32(ctx.R13, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020633DCu, true);
            ctx.R14 = 0x02067FCDu;
            Recomp.PushActiveCall(0x02067FCCu);
            Funcs.FUN_020633DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067FCCu)) return;
        block_25:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067FC0u, 5, true);
            // Both paths meet here.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206806Cu);
            ctx.R0 = 34490384u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068070u);
            ctx.R1 = 35242440u;
            {
                uint val = 16u;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0u;
                ctx.R2 = val;
            }
            Scheduler.Cycles += 2L;
            ctx.R14 = 0x02067FD7u;
            Recomp.PushActiveCall(0x02067FD6u);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067FD6u)) return;
        block_26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067FC0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060100u, true);
            ctx.R14 = 0x02067FDBu;
            Recomp.PushActiveCall(0x02067FDAu);
            Funcs.FUN_02060100(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067FDAu)) return;
        block_27:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067FC0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D6C8u, true);
            ctx.R14 = 0x02067FDFu;
            Recomp.PushActiveCall(0x02067FDEu);
            Funcs.FUN_0205D6C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067FDEu)) return;
        block_28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067FC0u, 1, true) + CPUTiming.FetchCycles(0x02067FE0u, 2, true);
            {
                uint val = 0u;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0u;
                ctx.R0 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020611D4u, true);
            ctx.R14 = 0x02067FE5u;
            Recomp.PushActiveCall(0x02067FE4u);
            Funcs.FUN_020611D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067FE4u)) return;
        block_29:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067FE0u, 9, true);
            // Copies the bytes at 35256256 and 35256257, each zero-extended, into the halfwords at
            // 35305258 and 35305274, then calls FUN_020CC7F4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068074u);
            ctx.R1 = 35256256u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068078u);
            ctx.R0 = 35305258u;
            ctx.R2 = Memory.Read8(ctx.R1);
            Memory.Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R1 = Memory.Read8(ctx.R1 + 1u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206807Cu);
            ctx.R0 = 35305274u;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC7F4u, true);
            ctx.R14 = 0x02067FF7u;
            Recomp.PushActiveCall(0x02067FF6u);
            Funcs.FUN_020CC7F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067FF6u)) return;
        block_30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067FE0u, 1, true);
            // Jumps to the test first, so FUN_020249A8 runs only while the word at SP+4 is
            // nonzero, possibly zero times.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02067FFCu, true);
            goto block_32;
        block_31:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067FE0u, 2, true);
            Recomp.NoteBlock(ctx, 0x02067FF8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02067FF8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x02067FFDu;
            Recomp.PushActiveCall(0x02067FFCu);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067FFCu)) return;
        block_32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02067FE0u, 2, true) + CPUTiming.FetchCycles(0x02068000u, 1, true);
            // Re-reads SP+4 on every pass, and the loop ends only when it reads zero. If
            // FUN_02067E24 was skipped at block_7, nothing shown writes this word, and it still
            // holds the R2 saved at entry.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            {
                uint left = ctx.R0;
                uint right = 0u;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = left >= right;
                ctx.V = ((int)((left ^ right) & (left ^ result)) < 0);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02067FF8u, true);
                goto block_31;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068000u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068080u);
            // Clears the byte at 35298052 and zeroes R5 as a new counter from 0 to 14. It then
            // repeats the FUN_02067A08 and FUN_02067AFC pair from block_3.
            ctx.R0 = 35298052u;
            {
                uint val = 0u;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0u;
                ctx.R5 = val;
            }
            Memory.Write8(ctx.R0, (byte)ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02067A08u, true);
            ctx.R14 = 0x0206800Du;
            Recomp.PushActiveCall(0x0206800Cu);
            Funcs.FUN_02067A08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206800Cu)) return;
        block_33:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068000u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02067AFCu, true);
            ctx.R14 = 0x02068011u;
            Recomp.PushActiveCall(0x02068010u);
            Funcs.FUN_02067AFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02068010u)) return;
        block_34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068000u, 4, true);
            // R4 = 75 << 2 = 300, the field offset inside each 320-byte record at 35245740. R7 =
            // 32 is the bit that the loop sets.
            ctx.R4 = 75u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02068050u);
            ctx.R6 = 35245740u;
            ctx.R4 = ctx.R4 << 2;
            ctx.R7 = 32u;
        block_35:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068000u, 4, true) + CPUTiming.FetchCycles(0x02068020u, 6, true);
            Recomp.NoteBlock(ctx, 0x02068018u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02068018u);
            // For record R5 at 35245740 + R5*320, ORs bit 5 into the halfword at offset 300; R5 =
            // 1, for example, touches 35246360. It then calls FUN_02035FD8 with R0 = the record
            // base and R1 = 0, relying on R4, R6 and R7 surviving the call.
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R0 << 6;
            {
                uint left = ctx.R6;
                uint right = ctx.R0;
                uint result = left + right;
                ctx.C = result < left;
                ctx.V = ((int)((left ^ result) & (right ^ result)) < 0);
                ctx.R0 = result;
            }
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R4);
            ctx.R1 = ctx.R1 | ctx.R7;
            Memory.Write16(ctx.R0 + ctx.R4, (ushort)ctx.R1);
            {
                uint val = 0u;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0u;
                ctx.R1 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035FD8u, true);
            ctx.R14 = 0x0206802Du;
            Recomp.PushActiveCall(0x0206802Cu);
            Funcs.FUN_02035FD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206802Cu)) return;
        block_36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02068020u, 3, true);
            // Loops while R5 < 15 (signed), covering records 0 to 14.
            ctx.R5 = ctx.R5 + 1u;
            {
                uint left = ctx.R5;
                uint right = 15u;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = left >= right;
                ctx.V = ((int)((left ^ right) & (left ^ result)) < 0);
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02068018u, true);
                goto block_35;
            }
            // Epilogue: pops R1 to R7 and the saved return address from the same eight slots,
            // releases the 32 bytes and charges the jump to the popped address.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02068020u, 1, true);
            {
                uint spBase = ctx.R13;
                uint __t = spBase;
                ctx.R1 = Memory.Read32(__t);
                ctx.R2 = Memory.Read32(__t + 4u);
                ctx.R3 = Memory.Read32(__t + 8u);
                ctx.R4 = Memory.Read32(__t + 12u);
                ctx.R5 = Memory.Read32(__t + 16u);
                ctx.R6 = Memory.Read32(__t + 20u);
                ctx.R7 = Memory.Read32(__t + 24u);
                uint __lrSaved = Memory.Read32(__t + 28u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__t, 8, false);
                ctx.R13 = spBase + 32u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__lrSaved, (__lrSaved & 1u) != 0u);
                // A popped address that differs from the entry LR means the stack slot was
                // rewritten. An address listed in the switch goes to its block. An unlisted
                // address between 0x02067E72 and 0x02068083 throws JumpError; 0x02067E90, for
                // example, would throw.
                if ((__lrSaved & ~1u) != __lr) {
                    switch (__lrSaved & ~1u) {
                        case 0x02067E86u: goto block_1;
                        case 0x02067E88u: goto block_2;
                        case 0x02067EB8u: goto block_8;
                        case 0x02067ED8u: goto block_13;
                        case 0x02067F04u: goto block_14;
                        case 0x02067F06u: goto block_15;
                        case 0x02067F10u: goto block_16;
                        case 0x02067F3Au: goto block_17;
                        case 0x02067F3Cu: goto block_18;
                        case 0x02067F40u: goto block_19;
                        case 0x02067F4Eu: goto block_20;
                        case 0x02067F56u: goto block_21;
                        case 0x02067FACu: goto block_23;
                        case 0x02067FCCu: goto block_25;
                        case 0x02067FF8u: goto block_31;
                        case 0x02067FFCu: goto block_32;
                        case 0x02068018u: goto block_35;
                        default: break;
                    }
                    if ((__lrSaved & ~1u) - 0x02067E72u < 0x212u) throw Recomp.JumpError("FUN_02067E70", 0x02068032u, __lrSaved);
                    {
                        uint __retSaved = ctx.R14;
                        // Any other address is entered through IndirectJump, after which TailJump
                        // receives the R14 captured before that jump and the entry return address.
                        Recomp.IndirectJump(ctx, __lrSaved);
                        Recomp.TailJump(ctx, __retSaved, __lr);
                    }
                }
                // Sets CPSR bit 5, the ARM Thumb state bit, from bit 0 of the popped address
                // before the function returns. An odd return address resumes in Thumb state and an
                // even one in ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__lrSaved & 1u) << 5), 0xFF);

                return;
            }
        }
    }
}
