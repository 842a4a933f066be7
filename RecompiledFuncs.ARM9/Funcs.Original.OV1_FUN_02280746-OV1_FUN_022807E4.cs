/*
 * Two Thumb routines are emulated against the RecompContext registers. Scheduler.Cycles is charged
 * for every fetched instruction, jump and multi-word transfer, and HandleEvents runs at block
 * entry once the count reaches Scheduler.NextEvent. static_3_02280744 stores R0–R3 below the stack
 * pointer and enters OV1_FUN_02280746, whose epilogue later removes that area. OV1_FUN_02280746
 * decrements a counter reached through a stack argument and runs two chains of helper calls. Each
 * chain adds the value returned by FUN_01FF8F20 to one word of the object in R0, and the routine
 * returns 1 only once the counter has gone negative. OV1_FUN_022807E4 is a leaf that turns flag
 * bits and the low nibble of R0 into a signed byte.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Pushes R0–R3 as one 16-byte block, with R0 at the lowest address, and lowers R13 by 0x10
        /// before calling in. The callee then finds these four arguments in memory just above its
        /// own saved registers.
        /// </summary>
        public static void static_3_02280744(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02280744);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280740, 1, true);
            Recomp.NoteBlock(ctx, 0x02280744);
            // Events are checked here at block entry; cycles charged later in the block wait for
            // the next such check.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280744);
            uint sp0 = ctx.R13;
            uint sp4 = sp0 - 0x00000010;
            Memory.Write32(sp4 + 0x00000000, ctx.R0);
            Memory.Write32(sp4 + 0x00000004, ctx.R1);
            Memory.Write32(sp4 + 0x00000008, ctx.R2);
            Memory.Write32(sp4 + 0x0000000C, ctx.R3);
            // The four stores count as one sequential burst, so the saving for a 4-word transfer
            // is subtracted from the cycles already charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp4, 4, true);
            ctx.R13 = sp0 - 0x00000010;
            Funcs.OV1_FUN_02280746(ctx);
        }

        /// <summary>
        /// Expects R0 to point at an object whose words at +0 and +4 it updates. When entered
        /// through static_3_02280744, saved R1 (at R13+0x1C after the push) and saved R2 (at +0x20)
        /// are the targets for those two words. R13+0x28 then holds the caller's stack word at the
        /// stub's original SP, which is a pointer to a signed counter.
        /// </summary>
        public static void OV1_FUN_02280746(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02280746);
            // Bit 0 of LR marks Thumb state; it is cleared so the popped return address can be
            // compared with it at exit.
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            // On a resume, control jumps straight to the label after the named call site, skipping
            // the prologue pushes, so the stack frame must already be in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0228075E)) goto L_0228075E_1;
                if (Recomp.TakePendingResume(0x02280768)) goto L_02280768_2;
                if (Recomp.TakePendingResume(0x0228076A)) goto L_0228076A_3;
                if (Recomp.TakePendingResume(0x02280772)) goto L_02280772_4;
                if (Recomp.TakePendingResume(0x0228077A)) goto L_0228077A_5;
                if (Recomp.TakePendingResume(0x02280780)) goto L_02280780_6;
                if (Recomp.TakePendingResume(0x0228078A)) goto L_0228078A_7;
                if (Recomp.TakePendingResume(0x0228079A)) goto L_0228079A_8;
                if (Recomp.TakePendingResume(0x022807A4)) goto L_022807A4_9;
                if (Recomp.TakePendingResume(0x022807A6)) goto L_022807A6_10;
                if (Recomp.TakePendingResume(0x022807AC)) goto L_022807AC_11;
                if (Recomp.TakePendingResume(0x022807B4)) goto L_022807B4_12;
                if (Recomp.TakePendingResume(0x022807B8)) goto L_022807B8_13;
                if (Recomp.TakePendingResume(0x022807C4)) goto L_022807C4_14;
                if (Recomp.TakePendingResume(0x022807D8)) goto L_022807D8_15;
                if (Recomp.TakePendingResume(0x022807DA)) goto L_022807DA_16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280740, 8, true);
            Recomp.NoteBlock(ctx, 0x02280746);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280746);
            uint sp28 = ctx.R13;
            uint sp16 = sp28 - 0x00000018;
            // LR lands at R13+0x14, which the epilogue pops as the branch target.
            Memory.Write32(sp16 + 0x00000000, ctx.R3);
            Memory.Write32(sp16 + 0x00000004, ctx.R4);
            Memory.Write32(sp16 + 0x00000008, ctx.R5);
            Memory.Write32(sp16 + 0x0000000C, ctx.R6);
            Memory.Write32(sp16 + 0x00000010, ctx.R7);
            Memory.Write32(sp16 + 0x00000014, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp16, 6, true);
            ctx.R13 = sp28 - 0x00000018;
            // R13+0x28 is the first word above the 0x10 area the entry stub stored, i.e. the
            // caller's stack argument, used here as a pointer to the counter.
            ctx.R1 = Loads.Word(ctx.R13 + 0x00000028);
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R1 + 0x00000000);
            ctx.R4 = ctx.R0 - 0x00000001;
            // The counter is decremented in memory before any test, so every call consumes one
            // count, even one that ends with the targets written.
            Memory.Write32(ctx.R1 + 0x00000000, ctx.R4);
            var tmp4 = ctx.R4 - 0x00000000;
            // Comparing with zero leaves V false, so the ble is taken when R4 is 0 or has its sign
            // bit set. A stored count of 3 gives R4 = 2 and falls through, while counts 1 and 0
            // give R4 = 0 and 0xFFFFFFFF and both branch to 0x0228076A.
            ctx.N = (tmp4 & 0x80000000) != 0; ctx.Z = (tmp4 == 0); ctx.V = ((ctx.R4 ^ 0x00000000) & (ctx.R4 ^ tmp4)) >= 0x80000000;
            // ble
            if ((ctx.Z || ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228076A, true);
                goto L_0228076A_3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280740, 4, true);
            // R7 = R4 << 12 is reused by the second chain. With R4 = 2 it is 0x2000; with R4 = -1
            // it is 0xFFFFF000.
            ctx.R7 = ctx.R4 << 12;
            var tmp6 = ctx.R7 + 0x00000000;
            ctx.N = (tmp6 & 0x80000000) != 0; ctx.Z = (tmp6 == 0); ctx.C = (tmp6 < ctx.R7); ctx.V = ((ctx.R7 ^ tmp6) & (0x00000000 ^ tmp6)) >= 0x80000000; ctx.R0 = tmp6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
            // LR is the call site plus 1 for Thumb, and the same site is recorded as the active
            // call. Afterward, an unwinding runtime continues at the label only if TryResumeAt
            // accepts this site; otherwise the method returns at once.
            ctx.R14 = 0x0228075F;
            Recomp.PushActiveCall(0x0228075E);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228075E)) return;
        L_0228075E_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280740, 1, true) + CPUTiming.FetchCycles(0x02280760, 4, true);
            var tmp8 = ctx.R0 + 0x00000000;
            // On this path the first helper's result moves to R1 and 0x3F << 24 (0x3F000000) goes
            // in R0, the reverse of the operand order on the 0x0228076A path.
            ctx.V = ((ctx.R0 ^ tmp8) & (0x00000000 ^ tmp8)) >= 0x80000000; ctx.R1 = tmp8;
            ctx.R0 = 0x0000003F;
            var tmp10 = ctx.R0 << 24;
            ctx.N = (tmp10 & 0x80000000) != 0; ctx.Z = (tmp10 == 0); ctx.C = ((ctx.R0 & 0x00000100) != 0); ctx.R0 = tmp10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44, false);
            ctx.R14 = 0x02280769;
            Recomp.PushActiveCall(0x02280768);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02280768)) return;
        L_02280768_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280760, 1, true);
            // Rejoins the shared tail at 0x0228077A, skipping the other path's FUN_02019174 call.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0228077A, true);
            goto L_0228077A_5;
        L_0228076A_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280760, 4, true);
            // Same R7 and R0 setup as the positive path; only the helper called next and its
            // operand order differ.
            ctx.R7 = ctx.R4 << 12;
            var tmp16 = ctx.R7 + 0x00000000;
            ctx.N = (tmp16 & 0x80000000) != 0; ctx.Z = (tmp16 == 0); ctx.C = (tmp16 < ctx.R7); ctx.V = ((ctx.R7 ^ tmp16) & (0x00000000 ^ tmp16)) >= 0x80000000; ctx.R0 = tmp16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
            ctx.R14 = 0x02280773;
            Recomp.PushActiveCall(0x02280772);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02280772)) return;
        L_02280772_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280760, 4, true);
            // Here R0 keeps the value returned by FUN_020182C8 and R1 receives 0x3F000000.
            ctx.R1 = 0x0000003F;
            var tmp18 = ctx.R1 << 24;
            ctx.N = (tmp18 & 0x80000000) != 0; ctx.Z = (tmp18 == 0); ctx.C = ((ctx.R1 & 0x00000100) != 0); ctx.R1 = tmp18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174, false);
            ctx.R14 = 0x0228077B;
            Recomp.PushActiveCall(0x0228077A);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228077A)) return;
        L_0228077A_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280760, 3, true);
            // R13+0x20 holds the R2 stored by the entry stub, the target for the word at R5+4. R6
            // keeps it across the calls for the final write.
            ctx.R6 = Loads.Word(ctx.R13 + 0x00000020);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8, false);
            ctx.R14 = 0x02280781;
            Recomp.PushActiveCall(0x02280780);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02280780)) return;
        L_02280780_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280780, 5, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 0x00000004);
            var tmp24 = ctx.R6 - ctx.R0;
            // FUN_01FF8F20 gets R0 = target minus the current word at R5+4 (wrapping as unsigned
            // if the target is smaller) and R1 = the value from FUN_020189D8.
            ctx.N = (tmp24 & 0x80000000) != 0; ctx.Z = (tmp24 == 0); ctx.C = (ctx.R6 >= ctx.R0); ctx.V = ((ctx.R6 ^ ctx.R0) & (ctx.R6 ^ tmp24)) >= 0x80000000; ctx.R0 = tmp24;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0228078B;
            Recomp.PushActiveCall(0x0228078A);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228078A)) return;
        L_0228078A_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280780, 5, true);
            ctx.R1 = Loads.Word(ctx.R5 + 0x00000004);
            ctx.R0 = ctx.R1 + ctx.R0;
            // The returned value is added to the current word and stored back. For example, word
            // 10 plus a returned 20 leaves 30, whatever the target.
            Memory.Write32(ctx.R5 + 0x00000004, ctx.R0);
            var tmp30 = ctx.R4 - 0x00000000;
            // R4 is retested because the calls replaced the flags. With R4 preserved across them,
            // this branch goes the same way as the first one.
            ctx.N = (tmp30 & 0x80000000) != 0; ctx.Z = (tmp30 == 0); ctx.V = ((ctx.R4 ^ 0x00000000) & (ctx.R4 ^ tmp30)) >= 0x80000000;
            // ble
            if ((ctx.Z || ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022807A6, true);
                goto L_022807A6_10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280780, 3, true);
            // R7 still holds R4 << 12, so the second chain starts from the same argument as the
            // first.
            var tmp46 = ctx.R7 + 0x00000000;
            ctx.N = (tmp46 & 0x80000000) != 0; ctx.Z = (tmp46 == 0); ctx.C = (tmp46 < ctx.R7); ctx.V = ((ctx.R7 ^ tmp46) & (0x00000000 ^ tmp46)) >= 0x80000000; ctx.R0 = tmp46;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
            ctx.R14 = 0x0228079B;
            Recomp.PushActiveCall(0x0228079A);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228079A)) return;
        L_0228079A_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280780, 3, true) + CPUTiming.FetchCycles(0x022807A0, 2, true);
            var tmp48 = ctx.R0 + 0x00000000;
            ctx.V = ((ctx.R0 ^ tmp48) & (0x00000000 ^ tmp48)) >= 0x80000000; ctx.R1 = tmp48;
            ctx.R0 = 0x0000003F;
            var tmp50 = ctx.R0 << 24;
            ctx.N = (tmp50 & 0x80000000) != 0; ctx.Z = (tmp50 == 0); ctx.C = ((ctx.R0 & 0x00000100) != 0); ctx.R0 = tmp50;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44, false);
            ctx.R14 = 0x022807A5;
            Recomp.PushActiveCall(0x022807A4);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022807A4)) return;
        L_022807A4_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807A0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022807B4, true);
            // Skips the FUN_02019174 call of the other path and joins the tail at 0x022807B4.
            goto L_022807B4_12;
        L_022807A6_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807A0, 3, true);
            var tmp56 = ctx.R7 + 0x00000000;
            ctx.N = (tmp56 & 0x80000000) != 0; ctx.Z = (tmp56 == 0); ctx.C = (tmp56 < ctx.R7); ctx.V = ((ctx.R7 ^ tmp56) & (0x00000000 ^ tmp56)) >= 0x80000000; ctx.R0 = tmp56;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
            ctx.R14 = 0x022807AD;
            Recomp.PushActiveCall(0x022807AC);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022807AC)) return;
        L_022807AC_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807A0, 4, true);
            ctx.R1 = 0x0000003F;
            var tmp58 = ctx.R1 << 24;
            ctx.N = (tmp58 & 0x80000000) != 0; ctx.Z = (tmp58 == 0); ctx.C = ((ctx.R1 & 0x00000100) != 0); ctx.R1 = tmp58;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174, false);
            ctx.R14 = 0x022807B5;
            Recomp.PushActiveCall(0x022807B4);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022807B4)) return;
        L_022807B4_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807A0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8, false);
            ctx.R14 = 0x022807B9;
            Recomp.PushActiveCall(0x022807B8);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022807B8)) return;
        L_022807B8_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807A0, 4, true) + CPUTiming.FetchCycles(0x022807C0, 2, true);
            ctx.R1 = ctx.R0;
            // R13+0x1C holds the R1 stored by the entry stub, the target for the word at R5+0.
            ctx.R2 = Loads.Word(ctx.R13 + 0x0000001C);
            ctx.R0 = Loads.Word(ctx.R5 + 0x00000000);
            var tmp64 = ctx.R2 - ctx.R0;
            ctx.N = (tmp64 & 0x80000000) != 0; ctx.Z = (tmp64 == 0); ctx.C = (ctx.R2 >= ctx.R0); ctx.V = ((ctx.R2 ^ ctx.R0) & (ctx.R2 ^ tmp64)) >= 0x80000000; ctx.R0 = tmp64;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x022807C5;
            Recomp.PushActiveCall(0x022807C4);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022807C4)) return;
        L_022807C4_14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807C0, 5, true);
            ctx.R1 = Loads.Word(ctx.R5 + 0x00000000);
            ctx.R0 = ctx.R1 + ctx.R0;
            // Same accumulation as for +4: the helper's result is added to the word at R5+0.
            Memory.Write32(ctx.R5 + 0x00000000, ctx.R0);
            var tmp70 = ctx.R4 - 0x00000000;
            // bge is taken when R4 >= 0, since V is false in a compare with zero. A counter that
            // reached exactly 0 therefore still returns 0, and only R4 < 0 falls through.
            ctx.N = (tmp70 & 0x80000000) != 0; ctx.C = (ctx.R4 >= 0x00000000); ctx.V = ((ctx.R4 ^ 0x00000000) & (ctx.R4 ^ tmp70)) >= 0x80000000;
            // bge
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022807D8, true);
                goto L_022807D8_15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807C0, 5, true);
            // Once the counter is negative, both words are overwritten with their targets (R6 to
            // +4, saved R1 to +0), discarding the sums just stored, and R0 = 1 is returned.
            ctx.R0 = Loads.Word(ctx.R13 + 0x0000001C);
            Memory.Write32(ctx.R5 + 0x00000004, ctx.R6);
            Memory.Write32(ctx.R5 + 0x00000000, ctx.R0);
            ctx.R0 = 0x00000001;
            ctx.N = (ctx.R0 & 0x80000000) != 0; ctx.Z = (ctx.R0 == 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022807DA, true);
            goto L_022807DA_16;
        L_022807D8_15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807C0, 1, true);
            // The counter is still zero or positive, so the words keep the accumulated values and
            // R0 = 0 is returned.
            ctx.R0 = 0x00000000;
            ctx.N = (ctx.R0 & 0x80000000) != 0; ctx.Z = (ctx.R0 == 0);
        L_022807DA_16:
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x022807C0, 3, true) + CPUTiming.FetchCycles(0x022807E0, 1, true);
            // Restores R3–R7. R3 is then overwritten by the popped LR, which serves as the branch
            // target.
            ctx.R3 = Memory.Read32(ctx.R13 + 0x00000000);
            ctx.R4 = Memory.Read32(ctx.R13 + 0x00000004);
            ctx.R5 = Memory.Read32(ctx.R13 + 0x00000008);
            ctx.R6 = Memory.Read32(ctx.R13 + 0x0000000C);
            ctx.R7 = Memory.Read32(ctx.R13 + 0x00000010);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0x00000000, 5, false);
            ctx.R13 = ctx.R13 + 0x14;
            ctx.R3 = Memory.Read32(ctx.R13 + 0x00000000);
            uint popped = ctx.R3;
            ctx.R13 = ctx.R13 + 0x4;
            // Drops the 0x10 bytes stored by static_3_02280744, so R13 ends at the value the stub
            // received. The method therefore requires that 16-byte area directly above its own
            // frame.
            ctx.R13 = ctx.R13 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            // A normal return: the popped address matches the entry LR, and its bit 0 sets the
            // CPSR T bit (bit 5) for the caller.
            if (((ctx.R3 & 0xFFFFFFFE)) == returnAddress)
            {
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((popped & 0x00000001) << 5), 0xFF);
                return;
            }
            uint target = (ctx.R3 & 0xFFFFFFFE);
            // Any other popped address is dispatched. A label in this method continues there, any
            // other address in 0x02280748–0x022807E3 raises JumpError, and addresses outside that
            // range go through IndirectJump and TailJump before CPSR is set from the popped bit 0.
            switch (target) { case 0x0228076A: goto L_0228076A_3; case 0x0228077A: goto L_0228077A_5; case 0x022807A6: goto L_022807A6_10; case 0x022807B4: goto L_022807B4_12; case 0x022807D8: goto L_022807D8_15; case 0x022807DA: goto L_022807DA_16; }
            if (target >= 0x02280748 && target < 0x022807E4) throw Recomp.JumpError("OV1_FUN_02280746", 0x022807E0, ctx.R3);
            var tmp122 = ctx.R14;
            Recomp.IndirectJump(ctx, ctx.R3);
            Recomp.TailJump(ctx, tmp122, returnAddress);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((popped & 0x00000001) << 5), 0xFF);
        }

        /// <summary>
        /// Takes flags in R0 and a default value in R1, and returns in R0 the sign-extended low
        /// byte of the selected value plus ((R0 &amp; 0xF) − 1). R1 ends as the selected value, and
        /// R2 and R3 are overwritten.
        /// </summary>
        public static void OV1_FUN_022807E4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x022807E4);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x022807F6)) goto L_022807F6_1;
                if (Recomp.TakePendingResume(0x022807FE)) goto L_022807FE_2;
                if (Recomp.TakePendingResume(0x02280806)) goto L_02280806_3;
                if (Recomp.TakePendingResume(0x02280810)) goto L_02280810_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807E0, 8, true);
            Recomp.NoteBlock(ctx, 0x022807E4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x022807E4);
            ctx.R2 = 0x0000000F;
            ctx.R2 = ctx.R2 & ctx.R0;
            ctx.R2 = ctx.R2 - 0x00000001;
            ctx.R2 = ctx.R2 << 24;
            ctx.R3 = 0x00000020;
            // Shifting left and then arithmetic-right by 24 sign-extends the low byte. Low nibble
            // 3 gives R2 = 2, and low nibble 0 gives 0xFFFFFFFF (-1).
            ctx.R2 = (uint)((int)ctx.R2 >> 24);
            // Bits 0x20, 0x40, 0x80 and 0x100 are tested in that order, and each set bit replaces
            // R1, so the last set bit wins. With none set, R1 keeps the caller's value.
            var tmp6 = (ctx.R3 & ctx.R0);
            ctx.Z = (tmp6 == 0);
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022807F6, true);
                goto L_022807F6_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807E0, 1, true);
            ctx.R1 = 0x00000000;
        L_022807F6_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807E0, 3, true);
            ctx.R3 = 0x00000040;
            var tmp12 = (ctx.R3 & ctx.R0);
            ctx.Z = (tmp12 == 0);
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022807FE, true);
                goto L_022807FE_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807E0, 1, true);
            ctx.R1 = 0x00000027;
        L_022807FE_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807E0, 1, true) + CPUTiming.FetchCycles(0x02280800, 2, true);
            ctx.R3 = 0x00000080;
            var tmp18 = (ctx.R3 & ctx.R0);
            ctx.Z = (tmp18 == 0);
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280806, true);
                goto L_02280806_3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280800, 1, true);
            ctx.R1 = 0x0000000D;
        L_02280806_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280800, 4, true);
            ctx.R3 = 0x00000001;
            // Builds 0x100 as 1 << 8 for the fourth test.
            ctx.R3 = ctx.R3 << 8;
            var tmp22 = (ctx.R0 & ctx.R3);
            ctx.Z = (tmp22 == 0);
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280810, true);
                goto L_02280810_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280800, 1, true);
            ctx.R1 = 0x0000001A;
        L_02280810_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280800, 4, true);
            var tmp28 = ctx.R1 + ctx.R2;
            ctx.V = ((ctx.R1 ^ tmp28) & (ctx.R2 ^ tmp28)) >= 0x80000000; ctx.R0 = tmp28;
            ctx.R0 = ctx.R0 << 24;
            // The sum is truncated to a signed byte. R0 = 0x43 gives R2 = 2 and R1 = 0x27, hence
            // 0x29. R0 = 0x121 gives R2 = 0 and R1 = 0x1A, since bit 0x100 overrides bit 0x20. R0
            // = 0x20 gives 0 + (-1) = 0xFFFFFFFF.
            var tmp30 = (uint)((int)ctx.R0 >> 24);
            ctx.N = (tmp30 & 0x80000000) != 0; ctx.Z = (tmp30 == 0); ctx.C = ((ctx.R0 & 0x00800000) != 0); ctx.R0 = tmp30;
            // bx
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            // Normal return through LR, with the T bit taken from LR bit 0.
            if ((ctx.R14 & 0xFFFFFFFE) == returnAddress) { ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x00000001) << 5), 0xFF); return; }
            switch (ctx.R14 & 0xFFFFFFFE) { case 0x022807F6: goto L_022807F6_1; case 0x022807FE: goto L_022807FE_2; case 0x02280806: goto L_02280806_3; case 0x02280810: goto L_02280810_4; }
            // An LR that points into this routine but at no resume label is treated as a bad jump;
            // addresses outside it go through IndirectJump and TailJump.
            if ((ctx.R14 & 0xFFFFFFFE) >= 0x022807E6 && (ctx.R14 & 0xFFFFFFFE) < 0x02280818) throw Recomp.JumpError("OV1_FUN_022807E4", 0x02280816, ctx.R14);
            var tmp56 = ctx.R14;
            Recomp.IndirectJump(ctx, ctx.R14);
            Recomp.TailJump(ctx, tmp56, returnAddress);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x00000001) << 5), 0xFF);
        }
    }
}
