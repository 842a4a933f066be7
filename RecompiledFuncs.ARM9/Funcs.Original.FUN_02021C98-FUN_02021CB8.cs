/*
 * Two routines run Thumb code for the emulated ARM9 on a shared RecompContext, whose fields hold
 * the registers and flags, and charge Scheduler.Cycles as they go so pending events are handled at
 * block starts. FUN_02021C98 keeps its R0 argument, calls FUN_02004984, passes the argument to
 * FUN_0201AE24 with a fixed first argument, then hands FUN_02004984's result to FUN_02004998.
 * FUN_02021CB8 acts only when R0 equals the word at offset 0x134 of the block in R2; it then
 * clears fields of that block between paired calls to FUN_02003948 and FUN_02003984. Both save
 * registers on the emulated stack, mark each call so an unwinding can resume after it, and check
 * the popped return address before returning.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_02021c98@0x02021c98
        public static void FUN_02021C98(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2021C98);
            // Bit 0 of the return address only marks Thumb state, so it is cleared here to compare
            // against the popped address at exit.
            uint lr = ctx.R14 & 0xFFFFFFFE;
            // On re-entry after an unwinding, the first resume address taken sends control
            // straight past the matching call, skipping the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2021CA0)) goto resume_point_2021CA0;
                if (Recomp.TakePendingResume(0x2021CAA)) goto resume_point_2021CAA;
                if (Recomp.TakePendingResume(0x2021CB0)) goto resume_point_2021CB0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2021C80, 4, true);
            Recomp.NoteBlock(ctx, 0x2021C98);
            // Events are serviced only at block starts, once the charged cycles reach the
            // scheduler's next event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2021C98);
            uint ptr0002 = ctx.R13;
            var temp_r13 = ptr0002 - 16;
            // Pushes R3, R4, R5 and LR with the lowest register at the lowest address, so the pop
            // at exit reads them back in the same order.
            Memory.Write32(temp_r13, (uint)ctx.R3);
            Memory.Write32(temp_r13 + 4, (uint)ctx.R4);
            Memory.Write32(temp_r13 + 8, (uint)ctx.R5);
            Memory.Write32(temp_r13 + 12, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13, 4, true);
            // R13 is lowered only after all four writes, and the pop raises it again by the same
            // 16 bytes.
            ctx.R13 = ptr0002 - 16;
            {
            // Adding zero copies R0 into R5 and sets N and Z from it; C and V always come out
            // false since op2 is 0.
            uint op1 = ctx.R0, op2 = 0x0, res = op1 + op2;
            ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < op1; ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
            ctx.R5 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004984, false);
            // The return address has bit 0 set to mark Thumb state and points to the label just
            // after this call.
            ctx.R14 = 0x2021CA1;
            Recomp.PushActiveCall(0x2021CA0);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the method returns at once unless the unwinding is meant to resume
            // at this call site.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2021CA0)) return;
            resume_point_2021CA0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2021CA0, 5, true);
            // R4 keeps FUN_02004984's result across the next call, because R0 is overwritten with
            // a fixed argument.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2021CB4);
            ctx.R0 = 0x211FA98;
            {
            // R1 receives the argument saved in R5 at entry, so FUN_0201AE24 gets (0x211FA98,
            // original R0).
            uint op1 = ctx.R5, op2 = 0x0, res = op1 + op2;
            ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < op1; ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
            ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201AE24, true);
            ctx.R14 = 0x2021CAB;
            Recomp.PushActiveCall(0x2021CAA);
            Funcs.FUN_0201AE24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2021CAA)) return;
            resume_point_2021CAA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2021CA0, 3, true);
            {
            // FUN_02004998 receives the value FUN_02004984 returned, kept in R4.
            uint op1 = ctx.R4, op2 = 0x0, res = op1 + op2;
            ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < op1; ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
            ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004998, false);
            ctx.R14 = 0x2021CB1;
            Recomp.PushActiveCall(0x2021CB0);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2021CB0)) return;
            resume_point_2021CB0:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2021CA0, 1, true);
            uint sp = ctx.R13;
            // Restores the saved R3, R4 and R5 and reads the saved return address into lr_2
            // instead of LR.
            ctx.R3 = Memory.Read32(sp); ctx.R4 = Memory.Read32(sp + 4); ctx.R5 = Memory.Read32(sp + 8); uint lr_2 = Memory.Read32(sp + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
            ctx.R13 = sp + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr_2, (lr_2 & 1) != 0);
            // A matching return address means a normal return; any other target is checked before
            // being followed.
            if((lr_2 & ~(uint)1) != lr)
            {
                // Unsigned wrap makes this one test a range check: targets from 0x2021C9A up to
                // 0x2021CB7 (0x2021C9A + 0x1E = 0x2021CB8) throw, while a target below 0x2021C9A
                // wraps to a large value and goes on to the indirect jump.
                if((lr_2 & ~(uint)1) - 0x2021C9A < 0x1E)
                    throw Recomp.JumpError("FUN_02021C98", 0x2021CB0, lr_2);
                // The current R14 is passed to TailJump along with the entry lr once the indirect
                // jump has run.
                uint ret = ctx.R14;
                Recomp.IndirectJump(ctx, lr_2);
                Recomp.TailJump(ctx, ret, lr);
            }
            // Copies bit 0 of the return address into CPSR bit 5 (0x20), the Thumb state bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lr_2 & 1) << 5), 0xFF);
        }
        
        // FUN_02021cb8@0x02021cb8
        public static void FUN_02021CB8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2021CB8);
            uint lr = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2021CCC)) goto resume_point_2021CCC;
                if (Recomp.TakePendingResume(0x2021CDC)) goto resume_point_2021CDC;
                if (Recomp.TakePendingResume(0x2021CE2)) goto resume_point_2021CE2;
                if (Recomp.TakePendingResume(0x2021D04)) goto resume_point_2021D04;
                if (Recomp.TakePendingResume(0x2021D08)) goto resume_point_2021D08;
                if (Recomp.TakePendingResume(0x2021D0E)) goto resume_point_2021D0E;
                if (Recomp.TakePendingResume(0x2021D1E)) goto resume_point_2021D1E;
            }
            // Two fetch charges are summed because the entry block spans two fetch regions.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2021CA0, 4, true)
                              + CPUTiming.FetchCycles(0x2021CC0, 3, true);
            Recomp.NoteBlock(ctx, 0x2021CB8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2021CB8);
            uint ptr0002 = ctx.R13;
            var temp_r131 = ptr0002 - 16;
            Memory.Write32(temp_r131, (uint)ctx.R4);
            Memory.Write32(temp_r131 + 4, (uint)ctx.R5);
            Memory.Write32(temp_r131 + 8, (uint)ctx.R6);
            Memory.Write32(temp_r131 + 12, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r131, 4, true);
            ctx.R13 = ptr0002 - 16;
            ctx.R1 = 0x4D;
            // R5 keeps the R2 block pointer for the rest of the routine.
            ctx.R5 = ctx.R2;
            // 0x4D << 2 gives offset 0x134; the word there is compared with R0.
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
            {
            uint op1 = ctx.R0, op2 = ctx.R1, res = op1 - op2;
            ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = op1 >= op2; ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            // When R0 differs from that word, nothing is called or cleared and the routine goes
            // straight to the epilogue.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2021D1E, true);
                goto resume_point_2021D1E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2021CC0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2021D20);
            ctx.R0 = 0x21214F8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2003948, true);
            ctx.R14 = 0x2021CCD;
            Recomp.PushActiveCall(0x2021CCC);
            Funcs.FUN_02003948(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2021CCC)) return;
            resume_point_2021CCC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2021CC0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2021D24);
            ctx.R0 = 0x211FA8C;
            // Reads the word at 0x211FA90 (0x211FA8C + 4); only Z is set, so the call below is
            // skipped when it is zero.
            ctx.R1 = Loads.Word(ctx.R0 + 4);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2021CDC, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2021CC0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2021D28);
                // When the word is non-zero, FUN_02003948 is called again with that word plus
                // 0x10C8.
                ctx.R0 = 0x10C8;
                {
                uint op1 = ctx.R1, op2 = ctx.R0, res = op1 + op2;
                ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < op1; ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
                ctx.R0 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2003948, true);
                ctx.R14 = 0x2021CDD;
                Recomp.PushActiveCall(0x2021CDC);
                Funcs.FUN_02003948(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2021CDC)) return;
            }
            resume_point_2021CDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2021CC0, 2, true) + CPUTiming.FetchCycles(0x2021CE0, 1, true);
            {
            uint op1 = ctx.R5, op2 = 0x0, res = op1 + op2;
            ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < op1; ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
            ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2021AB0, true);
            ctx.R14 = 0x2021CE3;
            Recomp.PushActiveCall(0x2021CE2);
            // FUN_02021AB0 receives the R2 block pointer held in R5.
            Funcs.FUN_02021AB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2021CE2)) return;
            resume_point_2021CE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2021CE0, 14, true);
            ctx.R4 = 0x4D;
            // R4 becomes 0x134 again; the next stores clear the words at 0x134 and 0x138 and the
            // byte at 0x12C (0x134 - 8).
            ctx.R4 = ctx.R4 << 2;
            ctx.R6 = 0x0;
            Memory.Write32(ctx.R5 + ctx.R4, ctx.R6);
            ctx.R0 = ctx.R4 + 4;
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R6);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 8;
            Memory.Write8(ctx.R5 + ctx.R0, (byte)ctx.R6);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 12;
            // Loads the word at 0x128 (0x134 - 12) and compares it with zero.
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
            {
            uint op1 = ctx.R0, op2 = 0x0, res = op1 - op2;
            ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = op1 >= op2; ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            // Z or N != V is signed less-or-equal, so a word of 0 or below skips FUN_0201FF40 and
            // leaves offset 0x128 unchanged; a word of 5 takes the call.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2021D08, true);
                goto resume_point_2021D08;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2021CE0, 1, true) + CPUTiming.FetchCycles(0x2021D00, 2, true);
            {
            uint op1 = ctx.R5, op2 = 0x0, res = op1 + op2;
            ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < op1; ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
            ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201FF40, true);
            ctx.R14 = 0x2021D05;
            Recomp.PushActiveCall(0x2021D04);
            Funcs.FUN_0201FF40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2021D04)) return;
            resume_point_2021D04:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2021D00, 2, true);
            {
            // 0x134 - 0xC = 0x128, so the store below writes the R6 zero into the word that was
            // just tested.
            uint op1 = ctx.R4, op2 = 0xC, res = op1 - op2;
            ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = op1 >= op2; ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            ctx.R4 = res;
            }
            Memory.Write32(ctx.R5 + ctx.R4, ctx.R6);
            resume_point_2021D08:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2021D00, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2021D20);
            // Same fixed argument as the FUN_02003948 call, so FUN_02003984 runs on the same
            // address after the block is cleared.
            ctx.R0 = 0x21214F8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2003984, true);
            ctx.R14 = 0x2021D0F;
            Recomp.PushActiveCall(0x2021D0E);
            Funcs.FUN_02003984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2021D0E)) return;
            resume_point_2021D0E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2021D00, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2021D24);
            ctx.R0 = 0x211FA8C;
            // The word at 0x211FA90 is read again here, so a value changed by the calls in between
            // is the one used.
            ctx.R1 = Loads.Word(ctx.R0 + 4);
            {
            uint op1 = ctx.R1, op2 = 0x0, res = op1 - op2;
            ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = op1 >= op2; ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2021D1E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2021D00, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2021D28);
                // As before, the non-zero word plus 0x10C8 is passed, this time to FUN_02003984.
                ctx.R0 = 0x10C8;
                {
                uint op1 = ctx.R1, op2 = ctx.R0, res = op1 + op2;
                ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < op1; ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
                ctx.R0 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2003984, true);
                ctx.R14 = 0x2021D1F;
                Recomp.PushActiveCall(0x2021D1E);
                Funcs.FUN_02003984(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2021D1E)) return;
            }
            resume_point_2021D1E:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2021D00, 1, true);
            uint sp = ctx.R13;
            // Restores R4, R5 and R6 and reads the saved return address into lr_2.
            ctx.R4 = Memory.Read32(sp); ctx.R5 = Memory.Read32(sp + 4); ctx.R6 = Memory.Read32(sp + 8); uint lr_2 = Memory.Read32(sp + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
            ctx.R13 = sp + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr_2, (lr_2 & 1) != 0);
            uint target = lr_2 & ~(uint)1;
            if (target != lr)
            {
                // A popped target equal to one of this routine's labels continues at that label
                // instead of leaving the method.
                if (target == 0x2021CDC) goto resume_point_2021CDC;
                if (target == 0x2021D08) goto resume_point_2021D08;
                if (target == 0x2021D1E) goto resume_point_2021D1E;
                // Targets from 0x2021CBA up to 0x2021D2B (0x2021CBA + 0x72 = 0x2021D2C) that match
                // no label throw; other targets take the indirect jump.
                if (target - 0x2021CBA < 0x72)
                    throw Recomp.JumpError("FUN_02021CB8", 0x2021D1E, lr_2);
                uint ret = ctx.R14;
                Recomp.IndirectJump(ctx, lr_2);
                Recomp.TailJump(ctx, ret, lr);
            }
            // Copies bit 0 of the return address into CPSR bit 5 (0x20), the Thumb state bit, on a
            // normal return.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lr_2 & 1) << 5), 0xFF);
        }
    }
}
