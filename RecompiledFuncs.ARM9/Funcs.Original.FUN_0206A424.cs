/*
 * Runs a recompiled ARM9 Thumb routine that saves its four arguments on the guest stack and passes
 * them, together with pointers to their slots, to two or three other recompiled functions.
 * FUN_020A5A64 gets the third and fourth arguments plus a pointer to the saved second-argument
 * slot. When its result is negative, FUN_020B2CBC is also called with a pointer to the saved
 * first-argument slot and 0x021005EC. FUN_020B25C4 then receives the first argument, the two words
 * now in the second and third slots, and a pointer to the fourth slot. R0-R4 are reloaded from the
 * stack on return, so R0 ends up as whatever the first slot holds by then.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0206A424(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206A424);

            // Entry LR with the Thumb bit cleared, compared with the popped address in the
            // epilogue.
            uint savedEntryBase = ctx.R14 & ~1u;

            // Resume dispatch for a replayed unwind; each label follows one of the three calls.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0206A432)) goto L_0x0206A432;
                if (Recomp.TakePendingResume(0x0206A43E)) goto L_0x0206A43E;
                if (Recomp.TakePendingResume(0x0206A448)) goto L_0x0206A448;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A420, 7, true);

            Recomp.NoteBlock(ctx, 0x0206A424);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206A424);
            }
            {
                // Pushes R0-R4 and LR. SP then points at the saved R0, so SP+4, SP+8 and SP+12 are
                // the saved R1, R2 and R3 slots addressed below.
                uint __baseAddr = ctx.R13 - 6 * 4;
                NTRModern.ARM9.Memory.Write32(__baseAddr + 0, ctx.R0);
                NTRModern.ARM9.Memory.Write32(__baseAddr + 4, ctx.R1);
                NTRModern.ARM9.Memory.Write32(__baseAddr + 8, ctx.R2);
                NTRModern.ARM9.Memory.Write32(__baseAddr + 12, ctx.R3);
                NTRModern.ARM9.Memory.Write32(__baseAddr + 16, ctx.R4);
                NTRModern.ARM9.Memory.Write32(__baseAddr + 20, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__baseAddr, 6, true);
                ctx.R13 = ctx.R13 - 6 * 4;
            }

            // The first argument is kept in R4 until FUN_020B25C4.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R2;
            {
                uint op1 = ctx.R3; uint op2 = 0x00000000U; uint result = op1 + op2; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < op1; ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0; ctx.R1 = result;
            }
            // Passes the address of the saved R1 slot. Whatever that slot holds afterwards is what
            // is read back as R1 at L_0x0206A43E.
            ctx.R2 = ctx.R13 + 4;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5A64, true);
            ctx.R14 = 0x0206A433;
            Recomp.PushActiveCall(0x0206A432);
            Funcs.FUN_020A5A64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A432)) return;
            L_0x0206A432:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A420, 2, true); // fold in next block

            {
                // Compares the returned R0 with 0. N equals V exactly when the result is signed
                // greater than or equal to zero; for example, 0xFFFFFFFF sets N with V clear, so
                // FUN_020B2CBC is called.
                uint op1 = ctx.R0; uint op2 = 0x00000000U; uint result = op1 - op2; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = op1 >= op2; ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }

            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A43E, true);
                goto L_0x0206A43E;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A420, 4, true); // fold in next block

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A44C); // wait for load
            ctx.R1 = 0x021005EC;
            // R0 = SP, the address of the saved R0 slot.
            ctx.R0 = ctx.R13;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2CBC, true);
            ctx.R14 = 0x0206A43F;
            Recomp.PushActiveCall(0x0206A43E);
            Funcs.FUN_020B2CBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A43E)) return;
            L_0x0206A43E:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206A420, 1, true) + CPUTiming.FetchCycles(0x0206A440, 4, true); // fold in next block

            // Reads back the saved R1 and R2 slots, which may differ from the entry values if a
            // callee wrote through the pointer passed above, and points R3 at the saved R3 slot.
            ctx.R3 = ctx.R13 + 4;
            ctx.R1 = NTRModern.ARM9.Memory.Read32(ctx.R3);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(ctx.R3 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R3, 2, false);
            ctx.R3 = ctx.R3 + 8;
            {
                uint op1 = ctx.R4; uint op2 = 0x00000000U; uint result = op1 + op2; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < op1; ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0; ctx.R0 = result;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B25C4, true);
            ctx.R14 = 0x0206A449;
            Recomp.PushActiveCall(0x0206A448);
            Funcs.FUN_020B25C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A448)) return;
            L_0x0206A448:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206A440, 1, true); // fold in next block

            // Restores R0-R4 from the prologue slots. R0 therefore comes from the first slot: the
            // entry R0 unless something was written through the pointer passed to FUN_020B2CBC.
            ctx.R0 = NTRModern.ARM9.Memory.Read32(ctx.R13);
            ctx.R1 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 4);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 8);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 12);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 16);
            uint __popAddr = NTRModern.ARM9.Memory.Read32(ctx.R13 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);
            ctx.R13 = ctx.R13 + 6 * 4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__popAddr, (__popAddr & 1) != 0);
            // This uses the same return handling as FUN_0206A348. Here only 0x0206A43E is a
            // resumable internal target.
            if ((__popAddr & ~1u) != savedEntryBase)
            {
                // external return
                if ((__popAddr & ~1u) == 0x0206A43E) goto L_0x0206A43E;
                // Other targets inside the function's range raise a jump error at the pop site
                // 0x0206A448.
                if ((__popAddr & ~1u) >= 0x0206A426 && (__popAddr & ~1u) < 0x0206A450) throw Recomp.JumpError("FUN_0206A424", 0x0206A448, __popAddr);

                uint __r14 = ctx.R14;

                Recomp.IndirectJump(ctx, __popAddr);

                // tail return
                Recomp.TailJump(ctx, __r14, savedEntryBase);
            }
            // restore mode
            ctx.WriteCPSR((ctx.CPSR & ~0b100000u) | ((__popAddr & 1u) << 5), 0xFF);
        }
    }
}
