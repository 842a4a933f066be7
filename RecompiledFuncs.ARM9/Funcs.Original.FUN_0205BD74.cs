/*
 * The path depends on R1. With R1 = 0 it runs nine passes with R4 = 0 through 8: each pass calls
 * the function at word 28 of the table [R0] points to with (object, 69, 65, pass), calls
 * FUN_020C9E44 with (1011, pass), and hands both results to FUN_02033404 with R2 = 0. With any
 * nonzero R1 it instead calls FUN_0205BCC8 on the same object with R1 = R2 = 0. R3–R7 and LR are
 * saved on entry and restored on both exit paths, and each path leaves through the popped LR with
 * the same return-target checks.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0205BD74(RecompContext ctx)
        {
Recomp.NoteEntry(33930612U);
            // This is the caller's return address with bit 0 cleared; both exit paths compare
            // their popped LR against it.
            uint return_target = ctx.R14 & 4294967294U;
            // The resume points cover the four call sites plus the loop head and the L_205BDAE
            // entry, so an unwound stack can re-enter without redoing the push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33930624U)) goto L_205BD80;
                if (Recomp.TakePendingResume(33930638U)) goto L_205BD8E;
                if (Recomp.TakePendingResume(33930648U)) goto L_205BD98;
                if (Recomp.TakePendingResume(33930658U)) goto L_205BDA2;
                if (Recomp.TakePendingResume(33930670U)) goto L_205BDAE;
                if (Recomp.TakePendingResume(33930678U)) goto L_205BDB6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33930592U, 4, true);
            Recomp.NoteBlock(ctx, 33930612U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33930612U);
            uint addr_24 = ctx.R13;
            // Six words are pushed from SP-24, R3 through R7 and then LR at the top, and both
            // epilogues reload all six in the same order.
            uint addr_25 = addr_24 - 24U;
            Memory.Write32(addr_25, ctx.R3);
            Memory.Write32(addr_25 + 4U, ctx.R4);
            Memory.Write32(addr_25 + 8U, ctx.R5);
            Memory.Write32(addr_25 + 12U, ctx.R6);
            Memory.Write32(addr_25 + 16U, ctx.R7);
            Memory.Write32(addr_25 + 20U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_25, 6, true);
            ctx.R13 = addr_24 - 24U;
            // R5 holds the object pointer for the whole method, since each call's result
            // overwrites R0.
            ctx.R5 = ctx.R0;
            uint left_60 = ctx.R1;
            uint right_60 = 0;
            uint tmp_462 = left_60 - right_60;
            ctx.Z = tmp_462 == 0;
            ctx.C = !(left_60 < right_60);
            ctx.V = (((left_60 ^ right_60) & (left_60 ^ tmp_462)) & 0x80000000U) != 0;
            // Any nonzero R1 goes to L_205BDAE, where R1 is replaced by 0, so FUN_0205BCC8 takes
            // its R1 = 0 selection on that path.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33930670U, true);
                goto L_205BDAE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33930592U, 2, true);
            // R4 is the pass counter starting at 0, and R7 is the constant 69 passed as R1 on
            // every pass.
            ctx.R4 = 0;
            ctx.R7 = 69;
        L_205BD80:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930624U, 7, true);
            Recomp.NoteBlock(ctx, 33930624U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33930624U);
            ctx.R0 = ctx.R5;
            // The target is the word 28 bytes into the table whose address is the object's first
            // word; it is called with R0 = object, R1 = 69, R2 = 65 and R3 = pass.
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R7;
            ctx.R6 = Loads.Word(ctx.R6 + 28U);
            ctx.R2 = 65;
            uint left_61 = ctx.R4;
            uint right_61 = 0;
            uint tmp_469 = left_61 + right_61;
            ctx.N = (((int)tmp_469) < 0);
            ctx.Z = tmp_469 == 0;
            ctx.C = tmp_469 < left_61;
            ctx.V = (((left_61 ^ tmp_469) & (right_61 ^ tmp_469)) & 0x80000000U) != 0;
            ctx.R3 = tmp_469;
            uint tmpS0_339 = ctx.R6;
            ctx.R14 = 33930639U;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpS0_339, (tmpS0_339 & 1) != 0);
            ctx.R14 = 33930639U;
            Recomp.LookupFunc(tmpS0_339)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33930638U)) return;
        L_205BD8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930624U, 5, true);
            // The table call's result is kept in R6 across the FUN_020C9E44 call, which receives
            // R0 = 1011 and R1 = pass.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33930680U);
            ctx.R0 = 1011;
            uint left_65 = ctx.R4;
            uint right_65 = 0;
            uint tmp_473 = left_65 + right_65;
            ctx.N = (((int)tmp_473) < 0);
            ctx.Z = tmp_473 == 0;
            ctx.C = tmp_473 < left_65;
            ctx.V = (((left_65 ^ tmp_473) & (right_65 ^ tmp_473)) & 0x80000000U) != 0;
            ctx.R1 = tmp_473;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381380U, true);
            ctx.R14 = 33930649U;
            Recomp.PushActiveCall(33930648U);
            Funcs.FUN_020C9E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33930648U)) return;
        L_205BD98:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930624U, 4, true) + CPUTiming.FetchCycles(33930656U, 1, true);
            // FUN_02033404 receives R0 = the table call's result, R1 = FUN_020C9E44's result, and
            // R2 = 0.
            ctx.R1 = ctx.R0;
            uint left_68 = ctx.R6;
            uint right_68 = 0;
            uint tmp_477 = left_68 + right_68;
            ctx.C = tmp_477 < left_68;
            ctx.V = (((left_68 ^ tmp_477) & (right_68 ^ tmp_477)) & 0x80000000U) != 0;
            ctx.R0 = tmp_477;
            uint tmp_478 = 0;
            ctx.N = ((int)tmp_478) < 0;
            ctx.Z = tmp_478 == 0;
            ctx.R2 = tmp_478;
            Scheduler.Cycles += CPUTiming.JumpCycles(33764356U, true);
            ctx.R14 = 33930659U;
            Recomp.PushActiveCall(33930658U);
            Funcs.FUN_02033404(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33930658U)) return;
        L_205BDA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930656U, 5, true);
            // The increment is kept to 8 bits and then compared with 9. C is clear only while the
            // counter is below 9 unsigned, so passes 0 through 8 run and reaching 9 falls through
            // to the epilogue.
            ctx.R0 = ctx.R4 + 1;
            ctx.R0 = ctx.R0 << 24;
            ctx.R4 = ctx.R0 >> 24;
            uint tmpS0_363 = ctx.R4;
            uint left_70 = 9;
            // Compare
            uint result_70 = tmpS0_363 - left_70;
            ctx.N = (((int)result_70) < 0);
            ctx.Z = result_70 == 0;
            ctx.C = !(tmpS0_363 < left_70);
            ctx.V = (((tmpS0_363 ^ left_70) & (tmpS0_363 ^ result_70)) & 0x80000000U) != 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33930624U, true);
                goto L_205BD80;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33930656U, 1, true);
            // On loop exit, the six pushed words are reloaded, SP returns to its entry value, and
            // the popped LR decides where control goes next.
            uint addr_26 = ctx.R13;
            ctx.R3 = Memory.Read32(addr_26);
            ctx.R4 = Memory.Read32(addr_26 + 4U);
            ctx.R5 = Memory.Read32(addr_26 + 8U);
            ctx.R6 = Memory.Read32(addr_26 + 12U);
            ctx.R7 = Memory.Read32(addr_26 + 16U);
            uint tmp_491 = Memory.Read32(addr_26 + 20U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_26, 6, false);
            ctx.R13 += 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_491, (tmp_491 & 1U) != 0);
            // Only the loop head, the first call's continuation and L_205BDAE are accepted as
            // internal targets. Other addresses from 33930614 to 33930683 raise JumpError, and
            // anything further out becomes an indirect jump.
            if ((tmp_491 & 4294967294U) != return_target)
            {
                switch (tmp_491 & 4294967294U)
                {
                    case 33930624U:
                        goto L_205BD80;
                    case 33930638U:
                        goto L_205BD8E;
                    case 33930670U:
                        goto L_205BDAE;
                    default: break;
                }
                if ((tmp_491 & 4294967294U) - 33930614U < 70U) throw Recomp.JumpError("FUN_0205BD74", 33930668U, tmp_491);
                uint return_address = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_491);
                Recomp.TailJump(ctx, return_address, return_target);
            }
            // The CPSR Thumb bit is taken from bit 0 of the return address before returning to the
            // caller.
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((tmp_491 & 1U) << 5), 0xFF);
            // This return keeps the loop path from falling into the nonzero-R1 path below.
            return;
        L_205BDAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930656U, 4, true);
            // R0 still holds the incoming object, because nothing on this path has overwritten it,
            // while R1 and R2 are set to 0 for FUN_0205BCC8.
            ctx.R1 = 0;
            uint tmp_493 = 0;
            ctx.N = ((int)tmp_493) < 0;
            ctx.Z = tmp_493 == 0;
            ctx.R2 = tmp_493;
            Scheduler.Cycles += CPUTiming.JumpCycles(33930440U, true);
            ctx.R14 = 33930679U;
            Recomp.PushActiveCall(33930678U);
            Funcs.FUN_0205BCC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33930678U)) return;
        L_205BDB6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33930656U, 1, true);
            // This exit restores the same six words and applies the same target checks as the loop
            // exit, but its JumpError names 33930678 as the jump site.
            uint addr_27 = ctx.R13;
            ctx.R3 = Memory.Read32(addr_27);
            ctx.R4 = Memory.Read32(addr_27 + 4U);
            ctx.R5 = Memory.Read32(addr_27 + 8U);
            ctx.R6 = Memory.Read32(addr_27 + 12U);
            ctx.R7 = Memory.Read32(addr_27 + 16U);
            uint tmp_495 = Memory.Read32(addr_27 + 20U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_27, 6, false);
            ctx.R13 += 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_495, (tmp_495 & 1U) != 0);
            if ((tmp_495 & 4294967294U) != return_target)
            {
                switch (tmp_495 & 4294967294U)
                {
                    case 33930624U:
                        goto L_205BD80;
                    case 33930638U:
                        goto L_205BD8E;
                    case 33930670U:
                        goto L_205BDAE;
                    default: break;
                }
                if ((tmp_495 & 4294967294U) - 33930614U < 70U) throw Recomp.JumpError("FUN_0205BD74", 33930678U, tmp_495);
                uint return_address_1 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_495);
                Recomp.TailJump(ctx, return_address_1, return_target);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((tmp_495 & 1U) << 5), 0xFF);
        }
    }
}
