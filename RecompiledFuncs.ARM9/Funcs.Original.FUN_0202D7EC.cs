/*
 * Runs one Thumb routine on the ARM9 register context: R0 points to an object, and R1 points to a
 * word that is copied into that object. The routine updates the two low bits and bit 2 of the
 * object's word at offset 0x50, then returns those two low bits in R0. Along the way it makes two
 * to four calls: FUN_0202E0E0 only when the two-bit field is nonzero, then either FUN_0202D738 or
 * FUN_020D0D60, then FUN_0202E19C, and FUN_0202E128 only when the word at offset 0x58 matches
 * neither of two constants. Each call is wrapped in PushActiveCall/PopActiveCall. If a call ends
 * while unwinding, control either resumes at the label after that call or leaves this method.
 * Scheduler.Cycles is charged block by block, and HandleEvents runs whenever the count reaches
 * NextEvent.
 */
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
        /// FUN_0202d7ec @ 0x0202d7ec
        /// </summary>
        public static void FUN_0202D7EC(RecompContext ctx)
        {
            NoteEntry(0x0202d7ec);
            // The caller's return address with its Thumb bit cleared. The epilogue compares the
            // popped PC against it to tell a plain return apart from every other target.
            uint lr = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, the addresses are tried in order and the first one
            // TakePendingResume accepts jumps straight to its label. That skips the prologue and
            // every step before that label.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202d7feu))
                {
                    goto label_0202d7fe;
                }
                if (Recomp.TakePendingResume(0x0202d816u))
                {
                    goto label_0202d816;
                }
                if (Recomp.TakePendingResume(0x0202d820u))
                {
                    goto label_0202d820;
                }
                if (Recomp.TakePendingResume(0x0202d82cu))
                {
                    goto label_0202d82c;
                }
                if (Recomp.TakePendingResume(0x0202d834u))
                {
                    goto label_0202d834;
                }
                if (Recomp.TakePendingResume(0x0202d850u))
                {
                    goto label_0202d850;
                }
                if (Recomp.TakePendingResume(0x0202d860u))
                {
                    goto label_0202d860;
                }
                if (Recomp.TakePendingResume(0x0202d868u))
                {
                    goto label_0202d868;
                }
                if (Recomp.TakePendingResume(0x0202d86eu))
                {
                    goto label_0202d86e;
                }
                if (Recomp.TakePendingResume(0x0202d878u))
                {
                    goto label_0202d878;
                }
                if (Recomp.TakePendingResume(0x0202d880u))
                {
                    goto label_0202d880;
                }
            }
            // Charges the entry block to the cycle counter before the event check. Scheduler
            // events can therefore run here before any register is saved.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D7E0u, 7, true);
            Recomp.NoteBlock(ctx, 0x0202d7ec);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202d7ec);
            }
            // Saves R3, R4, R5 and R14 in a 16-byte frame below SP. For example, SP 0x02100000
            // becomes 0x020FFFF0, with R3 at 0x020FFFF0 and R14 at 0x020FFFFC. SP is updated only
            // after all four writes.
            uint sp_pre_0202d7ec = ctx.R13;
            uint sp_next_0202d7ec = (uint)(sp_pre_0202d7ec + 0xFFFFFFF0u);
            Memory.Write32((sp_next_0202d7ec + 0x00000000u), ctx.R3);
            Memory.Write32((sp_next_0202d7ec + 0x00000004u), ctx.R4);
            Memory.Write32((sp_next_0202d7ec + 0x00000008u), ctx.R5);
            Memory.Write32((sp_next_0202d7ec + 0x0000000Cu), ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_next_0202d7ec, 4, true);
            ctx.R13 = (uint)(sp_pre_0202d7ec + 0xFFFFFFF0u);
            // R4 keeps the object pointer for the whole routine, and every later offset such as
            // 0x50 or 0x58 is relative to it.
            ctx.R4 = ctx.R0;
            uint op1_0202d7ec = ctx.R1;
            uint op2_0202d7ec = 0x00000000u;
            uint res_0202d7ec = (uint)(op1_0202d7ec + op2_0202d7ec);
            // Copies R1 into R5 by adding zero. Of the flags, this step only updates V, and V is
            // always false because the second operand is zero.
            ctx.V = (((op1_0202d7ec ^ res_0202d7ec) & (op2_0202d7ec ^ res_0202d7ec)) >> 31) != 0;
            ctx.R5 = res_0202d7ec;
            ctx.R1 = Loads.Word((ctx.R4 + 0x00000050u));
            // The left shift by 30 followed by a right shift by 30 keeps only the two low bits.
            // For example, 0x0000000E becomes 0x80000000 and then 2. C takes bit 29 of the
            // left-shifted value, which is always 0.
            ctx.R1 = (ctx.R1 << 30);
            uint _movs_val_0202d7ec = (ctx.R1 >> 30);
            ctx.N = (((int)_movs_val_0202d7ec) < 0);
            ctx.Z = (_movs_val_0202d7ec == 0);
            ctx.C = ((ctx.R1 & 0x20000000u) != 0);
            ctx.R1 = _movs_val_0202d7ec;
            // A zero field skips FUN_0202E0E0. When the field is nonzero, that call receives the
            // object in R0 and the field value in R1.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d7feu, true);
                goto label_0202d7fe;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D7E0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e0e0u, true);
            // R14 is set to the resume address with bit 0 set, which marks a Thumb return.
            ctx.R14 = 0x0202d7ffu;
            Recomp.PushActiveCall(0x0202d7feu);
            Funcs.FUN_0202E0E0(ctx);
            Recomp.PopActiveCall();
            // While unwinding, TryResumeAt decides whether execution continues at the following
            // label. If it does not, this method returns without restoring the saved registers.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0202d7feu))
                {
                    return;
                }
            }
