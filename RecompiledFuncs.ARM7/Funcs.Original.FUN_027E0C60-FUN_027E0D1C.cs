/*
 * Five routines that run guest ARM7 code against a shared RecompContext register file, Memory and
 * the Scheduler cycle counter. FUN_027E0C60 saves registers and calls FUN_027E065C and
 * FUN_027E0668 with its first two arguments. It then calls FUN_027E0674 when R0 was 6,
 * FUN_027E0C9C when R0 was 0x86, or neither, before calling FUN_027E0680 and returning.
 * FUN_027E0CA8, FUN_027E0CE8 and FUN_027E0D1C change bits of the halfword at 67108864 + 312, with
 * counted delay loops between writes; FUN_027E0D1C shifts eight bits out through bit 0 of that
 * halfword. Each method ends the same way: it compares its jump target with __next, goes to one of
 * its own labels on a match, throws for other addresses inside itself, and hands any other address
 * to Recomp.IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using NTRModern;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_027E0C60(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E0C60);
                // __next is the caller's link value with bit 0, the Thumb marker, cleared. The
                // exit compares the final jump target against it to decide whether a plain C#
                // return is enough.
                uint __next = ctx.R14 & 0xFFFFFFFE;
                // With a resume pending, the first address that TakePendingResume accepts picks
                // the label to continue at, skipping the entry code. If none matches, execution
                // starts from the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E0C6E)) goto L_027E0C6E;
                    if (Recomp.TakePendingResume(0x027E0C76)) goto L_027E0C76;
                    if (Recomp.TakePendingResume(0x027E0C86)) goto L_027E0C86;
                    if (Recomp.TakePendingResume(0x027E0C88)) goto L_027E0C88;
                    if (Recomp.TakePendingResume(0x027E0C90)) goto L_027E0C90;
                    if (Recomp.TakePendingResume(0x027E0C94)) goto L_027E0C94;
                }
                // Each block adds its cycle cost, then services scheduler events once Cycles
                // reaches NextEvent.
                Scheduler.Cycles += 28;
                Recomp.NoteBlock(ctx, 0x027E0C60);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents (ctx, 0x027E0C60);

                // Pushes R3–R7 and R14 as six words from SP−24 upward, lowest register at the
                // lowest address, then lowers SP by 24. The pops at L_027E0C94 read them back in
                // this same layout.
                uint oldSP_27E0C60 = ctx.R13;
                uint const27E0C60 = oldSP_27E0C60 - 24;
                Memory.Write32(const27E0C60, ctx.R3);
                Memory.Write32(const27E0C60 + 4, ctx.R4);
                Memory.Write32(const27E0C60 + 8, ctx.R5);
                Memory.Write32(const27E0C60 + 12, ctx.R6);
                Memory.Write32(const27E0C60 + 16, ctx.R7);
                Memory.Write32(const27E0C60 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(const27E0C60, 6);
                ctx.R13 = oldSP_27E0C60 - 24;
                // Arguments are moved into registers kept across the calls below: R0 to R5 (also
                // the selector tested later), R1 to R7, R2 to R4 and R3 to R6.
                ctx.R5 = ctx.R0;
                ctx.R7 = ctx.R1;
                ctx.R4 = ctx.R2;
                // Adding zero is a flag-setting move. N and Z follow the value, while C and V
                // always come out false, because res equals v makes res < v false and both XOR
                // terms zero.
                uint v_27e0c60 = ctx.R3;
                uint v_27e0c60_b = 0;
                uint res_27e0c60 = v_27e0c60 + v_27e0c60_b;
                ctx.N = (int)res_27e0c60 < 0; ctx.Z = res_27e0c60 == 0; ctx.C = res_27e0c60 < v_27e0c60; ctx.V = (int)((v_27e0c60 ^ res_27e0c60) & (v_27e0c60_b ^ res_27e0c60)) < 0;
                ctx.R6 = res_27e0c60;
                Scheduler.Cycles += 18;
                // 0x027E0C6F is the resume label with bit 0 set for Thumb state. The callee's
                // __next becomes 0x027E0C6E, so its normal return comes back here.
                ctx.R14 = 0x027E0C6F;

                // The call is bracketed by its return address. If Recomp is unwinding afterwards,
                // the method returns unless TryResumeAt accepts 0x027E0C6E, in which case it falls
                // through to the label.
                Recomp.PushActiveCall (0x027E0C6E);
                Funcs.FUN_027E065C(ctx);
                Recomp.PopActiveCall ();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt (0x027E0C6E)) return;

        L_027E0C6E:
                Scheduler.Cycles += 8;
                // R0 is reloaded from R5 because FUN_027E065C may have changed it, and R1 gets the
                // saved second argument from R7.
                ctx.R0 = ctx.R5;
                uint v_27e0c74 = ctx.R7;
                uint v_27e0c74_b = 0;
                uint res_27e0c74 = v_27e0c74 + v_27e0c74_b;
                ctx.N = (int)res_27e0c74 < 0; ctx.Z = res_27e0c74 == 0; ctx.C = res_27e0c74 < v_27e0c74; ctx.V = (int)((v_27e0c74 ^ res_27e0c74) & (v_27e0c74_b ^ res_27e0c74)) < 0;
                ctx.R1 = res_27e0c74;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0C77;

                Recomp.PushActiveCall (0x027E0C76);
                Funcs.FUN_027E0668(ctx);
                Recomp.PopActiveCall ();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt (0x027E0C76)) return;

        L_027E0C76:
                Scheduler.Cycles += 4;
                // First selector test: an entry R0 of 6 takes the FUN_027E0674 path at L_027E0C88.
                // Only Z is updated, since only equality is used.
                uint res_27e0c80 = ctx.R5 - 0x00000006;
                ctx.Z = res_27e0c80 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 18;
                    goto L_027E0C88;
                }
                Scheduler.Cycles += 4;
                uint v_27e0c8c = ctx.R5;
                uint v_27e0c8c_b = 0x00000086;
                // Second test, against 0x86. Any other value skips both optional calls; for
                // example, an entry R0 of 5 goes straight to L_027E0C90 without running
                // FUN_027E0674 or FUN_027E0C9C.
                uint res_27e0c8c = v_27e0c8c - v_27e0c8c_b;
                ctx.N = (int)res_27e0c8c < 0; ctx.Z = res_27e0c8c == 0; ctx.C = v_27e0c8c >= v_27e0c8c_b; ctx.V = (int)((v_27e0c8c ^ v_27e0c8c_b) & (v_27e0c8c ^ res_27e0c8c)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 18;
                    goto L_027E0C90;
                }
                Scheduler.Cycles += 8;
                // Both optional calls get the saved third argument in R0 and the saved fourth
                // argument in R1.
                ctx.R0 = ctx.R4;
                uint v_27e0c92 = ctx.R6;
                uint v_27e0c92_b = 0;
                uint res_27e0c92 = v_27e0c92 + v_27e0c92_b;
                ctx.N = (int)res_27e0c92 < 0; ctx.Z = res_27e0c92 == 0; ctx.C = res_27e0c92 < v_27e0c92; ctx.V = (int)((v_27e0c92 ^ res_27e0c92) & (v_27e0c92_b ^ res_27e0c92)) < 0;
                ctx.R1 = res_27e0c92;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0C87;

                Recomp.PushActiveCall (0x027E0C86);
                Funcs.FUN_027E0C9C(ctx);
                Recomp.PopActiveCall ();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt (0x027E0C86)) return;

        // After FUN_027E0C9C, the 0x86 path joins the common tail, so FUN_027E0674 does not also
        // run.
        L_027E0C86:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 18;
                goto L_027E0C90;

        L_027E0C88:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R4;
                uint v_27e0ca4 = ctx.R6;
                uint v_27e0ca4_b = 0;
                uint res_27e0ca4 = v_27e0ca4 + v_27e0ca4_b;
                ctx.N = (int)res_27e0ca4 < 0; ctx.Z = res_27e0ca4 == 0; ctx.C = res_27e0ca4 < v_27e0ca4; ctx.V = (int)((v_27e0ca4 ^ res_27e0ca4) & (v_27e0ca4_b ^ res_27e0ca4)) < 0;
                ctx.R1 = res_27e0ca4;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0C91;

                Recomp.PushActiveCall (0x027E0C90);
                Funcs.FUN_027E0674(ctx);
                Recomp.PopActiveCall ();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt (0x027E0C90)) return;

        L_027E0C90:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0C95;

                Recomp.PushActiveCall (0x027E0C94);
                // FUN_027E0680 runs on all three selector paths with whatever R0–R3 the preceding
                // call left, since no registers are set for it here.
                Funcs.FUN_027E0680(ctx);
                Recomp.PopActiveCall ();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt (0x027E0C94)) return;

        L_027E0C94:
                Scheduler.Cycles += 10;
                // Pops R3–R7 and raises SP by 20, then pops the saved R14 into R3 and raises SP by
                // 4, so SP ends at its entry value. The saved link becomes the return target in
                // R3.
                uint oldSP_27E0CB0 = ctx.R13;
                uint const27E0CB0 = oldSP_27E0CB0;
                ctx.R3 = Memory.Read32(const27E0CB0);
                ctx.R4 = Memory.Read32(const27E0CB0 + 4);
                ctx.R5 = Memory.Read32(const27E0CB0 + 8);
                ctx.R6 = Memory.Read32(const27E0CB0 + 12);
                ctx.R7 = Memory.Read32(const27E0CB0 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(const27E0CB0, 5);
                ctx.R13 = oldSP_27E0CB0 + 20;
                uint oldSP_27E0CD0 = ctx.R13;
                uint const27E0CD0 = oldSP_27E0CD0;
                ctx.R3 = Memory.Read32(const27E0CD0);
                ctx.R13 = oldSP_27E0CD0 + 4;
                uint v197_27E0CD8 = ctx.R3;
                // JumpCycles charges for the branch; bit 0 of the target says whether it is a
                // Thumb address.
                Scheduler.Cycles += CPUTiming.JumpCycles(v197_27E0CD8, (v197_27E0CD8 & 1) != 0);
                // A target equal to __next is a normal return. A target of 0x027E0C88 or
                // 0x027E0C90 re-enters this method's own labels.
                if ((v197_27E0CD8 & ~1u) != __next)
                {
                    switch (v197_27E0CD8 & ~1u)
                    {
                    case 0x027E0C88: goto L_027E0C88;
                    case 0x027E0C90: goto L_027E0C90;
                    }
                    {
                        // The unsigned subtraction checks both bounds at once. Targets from
                        // 0x027E0C62 up to 0x027E0C99 throw JumpError, because they lie inside
                        // this method on no known label. A lower target such as 0x027E0C60 wraps
                        // to 0xFFFFFFFE and goes on to IndirectJump.
                        if ((v197_27E0CD8 & ~1u) - 0x027E0C62 < 0x00000038u) throw Recomp.JumpError ("FUN_027E0C60", 0x027E0C98, v197_27E0CD8);
                        uint v197_27E0CD8_link = ctx.R14;
                        // Other targets run through IndirectJump, then TailJump gets the link
                        // value read before that call, together with __next.
                        Recomp.IndirectJump (ctx, v197_27E0CD8);
                        Recomp.TailJump (ctx, v197_27E0CD8_link, __next);
                    }
                }
                // CPSR bit 5, the Thumb state bit, is taken from bit 0 of the return address; all
                // other CPSR bits are kept.
                if (true) ctx.WriteCPSR ((ctx.CPSR & ~0x20u) | ((v197_27E0CD8 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Jumps to the address stored in the word at 0x027E0CA4 and leaves R14 unchanged; it
            /// does no other work.
            /// </summary>
            public static void FUN_027E0C9C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E0C9C);
                uint __next = ctx.R14 & 0xFFFFFFFE;
                // A resume at 0x027E0CA0 skips the entry cycles and event check and goes straight
                // to loading the target.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x027E0CA0)))
                {
                    Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x027E0C9C);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents (ctx, 0x027E0C9C);

                    Scheduler.Cycles += 22;
                }
        L_027E0CA0:
                Scheduler.Cycles += 6;
                // The target is read from memory on every call, so changing that word changes
                // where this method goes. JumpCycles is passed false, matching a non-Thumb target.
                uint v198_27E0CC4 = Loads.Word(0x027E0CA4);
                Scheduler.Cycles += CPUTiming.JumpCycles(v198_27E0CC4, false);
                if ((v198_27E0CC4 & ~1u) != __next)
                {
                    switch (v198_27E0CC4 & ~1u)
                    {
                    case 0x027E0CA0: goto L_027E0CA0;
                    }
                    {
                        // Targets from 0x027E0C9E to 0x027E0CA3 lie inside this method and throw,
                        // except 0x027E0CA0, which the switch above catches first.
                        if ((v198_27E0CC4 & ~1u) - 0x027E0C9E < 0x00000006u) throw Recomp.JumpError ("FUN_027E0C9C", 0x027E0CA0, v198_27E0CC4);
                        uint v198_27E0CC4_link = ctx.R14;
                        Recomp.IndirectJump (ctx, v198_27E0CC4);
                        Recomp.TailJump (ctx, v198_27E0CC4_link, __next);
                    }
                }
                if (true) ctx.WriteCPSR ((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Updates the halfword at 67108864 + 312 in two writes, each followed by a two-pass
            /// delay loop, then returns through R14.
            /// </summary>
            public static void FUN_027E0CA8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E0CA8);
                uint __next = ctx.R14 & 0xFFFFFFFE;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E0CC4)) goto L_027E0CC4;
                    if (Recomp.TakePendingResume(0x027E0CDC)) goto L_027E0CDC;
                }
                Scheduler.Cycles += 44;
                Recomp.NoteBlock(ctx, 0x027E0CA8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents (ctx, 0x027E0CA8);

                // R12 holds 67108864 + 312 and is the address for every read and write below.
                ctx.R12 = 67108864;
                ctx.R12 = ctx.R12 + 312;
                ctx.R0 = Loads.Halfword (ctx.R12);
                // Mask 4294967176 (0xFFFFFF88) clears bits 0–2 and 4–6, then OR 114 (0x72) sets
                // bits 1, 4, 5 and 6. For example, a read of 0x0000 becomes 0x0072, while bit 3
                // and bits 7 and up keep their read values.
                ctx.R0 = ctx.R0 & 4294967176;
                ctx.R0 = ctx.R0 | 114;
                Memory.Write16 (ctx.R12, (ushort)ctx.R0);
                // R3 = 2 gives two loop passes: 2→1 loops back, and 1→0 falls through.
                ctx.R3 = 2;
        L_027E0CC4:
                Scheduler.Cycles += 8;
                // Each pass notes the block and may service events, so the delay stays
                // interruptible. A resume at this label continues the countdown from whatever R3
                // holds.
                Recomp.NoteBlock(ctx, 0x027E0CC4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents (ctx, 0x027E0CC4);

                uint res_27e0cb8 = ctx.R3 - 1;
                ctx.Z = res_27e0cb8 == 0; ctx.R3 = res_27e0cb8;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_027E0CC4;
                }
                Scheduler.Cycles += 30;
                // R0 still holds the value first written, so the second write differs only in bit
                // 2, which is now set; for example, 0x0072 becomes 0x0076.
                ctx.R0 = ctx.R0 & 4294967291;
                ctx.R0 = ctx.R0 | 4;
                Memory.Write16 (ctx.R12, (ushort)ctx.R0);
                ctx.R3 = 2;
        L_027E0CDC:
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 0x027E0CDC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents (ctx, 0x027E0CDC);

                // The same two-pass delay, here with full subtract flags, of which only Z steers
                // the loop.
                uint v_27e0ccc = ctx.R3;
                uint v_27e0ccc_b = 1;
                uint res_27e0ccc = v_27e0ccc - v_27e0ccc_b;
                ctx.N = (int)res_27e0ccc < 0; ctx.Z = res_27e0ccc == 0; ctx.C = v_27e0ccc >= v_27e0ccc_b; ctx.V = (int)((v_27e0ccc ^ v_27e0ccc_b) & (v_27e0ccc ^ res_27e0ccc)) < 0;
                ctx.R3 = res_27e0ccc;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_027E0CDC;
                }
                else
                {
                    Scheduler.Cycles += 4;
                    uint v199_27E0CD4 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(v199_27E0CD4, (v199_27E0CD4 & 1) != 0);
                    // When the count reaches zero the method returns through R14. A link value
                    // pointing at either delay loop re-enters it, and any other value from
                    // 0x027E0CAA to 0x027E0CE7 throws.
                    if ((v199_27E0CD4 & ~1u) != __next)
                    {
                        switch (v199_27E0CD4 & ~1u)
                        {
                        case 0x027E0CC4: goto L_027E0CC4;
                        case 0x027E0CDC: goto L_027E0CDC;
                        }
                        {
                            if ((v199_27E0CD4 & ~1u) - 0x027E0CAA < 0x0000003Eu) throw Recomp.JumpError ("FUN_027E0CA8", 0x027E0CE4, v199_27E0CD4);
                            uint v199_27E0CD4_link = ctx.R14;
                            Recomp.IndirectJump (ctx, v199_27E0CD4);
                            Recomp.TailJump (ctx, v199_27E0CD4_link, __next);
                        }
                    }
                }
                if (true) ctx.WriteCPSR ((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Waits two passes, clears bit 2 of the halfword at 67108864 + 312 using a fresh read,
            /// writes it back, and waits two more passes before returning through R14.
            /// </summary>
            public static void FUN_027E0CE8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E0CE8);
                uint __next = ctx.R14 & 0xFFFFFFFE;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E0CF4)) goto L_027E0CF4;
                    if (Recomp.TakePendingResume(0x027E0D10)) goto L_027E0D10;
                }
                Scheduler.Cycles += 12;
                Recomp.NoteBlock(ctx, 0x027E0CE8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents (ctx, 0x027E0CE8);

                ctx.R12 = 67108864;
                ctx.R12 = ctx.R12 + 312;
                ctx.R3 = 2;
        L_027E0CF4:
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 0x027E0CF4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents (ctx, 0x027E0CF4);

                uint res_27e0cf0 = ctx.R3 - 1;
                ctx.Z = res_27e0cf0 == 0; ctx.R3 = res_27e0cf0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_027E0CF4;
                }
                Scheduler.Cycles += 36;
                // The value is read again rather than taken from R0, so bits changed since earlier
                // writes are kept. Mask 4294967291 clears only bit 2, and OR 0 leaves the value as
                // it is.
                ctx.R0 = Loads.Halfword (ctx.R12);
                ctx.R0 = ctx.R0 & 4294967291;
                ctx.R0 = ctx.R0 | 0;
                Memory.Write16 (ctx.R12, (ushort)ctx.R0);
                ctx.R3 = 2;
        L_027E0D10:
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 0x027E0D10);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents (ctx, 0x027E0D10);

                uint v_27e0d04 = ctx.R3;
                uint v_27e0d04_b = 1;
                uint res_27e0d04 = v_27e0d04 - v_27e0d04_b;
                ctx.N = (int)res_27e0d04 < 0; ctx.Z = res_27e0d04 == 0; ctx.C = v_27e0d04 >= v_27e0d04_b; ctx.V = (int)((v_27e0d04 ^ v_27e0d04_b) & (v_27e0d04 ^ res_27e0d04)) < 0;
                ctx.R3 = res_27e0d04;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_027E0D10;
                }
                else
                {
                    Scheduler.Cycles += 4;
                    uint v200_27E0D0C = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(v200_27E0D0C, (v200_27E0D0C & 1) != 0);
                    if ((v200_27E0D0C & ~1u) != __next)
                    {
                        switch (v200_27E0D0C & ~1u)
                        {
                        case 0x027E0CF4: goto L_027E0CF4;
                        case 0x027E0D10: goto L_027E0D10;
                        }
                        {
                            // Link values from 0x027E0CEA up to 0x027E0D1B, other than the two
                            // loop labels, throw JumpError.
                            if ((v200_27E0D0C & ~1u) - 0x027E0CEA < 0x00000032u) throw Recomp.JumpError ("FUN_027E0CE8", 0x027E0D18, v200_27E0D0C);
                            uint v200_27E0D0C_link = ctx.R14;
                            Recomp.IndirectJump (ctx, v200_27E0D0C);
                            Recomp.TailJump (ctx, v200_27E0D0C_link, __next);
                        }
                    }
                }
                if (true) ctx.WriteCPSR ((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Shifts out the low eight bits of R0 | R1, bit 0 first, through bit 0 of the halfword
            /// at 67108864 + 312. Each bit is written with bit 1 clear, then again with bit 1 set,
            /// and each write is followed by a nine-pass delay.
            /// </summary>
            public static void FUN_027E0D1C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E0D1C);
                uint __next = ctx.R14 & 0xFFFFFFFE;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E0D38)) goto L_027E0D38;
                    if (Recomp.TakePendingResume(0x027E0D5C)) goto L_027E0D5C;
                    if (Recomp.TakePendingResume(0x027E0D74)) goto L_027E0D74;
                }
                Scheduler.Cycles += 30;
                Recomp.NoteBlock(ctx, 0x027E0D1C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents (ctx, 0x027E0D1C);

                ctx.R12 = 67108864;
                ctx.R12 = ctx.R12 + 312;
                // The arguments are merged before R0 is reused for the halfword value. For
                // example, R0 = 0x01 and R1 = 0x40 give 0x41, written out as 1,0,0,0,0,0,1,0; bits
                // above 7 are never used because R2 stops at 8.
                ctx.R1 = ctx.R0 | ctx.R1;
                ctx.R0 = Loads.Halfword (ctx.R12);
                // Mask 0xFFFFFF88 plus OR 116 (0x74) clears bits 0 and 1 and sets bits 2, 4, 5 and
                // 6. Nothing is written until the first bit below.
                ctx.R0 = ctx.R0 & 4294967176;
                ctx.R0 = ctx.R0 | 116;
                // R2 counts the bits from 0 to 7 and is the shift amount that selects each one.
                ctx.R2 = 0;
        L_027E0D38:
                Scheduler.Cycles += 52;
                Recomp.NoteBlock(ctx, 0x027E0D38);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents (ctx, 0x027E0D38);

                // Each bit starts by clearing bits 0 and 1. Then 1 & (R1 >> R2) decides whether R3
                // is 1 or 0, and that value becomes bit 0.
                ctx.R0 = ctx.R0 & 4294967292;
                ctx.R0 = ctx.R0 | 0;
                ctx.R3 = 1;
                uint v201_27E0D38 = ctx.R3 & Shifter.LSR (ctx.R1, ctx.R2 & 0xFF);
                ctx.Z = v201_27E0D38 == 0;
                if (!ctx.Z) ctx.R3 = 1;
                if (ctx.Z) ctx.R3 = 0;
                ctx.R0 = ctx.R0 | ctx.R3;
                // First write for this bit: bit 0 holds the selected bit and bit 1 is clear.
                Memory.Write16 (ctx.R12, (ushort)ctx.R0);
                // R3 = 9 gives nine decrement passes before falling through.
                ctx.R3 = 9;
        L_027E0D5C:
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 0x027E0D5C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents (ctx, 0x027E0D5C);

                uint res_27e0d34 = ctx.R3 - 1;
                ctx.Z = res_27e0d34 == 0; ctx.R3 = res_27e0d34;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_027E0D5C;
                }
                Scheduler.Cycles += 30;
                // Mask 4294967293 clears bit 1 and OR 2 sets it. The second write for the same bit
                // therefore differs from the first only in bit 1, and another nine-pass delay
                // follows.
                ctx.R0 = ctx.R0 & 4294967293;
                ctx.R0 = ctx.R0 | 2;
                Memory.Write16 (ctx.R12, (ushort)ctx.R0);
                ctx.R3 = 9;
        L_027E0D74:
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 0x027E0D74);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents (ctx, 0x027E0D74);

                uint res_27e0d48 = ctx.R3 - 1;
                ctx.Z = res_27e0d48 == 0; ctx.R3 = res_27e0d48;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_027E0D74;
                }
                else
                {
                    Scheduler.Cycles += 12;
                    // R2 is incremented and compared with 8. Values 1 through 7 loop back to
                    // L_027E0D38 for the next bit, and 8 leaves, so exactly eight bits go out per
                    // call and the last written value has bit 1 set.
                    uint res_27e0d54 = ctx.R2 + 1;
                    ctx.R2 = res_27e0d54;
                    uint v_27e0d5c = ctx.R2;
                    uint v_27e0d5c_b = 8;
                    uint res_27e0d5c = v_27e0d5c - v_27e0d5c_b;
                    ctx.N = (int)res_27e0d5c < 0; ctx.Z = res_27e0d5c == 0; ctx.C = v_27e0d5c >= v_27e0d5c_b; ctx.V = (int)((v_27e0d5c ^ v_27e0d5c_b) & (v_27e0d5c ^ res_27e0d5c)) < 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        goto L_027E0D38;
                    }
                    Scheduler.Cycles += 4;
                    uint v202_27E0D60 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(v202_27E0D60, (v202_27E0D60 & 1) != 0);
                    if ((v202_27E0D60 & ~1u) != __next)
                    {
                        switch (v202_27E0D60 & ~1u)
                        {
                        case 0x027E0D38: goto L_027E0D38;
                        case 0x027E0D5C: goto L_027E0D5C;
                        case 0x027E0D74: goto L_027E0D74;
                        }
                        {
                            // Link values from 0x027E0D1E up to 0x027E0D8B, other than the three
                            // loop labels, throw JumpError.
                            if ((v202_27E0D60 & ~1u) - 0x027E0D1E < 0x0000006Eu) throw Recomp.JumpError ("FUN_027E0D1C", 0x027E0D88, v202_27E0D60);
                            uint v202_27E0D60_link = ctx.R14;
                            Recomp.IndirectJump (ctx, v202_27E0D60);
                            Recomp.TailJump (ctx, v202_27E0D60_link, __next);
                        }
                    }
                }
                if (true) ctx.WriteCPSR ((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
