/*
 * Three routines share a 32-word table at 0x2115968 and a bit-mask word at 0x2FFFC00 + (226 << 2)
 * = 0x2FFFF88. FUN_02005F38 skips its setup when the halfword at 0x2115964 is nonzero. Otherwise
 * it sets that halfword to 1, clears the mask word and the table, and writes a constant to the
 * halfword at 0x4000184. It then calls three routines with 0x40000 and polls the halfword at
 * 0x4000180 until an exit condition holds. FUN_02005FE0 stores a value in table slot R0 and sets
 * or clears mask bit R0 to match; FUN_0200602C returns bit R0 of a mask word as 1 or 0. The first
 * two run their work between FUN_02004984 and FUN_02004998, passing the first call's R0 result to
 * the second.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Saves R3-R7 and LR in a 24-byte frame and keeps FUN_02004984's R0 at [SP] so it can be
        /// handed to FUN_02004998 on exit. Setup runs only while the halfword at 0x2115964 is zero.
        /// The polling loop ends only when it reads a zero nibble while the pass count in R4 is
        /// above 4.
        /// </summary>
        public static void FUN_02005F38(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2005F38);
            // _return is the caller's return address with bit 0 (the Thumb bit) cleared; the
            // epilogue compares the popped PC against it to tell a normal return from any other
            // jump.
            uint _return = (uint)(ctx.R14 & 0xFFFFFFFE);
            // With a resume pending, each address that follows a call in this body is tried in
            // turn, so execution restarts just after that call without repeating the prologue or
            // the earlier calls.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2005F3E))
                {
                    goto LAB_02005f3e;
                }
                if (Recomp.TakePendingResume(0x2005F5A))
                {
                    goto LAB_02005f5a;
                }
                if (Recomp.TakePendingResume(0x2005F74))
                {
                    goto LAB_02005f74;
                }
                if (Recomp.TakePendingResume(0x2005F7C))
                {
                    goto LAB_02005f7c;
                }
                if (Recomp.TakePendingResume(0x2005F82))
                {
                    goto LAB_02005f82;
                }
                if (Recomp.TakePendingResume(0x2005F8A))
                {
                    goto LAB_02005f8a;
                }
                if (Recomp.TakePendingResume(0x2005F9C))
                {
                    goto LAB_02005f9c;
                }
                if (Recomp.TakePendingResume(0x2005FA8))
                {
                    goto LAB_02005fa8;
                }
                if (Recomp.TakePendingResume(0x2005FB0))
                {
                    goto LAB_02005fb0;
                }
                if (Recomp.TakePendingResume(0x2005FBA))
                {
                    goto LAB_02005fba;
                }
                if (Recomp.TakePendingResume(0x2005FBE))
                {
                    goto LAB_02005fbe;
                }
                if (Recomp.TakePendingResume(0x2005FC4))
                {
                    goto LAB_02005fc4;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005F20, 3, true);

            Recomp.NoteBlock(ctx, 0x2005F38);
            // Events that are due by the current cycle count are handled at each block start,
            // including every loop head below, so they are also handled while the polling loops
            // spin.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x2005F38);
            }
            uint sp = ctx.R13;
            // Stores R3-R7 and LR with the lowest register at the lowest address, then drops SP by
            // 24 to match.
            uint dest = sp - 24;
            Memory.Write32(dest, ctx.R3);
            Memory.Write32(dest + 4, ctx.R4);
            Memory.Write32(dest + 8, ctx.R5);
            Memory.Write32(dest + 12, ctx.R6);
            Memory.Write32(dest + 16, ctx.R7);
            Memory.Write32(dest + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dest, 6, true);
            ctx.R13 = sp - 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004984, false);
            // The return address has bit 0 set to mark a Thumb return, while PushActiveCall
            // records the even address the call comes back to.
            ctx.R14 = 0x2005F3F;
            Recomp.PushActiveCall(0x2005F3E);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and the resume target is not this return point, this
            // frame returns as well and the unwind goes on outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2005F3E))
            {
                return;
            }
        LAB_02005f3e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005F20, 1, true) + CPUTiming.FetchCycles(0x2005F40, 4, true);
            // FUN_02004984's result goes into the stack slot that held R3, because R0 is reused
            // below; LAB_02005fbe reloads it from there.
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2005FC8);
            ctx.R0 = 0x2115964;
            ctx.R1 = Loads.Halfword(ctx.R0);
            // The flags are set as for comparing the halfword with 0, but only Z is tested: a
            // nonzero halfword skips straight to the exit call, leaving the table, the mask and
            // the polling loop untouched.
            uint cmp = ctx.R1;
            uint sub = cmp - 0;
            ctx.N = (int)sub < 0;
            ctx.Z = sub == 0;
            ctx.C = cmp >= 0;
            ctx.V = (int)((cmp ^ 0) & (cmp ^ sub)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005FBE, true);
                goto LAB_02005fbe;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005F40, 9, true);
            // The guard halfword is set to 1 before the setup steps that follow it.
            ctx.R1 = 1;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = 226;
            ctx.R2 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2005FCC);
            // 0x2FFFC00 + (226 << 2) = 0x2FFFC00 + 904 = 0x2FFFF88, which is the mask word that
            // FUN_02005FE0 edits and FUN_0200602C reads with R1 = 0.
            ctx.R1 = 0x2FFFC00;
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2005FD0);
            ctx.R0 = 0x2115968;
            // R4 = 0 is the fill value for the table loop and also the starting pass count of the
            // polling loop further down, which relies on the table loop leaving R4 unchanged.
            ctx.R4 = ctx.R2;
        LAB_02005f5a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005F40, 3, true) + CPUTiming.FetchCycles(0x2005F60, 2, true);

            Recomp.NoteBlock(ctx, 0x2005F5A);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x2005F5A);
            }
            // Writes 0 to word R2 of the table, then increments R2; the loop repeats while R2 < 32
            // as a signed compare (N != V), so slots 0 through 31 are cleared, 128 bytes in all.
            ctx.R1 = ctx.R2 << 2;
            ctx.R2 = ctx.R2 + 1;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R4);
            uint cmp2 = ctx.R2;
            uint sub2 = cmp2 - 32;
            ctx.N = (int)sub2 < 0;
            ctx.V = (int)((cmp2 ^ 32) & (cmp2 ^ sub2)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005F5A, true);
                goto LAB_02005f5a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005F60, 8, true);
            ctx.R6 = 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2005FD4);
            ctx.R0 = 50184;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2005FD8);
            ctx.R5 = 0x4000184;
            // R6 = 1 << 18 = 0x40000, which is copied into R0 before each of the next three calls.
            ctx.R6 = ctx.R6 << 18;
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            // A flag-setting move of R6 into R0; the flags are set as for adding zero, so C and V
            // always come out false.
            uint and = ctx.R6;
            uint add = 0;
            uint sum = and + add;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < and;
            ctx.V = (int)((and ^ sum) & (add ^ sum)) < 0;
            ctx.R0 = sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2002C68, true);
            ctx.R14 = 0x2005F75;
            Recomp.PushActiveCall(0x2005F74);
            Funcs.FUN_02002C68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2005F74))
            {
                return;
            }
        LAB_02005f74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005F60, 4, true) + CPUTiming.ReadWordCycles(0x2005FDC);
            // R1 = 0x20060B9 is passed as a second argument alongside R0 = 0x40000.
            ctx.R1 = 0x20060B9;
            uint add2 = ctx.R6;
            uint add3 = 0;
            uint sum2 = add2 + add3;
            ctx.N = (int)sum2 < 0;
            ctx.Z = sum2 == 0;
            ctx.C = sum2 < add2;
            ctx.V = (int)((add2 ^ sum2) & (add3 ^ sum2)) < 0;
            ctx.R0 = sum2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2002B40, true);
            ctx.R14 = 0x2005F7D;
            Recomp.PushActiveCall(0x2005F7C);
            Funcs.FUN_02002B40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2005F7C))
            {
                return;
            }
        LAB_02005f7c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005F60, 2, true) + CPUTiming.FetchCycles(0x2005F80, 1, true);
            uint add4 = ctx.R6;
            uint add5 = 0;
            uint sum3 = add4 + add5;
            ctx.N = (int)sum3 < 0;
            ctx.Z = sum3 == 0;
            ctx.C = sum3 < add4;
            ctx.V = (int)((add4 ^ sum3) & (add5 ^ sum3)) < 0;
            ctx.R0 = sum3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2002C20, true);
            ctx.R14 = 0x2005F83;
            Recomp.PushActiveCall(0x2005F82);
            Funcs.FUN_02002C20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2005F82))
            {
                return;
            }
        LAB_02005f82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005F80, 4, true);
            // R0 = 0x4000184 - 4 = 0x4000180 is the halfword polled below; R3, R7 and R5 all hold
            // the mask 15, which keeps only the low four bits.
            ctx.R0 = (uint)(ctx.R5 - 4);
            ctx.R3 = 15;
            ctx.R7 = 15;
            ctx.R5 = 15;
        LAB_02005f8a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005F80, 7, true);

            Recomp.NoteBlock(ctx, 0x2005F8A);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x2005F8A);
            }
            // Reads the halfword, keeps its low nibble in R2 and writes that nibble back shifted
            // into bits 8-11; for example, a read of 0x0003 writes 0x0300.
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 & ctx.R5;
            ctx.R1 = ctx.R2 << 8;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // This is the exit test: control goes to the exit call only when the nibble just read
            // is zero and R4 is above 4 (signed, Z clear and N == V). Every other case goes on to
            // wait for the nibble to change.
            uint reg = ctx.R2;
            ctx.Z = reg == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005F9C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2005F80, 2, true);
                uint cmp3 = ctx.R4;
                uint sub3 = 4;
                uint sum4 = cmp3 - sub3;
                ctx.N = (int)sum4 < 0;
                ctx.Z = sum4 == 0;
                ctx.C = cmp3 >= sub3;
                ctx.V = (int)((cmp3 ^ sub3) & (cmp3 ^ sum4)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2005FBE, true);
                    goto LAB_02005fbe;
                }
            }
        LAB_02005f9c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005F80, 2, true) + CPUTiming.FetchCycles(0x2005FA0, 4, true);
            // Rereads the nibble, and if it already differs from R2 the pass is counted at once;
            // R1 = 250 << 2 = 1000 is the poll budget for the wait that follows.
            ctx.R6 = Loads.Halfword(ctx.R0);
            ctx.R1 = 250;
            ctx.R1 = ctx.R1 << 2;
            ctx.R6 = ctx.R6 & ctx.R7;
            uint cmp4 = ctx.R6 - ctx.R2;
            ctx.Z = cmp4 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005FBA, true);
                goto LAB_02005fba;
            }
        LAB_02005fa8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005FA0, 2, true);

            Recomp.NoteBlock(ctx, 0x2005FA8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x2005FA8);
            }
            // The wait continues while R1 > 0 (signed). At R1 = 0 the wait has timed out, so R4 is
            // set to 0 and then raised to 1 at LAB_02005fba. After a timeout, four more changes
            // are therefore needed before a zero read can end the loop.
            uint reg2 = ctx.R1;
            uint cmp5 = reg2 - 0;
            ctx.N = (int)cmp5 < 0;
            ctx.Z = cmp5 == 0;
            ctx.V = (int)((reg2 ^ 0) & (reg2 ^ cmp5)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005FB0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2005FA0, 2, true);
                ctx.R4 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005FBA, true);
                goto LAB_02005fba;
            }
        LAB_02005fb0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005FA0, 5, true);
            // Each poll spends one unit of R1 and repeats while the nibble still equals R2, so a
            // budget of 1000 allows at most 1000 reads here before the timeout path.
            ctx.R6 = Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R1 - 1;
            ctx.R6 = ctx.R6 & ctx.R3;
            uint cmp6 = ctx.R6 - ctx.R2;
            ctx.Z = cmp6 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005FA8, true);
                goto LAB_02005fa8;
            }
        LAB_02005fba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005FA0, 2, true);
            // A change and a timeout each count as one pass, and both restart the loop with a
            // fresh read and write-back.
            ctx.R4 = ctx.R4 + 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2005F8A, true);
            goto LAB_02005f8a;
        LAB_02005fbe:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005FA0, 1, true) + CPUTiming.FetchCycles(0x2005FC0, 2, true);
            // Reloads the saved FUN_02004984 result as FUN_02004998's argument; both the
            // already-initialised path and the loop exit reach this point.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004998, false);
            ctx.R14 = 0x2005FC5;
            Recomp.PushActiveCall(0x2005FC4);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2005FC4))
            {
                return;
            }
        LAB_02005fc4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2005FC0, 1, true);
            // Pops R3-R7 and the return address from the 24-byte frame; bit 0 of the popped value
            // selects the instruction set of the target.
            uint sp_1 = ctx.R13;
            uint sp_2 = sp_1;
            ctx.R3 = Memory.Read32(sp_2);
            ctx.R4 = Memory.Read32(sp_2 + 4);
            ctx.R5 = Memory.Read32(sp_2 + 8);
            ctx.R6 = Memory.Read32(sp_2 + 12);
            ctx.R7 = Memory.Read32(sp_2 + 16);
            uint new_pc = Memory.Read32(sp_2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_2, 6, false);
            ctx.R13 = sp_1 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(new_pc, (new_pc & 1) != 0);
            // A popped address other than the caller's is treated as a jump: known labels continue
            // here, and other addresses in [0x2005F3A, 0x2005FE0) throw. The unsigned subtraction
            // also pushes lower addresses out of that range, and anything outside it leaves
            // through IndirectJump and then TailJump.
            if ((new_pc & 0xFFFFFFFE) != _return)
            {
                switch (new_pc & 0xFFFFFFFE)
                {
                    case 0x2005F5A:
                        goto LAB_02005f5a;
                    case 0x2005F8A:
                        goto LAB_02005f8a;
                    case 0x2005F9C:
                        goto LAB_02005f9c;
                    case 0x2005FA8:
                        goto LAB_02005fa8;
                    case 0x2005FB0:
                        goto LAB_02005fb0;
                    case 0x2005FBA:
                        goto LAB_02005fba;
                    case 0x2005FBE:
                        goto LAB_02005fbe;
                }
                if ((new_pc & 0xFFFFFFFE) - 0x2005F3A < 166)
                {
                    throw Recomp.JumpError("FUN_02005F38", 0x2005FC4, new_pc);
                }
                uint _return_2 = (uint)ctx.R14;
                Recomp.IndirectJump(ctx, new_pc);
                Recomp.TailJump(ctx, _return_2, _return);
            }
            // Bit 5 of CPSR, the T bit, is set from bit 0 of the return address to match the
            // instruction set of the return target.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((new_pc & 1) << 5), 255);
        }

        /// <summary>
        /// Saves R3-R5 and LR, keeping the slot index R0 in R5 and the value R1 in R4. Between
        /// FUN_02004984 and FUN_02004998 it writes the value to table slot R5 at 0x2115968. It then
        /// sets mask bit R5 at 0x2FFFF88 when the value is nonzero and clears that bit when the
        /// value is zero.
        /// </summary>
        public static void FUN_02005FE0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2005FE0);
            uint _return = (uint)(ctx.R14 & 0xFFFFFFFE);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2005FEA))
                {
                    goto LAB_02005fea;
                }
                if (Recomp.TakePendingResume(0x2006008))
                {
                    goto LAB_02006008;
                }
                if (Recomp.TakePendingResume(0x200601A))
                {
                    goto LAB_0200601a;
                }
                if (Recomp.TakePendingResume(0x2006020))
                {
                    goto LAB_02006020;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005FE0, 5, true);

            Recomp.NoteBlock(ctx, 0x2005FE0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x2005FE0);
            }
            uint sp = ctx.R13;
            uint dest = sp - 16;
            Memory.Write32(dest, ctx.R3);
            Memory.Write32(dest + 4, ctx.R4);
            Memory.Write32(dest + 8, ctx.R5);
            Memory.Write32(dest + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dest, 4, true);
            ctx.R13 = sp - 16;
            ctx.R5 = ctx.R0;
            // MOVS R4, R1 sets the flags as for adding zero; the compare after the call sets Z
            // again before it is tested.
            uint add6 = ctx.R1;
            uint add7 = 0;
            uint sum5 = add6 + add7;
            ctx.N = (int)sum5 < 0;
            ctx.Z = sum5 == 0;
            ctx.C = sum5 < add6;
            ctx.V = (int)((add6 ^ sum5) & (add7 ^ sum5)) < 0;
            ctx.R4 = sum5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004984, false);
            ctx.R14 = 0x2005FEB;
            Recomp.PushActiveCall(0x2005FEA);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2005FEA))
            {
                return;
            }
        LAB_02005fea:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2005FE0, 6, true);
            // FUN_02004984's R0 is parked in R2, which nothing below changes before it becomes
            // FUN_02004998's argument.
            ctx.R2 = ctx.R0;
            ctx.R1 = ctx.R5 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2006024);
            ctx.R0 = 0x2115968;
            // The compare with 0 comes before the table store, which leaves the flags alone, so Z
            // still picks the branch. For example, R5 = 3 with value 7 stores 7 at 0x2115968 + 12
            // = 0x2115974 and takes the set-bit path.
            uint cmp7 = ctx.R4;
            uint sub4 = 0;
            uint sum6 = cmp7 - sub4;
            ctx.Z = sum6 == 0;
            ctx.C = cmp7 >= sub4;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R4);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2006008, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2005FE0, 5, true) + CPUTiming.FetchCycles(0x2006000, 4, true);
                ctx.R1 = 226;
                ctx.R3 = 1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2006028);
                ctx.R0 = 0x2FFFC00;
                // C takes bit 30 of 226, the last bit shifted out by LSL #2, and that bit is 0.
                ctx.C = (ctx.R1 & 0x40000000) != 0;
                ctx.R1 = ctx.R1 << 2;
                ctx.R4 = Loads.Word(ctx.R0 + ctx.R1);
                // Builds the one-bit mask 1 << R5 and ORs it into the mask word; for R5 = 3 the
                // word gains bit value 8.
                ctx.R3 = Shifter.LSL(ctx.R3, ctx.R5 & 0xFF);
                ctx.R3 = ctx.R3 | ctx.R4;
                Memory.Write32(ctx.R0 + ctx.R1, ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200601A, true);
                goto LAB_0200601a;
            }
        LAB_02006008:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2006000, 9, true);
            // A zero value clears bit R5 by ANDing the word with the inverted one-bit mask; for R5
            // = 3 that mask is 0xFFFFFFF7.
            ctx.R3 = 226;
            ctx.R4 = 1;
            ctx.R4 = Shifter.LSL(ctx.R4, ctx.R5 & 0xFF);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2006028);
            ctx.R1 = 0x2FFFC00;
            ctx.R3 = ctx.R3 << 2;
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R3);
            ctx.R4 = ~ctx.R4;
            ctx.R0 = ctx.R0 & ctx.R4;
            Memory.Write32(ctx.R1 + ctx.R3, ctx.R0);
        LAB_0200601a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2006000, 3, true);
            uint add8 = ctx.R2;
            uint add9 = 0;
            uint sum7 = add8 + add9;
            ctx.N = (int)sum7 < 0;
            ctx.Z = sum7 == 0;
            ctx.C = sum7 < add8;
            ctx.V = (int)((add8 ^ sum7) & (add9 ^ sum7)) < 0;
            ctx.R0 = sum7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004998, false);
            ctx.R14 = 0x2006021;
            Recomp.PushActiveCall(0x2006020);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2006020))
            {
                return;
            }
        LAB_02006020:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2006020, 1, true);
            // Pops R3-R5 and the return address. An address other than the caller's goes to a
            // known label, throws if it lies in [0x2005FE2, 0x200602C), or otherwise leaves
            // through IndirectJump and TailJump.
            uint sp_1 = ctx.R13;
            uint sp_2 = sp_1;
            ctx.R3 = Memory.Read32(sp_2);
            ctx.R4 = Memory.Read32(sp_2 + 4);
            ctx.R5 = Memory.Read32(sp_2 + 8);
            uint new_pc = Memory.Read32(sp_2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_2, 4, false);
            ctx.R13 = sp_1 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(new_pc, (new_pc & 1) != 0);
            if ((new_pc & 0xFFFFFFFE) != _return)
            {
                switch (new_pc & 0xFFFFFFFE)
                {
                    case 0x2006008:
                        goto LAB_02006008;
                    case 0x200601A:
                        goto LAB_0200601a;
                }
                if ((new_pc & 0xFFFFFFFE) - 0x2005FE2 < 74)
                {
                    throw Recomp.JumpError("FUN_02005FE0", 0x2006020, new_pc);
                }
                uint _return_2 = (uint)ctx.R14;
                Recomp.IndirectJump(ctx, new_pc);
                Recomp.TailJump(ctx, _return_2, _return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((new_pc & 1) << 5), 255);
        }

        /// <summary>
        /// Returns 1 in R0 if bit R0 of the word at 0x2FFFC00 + 4*R1 + 904 is set, and 0 otherwise.
        /// It saves only R3 and R4, calls nothing and returns through LR. With R1 = 0 the word is
        /// 0x2FFFF88, the mask that FUN_02005FE0 maintains; R0 = 3 then tests its bit 3.
        /// </summary>
        public static void FUN_0200602C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x200602C);
            uint _return = (uint)(ctx.R14 & 0xFFFFFFFE);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2006046))
                {
                    goto LAB_02006046;
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2006020, 10, true) + CPUTiming.FetchCycles(0x2006040, 2, true);

            Recomp.NoteBlock(ctx, 0x200602C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x200602C);
            }
            uint sp = ctx.R13;
            uint dest = sp - 8;
            Memory.Write32(dest, ctx.R3);
            Memory.Write32(dest + 4, ctx.R4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dest, 2, true);
            ctx.R13 = sp - 8;
            ctx.R2 = 1;
            // R2 = 1 << R0 is the bit under test, and R0 is then reused for the loaded word.
            ctx.R2 = Shifter.LSL(ctx.R2, ctx.R0 & 0xFF);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200604C);
            ctx.R4 = 0x2FFFC00;
            ctx.R0 = ctx.R1 << 2;
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R0 = 226;
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            // R3 starts at 1 and is cleared only when the AND of the word with the one-bit mask is
            // zero.
            ctx.R3 = 1;
            uint and2 = ctx.R0 & ctx.R2;
            ctx.Z = and2 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2006046, true);
                goto LAB_02006046;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2006040, 1, true);
            ctx.R3 = 0;
        LAB_02006046:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2006040, 3, true);
            // MOVS R0, R3 returns the result with Z set exactly when it is 0.
            uint add10 = ctx.R3;
            uint add11 = 0;
            uint sum8 = add10 + add11;
            ctx.N = (int)sum8 < 0;
            ctx.Z = sum8 == 0;
            ctx.C = sum8 < add10;
            ctx.V = (int)((add10 ^ sum8) & (add11 ^ sum8)) < 0;
            ctx.R0 = sum8;
            uint sp_1 = ctx.R13;
            uint sp_2 = sp_1;
            ctx.R3 = Memory.Read32(sp_2);
            ctx.R4 = Memory.Read32(sp_2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_2, 2, false);
            ctx.R13 = sp_1 + 8;
            // The return target comes from LR rather than the stack. Any other value goes to
            // LAB_02006046 on a match, throws in [0x200602E, 0x2006050), or leaves through
            // IndirectJump and TailJump.
            uint new_pc = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(new_pc, (new_pc & 1) != 0);
            if ((new_pc & 0xFFFFFFFE) != _return)
            {
                if ((new_pc & 0xFFFFFFFE) == 0x2006046)
                {
                    goto LAB_02006046;
                }
                if ((new_pc & 0xFFFFFFFE) - 0x200602E < 34)
                {
                    throw Recomp.JumpError("FUN_0200602C", 0x200604A, new_pc);
                }
                uint _return_2 = (uint)ctx.R14;
                Recomp.IndirectJump(ctx, new_pc);
                Recomp.TailJump(ctx, _return_2, _return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
