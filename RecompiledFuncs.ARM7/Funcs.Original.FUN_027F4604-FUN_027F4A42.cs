using System;
using LibRecomp;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Loads;
using Mem = NTRModern.ARM7.Memory;
using Sched = NTRModern.ARM7.Scheduler;
using Recomp = LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // --- recompiler-asserted 'pure callee' property -----------------
            // FUN_027F4604 calls only FUN_027ECB04, FUN_027EC764, FUN_027EE6B0, FUN_027F17E0, FUN_027EAFF8, FUN_037F9104, FUN_027EABCC and can ONLY end in a pop {registers,pc} (no direct
            // tail branch). Therefore a call to it either eventually RETURNS — the caller must resume
            // at the instruction after the call — or the whole guest program has exited (guarded by
            // !Recomp.IsUnwinding after every call). The latter is the ONLY case where this function
            // unwinds, and it already executed a full pop of its frame first, so the caller would not
            // restore its own callee-saved registers; skipping restoration there is invisible.
            public static void FUN_027F4604(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027f4604);
                // Captures the caller's return address with bit 0 cleared; the final pop compares
                // its target against this to tell a plain return from a jump elsewhere.
                uint _pop = ctx.R14 & ~1u;   // bits[0&1], cond[], pop{r3, r4, r5, pc}
                // -- pending resume logic --
                if (Recomp.HasPendingResume)
                {
                    // On re-entry after an unwind, these checks jump straight to the label after
                    // the interrupted call. The ordinary body, including the push, is skipped,
                    // because the frame is already on the emulated stack.
                    if (Recomp.TakePendingResume(0x027f4638)) goto l027f4638;
                    if (Recomp.TakePendingResume(0x027f4640)) goto l027f4640;
                    if (Recomp.TakePendingResume(0x027f4658)) goto l027f4658;
                    if (Recomp.TakePendingResume(0x027f4664)) goto l027f4664;
                    if (Recomp.TakePendingResume(0x027f466c)) goto l027f466c;
                    if (Recomp.TakePendingResume(0x027f4670)) goto l027f4670;
                    if (Recomp.TakePendingResume(0x027f4688)) goto l027f4688;
                    if (Recomp.TakePendingResume(0x027f4698)) goto l027f4698;
                    if (Recomp.TakePendingResume(0x027f469c)) goto l027f469c;
                    if (Recomp.TakePendingResume(0x027f46a8)) goto l027f46a8;
                }
                // -- function body --
                Sched.Cycles += 58;
                Recomp.NoteBlock(ctx, 0x027f4604);
                // Pending scheduler events are serviced once this block's cycles are counted,
                // before any guest state changes.
                if (Sched.Cycles >= Sched.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027f4604);
                // push {r3, r4, r5, lr}
                uint sp = ctx.R13;
                // The frame is written from the lowest address upward, with R3 at sp-16 and LR at
                // sp-4. Example: sp = 0x0380FF00 puts R3 at 0x0380FEF0 and LR at 0x0380FEFC.
                uint ea = sp - 16;
                Mem.Write32(ea, ctx.R3);
                Mem.Write32(ea + 4, ctx.R4);
                Mem.Write32(ea + 8, ctx.R5);
                Mem.Write32(ea + 12, ctx.R14);
                // Discounts the cycle cost of the sequential accesses in a multi-register store.
                Sched.Cycles -= SequentialSaving(ea, 4);
                // SP is lowered only after all four stores, matching the full-descending stack the
                // pop below unwinds.
                ctx.R13 = sp - 16;
                // load: ldr ctx.R1, [0x027f46b0]
                ctx.R1 = Word(0x027f46b0);
                // mov ctx.R4, ctx.R0
                ctx.R4 = ctx.R0;
                // load: ldr ctx.R0, [ctx.R1]
                ctx.R0 = Word(ctx.R1);
                // load: ldrh ctx.R5, [ctx.R4, #2]
                ctx.R5 = Halfword(ctx.R4 + 2);
                // add ctx.R1, ctx.R0, #0x344
                ctx.R1 = ctx.R0 + 0x344;
                // load: ldrh ctx.R0, [ctx.R1, #0xc]
                ctx.R0 = Halfword(ctx.R1 + 0xc);
                // cmp ctx.R0, #1
                ctx.N = ((int)(ctx.R0 - 1)) < 0; ctx.Z = (ctx.R0 - 1) == 0; ctx.C = ctx.R0 >= 1; ctx.V = ((int)((ctx.R0 ^ 1) & (ctx.R0 ^ (ctx.R0 - 1)))) < 0;
                if(ctx.Z){ Sched.Cycles += 22; }
                else
                {
                Sched.Cycles += 12;
                // cmp ctx.R0, #2
                ctx.N = ((int)(ctx.R0 - 2)) < 0; ctx.Z = (ctx.R0 - 2) == 0; ctx.C = ctx.R0 >= 2; ctx.V = ((int)((ctx.R0 ^ 2) & (ctx.R0 ^ (ctx.R0 - 2)))) < 0;
                // The compare with 3 runs only when R0 is not 2, so Z ends up set for both 2 and
                // 3. Both values branch to l027f4670; R0 == 1 falls into l027f4638; every other
                // value goes to the exit.
                if(!ctx.Z) {
                // cmp ctx.R0, #3
                ctx.N = ((int)(ctx.R0 - 3)) < 0; ctx.Z = (ctx.R0 - 3) == 0; ctx.C = ctx.R0 >= 3; ctx.V = ((int)((ctx.R0 ^ 3) & (ctx.R0 ^ (ctx.R0 - 3)))) < 0;
                }
                if(ctx.Z){ Sched.Cycles += 22; goto l027f4670; }
                // The not-taken conditional branch costs 4 cycles, and the unconditional branch to
                // the exit costs 22.
                Sched.Cycles += 4;
                Sched.Cycles += 22;
                goto l027f46a8;
                }
        l027f4638:;
                Sched.Cycles += 8;
                // mov ctx.R0, ctx.R5
                ctx.R0 = ctx.R5;
                // bl 0x027ecb04
                Sched.Cycles += 22;
                ctx.R14 = 0x027f4640;
                Recomp.PushActiveCall(0x027f4640);
                Funcs.FUN_027ECB04(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at the instruction after this
                // call, this frame is abandoned. If it can resume, execution falls into the label
                // below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f4640)) return;
        l027f4640:;
                Sched.Cycles += 8;
                // cmp ctx.R0, #0x20
                ctx.N = ((int)(ctx.R0 - 0x20)) < 0; ctx.Z = (ctx.R0 - 0x20) == 0; ctx.C = ctx.R0 >= 0x20; ctx.V = ((int)((ctx.R0 ^ 0x20) & (ctx.R0 ^ (ctx.R0 - 0x20)))) < 0;
                // Unsigned compare: values up to and including 0x20 exit. Only 0x21 and above
                // continue; for example, 0x20 exits and 0x21 proceeds.
                if(!ctx.C || ctx.Z) { Sched.Cycles += 22; goto l027f46a8; }
                Sched.Cycles += 16;
                // uxth ctx.R0, ctx.R5
                ctx.R0 = (ushort)(ctx.R5);
                // mov ctx.R1, #0x20
                ctx.R1 = 0x20;
                // bl 0x027ec764
                Sched.Cycles += 22;
                ctx.R14 = 0x027f4658;
                Recomp.PushActiveCall(0x027f4658);
                Funcs.FUN_027EC764(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f4658)) return;
        l027f4658:;
                Sched.Cycles += 14;
                // load: ldrh ctx.R1, [ctx.R4, #44]
                ctx.R1 = Halfword(ctx.R4 + 44);
                // add ctx.R0, ctx.R4, #30
                ctx.R0 = ctx.R4 + 30;
                // bl 0x027ee6b0
                Sched.Cycles += 22;
                ctx.R14 = 0x027f4664;
                Recomp.PushActiveCall(0x027f4664);
                Funcs.FUN_027EE6B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f4664)) return;
        l027f4664:;
                Sched.Cycles += 8;
                // mov ctx.R0, ctx.R5
                ctx.R0 = ctx.R5;
                // bl 0x027f17e0
                Sched.Cycles += 22;
                ctx.R14 = 0x027f466c;
                Recomp.PushActiveCall(0x027f466c);
                Funcs.FUN_027F17E0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f466c)) return;
        l027f466c:;
                Sched.Cycles += 4;
                Sched.Cycles += 22;
                goto l027f46a8;
        l027f4670:;
                // R1 must still hold the loaded base plus 0x344 from the entry block, because this
                // label reads through it.
                Sched.Cycles += 14;
                // load: ldrh ctx.R0, [ctx.R1, #8]
                ctx.R0 = Halfword(ctx.R1 + 8);
                // cmp ctx.R0, #0x20
                ctx.N = ((int)(ctx.R0 - 0x20)) < 0; ctx.Z = (ctx.R0 - 0x20) == 0; ctx.C = ctx.R0 >= 0x20; ctx.V = ((int)((ctx.R0 ^ 0x20) & (ctx.R0 ^ (ctx.R0 - 0x20)))) < 0;
                if(!ctx.C || ctx.Z) { Sched.Cycles += 22; goto l027f46a8; }
                Sched.Cycles += 12;
                // add ctx.R0, ctx.R4, #30
                ctx.R0 = ctx.R4 + 30;
                // add ctx.R1, ctx.R1, #130
                ctx.R1 = ctx.R1 + 130;
                // bl 0x027eaff8
                Sched.Cycles += 22;
                ctx.R14 = 0x027f4688;
                Recomp.PushActiveCall(0x027f4688);
                Funcs.FUN_027EAFF8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f4688)) return;
        l027f4688:;
                Sched.Cycles += 8;
                // cmp ctx.R0, #0
                ctx.N = ((int)(ctx.R0)) < 0; ctx.Z = (ctx.R0) == 0; ctx.C = ctx.R0 >= 0; ctx.V = false;
                // A zero result from FUN_027EAFF8 skips the remaining calls and goes straight to
                // the exit.
                if(ctx.Z){ Sched.Cycles += 22; goto l027f46a8; }
                Sched.Cycles += 8;
                // mov ctx.R0, #0x20
                ctx.R0 = 0x20;
                Sched.Cycles += 4;
                // bl 0x037f9104
                ctx.R14 = 0x027f4698;
                Recomp.PushActiveCall(0x027f4698);
                Funcs.FUN_037F9104(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f4698)) return;
        l027f4698:;
                Sched.Cycles += 4;
                // bl 0x027eabcc
                Sched.Cycles += 22;
                ctx.R14 = 0x027f469c;
                Recomp.PushActiveCall(0x027f469c);
                Funcs.FUN_027EABCC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f469c)) return;
        l027f469c:;
                Sched.Cycles += 14;
                // load: ldrh ctx.R1, [ctx.R4, #44]
                ctx.R1 = Halfword(ctx.R4 + 44);
                // add ctx.R0, ctx.R4, #30
                ctx.R0 = ctx.R4 + 30;
                // bl 0x027ee6b0
                Sched.Cycles += 22;
                ctx.R14 = 0x027f46a8;
                Recomp.PushActiveCall(0x027f46a8);
                Funcs.FUN_027EE6B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f46a8)) return;
        l027f46a8:;
                Sched.Cycles += 10;
                // pop {r3, r4, r5, pc}
                ea = ctx.R13;
                ctx.R3 = Mem.Read32(ea);
                ctx.R4 = Mem.Read32(ea + 4);
                ctx.R5 = Mem.Read32(ea + 8);
                // The saved PC slot is read into R14 and used as the jump target below.
                ctx.R14 = Mem.Read32(ea + 12);
                Sched.Cycles -= SequentialSaving(ea, 4);
                ctx.R13 = ea + 16;
                uint _poptgt = ctx.R14;
                Sched.Cycles += JumpCycles(_poptgt, (_poptgt & 1) != 0);
                // A popped target equal to the entry return address is an ordinary return to the
                // caller, so it leaves through lPopExit instead of the indirect-jump path.
                if ((_poptgt & ~1u) == _pop) goto lPopExit;
                // Popped targets that are labels inside this routine re-enter the body at that
                // label.
                switch (_poptgt & ~1u)
                {
                    case 0x027f4638: goto l027f4638;
                    case 0x027f4670: goto l027f4670;
                    case 0x027f46a8: goto l027f46a8;
                }
                // Any other target inside this routine's address range is not a known label, so it
                // cannot be entered here and is reported as a jump error.
                if ((_poptgt & ~1u) >= 0x027f4606 && (_poptgt & ~1u) <= 0x027f46af) throw Recomp.JumpError("FUN_027F4604", 0x027f46ac, _poptgt);
                uint _popLr = ctx.R14;
                // Targets outside the routine go through the generic indirect jump, then TailJump
                // settles the return against the entry address.
                Recomp.IndirectJump(ctx, _poptgt);
                Recomp.TailJump(ctx, _popLr, _pop);
        lPopExit:;
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb state flag;
                // 0xFFFFFFDF clears only that bit. Example: R14 = 0x027f0001 sets it, 0x027f0000
                // clears it.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            public static void FUN_027F46B4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027f46b4);
                uint _pop = ctx.R14 & ~1u;   // bits[0&1], cond[], pop{r3, r4, r5, r6, r7, r8, r9, r10, r11, pc}
                // -- function body --
                Sched.Cycles += 114;
                Recomp.NoteBlock(ctx, 0x027f46b4);
                if (Sched.Cycles >= Sched.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027f46b4);
                // push {r3, r4, r5, r6, r7, r8, r9, r10, r11, lr}
                uint sp = ctx.R13;
                uint ea = sp - 40;
                Mem.Write32(ea, ctx.R3);
                Mem.Write32(ea + 4, ctx.R4);
                Mem.Write32(ea + 8, ctx.R5);
                Mem.Write32(ea + 12, ctx.R6);
                Mem.Write32(ea + 16, ctx.R7);
                Mem.Write32(ea + 20, ctx.R8);
                Mem.Write32(ea + 24, ctx.R9);
                Mem.Write32(ea + 28, ctx.R10);
                Mem.Write32(ea + 32, ctx.R11);
                Mem.Write32(ea + 36, ctx.R14);
                Sched.Cycles -= SequentialSaving(ea, 10);
                ctx.R13 = sp - 40;
                // load: ldr ctx.R1, [0x027f49bc]
                ctx.R1 = Word(0x027f49bc);
                // mov ctx.R9, ctx.R0
                ctx.R9 = ctx.R0;
                // load: ldr ctx.R1, [ctx.R1]
                ctx.R1 = Word(ctx.R1);
                // load: ldrh ctx.R0, [ctx.R9, #12]
                ctx.R0 = Halfword(ctx.R9 + 12);
                // add ctx.R4, ctx.R1, #0x344
                ctx.R4 = ctx.R1 + 0x344;
                // tst ctx.R0, #0x800
                ctx.N = ((int)(ctx.R0 & 0x800)) < 0; ctx.Z = (ctx.R0 & 0x800) == 0; ctx.C = false;
                // Loads and conditional ALU ops below leave the flags alone, so Z from this tst
                // still governs the three conditional steps.
                if(!ctx.Z) {
                Sched.Cycles += 2;
                // load: ldrh ctx.R0, [ctx.R9, #10]
                ctx.R0 = Halfword(ctx.R9 + 10);
                }
                // load: ldrh ctx.R1, [ctx.R4, #0x7a]
                ctx.R1 = Halfword(ctx.R4 + 0x7a);
                if (!ctx.Z) {
                // orrne ctx.R0, ctx.R0, #1
                ctx.R0 = ctx.R0 | 1;
                }
                // When bit 0x800 of the halfword at R9+12 is set, the halfword at R9+10 is stored
                // back with bit 0 set.
                if (!ctx.Z) {
                // strhne ctx.R0, [ctx.R9, #10]
                Sched.Cycles += 14;
                Mem.Write16(ctx.R9 + 10, (ushort)(ctx.R0));
                }
                // load: ldr ctx.R0, [0x027f49c0]
                ctx.R0 = Word(0x027f49c0);
                // load: ldr ctx.R5, [ctx.R9]
                ctx.R5 = Word(ctx.R9);
                // load: ldrh ctx.R6, [ctx.R9, #8]
                ctx.R6 = Halfword(ctx.R9 + 8);
                // strh ctx.R1, [ctx.R9, #18]
                Mem.Write16(ctx.R9 + 18, (ushort)(ctx.R1));
                // sub ctx.R11, ctx.R0, #2
                ctx.R11 = ctx.R0 - 2;
                // add ctx.R10, ctx.R0, #1
                ctx.R10 = ctx.R0 + 1;
                // b 0x027f4930
                Sched.Cycles += 22;
                // Tail branch into FUN_027F4930. That routine relies on R4, R5, R6 and R9 set
                // here, and its pop of the same ten registers releases the frame pushed here.
                uint _tcl_027F46B4_in = ctx.R14;
                Funcs.FUN_027F4930(ctx);
                // TailJump receives the LR seen at the branch and the entry return address, so a
                // normal return ends here.
                Recomp.TailJump(ctx, _tcl_027F46B4_in, _pop);
                return;
            }
            public static void FUN_027F46FC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027f46fc);
                uint _pop = ctx.R14 & ~1u;   // bits[0&1], cond[], tail-b -> FUN_027F4A42
                // -- function body --
                Sched.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x027f46fc);
                if (Sched.Cycles >= Sched.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027f46fc);
                // mov r5, r0
                uint _rr = ctx.R0;
                ctx.N = (int)(_rr) < 0; ctx.Z = (_rr) == 0;
                ctx.R5 = _rr;
                Sched.Cycles += 18;
                // tail-call FUN_027F4A42
                uint _tcl_027F46FC = ctx.R14;
                Funcs.FUN_027F4A42(ctx);
                Recomp.TailJump(ctx, _tcl_027F46FC, _pop);
                return;
            }
            public static void FUN_027F4904(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027f4904);
                // -- function body --
                Sched.Cycles += 64;
                Recomp.NoteBlock(ctx, 0x027f4904);
                if (Sched.Cycles >= Sched.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027f4904);
                // load: ldrh ctx.R1, [ctx.R9, #24]
                ctx.R1 = Halfword(ctx.R9 + 24);
                // add ctx.R0, ctx.R7, #2
                ctx.R0 = ctx.R7 + 2;
                // add ctx.R2, ctx.R1, #1
                ctx.R2 = ctx.R1 + 1;
                // load: ldrh ctx.R1, [ctx.R9, #26]
                ctx.R1 = Halfword(ctx.R9 + 26);
                // lsl ctx.R0, ctx.R0, #0x10
                ctx.R0 = ctx.R0 << 0x10;
                // add ctx.R0, ctx.R1, ctx.R0, lsr #16
                ctx.R0 = ctx.R1 + (ctx.R0 >> 16);
                // strh ctx.R2, [ctx.R9, #24]
                Mem.Write16(ctx.R9 + 24, (ushort)(ctx.R2));
                // strh ctx.R0, [ctx.R9, #26]
                Mem.Write16(ctx.R9 + 26, (ushort)(ctx.R0));
                // fall through to 0x27f4924
                Funcs.FUN_027F4924(ctx);
                return;
            }
            public static void FUN_027F4924(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027f4924);
                // -- function body --
                Sched.Cycles += 12;
                Recomp.NoteBlock(ctx, 0x027f4924);
                if (Sched.Cycles >= Sched.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027f4924);
                // add ctx.R0, ctx.R7, #2
                ctx.R0 = ctx.R7 + 2;
                // add ctx.R5, ctx.R5, ctx.R7
                ctx.R5 = ctx.R5 + ctx.R7;
                // sub ctx.R6, ctx.R6, ctx.R0
                ctx.R6 = ctx.R6 - ctx.R0;
                Funcs.FUN_027F4930(ctx);
                return;
            }
            public static void FUN_027F4930(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027f4930);
                uint _pop = ctx.R14 & ~1u;   // bits[0&1], cond[], pop{r3, r4, r5, r6, r7, r8, r9, r10, r11, pc}
                // -- pending resume logic --
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027f495c)) goto l027f495c;
                    if (Recomp.TakePendingResume(0x027f4968)) goto l027f4968;
                    if (Recomp.TakePendingResume(0x027f49b4)) goto l027f49b4;
                }
                // -- function body --
                Sched.Cycles += 8;
                Recomp.NoteBlock(ctx, 0x027f4930);
                if (Sched.Cycles >= Sched.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027f4930);
                // cmp ctx.R6, #0
                ctx.N = ((int)(ctx.R6)) < 0; ctx.Z = (ctx.R6) == 0; ctx.C = ctx.R6 >= 0; ctx.V = false;
                // V is cleared above, so this is a signed R6 > 0. Zero or any value with bit 31
                // set, such as 0x80000000, falls through instead of looping.
                if(!ctx.Z && ctx.N == ctx.V)
                {
                Sched.Cycles += 18;
                // bgt -> FUN_027F46FC
                uint _tcl_027F4930 = ctx.R14;
                Funcs.FUN_027F46FC(ctx);
                Recomp.TailJump(ctx, _tcl_027F4930, _pop);
                return;
                }
                Sched.Cycles += 14;
                // load: ldrh ctx.R0, [ctx.R9, #12]
                ctx.R0 = Halfword(ctx.R9 + 12);
                // tst.w ctx.R0, #8
                ctx.Z = (ctx.R0 & 8) == 0;
                // If bit 3 of the halfword at R9+12 is clear, the flag update at l027f495c is
                // skipped.
                if(ctx.Z){ Sched.Cycles += 22; goto l027f4968; }
                Sched.Cycles += 14;
                // load: ldrh ctx.R0, [ctx.R4, #0x64]
                ctx.R0 = Halfword(ctx.R4 + 0x64);
                // tst.w ctx.R0, #1
                ctx.Z = (ctx.R0 & 1) == 0;
                // Bit 0 of the halfword at R4+0x64 being set is enough to reach l027f495c.
                // Otherwise bit 0x8000 of the halfword at R9+4 must be set.
                if(!ctx.Z){ Sched.Cycles += 22; }
                else
                {
                Sched.Cycles += 14;
                // load: ldrh ctx.R0, [ctx.R9, #4]
                ctx.R0 = Halfword(ctx.R9 + 4);
                // tst.w ctx.R0, #0x8000
                ctx.Z = (ctx.R0 & 0x8000) == 0; ctx.C = false;
                if(ctx.Z){ Sched.Cycles += 22; goto l027f4968; }
                }
        // Sets bit 3 in the halfword at R9+10.
        l027f495c:;
                Sched.Cycles += 28;
                // ldrh ctx.R0, [ctx.R9, #10]
                ctx.R0 = Halfword(ctx.R9 + 10);
                // orr.w ctx.R0, ctx.R0, #8
                ctx.R0 = ctx.R0 | 8;
                // strh ctx.R0, [ctx.R9, #10]
                Mem.Write16(ctx.R9 + 10, (ushort)(ctx.R0));
        l027f4968:;
                Sched.Cycles += 14;
                // load: ldrh ctx.R0, [ctx.R9, #12]
                ctx.R0 = Halfword(ctx.R9 + 12);
                // tst.w ctx.R0, #0x30
                ctx.N = ((int)(ctx.R0 & 0x30)) < 0; ctx.Z = (ctx.R0 & 0x30) == 0;
                // When neither bit 0x10 nor bit 0x20 of the halfword at R9+12 is set, both
                // comparisons are skipped.
                if(ctx.Z){ Sched.Cycles += 22; }
                else
                {
                Sched.Cycles += 72;
                // load: ldrh ctx.R1, [ctx.R9, #6]
                ctx.R1 = Halfword(ctx.R9 + 6);
                // load: ldrh ctx.R0, [ctx.R4, #0x7c]
                ctx.R0 = Halfword(ctx.R4 + 0x7c);
                // and ctx.R1, ctx.R1, #3
                ctx.R1 = ctx.R1 & 3;
                // and ctx.R0, ctx.R0, #3
                ctx.R0 = ctx.R0 & 3;
                // cmp ctx.R1, ctx.R0
                ctx.Z = (ctx.R1 - ctx.R0) == 0;
                // Equal low two bits of R9+6 and R4+0x7c set bit 0x10 in R9+10. The ldrh that
                // follows keeps Z for the later steps.
                if (ctx.Z) {
                // ldrheq ctx.R0, [ctx.R9, #10]
                Sched.Cycles += 2;
                ctx.R0 = Halfword(ctx.R9 + 10);
                }
                // load: ldrh ctx.R1, [ctx.R9, #6]
                ctx.R1 = Halfword(ctx.R9 + 6);
                if (ctx.Z) {
                // orreq ctx.R0, ctx.R0, #0x10
                ctx.R0 = ctx.R0 | 16;
                }
                if (ctx.Z) {
                // strheq ctx.R0, [ctx.R9, #10]
                Sched.Cycles += 14;
                Mem.Write16(ctx.R9 + 10, (ushort)(ctx.R0));
                }
                // load: ldrh ctx.R0, [ctx.R4, #0x7c]
                ctx.R0 = Halfword(ctx.R4 + 0x7c);
                // and.w ctx.R1, ctx.R1, #0x10
                ctx.R1 = ctx.R1 & 16;
                // and ctx.R0, ctx.R0, #0x10
                ctx.R0 = ctx.R0 & 16;
                // cmp ctx.R1, ctx.R0
                ctx.N = ((int)(ctx.R1 - ctx.R0)) < 0; ctx.Z = (ctx.R1 - ctx.R0) == 0; ctx.C = ctx.R1 >= ctx.R0; ctx.V = ((int)((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ (ctx.R1 - ctx.R0)))) < 0;
                // Matching bit 0x10 in R9+6 and R4+0x7c sets bit 0x20 in R9+10.
                if (ctx.Z) {
                // ldrheq ctx.R0, [ctx.R9, #10]
                Sched.Cycles += 2;
                ctx.R0 = Halfword(ctx.R9 + 10);
                }
                if (ctx.Z) {
                // orreq ctx.R0, ctx.R0, #0x20
                ctx.R0 = ctx.R0 | 32;
                }
                if (ctx.Z) {
                // strheq ctx.R0, [ctx.R9, #10]
                Sched.Cycles += 14;
                Mem.Write16(ctx.R9 + 10, (ushort)(ctx.R0));
                }
                }
        l027f49b4:;
                Sched.Cycles += 10;
                // pop {r3, r4, r5, r6, r7, r8, r9, r10, r11, pc}
                uint ea = ctx.R13;
                ctx.R3 = Mem.Read32(ea);
                ctx.R4 = Mem.Read32(ea + 4);
                ctx.R5 = Mem.Read32(ea + 8);
                ctx.R6 = Mem.Read32(ea + 12);
                ctx.R7 = Mem.Read32(ea + 16);
                ctx.R8 = Mem.Read32(ea + 20);
                ctx.R9 = Mem.Read32(ea + 24);
                ctx.R10 = Mem.Read32(ea + 28);
                ctx.R11 = Mem.Read32(ea + 32);
                ctx.R14 = Mem.Read32(ea + 36);
                Sched.Cycles -= SequentialSaving(ea, 10);
                // Releases the ten-word frame pushed by FUN_027F46B4, since this routine is
                // reached by tail branch from there.
                ctx.R13 = ea + 40;
                uint _poptgt = ctx.R14;
                Sched.Cycles += JumpCycles(_poptgt, (_poptgt & 1) != 0);
                if ((_poptgt & ~1u) == _pop) goto lPopExit;
                switch (_poptgt & ~1u)
                {
                    case 0x027f495c: goto l027f495c;
                    case 0x027f4968: goto l027f4968;
                    case 0x027f49b4: goto l027f49b4;
                }
                // Any other address inside this routine's range is not a label here and is
                // reported as a jump error.
                if ((_poptgt & ~1u) >= 0x027f4932 && (_poptgt & ~1u) <= 0x027f49c3) throw Recomp.JumpError("FUN_027F4930", 0x027f49b8, _poptgt);
                uint _popLr = ctx.R14;
                Recomp.IndirectJump(ctx, _poptgt);
                Recomp.TailJump(ctx, _popLr, _pop);
        lPopExit:;
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            public static void FUN_027F4A42(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027f4a42);
                uint _pop = ctx.R14 & ~1u;   // bits[0&1], cond[], tail-b -> FUN_027F4D86
                // -- function body --
                Sched.Cycles += 2;
                Recomp.NoteBlock(ctx, 0x027f4a42);
                if (Sched.Cycles >= Sched.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027f4a42);
                // Models the unconditional branch to FUN_027F4D86 as a tail call, so no frame is
                // pushed.
                Sched.Cycles += 22;
                uint _tcl_027F4A42 = ctx.R14;
                Funcs.FUN_027F4D86(ctx);
                Recomp.TailJump(ctx, _tcl_027F4A42, _pop);
                return;
            }
        }
    }
}
