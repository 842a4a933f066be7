/*
 * Three ARM routines run on a shared RecompContext register file and emulated memory, and each one
 * charges cycles to the scheduler and runs due events on entry. The first pushes six registers and
 * calls FUN_020185E8 twice, with arguments built from its inputs and the word at a fixed base plus
 * 48. It stores the sum of both results back to that word. The second clears fields of the record
 * at R0 and then jumps to a fixed address. The third tests bit 23 of a table entry, indexed by the
 * word at base plus 100, and writes one of two value pairs into that record.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using R = LibRecomp.ARM9.Recomp;
using Mem = NTRModern.ARM9.Memory;
#pragma warning disable CS0169, CS0649
#pragma warning disable CS0219, CS0164
#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference type
#pragma warning disable CS8600 // Converting null literal or possible null value to non-nullable type
#pragma warning disable CS8632 // The annotation for nullable reference types should only be used in code within a '#nullable' annotations context

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            
            /// <summary>
            /// The entry R0 and R1 form an inclusive span R1 - R0 + 1. The first call gets (word at
            /// base+48 times 60, 100), and the second gets (first result times span, entry R1). The
            /// sum of both results replaces the word.
            /// </summary>
            public static void FUN_0208A1E8(RecompContext ctx)
            {
                R.NoteEntry(0x0208A1E8);
                // This is the link register with the Thumb bit masked off. A popped return address
                // equal to it is treated as a plain return.
                var caller = ctx.R14 & ~1u;

                // When an unwind is being resumed, the frame skips its prologue and jumps to the
                // label after the call whose return address is pending, so the registers are not
                // pushed a second time.
                if (R.HasPendingResume)
                {
                    if (R.TakePendingResume(0x0208A1FC))
                    {
                        goto resume_1;
                    }
                    if (R.TakePendingResume(0x0208A20A))
                    {
                        goto resume_2;
                    }
                }

                // Charges fetch cycles for the instructions up to the first call, then lets the
                // scheduler run due events before any register or memory work.
                Cycles += CPUTiming.FetchCycles(0x0208A1E0U, 10, true);
                R.NoteBlock(ctx, 0x0208A1E8);
                if (Cycles >= NextEvent)
                    R.HandleEvents(ctx, 0x0208A1E8);

                // Pushes R3-R7 and LR as a six-word block below SP, with the lowest register at
                // the lowest address, matching the pop at the end. SP only moves after all six
                // writes.
                uint r13_0 = ctx.R13;
                uint ea_0 = unchecked(r13_0 - 24u);
                Mem.Write32(ea_0, ctx.R3);
                Mem.Write32(ea_0 + 4, ctx.R4);
                Mem.Write32(ea_0 + 8, ctx.R5);
                Mem.Write32(ea_0 + 12, ctx.R6);
                Mem.Write32(ea_0 + 16, ctx.R7);
                Mem.Write32(ea_0 + 20, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(ea_0, 6, true);
                ctx.R13 = unchecked(r13_0 - 24u); // $R13_USR (first of 6)
                // Charges the read of the base-address literal from the pool word at 0x0208A210.
                Cycles += CPUTiming.ReadWordCycles(0x0208A210U);
                ctx.R7 = 35282072u;
                ctx.R5 = ctx.R1; // MOV
                // The first argument is the word at base+48 times 60, so 3 becomes 180.
                ctx.R1 = Word(ctx.R7 + 48);
                uint base_6 = ctx.R0; // MOV
                uint bfin_6 = 0;
                uint t_6 = base_6 + bfin_6;
                // Adding zero as a copy leaves C and V cleared, as the flag-setting ADD would.
                ctx.C = t_6 < base_6;
                ctx.V = (int)((base_6 ^ t_6) & (bfin_6 ^ t_6)) < 0;
                ctx.R6 = t_6; // ADD
                ctx.R0 = 60u; // MOV
                uint base_7 = ctx.R1;
                uint shamt_7 = ctx.R0;
                uint mul_7 = base_7 * shamt_7;
                ctx.R0 = mul_7;
                uint imm_8 = 100;
                ctx.N = (int)imm_8 < 0;
                ctx.Z = imm_8 == 0u;
                // MOV of an immediate sets N and Z from 100, so Z is clear before the call.
                ctx.R1 = imm_8; // MOV
                Cycles += CPUTiming.JumpCycles(0x020185E8U, false);
                // The return address carries bit 0 for Thumb state, one above the resume address
                // pushed for the unwinder.
                ctx.R14 = 0x0208A1FD; // BL
                R.PushActiveCall(0x0208A1FC);
                FUN_020185E8(ctx);
                R.PopActiveCall();
                // If the callee started an unwind and this return address is not the place to
                // resume, the frame returns at once and leaves the rest to the outer frames.
                if (R.IsUnwinding && !R.TryResumeAt(0x0208A1FC))
                    return;
resume_1: // FUN_0208A1E8+0x14
                Cycles += CPUTiming.FetchCycles(0x0208A1E0U, 2, true) + CPUTiming.FetchCycles(0x0208A200U, 5, true);
                // The first call's result is kept in R4 for the final sum.
                uint rd_9 = ctx.R0; // MOV
                ctx.R4 = rd_9; // MOV
                // Forms the span from the entry values: R0 5 and R1 9 give 9 - 5 + 1 = 5, which
                // multiplies the first result to form the second call's R0.
                ctx.R0 = unchecked(ctx.R5 - ctx.R6);; // SUB
                ctx.R0 = unchecked(ctx.R0 + 1u);; // ADD
                uint base_10 = ctx.R4;
                uint shamt_10 = ctx.R0;
                uint mul_10 = base_10 * shamt_10;
                ctx.R0 = mul_10;
                uint rd_12 = ctx.R5; // MOV
                uint base_15 = rd_12;
                uint bfin_15 = 0;
                uint t_15 = base_15 + bfin_15;
                ctx.N = (int)t_15 < 0;
                ctx.Z = t_15 == 0u;
                ctx.C = t_15 < base_15;
                ctx.V = (int)((base_15 ^ t_15) & (bfin_15 ^ t_15)) < 0;
                // The second call's R1 is the entry R1, and this ADD of zero sets all four flags
                // from it.
                ctx.R1 = t_15; // ADD
                Cycles += CPUTiming.JumpCycles(0x020185E8U, false);
                ctx.R14 = 0x0208A20B; // BL
                R.PushActiveCall(0x0208A20A);
                FUN_020185E8(ctx);
                R.PopActiveCall();
                if (R.IsUnwinding && !R.TryResumeAt(0x0208A20A))
                    return;
resume_2: // FUN_0208A1E8+0x22
                Cycles += 1 + CPUTiming.FetchCycles(0x0208A200U, 3, true);
                uint base_17 = ctx.R0;
                uint bfin_17 = ctx.R4;
                uint t_17 = base_17 + bfin_17;
                ctx.N = (int)t_17 < 0;
                ctx.Z = t_17 == 0u;
                ctx.C = t_17 < base_17;
                ctx.V = (int)((base_17 ^ t_17) & (bfin_17 ^ t_17)) < 0;
                // Adds both call results with wrapping 32-bit arithmetic and writes the sum back
                // to base+48.
                ctx.R0 = t_17; // ADD
                Mem.Write32(ctx.R7 + 48, ctx.R0);
                // Pops R3-R7 and the saved LR from the same six-word block and raises SP by 24.
                uint r13_19 = ctx.R13;
                uint base_19 = r13_19;
                ctx.R3 = Mem.Read32(base_19);
                ctx.R4 = Mem.Read32(base_19 + 4);
                ctx.R5 = Mem.Read32(base_19 + 8);
                ctx.R6 = Mem.Read32(base_19 + 12);
                ctx.R7 = Mem.Read32(base_19 + 16);
                uint new_pc_19 = Mem.Read32(base_19 + 20);
                Cycles -= CPUTiming.SequentialSaving(base_19, 6, false);
                ctx.R13 = unchecked(r13_19 + 24u); // $R13_USR (last of 6)
                Cycles += CPUTiming.JumpCycles(new_pc_19, (new_pc_19 & 1) != 0);
                // A popped address other than the entry caller either lands inside this routine's
                // own range, which raises JumpError, or is run through IndirectJump, after which
                // TailJump continues toward the saved caller.
                if ((new_pc_19 & ~1u) != caller)
                {
                    if ((new_pc_19 & ~1u) >= 0x0208A1EA && (new_pc_19 & ~1u) <= 0x0208A213)
                        throw R.JumpError("FUN_0208A1E8", 0x0208A20EU, new_pc_19);
                    uint resume_pc = ctx.R14;
                    R.IndirectJump(ctx, new_pc_19);
                    R.TailJump(ctx, resume_pc, caller);
                }
                // Bit 5 of CPSR is the Thumb bit, and it is set from bit 0 of the return address
                // before returning.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((new_pc_19 & 1u) << 5), 255);
                return;
            }

            
            /// <summary>
            /// Sets byte 14 and halfword 16 of the record at R0 to zero and halfword 18 to 2, and
            /// clears the word at base+56. It then branches to the literal in R3 with R0 taken from
            /// base+100 and R1 set to 1, without pushing any registers.
            /// </summary>
            public static void FUN_0208A214(RecompContext ctx)
            {
                R.NoteEntry(0x0208A214);
                var caller = ctx.R14 & ~1u;
                Cycles += CPUTiming.FetchCycles(0x0208A200U, 6, true) + CPUTiming.FetchCycles(0x0208A220U, 6, true);
                R.NoteBlock(ctx, 0x0208A214);
                if (Cycles >= NextEvent)
                    R.HandleEvents(ctx, 0x0208A214);
                uint rd_24 = ctx.R1; // MOV
                uint base_24 = rd_24;
                uint bfin_24 = 0;
                uint t_24 = base_24 + bfin_24;
                ctx.C = t_24 < base_24;
                ctx.V = (int)((base_24 ^ t_24) & (bfin_24 ^ t_24)) < 0;
                // The entry R1 is copied into R2 before R1 is reused for the base address.
                ctx.R2 = t_24; // ADD
                Cycles += CPUTiming.ReadWordCycles(0x0208A22CU);
                ctx.R1 = 35282072u;
                ctx.R3 = 0u; // MOV
                // R3 holds zero here, so one word, one byte and one halfword are cleared before R3
                // becomes 2.
                Mem.Write32(ctx.R1 + 56, ctx.R3);
                Mem.Write8(ctx.R0 + 14, (byte)ctx.R3);
                Mem.Write16(ctx.R0 + 16, (ushort)ctx.R3);
                ctx.R3 = 2u; // MOV
                Mem.Write16(ctx.R0 + 18, (ushort)ctx.R3);
                ctx.R0 = Word(ctx.R1 + 100);
                Cycles += CPUTiming.ReadWordCycles(0x0208A230U);
                ctx.R3 = 34107909u;
                uint imm_33 = 1;
                ctx.N = (int)imm_33 < 0;
                ctx.Z = imm_33 == 0u;
                ctx.R1 = imm_33; // MOV
                // Leaves through a register branch: a target equal to the caller acts as a plain
                // return; otherwise IndirectJump runs the target and TailJump carries on.
                uint new_pc_33 = ctx.R3;
                Cycles += CPUTiming.JumpCycles(new_pc_33, (new_pc_33 & 1) != 0);
                if ((new_pc_33 & ~1u) != caller)
                {
                    if ((new_pc_33 & ~1u) >= 0x0208A216 && (new_pc_33 & ~1u) <= 0x0208A233)
                        throw R.JumpError("FUN_0208A214", 0x0208A22AU, new_pc_33);
                    uint resume_pc = ctx.R14;
                    R.IndirectJump(ctx, new_pc_33);
                    R.TailJump(ctx, resume_pc, caller);
                }
                // Here the Thumb bit follows bit 0 of LR.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }

            /// <summary>
            /// Chooses one of two outcomes for the record at R0 from bit 23 of a table entry,
            /// saving only R4 and LR.
            /// </summary>
            public static void FUN_0208A234(RecompContext ctx)
            {
                R.NoteEntry(0x0208A234);
                var caller = ctx.R14 & ~1u;

                // Only the branch target 0x0208A256 can be a pending resume point, and it enters
                // the bit-clear outcome directly.
                if (R.HasPendingResume && R.TakePendingResume(0x0208A256))
                goto resume_1;

                Cycles += CPUTiming.FetchCycles(0x0208A220U, 6, true) + CPUTiming.FetchCycles(0x0208A240U, 6, true);
                R.NoteBlock(ctx, 0x0208A234);
                if (Cycles >= NextEvent)
                    R.HandleEvents(ctx, 0x0208A234);

                uint r13_35 = ctx.R13;
                uint ea_35 = unchecked(r13_35 - 8u);
                Mem.Write32(ea_35, ctx.R4);
                Mem.Write32(ea_35 + 4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(ea_35, 2, true);
                ctx.R13 = unchecked(r13_35 - 8u); // $R13_USR (first of 2)
                Cycles += CPUTiming.ReadWordCycles(0x0208A260U);
                ctx.R2 = 35282072u;
                ctx.R1 = 176u; // MOV
                // The index comes from base+100, and its ADD of zero updates only V.
                ctx.R3 = Word(ctx.R2 + 100);
                uint rn_39 = ctx.R3;
                uint rhs_39 = 0;
                uint res_39 = rn_39 + rhs_39;
                ctx.V = (int)((rn_39 ^ res_39) & (rhs_39 ^ res_39)) < 0;
                ctx.R4 = res_39;
                // Entries are 176 bytes apart, so index 3 selects the word at the table literal
                // plus 528.
                uint base_40 = ctx.R1;
                uint shamt_40 = ctx.R4;
                uint mul_40 = base_40 * shamt_40;
                ctx.R4 = mul_40;
                Cycles += CPUTiming.ReadWordCycles(0x0208A264U);
                ctx.R1 = 35282672u;
                ctx.R3 = Word(ctx.R1 + ctx.R4);
                // 2 shifted left by 22 is 0x00800000, which is bit 23. C takes the bit shifted
                // out, which is zero.
                ctx.R1 = 2u; // MOV
                uint base_47 = ctx.R1;
                uint shamt_47 = 22;
                uint lsl_47 = base_47 << (int)(shamt_47 & 31);
                ctx.C = ((ctx.R1 >> (int)((32 - (shamt_47 & 31)) & 31)) & 1) != 0;
                ctx.R1 = lsl_47;
                uint rn_49 = ctx.R1;
                uint rhs_49 = ctx.R3;
                // Only Z is taken from the AND, and it alone selects the branch.
                uint res_49 = rn_49 & rhs_49;
                ctx.Z = res_49 == 0u;
                bool cond_54 = ctx.Z;
                // Bit clear: the branch cost is charged and resume_1 runs, skipping the bit-set
                // outcome.
                if (cond_54)
                {
                Cycles += CPUTiming.JumpCycles(0x0208A256U, true);
                goto resume_1;
                }
                Cycles += 1 + CPUTiming.FetchCycles(0x0208A240U, 5, true);
                // Bit set: byte 14 becomes 10 and halfword 16 becomes 0.
                ctx.R1 = 10u; // MOV
                Mem.Write8(ctx.R0 + 14, (byte)ctx.R1);
                uint imm_57 = 0;
                ctx.N = (int)imm_57 < 0;
                ctx.Z = imm_57 == 0u;
                ctx.R1 = imm_57; // MOV
                Mem.Write16(ctx.R0 + 16, (ushort)ctx.R1);
                // Both exits pop R4 and the return address and raise SP by 8.
                uint r13_59 = ctx.R13;
                uint base_59 = r13_59;
                ctx.R4 = Mem.Read32(base_59);
                uint new_pc_59 = Mem.Read32(base_59 + 4);
                Cycles -= CPUTiming.SequentialSaving(base_59, 2, false);
                ctx.R13 = unchecked(r13_59 + 8u); // $R13_USR (last of 2)
                Cycles += CPUTiming.JumpCycles(new_pc_59, (new_pc_59 & 1) != 0);
                if ((new_pc_59 & ~1u) != caller)
                {
                    // A popped address equal to the branch target re-enters resume_1 instead of
                    // leaving.
                    if ((new_pc_59 & ~1u) == 0x0208A256)
                        goto resume_1;
                    if ((new_pc_59 & ~1u) >= 0x0208A236 && (new_pc_59 & ~1u) <= 0x0208A267)
                        throw R.JumpError("FUN_0208A234", 0x0208A254U, new_pc_59);
                    uint resume_pc = ctx.R14;
                    R.IndirectJump(ctx, new_pc_59);
                    R.TailJump(ctx, resume_pc, caller);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            resume_1: // FUN_0208A234+0x22
                Cycles += 1 + CPUTiming.FetchCycles(0x0208A240U, 5, true);
                // Bit clear: halfword 16 gets the low 16 bits of the word at base+48, using R2 as
                // loaded before the branch, and then byte 14 is cleared.
                uint r1_65 = Word(ctx.R2 + 48);
                ctx.R1 = r1_65;
                Mem.Write16(ctx.R0 + 16, (ushort)ctx.R1);
                uint imm_67 = 0;
                ctx.N = (int)imm_67 < 0;
                ctx.Z = imm_67 == 0u;
                ctx.R1 = imm_67; // MOV
                Mem.Write8(ctx.R0 + 14, (byte)ctx.R1);
                uint r13_69 = ctx.R13;
                uint base_69 = r13_69;
                ctx.R4 = Mem.Read32(base_69);
                uint new_pc_69 = Mem.Read32(base_69 + 4);
                Cycles -= CPUTiming.SequentialSaving(base_69, 2, false);
                ctx.R13 = unchecked(r13_69 + 8u); // $R13_USR (last of 2)
                Cycles += CPUTiming.JumpCycles(new_pc_69, (new_pc_69 & 1) != 0);
                if ((new_pc_69 & ~1u) != caller)
                {
                    if ((new_pc_69 & ~1u) == 0x0208A256)
                        goto resume_1;
                    if ((new_pc_69 & ~1u) >= 0x0208A236 && (new_pc_69 & ~1u) <= 0x0208A267)
                        throw R.JumpError("FUN_0208A234", 0x0208A25EU, new_pc_69);
                    uint resume_pc = ctx.R14;
                    R.IndirectJump(ctx, new_pc_69);
                    R.TailJump(ctx, resume_pc, caller);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
        }
    }
}
