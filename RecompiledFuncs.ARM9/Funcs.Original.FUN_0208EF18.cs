/*
 * Runs a guest Thumb routine as a loop over block addresses, adding emulated cycles for each
 * fetch, load and branch as it goes. Given an index in R0, it reads a status byte from a table of
 * 176-byte entries. If that byte is nonzero, it searches entries 0 to 16 of a second table for a
 * matching entry. If the search fails or the byte was zero, it calls FUN_02088EC0 and then stores
 * a new status byte taken from a global word. The status then decides whether FUN_02089334 or
 * FUN_02087204 runs last, and ReturnFromFrame pops the six-word frame that the entry block pushed.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0208EF18(RecompContext ctx) {
            Recomp.NoteEntry(0x0208EF18);
            // This is the caller's return address with the Thumb bit cleared. ReturnFromFrame
            // compares popped addresses against it to tell a normal return from a jump to
            // somewhere else.
            uint r14_alias = ctx.R14 & ~1u;
            uint block = 0x0208EF18;
            // When a suspended call is being resumed, execution starts at the block that follows
            // that call site instead of the entry block. The first matching address wins, and if
            // none match the entry block runs.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0208EF3A)) block = 0x0208EF3A;
                else if (Recomp.TakePendingResume(0x0208EF54)) block = 0x0208EF54;
                else if (Recomp.TakePendingResume(0x0208EF56)) block = 0x0208EF56;
                else if (Recomp.TakePendingResume(0x0208EF5A)) block = 0x0208EF5A;
                else if (Recomp.TakePendingResume(0x0208EF6C)) block = 0x0208EF6C;
                else if (Recomp.TakePendingResume(0x0208EF80)) block = 0x0208EF80;
                else if (Recomp.TakePendingResume(0x0208EF82)) block = 0x0208EF82;
                else if (Recomp.TakePendingResume(0x0208EF84)) block = 0x0208EF84;
                else if (Recomp.TakePendingResume(0x0208EF92)) block = 0x0208EF92;
                else if (Recomp.TakePendingResume(0x0208EF94)) block = 0x0208EF94;
                else if (Recomp.TakePendingResume(0x0208EF9E)) block = 0x0208EF9E;
            }

            // Each case is one block: it sets block and breaks to move on, or returns to leave the
            // method. Any block value without a case reaches default and returns.
            while (true) {
                switch (block) {
                    case 0x0208EF18: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF00, 4, true);
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF20, 7, true);
                        Recomp.NoteBlock(ctx, 0x0208EF18);
                        // Pending scheduler events are handled only here and at the search loop
                        // head, so a long search still services events once per iteration.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208EF18);
                        // Pushes R3–R7 and LR as six words below SP, with the lowest register at
                        // the lowest address. ReturnFromFrame pops them using the same layout.
                        uint sp_alias = ctx.R13;
                        uint new_sp = sp_alias - 24;
                        Memory.Write32(new_sp, ctx.R3);
                        Memory.Write32(new_sp + 4, ctx.R4);
                        Memory.Write32(new_sp + 8, ctx.R5);
                        Memory.Write32(new_sp + 12, ctx.R6);
                        Memory.Write32(new_sp + 16, ctx.R7);
                        Memory.Write32(new_sp + 20, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp, 6, true);
                        ctx.R13 = sp_alias - 24;
                        // R5 keeps the index argument for the later calls. R4 becomes index times
                        // 176, the entry offset; for example, index 2 gives 352.
                        ctx.R5 = ctx.R0;
                        ctx.R1 = 176;
                        ctx.R4 = ctx.R5;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208EFA0);
                        ctx.R7 = 35282725;
                        ctx.R4 = ctx.R1 * ctx.R4;
                        ctx.R0 = 0;
                        ctx.R1 = Memory.Read8(ctx.R7 + ctx.R4);
                        // R0 becomes all ones, which is the not-found value that block 0x0208EF5A
                        // tests.
                        ctx.R0 = ~ctx.R0;
                        ctx.Z = ctx.R1 == 0;
                        // A zero status byte skips the search with R0 still all ones, which leads
                        // to the FUN_02088EC0 path.
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EF5A, true);
                            block = 0x0208EF5A;
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF20, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208EFA4);
                        // 35282664 + 61 equals 35282725, so R3 reads the same byte that R1 just
                        // read, and the search looks for that value.
                        ctx.R2 = 35282664;
                        ctx.R1 = 0;
                        ctx.R2 = ctx.R2 + ctx.R4;
                        ctx.R2 = ctx.R2 + 61;
                        ctx.R3 = Memory.Read8(ctx.R2);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EF56, true);
                        block = 0x0208EF56;
                        break;
                    }
                    case 0x0208EF3A: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF20, 3, true);
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF40, 5, true);
                        Recomp.NoteBlock(ctx, 0x0208EF3A);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208EF3A);
                        // R6 points at entry R1 of the 35282664 table; for example, R1 = 3 gives
                        // offset 528.
                        ctx.R2 = 176;
                        ctx.R6 = ctx.R1;
                        ctx.R6 = ctx.R2 * ctx.R6;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208EFA4);
                        ctx.R2 = 35282664;
                        ctx.R6 = ctx.R2 + ctx.R6;
                        // An entry qualifies only if its byte at offset 6 is nonzero and its byte
                        // at offset 0 equals R3. The first qualifying index is copied into R0.
                        ctx.R2 = Memory.Read8(ctx.R6 + 6);
                        ctx.Z = ctx.R2 == 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EF54, true);
                        }
                        else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF40, 3, true);
                            ctx.R2 = Memory.Read8(ctx.R6);
                            ctx.Z = ctx.R2 - ctx.R3 == 0;
                            if (!ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EF54, true);
                            }
                            else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF40, 2, true);
                                ctx.R0 = ctx.R1;
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EF5A, true);
                                block = 0x0208EF5A;
                                break;
                            }
                        }

                        // Either failed test lands here so the counter advances to the next entry.
                        block = 0x0208EF54;
                        break;
                    }
                    case 0x0208EF54: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF40, 1, true);
                        ctx.R1 = ctx.R1 + 1;
                        block = 0x0208EF56;
                        break;
                    }
                    case 0x0208EF56: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF40, 2, true);
                        // Signed compare of R1 with 17, where N differs from V exactly when R1 <
                        // 17, so entries 0 to 16 are tried. For example, R1 = 16 gives a
                        // difference of −1 with N=1 and V=0, so the loop continues. R1 = 17 gives
                        // 0 with N=0, so the loop exits with R0 still all ones.
                        uint _lhs = ctx.R1;
                        uint _rhs = 17;
                        uint _diff = _lhs - _rhs;
                        ctx.N = (int)_diff < 0;
                        ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _diff)) < 0;
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EF3A, true);
                            block = 0x0208EF3A;
                            break;
                        }

                        block = 0x0208EF5A;
                        break;
                    }
                    case 0x0208EF5A: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF40, 3, true);
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF60, 1, true);
                        // R6 is set to all ones here, and block 0x0208EF6C compares against it
                        // again after the call.
                        ctx.R6 = 0;
                        ctx.R6 = ~ctx.R6;
                        ctx.Z = ctx.R0 - ctx.R6 == 0;
                        // A found index jumps straight to the status test and leaves the stored
                        // status byte unchanged.
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EF84, true);
                            block = 0x0208EF84;
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF60, 5, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208EFA8);
                        // Sets up the FUN_02088EC0 arguments: R0 is the index, and R1 is the byte
                        // at 35282718 plus the entry offset.
                        ctx.R1 = 35282718;
                        // Adding zero copies R5 while setting flags the way the guest add does. C
                        // and V always come out clear because the result equals the operand.
                        uint _t0_arg0 = ctx.R5;
                        uint _t1_arg1 = 0;
                        uint _tmp_res = _t0_arg0 + _t1_arg1;
                        ctx.N = (int)_tmp_res < 0;
                        ctx.Z = _tmp_res == 0;
                        ctx.C = _tmp_res < _t0_arg0;
                        ctx.V = (int)((_t0_arg0 ^ _tmp_res) & (_t1_arg1 ^ _tmp_res)) < 0;
                        ctx.R0 = _tmp_res;
                        ctx.R1 = Memory.Read8(ctx.R1 + ctx.R4);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02088EC0, true);
                        // LR gets the resume address with bit 0 set to mark Thumb state. The
                        // active-call bracket and TryResumeAt let an unwinding call either
                        // continue at 0x0208EF6C or leave this method.
                        ctx.R14 = 0x0208EF6D;
                        Recomp.PushActiveCall(0x0208EF6C);
                        FUN_02088EC0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208EF6C)) return;
                        block = 0x0208EF6C;
                        break;
                    }
                    case 0x0208EF6C: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF60, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208EFAC);
                        ctx.R0 = 35282448;
                        // If the word at 35282448 is all ones, the status becomes 0. Any other
                        // value is used as an entry index into the 35282664 table, and that
                        // entry's first byte becomes the status; for example, a word of 1 reads
                        // offset 176.
                        ctx.R2 = Loads.Word(ctx.R0);
                        ctx.Z = ctx.R2 - ctx.R6 == 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EF80, true);
                            block = 0x0208EF80;
                        }
                        else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF60, 6, true);
                            ctx.R0 = 176;
                            ctx.R1 = ctx.R2;
                            ctx.R1 = ctx.R0 * ctx.R1;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208EFA4);
                            ctx.R0 = 35282664;
                            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EF82, true);
                            block = 0x0208EF82;
                        }

                        break;
                    }
                    case 0x0208EF80: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF80, 1, true);
                        ctx.R0 = 0;
                        block = 0x0208EF82;
                        break;
                    }
                    case 0x0208EF82: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF80, 1, true);
                        // Stores the derived status back into the same byte the entry block read.
                        Memory.Write8(ctx.R7 + ctx.R4, (byte)ctx.R0);
                        block = 0x0208EF84;
                        break;
                    }
                    case 0x0208EF84: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF80, 3, true);
                        // Re-reads the status byte. A nonzero value runs FUN_02089334 with the
                        // index and 0, while zero runs FUN_02087204 with the index, 0 and 98.
                        ctx.R0 = Memory.Read8(ctx.R7 + ctx.R4);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EF94, true);
                            block = 0x0208EF94;
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF80, 4, true);
                        uint _t0_arg0 = ctx.R5;
                        uint _t1_arg1 = 0;
                        uint _tmp_res = _t0_arg0 + _t1_arg1;
                        ctx.C = _tmp_res < _t0_arg0;
                        ctx.V = (int)((_t0_arg0 ^ _tmp_res) & (_t1_arg1 ^ _tmp_res)) < 0;
                        ctx.R0 = _tmp_res;
                        uint _t3 = 0;
                        // The flags here come from moving 0 into R1, so Z is set and N is clear.
                        ctx.N = (int)_t3 < 0;
                        ctx.Z = _t3 == 0;
                        ctx.R1 = _t3;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02089334, true);
                        ctx.R14 = 0x0208EF93;
                        Recomp.PushActiveCall(0x0208EF92);
                        FUN_02089334(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208EF92)) return;
                        block = 0x0208EF92;
                        break;
                    }
                    case 0x0208EF92: {
                        // After the final call, pops the frame. A true result means the popped
                        // address is a block of this method, so the loop continues there.
                        if (ReturnFromFrame(ctx, r14_alias, 0x0208EF92, out uint target)) {
                            block = target;
                            break;
                        }

                        return;
                    }
                    case 0x0208EF94: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EF80, 5, true);
                        uint _t5_arg0 = ctx.R5;
                        uint _t6_arg1 = 0;
                        uint _tmp_res2 = _t5_arg0 + _t6_arg1;
                        ctx.C = _tmp_res2 < _t5_arg0;
                        ctx.V = (int)((_t5_arg0 ^ _tmp_res2) & (_t6_arg1 ^ _tmp_res2)) < 0;
                        ctx.R0 = _tmp_res2;
                        ctx.R1 = 0;
                        uint _r2 = 98;
                        ctx.N = (int)_r2 < 0;
                        ctx.Z = _r2 == 0;
                        ctx.R2 = _r2;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02087204, true);
                        ctx.R14 = 0x0208EF9F;
                        Recomp.PushActiveCall(0x0208EF9E);
                        FUN_02087204(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208EF9E)) return;
                        block = 0x0208EF9E;
                        break;
                    }
                    case 0x0208EF9E: {
                        if (ReturnFromFrame(ctx, r14_alias, 0x0208EF9E, out uint target)) {
                            block = target;
                            break;
                        }

                        return;
                    }
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Pops R3–R7 and the return address from the six-word frame, charges the branch, and puts
        /// the address without its Thumb bit into target. It returns true only when target is a
        /// block listed in IsLocalBlock. A target inside this method's address span that is not
        /// such a block throws. Any other target that differs from the caller's return address goes
        /// through IndirectJump and TailJump, after which the method returns false.
        /// </summary>
        private static bool ReturnFromFrame(RecompContext ctx, uint r14_alias, uint callSite, out uint target) {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208EF80, 1, true);
            uint reg_SP = ctx.R13;
            uint new_sp = reg_SP;
            ctx.R3 = Memory.Read32(new_sp);
            ctx.R4 = Memory.Read32(new_sp + 4);
            ctx.R5 = Memory.Read32(new_sp + 8);
            ctx.R6 = Memory.Read32(new_sp + 12);
            ctx.R7 = Memory.Read32(new_sp + 16);
            uint ret = Memory.Read32(new_sp + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp, 6, false);
            ctx.R13 = reg_SP + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            target = ret & ~1u;
            if (target != r14_alias) {
                if (IsLocalBlock(target)) return true;
                // Unsigned subtraction makes this a single range check. Targets from 0x0208EF1A up
                // to 0x0208EFAF give a difference below 0x96, while lower addresses wrap around to
                // large values.
                if (target - 0x0208EF1A < 0x96) throw Recomp.JumpError("FUN_0208EF18", callSite, ret);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, ret);
                Recomp.TailJump(ctx, savedLr, r14_alias);
            }

            // Bit 5 of CPSR is the Thumb state bit, and it is taken from bit 0 of the return
            // address.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ret & (uint)1) << 5), 0xff);
            return false;
        }

        /// <summary>
        /// Lists the block starts where a popped return address may continue. The entry block and
        /// the call-resume blocks 0x0208EF6C, 0x0208EF92 and 0x0208EF9E are not included.
        /// </summary>
        private static bool IsLocalBlock(uint address) {
            return address == 0x0208EF3A
                || address == 0x0208EF54
                || address == 0x0208EF56
                || address == 0x0208EF5A
                || address == 0x0208EF80
                || address == 0x0208EF82
                || address == 0x0208EF84
                || address == 0x0208EF94;
        }
    }
}
