/*
 * Saves R3, R4, R5 and LR, keeps the first argument in R4, then twice reads a halfword and turns
 * it into a 0/1 flag in R5. Each time it passes R4 and a selector (28, then 29) to FUN_020D08F4,
 * then passes that call's R0 with the flag in R1 to FUN_020D0354. State moves only through ctx
 * registers and the emulated stack. Resume labels after each call let a pending resume re-enter
 * midway. The epilogue returns normally or follows a popped address that differs from the entry
 * LR.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020BB474(RecompContext ctx)
        {
            const uint __entry_thumb = 1;
            uint __call_interworking;
            Recomp.NoteEntry(34321524);
            // Bit 0 of LR marks a Thumb caller, so it is cleared to compare addresses alone; an LR
            // of 34321549 becomes 34321548.
            uint __entry_resume_pc = unchecked((uint)ctx.R14) & ~__entry_thumb;
            // A pending resume skips the prologue and jumps to the point after the matching call.
            // It relies on the registers and stack still holding the earlier pass's state.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34321540))
                    goto __resume_pc_0200b520;
                if (Recomp.TakePendingResume(34321548))
                    goto __resume_pc_0200b528;
                if (Recomp.TakePendingResume(34321554))
                    goto __resume_pc_0200b52e;
                if (Recomp.TakePendingResume(34321566))
                    goto __resume_pc_0200b53e;
                if (Recomp.TakePendingResume(34321574))
                    goto __resume_pc_0200b546;
                if (Recomp.TakePendingResume(34321580))
                    goto __resume_pc_0200b54c;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34321504, 6, true);
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34321536, 1, true);
            Recomp.NoteBlock(ctx, 34321524);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34321524);
            }
            // The four stores act as a push of R3, R4, R5 and LR at ascending addresses, and the
            // epilogue reads them back from the same offsets.
            uint __stack_base_0 = unchecked((uint)ctx.R13);
            uint __stack_addr_0 = __stack_base_0 - (uint)16;
            Memory.Write32(__stack_addr_0, (uint)ctx.R3);
            Memory.Write32(__stack_addr_0 + 4u, (uint)ctx.R4);
            Memory.Write32(__stack_addr_0 + 8u, (uint)ctx.R5);
            Memory.Write32(__stack_addr_0 + 12u, (uint)ctx.R14);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(__stack_addr_0, 4, true);
            ctx.R13 = unchecked(__stack_base_0 - (uint)16);
            // R0 is reused for loads and call arguments, so the argument lives in R4 until the
            // epilogue restores R4 from the stack.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34321584);
            ctx.R0 = 35256584;
            ctx.R5 = (uint)(1);
            // Only the zero test on this value matters. A nonzero halfword leaves R5 at 1, and
            // zero falls through to clear it.
            ctx.R0 = unchecked((uint)Loads.Halfword(unchecked(ctx.R0))); // ldrh r0, [r0]
            uint __Rn_2 = ctx.R0;
            ctx.Z = (__Rn_2 == 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34321540, true);
                goto __skip_0200b518;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34321536, 1, true);
            ctx.R5 = (uint)(0);
            __skip_0200b518:
            __resume_pc_0200b520:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34321536, 4, true);
            uint __Rn_5 = ctx.R4;
            uint __Op2_6 = (uint)(0);
            // Adding zero copies R4 into R0 and always clears C and V, because the result equals
            // the operand.
            uint __Rd_4 = unchecked(__Rn_5 + __Op2_6);
            ctx.C = (__Rd_4 < __Rn_5);
            ctx.V = ((int)((__Rn_5 ^ unchecked(__Rd_4)) & (__Op2_6 ^ unchecked(__Rd_4))) < 0);
            ctx.R0 = __Rd_4; // adds r0, r4, #0
            ctx.R1 = (uint)(28);
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(34408692, true);
            // The return address is the call site plus one for Thumb. The call site itself,
            // 34321548, is pushed as the active call and checked for resume.
            ctx.R14 = 34321549;
            Recomp.PushActiveCall((uint)34321548);
            Funcs.FUN_020D08F4(ctx); // bl 34408692
            Recomp.PopActiveCall();
            // If an unwind is under way and does not target this call site, the function exits
            // here without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34321548))
                return;
            __resume_pc_0200b528:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34321536, 3, true);
            // R0 is not reloaded, so FUN_020D0354 gets whatever FUN_020D08F4 left in R0, plus the
            // flag in R1.
            uint __Rn_7 = ctx.R5;
            uint __Op2_8 = (uint)(0);
            uint __Rd_6 = unchecked(__Rn_7 + __Op2_8);
            ctx.N = (((int)__Rd_6) < 0);
            ctx.Z = (__Rd_6 == 0);
            ctx.C = (__Rd_6 < __Rn_7);
            ctx.V = ((int)((__Rn_7 ^ unchecked(__Rd_6)) & (__Op2_8 ^ unchecked(__Rd_6))) < 0);
            ctx.R1 = __Rd_6; // adds r1, r5, #0
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(34407252, true);
            ctx.R14 = 34321555;
            Recomp.PushActiveCall((uint)34321554);
            Funcs.FUN_020D0354(ctx); // bl 34407252
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34321554))
                return;
            __resume_pc_0200b52e:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34321536, 5, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34321588);
            ctx.R0 = 35256576;
            ctx.R5 = (uint)(1);
            ctx.R0 = unchecked((uint)Loads.Halfword(unchecked(ctx.R0))); // ldrh r0, [r0]
            uint __Rn_10 = ctx.R0;
            ctx.Z = (__Rn_10 == 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(34321566, true);
                goto __skip_0200b536;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34321536, 1, true);
            ctx.R5 = (uint)(0);
            __skip_0200b536:
            __resume_pc_0200b53e:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34321536, 1, true);
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34321568, 3, true);
            uint __Rn_13 = ctx.R4;
            uint __Op2_14 = (uint)(0);
            uint __Rd_12 = unchecked(__Rn_13 + __Op2_14);
            ctx.C = (__Rd_12 < __Rn_13);
            ctx.V = ((int)((__Rn_13 ^ unchecked(__Rd_12)) & (__Op2_14 ^ unchecked(__Rd_12))) < 0);
            ctx.R0 = __Rd_12; // adds r0, r4, #0
            ctx.R1 = (uint)(29);
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(34408692, true);
            ctx.R14 = 34321575;
            Recomp.PushActiveCall((uint)34321574);
            Funcs.FUN_020D08F4(ctx); // bl 34408692
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34321574))
                return;
            __resume_pc_0200b546:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34321568, 3, true);
            uint __Rn_15 = ctx.R5;
            uint __Op2_16 = (uint)(0);
            uint __Rd_14 = unchecked(__Rn_15 + __Op2_16);
            ctx.N = (((int)__Rd_14) < 0);
            ctx.Z = (__Rd_14 == 0);
            ctx.C = (__Rd_14 < __Rn_15);
            ctx.V = ((int)((__Rn_15 ^ unchecked(__Rd_14)) & (__Op2_16 ^ unchecked(__Rd_14))) < 0);
            ctx.R1 = __Rd_14; // adds r1, r5, #0
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(34407252, true);
            ctx.R14 = 34321581;
            Recomp.PushActiveCall((uint)34321580);
            Funcs.FUN_020D0354(ctx); // bl 34407252
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34321580))
                return;
            __resume_pc_0200b54c:
            Scheduler.Cycles += (long)1;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34321568, 1, true);
            // Reads back the four words pushed at entry; the fourth becomes the return target
            // instead of going into LR.
            uint __stack_base_1 = unchecked((uint)ctx.R13);
            uint __stack_addr_1 = __stack_base_1;
            ctx.R3 = Memory.Read32(__stack_addr_1);
            ctx.R4 = Memory.Read32(__stack_addr_1 + 4u);
            ctx.R5 = Memory.Read32(__stack_addr_1 + 8u);
            __call_interworking = Memory.Read32(__stack_addr_1 + 12u);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(__stack_addr_1, 4, false);
            ctx.R13 = unchecked(unchecked(__stack_base_1) + (uint)16);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(__call_interworking, (__call_interworking & 1) != 0);
            // A popped address equal to the entry LR, ignoring bit 0, is an ordinary return, and
            // any other value is handled as a jump.
            if ((__call_interworking & ~__entry_thumb) != __entry_resume_pc)
            {
                // These two addresses continue inside this function at the matching labels instead
                // of leaving it.
                switch (__call_interworking & ~__entry_thumb)
                {
                    case 34321540: goto __resume_pc_0200b520;
                    case 34321566: goto __resume_pc_0200b53e;
                }
                // One unsigned test covers 34321526 through 34321591: 34321548 gives 22, within
                // 65, and throws, while addresses below the bound wrap to large values and pass.
                if (unchecked((__call_interworking & ~__entry_thumb) - 34321526u) <= (uint)65)
                {
                    throw Recomp.JumpError("FUN_020BB474", 34321580, __call_interworking);
                }
                uint __preserved_lr_0 = unchecked((uint)ctx.R14);
                // Control goes to the popped address, then TailJump receives the LR read just
                // before and the entry resume address.
                Recomp.IndirectJump(ctx, __call_interworking);
                Recomp.TailJump(ctx, __preserved_lr_0, __entry_resume_pc);
            }
            // Ordinary return: CPSR bit 5 (Thumb) is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((unchecked((uint)__call_interworking) & 1u) << 5), 255);
        }
    }
}
