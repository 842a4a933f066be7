/*
 * Three routines run guest ARM9 code against the emulated context ctx. Each one saves registers on
 * the emulated stack, works on a structure reached through R0 or through a fixed address, and
 * calls other routines. It then pops the saved return address and returns through it. Registers,
 * flags, Memory and Scheduler.Cycles are shared state, so cycles are charged per block and events
 * are checked once at entry. Each direct call is tagged with a key: a pending resume with that key
 * jumps to the label after the call, and an unwinding that cannot resume there returns at once.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

#pragma warning disable

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Saves R4 and LR and keeps the incoming R0 in R4. It stores the constant 0x021130D8 into
        /// the first word at R4, then makes four calls whose R0 is the word at R4+32, the word at
        /// R4+28, R4+4, and R4 itself. It returns with R0 equal to the entry R0.
        /// </summary>
        public static void FUN_020D2130(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(34414896u);
            // Bit 0 of a return address only selects Thumb state, so it is cleared here and on
            // each popped address before comparing; for example 34414911 and 34414910 compare
            // equal.
            uint __entry_lr_clean = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, the first matching key jumps past the prologue to the
            // label after that call. The keys are the same values passed to PushActiveCall and
            // TryResumeAt below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34414910u)) goto L0;
                if (Recomp.TakePendingResume(34414916u)) goto L1;
                if (Recomp.TakePendingResume(34414922u)) goto L2;
                if (Recomp.TakePendingResume(34414928u)) goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34414880u, 7, true);
            Recomp.NoteBlock(ctx, 34414896u);
            // Events are checked only here at entry, not between the later blocks.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34414896u);
            uint sp = ctx.R13;
            // R4 goes to SP-8 and LR to SP-4, and SP is lowered only after both writes, matching a
            // full-descending push.
            uint addr0 = sp - 8u;
            Memory.Write32(addr0, ctx.R4);
            Memory.Write32(addr0 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 2, true);
            ctx.R13 = sp - 8u;
            uint v3 = ctx.R0;
            uint v4 = 0u;
            // Adding 0 copies R0 into R4 while setting flags. The result equals the input, so C
            // and V come out false and only N and Z reflect the value; for example R0 = 0 sets Z.
            uint v5 = v3 + v4;
            ctx.N = (int)v5 < 0;
            ctx.Z = (v5) == 0u;
            ctx.C = (v5 < v3);
            ctx.V = (int)(((v3 ^ v5) & (v4 ^ v5))) < 0;
            ctx.R4 = v5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34414932u);
            ctx.R0 = 0x021130D8u;
            Memory.Write32(ctx.R4, ctx.R0);
            // R4 holds the structure pointer across all four calls and is restored from the stack
            // only at exit.
            ctx.R0 = Loads.Word(ctx.R4 + 32);
            Scheduler.Cycles += CPUTiming.JumpCycles(33748660u, true);
            // LR is the call key plus 1, marking a Thumb return, while the key itself tags this
            // call site for resume and unwinding.
            ctx.R14 = 34414911u;
            Recomp.PushActiveCall(34414910u);
            Funcs.FUN_0202F6B4(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this call site, the method returns
            // at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414910u)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414880u, 1, true) + CPUTiming.FetchCycles(34414912u, 2, true);
            ctx.R0 = Loads.Word(ctx.R4 + 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(33747984u, true);
            ctx.R14 = 34414917u;
            Recomp.PushActiveCall(34414916u);
            Funcs.FUN_0202F410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414916u)) return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414912u, 3, true);
            uint a5 = ctx.R4;
            uint a6 = 4u;
            uint a7 = a5 + a6;
            ctx.N = (int)a7 < 0;
            ctx.Z = (a7) == 0u;
            ctx.C = (a7 < a5);
            ctx.V = (int)(((a5 ^ a7) & (a6 ^ a7))) < 0;
            ctx.R0 = a7;
            Scheduler.Cycles += CPUTiming.JumpCycles(33698072u, true);
            ctx.R14 = 34414923u;
            Recomp.PushActiveCall(34414922u);
            Funcs.FUN_02023118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414922u)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414912u, 3, true);
            uint a8 = ctx.R4;
            uint a9 = 0u;
            uint aa = a8 + a9;
            ctx.N = (int)aa < 0;
            ctx.Z = (aa) == 0u;
            ctx.C = (aa < a8);
            ctx.V = (int)(((a8 ^ aa) & (a9 ^ aa))) < 0;
            ctx.R0 = aa;
            Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true);
            ctx.R14 = 34414929u;
            Recomp.PushActiveCall(34414928u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414928u)) return;
        L3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34414912u, 2, true);
            uint ab = ctx.R4;
            uint ac = 0u;
            uint ad = ab + ac;
            ctx.N = (int)ad < 0;
            ctx.Z = (ad) == 0u;
            ctx.C = (ad < ab);
            ctx.V = (int)(((ab ^ ad) & (ac ^ ad))) < 0;
            // R0 is set back to the structure pointer before the frame is popped, so the caller
            // receives it as the result.
            ctx.R0 = ad;
            uint ae = ctx.R13;
            uint af = ae;
            ctx.R4 = Memory.Read32(af + 0);
            // The popped return address stays in a local and is used only for the checks below and
            // the T bit.
            uint ag = Memory.Read32(af + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(af, 2, false);
            ctx.R13 = ae + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ag, (ag & 1u) != 0u);
            // When the popped address differs from the entry LR, targets inside this routine are
            // refused. Other targets run through IndirectJump, then TailJump with the current LR
            // and the entry LR.
            if ((ag & 0xFFFFFFFEu) != __entry_lr_clean)
            {
                uint x = ag & 0xFFFFFFFEu;
                // Testing x >= start first keeps the unsigned subtraction from wrapping. For
                // example, x = 34414910 gives 12 < 38 and throws, while x = 34414896 fails the
                // first test.
                if (x >= 34414898u && x - 34414898u < 38u)
                    throw Recomp.JumpError("FUN_020D2130", 34414930u, ag);
                uint ah = ctx.R14;
                Recomp.IndirectJump(ctx, ag);
                Recomp.TailJump(ctx, ah, __entry_lr_clean);
            }
            // Bit 5 (the T bit) of CPSR is set from bit 0 of the return address, so the processor
            // state matches the return target.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ag & 1u) << 5), 255);
        }

        /// <summary>
        /// Saves R1 to R5 and LR, keeping R0 in R5 and R1 in R4. It calls FUN_0202FDF4 with the
        /// word at R5+36 plus 24. It then calls FUN_020302FC with that sum again, the entry R1, R2
        /// = 0, R3 = 4096 and two stack words 0 and 1.
        /// </summary>
        public static void FUN_020D2158(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(34414936u);
            uint __entry_lr_clean = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34414950u)) goto L0;
                if (Recomp.TakePendingResume(34414970u)) goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34414912u, 4, true) + CPUTiming.FetchCycles(34414944u, 3, true);
            Recomp.NoteBlock(ctx, 34414936u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34414936u);
            uint sp = ctx.R13;
            uint addr0 = sp - 24u;
            Memory.Write32(addr0, ctx.R1);
            Memory.Write32(addr0 + 4u, ctx.R2);
            Memory.Write32(addr0 + 8u, ctx.R3);
            Memory.Write32(addr0 + 12u, ctx.R4);
            Memory.Write32(addr0 + 16u, ctx.R5);
            Memory.Write32(addr0 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 6, true);
            ctx.R13 = sp - 24u;
            // R5 and R4 are saved registers, so the object pointer and the second argument survive
            // the first call; the word at R5+36 is loaded again afterwards.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 36);
            ctx.R4 = ctx.R1;
            uint v3 = ctx.R0;
            uint v4 = 24u;
            uint v5 = v3 + v4;
            ctx.N = (int)v5 < 0;
            ctx.Z = (v5) == 0u;
            ctx.C = (v5 < v3);
            ctx.V = (int)(((v3 ^ v5) & (v4 ^ v5))) < 0;
            ctx.R0 = v5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33750516u, true);
            ctx.R14 = 34414951u;
            Recomp.PushActiveCall(34414950u);
            Funcs.FUN_0202FDF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414950u)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414944u, 10, true);
            ctx.R2 = 0u;
            // SP and SP+4 are the slots holding the saved R1 and R2, so they now carry 0 and 1 as
            // stack arguments. The epilogue reloads R1 and R2 from these slots rather than
            // recovering their entry values.
            Memory.Write32(ctx.R13, ctx.R2);
            ctx.R3 = 1u;
            Memory.Write32(ctx.R13 + 4u, ctx.R3);
            ctx.R0 = Loads.Word(ctx.R5 + 36);
            ctx.R1 = ctx.R4;
            uint a7 = ctx.R0;
            uint a8 = 24u;
            uint a9 = a7 + a8;
            // Only V is taken from this add; the shift below sets N, Z and C.
            ctx.V = (int)(((a7 ^ a9) & (a8 ^ a9))) < 0;
            ctx.R0 = a9;
            // A shift left by 12 turns 1 into 4096. The carry is the last bit shifted out, bit 20
            // of the old value, which is 0 for 1, so C is clear.
            uint ac = ctx.R3 << 12;
            ctx.N = (int)ac < 0;
            ctx.Z = (ac) == 0u;
            ctx.C = (ctx.R3 & 0x100000u) != 0u;
            ctx.R3 = ac;
            Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
            ctx.R14 = 34414971u;
            Recomp.PushActiveCall(34414970u);
            Funcs.FUN_020302FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414970u)) return;
        L1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34414944u, 1, true);
            uint ad = ctx.R13;
            uint ae = ad;
            ctx.R1 = Memory.Read32(ae + 0);
            ctx.R2 = Memory.Read32(ae + 4);
            ctx.R3 = Memory.Read32(ae + 8);
            ctx.R4 = Memory.Read32(ae + 12);
            ctx.R5 = Memory.Read32(ae + 16);
            uint af = Memory.Read32(ae + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ae, 6, false);
            ctx.R13 = ad + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(af, (af & 1u) != 0u);
            if ((af & 0xFFFFFFFEu) != __entry_lr_clean)
            {
                uint x = af & 0xFFFFFFFEu;
                // Addresses from 34414938 up to 34 bytes beyond fall inside this routine and raise
                // JumpError.
                if (x >= 34414938u && x - 34414938u < 34u)
                    throw Recomp.JumpError("FUN_020D2158", 34414970u, af);
                uint ag = ctx.R14;
                Recomp.IndirectJump(ctx, af);
                Recomp.TailJump(ctx, ag, __entry_lr_clean);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((af & 1u) << 5), 255);
        }

        /// <summary>
        /// Reads a pointer from the word at 0x0227AD78+28 and returns at once if it is zero.
        /// Otherwise R0 selects the action: 0 makes an indirect call through the pointed-to
        /// structure, 1 runs a three-call sequence, and any other value returns with no call.
        /// </summary>
        public static void FUN_020D217C(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(34414972u);
            uint __entry_lr_clean = ctx.R14 & 0xFFFFFFFEu;
            // Holds the last popped return address so that Done can set the T bit from it; each
            // path reaching Done assigns it first.
            uint __exit_pc;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34414992u)) goto L0;
                if (Recomp.TakePendingResume(34415000u)) goto L1;
                if (Recomp.TakePendingResume(34415002u)) goto L2;
                if (Recomp.TakePendingResume(34415010u)) goto L3;
                if (Recomp.TakePendingResume(34415018u)) goto L4;
                if (Recomp.TakePendingResume(34415026u)) goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34414944u, 2, true) + CPUTiming.FetchCycles(34414976u, 3, true);
            Recomp.NoteBlock(ctx, 34414972u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34414972u);
            uint local0 = ctx.R13;
            uint addr0 = local0 - 8u;
            Memory.Write32(addr0, ctx.R4);
            Memory.Write32(addr0 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 2, true);
            ctx.R13 = local0 - 8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34415028u);
            ctx.R4 = 0x0227AD78u;
            // R1 carries this pointer into both L0 and L2, which read the word at R1+36 from it.
            ctx.R1 = Loads.Word(ctx.R4 + 28);
            uint v2 = ctx.R1;
            uint v3 = 0u;
            uint v4 = v2 - v3;
            ctx.N = (int)v4 < 0;
            ctx.Z = (v4) == 0u;
            ctx.C = (v2 >= v3);
            ctx.V = (int)(((v2 ^ v3) & (v2 ^ v4))) < 0;
            // Comparing by subtracting 0 sets Z only when R1 is 0, and C is always set because any
            // unsigned value is >= 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34415026u, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34414976u, 2, true);
            uint a5 = ctx.R0;
            uint a6 = 0u;
            uint a7 = a5 - a6;
            ctx.N = (int)a7 < 0;
            ctx.Z = (a7) == 0u;
            ctx.C = (a5 >= a6);
            ctx.V = (int)(((a5 ^ a6) & (a5 ^ a7))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34414992u, true);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34414976u, 2, true);
            uint a8 = ctx.R0;
            uint a9 = 1u;
            uint aa = a8 - a9;
            ctx.N = (int)aa < 0;
            ctx.Z = (aa) == 0u;
            ctx.C = (a8 >= a9);
            ctx.V = (int)(((a8 ^ a9) & (a8 ^ aa))) < 0;
            // R0 = 1 gives 1 - 1 = 0, so Z is set and control goes to L2; R0 = 2 gives 1 and falls
            // through to the plain return.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34415002u, true);
                goto L2;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34414976u, 1, true);
            uint ac = ctx.R13;
            uint ad = ac;
            ctx.R4 = Memory.Read32(ad + 0);
            uint ae = Memory.Read32(ad + 4);
            __exit_pc = ae;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ad, 2, false);
            ctx.R13 = ac + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ae, (ae & 1u) != 0u);
            uint af;
            // A popped address that differs from the entry LR but equals one of this routine's
            // label addresses is followed inside the method. Other addresses in the routine's
            // 58-byte range throw, and addresses outside it go through IndirectJump and TailJump.
            if ((ae & 0xFFFFFFFEu) != __entry_lr_clean)
            {
                uint x = ae & 0xFFFFFFFEu;
                if (x == 34414992u)
                    goto L0;
                if (x == 34415000u)
                    goto L1;
                if (x == 34415002u)
                    goto L2;
                if (x == 34415026u)
                    goto L5;
                if (x >= 34414974u && x - 34414974u < 58u)
                    throw Recomp.JumpError("FUN_020D217C", 34414990u, ae);
                af = ctx.R14;
                Recomp.IndirectJump(ctx, ae);
                Recomp.TailJump(ctx, af, __entry_lr_clean);
            }
            goto Done;

        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414976u, 4, true);
            // Three loads find the target: the word at R1+36 becomes R0, its first word is a table
            // address, and the word at offset 24 of that table is the function pointer.
            ctx.R0 = Loads.Word(ctx.R1 + 36);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 24);
            uint ag = ctx.R1;
            ctx.R14 = 34415001u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ag, (ag & 1u) != 0u);
            ctx.R14 = 34415001u;
            // The target is resolved at run time by LookupFunc and receives R0 as its argument. An
            // unwind is resolved against key 34415000, the address that the label checks map to
            // L1.
            Recomp.LookupFunc(ag)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34415000u)) return;

        L1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34414976u, 1, true);
            uint al = ctx.R13;
            uint am = al;
            ctx.R4 = Memory.Read32(am + 0);
            uint an = Memory.Read32(am + 4);
            __exit_pc = an;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(am, 2, false);
            ctx.R13 = al + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(an, (an & 1u) != 0u);
            if ((an & 0xFFFFFFFEu) != __entry_lr_clean)
            {
                uint x = an & 0xFFFFFFFEu;
                if (x == 34414992u)
                    goto L0;
                if (x == 34415000u)
                    goto L1;
                if (x == 34415002u)
                    goto L2;
                if (x == 34415026u)
                    goto L5;
                if (x >= 34414974u && x - 34414974u < 58u)
                    throw Recomp.JumpError("FUN_020D217C", 34415000u, an);
                uint ao = ctx.R14;
                Recomp.IndirectJump(ctx, an);
                Recomp.TailJump(ctx, ao, __entry_lr_clean);
            }
            goto Done;

        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414976u, 3, true) + CPUTiming.FetchCycles(34415008u, 1, true);
            ctx.R0 = Loads.Word(ctx.R1 + 36);
            // R1 = 3 sets N and Z from the move; R0 comes from the same pointer that L0 uses.
            uint ap = 3u;
            ctx.N = (int)ap < 0;
            ctx.Z = ap == 0u;
            ctx.R1 = ap;
            Scheduler.Cycles += CPUTiming.JumpCycles(33765960u, true);
            ctx.R14 = 34415011u;
            Recomp.PushActiveCall(34415010u);
            Funcs.FUN_02033A48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34415010u)) return;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34415008u, 4, true);
            // R1 was replaced by 3 and the call may change it, so the pointer is reloaded from the
            // word at R4+28 into R4. R4 still holds 0x0227AD78 at this point, and the pointer then
            // stays in R4 for the last call.
            ctx.R4 = Loads.Word(ctx.R4 + 28);
            ctx.R0 = Loads.Word(ctx.R4 + 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(33747932u, true);
            ctx.R14 = 34415019u;
            Recomp.PushActiveCall(34415018u);
            Funcs.FUN_0202F3DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34415018u)) return;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34415008u, 4, true);
            uint ar = ctx.R4;
            uint as_ = 4u;
            // R0 = pointer + 4 and R1 = 1. C and V come from the add while N and Z come from the
            // move of 1, so Z ends clear.
            uint at = ar + as_;
            ctx.C = (at < ar);
            ctx.V = (int)(((ar ^ at) & (as_ ^ at))) < 0;
            ctx.R0 = at;
            uint av = 1u;
            ctx.N = (int)av < 0;
            ctx.Z = av == 0u;
            ctx.R1 = av;
            Scheduler.Cycles += CPUTiming.JumpCycles(33765876u, true);
            ctx.R14 = 34415027u;
            Recomp.PushActiveCall(34415026u);
            Funcs.FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34415026u)) return;
        L5:
            do
            {
                // Each pass restores R4 and raises SP by 8. The loop repeats only when the popped
                // address is the L5 address itself, which pops another frame.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34415008u, 1, true);
                uint aw = ctx.R13;
                uint ax = aw;
                ctx.R4 = Memory.Read32(ax + 0);
                uint ay = Memory.Read32(ax + 4);
                __exit_pc = ay;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ax, 2, false);
                ctx.R13 = aw + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(ay, (ay & 1u) != 0u);
                if ((ay & 0xFFFFFFFEu) == __entry_lr_clean)
                    goto Done;
                uint x = ay & 0xFFFFFFFEu;
                if (x == 34414992u)
                    goto L0;
                if (x == 34415000u)
                    goto L1;
                if (x == 34415002u)
                    goto L2;
                if (x == 34415026u)
                    continue;
                if (x >= 34414974u && x - 34414974u < 58u)
                    throw Recomp.JumpError("FUN_020D217C", 34415026u, ay);
                uint az = ctx.R14;
                Recomp.IndirectJump(ctx, ay);
                Recomp.TailJump(ctx, az, __entry_lr_clean);
                // After the tail jump the loop ends, and Done sets the T bit from the popped
                // address.
                break;
            } while (true);
        Done:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((__exit_pc & 1u) << 5), 255);
        }
    }
}