label_0202d7fe:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D7E0u, 1, true) + CPUTiming.FetchCycles(0x0202D800u, 6, true);
            // Loads the word that R5 points to. A copy is written to the object at offset 4 on
            // both paths below.
            ctx.R1 = Loads.Word(ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D888u);
            ctx.R0 = 0x00007FFFu;
            // Takes bits 16 to 30 of that word. For example, 0x7FFF1234 and 0xFFFF0000 both give
            // 0x7FFF, because bit 31 is masked off.
            ctx.R2 = (ctx.R1 >> 16);
            ctx.R2 = (ctx.R2 & ctx.R0);
            Memory.Write32((ctx.R4 + 0x00000004u), ctx.R1);
            uint res_0202d7fe = (uint)(ctx.R2 - ctx.R0);
            ctx.Z = (res_0202d7fe == 0);
            bool ne_0202d7fe = !ctx.Z;
            // Any value other than 0x7FFF takes the FUN_020D0D60 path. An exact 0x7FFF falls
            // through to FUN_0202D738.
            if (ne_0202d7fe)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d820u, true);
                goto label_0202d820;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D800u, 5, true);
            // FUN_0202D738 gets R0 = object + 8 and R1 = object + 4, the address of the copy just
            // stored. The flags are set as a Thumb ADDS would set them.
            ctx.R0 = ctx.R4;
            ctx.R0 = (ctx.R0 + 0x00000008u);
            uint op1_0202d80e = ctx.R4;
            uint op2_0202d80e = 0x00000004u;
            uint res_0202d80e = (uint)(op1_0202d80e + op2_0202d80e);
            ctx.N = (((int)res_0202d80e) < 0);
            ctx.Z = (res_0202d80e == 0);
            ctx.C = (res_0202d80e < op1_0202d80e);
            ctx.V = (((op1_0202d80e ^ res_0202d80e) & (op2_0202d80e ^ res_0202d80e)) >> 31) != 0;
            ctx.R1 = res_0202d80e;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d738u, true);
            ctx.R14 = 0x0202d817u;
            Recomp.PushActiveCall(0x0202d816u);
            Funcs.FUN_0202D738(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0202d816u))
                {
                    return;
                }
            }
label_0202d816:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D800u, 5, true);
            // After FUN_0202D738 returns, bit 2 (value 4) of the word at offset 0x50 is cleared.
            // For example, 0x0D becomes 0x09.
            ctx.R1 = Loads.Word((ctx.R4 + 0x00000050u));
            ctx.R0 = 0x00000004u;
            ctx.R1 = (ctx.R1 & ~ctx.R0);
            Memory.Write32((ctx.R4 + 0x00000050u), ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d834u, true);
            goto label_0202d834;
label_0202d820:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D820u, 6, true);
            // FUN_020D0D60 gets R0 = object + 8, R1 still holding the raw loaded word, and R2 =
            // object + 0x6C.
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R4;
            ctx.R0 = (ctx.R0 + 0x00000008u);
            uint op1_0202d826 = ctx.R2;
            uint op2_0202d826 = 0x0000006Cu;
            uint res_0202d826 = (uint)(op1_0202d826 + op2_0202d826);
            ctx.N = (((int)res_0202d826) < 0);
            ctx.Z = (res_0202d826 == 0);
            ctx.C = (res_0202d826 < op1_0202d826);
            ctx.V = (((op1_0202d826 ^ res_0202d826) & (op2_0202d826 ^ res_0202d826)) >> 31) != 0;
            ctx.R2 = res_0202d826;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0d60u, true);
            ctx.R14 = 0x0202d82du;
            Recomp.PushActiveCall(0x0202d82cu);
            Funcs.FUN_020D0D60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0202d82cu))
                {
                    return;
                }
            }
