/*
 * Prepares the object passed in R0 and returns the same pointer. It stores 0x0210001c into the
 * object's first word, then calls the function found at +0xc of the table that the object at
 * offset 0x18 points to, passing that object. It then clears the halfword at +0x5c and calls
 * FUN_0202B05C and FUN_0205799C, each with the object. R4 keeps the pointer throughout and is
 * saved with LR in an 8-byte frame; each call's return point doubles as a resume label.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x02069624
        public static void FUN_02069624(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02069624u);
            // Bit 0 of LR is cleared so the epilogue can compare the popped return target with the
            // caller's return address.
            uint resumeIdentity = (uint)(ctx.R14 & ~1u);
            // A pending resume jumps to the code after the matching call, skipping the push, so
            // the saved frame must still be on the stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02069634u)) goto __recomp_resume_02069634;
                if (Recomp.TakePendingResume(0x02069642u)) goto __recomp_resume_02069642;
                if (Recomp.TakePendingResume(0x02069648u)) goto __recomp_resume_02069648;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069620u, 0x8, true);
            Recomp.NoteBlock(ctx, 0x02069624u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02069624u);
            }
            uint oldSP = ctx.R13;
            uint savedValueBase = (uint)(oldSP - 0x00000008);
            Memory.Write32(savedValueBase, ctx.R4);
            Memory.Write32(savedValueBase + 0x00000004, ctx.R14);
            // Saves R4 and LR as two words; R13 is lowered only after both are written.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedValueBase, 2, true);
            ctx.R13 = (uint)(oldSP - 0x00000008);
            uint a_0 = (uint)(ctx.R0);
            uint b_0 = (uint)(0x00000000);
            uint t_0 = (uint)(a_0 + b_0);
            {
                // #ADD
                ctx.N = (int)t_0 < 0;
                ctx.Z = t_0 == 0;
                ctx.C = t_0 < a_0;
                ctx.V = (int)((a_0 ^ t_0) & (b_0 ^ t_0)) < 0;
            }
            // R4 keeps the object pointer across the calls below; adding zero leaves C and V
            // clear.
            ctx.R4 = t_0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206964cu);
            ctx.R0 = 0x0210001c;
            // Overwrites the object's first word with the constant before the indirect call, so
            // that call already sees the new value.
            Memory.Write32(ctx.R4, ctx.R0);
            // The field at +0x18 is passed in R0; the target is the word at +0xc of what that
            // field's first word points to.
            ctx.R0 = Loads.Word(ctx.R4 + 0x00000018);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x0000000c);
            uint target_0 = ctx.R1;
            ctx.R14 = 0x02069635;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 1u) != 0);
            ctx.R14 = 0x02069635;
            // LookupFunc resolves the loaded address; this site has no
            // PushActiveCall/PopActiveCall pair, unlike the direct calls.
            Recomp.LookupFunc(target_0).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069634))
            {
                return;
            }
        __recomp_resume_02069634:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069620u, 0x6, true) + CPUTiming.FetchCycles(0x02069640u, 0x1, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0x00000000;
            {
                // The stored value is zero, so the cast to short and then ushort leaves a zero
                // halfword at +0x5c.
                short value_0 = (short)(ctx.R1);
                uint offsetAddress_0 = (uint)(ctx.R0 + 0x0000005c);
                Memory.Write16(offsetAddress_0, (ushort)((ushort)(value_0)));
            }
            uint a_1 = (uint)(ctx.R4);
            uint b_1 = (uint)(0x00000000);
            uint t_1 = (uint)(a_1 + b_1);
            {
                // #ADD
                ctx.N = (int)t_1 < 0;
                ctx.Z = t_1 == 0;
                ctx.C = t_1 < a_1;
                ctx.V = (int)((a_1 ^ t_1) & (b_1 ^ t_1)) < 0;
            }
            // FUN_0202B05C receives the object pointer taken from R4.
            ctx.R0 = t_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202b05cu, true);
            ctx.R14 = 0x02069643;
            Recomp.PushActiveCall(0x02069642);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069642))
            {
                return;
            }
        __recomp_resume_02069642:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069640u, 0x3, true);
            uint a_2 = (uint)(ctx.R4);
            uint b_2 = (uint)(0x00000000);
            uint t_2 = (uint)(a_2 + b_2);
            {
                // #ADD
                ctx.N = (int)t_2 < 0;
                ctx.Z = t_2 == 0;
                ctx.C = t_2 < a_2;
                ctx.V = (int)((a_2 ^ t_2) & (b_2 ^ t_2)) < 0;
            }
            ctx.R0 = t_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799cu, true);
            ctx.R14 = 0x02069649;
            Recomp.PushActiveCall(0x02069648);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069648))
            {
                return;
            }
        __recomp_resume_02069648:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069640u, 0x2, true);
            uint a_3 = (uint)(ctx.R4);
            uint b_3 = (uint)(0x00000000);
            uint t_3 = (uint)(a_3 + b_3);
            {
                // #ADD
                ctx.N = (int)t_3 < 0;
                ctx.Z = t_3 == 0;
                ctx.C = t_3 < a_3;
                ctx.V = (int)((a_3 ^ t_3) & (b_3 ^ t_3)) < 0;
            }
            // The return value is the object pointer; whatever FUN_0205799C left in R0 is
            // discarded.
            ctx.R0 = t_3;
            uint savedValue_0 = ctx.R13;
            uint savedValue_0Addr = ctx.R13;
            // Restores R4 and reads the saved LR into target_1; R13 is raised by 8 only after both
            // reads.
            ctx.R4 = Memory.Read32(savedValue_0Addr);
            uint target_1 = Memory.Read32(savedValue_0Addr + 0x00000004);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedValue_0Addr, 2, false);
            ctx.R13 = savedValue_0 + 0x00000008;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_1, (target_1 & 1u) != 0);
            if ((target_1 & ~1u) == resumeIdentity) goto __recomp_return_197;
            uint targetKey_197 = target_1 & ~1u;
            // 0x02069634, the return point of the indirect call, is the only return point of this
            // function that resumes mid-function.
            switch (targetKey_197)
            {
                case 0x02069634: goto __recomp_resume_02069634; break;
                default: break;
            }
            // Unsigned wraparound limits the throw to targets 0x02069626 through 0x0206964f; the
            // entry 0x02069624 itself gives 0xFFFFFFFE and is not caught.
            if ((target_1 & ~1u) - 0x02069626 < 0x0000002a)
            {
                throw Recomp.JumpError("FUN_02069624", 0x0206964au, target_1);
            }
            // Other targets leave the function through IndirectJump, then TailJump with the
            // current LR and resumeIdentity.
            uint tailCallerLR_197 = ctx.R14;
            Recomp.IndirectJump(ctx, target_1);
            Recomp.TailJump(ctx, tailCallerLR_197, resumeIdentity);
        __recomp_return_197:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target_1 & 1u) << 5), 0xFF);
            return;
        }

    }
}
