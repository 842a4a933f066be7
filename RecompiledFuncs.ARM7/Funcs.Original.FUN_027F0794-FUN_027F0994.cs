/*
 * Six ARM7 routines run over one shared RecompContext register file, and each charges
 * Scheduler.Cycles and lets pending events run once the count reaches Scheduler.NextEvent. Every
 * outgoing call follows one pattern: set R14 to the resume address, bracket the call with
 * PushActiveCall and PopActiveCall, and return early if the runtime is unwinding and cannot resume
 * at that address. The labels after each call are the re-entry points that the HasPendingResume
 * checks at entry jump to. FUN_027F0794 pushes nothing and leaves through FUN_027F08B8 or
 * FUN_027F08BC, which pop a 48-byte register frame that must already be on the stack.
 * FUN_027F08E8, FUN_027F0948 and FUN_027F0994 push and pop their own smaller frames and share the
 * same return-address check on exit.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static NTRModern.ARM7.Memory;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_027F0794(RecompContext ctx)
            {
                // __ra is the caller's return address with bit 0 cleared; bit 0 of a link value
                // marks Thumb state, so clearing it lets exits compare plain addresses.
                var __ra = ctx.R14 & 0xFFFFFFFEu;
                Recomp.NoteEntry(0x027F0794u);
                // When the runtime is resuming into this method, skip the body and go straight to
                // the label whose call-return address TakePendingResume accepts, trying them in
                // address order.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027F07FCu)) goto L_027F07FC;
                    if (Recomp.TakePendingResume(0x027F0804u)) goto L_027F0804;
                    if (Recomp.TakePendingResume(0x027F0824u)) goto L_027F0824;
                    if (Recomp.TakePendingResume(0x027F0828u)) goto L_027F0828;
                    if (Recomp.TakePendingResume(0x027F082Cu)) goto L_027F082C;
                    if (Recomp.TakePendingResume(0x027F0830u)) goto L_027F0830;
                    if (Recomp.TakePendingResume(0x027F084Cu)) goto L_027F084C;
                    if (Recomp.TakePendingResume(0x027F0888u)) goto L_027F0888;
                    if (Recomp.TakePendingResume(0x027F0890u)) goto L_027F0890;
                    if (Recomp.TakePendingResume(0x027F089Cu)) goto L_027F089C;
                }
                // Charge the entry block, record it, then let scheduled events run once the cycle
                // count has reached NextEvent.
                Scheduler.Cycles += 8L;
                Recomp.NoteBlock(ctx, 0x027F0794u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F0794u);
                // CMP R3, #0 written out: Z is set only when R3 is zero, and C is always set
                // because any unsigned value is at least 0.
                uint t0 = ctx.R3;
                uint t1 = 0u;
                uint t2 = t0 - t1;
                ctx.N = ((int)(t2)) < 0;
                ctx.Z = (t2) == 0;
                ctx.C = t0 >= t1;
                ctx.V = ((int)((t0 ^ t1) & (t0 ^ t2))) < 0;
                // A non-zero R3 hands the whole job to static_2_027F0768 and leaves through
                // TailJump without running anything below.
                if (!ctx.Z)  // 027F0798
                {
                    Scheduler.Cycles += 22L;
                    // R14 is captured before the call so TailJump receives the link value as it
                    // stood at the branch, together with this method's own return address.
                    uint t3 = ctx.R14;
                    Funcs.static_2_027F0768(ctx);
                    Recomp.TailJump(ctx, t3, __ra);
                    return;
                }
                else
                {
                    Scheduler.Cycles += 78L;
                }
                // Copy the halfword at R10+0x14 to the address held in the literal word at
                // 0x027F08DC; R9 keeps that address as the base for later accesses at R9-0x4,
                // R9-0xC4, R9+0x34, R9+0x54 and R9-0x34.
                ctx.R0 = Halfword(ctx.R10 + 0x14);  // 027F079C
                ctx.R9 = Word(0x027F08DCu);  // 027F07A0
                Write16(ctx.R9, (ushort)ctx.R0);  // 027F07A4
                ctx.R0 = Halfword(ctx.R5 + 0xE);  // 027F07A8
                Write16(ctx.R9 - 0x4, (ushort)ctx.R0);  // 027F07AC
                ctx.R1 = Halfword(ctx.R10 + 0x1A);  // 027F07B0
                ctx.R0 = Halfword(ctx.R10 + 0x18);  // 027F07B4
                // R11 = 0x10000 minus the halfword at R10+0x1A, used on the second path where
                // adding it and truncating to 16 bits gives a wrapped difference; a halfword of
                // 0x10 gives R11 = 0xFFF0.
                ctx.R11 = 0x10000u - ctx.R1;  // 027F07B8
                uint t4 = ctx.R0;
                uint t5 = 0u;
                uint t6 = t4 - t5;
                ctx.N = ((int)(t6)) < 0;
                ctx.Z = (t6) == 0;
                ctx.C = t4 >= t5;
                ctx.V = ((int)((t4 ^ t5) & (t4 ^ t6))) < 0;
                // A non-zero halfword at R10+0x18 selects the path at L_027F082C; zero falls
                // through to the computation below.
                if (!ctx.Z)  // 027F07C0
                {
                    Scheduler.Cycles += 22L;
                    goto L_027F082C;
                }
                else
                {
                    Scheduler.Cycles += 62L;
                }
                ctx.R0 = Halfword(ctx.R9 - 0xC4);  // 027F07C4
                ctx.R1 = Halfword(ctx.R10 + 0x1C);  // 027F07C8
                // CMP of the halfword at R9-0xC4 with 0x1440; the flags survive the next four
                // steps because none of them update flags, and the conditional add at 027F07E4
                // reads Z.
                uint t7 = ctx.R0;
                uint t8 = 0x1440u;
                uint t9 = t7 - t8;
                ctx.N = ((int)(t9)) < 0;
                ctx.Z = (t9) == 0;
                ctx.C = t7 >= t8;
                ctx.V = ((int)((t7 ^ t8) & (t7 ^ t9))) < 0;
                ctx.R0 = Halfword(ctx.R10 + 0x14);  // 027F07D0
                ctx.R1 = ctx.R1 + 0x22u;  // 027F07D4
                // R2 = (halfword at R10+0x14) * R8; the multiply's cycle cost depends on R8.
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R8); uint ta = ctx.R0 * ctx.R8; ctx.R2 = ta;  // 027F07D8
                ctx.R1 = ctx.R1 << 2;  // 027F07DC
                ctx.R3 = ctx.R1 + 0x60u;  // 027F07E0
                // 0x3E8 is added only when the halfword at R9-0xC4 is not 0x1440. With R10+0x1C =
                // 0, R10+0x14 = 2, R8 = 3 and a mismatch: R3 = ((0+0x22)<<2)+0x60 = 0xE8, plus
                // 0x3E8 is 0x4D0, and R0 = 6 + 0x388 + 0x4D0 + 0x32 = 0x890.
                if (!ctx.Z)  // 027F07E4
                {
                    ctx.R3 = ctx.R3 + 0x3E8u;  // 027F07E4
                }
                ctx.R0 = ctx.R2 + 0x388u;  // 027F07E8
                ctx.R0 = ctx.R3 + ctx.R0;  // 027F07EC
                ctx.R1 = 0xAu;  // 027F07F0
                ctx.R0 = ctx.R0 + 0x32u;  // 027F07F4
                Scheduler.Cycles += 4L;
                // Call FUN_037FB7B8 with the computed value in R0 and 10 in R1; if the runtime is
                // unwinding and cannot resume at 0x027F07FC, this method returns immediately.
                ctx.R14 = 0x027F07FC;  // 027F07F8
                Recomp.PushActiveCall(0x027F07FCu);
                Funcs.FUN_037FB7B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F07FCu)) return;
L_027F07FC:
                Scheduler.Cycles += 8L;
                // R4 keeps the result of FUN_037FB7B8; it is stored below at the address taken
                // from the literal at 0x027F08E4.
                ctx.R4 = ctx.R0;  // 027F07FC
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x027F0804;  // 027F0800
                Recomp.PushActiveCall(0x027F0804u);
                // FUN_037FE584 and FUN_037FE598 form a pair on every path here: R0 returned by the
                // first is still in R0, or is put back from R8, when the second is called.
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F0804u)) return;
L_027F0804:
                Scheduler.Cycles += 64L;
                // R1 is a mask from the literal at 0x027F08E0 and R2 an address from 0x027F08E4;
                // the halfword built is ((R5 & mask) >> 1) | 0x8000 | R7, stored at R2-0x88 after
                // R4 is stored at R2.
                ctx.R1 = Word(0x027F08E0u);  // 027F0804
                ctx.R2 = Word(0x027F08E4u);  // 027F0808
                ctx.R1 = ctx.R5 & ctx.R1;  // 027F080C
                ctx.R1 = ctx.R1 >> 1;  // 027F0810
                ctx.R1 = ctx.R1 | 0x8000u;  // 027F0814
                Write16(ctx.R2, (ushort)ctx.R4);  // 027F0818
                ctx.R1 = ctx.R1 | ctx.R7;  // 027F081C
                Write16(ctx.R2 - 0x88u, (ushort)ctx.R1);  // 027F0820
// Shared tail for both paths that return 0: poll events, make the second call of the pair, then
// finish through FUN_027F08B8.
L_027F0824:
                Scheduler.Cycles += 4L;
                Recomp.NoteBlock(ctx, 0x027F0824u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F0824u);
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x027F0828;  // 027F0824
                Recomp.PushActiveCall(0x027F0828u);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F0828u)) return;
L_027F0828:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                // FUN_027F08B8 sets R0 to 0 and pops the 48-byte frame, so this path returns 0.
                uint tb = ctx.R14;
                Funcs.FUN_027F08B8(ctx);
                Recomp.TailJump(ctx, tb, __ra);
                return;
// Path for a non-zero halfword at R10+0x18; FUN_037FE584 is called with R0 still holding that
// halfword, and its result is saved in R8.
L_027F082C:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x027F0830;  // 027F082C
                Recomp.PushActiveCall(0x027F0830u);
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F0830u)) return;
L_027F0830:
                Scheduler.Cycles += 30L;
                ctx.R1 = Halfword(ctx.R9 + 0x34);  // 027F0830
                ctx.R8 = ctx.R0;  // 027F0834
                // (R11 + halfword at R9+0x34) truncated to 16 bits by the shift pair, that is the
                // R9+0x34 halfword minus the R10+0x1A halfword modulo 0x10000; with 0x10 and 0x25,
                // 0xFFF0 + 0x25 = 0x10015 truncates to 0x15.
                ctx.R0 = ctx.R11 + ctx.R1;  // 027F0838
                ctx.R0 = ctx.R0 << 16;  // 027F083C
                ctx.R0 = ctx.R0 >> 16;  // 027F0840
                ctx.R1 = 0xAu;  // 027F0844
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x027F084C;  // 027F0848
                Recomp.PushActiveCall(0x027F084Cu);
                Funcs.FUN_037FB7B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F084Cu)) return;
L_027F084C:
                Scheduler.Cycles += 18L;
                ctx.R2 = Halfword(ctx.R10 + 0x18);  // 027F084C
                // Unsigned compare of result+3 with the halfword at R10+0x18: carry set (result+3
                // >= limit) only charges cycles and falls through to L_027F0888, otherwise the
                // store block runs. A result of 5 against a limit of 20 gives 8 < 20, so 20-5-1 =
                // 14 is written to R9+0x54.
                ctx.R1 = ctx.R0 + 0x3u;  // 027F0850
                uint tc = ctx.R1;
                uint td = ctx.R2;
                uint te = tc - td;
                ctx.N = ((int)(te)) < 0;
                ctx.Z = (te) == 0;
                ctx.C = tc >= td;
                ctx.V = ((int)((tc ^ td) & (tc ^ te))) < 0;
                if (ctx.C)  // 027F0858
                {
                    Scheduler.Cycles += 22L;
                }
                else
                {
                    Scheduler.Cycles += 74L;
                    ctx.R1 = Word(0x027F08E0u);  // 027F085C
                    ctx.R2 = ctx.R2 - ctx.R0;  // 027F0860
                    ctx.R0 = ctx.R5 & ctx.R1;  // 027F0864
                    ctx.R1 = ctx.R2 - 0x1u;  // 027F0868
                    ctx.R0 = ctx.R0 >> 1;  // 027F086C
                    ctx.R0 = ctx.R0 | 0x8000u;  // 027F0870
                    Write16(ctx.R9 + 0x54, (ushort)ctx.R1);  // 027F0874
                    ctx.R1 = ctx.R0 | ctx.R7;  // 027F0878
                    // R0 gets the first call's result back from R8 so that L_027F0824 passes it to
                    // FUN_037FE598; the flag halfword built as at 027F0820 is stored at R9-0x34.
                    ctx.R0 = ctx.R8;  // 027F087C
                    Write16(ctx.R9 - 0x34, (ushort)ctx.R1);  // 027F0880
                    Scheduler.Cycles += 22L;
                    goto L_027F0824;
                }
// Reached when result+3 is not below the limit. R4 and R6 hold whatever the caller left in them,
// because this path never sets them.
L_027F0888:
                Scheduler.Cycles += 8L;
                ctx.R0 = ctx.R8;  // 027F0888
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x027F0890;  // 027F088C
                Recomp.PushActiveCall(0x027F0890u);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F0890u)) return;
L_027F0890:
                Scheduler.Cycles += 14L;
                // FUN_037F8860 receives R0 = R4 + 0x188 and R1 = the word at R6+0x90.
                ctx.R1 = Word(ctx.R6 + 0x90);  // 027F0890
                ctx.R0 = ctx.R4 + 0x188u;  // 027F0894
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x027F089C;  // 027F0898
                Recomp.PushActiveCall(0x027F089Cu);
                Funcs.FUN_037F8860(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F089Cu)) return;
L_027F089C:
                Scheduler.Cycles += 58L;
                ctx.R0 = 0x0u;  // 027F089C
                Write16(ctx.R6 + 0x3C, (ushort)ctx.R0);  // 027F08A0
                // The halfword at R6+0x3E is decremented in 16 bits, so 0 is stored back as
                // 0xFFFF.
                ctx.R1 = Halfword(ctx.R6 + 0x3E);  // 027F08A4
                // R0 = 5 is what this path returns, since FUN_027F08BC restores R1 through R11 and
                // R14 but leaves R0 alone.
                ctx.R0 = 0x5u;  // 027F08A8
                ctx.R1 = ctx.R1 - 0x1u;  // 027F08AC
                Write16(ctx.R6 + 0x3E, (ushort)ctx.R1);  // 027F08B0
                Scheduler.Cycles += 22L;
                uint tf = ctx.R14;
                Funcs.FUN_027F08BC(ctx);
                Recomp.TailJump(ctx, tf, __ra);
            }

            /// <summary>
            /// Sets R0 to 0 and continues into FUN_027F08BC, giving an exit that returns 0 after
            /// popping the 48-byte frame; FUN_027F08BC takes its return address from R14 at its own
            /// entry.
            /// </summary>
            public static void FUN_027F08B8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027F08B8u);
                Scheduler.Cycles += 4L;
                Recomp.NoteBlock(ctx, 0x027F08B8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F08B8u);
                ctx.R0 = 0u;  // 027F08B8
                Funcs.FUN_027F08BC(ctx);
            }

            /// <summary>
            /// Pops twelve words at R13 into R1-R11 and R14 (0x30 bytes) and returns through the
            /// popped R14, leaving R0 as the return value; the frame must already be on the stack
            /// when this runs.
            /// </summary>
            public static void FUN_027F08BC(RecompContext ctx)
            {
                var __ra = ctx.R14 & 0xFFFFFFFEu;
                Recomp.NoteEntry(0x027F08BCu);
                Scheduler.Cycles += 10L;
                Recomp.NoteBlock(ctx, 0x027F08BCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F08BCu);
                {
                    uint t0 = ctx.R13;
                    uint t1 = t0;
                    ctx.R1 = Read32(t1);
                    ctx.R2 = Read32(t1 + 0x4);
                    ctx.R3 = Read32(t1 + 0x8);
                    ctx.R4 = Read32(t1 + 0xC);
                    ctx.R5 = Read32(t1 + 0x10);
                    ctx.R6 = Read32(t1 + 0x14);
                    ctx.R7 = Read32(t1 + 0x18);
                    ctx.R8 = Read32(t1 + 0x1C);
                    ctx.R9 = Read32(t1 + 0x20);
                    ctx.R10 = Read32(t1 + 0x24);
                    ctx.R11 = Read32(t1 + 0x28);
                    ctx.R14 = Read32(t1 + 0x2C);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 12);
                    ctx.R13 = t0 + 0x30;
                }
                uint t2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t2, (t2 & 0x1u) != 0u);
                // If the popped address differs from the one this method was entered with, control
                // goes there instead. Targets inside this method are rejected: (x - 0x27F08BE) < 6
                // as unsigned holds only for 0x27F08BE to 0x27F08C3, because lower addresses wrap
                // to huge values; 0x27F08C0 gives 2 and throws JumpError.
                if ((t2 & 0xFFFFFFFEu) != __ra) {
                if ((t2 & 0xFFFFFFFEu) - 0x27F08BEu < 6u) throw Recomp.JumpError("FUN_027F08BC", 0x027F08C0u, t2);
                uint t3 = ctx.R14;
                Recomp.IndirectJump(ctx, t2);
                Recomp.TailJump(ctx, t3, __ra);
                }
                // Copy bit 0 of R14 into CPSR bit 5, the ARM Thumb state bit, with the other bits
                // of the written value taken from the current CPSR.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 0x1u) != 0u ? 1u : 0u) << 5), 0xFF);  // 027F08C0
            }

            /// <summary>
            /// Pushes R3, R4, R5 and R14, sets fields of the object in R0 (kept in R5), makes three
            /// calls in turn and returns R4, which is set to 0 before them.
            /// </summary>
            public static void FUN_027F08E8(RecompContext ctx)
            {
                var __ra = ctx.R14 & 0xFFFFFFFEu;
                Recomp.NoteEntry(0x027F08E8u);
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027F0918u)) goto L_027F0918;
                    if (Recomp.TakePendingResume(0x027F0930u)) goto L_027F0930;
                    if (Recomp.TakePendingResume(0x027F0938u)) goto L_027F0938;
                }
                Scheduler.Cycles += 120L;
                Recomp.NoteBlock(ctx, 0x027F08E8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F08E8u);
                {
                    uint t0 = ctx.R13;
                    // Store R3, R4, R5 and R14 in ascending order from R13-0x10, then lower R13 by
                    // 0x10; the exit reads them back in the same layout.
                    uint t1 = t0 - 0x10u;
                    Write32(t1, ctx.R3);
                    Write32(t1 + 0x4, ctx.R4);
                    Write32(t1 + 0x8, ctx.R5);
                    Write32(t1 + 0xC, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 4);
                    ctx.R13 = t0 - 0x10u;
                }
                // Write 1 to the halfword at R1+2 before R1 is reused.
                ctx.R2 = 0x1u;  // 027F08EC
                Write16(ctx.R1 + 0x2, (ushort)ctx.R2);  // 027F08F0
                ctx.R5 = ctx.R0;  // 027F08F4
                ctx.R1 = Halfword(ctx.R5 + 0x16);  // 027F08F8
                // 0x10000 - 1 = 0xFFFF; it is stored at R5+0xC and stays in R2 as the third
                // argument to FUN_027EC66C.
                ctx.R2 = 0x10000u - ctx.R2;  // 027F08FC
                ctx.R4 = 0x0u;  // 027F0900
                ctx.R0 = ctx.R5 + 0x10u;  // 027F0904
                Write16(ctx.R5 + 0xC, (ushort)ctx.R2);  // 027F0908
                Write16(ctx.R5 + 0x12, (ushort)ctx.R4);  // 027F090C
                // Copy the halfword at R5+0x16 to R5+0x22; the same value is the R1 argument of
                // FUN_027EC66C, whose R0 is R5+0x10.
                Write16(ctx.R5 + 0x22, (ushort)ctx.R1);  // 027F0910
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027F0918;  // 027F0914
                Recomp.PushActiveCall(0x027F0918u);
                Funcs.FUN_027EC66C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F0918u)) return;
L_027F0918:
                Scheduler.Cycles += 28L;
                // Load a pointer from the literal at 0x027F0944 and dereference it; FUN_037F88E0
                // gets that base + 0x200 in R0, base + 0x194 in R1 and the object in R2.
                ctx.R0 = Word(0x027F0944u);  // 027F0918
                ctx.R2 = ctx.R5;  // 027F091C
                ctx.R1 = Word(ctx.R0);  // 027F0920
                ctx.R0 = ctx.R1 + 0x200u;  // 027F0924
                ctx.R1 = ctx.R1 + 0x194u;  // 027F0928
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x027F0930;  // 027F092C
                Recomp.PushActiveCall(0x027F0930u);
                Funcs.FUN_037F88E0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F0930u)) return;
L_027F0930:
                Scheduler.Cycles += 8L;
                ctx.R0 = ctx.R4;  // 027F0930
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027F0938;  // 027F0934
                Recomp.PushActiveCall(0x027F0938u);
                Funcs.FUN_027F09CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F0938u)) return;
L_027F0938:
                Scheduler.Cycles += 14L;
                // The return value is taken from R4 before the pop restores the caller's R4.
                ctx.R0 = ctx.R4;  // 027F0938
                {
                    uint t0 = ctx.R13;
                    uint t1 = t0;
                    ctx.R3 = Read32(t1);
                    ctx.R4 = Read32(t1 + 0x4);
                    ctx.R5 = Read32(t1 + 0x8);
                    ctx.R14 = Read32(t1 + 0xC);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 4);
                    ctx.R13 = t0 + 0x10u;
                }
                uint t2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t2, (t2 & 0x1u) != 0u);
                // Same exit check as FUN_027F08BC, rejecting targets from 0x27F08EA to 0x27F0943
                // (90 bytes).
                if ((t2 & 0xFFFFFFFEu) != __ra) {
                if ((t2 & 0xFFFFFFFEu) - 0x27F08EAu < 90u) throw Recomp.JumpError("FUN_027F08E8", 0x027F0940u, t2);
                uint t3 = ctx.R14;
                Recomp.IndirectJump(ctx, t2);
                Recomp.TailJump(ctx, t3, __ra);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 0x1u) != 0u ? 1u : 0u) << 5), 0xFF);  // 027F0940
            }

            /// <summary>
            /// Pushes R4 and R14, writes 1 to the halfword at R1+2, then calls FUN_027F1588,
            /// FUN_027F15F8 and FUN_027F164C in that order for bits 0, 1 and 2 of the halfword at
            /// R0+0x10 that are set, and returns 0; a halfword of 0x5 calls the first and third.
            /// </summary>
            public static void FUN_027F0948(RecompContext ctx)
            {
                var __ra = ctx.R14 & 0xFFFFFFFEu;
                Recomp.NoteEntry(0x027F0948u);
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027F0968u)) goto L_027F0968;
                    if (Recomp.TakePendingResume(0x027F0978u)) goto L_027F0978;
                    if (Recomp.TakePendingResume(0x027F0988u)) goto L_027F0988;
                }
                Scheduler.Cycles += 58L;
                Recomp.NoteBlock(ctx, 0x027F0948u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F0948u);
                {
                    uint t0 = ctx.R13;
                    uint t1 = t0 - 0x8u;
                    Write32(t1, ctx.R4);
                    Write32(t1 + 0x4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 2);
                    ctx.R13 = t0 - 0x8u;
                }
                ctx.R2 = 0x1u;  // 027F094C
                Write16(ctx.R1 + 0x2, (ushort)ctx.R2);  // 027F0950
                ctx.R4 = ctx.R0;  // 027F0954
                // The halfword is read again before each test, so a handler that changes it
                // affects the tests after it.
                ctx.R0 = Halfword(ctx.R4 + 0x10);  // 027F0958
                uint t2 = ctx.R0 & 0x1u;  // 027F095C
                ctx.N = ((int)(t2)) < 0;
                ctx.Z = (t2) == 0;
                // Z set means the bit is clear: only cycles are charged and the call is skipped.
                if (ctx.Z)  // 027F0960
                {
                    Scheduler.Cycles += 22L;
                }
                else
                {
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    ctx.R14 = 0x027F0968;  // 027F0964
                    Recomp.PushActiveCall(0x027F0968u);
                    Funcs.FUN_027F1588(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F0968u)) return;
                }
L_027F0968:
                Scheduler.Cycles += 14L;
                ctx.R0 = Halfword(ctx.R4 + 0x10);  // 027F0968
                uint t3 = ctx.R0 & 0x2u;  // 027F096C
                ctx.N = ((int)(t3)) < 0;
                ctx.Z = (t3) == 0;
                if (ctx.Z)  // 027F0970
                {
                    Scheduler.Cycles += 22L;
                }
                else
                {
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    ctx.R14 = 0x027F0978;  // 027F0974
                    Recomp.PushActiveCall(0x027F0978u);
                    Funcs.FUN_027F15F8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F0978u)) return;
                }
L_027F0978:
                Scheduler.Cycles += 14L;
                ctx.R0 = Halfword(ctx.R4 + 0x10);  // 027F0978
                uint t4 = ctx.R0 & 0x4u;  // 027F097C
                ctx.N = ((int)(t4)) < 0;
                ctx.Z = (t4) == 0;
                if (ctx.Z)  // 027F0980
                {
                    Scheduler.Cycles += 22L;
                }
                else
                {
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    ctx.R14 = 0x027F0988;  // 027F0984
                    Recomp.PushActiveCall(0x027F0988u);
                    Funcs.FUN_027F164C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F0988u)) return;
                }
L_027F0988:
                Scheduler.Cycles += 14L;
                ctx.R0 = 0x0u;  // 027F0988
                {
                    uint t5 = ctx.R13;
                    uint t6 = t5;
                    ctx.R4 = Read32(t6);
                    ctx.R14 = Read32(t6 + 0x4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t6, 2);
                    ctx.R13 = t5 + 0x8u;
                }
                uint t7 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t7, (t7 & 0x1u) != 0u);
                // A popped address equal to one of this method's call-return labels continues at
                // that label instead of leaving; other addresses from 0x27F094A to 0x27F0993
                // throw, and anything else becomes an indirect jump.
                if ((t7 & 0xFFFFFFFEu) != __ra) {
                if ((t7 & 0xFFFFFFFEu) == 0x027F0968u) goto L_027F0968;
                if ((t7 & 0xFFFFFFFEu) == 0x027F0978u) goto L_027F0978;
                if ((t7 & 0xFFFFFFFEu) == 0x027F0988u) goto L_027F0988;
                if ((t7 & 0xFFFFFFFEu) - 0x27F094Au < 74u) throw Recomp.JumpError("FUN_027F0948", 0x027F0990u, t7);
                uint t8 = ctx.R14;
                Recomp.IndirectJump(ctx, t7);
                Recomp.TailJump(ctx, t8, __ra);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 0x1u) != 0u ? 1u : 0u) << 5), 0xFF);  // 027F0990
            }

            /// <summary>
            /// Pushes R3 and R14, uses the halfword at R1+0xE as an index i into halfwords starting
            /// at R1+0x10, fills the following entries, then calls FUN_037F8CA0 and returns its R0
            /// unchanged.
            /// </summary>
            public static void FUN_027F0994(RecompContext ctx)
            {
                var __ra = ctx.R14 & 0xFFFFFFFEu;
                Recomp.NoteEntry(0x027F0994u);
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027F09C4u)) goto L_027F09C4;
                }
                Scheduler.Cycles += 124L;
                Recomp.NoteBlock(ctx, 0x027F0994u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F0994u);
                {
                    uint t0 = ctx.R13;
                    uint t1 = t0 - 0x8u;
                    Write32(t1, ctx.R3);
                    Write32(t1 + 0x4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 2);
                    ctx.R13 = t0 - 0x8u;
                }
                ctx.R2 = Halfword(ctx.R1 + 0xE);  // 027F0998
                ctx.R3 = 0x2u;  // 027F099C
                // R14 = R1 + 2i, so R14+0x10 is element i and R14+0x12, +0x14, +0x16 are elements
                // i+1 to i+3; element i is copied to R1+0xC.
                ctx.R14 = ctx.R1 + (ctx.R2 << 1);  // 027F09A0
                ctx.R12 = Halfword(ctx.R14 + 0x10);  // 027F09A4
                ctx.R2 = 0x0u;  // 027F09A8
                Write16(ctx.R1 + 0xC, (ushort)ctx.R12);  // 027F09AC
                Write16(ctx.R14 + 0x12, (ushort)ctx.R3);  // 027F09B0
                Write16(ctx.R14 + 0x14, (ushort)ctx.R2);  // 027F09B4
                // R1+0x18 is read after the two writes, so it can see them: with i = 2, R14+0x14
                // is R1+0x18, just set to 0, so 0 goes to R1+0x1A; with i = 0 the existing value
                // at R1+0x18 goes to R1+0x16.
                ctx.R2 = Halfword(ctx.R1 + 0x18);  // 027F09B8
                Write16(ctx.R14 + 0x16, (ushort)ctx.R2);  // 027F09BC
                // FUN_037F8CA0 gets R0 as it was on entry, R1, R2 = the value just stored and R3 =
                // 2.
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x027F09C4;  // 027F09C0
                Recomp.PushActiveCall(0x027F09C4u);
                Funcs.FUN_037F8CA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F09C4u)) return;
L_027F09C4:
                Scheduler.Cycles += 10L;
                {
                    uint t2 = ctx.R13;
                    uint t3 = t2;
                    ctx.R3 = Read32(t3);
                    ctx.R14 = Read32(t3 + 0x4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t3, 2);
                    ctx.R13 = t2 + 0x8u;
                }
                uint t4 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t4, (t4 & 0x1u) != 0u);
                // The rejected in-method range here is 0x27F0996 to 0x27F09CB (54 bytes).
                if ((t4 & 0xFFFFFFFEu) != __ra) {
                if ((t4 & 0xFFFFFFFEu) - 0x27F0996u < 54u) throw Recomp.JumpError("FUN_027F0994", 0x027F09C8u, t4);
                uint t5 = ctx.R14;
                Recomp.IndirectJump(ctx, t4);
                Recomp.TailJump(ctx, t5, __ra);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 0x1u) != 0u ? 1u : 0u) << 5), 0xFF);  // 027F09C8
            }
        }
    }
}
