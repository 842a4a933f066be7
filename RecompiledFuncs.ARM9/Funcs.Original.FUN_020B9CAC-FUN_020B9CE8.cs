/*
 * Two Thumb routines run as C# methods over a shared RecompContext: each pushes R4 and the return
 * address onto the emulated stack, makes a fixed chain of calls, then pops both to return.
 * FUN_020B9CAC stores the constant 0x0210BA80 into the word at R0 and calls seven routines, four
 * of them with that same R0, which it returns in R0. FUN_020B9CE8 reads two halfwords and, by
 * whether each is zero, picks the code passed in R1 to FUN_020D03BC (0x16 or 0x18, then 0x17 or
 * 0x19), with each such call preceded by FUN_020D0930. Every call site is also a resume point: a
 * pending resume on entry jumps just past that call, and an unwind after a call returns early
 * unless TryResumeAt accepts this site. Scheduler.Cycles is adjusted as each group of instructions
 * is reached.
 */
using RecompiledFuncs.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /* entrypoint: FUN_020B9CAC */
        public static unsafe void FUN_020B9CAC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B9CAC);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return address with it to decide between a plain C# return and a dispatch
            // elsewhere.
            uint r14Thunk = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                // Each call site is tested in order, and a match jumps to the label just after
                // that call. This skips the push, the cycle charge and event handling, so the code
                // that follows relies on R4 and R13 as the context holds them at resume time.
                if (Recomp.TakePendingResume(0x020B9CBA)) goto resume_0;
                if (Recomp.TakePendingResume(0x020B9CBE)) goto resume_1;
                if (Recomp.TakePendingResume(0x020B9CC6)) goto resume_2;
                if (Recomp.TakePendingResume(0x020B9CCA)) goto resume_3;
                if (Recomp.TakePendingResume(0x020B9CD0)) goto resume_4;
                if (Recomp.TakePendingResume(0x020B9CD6)) goto resume_5;
                if (Recomp.TakePendingResume(0x020B9CDC)) goto resume_6;
            }
            // Fetch costs are charged per run of instructions, keyed by a 32-byte-aligned base
            // (0x020B9CA0, later 0x020B9CC0), which is why a run that crosses a boundary is split
            // into two FetchCycles terms further down.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9CA0, 7, true);
            Recomp.NoteBlock(ctx, 0x020B9CAC);
            // Pending scheduler events are handled once at entry, before the push, when the cycle
            // count has reached NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B9CAC);
            uint old_sp_0 = ctx.R13;
            // R4 goes at the lower address and the return address at +4; the epilogue reads them
            // back in the same layout.
            uint addr_0 = old_sp_0 - 8u;
            Memory.Write32(addr_0, ctx.R4);
            Memory.Write32(addr_0 + 4u, ctx.R14);
            // The two stores form one sequential burst, so the saving on the second access is
            // taken off the count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 2, true);
            ctx.R13 = old_sp_0 - 8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9CE0);
            // Literal word read from 0x020B9CE0, which is why ReadWordCycles is charged for that
            // address.
            ctx.R1 = 0x0210BA80u;
            uint leftU32_0 = ctx.R0;
            uint rightU32_0 = 0u;
            uint sumU32_0 = leftU32_0 + rightU32_0;
            ctx.C = sumU32_0 < leftU32_0;
            ctx.V = (uint)(((leftU32_0 ^ sumU32_0) & (rightU32_0 ^ sumU32_0)) >> 31) != 0;
            ctx.R4 = sumU32_0;
            // The constant is stored into the first word of the object at R4.
            Memory.Write32(ctx.R4, (uint)(ctx.R1));
            uint loadVal_0 = 0u;
            ctx.N = (int)(loadVal_0) < 0;
            ctx.Z = (uint)(loadVal_0) == 0;
            ctx.R1 = (uint)(loadVal_0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4, true);
            // The return address is the resume site with bit 0 set for Thumb; the unset form is
            // the key used by PushActiveCall, TryResumeAt and TakePendingResume.
            ctx.R14 = (uint)(0x020B9CBB);
            Recomp.PushActiveCall(0x020B9CBA);
            Funcs.FUN_020D08F4(ctx);
            Recomp.PopActiveCall();
            // While an unwind is in progress, this frame continues only if TryResumeAt accepts
            // this call site; otherwise it returns at once, passing the unwind up to its own
            // caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9CBA)) return;
            resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9CA0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFC74, true);
            ctx.R14 = (uint)(0x020B9CBF);
            Recomp.PushActiveCall(0x020B9CBE);
            // No arguments are set up here, so this call receives R0 and R1 as FUN_020D08F4 left
            // them.
            Funcs.FUN_020CFC74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9CBE)) return;
            resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9CA0, 1, true) + CPUTiming.FetchCycles(0x020B9CC0, 3, true);
            uint leftU32_1 = ctx.R4;
            uint rightU32_1 = 0u;
            uint sumU32_1 = leftU32_1 + rightU32_1;
            ctx.C = sumU32_1 < leftU32_1;
            ctx.V = (uint)(((leftU32_1 ^ sumU32_1) & (rightU32_1 ^ sumU32_1)) >> 31) != 0;
            // R0 is reloaded from R4 because a call may change R0. The code relies on R4 keeping
            // the object across calls, and this routine restores its own R4 on exit.
            ctx.R0 = sumU32_1;
            uint loadVal_1 = 5u;
            ctx.N = (int)(loadVal_1) < 0;
            ctx.Z = (uint)(loadVal_1) == 0;
            ctx.R1 = (uint)(loadVal_1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924, true);
            ctx.R14 = (uint)(0x020B9CC7);
            Recomp.PushActiveCall(0x020B9CC6);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9CC6)) return;
            resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9CC0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038, true);
            ctx.R14 = (uint)(0x020B9CCB);
            Recomp.PushActiveCall(0x020B9CCA);
            // Again called with R0 as returned by FUN_020D0924.
            Funcs.FUN_020D0038(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9CCA)) return;
            resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9CC0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9CE4);
            // Literal word read from 0x020B9CE4, passed as the only set argument.
            ctx.R0 = 0x02195B58u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020261C4, true);
            ctx.R14 = (uint)(0x020B9CD1);
            Recomp.PushActiveCall(0x020B9CD0);
            Funcs.FUN_020261C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9CD0)) return;
            resume_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9CC0, 3, true);
            uint leftU32_2 = ctx.R4;
            uint rightU32_2 = 0u;
            uint sumU32_2 = leftU32_2 + rightU32_2;
            // N and Z are kept here because nothing overwrites them before the call.
            ctx.N = (int)(sumU32_2) < 0;
            ctx.Z = (uint)(sumU32_2) == 0;
            ctx.C = sumU32_2 < leftU32_2;
            ctx.V = (uint)(((leftU32_2 ^ sumU32_2) & (rightU32_2 ^ sumU32_2)) >> 31) != 0;
            ctx.R0 = sumU32_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
            ctx.R14 = (uint)(0x020B9CD7);
            Recomp.PushActiveCall(0x020B9CD6);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9CD6)) return;
            resume_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9CC0, 3, true);
            uint leftU32_3 = ctx.R4;
            uint rightU32_3 = 0u;
            uint sumU32_3 = leftU32_3 + rightU32_3;
            ctx.N = (int)(sumU32_3) < 0;
            ctx.Z = (uint)(sumU32_3) == 0;
            ctx.C = sumU32_3 < leftU32_3;
            ctx.V = (uint)(((leftU32_3 ^ sumU32_3) & (rightU32_3 ^ sumU32_3)) >> 31) != 0;
            ctx.R0 = sumU32_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = (uint)(0x020B9CDD);
            Recomp.PushActiveCall(0x020B9CDC);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9CDC)) return;
            resume_6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B9CC0, 2, true);
            uint leftU32_4 = ctx.R4;
            uint rightU32_4 = 0u;
            uint sumU32_4 = leftU32_4 + rightU32_4;
            ctx.N = (int)(sumU32_4) < 0;
            ctx.Z = (uint)(sumU32_4) == 0;
            ctx.C = sumU32_4 < leftU32_4;
            ctx.V = (uint)(((leftU32_4 ^ sumU32_4) & (rightU32_4 ^ sumU32_4)) >> 31) != 0;
            // R0 = R4 is the return value, the same pointer the routine was given.
            ctx.R0 = sumU32_4;
            uint sp_5 = ctx.R13;
            uint addr_5 = sp_5;
            // Pop: R4 comes from [SP] and the return address from [SP+4], then SP moves back up by
            // 8.
            ctx.R4 = (uint)Memory.Read32(addr_5);
            uint retU_5 = (uint)Memory.Read32(addr_5 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_5, 2, false);
            ctx.R13 = sp_5 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retU_5, (retU_5 & 1u) != 0u);
            // A popped address other than the caller's return can't be a plain C# return, so
            // control is dispatched instead.
            if ((retU_5 & 0xFFFFFFFEu) != r14Thunk)
            {
                // Addresses inside this function's body, from just past the entry up to
                // 0x020B9CE8, have no label to resume at, so they raise a jump error.
                if ((retU_5 & 0xFFFFFFFEu) >= 0x020B9CAEu && (retU_5 & 0xFFFFFFFEu) < 0x020B9CE8u) throw Recomp.JumpError("FUN_020B9CAC", 0x020B9CDE, retU_5);
                uint savedThunkR14 = ctx.R14;
                // IndirectJump runs the target address. TailJump then gets the R14 from before
                // that dispatch and the caller's return address.
                Recomp.IndirectJump(ctx, retU_5);
                Recomp.TailJump(ctx, savedThunkR14, r14Thunk);
            }
            // CPSR bit 5 (the Thumb bit) is set from bit 0 of the return address, so execution
            // continues in the caller's instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retU_5 & 1) << 5), 0xFF);
        }

        /* entrypoint: FUN_020B9CE8 */
        public static unsafe void FUN_020B9CE8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B9CE8);
            // Same return-address key as in FUN_020B9CAC.
            uint r14Thunk = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                // Ten resume points, one after each of the five calls on the two branch paths.
                if (Recomp.TakePendingResume(0x020B9CFA)) goto resume_0;
                if (Recomp.TakePendingResume(0x020B9CFE)) goto resume_1;
                if (Recomp.TakePendingResume(0x020B9D04)) goto resume_2;
                if (Recomp.TakePendingResume(0x020B9D06)) goto resume_3;
                if (Recomp.TakePendingResume(0x020B9D0A)) goto resume_4;
                if (Recomp.TakePendingResume(0x020B9D1A)) goto resume_5;
                if (Recomp.TakePendingResume(0x020B9D20)) goto resume_6;
                if (Recomp.TakePendingResume(0x020B9D22)) goto resume_7;
                if (Recomp.TakePendingResume(0x020B9D2A)) goto resume_8;
                if (Recomp.TakePendingResume(0x020B9D30)) goto resume_9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9CE0, 6, true);
            Recomp.NoteBlock(ctx, 0x020B9CE8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B9CE8);
            uint old_sp_0 = ctx.R13;
            uint addr_0 = old_sp_0 - 8u;
            Memory.Write32(addr_0, ctx.R4);
            Memory.Write32(addr_0 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 2, true);
            ctx.R13 = old_sp_0 - 8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9D34);
            // Literal word read from 0x020B9D34; R1 holds the address of the first halfword flag.
            ctx.R1 = 0x0219F90Cu;
            // A plain move, so unlike the ADDS form above it sets no flags.
            ctx.R4 = ctx.R0;
            ctx.R1 = Loads.Halfword(ctx.R1);
            uint minuendU32_0 = ctx.R1;
            uint subtrahendU32_0 = 0u;
            // cmp r1, #0: C is set and V is clear, since subtracting zero can't borrow or
            // overflow. N isn't computed because both paths overwrite it with a flag-setting move
            // before any use.
            uint diffU32_0 = minuendU32_0 - subtrahendU32_0;
            ctx.Z = diffU32_0 == 0;
            ctx.C = minuendU32_0 >= subtrahendU32_0;
            ctx.V = (uint)(((minuendU32_0 ^ subtrahendU32_0) & (minuendU32_0 ^ diffU32_0)) >> 31) != 0;
            // A zero halfword takes the path at 0x020B9CFE, which ends with code 0x18.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B9CFE, true); goto resume_1; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9CE0, 3, true);
            uint loadVal_0 = 0x3u;
            ctx.N = (int)(loadVal_0) < 0;
            ctx.Z = (uint)(loadVal_0) == 0;
            ctx.R1 = (uint)(loadVal_0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0930, true);
            ctx.R14 = (uint)(0x020B9CFB);
            Recomp.PushActiveCall(0x020B9CFA);
            // R0 is still the original argument here, and R1 = 3.
            Funcs.FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9CFA)) return;
            resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9CE0, 2, true);
            // The nonzero path picks 0x16 and branches past the zero path into the shared call at
            // 0x020B9D06.
            uint loadVal_1 = 0x16u;
            ctx.N = (int)(loadVal_1) < 0;
            ctx.Z = (uint)(loadVal_1) == 0;
            ctx.R1 = (uint)(loadVal_1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B9D06, true);
            goto resume_3;
            resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9CE0, 1, true) + CPUTiming.FetchCycles(0x020B9D00, 2, true);
            // The zero path makes the same call with R1 = 3, then loads 0x18 and falls through
            // into the shared call.
            uint loadVal_2 = 0x3u;
            ctx.N = (int)(loadVal_2) < 0;
            ctx.Z = (uint)(loadVal_2) == 0;
            ctx.R1 = (uint)(loadVal_2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0930, true);
            ctx.R14 = (uint)(0x020B9D05);
            Recomp.PushActiveCall(0x020B9D04);
            Funcs.FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9D04)) return;
            resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9D00, 1, true);
            uint loadVal_3 = 0x18u;
            ctx.N = (int)(loadVal_3) < 0;
            ctx.Z = (uint)(loadVal_3) == 0;
            ctx.R1 = (uint)(loadVal_3);
            resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9D00, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D03BC, true);
            ctx.R14 = (uint)(0x020B9D0B);
            Recomp.PushActiveCall(0x020B9D0A);
            Funcs.FUN_020D03BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9D0A)) return;
            resume_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9D00, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9D38);
            // Literal word read from 0x020B9D38, the address of the second halfword flag.
            ctx.R0 = 0x0219F910u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint testU32_0 = ctx.R0;
            // tst r0, r0: only Z is needed for the branch that follows.
            ctx.Z = testU32_0 == 0;
            // Zero selects the path ending in code 0x19, and nonzero falls through to code 0x17.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B9D22, true); goto resume_7; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9D00, 4, true);
            uint leftU32_1 = ctx.R4;
            uint rightU32_1 = 0u;
            uint sumU32_1 = leftU32_1 + rightU32_1;
            ctx.C = sumU32_1 < leftU32_1;
            ctx.V = (uint)(((leftU32_1 ^ sumU32_1) & (rightU32_1 ^ sumU32_1)) >> 31) != 0;
            // R0 is reset to the saved argument before the second FUN_020D0930 call, with R1 = 4.
            ctx.R0 = sumU32_1;
            uint loadVal_4 = 0x4u;
            ctx.N = (int)(loadVal_4) < 0;
            ctx.Z = (uint)(loadVal_4) == 0;
            ctx.R1 = (uint)(loadVal_4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0930, true);
            ctx.R14 = (uint)(0x020B9D1B);
            Recomp.PushActiveCall(0x020B9D1A);
            Funcs.FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9D1A)) return;
            resume_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9D00, 3, true);
            uint loadVal_5 = 0x17u;
            ctx.N = (int)(loadVal_5) < 0;
            ctx.Z = (uint)(loadVal_5) == 0;
            ctx.R1 = (uint)(loadVal_5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D03BC, true);
            ctx.R14 = (uint)(0x020B9D21);
            Recomp.PushActiveCall(0x020B9D20);
            Funcs.FUN_020D03BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9D20)) return;
            resume_6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B9D20, 1, true);
            // First of two identical epilogues; this one ends the nonzero path.
            uint sp_7 = ctx.R13;
            uint addr_7 = sp_7;
            ctx.R4 = (uint)Memory.Read32(addr_7);
            uint retU_7 = (uint)Memory.Read32(addr_7 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_7, 2, false);
            ctx.R13 = sp_7 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retU_7, (retU_7 & 1u) != 0u);
            if ((retU_7 & 0xFFFFFFFEu) != r14Thunk)
            {
                // A popped address equal to one of this function's branch targets continues at
                // that label rather than being dispatched.
                switch (retU_7 & 0xFFFFFFFEu)
                {
                    case 0x020B9CFE: goto resume_1;
                    case 0x020B9D06: goto resume_3;
                    case 0x020B9D22: goto resume_7;
                }
                // The range covers the body after the entry and the literal words at 0x020B9D34
                // and 0x020B9D38, up to 0x020B9D3C.
                if ((retU_7 & 0xFFFFFFFEu) >= 0x020B9CEAu && (retU_7 & 0xFFFFFFFEu) < 0x020B9D3Cu) throw Recomp.JumpError("FUN_020B9CE8", 0x020B9D20, retU_7);
                uint savedThunkR14 = ctx.R14;
                Recomp.IndirectJump(ctx, retU_7);
                Recomp.TailJump(ctx, savedThunkR14, r14Thunk);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retU_7 & 1) << 5), 0xFF);
            // The return is required because the zero path's code follows and would otherwise run
            // as well.
            return;
            resume_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9D20, 4, true);
            uint leftU32_8 = ctx.R4;
            uint rightU32_8 = 0u;
            uint sumU32_8 = leftU32_8 + rightU32_8;
            ctx.C = sumU32_8 < leftU32_8;
            ctx.V = (uint)(((leftU32_8 ^ sumU32_8) & (rightU32_8 ^ sumU32_8)) >> 31) != 0;
            ctx.R0 = sumU32_8;
            uint loadVal_8 = 0x4u;
            ctx.N = (int)(loadVal_8) < 0;
            ctx.Z = (uint)(loadVal_8) == 0;
            ctx.R1 = (uint)(loadVal_8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0930, true);
            ctx.R14 = (uint)(0x020B9D2B);
            Recomp.PushActiveCall(0x020B9D2A);
            Funcs.FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9D2A)) return;
            resume_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9D20, 3, true);
            // The zero path passes 0x19 where the nonzero path passed 0x17.
            uint loadVal_9 = 0x19u;
            ctx.N = (int)(loadVal_9) < 0;
            ctx.Z = (uint)(loadVal_9) == 0;
            ctx.R1 = (uint)(loadVal_9);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D03BC, true);
            ctx.R14 = (uint)(0x020B9D31);
            Recomp.PushActiveCall(0x020B9D30);
            Funcs.FUN_020D03BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9D30)) return;
            resume_9:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B9D20, 1, true);
            // Second epilogue; it differs from the first only in the site reported by JumpError.
            uint sp_10 = ctx.R13;
            uint addr_10 = sp_10;
            ctx.R4 = (uint)Memory.Read32(addr_10);
            uint retU_10 = (uint)Memory.Read32(addr_10 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_10, 2, false);
            ctx.R13 = sp_10 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retU_10, (retU_10 & 1u) != 0u);
            if ((retU_10 & 0xFFFFFFFEu) != r14Thunk)
            {
                switch (retU_10 & 0xFFFFFFFEu)
                {
                    case 0x020B9CFE: goto resume_1;
                    case 0x020B9D06: goto resume_3;
                    case 0x020B9D22: goto resume_7;
                }
                if ((retU_10 & 0xFFFFFFFEu) >= 0x020B9CEAu && (retU_10 & 0xFFFFFFFEu) < 0x020B9D3Cu) throw Recomp.JumpError("FUN_020B9CE8", 0x020B9D30, retU_10);
                uint savedThunkR14 = ctx.R14;
                Recomp.IndirectJump(ctx, retU_10);
                Recomp.TailJump(ctx, savedThunkR14, r14Thunk);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retU_10 & 1) << 5), 0xFF);
        }
    }
}