label_0202d82c:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D820u, 4, true);
            // After FUN_020D0D60 returns, bit 2 of the word at offset 0x50 is set. This is the
            // opposite of the 0x7FFF path.
            ctx.R1 = Loads.Word((ctx.R4 + 0x00000050u));
            ctx.R0 = 0x00000004u;
            ctx.R0 = (ctx.R0 | ctx.R1);
            Memory.Write32((ctx.R4 + 0x00000050u), ctx.R0);
label_0202d834:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D820u, 6, true) + CPUTiming.FetchCycles(0x0202D840u, 8, true);
            // Both paths meet here, and the two-bit field is forced to 1. For example, 0x0000000E
            // masks to 0x0C and then becomes 0x0D.
            ctx.R1 = Loads.Word((ctx.R4 + 0x00000050u));
            ctx.R0 = 0x00000003u;
            ctx.R1 = (ctx.R1 & ~ctx.R0);
            ctx.R0 = 0x00000001u;
            ctx.R0 = (ctx.R0 | ctx.R1);
            ctx.R1 = ctx.R4;
            Memory.Write32((ctx.R4 + 0x00000050u), ctx.R0);
            // R5 becomes zero. That zero is stored at offset 0x54 and later passed as R1 to
            // FUN_0202E128.
            ctx.R5 = 0x00000000u;
            ctx.R0 = ctx.R4;
            // FUN_0202E19C gets R0 = object, R1 = object + 0x58 and R2 = 16. Moving 16 leaves N
            // and Z cleared.
            uint op1_0202d844 = ctx.R1;
            uint op2_0202d844 = 0x00000058u;
            uint res_0202d844 = (uint)(op1_0202d844 + op2_0202d844);
            ctx.C = (res_0202d844 < op1_0202d844);
            ctx.V = (((op1_0202d844 ^ res_0202d844) & (op2_0202d844 ^ res_0202d844)) >> 31) != 0;
            ctx.R1 = res_0202d844;
            uint res_0202d846 = 0x00000010u;
            ctx.N = (((int)res_0202d846) < 0);
            ctx.Z = (res_0202d846 == 0);
            ctx.R2 = res_0202d846;
            Memory.Write32((ctx.R4 + 0x00000054u), ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e19cu, true);
            ctx.R14 = 0x0202d851u;
            Recomp.PushActiveCall(0x0202d850u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0202d850u))
                {
                    return;
                }
            }
label_0202d850:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D840u, 4, true);
            // The word at offset 0x58 is read after FUN_0202E19C returns and compared with two
            // constants in turn. A match on the first sets the field to 3, a match on the second
            // sets it to 2, and a match on neither calls FUN_0202E128.
            ctx.R1 = Loads.Word((ctx.R4 + 0x00000058u));
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D88Cu);
            ctx.R0 = 0x4B4E4843u;
            uint op1_0202d850 = ctx.R1;
            uint op2_0202d850 = ctx.R0;
            uint res_0202d850 = (uint)(op1_0202d850 - op2_0202d850);
            ctx.Z = (res_0202d850 == 0);
            ctx.V = (((op1_0202d850 ^ op2_0202d850) & (op1_0202d850 ^ res_0202d850)) >> 31) != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d860u, true);
                goto label_0202d860;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D840u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D890u);
            ctx.R0 = 0x5350434Eu;
            uint op1_0202d858 = ctx.R1;
            uint op2_0202d858 = ctx.R0;
            uint res_0202d858 = (uint)(op1_0202d858 - op2_0202d858);
            ctx.Z = (res_0202d858 == 0);
            ctx.V = (((op1_0202d858 ^ op2_0202d858) & (op1_0202d858 ^ res_0202d858)) >> 31) != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d86eu, true);
                goto label_0202d86e;
            }
            // With no match, the two-bit field stays at 1 unless FUN_0202E128 changes it.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D840u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d878u, true);
            goto label_0202d878;
label_0202d860:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D860u, 4, true);
            // Clears the two-bit field and puts the new value, 3, in R0. Execution then falls into
            // the shared store at label_0202d868.
            ctx.R1 = Loads.Word((ctx.R4 + 0x00000050u));
            ctx.R0 = 0x00000003u;
            ctx.R1 = (ctx.R1 & ~ctx.R0);
            ctx.R0 = 0x00000003u;
label_0202d868:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D860u, 3, true);
            // This shared store block starts a new scheduler block, so pending events can run
            // before the field is written.
            Recomp.NoteBlock(ctx, 0x0202d868);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202d868);
            }
            // ORs the chosen value, 3 or 2, into the masked word and stores it back at offset
            // 0x50.
            ctx.R0 = (ctx.R0 | ctx.R1);
            Memory.Write32((ctx.R4 + 0x00000050u), ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d880u, true);
            goto label_0202d880;
