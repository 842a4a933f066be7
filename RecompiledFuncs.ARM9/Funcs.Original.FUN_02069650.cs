/*
 * Writes a fixed sequence of values from the object passed in R0 to addresses based at 0x04000454,
 * then runs four helpers on parts of that object. The order is: zero to 0x04000454, the words at
 * +0x3c, +0x40 and +0x44 to 0x04000470 one after another, and 0x6000 three times to 0x0400046C.
 * Then it calls FUN_0202C06C(object+0x54, 0), stores the halfword at +0x5e to 0x04000480, calls
 * FUN_0202C0F0 and FUN_0202C0A0 with the words at +0x20 and +0x1c of the object held at +0x18, and
 * finally calls FUN_020696AC(object+0x1c). R3–R5 and LR sit in a 16-byte frame, and R0 on return
 * is what FUN_020696AC left.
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
        // 0x02069650
        public static void FUN_02069650(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02069650u);
            // Bit 0 of LR is cleared so the epilogue can recognise a normal return to the caller.
            uint resumeIdentity = (uint)(ctx.R14 & ~1u);
            // A pending resume enters just after the matching call and skips the push, so the
            // saved frame must already be on the stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02069682u)) goto __recomp_resume_02069682;
                if (Recomp.TakePendingResume(0x02069694u)) goto __recomp_resume_02069694;
                if (Recomp.TakePendingResume(0x0206969cu)) goto __recomp_resume_0206969c;
                if (Recomp.TakePendingResume(0x020696a4u)) goto __recomp_resume_020696a4;
            }
            // The charged fetch cost spans three blocks, since everything up to the first call is
            // charged at once.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069640u, 0x8, true) + CPUTiming.FetchCycles(0x02069660u, 0x10, true) + CPUTiming.FetchCycles(0x02069680u, 0x1, true);
            Recomp.NoteBlock(ctx, 0x02069650u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02069650u);
            }
            uint oldSP = ctx.R13;
            uint savedValueBase = (uint)(oldSP - 0x00000010);
            // Saves R3, R4, R5 and LR at SP-0x10 in that order; R13 is lowered only after the
            // stores.
            Memory.Write32(savedValueBase, ctx.R3);
            Memory.Write32(savedValueBase + 0x00000004, ctx.R4);
            Memory.Write32(savedValueBase + 0x00000008, ctx.R5);
            Memory.Write32(savedValueBase + 0x0000000c, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedValueBase, 4, true);
            ctx.R13 = (uint)(oldSP - 0x00000010);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020696a8u);
            // R4 keeps the base 0x04000454; the later stores go to offsets 0x1c, 0x18 and 0x2c
            // from it, and R4 survives the calls because callees preserve it.
            ctx.R4 = 0x04000454;
            ctx.R5 = ctx.R0;
            ctx.R0 = 0x00000000;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R3 = Loads.Word(ctx.R5 + 0x00000044);
            ctx.R2 = Loads.Word(ctx.R5 + 0x00000040);
            ctx.R1 = Loads.Word(ctx.R5 + 0x0000003c);
            // The three words go to one address in turn, +0x3c first, then +0x40, then +0x44; the
            // order of the stores is kept as written.
            ctx.R0 = ctx.R0 + 0x0000001c;
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0, ctx.R2);
            Memory.Write32(ctx.R0, ctx.R3);
            ctx.R1 = 0x00000006;
            ctx.R0 = ctx.R4;
            // 6 shifted left by 12 gives 0x6000, which is stored three times to base+0x18.
            ctx.R1 = ctx.R1 << 0x0000000c;
            ctx.R0 = ctx.R0 + 0x00000018;
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            uint a_0 = (uint)(ctx.R0);
            uint b_0 = (uint)(0x00000054);
            uint t_0 = (uint)(a_0 + b_0);
            {
                // #ADD
                ctx.C = t_0 < a_0;
                // Only C and V come from this add, because the MOVS of R1 below sets N and Z.
                ctx.V = (int)((a_0 ^ t_0) & (b_0 ^ t_0)) < 0;
            }
            ctx.R0 = t_0;
            ctx.R1 = 0x00000000;
            {
                // #MOV
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.R1 = ctx.R1;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c06cu, true);
            ctx.R14 = 0x02069683;
            Recomp.PushActiveCall(0x02069682);
            Funcs.FUN_0202C06C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069682))
            {
                return;
            }
        __recomp_resume_02069682:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069680u, 0x9, true);
            ctx.R0 = ctx.R5;
            uint a_1 = (uint)(ctx.R0);
            uint b_1 = (uint)(0x0000005e);
            uint t_1 = (uint)(a_1 + b_1);
            {
                // #ADD
                ctx.C = t_1 < a_1;
                ctx.V = (int)((a_1 ^ t_1) & (b_1 ^ t_1)) < 0;
            }
            ctx.R0 = t_1;
            // The halfword at object+0x5e is zero-extended and stored as a full word at base+0x2c.
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 = 0x00000000;
            {
                // #MOV
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.R1 = ctx.R1;
            }
            Memory.Write32(ctx.R4 + 0x0000002c, ctx.R0);
            // FUN_0202C0F0 receives the word at +0x20 of the object held at +0x18, with R1 still
            // zero from the MOVS above.
            ctx.R0 = Loads.Word(ctx.R5 + 0x00000018);
            ctx.R0 = Loads.Word(ctx.R0 + 0x00000020);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c0f0u, true);
            ctx.R14 = 0x02069695;
            Recomp.PushActiveCall(0x02069694);
            Funcs.FUN_0202C0F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069694))
            {
                return;
            }
        __recomp_resume_02069694:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069680u, 0x4, true);
            // FUN_0202C0A0 receives the word at +0x1c of the same held object; R1 is not reset for
            // this call.
            ctx.R0 = Loads.Word(ctx.R5 + 0x00000018);
            ctx.R0 = Loads.Word(ctx.R0 + 0x0000001c);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c0a0u, true);
            ctx.R14 = 0x0206969d;
            Recomp.PushActiveCall(0x0206969c);
            Funcs.FUN_0202C0A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206969c))
            {
                return;
            }
        __recomp_resume_0206969c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069680u, 0x2, true) + CPUTiming.FetchCycles(0x020696a0u, 0x2, true);
            // R5 moves to object+0x1c for the last call; the caller's R5 comes back from the
            // frame, so the change stays local.
            ctx.R5 = ctx.R5 + 0x0000001c;
            uint a_2 = (uint)(ctx.R5);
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
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020696acu, true);
            ctx.R14 = 0x020696a5;
            Recomp.PushActiveCall(0x020696a4);
            Funcs.FUN_020696AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020696a4))
            {
                return;
            }
        __recomp_resume_020696a4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020696a0u, 0x1, true);
            uint savedValue_0 = ctx.R13;
            uint savedValue_0Addr = ctx.R13;
            // Reads back the four saved words; the saved LR goes into target_0, and R13 is raised
            // by 0x10 only after the reads.
            ctx.R3 = Memory.Read32(savedValue_0Addr);
            ctx.R4 = Memory.Read32(savedValue_0Addr + 0x00000004);
            ctx.R5 = Memory.Read32(savedValue_0Addr + 0x00000008);
            uint target_0 = Memory.Read32(savedValue_0Addr + 0x0000000c);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedValue_0Addr, 4, false);
            ctx.R13 = savedValue_0 + 0x00000010;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 1u) != 0);
            if ((target_0 & ~1u) == resumeIdentity) goto __recomp_return_168;
            uint targetKey_168 = target_0 & ~1u;
            // This function has no internal return points that resume mid-function, so only the
            // default case remains and other targets fall through to the range check.
            switch (targetKey_168)
            {
                default: break;
            }
            // Unsigned wraparound limits the throw to targets 0x02069652 through 0x020696ab; the
            // entry address 0x02069650 gives 0xFFFFFFFE and is not caught.
            if ((target_0 & ~1u) - 0x02069652 < 0x0000005a)
            {
                throw Recomp.JumpError("FUN_02069650", 0x020696a4u, target_0);
            }
            // Other targets leave through IndirectJump, then TailJump with the current LR and
            // resumeIdentity.
            uint tailCallerLR_168 = ctx.R14;
            Recomp.IndirectJump(ctx, target_0);
            Recomp.TailJump(ctx, tailCallerLR_168, resumeIdentity);
        __recomp_return_168:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target_0 & 1u) << 5), 0xFF);
            return;
        }

    }
}
