/*
 * Runs two ARM9 Thumb routines over the register file held in RecompContext, charging fetch, load
 * and branch cycles to Scheduler and letting due events run at block entries. Both routines use
 * the word at 0x21a5c98+0x64 as an index into records 0xB0 bytes apart. FUN_0208BBA4 fills that
 * index from +0x68 and passes record-derived values to FUN_0208B540. FUN_0208BA9C tests a record
 * and values returned by FUN_02076A8C and FUN_02087190 against bounds before writing to the record
 * at index - 4. Each call saves a resume address, and each epilogue pops a return target and then
 * returns, jumps to one of its own labels or hands off to an indirect jump.
 */
using System;
using System.Buffers.Binary;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an object pointer in R0, a pair selector in R1 and a signed limit in R2. It always
        /// stores 0xA in the object's byte at +0xE, then stores 1 in its halfword at +0x10 when
        /// every check passes and the record update runs, otherwise 0.
        /// </summary>
        public static void FUN_0208BA9C(RecompContext ctx)
        {
            // 34126492 is 0x208BA9C, this routine's entry; the resume checks below use the decimal
            // forms of block addresses the same way.
            Recomp.NoteEntry(34126492u);
            // Bit 0 marks a Thumb target, so it is cleared; the epilogue compares the popped
            // target with this to tell a plain return from any other jump.
            uint return_address = ctx.R14 & ~(uint)1;
            // When an unwound call is being resumed, jumps straight to the label whose guest
            // address matches and skips the entry work; the first match taken wins.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34126508u)) goto block0;
                if (Recomp.TakePendingResume(34126548u)) goto block1;
                if (Recomp.TakePendingResume(34126570u)) goto block2;
                if (Recomp.TakePendingResume(34126592u)) goto block3;
                if (Recomp.TakePendingResume(34126594u)) goto block4;
                if (Recomp.TakePendingResume(34126606u)) goto block5;
                if (Recomp.TakePendingResume(34126660u)) goto block6;
                if (Recomp.TakePendingResume(34126672u)) goto block7;
                if (Recomp.TakePendingResume(34126690u)) goto block8;
                if (Recomp.TakePendingResume(34126700u)) goto block9;
                if (Recomp.TakePendingResume(34126704u)) goto block10;
                if (Recomp.TakePendingResume(34126716u)) goto block11;
                if (Recomp.TakePendingResume(34126722u)) goto block12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BA80u, 2, true) + CPUTiming.FetchCycles(0x208BAA0u, 6, true);
            Recomp.NoteBlock(ctx, 34126492u);
            // Lets scheduled events run once the cycle count reaches the next event time, before
            // this block's guest work.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34126492u);
            /* 0208BA9C */ uint var_fp_3 = ctx.R13;
            // Emulates a six-register push: R3–R7 and the link value go into the 0x18 bytes just
            // below the incoming stack pointer, lowest register at the lowest address.
            uint var_ip_2 = var_fp_3 - 0x18;
            Memory.Write32(var_ip_2 + 0x0, ctx.R3);
            Memory.Write32(var_ip_2 + 0x4, ctx.R4);
            Memory.Write32(var_ip_2 + 0x8, ctx.R5);
            Memory.Write32(var_ip_2 + 0xC, ctx.R6);
            Memory.Write32(var_ip_2 + 0x10, ctx.R7);
            Memory.Write32(var_ip_2 + 0x14, ctx.R14);
            // The store-multiple's fetch cost is charged above, so the saving for six sequential
            // word accesses is taken back off.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_ip_2, 6, true);
            ctx.R13 = var_fp_3 - 0x18;
            // A second 0x18 bytes holds locals: [sp] keeps the incoming R2, [sp+4] a value tested
            // at block4, and [sp+8..sp+0x17] eight halfwords copied from 0x20f02f0.
            ctx.R13 = ctx.R13 - 0x18;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208BB88u);
            ctx.R3 = 0x20f02f0 /* 0x20f02f0 (34538224) */;
            // R4 and R5 keep the R1 and R0 arguments across the calls below, since the push saved
            // their old contents; R1 = 8 then counts the halfwords to copy.
            ctx.R4 = ctx.R1;
            Memory.Write32(ctx.R13 + (0x0), ctx.R2);
            ctx.R5 = ctx.R0;
            ctx.R2 = ctx.R13 + 0x8;
            ctx.R1 = 0x8;
            /* 0208BAAC */ block0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BAA0u, 6, true);
            Recomp.NoteBlock(ctx, 34126508u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34126508u);
            // Copies one halfword per pass from R3 to the frame at R2 and advances both by 2; with
            // R1 starting at 8 this runs eight times and moves 16 bytes.
            ctx.R0 = Loads.Halfword(ctx.R3);
            ctx.R3 = ctx.R3 + 0x2;
            Memory.Write16(ctx.R2 + (0x0), (ushort)ctx.R0);
            ctx.R2 = ctx.R2 + 0x2;
            uint var_alu_out_9 = ctx.R1 - 0x1;
            ctx.Z = (var_alu_out_9 == 0);
            ctx.R1 = var_alu_out_9;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208BAACu, true);
                goto block0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BAA0u, 4, true) + CPUTiming.FetchCycles(0x208BAC0u, 8, true);
            // [sp+4] starts at 0, so when R4 is zero block4 compares 0 with a bound of 1 and
            // passes.
            ctx.R0 = 0x0;
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208BB8Cu);
            ctx.R0 = 0x21a5c98 /* 0x21a5c98 (35282072) */;
            // R7 is the success flag read at block10; it stays 0 on every path that skips the
            // record update.
            ctx.R7 = 0;
            // Reads the current index and scales it by the 0xB0 record size; index 3 gives offset
            // 0x210.
            ctx.R2 = Loads.Word(ctx.R0 + 0x64 /* 0x21a5cfc (35282172) */);
            ctx.R0 = 0xb0;
            uint var_mulres_32 = ctx.R2 * ctx.R0;
            ctx.R0 = var_mulres_32;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208BB90u);
            ctx.R2 = 0x21a5ef5 /* 0x21a5ef5 (35282677) */;
            ctx.R1 = 0x1;
            ctx.R2 = Memory.Read8(ctx.R2 + ctx.R0);
            uint var_alu_out_18 = ctx.R2 - 0x1;
            ctx.Z = (var_alu_out_18 == 0);
            // Only a record byte of 1 or 2 lets the routine go on; any other value takes the
            // failure path at block10 with R7 still 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208BAD4u, true);
                goto block1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BAC0u, 2, true);
            uint var_alu_out_20 = ctx.R2 - 0x2;
            ctx.Z = (var_alu_out_20 == 0);
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208BB70u, true);
                goto block10;
            }
            /* 0208BAD4 */ block1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BAC0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208BB94u);
            ctx.R2 = 0x21a5eea /* 0x21a5eea (35282666) */;
            // A signed halfword of -1 in the record also takes the failure path; ~0 below is that
            // -1 sign-extended to 0xFFFFFFFF.
            ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R2 = 0x0;
            ctx.R2 = ~ctx.R2;
            uint var_alu_out_25 = ctx.R0 - ctx.R2;
            ctx.Z = (var_alu_out_25 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208BB70u, true);
                goto block10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BAE0u, 2, true);
            uint var_DATAIN1 = ctx.R4;
            uint var_R0_5 = 0;
            uint var_alu_out_26 = var_DATAIN1 - var_R0_5;
            ctx.Z = (var_alu_out_26 == 0);
            ctx.C = var_DATAIN1 >= var_R0_5;
            ctx.V = (int)((var_DATAIN1 ^ var_R0_5) & (var_DATAIN1 ^ var_alu_out_26)) < 0;
            // With R4 zero both calls are skipped; R1 still holds the 1 loaded before the record
            // byte was read, which is the bound block4 uses.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208BB02u, true);
                goto block4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BAE0u, 3, true);
            // Calls FUN_02076A8C with the record halfword in R0 and 1 in R1; its R0 result is
            // stored at [sp+4] in block2.
            uint var_barrel_shifter_carry = 1;
            ctx.N = (int)var_barrel_shifter_carry < 0;
            ctx.Z = var_barrel_shifter_carry == 0;
            ctx.R1 = var_barrel_shifter_carry;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2076A8Cu, true);
            // The link value is block2's address with bit 0 set so the call comes back in Thumb
            // state; the push and pop record this call site as active.
            ctx.R14 = 34126571u;
            Recomp.PushActiveCall(34126570u);
            Funcs.FUN_02076A8C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and the resume cannot be taken at this call site, the
            // routine returns at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34126570u))
                return;
            /* 0208BAEA */ block2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BAE0u, 11, true);
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            // R4 picks one of the low/high halfword pairs in the copied table, four bytes per
            // pair: R4 = 2 reads the low at sp+0x10 and the high at sp+0x12.
            ctx.R1 = ctx.R4 << 0x2;
            ctx.R0 = ctx.R13 + 0x8;
            ctx.R6 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R0 = ctx.R13 + 0x8;
            ctx.R0 = ctx.R0 + 0x2;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            // Passes high - low + 1, the count of values from low to high inclusive, to
            // FUN_02087190; low 5 and high 9 give 5.
            ctx.R0 = ctx.R0 - ctx.R6;
            uint var_DATAIN6 = ctx.R0;
            uint var_R1_17 = 0x1;
            uint var_alu_out_31 = var_DATAIN6 + var_R1_17;
            ctx.N = (int)var_alu_out_31 < 0;
            ctx.Z = (var_alu_out_31 == 0);
            ctx.C = var_alu_out_31 < var_DATAIN6;
            ctx.V = (int)((var_DATAIN6 ^ var_alu_out_31) & (var_R1_17 ^ var_alu_out_31)) < 0;
            ctx.R0 = var_alu_out_31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2087190u, true);
            ctx.R14 = 34126593u;
            Recomp.PushActiveCall(34126592u);
            Funcs.FUN_02087190(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34126592u))
                return;
            /* 0208BB00 */ block3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BB00u, 1, true);
            // The bound becomes the low halfword plus the value FUN_02087190 returned.
            ctx.R1 = ctx.R6 + ctx.R0;
            /* 0208BB02 */ block4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BB00u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
            uint var_DATAIN7 = ctx.R0;
            uint var_DATAIN8 = ctx.R1;
            uint var_alu_out_35 = var_DATAIN7 - var_DATAIN8;
            ctx.N = (int)var_alu_out_35 < 0;
            ctx.C = var_DATAIN7 >= var_DATAIN8;
            ctx.V = (int)((var_DATAIN7 ^ var_DATAIN8) & (var_DATAIN7 ^ var_alu_out_35)) < 0;
            // N == V after the subtraction means the stored value is signed greater than or equal
            // to the bound, which fails; value 7 against bound 7 gives 0, N = V = 0, and fails.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208BB70u, true);
                goto block10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BB00u, 3, true);
            // Calls FUN_02087190 with 100, then compares its result with the R2 argument saved at
            // [sp].
            uint var_barrel_shifter_carry1 = 100;
            ctx.N = (int)var_barrel_shifter_carry1 < 0;
            ctx.Z = var_barrel_shifter_carry1 == 0;
            ctx.R0 = var_barrel_shifter_carry1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2087190u, true);
            ctx.R14 = 34126607u;
            Recomp.PushActiveCall(34126606u);
            Funcs.FUN_02087190(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34126606u))
                return;
            /* 0208BB0E */ block5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BB00u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13);
            uint var_DATAIN10 = ctx.R0;
            uint var_DATAIN11 = ctx.R1;
            uint var_alu_out_41 = var_DATAIN10 - var_DATAIN11;
            ctx.N = (int)var_alu_out_41 < 0;
            ctx.V = (int)((var_DATAIN10 ^ var_DATAIN11) & (var_DATAIN10 ^ var_alu_out_41)) < 0;
            // Goes on only when the result is signed less than that argument, so an argument of 0
            // or below fails for any non-negative result.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208BB70u, true);
                goto block10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BB00u, 6, true) + CPUTiming.FetchCycles(0x208BB20u, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208BB8Cu);
            ctx.R0 = 0x21a5c98 /* 0x21a5c98 (35282072) */;
            ctx.R1 = 0xb0;
            // The index is read again from memory; the writes below target the record at index -
            // 4, so index 6 gives offset 0x160, and index 3 wraps to -0xB0, one record below the
            // base.
            ctx.R2 = Loads.Word(ctx.R0 + 0x64 /* 0x21a5cfc (35282172) */);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208BB98u);
            ctx.R6 = 0x21a5ef4 /* 0x21a5ef4 (35282676) */;
            ctx.R3 = ctx.R2 - 0x4;
            ctx.R0 = ctx.R3;
            uint var_mulres_32_1 = ctx.R1 * ctx.R0;
            ctx.R0 = var_mulres_32_1;
            ctx.R3 = 0x0;
            // Stores 0 in that record's byte at 0x21a5ef4 and 0xFE (0 - 2 cut to a byte) in its
            // byte at 0x21a5f13.
            Memory.Write8(ctx.R6 + ctx.R0, (byte)ctx.R3);
            ctx.R6 = ctx.R3 - 0x2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208BB9Cu);
            ctx.R3 = 0x21a5f13 /* 0x21a5f13 (35282707) */;
            // R7 = 1 marks success; from here every path reaches block10 with it set, unless an
            // unwind returns early.
            ctx.R7 = 0x1;
            Memory.Write8(ctx.R3 + ctx.R0, (byte)ctx.R6);
            uint var_DATAIN12 = ctx.R4;
            ctx.Z = var_DATAIN12 == 0;
            // Non-zero R4 takes block7, which passes 6 and then 120 to the two calls; zero R4
            // passes 4 and then 21.
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208BB50u, true);
                goto block7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BB20u, 7, true) + CPUTiming.FetchCycles(0x208BB40u, 2, true);
            uint var_DATAIN13 = ctx.R2;
            uint var_R0_22 = 0x0;
            // Adding 0 only copies the index in R2 while setting flags; R1 still holds 0xB0, so
            // the product is the current record's offset.
            uint var_alu_out_46 = var_DATAIN13 + var_R0_22;
            ctx.C = var_alu_out_46 < var_DATAIN13;
            ctx.V = (int)((var_DATAIN13 ^ var_alu_out_46) & (var_R0_22 ^ var_alu_out_46)) < 0;
            ctx.R3 = var_alu_out_46;
            uint var_mulres_32_2 = ctx.R1 * ctx.R3;
            ctx.R3 = var_mulres_32_2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208BBA0u);
            ctx.R1 = 0x21a5ee8 /* 0x21a5ee8 (35282664) */;
            ctx.R0 = 0x4;
            // Reads the current record's byte at 0x21a5ee8; it is passed as R1.
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R3);
            ctx.R2 = 0x0;
            uint var_barrel_shifter_carry2 = 0;
            ctx.N = (int)var_barrel_shifter_carry2 < 0;
            ctx.Z = var_barrel_shifter_carry2 == 0;
            ctx.R3 = var_barrel_shifter_carry2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20987A4u, true);
            ctx.R14 = 34126661u;
            Recomp.PushActiveCall(34126660u);
            // FUN_020987A4 gets R0 = 4, the record byte in R1 and zeros in R2 and R3.
            Funcs.FUN_020987A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34126660u))
                return;
            /* 0208BB44 */ block6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BB40u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208BB8Cu);
            ctx.R0 = 0x21a5c98 /* 0x21a5c98 (35282072) */;
            ctx.R1 = 0x0;
            // Reloads the index and passes index - 4 in R0, 0 in R1 and 21 in R2 to the call
            // shared at block9.
            ctx.R0 = Loads.Word(ctx.R0 + 0x64 /* 0x21a5cfc (35282172) */);
            ctx.R2 = 0x15;
            uint var_DATAIN14 = ctx.R0;
            uint var_DATAIN15 = 0x4;
            uint var_alu_out_50 = var_DATAIN14 - var_DATAIN15;
            ctx.N = (int)var_alu_out_50 < 0;
            ctx.Z = (var_alu_out_50 == 0);
            ctx.C = var_DATAIN14 >= var_DATAIN15;
            ctx.V = (int)((var_DATAIN14 ^ var_DATAIN15) & (var_DATAIN14 ^ var_alu_out_50)) < 0;
            ctx.R0 = var_alu_out_50;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x208BB6Cu, true);
            // Skips block7's setup so both branches meet at the FUN_02087204 call.
            goto block9;
            /* 0208BB50 */ block7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BB40u, 8, true) + CPUTiming.FetchCycles(0x208BB60u, 1, true);
            uint var_DATAIN16 = ctx.R2;
            uint var_R0_26 = 0x0;
            uint var_alu_out_54 = var_DATAIN16 + var_R0_26;
            ctx.C = var_alu_out_54 < var_DATAIN16;
            ctx.V = (int)((var_DATAIN16 ^ var_alu_out_54) & (var_R0_26 ^ var_alu_out_54)) < 0;
            ctx.R3 = var_alu_out_54;
            uint var_mulres_32_3 = ctx.R1 * ctx.R3;
            ctx.R3 = var_mulres_32_3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208BBA0u);
            ctx.R1 = 0x21a5ee8 /* 0x21a5ee8 (35282664) */;
            // Same call as the R4-zero branch, but with 6 in R0.
            ctx.R0 = 0x6;
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R3);
            ctx.R2 = 0x0;
            uint var_barrel_shifter_carry3 = 0;
            ctx.N = (int)var_barrel_shifter_carry3 < 0;
            ctx.Z = var_barrel_shifter_carry3 == 0;
            ctx.R3 = var_barrel_shifter_carry3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20987A4u, true);
            ctx.R14 = 34126691u;
            Recomp.PushActiveCall(34126690u);
            Funcs.FUN_020987A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34126690u))
                return;
            /* 0208BB62 */ block8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BB60u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208BB8Cu);
            ctx.R0 = 0x21a5c98 /* 0x21a5c98 (35282072) */;
            ctx.R1 = 0x0;
            ctx.R0 = Loads.Word(ctx.R0 + 0x64 /* 0x21a5cfc (35282172) */);
            // 0x78 is 120, this branch's R2 for FUN_02087204.
            ctx.R2 = 0x78;
            uint var_DATAIN17 = ctx.R0;
            uint var_DATAIN18 = 0x4;
            uint var_alu_out_58 = var_DATAIN17 - var_DATAIN18;
            ctx.N = (int)var_alu_out_58 < 0;
            ctx.Z = (var_alu_out_58 == 0);
            ctx.C = var_DATAIN17 >= var_DATAIN18;
            ctx.V = (int)((var_DATAIN17 ^ var_DATAIN18) & (var_DATAIN17 ^ var_alu_out_58)) < 0;
            ctx.R0 = var_alu_out_58;
            /* 0208BB6C */ block9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BB60u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2087204u, true);
            ctx.R14 = 34126705u;
            Recomp.PushActiveCall(34126704u);
            Funcs.FUN_02087204(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34126704u))
                return;
            /* 0208BB70 */ block10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BB60u, 2, true);
            // R7 picks the result: 0 from any failure branch, 1 after the record update.
            uint var_DATAIN19 = ctx.R7;
            uint var_R0_41 = 0x0;
            uint var_alu_out_62 = var_DATAIN19 - var_R0_41;
            ctx.Z = (var_alu_out_62 == 0);
            ctx.C = var_DATAIN19 >= var_R0_41;
            ctx.V = (int)((var_DATAIN19 ^ var_R0_41) & (var_DATAIN19 ^ var_alu_out_62)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208BB7Cu, true);
                goto block11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BB60u, 4, true);
            ctx.R0 = 0xa;
            // Both outcomes store 0xA in the object's byte at +0xE; only R0, stored later as the
            // halfword at +0x10, differs.
            Memory.Write8(ctx.R5 + 0xe, (byte)ctx.R0);
            uint var_R0_47 = 0x1;
            ctx.N = (int)var_R0_47 < 0;
            ctx.Z = (var_R0_47 == 0);
            ctx.R0 = var_R0_47;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x208BB82u, true);
            goto block12;
            /* 0208BB7C */ block11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BB60u, 2, true) + CPUTiming.FetchCycles(0x208BB80u, 1, true);
            ctx.R0 = 0xa;
            Memory.Write8(ctx.R5 + 0xe, (byte)ctx.R0);
            uint var_R0_48 = 0x0;
            ctx.N = (int)var_R0_48 < 0;
            ctx.Z = (var_R0_48 == 0);
            ctx.R0 = var_R0_48;
            /* 0208BB82 */ block12:
            uint var_ip_24;
            // A break from the indirect-jump case leaves the switch, and while(false) then falls
            // through to exit_0, so every way out ends with the T flag update.
            do
            {
                Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x208BB80u, 3, true);
                // The result halfword is stored before the pop, while R5 still holds the object
                // pointer.
                Memory.Write16(ctx.R5 + 0x10, (ushort)ctx.R0);
                // Releases the 0x18 bytes of locals, then reloads R3–R7 and the return target from
                // the six saved words and frees those too.
                ctx.R13 = ctx.R13 + 0x18;
                uint var_fp_7 = ctx.R13;
                uint var_fp_8 = var_fp_7;
                ctx.R3 = Memory.Read32(var_fp_8 + 0x0);
                ctx.R4 = Memory.Read32(var_fp_8 + 0x4);
                ctx.R5 = Memory.Read32(var_fp_8 + 0x8);
                ctx.R6 = Memory.Read32(var_fp_8 + 0xC);
                ctx.R7 = Memory.Read32(var_fp_8 + 0x10);
                var_ip_24 = Memory.Read32(var_fp_8 + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_fp_8, 6, false);
                ctx.R13 = var_fp_7 + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_ip_24, (var_ip_24 & 1U) != 0);
                // A target equal to the caller's return address is a normal return.
                if ((var_ip_24 & ~(uint)1) == return_address)
                    goto exit_0;
                // A target that is one of this routine's own labels goes on there.
                switch ((var_ip_24 & ~(uint)1))
                {
                    case 0x208BAAC:
                        goto block0;
                        break;
                    case 0x208BAD4:
                        goto block1;
                        break;
                    case 0x208BB02:
                        goto block4;
                        break;
                    case 0x208BB50:
                        goto block7;
                        break;
                    case 0x208BB6C:
                        goto block9;
                        break;
                    case 0x208BB70:
                        goto block10;
                        break;
                    case 0x208BB7C:
                        goto block11;
                        break;
                    case 0x208BB82:
                        goto block12;
                        break;
                    default:
                        // Subtracting the start before the unsigned compare catches targets below
                        // and above the routine in one test; a target inside it that is not a
                        // label raises a jump error.
                        if ((var_ip_24 & ~(uint)1) - 0x208ba9e < (0x208bba4 - 0x208ba9e))
                            throw Recomp.JumpError(nameof(FUN_0208BA9C), 0x208BB86u, var_ip_24);
                        else
                        {
                            // Any outside target runs as an indirect jump, and TailJump then
                            // receives the link value from before that jump together with the
                            // caller's return address.
                            var var_lr_31 = ctx.R14;
                            Recomp.IndirectJump(ctx, var_ip_24);
                            Recomp.TailJump(ctx, var_lr_31, return_address);
                            break;
                        }
                }
            } while (false);
            // The T flag (CPSR bit 5) is taken from bit 0 of the return address.
            exit_0:
            ctx.WriteCPSR(ctx.CPSR & ~(1U << 5) | (var_ip_24 & (1U << 0)) << 5, 0xFF);
        }
        /// <summary>
        /// Takes an object pointer in R0; when its signed halfword at +0x12 is 2 it returns at
        /// once, otherwise it copies the index at 0x21a5c98+0x68 into +0x64, calls FUN_0208B540 and
        /// sets the object's byte at +0xE to 1.
        /// </summary>
        public static void FUN_0208BBA4(RecompContext ctx)
        {
            // 34126756 is 0x208BBA4, the entry; the two resume points are the return site of the
            // call and the epilogue.
            Recomp.NoteEntry(34126756u);
            uint return_address = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34126798u)) goto block0;
                if (Recomp.TakePendingResume(34126802u)) goto block1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BBA0u, 6, true);
            Recomp.NoteBlock(ctx, 34126756u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34126756u);
            /* 0208BBA4 */ uint var_fp = ctx.R13;
            // Pushes R3, R4, R5 and the link value into the 0x10 bytes below the stack pointer; no
            // further locals are reserved.
            uint var_ip = var_fp - 0x10;
            Memory.Write32(var_ip + 0x0, ctx.R3);
            Memory.Write32(var_ip + 0x4, ctx.R4);
            Memory.Write32(var_ip + 0x8, ctx.R5);
            Memory.Write32(var_ip + 0xC, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_ip, 4, true);
            ctx.R13 = var_fp - 0x10;
            // R4 keeps the object pointer for the byte write after the call; R0 itself is passed
            // to FUN_0208B540 unchanged.
            ctx.R4 = ctx.R0;
            ctx.R1 = 0x12;
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            uint var_DATAIN = ctx.R1;
            uint var_IMM = 0x2;
            uint var_alu_out = var_DATAIN - var_IMM;
            ctx.N = (int)var_alu_out < 0;
            ctx.Z = (var_alu_out == 0);
            ctx.C = var_DATAIN >= var_IMM;
            ctx.V = (int)((var_DATAIN ^ var_IMM) & (var_DATAIN ^ var_alu_out)) < 0;
            // A halfword of 2 skips the index copy and the call, and the object is left unchanged.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208BBD2u, true);
                goto block1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BBA0u, 8, true) + CPUTiming.FetchCycles(0x208BBC0u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208BBD4u);
            ctx.R1 = 0x21a5c98 /* 0x21a5c98 (35282072) */;
            ctx.R2 = 0xb0;
            // The word at +0x68 becomes the index at +0x64, which FUN_0208BA9C reads; the multiply
            // uses it directly, so index 2 gives record offset 0x160.
            ctx.R5 = Loads.Word(ctx.R1 + 0x68 /* 0x21a5d00 (35282176) */);
            uint var_IMM0 = 0x0;
            uint var_alu_out0 = ctx.R5 + var_IMM0;
            ctx.V = (int)((ctx.R5 ^ var_alu_out0) & (var_IMM0 ^ var_alu_out0)) < 0;
            ctx.R3 = var_alu_out0;
            uint var_mulres_32 = ctx.R2 * ctx.R3;
            ctx.R3 = var_mulres_32;
            Memory.Write32(ctx.R1 + 0x64 /* 0x21a5cfc (35282172) */, ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208BBD8u);
            ctx.R2 = 0x21a5f2c /* 0x21a5f2c (35282732) */;
            // R1 gets the word at 0x21a5c98+0x30 as the second argument.
            ctx.R1 = Loads.Word(ctx.R1 + 0x30 /* 0x21a5cc8 (35282120) */);
            // The record's byte at 0x21a5f2c is doubled to index a halfword table at 0x2107580: a
            // byte of 3 reads the halfword at 0x2107586, which becomes R2.
            ctx.R2 = Memory.Read8(ctx.R2 + ctx.R3);
            uint var_IMM1 = ctx.R2;
            uint var_alu_out1 = var_IMM1 << 0x1;
            ctx.C = (((uint)var_IMM1 >> (int)32 - (1)) & 0x1) != 0;
            ctx.R3 = var_alu_out1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208BBDCu);
            ctx.R2 = 0x2107580 /* 0x2107580 (34633088) */;
            ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R3);
            uint var_IMM2 = 0x0;
            ctx.N = (int)var_IMM2 < 0;
            ctx.Z = (var_IMM2 == 0);
            // R3 = 0 is the fourth argument to FUN_0208B540.
            ctx.R3 = var_IMM2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x208B540u, true);
            ctx.R14 = 34126799u;
            Recomp.PushActiveCall(34126798u);
            Funcs.FUN_0208B540(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34126798u))
                return;
            /* 0208BBCE */ block0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x208BBC0u, 2, true);
            uint var_IMM3 = 0x1;
            ctx.N = (int)var_IMM3 < 0;
            ctx.Z = (var_IMM3 == 0);
            ctx.R0 = var_IMM3;
            // The byte at +0xE is set to 1 only after the call returns; an unwind that is not
            // resumed here returns before it.
            Memory.Write8(ctx.R4 + 0xe, (byte)ctx.R0);
            /* 0208BBD2 */ block1:
            uint var_ip_10;
            // Pops the saved registers and jumps to the popped target; a target equal to this
            // epilogue's address runs the pop again, and one elsewhere inside the routine raises a
            // jump error.
            while (true)
            {
                Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x208BBC0u, 1, true);
                uint var_fp_5 = ctx.R13;
                uint var_fp_6 = var_fp_5;
                ctx.R3 = Memory.Read32(var_fp_6 + 0x0);
                ctx.R4 = Memory.Read32(var_fp_6 + 0x4);
                ctx.R5 = Memory.Read32(var_fp_6 + 0x8);
                var_ip_10 = Memory.Read32(var_fp_6 + 0xC);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_fp_6, 4, false);
                ctx.R13 = var_fp_5 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_ip_10, (var_ip_10 & 1U) != 0);
                if ((var_ip_10 & ~(uint)1) == return_address)
                    goto exit_0;
                else if ((var_ip_10 & ~(uint)1) == 0x208BBD2)
                    continue;
                else if ((var_ip_10 & ~(uint)1) - 0x208bba6 < (0x208bbe0 - 0x208bba6))
                    throw Recomp.JumpError(nameof(FUN_0208BBA4), 0x208BBD2u, var_ip_10);
                else
                {
                    // Any outside target runs as an indirect jump, and TailJump then receives the
                    // link value from before it and the caller's return address.
                    var var_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, var_ip_10);
                    Recomp.TailJump(ctx, var_lr, return_address);
                    break;
                }
            }
            // As in FUN_0208BA9C, bit 0 of the popped target sets the T flag on every way out.
            exit_0:
            ctx.WriteCPSR(ctx.CPSR & ~(1U << 5) | (var_ip_10 & (1U << 0)) << 5, 0xFF);
        }
    }
}