label_0202d86e:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D860u, 5, true);
            // Same masking as at label_0202d860 but with value 2, and it branches back to the
            // shared store.
            ctx.R1 = Loads.Word((ctx.R4 + 0x00000050u));
            ctx.R0 = 0x00000003u;
            ctx.R1 = (ctx.R1 & ~ctx.R0);
            ctx.R0 = 0x00000002u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d868u, true);
            goto label_0202d868;
label_0202d878:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D860u, 4, true);
            // FUN_0202E128 gets R0 = object and R1 = R5, which this method set to zero before
            // calling FUN_0202E19C.
            ctx.R0 = ctx.R4;
            uint op1_0202d878 = ctx.R5;
            uint op2_0202d878 = 0x00000000u;
            uint res_0202d878 = (uint)(op1_0202d878 + op2_0202d878);
            ctx.N = (((int)res_0202d878) < 0);
            ctx.Z = (res_0202d878 == 0);
            ctx.C = (res_0202d878 < op1_0202d878);
            ctx.V = (((op1_0202d878 ^ res_0202d878) & (op2_0202d878 ^ res_0202d878)) >> 31) != 0;
            ctx.R1 = res_0202d878;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e128u, true);
            ctx.R14 = 0x0202d881u;
            Recomp.PushActiveCall(0x0202d880u);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0202d880u))
                {
                    return;
                }
            }
label_0202d880:
            NTRModern.ARM9.Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x0202D880u, 4, true));
            // The return value is the two-bit field at offset 0x50, read fresh from memory, so any
            // change made by a callee is seen. For example, a word of 0x0E returns 2.
            ctx.R0 = Loads.Word((ctx.R4 + 0x00000050u));
            ctx.R0 = (ctx.R0 << 30);
            uint _movs_val_0202d880 = (ctx.R0 >> 30);
            ctx.N = (((int)_movs_val_0202d880) < 0);
            ctx.Z = (_movs_val_0202d880 == 0);
            ctx.C = ((ctx.R0 & 0x20000000u) != 0);
            ctx.R0 = _movs_val_0202d880;
            // Restores R3, R4 and R5 from the frame and pops the saved return address into a local
            // instead of writing it into a register. SP goes back up by 16.
            uint sp_pre_0202d886 = ctx.R13;
            uint sp_load_0202d886 = sp_pre_0202d886;
            ctx.R3 = Memory.Read32((sp_load_0202d886 + 0x00000000u));
            ctx.R4 = Memory.Read32((sp_load_0202d886 + 0x00000004u));
            ctx.R5 = Memory.Read32((sp_load_0202d886 + 0x00000008u));
            uint loaded_0202d886 = Memory.Read32((sp_load_0202d886 + 0x0000000Cu));
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_load_0202d886, 4, false);
            ctx.R13 = (uint)(sp_pre_0202d886 + 0x00000010u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(loaded_0202d886, (loaded_0202d886 & 1) != 0);
            // A popped address equal to the entry R14 skips the dispatch and goes straight to the
            // CPSR update.
            if ((loaded_0202d886 & ~1u) == lr)
            {
                goto label_0202d888;
            }
            // Popped addresses that match a label in this routine continue there without leaving
            // the method.
            switch (loaded_0202d886 & ~1u)
            {
                case 0x0202d7feu: goto label_0202d7fe;
                case 0x0202d820u: goto label_0202d820;
                case 0x0202d834u: goto label_0202d834;
                case 0x0202d860u: goto label_0202d860;
                case 0x0202d868u: goto label_0202d868;
                case 0x0202d86eu: goto label_0202d86e;
                case 0x0202d878u: goto label_0202d878;
                case 0x0202d880u: goto label_0202d880;
            }
            // This unsigned range check covers 0x0202d7ee through 0x0202d893. An address inside
            // the routine that is not a label throws. Addresses below the range wrap to large
            // values and fall through to IndirectJump.
            if (((loaded_0202d886 & ~1u) - 0x0202d7eeu) < 0xA6u)
            {
                throw Recomp.JumpError("FUN_0202D7EC", 0x0202d886u, loaded_0202d886);
            }
            // Any other target is run through IndirectJump. TailJump then receives the R14 from
            // before that jump together with the entry return address, and execution falls through
            // to the CPSR write.
            uint lr_scratch_0202d886 = ctx.R14;
            IndirectJump(ctx, loaded_0202d886);
            TailJump(ctx, lr_scratch_0202d886, lr);
// The CPSR Thumb bit (bit 5) is set from bit 0 of the return address; all other bits are kept.
label_0202d888:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((loaded_0202d886 & 0x00000001u) << 5), 0xFF);
        }
    }
}
