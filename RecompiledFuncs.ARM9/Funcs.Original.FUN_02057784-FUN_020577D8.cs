/*
 * Thumb routines for the ARM9 that work on a record whose word at offset 4 serves as a running
 * position. FUN_02057784 hands a block to FUN_01FF9A60 and then advances the position.
 * FUN_020577A8 sets the position from one of three bases, and FUN_020577CC reports how far it lies
 * past the word at offset 0. Two routines only return zero, and FUN_020577D8 passes the record
 * through FUN_02026CE8, FUN_02026E04 and FUN_02026CE8 in turn. Each routine charges its fetch
 * cycles to Scheduler, services due events, and wraps its calls in PushActiveCall and
 * PopActiveCall with resume labels so an unwind can re-enter after a call. On exit each routine
 * compares the popped address with the caller's return address and then returns, resumes at a
 * label, raises JumpError for a target inside its own range, or hands off through IndirectJump and
 * TailJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a buffer in R0, two factors in R1 and R2, and a record pointer in R3. It calls
        /// FUN_01FF9A60 with R0 set to the word at record+4, R1 set to the buffer and R2 set to
        /// R1*R2. It then adds the product to record+4 and returns the product in R0. Example:
        /// R1=4, R2=3 and record+4=0x2000 give a 12-byte call, record+4 becomes 0x200C and R0 is
        /// 12.
        /// </summary>
        public static void FUN_02057784(RecompContext ctx)
        {
            NoteEntry(0x2057784);
            // The caller's return address with the Thumb bit cleared. Each exit compares the
            // popped address against it to choose between a plain return and an indirect jump.
            uint lr_2L = ctx.R14 & ~1u;
            // A pending resume at 0x2057798 skips the prologue and the call and continues straight
            // after the call. The code there relies on R4 and R5 already holding the record
            // pointer and the byte count.
            if (!(HasPendingResume && TakePendingResume(0x2057798)))
            {
                // The cycle charge is added before the body runs, so HandleEvents sees any event
                // that falls due at this entry.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2057780, 10, true);
                NoteBlock(ctx, 0x2057784);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x2057784);
                // Pushes R4, R5, R6 and LR into a 16-byte frame, with R4 at the lowest address.
                // The pop at the end reads back in the same order.
                uint sp_1 = ctx.R13 - 16;
                Memory.Write32(sp_1 + 0, ctx.R4);
                Memory.Write32(sp_1 + 4, ctx.R5);
                Memory.Write32(sp_1 + 8, ctx.R6);
                Memory.Write32(sp_1 + 12, ctx.R14);
                // Subtracts the saving that CPUTiming computes for the four sequential stores from
                // the charge already made.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_1, 4, true);
                ctx.R13 = ctx.R13 - 16;
                ctx.R4 = ctx.R3;
                ctx.R6 = ctx.R0;
                ctx.R5 = ctx.R1;
                // The product is a uint multiply and wraps modulo 2^32.
                uint do_9 = ctx.R5 * ctx.R2;
                ctx.R2 = do_9;
                ctx.R0 = Loads.Word(ctx.R4 + 4);
                ctx.R1 = ctx.R6;
                // Copies the product into R5 through an add of zero. N and Z follow the product,
                // and C and V always come out clear because the operand is zero. R5 survives the
                // call and supplies the amount added afterwards.
                uint result_11 = ctx.R2;
                uint operand2_12 = 0;
                uint result_11_imm = result_11 + operand2_12;
                ctx.N = (int)result_11_imm < 0;
                ctx.Z = result_11_imm == 0;
                ctx.C = result_11_imm < result_11;
                ctx.V = (int)((result_11 ^ result_11_imm) & (operand2_12 ^ result_11_imm)) < 0;
                ctx.R5 = result_11_imm;
                // cycles: 2
                Scheduler.Cycles += 2;
                // The odd return address marks a Thumb return to 0x2057798, the same site that the
                // resume check at entry recognises.
                ctx.R14 = 0x2057799;
                PushActiveCall(0x2057798);
                Funcs.FUN_01FF9A60(ctx);
                PopActiveCall();
                // If an unwind is in progress and this site cannot be resumed, the routine returns
                // at once without popping its frame.
                if (IsUnwinding && !TryResumeAt(0x2057798))
                    return;
            }

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2057780, 4, true) + CPUTiming.FetchCycles(0x20577a0, 1, true);
            // Reloads record+4 instead of reusing the earlier load, so any change that
            // FUN_01FF9A60 made to that word is kept before the product is added.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = ctx.R0 + ctx.R5;
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            // The product goes into R0 as the return value. Its flags are set as in the earlier
            // copy, so C and V are clear.
            uint result_7 = ctx.R5;
            uint operand2_8 = 0;
            uint result_7_imm = result_7 + operand2_8;
            ctx.N = (int)result_7_imm < 0;
            ctx.Z = result_7_imm == 0;
            ctx.C = result_7_imm < result_7;
            ctx.V = (int)((result_7 ^ result_7_imm) & (operand2_8 ^ result_7_imm)) < 0;
            ctx.R0 = result_7_imm;
            // Pops R4, R5, R6 and the return address from the frame pushed at entry, then releases
            // its 16 bytes.
            ulong tmp_44 = (ulong)(ctx.R13);
            uint tmp_44_ptr = (uint)(tmp_44);
            ctx.R4 = Memory.Read32((tmp_44_ptr) + 0);
            ctx.R5 = Memory.Read32((tmp_44_ptr) + 4);
            ctx.R6 = Memory.Read32((tmp_44_ptr) + 8);
            uint pc_44 = Memory.Read32((tmp_44_ptr) + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((tmp_44_ptr), 4, false);
            ctx.R13 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc_44, (pc_44 & 1) != 0);
            if ((pc_44 & ~1u) != lr_2L)
            {
                // A popped address that lands inside this routine past its entry is reported
                // through JumpError instead of being followed. Any other address leaves through
                // IndirectJump, and TailJump then receives the R14 value captured just before.
                if ((pc_44 & ~1u) > 0x02057785 && (pc_44 & ~1u) <= 0x020577a1) throw JumpError("FUN_02057784", 0x20577a0, pc_44);
            ulong tmp_45 = ctx.R14;
                IndirectJump(ctx, pc_44);
                TailJump(ctx, (uint)tmp_45, lr_2L);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((pc_44 & 1) << 5)), 255);
        }

        /// <summary>
        /// Returns 0 in R0 with N clear and Z set, and touches no memory.
        /// </summary>
        public static void FUN_020577A4(RecompContext ctx)
        {
            NoteEntry(0x20577a4);
            uint lr_2L = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20577a0, 2, true);
            NoteBlock(ctx, 0x20577a4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x20577a4);
            uint result_2 = 0;
            uint operand2_3 = 0;
            uint result_2_imm = result_2 + operand2_3;
            ctx.N = (int)result_2_imm < 0;
            ctx.Z = result_2_imm == 0;
            ctx.R0 = result_2_imm;
            ulong tmp_46 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)(tmp_46), (tmp_46 & 1) != 0);
            if (((uint)(tmp_46) & ~1u) != lr_2L)
            {
                // The range covers only this two-byte routine past its entry.
                if (((uint)(tmp_46) & ~1u) > 0x020577a5 && ((uint)(tmp_46) & ~1u) <= 0x020577a7) throw JumpError("FUN_020577A4", 0x20577a6, (uint)(tmp_46));
                IndirectJump(ctx, (uint)tmp_46);
                TailJump(ctx, (uint)tmp_46, lr_2L);
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5)), 255);
        }

        /// <summary>
        /// Sets the position word at R0+4 to a base plus the offset in R1, with the base chosen by
        /// R2. R2=0 uses the current position, R2=1 uses word0 plus word8, and R2=2 uses word0.
        /// Example: R2=1, word0=0x1000, word8=0x40 and R1=0x10 store 0x1050. Every path returns 0.
        /// </summary>
        public static void FUN_020577A8(RecompContext ctx)
        {
            NoteEntry(0x20577a8);
            uint lr_2L = ctx.R14 & ~1u;
            // An unwind can restart this routine at any of its internal labels, and each label
            // reads only R0, R1 and R2.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x20577b6)) goto _resume_0x20577b6;
                if (TakePendingResume(0x20577ba)) goto _resume_0x20577ba;
                if (TakePendingResume(0x20577c2)) goto _resume_0x20577c2;
                if (TakePendingResume(0x20577c4)) goto _resume_0x20577c4;
                if (TakePendingResume(0x20577c8)) goto _resume_0x20577c8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20577a0, 2, true);
            NoteBlock(ctx, 0x20577a8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x20577a8);
            // Compares R2 against 0, 1 and 2 in turn. Any other value, including values above 2,
            // stores nothing and goes straight to the zero return.
            uint do_7 = ctx.R2;
            ctx.Z = do_7 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20577b6, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20577a0, 2, true);
                uint do_9 = ctx.R2 - 1;
                ctx.Z = do_9 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20577ba, true);
                    goto _resume_0x20577ba;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20577a0, 2, true);
                    uint do_10 = ctx.R2 - 2;
                    ctx.Z = do_10 == 0;
                    ctx.C = ctx.R2 >= 2;
                    ctx.V = (int)((ctx.R2 ^ 2) & (ctx.R2 ^ do_10)) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20577c2, true);
                        goto _resume_0x20577c2;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20577a0, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20577c8, true);
                        goto _resume_0x20577c8;
                    }
                }
            }

        // Case 0: the base is the current position, so R1 moves the position relative to where it
        // is.
        _resume_0x20577b6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20577a0, 2, true);
            ctx.R2 = Loads.Word(ctx.R0 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20577c4, true);
    goto _resume_0x20577c4;
        // Case 1: the base is the word at offset 0 plus the word at offset 8.
        _resume_0x20577ba:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20577a0, 3, true) + CPUTiming.FetchCycles(0x20577c0, 1, true);
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R0 + 8);
            ctx.R2 = ctx.R3 + ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20577c4, true);
    goto _resume_0x20577c4;
        // Case 2: the base is the word at offset 0.
        _resume_0x20577c2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20577c0, 1, true);
            ctx.R2 = Loads.Word(ctx.R0);
        // The sum wraps modulo 2^32. It sets C and V, while N and Z keep the values from the
        // earlier compare.
        _resume_0x20577c4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20577c0, 2, true);
            uint rn_1 = ctx.R2;
            uint operand2_2 = ctx.R1;
            uint result_3 = rn_1 + operand2_2;
            ctx.C = result_3 < rn_1;
            ctx.V = (int)((rn_1 ^ result_3) & (operand2_2 ^ result_3)) < 0;
            ctx.R1 = result_3;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
        // The shared exit returns 0. A return address equal to one of this routine's own labels
        // re-enters that label, and a target of 0x20577c8 runs this exit again.
        _resume_0x20577c8:;
            uint result_37;
            ulong tmp_47;
            while (true)
            {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20577c0, 2, true);
            result_37 = 0;
            uint operand2_38 = 0;
            uint result_37_imm = result_37 + operand2_38;
            ctx.N = (int)result_37_imm < 0;
            ctx.Z = result_37_imm == 0;
            ctx.R0 = result_37_imm;
            tmp_47 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)(tmp_47), (tmp_47 & 1) != 0);
            uint target_48 = (uint)(tmp_47) & ~1u;
            if (target_48 == lr_2L)
                goto _end;
            if (target_48 == 0x20577b6) goto _resume_0x20577b6;
            if (target_48 == 0x20577ba) goto _resume_0x20577ba;
            if (target_48 == 0x20577c2) goto _resume_0x20577c2;
            if (target_48 == 0x20577c4) goto _resume_0x20577c4;
            if (target_48 != 0x20577c8) break;
            }
            // Addresses inside the routine that match no label are reported through JumpError.
            if (((uint)(tmp_47) & ~1u) > 0x020577a9 && ((uint)(tmp_47) & ~1u) <= 0x020577cb) throw JumpError("FUN_020577A8", 0x20577ca, (uint)(tmp_47));
            {
            ulong tmp_51 = ctx.R14;
                IndirectJump(ctx, (uint)tmp_47);
                TailJump(ctx, (uint)tmp_51, lr_2L);
            }

        // Reached only when the return address matches the caller's.
        _end:
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5)), 255);
        }

        /// <summary>
        /// Returns the word at R0+4 minus the word at R0, with flags set as by a subtract. Example:
        /// 0x1050 and 0x1000 give 0x50. A position below the base wraps instead: 0x1000 minus
        /// 0x1050 gives 0xFFFFFFB0 with N set and C clear.
        /// </summary>
        public static void FUN_020577CC(RecompContext ctx)
        {
            NoteEntry(0x20577cc);
            uint lr_2L = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20577c0, 4, true);
            NoteBlock(ctx, 0x20577cc);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x20577cc);
            ctx.R1 = Loads.Word(ctx.R0 + 4);
            ctx.R0 = Loads.Word(ctx.R0);
            uint result_4 = ctx.R1;
            uint operand2_5 = ctx.R0;
            uint result_4_imm = result_4 - operand2_5;
            ctx.N = (int)result_4_imm < 0;
            ctx.Z = result_4_imm == 0;
            ctx.C = result_4 >= operand2_5;
            ctx.V = (int)((result_4 ^ operand2_5) & (result_4 ^ result_4_imm)) < 0;
            ctx.R0 = result_4_imm;
            ulong tmp_52 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)(tmp_52), (tmp_52 & 1) != 0);
            if (((uint)(tmp_52) & ~1u) != lr_2L)
            {
                // A return address that lands inside this routine past its entry is reported
                // through JumpError.
                if (((uint)(tmp_52) & ~1u) > 0x020577cd && ((uint)(tmp_52) & ~1u) <= 0x020577d3) throw JumpError("FUN_020577CC", 0x20577d2, (uint)(tmp_52));
                IndirectJump(ctx, (uint)tmp_52);
                TailJump(ctx, (uint)tmp_52, lr_2L);
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5)), 255);
        }

        /// <summary>
        /// Behaves like FUN_020577A4: it returns 0 with N clear and Z set.
        /// </summary>
        public static void FUN_020577D4(RecompContext ctx)
        {
            NoteEntry(0x20577d4);
            uint lr_2L = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20577c0, 2, true);
            NoteBlock(ctx, 0x20577d4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x20577d4);
            uint result_2 = 0;
            uint operand2_3 = 0;
            uint result_2_imm = result_2 + operand2_3;
            ctx.N = (int)result_2_imm < 0;
            ctx.Z = result_2_imm == 0;
            ctx.R0 = result_2_imm;
            ulong tmp_53 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)(tmp_53), (tmp_53 & 1) != 0);
            if (((uint)(tmp_53) & ~1u) != lr_2L)
            {
                if (((uint)(tmp_53) & ~1u) > 0x020577d5 && ((uint)(tmp_53) & ~1u) <= 0x020577d7) throw JumpError("FUN_020577D4", 0x20577d6, (uint)(tmp_53));
                IndirectJump(ctx, (uint)tmp_53);
                TailJump(ctx, (uint)tmp_53, lr_2L);
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5)), 255);
        }

        /// <summary>
        /// Passes the word at the record's offset 0 to FUN_02026CE8, then the record pointer to
        /// FUN_02026E04, then the record pointer to FUN_02026CE8 again. It returns 0 and ignores
        /// every callee result.
        /// </summary>
        public static void FUN_020577D8(RecompContext ctx)
        {
            NoteEntry(0x20577d8);
            uint lr_2L = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x20577e2)) goto _resume_0x20577e2;
                if (TakePendingResume(0x20577e8)) goto _resume_0x20577e8;
                if (TakePendingResume(0x20577ee)) goto _resume_0x20577ee;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20577c0, 4, true) + CPUTiming.FetchCycles(0x20577e0, 1, true);
            NoteBlock(ctx, 0x20577d8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x20577d8);
            // Pushes R4 and LR into an 8-byte frame, so R4 can hold the record across all three
            // calls.
            uint sp_1 = ctx.R13 - 8;
            Memory.Write32(sp_1 + 0, ctx.R4);
            Memory.Write32(sp_1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_1, 2, true);
            ctx.R13 = ctx.R13 - 8;
            // Copies R0 into R4 through an add of zero. C and V always come out clear.
            uint rn_3 = ctx.R0;
            uint operand2_4 = 0;
            uint result_5 = rn_3 + operand2_4;
            ctx.N = (int)result_5 < 0;
            ctx.Z = result_5 == 0;
            ctx.C = result_5 < rn_3;
            ctx.V = (int)((rn_3 ^ result_5) & (operand2_4 ^ result_5)) < 0;
            ctx.R4 = result_5;
            ctx.R0 = Loads.Word(ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026ce8, true);
            ctx.R14 = 0x20577e3;
            PushActiveCall(0x20577e2);
            Funcs.FUN_02026CE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20577e2))
                return;

        // Each resume label depends on R4 still holding the record pointer given at entry.
        _resume_0x20577e2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20577e0, 3, true);
            uint rn_6 = ctx.R4;
            uint operand2_7 = 0;
            uint result_8 = rn_6 + operand2_7;
            ctx.N = (int)result_8 < 0;
            ctx.Z = result_8 == 0;
            ctx.C = result_8 < rn_6;
            ctx.V = (int)((rn_6 ^ result_8) & (operand2_7 ^ result_8)) < 0;
            // Unlike the first call, this call receives the record pointer itself.
            ctx.R0 = result_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026e04, true);
            ctx.R14 = 0x20577e9;
            PushActiveCall(0x20577e8);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20577e8))
                return;

        _resume_0x20577e8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20577e0, 3, true);
            uint rn_9 = ctx.R4;
            uint operand2_10 = 0;
            uint result_11 = rn_9 + operand2_10;
            ctx.N = (int)result_11 < 0;
            ctx.Z = result_11 == 0;
            ctx.C = result_11 < rn_9;
            ctx.V = (int)((rn_9 ^ result_11) & (operand2_10 ^ result_11)) < 0;
            ctx.R0 = result_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026ce8, true);
            ctx.R14 = 0x20577ef;
            PushActiveCall(0x20577ee);
            Funcs.FUN_02026CE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20577ee))
                return;

        _resume_0x20577ee:;
            // Returns 0, then restores R4 and the return address from the 8-byte frame.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20577e0, 2, true);
            uint result_18 = 0;
            uint operand2_19 = 0;
            uint result_18_imm = result_18 + operand2_19;
            ctx.N = (int)result_18_imm < 0;
            ctx.Z = result_18_imm == 0;
            ctx.R0 = result_18_imm;
            ulong tmp_63 = ctx.R13;
            uint tmp_63_ptr = (uint)(tmp_63);
            ctx.R4 = Memory.Read32((tmp_63_ptr) + 0);
            uint pc_63 = Memory.Read32((tmp_63_ptr) + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((tmp_63_ptr), 2, false);
            ctx.R13 = ctx.R13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc_63, (pc_63 & 1) != 0);
            if ((pc_63 & ~1u) != lr_2L)
            {
                // A return address inside this routine past its entry is reported through
                // JumpError. Any other address leaves through IndirectJump and TailJump.
                if ((pc_63 & ~1u) > 0x020577d9 && (pc_63 & ~1u) <= 0x020577f1) throw JumpError("FUN_020577D8", 0x20577f0, pc_63);
            ulong tmp_64 = ctx.R14;
                IndirectJump(ctx, pc_63);
                TailJump(ctx, (uint)tmp_64, lr_2L);
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((pc_63 & 1) << 5)), 255);
        }
    }
}
