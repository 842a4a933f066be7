/*
 * Runs the Thumb routine at 0x020B9C64 on the ARM9 register context, with R0 as a structure
 * pointer, and returns that same pointer in R0. It writes 0x0210ba44 into the structure's first
 * word and passes the word at offset 16 to FUN_020CFC74. If that word is nonzero, it also goes to
 * FUN_020BB87C and is then cleared. It then calls FUN_020261C4 with 0x02195b58. A loop calls
 * FUN_020D08F4 and then FUN_020D0038 for each index 0 to 4, and FUN_020CF3B4 ends the work. Resume
 * labels, block-entry event checks and epilogue return handling follow the same pattern as
 * FUN_020B9BC4.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// <para>Original address: 0x020B9C64 – 0x020B9CA2, Ghidra name: FUN_020b9c64</para>
        /// </summary>
        public static void FUN_020B9C64(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B9C64);
            // Entry R14 with the Thumb bit cleared, which the epilogue compares with the popped
            // return address.
            var savedReturn = ctx.R14 & 0xFFFFFFFE;
            // A pending resume jumps to the first label TakePendingResume accepts and bypasses the
            // push. The stack must therefore already hold the four words the epilogue pops.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B9C72)) goto resume_0x020B9C72;
                if (Recomp.TakePendingResume(0x020B9C7C)) goto resume_0x020B9C7C;
                if (Recomp.TakePendingResume(0x020B9C80)) goto resume_0x020B9C80;
                if (Recomp.TakePendingResume(0x020B9C86)) goto resume_0x020B9C86;
                if (Recomp.TakePendingResume(0x020B9C88)) goto resume_0x020B9C88;
                if (Recomp.TakePendingResume(0x020B9C90)) goto resume_0x020B9C90;
                if (Recomp.TakePendingResume(0x020B9C94)) goto resume_0x020B9C94;
                if (Recomp.TakePendingResume(0x020B9CA0)) goto resume_0x020B9CA0;
            }
            // Fetch cycles for the entry block are charged before the first event check.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9C60, 7, true);
        loop_0x020B9C64:
            Recomp.NoteBlock(ctx, 0x020B9C64);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B9C64);
            {
                // Pushes R3, R4, R5 and R14 as four words, and SP drops by 0x10 only after the
                // stores.
                var temp_r13_1 = ctx.R13;
                var newSP = temp_r13_1 - 0x10;
                Memory.Write32(newSP + 0x00, ctx.R3);
                Memory.Write32(newSP + 0x04, ctx.R4);
                Memory.Write32(newSP + 0x08, ctx.R5);
                Memory.Write32(newSP + 0x0c, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 4, true);
                ctx.R13 = temp_r13_1 - 0x10;
            }
            {
                // R4 keeps the incoming structure pointer throughout. The add-of-zero copy sets N
                // and Z from the value and leaves C and V false.
                var temp_r0_36 = ctx.R0;
                var temp_r0_37 = temp_r0_36 + 0;
                ctx.N = (int)temp_r0_37 < 0;
                ctx.Z = temp_r0_37 == 0;
                ctx.C = temp_r0_37 < temp_r0_36;
                ctx.V = (int)((temp_r0_36 ^ temp_r0_37) & (0 ^ temp_r0_37)) < 0;
                ctx.R4 = temp_r0_37;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9CA4);
            ctx.R0 = 0x0210ba44;
            // The structure's first word is overwritten with 0x0210ba44 before any call is made.
            Memory.Write32(ctx.R4 + 0, ctx.R0);
            // FUN_020CFC74 receives the word at offset 16 even when it is zero; only the later
            // FUN_020BB87C call is guarded.
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfc74, true);
            ctx.R14 = 0x020B9C73;
            Recomp.PushActiveCall(0x020B9C72);
            FUN_020CFC74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9C72)) return;
        resume_0x020B9C72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9C60, 3, true);
            // The word is reloaded after FUN_020CFC74, so the value present after that call is the
            // one tested. Subtracting zero sets C true and V false, and only Z decides the skip to
            // 0x020B9C80.
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            {
                var temp_r0_40 = ctx.R0;
                var temp_r0_41 = temp_r0_40 - 0;
                ctx.N = (int)temp_r0_41 < 0;
                ctx.Z = temp_r0_41 == 0;
                ctx.C = temp_r0_40 >= 0;
                ctx.V = (int)((temp_r0_40 ^ 0) & (temp_r0_41 ^ 0)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B9C80, true);
                goto resume_0x020B9C80;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9C60, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bb87c, true);
            ctx.R14 = 0x020B9C7D;
            Recomp.PushActiveCall(0x020B9C7C);
            FUN_020BB87C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9C7C)) return;
        resume_0x020B9C7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9C60, 2, true);
            {
                // After FUN_020BB87C, offset 16 is set to 0 on this path.
                var temp_r0_42 = 0u;
                ctx.N = (int)temp_r0_42 < 0;
                ctx.Z = temp_r0_42 == 0;
                ctx.R0 = temp_r0_42;
            }
            Memory.Write32(ctx.R4 + 16, ctx.R0);
        resume_0x020B9C80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9C80, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9CA8);
            // This is the same constant that FUN_020B9BC4 passes to FUN_020261A8 at its start.
            ctx.R0 = 0x02195b58;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020261c4, true);
            ctx.R14 = 0x020B9C87;
            Recomp.PushActiveCall(0x020B9C86);
            FUN_020261C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9C86)) return;
        resume_0x020B9C86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9C80, 1, true);
            // R5 counts loop passes starting at 0 and indexes each FUN_020D08F4 call.
            ctx.R5 = 0;
        resume_0x020B9C88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9C80, 4, true);
        loop_0x020B9C88:
            Recomp.NoteBlock(ctx, 0x020B9C88);
            // The event check runs on every pass, so scheduler events can be handled between
            // iterations.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B9C88);
            // R0 is reset to the structure pointer on each pass because FUN_020D0038 leaves its
            // result in R0. FUN_020D08F4 gets the structure and the pass index in R1, and
            // FUN_020D0038 gets whatever R0 FUN_020D08F4 returns.
            ctx.R0 = ctx.R4;
            {
                var temp_r5_1 = ctx.R5;
                var temp_r5_2 = temp_r5_1 + 0;
                ctx.N = (int)temp_r5_2 < 0;
                ctx.Z = temp_r5_2 == 0;
                ctx.C = temp_r5_2 < temp_r5_1;
                ctx.V = (int)((temp_r5_1 ^ temp_r5_2) & (0 ^ temp_r5_2)) < 0;
                ctx.R1 = temp_r5_2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d08f4, true);
            ctx.R14 = 0x020B9C91;
            Recomp.PushActiveCall(0x020B9C90);
            FUN_020D08F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9C90)) return;
        resume_0x020B9C90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9C80, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0038, true);
            ctx.R14 = 0x020B9C95;
            Recomp.PushActiveCall(0x020B9C94);
            FUN_020D0038(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9C94)) return;
        resume_0x020B9C94:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9C80, 3, true);
            // R5 is incremented and then compared with 5, and N != V is a signed less-than. Passes
            // therefore run with R5 = 0, 1, 2, 3, 4, and the loop exits when R5 reaches 5.
            ctx.R5 = ctx.R5 + 1;
            {
                var temp_r0_44 = ctx.R5;
                var temp_r0_45 = temp_r0_44 - 0x5;
                ctx.N = (int)temp_r0_45 < 0;
                ctx.V = (int)((temp_r0_44 ^ 0x5) & (temp_r0_45 ^ 0x5)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B9C88, true);
                goto resume_0x020B9C88;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9C80, 3, true);
            {
                var temp_r4_3 = ctx.R4;
                var temp_r4_4 = temp_r4_3 + 0;
                ctx.N = (int)temp_r4_4 < 0;
                ctx.Z = temp_r4_4 == 0;
                ctx.C = temp_r4_4 < temp_r4_3;
                ctx.V = (int)((temp_r4_3 ^ temp_r4_4) & (0 ^ temp_r4_4)) < 0;
                ctx.R0 = temp_r4_4;
            }
            // FUN_020CF3B4 gets the structure pointer after all five passes.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf3b4, true);
            ctx.R14 = 0x020B9CA1;
            Recomp.PushActiveCall(0x020B9CA0);
            FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9CA0)) return;
        resume_0x020B9CA0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B9CA0, 2, true);
            {
                // Puts the structure pointer in R0 as the return value, replacing FUN_020CF3B4's
                // result; R4 is restored only afterwards by the pop.
                var temp_r4_5 = ctx.R4;
                var temp_r4_6 = temp_r4_5 + 0;
                ctx.N = (int)temp_r4_6 < 0;
                ctx.Z = temp_r4_6 == 0;
                ctx.C = temp_r4_6 < temp_r4_5;
                ctx.V = (int)((temp_r4_5 ^ temp_r4_6) & (0 ^ temp_r4_6)) < 0;
                ctx.R0 = temp_r4_6;
            }
            {
                var temp_r13_2 = ctx.R13;
                var temp_r13_3 = temp_r13_2;
                // Pops R3–R5 and the return address from the four saved words.
                ctx.R3 = Memory.Read32(temp_r13_3 + 0x00);
                ctx.R4 = Memory.Read32(temp_r13_3 + 0x04);
                ctx.R5 = Memory.Read32(temp_r13_3 + 0x08);
                var returnAddress = Memory.Read32(temp_r13_3 + 0x0c);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_3, 4, false);
                ctx.R13 = temp_r13_2 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                // A popped address equal to the entry R14 is a normal return. Otherwise 0x020B9C80
                // and 0x020B9C88 re-enter at their labels, and other addresses from 0x020B9C66 to
                // 0x020B9CAB throw. For example, 0x020B9C90 − 0x020B9C66 = 0x2A < 0x46. Everything
                // else goes to IndirectJump and then TailJump.
                if ((returnAddress & ~1u) != savedReturn)
                {
                    switch (returnAddress & ~1u)
                    {
                    case 0x020b9c80: goto resume_0x020B9C80;
                    case 0x020b9c88: goto resume_0x020B9C88;
                    }
                    if ((returnAddress & ~1u) - 0x020b9c66 < 0x46)
                        throw Recomp.JumpError("FUN_020B9C64", 0x020b9ca2, returnAddress);
                    var savedTailReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, savedTailReturn, savedReturn);
                }
                // CPSR bit 5, the Thumb state bit, is copied from bit 0 of the popped return
                // address; the other bits come from the current CPSR.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((returnAddress & 1) << 5), 0xFF);
            }
        }
    }
}
