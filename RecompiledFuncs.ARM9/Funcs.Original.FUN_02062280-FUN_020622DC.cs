/*
 * Two ARM9 Thumb routines run here as C# methods over a shared RecompContext register set. Guest
 * memory is reached through Memory and Loads, and time is charged to Scheduler.Cycles. Both
 * routines read the word 88 bytes past the fixed address 0x0219c078 and, when it is nonzero, treat
 * it as an object: they call entries of the table its first word points to, passing the object in
 * R0. Each method pushes R4 and R14 onto the guest stack at entry and pops them at exit. Every
 * call site has a resume label, so a pending resume or an unwinding pass can re-enter the body at
 * that address. On exit the popped return address is compared with the one received in R14, and
 * any mismatch goes to an internal label, an error or an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// When R0 is nonzero, first calls FUN_02024700 with R0=8, R1=3, R2=0. If the object at
        /// 0x0219c078+88 is set, it repeatedly calls table slot +28 and then FUN_020249A8 until
        /// slot +28 returns 0 or the word becomes 0. After that it passes the object to
        /// FUN_020621C8, zeroes the word and calls FUN_0205E4F8 with R0=1. In every case it ends by
        /// setting bit 0 of the word at +0x74 and calling slot +12 on the object that
        /// FUN_020281F0(0) returns.
        /// </summary>
        public static void FUN_02062280(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02062280);
            // The return address with the Thumb bit cleared. The epilogue compares the popped
            // address against it to tell a plain return from a redirected one.
            var ret = ctx.R14 & ~1u;
            // Each pending address is tried in order, and the first match jumps straight to its
            // label. This skips the prologue, so the stack frame pushed on the earlier pass is
            // reused rather than pushed twice.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02062290)) goto resume_0;
                if (Recomp.TakePendingResume(0x0206229a)) goto resume_1;
                if (Recomp.TakePendingResume(0x0206229e)) goto resume_2;
                if (Recomp.TakePendingResume(0x020622aa)) goto resume_3;
                if (Recomp.TakePendingResume(0x020622ae)) goto resume_4;
                if (Recomp.TakePendingResume(0x020622b6)) goto resume_5;
                if (Recomp.TakePendingResume(0x020622c0)) goto resume_6;
                if (Recomp.TakePendingResume(0x020622d0)) goto resume_7;
                if (Recomp.TakePendingResume(0x020622d6)) goto resume_8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062280, 3, true);
            // Events are serviced only at block starts, once the accumulated cycles reach
            // Scheduler.NextEvent.
            Recomp.NoteBlock(ctx, 0x02062280);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02062280);
            }
            var tmp02 = ctx.R13;
            // Pushes R4 and the link register as two words, with R4 at the lower address, and then
            // lowers SP by 8. The epilogues read them back in the same layout.
            var tmp03 = tmp02 - 8u;
            Memory.Write32(tmp03, ctx.R4);
            Memory.Write32(tmp03 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp03, 2, true);
            ctx.R13 = tmp02 - 8u;
            // Compares the incoming R0 with zero. For a compare against 0, C always comes out set
            // and V always comes out clear, so only Z decides the branch.
            var tmp09 = ctx.R0;
            var tmp0a = 0u;
            var tmp0b = tmp09 - tmp0a;
            ctx.Z = tmp0b == 0;
            ctx.C = tmp09 >= tmp0a;
            ctx.V = (int)((tmp09 ^ tmp0a) & (tmp09 ^ tmp0b)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02062290, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02062280, 5, true);
                ctx.R0 = 0x8;
                ctx.R1 = 3u;
                var tmp12 = 0u;
                ctx.N = ((int)tmp12) < 0;
                ctx.Z = tmp12 == 0;
                ctx.R2 = tmp12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
                // The low bit of the stored link address marks a Thumb-state return: 0x02062291
                // returns to 0x02062290, which is resume_0.
                ctx.R14 = 0x02062291;
                Recomp.PushActiveCall(0x02062290);
                FUN_02024700(ctx);
                Recomp.PopActiveCall();
                // While unwinding, execution continues only if this call's return address is the
                // resume target. Otherwise the method returns at once and the rest of the body
                // never runs.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02062290)) return;
            }
            resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062280, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020622d8);
            ctx.R4 = 0x0219c078;
            // R4 keeps the base address for the later +88 reloads. R0 gets the object pointer; if
            // it is 0, the whole loop and teardown are skipped.
            ctx.R0 = Loads.Word(ctx.R4 + 88u);
            var tmp22 = ctx.R0;
            var tmp23 = 0u;
            var tmp24 = tmp22 - tmp23;
            ctx.Z = tmp24 == 0;
            ctx.C = tmp22 >= tmp23;
            ctx.V = (int)((tmp22 ^ tmp23) & (tmp22 ^ tmp24)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020622c0, true);
                goto resume_6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062280, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206229e, true);
            goto resume_2;
            // Loop body: reached only when slot +28 returned nonzero. It calls FUN_020249A8 and
            // falls into resume_2 to re-test the object.
            resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062280, 2, true);
            Recomp.NoteBlock(ctx, 0x0206229a);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206229a);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8, true);
            ctx.R14 = 0x0206229f;
            Recomp.PushActiveCall(0x0206229e);
            FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206229e)) return;
            resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062280, 1, true) + CPUTiming.FetchCycles(0x020622a0, 2, true);
            // The object word is reloaded on every pass because the calls in the loop may change
            // it. A value of 0 leaves the loop for resume_4.
            ctx.R0 = Loads.Word(ctx.R4 + 88u);
            var tmp33 = ctx.R0;
            var tmp34 = 0u;
            var tmp35 = tmp33 - tmp34;
            ctx.N = ((int)tmp35) < 0;
            ctx.Z = tmp35 == 0;
            ctx.C = tmp33 >= tmp34;
            ctx.V = (int)((tmp33 ^ tmp34) & (tmp33 ^ tmp35)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020622ae, true);
                goto resume_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020622a0, 3, true);
            // Virtual-style call: the object's first word gives a table, and the routine address
            // is the word at table+28. R0 still holds the object, and the low bit of the loaded
            // address selects the instruction state for the cycle charge.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 28u);
            var tmp3e = ctx.R1;
            ctx.R14 = 0x020622ab;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp3e, (tmp3e & 1u) != 0);
            ctx.R14 = 0x020622ab;
            Recomp.LookupFunc(tmp3e)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020622aa)) return;
            resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020622a0, 2, true);
            var tmp3f = ctx.R0;
            var tmp40 = 0u;
            var tmp41 = tmp3f - tmp40;
            ctx.N = ((int)tmp41) < 0;
            ctx.Z = tmp41 == 0;
            ctx.C = tmp3f >= tmp40;
            ctx.V = (int)((tmp3f ^ tmp40) & (tmp3f ^ tmp41)) < 0;
            // A nonzero result from slot +28 repeats the loop. A zero result falls through to the
            // teardown.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206229a, true);
                goto resume_1;
            }
            resume_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020622a0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020622d8);
            // Reloads the base and the object rather than relying on registers across the loop,
            // then hands the object to FUN_020621C8 in R0.
            ctx.R4 = 0x0219c078;
            ctx.R0 = Loads.Word(ctx.R4 + 88u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020621c8, true);
            ctx.R14 = 0x020622b7;
            Recomp.PushActiveCall(0x020622b6);
            FUN_020621C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020622b6)) return;
            resume_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020622a0, 5, true);
            ctx.R0 = 0u;
            // The word at +88 is cleared only after FUN_020621C8 has received the object.
            Memory.Write32(ctx.R4 + 88u, ctx.R0);
            var tmp47 = 1u;
            ctx.N = ((int)tmp47) < 0;
            ctx.Z = tmp47 == 0;
            ctx.R0 = tmp47;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205e4f8, true);
            ctx.R14 = 0x020622c1;
            Recomp.PushActiveCall(0x020622c0);
            FUN_0205E4F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020622c0)) return;
            resume_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020622c0, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020622d8);
            ctx.R1 = 0x0219c078;
            ctx.R0 = 0x1u;
            // Read-modify-write that sets bit 0 of the word at 0x0219c078+0x74 and keeps its other
            // bits. For example, 0x00000006 becomes 0x00000007. It runs both after the teardown
            // and on the early path where the object was 0.
            ctx.R2 = Loads.Word(ctx.R1 + 0x74);
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write32(ctx.R1 + 0x74, ctx.R0);
            var tmp4d = 0u;
            ctx.N = ((int)tmp4d) < 0;
            ctx.Z = tmp4d == 0;
            ctx.R0 = tmp4d;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020281f0, false);
            ctx.R14 = 0x020622d1;
            Recomp.PushActiveCall(0x020622d0);
            FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020622d0)) return;
            resume_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020622c0, 3, true);
            // FUN_020281F0 returns an object in R0. Its table entry at +12 is called with that
            // same object still in R0.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            var tmp55 = ctx.R1;
            ctx.R14 = 0x020622d7;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp55, (tmp55 & 1u) != 0);
            ctx.R14 = 0x020622d7;
            Recomp.LookupFunc(tmp55)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020622d6)) return;
            resume_8:
            FUN_02062280_post:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020622c0, 1, true);
            var tmp57 = ctx.R13;
            var tmp58 = tmp57;
            ctx.R4 = Memory.Read32(tmp58);
            var tmp5a = Memory.Read32(tmp58 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp58, 2, false);
            ctx.R13 = tmp57 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp5a, (tmp5a & 1u) != 0);
            // A popped address that differs from the entry R14 means the stack was changed. Known
            // in-body return addresses resume at their labels.
            if ((tmp5a & ~1u) != ret)
            {
                switch (tmp5a & ~1u)
                {
                    case 0x02062290:
                        goto resume_0;
                    case 0x0206229a:
                        goto resume_1;
                    case 0x0206229e:
                        goto resume_2;
                    case 0x020622aa:
                        goto resume_3;
                    case 0x020622ae:
                        goto resume_4;
                    case 0x020622c0:
                        goto resume_6;
                    case 0x020622d6:
                        goto resume_8;
                }
                // Unsigned subtraction folds the bounds into one test: it is true only for
                // 0x02062282 through 0x020622DB, that is inside this routine's body but not at a
                // label. Addresses below 0x02062282 wrap to large values and fail the test.
                if ((tmp5a & ~1u) - 0x02062282 < 90u) {
                    throw Recomp.JumpError("FUN_02062280", 0x020622d6, tmp5a);
                }
                // Addresses outside the body are run through IndirectJump. TailJump then gets the
                // R14 captured before that jump and this method's expected return address.
                var tmpb6 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp5a);
                Recomp.TailJump(ctx, tmpb6, ret);
            }
            // Bit 5 (T) of CPSR is replaced by bit 0 of the return address; all other bits are
            // kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp5a & 1u) << 5), 0xff);
        }

        /// <summary>
        /// Keeps its argument in R4. If the object at 0x0219c078+88 exists, it calls table slot +20
        /// with the object and the argument. It then checks the object at 0x0219c0f8+56 and bit 1
        /// of its halfword at offset 460; if either is zero, it returns. Otherwise a nonzero
        /// argument leads to FUN_02033A48(object, 3), and a zero argument leads to the object's
        /// slot +24.
        /// </summary>
        public static void FUN_020622DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020622dc);
            var ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020622f0)) goto resume_0;
                if (Recomp.TakePendingResume(0x0206230e)) goto resume_1;
                if (Recomp.TakePendingResume(0x02062310)) goto resume_2;
                if (Recomp.TakePendingResume(0x02062316)) goto resume_3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020622c0, 2, true) + CPUTiming.FetchCycles(0x020622e0, 4, true);
            Recomp.NoteBlock(ctx, 0x020622dc);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020622dc);
            }
            var tmp02 = ctx.R13;
            var tmp03 = tmp02 - 8u;
            Memory.Write32(tmp03, ctx.R4);
            Memory.Write32(tmp03 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp03, 2, true);
            ctx.R13 = tmp02 - 8u;
            // R4 must hold the argument across the calls below, which is why R4 is saved in the
            // prologue.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02062318);
            ctx.R0 = 0x0219c078;
            ctx.R0 = Loads.Word(ctx.R0 + 88u);
            var tmp0b = ctx.R0;
            var tmp0c = 0u;
            var tmp0d = tmp0b - tmp0c;
            ctx.Z = tmp0d == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020622f0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020622e0, 4, true);
                // R2 is loaded with the table pointer first, so that R1 can receive the argument
                // before the slot +20 address is fetched from that table.
                ctx.R2 = Loads.Word(ctx.R0);
                var tmp13 = ctx.R4;
                var tmp14 = 0u;
                // Adding zero copies the argument into R1 and sets N and Z from it. The carry
                // computed here is always clear.
                var tmp15 = tmp13 + tmp14;
                ctx.N = ((int)tmp15) < 0;
                ctx.Z = tmp15 == 0;
                ctx.C = tmp15 < tmp13;
                ctx.V = (int)((tmp13 ^ tmp15) & (tmp14 ^ tmp15)) < 0;
                ctx.R1 = tmp15;
                ctx.R2 = Loads.Word(ctx.R2 + 20u);
                var tmp20 = ctx.R2;
                ctx.R14 = 0x020622f1;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp20, (tmp20 & 1u) != 0);
                ctx.R14 = 0x020622f1;
                Recomp.LookupFunc(tmp20)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020622f0)) return;
            }
            resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020622e0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206231c);
            // A second fixed base. Its word at +56 is the object tested below, and it stays in R0
            // for both calls that follow.
            ctx.R0 = 0x0219c0f8;
            ctx.R0 = Loads.Word(ctx.R0 + 56u);
            var tmp25 = ctx.R0;
            var tmp26 = 0u;
            var tmp27 = tmp25 - tmp26;
            ctx.N = ((int)tmp27) < 0;
            ctx.Z = tmp27 == 0;
            ctx.C = tmp25 >= tmp26;
            ctx.V = (int)((tmp25 ^ tmp26) & (tmp25 ^ tmp27)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02062316, true);
                goto resume_3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020622e0, 4, true) + CPUTiming.FetchCycles(0x02062300, 2, true);
            // Offset 0x73 << 2 = 0x1CC = 460 bytes, used to read a halfword from the object.
            ctx.R1 = 0x73u;
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
            // Shifting left 30 and then right 31 isolates bit 1 of the halfword. For 0x0002:
            // 0x0002 << 30 = 0x80000000, then >> 31 = 1, so execution continues. For 0x0001 the
            // result is 0, and the routine returns.
            ctx.R1 = ctx.R1 << 30;
            var tmp30 = ctx.R1 >> 31;
            ctx.N = ((int)tmp30) < 0;
            ctx.Z = tmp30 == 0;
            ctx.C = (ctx.R1 & 0x40000000) != 0;
            ctx.R1 = tmp30;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02062316, true);
                goto resume_3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062300, 2, true);
            // The saved argument picks the branch. A zero argument goes to the slot +24 call at
            // resume_2, and a nonzero one calls FUN_02033A48.
            var tmp33 = ctx.R4;
            var tmp34 = 0u;
            var tmp35 = tmp33 - tmp34;
            ctx.N = ((int)tmp35) < 0;
            ctx.Z = tmp35 == 0;
            ctx.C = tmp33 >= tmp34;
            ctx.V = (int)((tmp33 ^ tmp34) & (tmp33 ^ tmp35)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02062310, true);
                goto resume_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062300, 3, true);
            var tmp38 = 3u;
            ctx.N = ((int)tmp38) < 0;
            ctx.Z = tmp38 == 0;
            ctx.R1 = tmp38;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033a48, true);
            ctx.R14 = 0x0206230f;
            Recomp.PushActiveCall(0x0206230e);
            FUN_02033A48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206230e)) return;
            // Epilogue for the FUN_02033A48 branch. It returns without ever reaching resume_2.
            resume_1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02062300, 1, true);
            var tmp3d = ctx.R13;
            var tmp3e = tmp3d;
            ctx.R4 = Memory.Read32(tmp3e);
            var tmp40 = Memory.Read32(tmp3e + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp3e, 2, false);
            ctx.R13 = tmp3d + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp40, (tmp40 & 1u) != 0);
            if ((tmp40 & ~1u) != ret)
            {
                switch (tmp40 & ~1u)
                {
                    case 0x020622f0:
                        goto resume_0;
                    case 0x02062310:
                        goto resume_2;
                    case 0x02062316:
                        goto resume_3;
                }
                // 0x020622DE + 66 = 0x02062320, so this throws for any in-body address from
                // 0x020622DE through 0x0206231F that has no label.
                if ((tmp40 & ~1u) - 0x020622de < 66u) {
                    throw Recomp.JumpError("FUN_020622DC", 0x0206230e, tmp40);
                }
                var tmp43 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp40);
                Recomp.TailJump(ctx, tmp43, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp40 & 1u) << 5), 0xff);
            return;
            // Reached only by the zero-argument branch or a redirected return. R0 must still hold
            // the object from 0x0219c0f8+56, whose table entry at +24 is called.
            resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062300, 3, true);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 24u);
            var tmp46 = ctx.R1;
            ctx.R14 = 0x02062317;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp46, (tmp46 & 1u) != 0);
            ctx.R14 = 0x02062317;
            Recomp.LookupFunc(tmp46)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02062316)) return;
            resume_3:
            FUN_020622DC_post:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02062300, 1, true);
            var tmp48 = ctx.R13;
            var tmp49 = tmp48;
            ctx.R4 = Memory.Read32(tmp49);
            var tmp4b = Memory.Read32(tmp49 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp49, 2, false);
            ctx.R13 = tmp48 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp4b, (tmp4b & 1u) != 0);
            if ((tmp4b & ~1u) != ret)
            {
                switch (tmp4b & ~1u)
                {
                    case 0x020622f0:
                        goto resume_0;
                    case 0x02062310:
                        goto resume_2;
                    case 0x02062316:
                        goto resume_3;
                }
                if ((tmp4b & ~1u) - 0x020622de < 66u) {
                    throw Recomp.JumpError("FUN_020622DC", 0x02062316, tmp4b);
                }
                var tmp4d = ctx.R14;
                Recomp.IndirectJump(ctx, tmp4b);
                Recomp.TailJump(ctx, tmp4d, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp4b & 1u) << 5), 0xff);
        }
    }
}
