/*
 * Runs a guest routine against the emulated ARM state in ctx, adding to Scheduler.Cycles for its
 * blocks, constant reads and branches. It saves r3–r7 and lr and reserves 48 bytes of locals. It
 * then raises a signed halfword counter at 0x2121800+12 and takes one of two paths: a short run of
 * three calls, or a loop. Each loop pass calls a fixed series of Funcs, advances two value, rate
 * and limit groups at 0x2121880 by elapsed time, and passes their values shifted right by 8 to
 * output calls; the loop repeats while the R0 left by FUN_0202957C, kept in R6, is nonzero. Each
 * Funcs call records its return point so that an unwind can re-enter through the resume table at
 * the top. The exit lowers the counter, restores the saved registers and returns through the saved
 * lr.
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
        /// All arguments and results pass through ctx. R13 must have at least 72 bytes free below
        /// it, since 24 bytes of saved registers and 48 bytes of locals go there. R14 holds the
        /// return address, with bit 0 giving the Thumb state.
        /// </summary>
        public static void FUN_020249A8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20249A8);
            // Keeps the caller's return address with bit 0 cleared; the epilogue compares the
            // popped lr against it to tell an ordinary return from any other target.
            var lr = ctx.R14 & ~1u;

            // A resume jumps straight to the first label whose address is taken, skipping the
            // prologue below. The frame and the saved r3–r7 and lr must therefore already be in
            // memory at ctx.R13, as left by the run that unwound. The addresses are the return
            // points after each call (the call's R14 without bit 0, e.g. 0x20249BB gives
            // 0x20249BA), plus the loop heads and the branch targets inside the routine.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20249BA))
                    goto L_020249BA;
                if (Recomp.TakePendingResume(0x20249E0))
                    goto L_020249E0;
                if (Recomp.TakePendingResume(0x20249E2))
                    goto L_020249E2;
                if (Recomp.TakePendingResume(0x20249E8))
                    goto L_020249E8;
                if (Recomp.TakePendingResume(0x20249EC))
                    goto L_020249EC;
                if (Recomp.TakePendingResume(0x20249F8))
                    goto L_020249F8;
                if (Recomp.TakePendingResume(0x2024A02))
                    goto L_02024A02;
                if (Recomp.TakePendingResume(0x2024A06))
                    goto L_02024A06;
                if (Recomp.TakePendingResume(0x2024A1E))
                    goto L_02024A1E;
                if (Recomp.TakePendingResume(0x2024A24))
                    goto L_02024A24;
                if (Recomp.TakePendingResume(0x2024A28))
                    goto L_02024A28;
                if (Recomp.TakePendingResume(0x2024A2A))
                    goto L_02024A2A;
                if (Recomp.TakePendingResume(0x2024A40))
                    goto L_02024A40;
                if (Recomp.TakePendingResume(0x2024A46))
                    goto L_02024A46;
                if (Recomp.TakePendingResume(0x2024A4A))
                    goto L_02024A4A;
                if (Recomp.TakePendingResume(0x2024A50))
                    goto L_02024A50;
                if (Recomp.TakePendingResume(0x2024A54))
                    goto L_02024A54;
                if (Recomp.TakePendingResume(0x2024A5C))
                    goto L_02024A5C;
                if (Recomp.TakePendingResume(0x2024A72))
                    goto L_02024A72;
                if (Recomp.TakePendingResume(0x2024A76))
                    goto L_02024A76;
                if (Recomp.TakePendingResume(0x2024A7E))
                    goto L_02024A7E;
                if (Recomp.TakePendingResume(0x2024A86))
                    goto L_02024A86;
                if (Recomp.TakePendingResume(0x2024A8A))
                    goto L_02024A8A;
                if (Recomp.TakePendingResume(0x2024A90))
                    goto L_02024A90;
                if (Recomp.TakePendingResume(0x2024AB8))
                    goto L_02024AB8;
                if (Recomp.TakePendingResume(0x2024AC8))
                    goto L_02024AC8;
                if (Recomp.TakePendingResume(0x2024AD6))
                    goto L_02024AD6;
                if (Recomp.TakePendingResume(0x2024ADA))
                    goto L_02024ADA;
                if (Recomp.TakePendingResume(0x2024AEE))
                    goto L_02024AEE;
                if (Recomp.TakePendingResume(0x2024AF0))
                    goto L_02024AF0;
                if (Recomp.TakePendingResume(0x2024AFC))
                    goto L_02024AFC;
                if (Recomp.TakePendingResume(0x2024B0C))
                    goto L_02024B0C;
                if (Recomp.TakePendingResume(0x2024B18))
                    goto L_02024B18;
                if (Recomp.TakePendingResume(0x2024B1E))
                    goto L_02024B1E;
                if (Recomp.TakePendingResume(0x2024B28))
                    goto L_02024B28;
                if (Recomp.TakePendingResume(0x2024B36))
                    goto L_02024B36;
                if (Recomp.TakePendingResume(0x2024B3C))
                    goto L_02024B3C;
                if (Recomp.TakePendingResume(0x2024B42))
                    goto L_02024B42;
                if (Recomp.TakePendingResume(0x2024B46))
                    goto L_02024B46;
                if (Recomp.TakePendingResume(0x2024B58))
                    goto L_02024B58;
                if (Recomp.TakePendingResume(0x2024B5C))
                    goto L_02024B5C;
                if (Recomp.TakePendingResume(0x2024B62))
                    goto L_02024B62;
                if (Recomp.TakePendingResume(0x2024B6A))
                    goto L_02024B6A;
                if (Recomp.TakePendingResume(0x2024B6E))
                    goto L_02024B6E;
                if (Recomp.TakePendingResume(0x2024B74))
                    goto L_02024B74;
                if (Recomp.TakePendingResume(0x2024B7A))
                    goto L_02024B7A;
                if (Recomp.TakePendingResume(0x2024B7E))
                    goto L_02024B7E;
                if (Recomp.TakePendingResume(0x2024B82))
                    goto L_02024B82;
                if (Recomp.TakePendingResume(0x2024B88))
                    goto L_02024B88;
                if (Recomp.TakePendingResume(0x2024B94))
                    goto L_02024B94;
                if (Recomp.TakePendingResume(0x2024B98))
                    goto L_02024B98;
                if (Recomp.TakePendingResume(0x2024B9E))
                    goto L_02024B9E;
                if (Recomp.TakePendingResume(0x2024BAE))
                    goto L_02024BAE;
            }
            // The entry block's fetch cost is charged before NoteBlock. Pending scheduler events
            // run once the cycle count reaches NextEvent; the same check is repeated at the two
            // loop heads, L_020249E2 and L_02024A40.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20249A0u, 9, true);
            Recomp.NoteBlock(ctx, 0x20249A8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20249A8);
            {
                // Pushes r3–r7 and lr as one block of six words, lowest register at the lowest
                // address: r3 at old sp-24, lr at old sp-4. The epilogue reads them back in the
                // same layout.
                var saveBase = ctx.R13;
                var saveAddr = saveBase - 24u;
                Memory.Write32(saveAddr, ctx.R3); // r3
                Memory.Write32(saveAddr + 4, ctx.R4); // r4
                Memory.Write32(saveAddr + 8, ctx.R5); // r5
                Memory.Write32(saveAddr + 12, ctx.R6); // r6
                Memory.Write32(saveAddr + 16, ctx.R7); // r7
                Memory.Write32(saveAddr + 20, ctx.R14); // lr
                Scheduler.Cycles -= CPUTiming.SequentialSaving(saveAddr, 6, true);
                ctx.R13 = saveBase - 24u;
            }
            // Reserves 48 bytes of locals. The words at sp+0 and sp+4 hold the two addresses set
            // at L_02024A2A. The areas at sp+8, +16, +24, +32 and +40 are each passed to
            // FUN_02024C00 and later to FUN_02024C18.
            ctx.R13 = ctx.R13 - 48u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BB4);
            // R4 keeps 0x2121800 until L_02024A2A replaces it, and R5 takes the same base later.
            // Each constant is charged with ReadWordCycles at the fixed address the word is read
            // from.
            ctx.R4 = 0x2121800u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BB8);
            ctx.R1 = 0x21218DCu;
            // Picks a 32-byte step: the word at 0x2121800+36, shifted left by 5, is added to
            // 0x21218DC. For a word of 2 this gives 0x21218DC + 64 = 0x212191C, which FUN_02024F0C
            // receives in R0. No branch tests the flags set by the add.
            ctx.R0 = Loads.Word(ctx.R4 + 36u);
            ctx.R0 = ctx.R0 << 5 /*0x20*/;
            {
                uint x = ctx.R1, y = ctx.R0, r = x + y;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < x;
                ctx.V = ((int)((x ^ r) & (y ^ r)) < 0);
                ctx.R0 = r;
            }
            // Every call follows one pattern. The return address with bit 0 set goes in R14, the
            // return point is pushed as the active call, and it is popped after the callee. If the
            // callee started an unwind and TryResumeAt declines the return point, this routine
            // returns at once without its epilogue, so R13 stays lowered and the frame stays in
            // memory for a later resume.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024F0Cu, true);
            ctx.R14 = 0x20249BBu;
            Recomp.PushActiveCall(0x20249BA);
            Funcs.FUN_02024F0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20249BA)) return;
            L_020249BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20249A0u, 3, true);
            // A nonzero halfword at 0x2121800+10 skips all setup and goes straight to the
            // FUN_02058A98 call at L_02024A02.
            ctx.R0 = Loads.Halfword(ctx.R4 + 10u);
            {
                uint x = ctx.R0; uint y = 0u; uint r = x - y;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = x >= y;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024A02, true);
                goto L_02024A02;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20249C0u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BBC);
            // Continues only if bit 15 of the halfword at 0x2FFFFA8 is set. The mask 2<<14 is
            // 0x8000, and shifting the masked value right by 15 leaves 1 or 0, so Z is set exactly
            // when the bit is clear. Either way, a clear bit leads to L_02024A02.
            ctx.R0 = 0x2FFFFA8u;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 << 14 /*0x4000*/;
            ctx.R0 = ctx.R0 & ctx.R1;
            {
                uint r = (uint)((int)ctx.R0 >> 15 /*0xF*/);
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.C = (ctx.R0 & 16384u) != 0;
                ctx.R0 = r;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024A02, true);
                goto L_02024A02;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20249C0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BC0);
            // R5 = 0x227B474 stays live through the wait loop at L_020249EC. If its word at +44 is
            // already zero, both FUN_020D6E70 and FUN_02052244 are skipped and control goes to
            // L_020249F8.
            ctx.R5 = 0x227B474u;
            ctx.R0 = Loads.Word(ctx.R5 + 44u);
            {
                uint x = ctx.R0; uint y = 0u; uint r = x - y;
                ctx.Z = r == 0; ctx.C = x >= y;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20249F8, true);
                goto L_020249F8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20249C0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BC4);
            // FUN_020D6E70 is called with R0 = 0x227AE74 and R1 = 0. R4 keeps that address for the
            // FUN_02024BE4 calls in the wait loop.
            ctx.R4 = 0x227AE74u;
            ctx.R1 = 0u;
            {
                uint x = ctx.R4, y = 0u, r = x + y;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < x;
                ctx.V = ((int)((x ^ r) & (y ^ r)) < 0);
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20D6E70u, true);
            ctx.R14 = 0x20249E1u;
            Recomp.PushActiveCall(0x20249E0);
            Funcs.FUN_020D6E70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20249E0)) return;
            L_020249E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20249E0u, 1, true);
            // Enters the wait loop at its test, so the body at L_020249E2 runs only while the word
            // at 0x227B474+44 reads nonzero. Each pass handles due events, calls FUN_02024BE4 with
            // 0x227AE74 and then FUN_02004A10, and reads the word again. Nothing in this routine
            // writes that word, so the loop ends only when something reached through these calls
            // or events clears it.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20249EC, true);
            goto L_020249EC;
            L_020249E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20249E0u, 3, true);
            Recomp.NoteBlock(ctx, 0x20249E2);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20249E2);
            {
                uint x = ctx.R4, y = 0u, r = x + y;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < x;
                ctx.V = ((int)((x ^ r) & (y ^ r)) < 0);
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024BE4u, true);
            ctx.R14 = 0x20249E9u;
            Recomp.PushActiveCall(0x20249E8);
            Funcs.FUN_02024BE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20249E8)) return;
            L_020249E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20249E0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004A10u, true);
            ctx.R14 = 0x20249EDu;
            Recomp.PushActiveCall(0x20249EC);
            Funcs.FUN_02004A10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20249EC)) return;
            L_020249EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20249E0u, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 44u);
            {
                uint x = ctx.R0; uint y = 0u; uint r = x - y;
                ctx.Z = r == 0; ctx.C = x >= y;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20249E2, true);
                goto L_020249E2;
            }
            // Once the word reads zero, FUN_02052244 is called with R0 = 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20249E0u, 3, true);
            {
                uint x = 0u;
                ctx.N = (int)x < 0; ctx.Z = x == 0;
                ctx.R0 = x;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2052244u, true);
            ctx.R14 = 0x20249F9u;
            Recomp.PushActiveCall(0x20249F8);
            Funcs.FUN_02052244(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20249F8)) return;
            L_020249F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20249E0u, 4, true) + CPUTiming.FetchCycles(0x2024A00u, 1, true);
            // FUN_02008C64 gets R0 = 12, R1 = 0 and R2 = 0. Both paths that pass the bit-15 check,
            // with or without the wait loop, come through here.
            ctx.R0 = 12u;
            ctx.R1 = 0u;
            {
                uint x = 0u;
                ctx.N = (int)x < 0; ctx.Z = x == 0;
                ctx.R2 = x;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2008C64u, true);
            ctx.R14 = 0x2024A03u;
            Recomp.PushActiveCall(0x2024A02);
            Funcs.FUN_02008C64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A02)) return;
            L_02024A02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A00u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2058A98u, true);
            ctx.R14 = 0x2024A07u;
            Recomp.PushActiveCall(0x2024A06);
            Funcs.FUN_02058A98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A06)) return;
            L_02024A06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A00u, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BB4);
            // Raises the signed halfword count at 0x2121800+12 and keeps its previous value at +4.
            // With a count of 3, +4 becomes 3 and +12 becomes 4, and L_02024B9E takes one off
            // again on the way out. Because the load is sign-extended, a stored 0xFFFF counts as
            // -1, so the next value written is 0.
            ctx.R5 = 0x2121800u;
            ctx.R0 = 12u;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            Memory.Write16(ctx.R5 + 4u, (ushort)(ctx.R0)); // r0
            ctx.R0 = ctx.R0 + 1 /*0x1*/;
            Memory.Write16(ctx.R5 + 12u, (ushort)(ctx.R0)); // r0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BC8);
            // A nonzero word at 0x2129278 takes the short path: FUN_0202957C, then FUN_0202D478
            // with R0 = 1, then FUN_020CC2E0. It then goes straight to L_02024B9E, skipping the
            // loop and the FUN_020248E4 block.
            ctx.R0 = 0x2129278u;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint x = ctx.R0; uint y = 0u; uint r = x - y;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = x >= y;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024A2A, true);
                goto L_02024A2A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A00u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202957C, true);
            ctx.R14 = 0x2024A1Fu;
            Recomp.PushActiveCall(0x2024A1E);
            Funcs.FUN_0202957C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A1E)) return;
            L_02024A1E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A00u, 1, true) + CPUTiming.FetchCycles(0x2024A20u, 2, true);
            {
                uint x = 1u;
                ctx.N = (int)x < 0; ctx.Z = x == 0;
                ctx.R0 = x;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202D478u, true);
            ctx.R14 = 0x2024A25u;
            Recomp.PushActiveCall(0x2024A24);
            Funcs.FUN_0202D478(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A24)) return;
            L_02024A24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A20u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20CC2E0u, true);
            ctx.R14 = 0x2024A29u;
            Recomp.PushActiveCall(0x2024A28);
            Funcs.FUN_020CC2E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A28)) return;
            L_02024A28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A20u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024B9E, true);
            goto L_02024B9E;
            L_02024A2A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A20u, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BCC);
            ctx.R0 = 0x4000004u;
            // Sets up the loop. R6 = 1 makes the first test at L_02024B82 enter the body, so the
            // body runs at least once. Each local slot is written twice and keeps the second
            // value. sp+4 ends as 0x4000004 + 76 = 0x4000050, later passed to FUN_02001890. sp+0
            // ends as 0x4000004 + 104 = 0x400006C, later passed to FUN_02001850. R4 becomes
            // 0x2121880, the base of the two groups updated each pass.
            ctx.R6 = 1u;
            Memory.Write32(ctx.R13 + 4, ctx.R0); // r0
            ctx.R0 = ctx.R0 + 76 /*0x4C*/;
            Memory.Write32(ctx.R13 + 4, ctx.R0); // r0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BCC);
            ctx.R0 = 0x4000004u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BD0);
            ctx.R4 = 0x2121880u;
            Memory.Write32(ctx.R13, ctx.R0); // r0
            ctx.R0 = ctx.R0 + 104 /*0x68*/;
            Memory.Write32(ctx.R13, ctx.R0); // r0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024B82, true);
            goto L_02024B82;
            L_02024A40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A40u, 3, true);
            Recomp.NoteBlock(ctx, 0x2024A40);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x2024A40);
            {
                // FUN_020299BC brackets the first stretch of calls in each pass: it is called here
                // with R0 = 1 and at L_02024A8A with R0 = 0. FUN_02004A10 and FUN_02024F0C with
                // 0x212184C follow this first call.
                uint x = 1u;
                ctx.N = (int)x < 0; ctx.Z = x == 0;
                ctx.R0 = x;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20299BC, true);
            ctx.R14 = 0x2024A47u;
            Recomp.PushActiveCall(0x2024A46);
            Funcs.FUN_020299BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A46)) return;
            L_02024A46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004A10u, true);
            ctx.R14 = 0x2024A4Bu;
            Recomp.PushActiveCall(0x2024A4A);
            Funcs.FUN_02004A10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A4A)) return;
            L_02024A4A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A40u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BD4);
            ctx.R0 = 0x212184Cu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024F0Cu, true);
            ctx.R14 = 0x2024A51u;
            Recomp.PushActiveCall(0x2024A50);
            Funcs.FUN_02024F0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A50)) return;
            L_02024A50:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A40u, 2, true);
            // FUN_020043AC is called twice in a row. The R0 and R1 left by each call are stored as
            // a pair: the first at 0x2121800+84/+88, the second at +116/+120. R5 still holds
            // 0x2121800 from L_02024A06.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20043ACu, true);
            ctx.R14 = 0x2024A55u;
            Recomp.PushActiveCall(0x2024A54);
            Funcs.FUN_020043AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A54)) return;
            L_02024A54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A40u, 4, true);
            Memory.Write32(ctx.R5 + 84u, ctx.R0); // r0
            Memory.Write32(ctx.R5 + 88u, ctx.R1); // r1
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20043ACu, true);
            ctx.R14 = 0x2024A5Du;
            Recomp.PushActiveCall(0x2024A5C);
            Funcs.FUN_020043AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A5C)) return;
            L_02024A5C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A40u, 2, true) + CPUTiming.FetchCycles(0x2024A60u, 9, true);
            Memory.Write32(ctx.R5 + 116u, ctx.R0); // r0
            Memory.Write32(ctx.R5 + 120u, ctx.R1); // r1
            // Bumps the halfword at 0x2121800 once per pass, and the 16-bit store wraps 0xFFFF + 1
            // to 0. The halfword at +8 is then cleared, so the checks at L_02024B28 and after
            // L_02024B46 see zero unless a call in between changes it.
            ctx.R0 = Loads.Halfword(ctx.R5);
            {
                uint x = ctx.R0, y = 1u, r = x + y;
                ctx.C = r < x;
                ctx.V = ((int)((x ^ r) & (y ^ r)) < 0);
                ctx.R0 = r;
            }
            Memory.Write16(ctx.R5, (ushort)(ctx.R0)); // r0
            {
                uint r = 0u;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.R0 = r;
            }
            Memory.Write16(ctx.R5 + 8u, (ushort)(ctx.R0)); // r0
            // FUN_02024C00 gets the local area at sp+40 and the word at 0x2121800+44. FUN_02024C18
            // is called on the same area right after FUN_0202957C.
            ctx.R1 = Loads.Word(ctx.R5 + 44u);
            ctx.R0 = ctx.R13 + 40u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024C00, true);
            ctx.R14 = 0x2024A73u;
            Recomp.PushActiveCall(0x2024A72);
            Funcs.FUN_02024C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A72)) return;
            L_02024A72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A60u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202957C, true);
            ctx.R14 = 0x2024A77u;
            Recomp.PushActiveCall(0x2024A76);
            Funcs.FUN_0202957C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A76)) return;
            L_02024A76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A60u, 4, true);
            {
                // The R0 left by FUN_0202957C is kept in R6 for the rest of the pass. Nonzero
                // skips the block after L_02024B46 and sends L_02024B82 back to the loop head;
                // zero runs that block and leaves the loop.
                uint x = ctx.R0; uint y = 0u; uint r = x + y;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < x;
                ctx.V = ((int)((x ^ r) & (y ^ r)) < 0);
                ctx.R6 = r;
            }
            ctx.R0 = ctx.R13 + 40u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024C18, true);
            ctx.R14 = 0x2024A7Fu;
            Recomp.PushActiveCall(0x2024A7E);
            Funcs.FUN_02024C18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A7E)) return;
            L_02024A7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A60u, 1, true) + CPUTiming.FetchCycles(0x2024A80u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BCC);
            // FUN_020293B8 receives in R0 the halfword read from 0x4000004. FUN_02058A2C and then
            // FUN_020299BC with R0 = 0 follow.
            ctx.R0 = 0x4000004u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20293B8, true);
            ctx.R14 = 0x2024A87u;
            Recomp.PushActiveCall(0x2024A86);
            Funcs.FUN_020293B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A86)) return;
            L_02024A86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A80u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2058A2C, true);
            ctx.R14 = 0x2024A8Bu;
            Recomp.PushActiveCall(0x2024A8A);
            Funcs.FUN_02058A2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A8A)) return;
            L_02024A8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A80u, 3, true);
            {
                uint x = 0u;
                ctx.N = (int)x < 0; ctx.Z = x == 0;
                ctx.R0 = x;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20299BC, true);
            ctx.R14 = 0x2024A91u;
            Recomp.PushActiveCall(0x2024A90);
            Funcs.FUN_020299BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024A90)) return;
            L_02024A90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024A80u, 8, true) + CPUTiming.FetchCycles(0x2024AA0u, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BD8);
            // Advances both groups by the change in the word at 0x2FFFC3C since the reading stored
            // at +40. The difference is multiplied by the rate at +20 and added to the value at
            // +16, and multiplied by the rate at +32 and added to +28. +40 then takes the new
            // reading. For a reading of 110, a stored 100, rate 3 and value 500, +16 becomes 500 +
            // 10*3 = 530. All arithmetic is 32-bit.
            ctx.R0 = 0x2FFFC3Cu;
            ctx.R1 = Loads.Word(ctx.R4 + 40u);
            ctx.R7 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 20u);
            {
                uint x = ctx.R7, y = ctx.R1, r = x - y;
                ctx.R2 = r;
            }
            ctx.R1 = ctx.R0;
            ctx.R3 = Loads.Word(ctx.R4 + 16u);
            {
                uint x = ctx.R2, y = ctx.R1, r = x * y;
                ctx.R1 = r;
            }
            {
                uint x = ctx.R3, y = ctx.R1, r = x + y;
                ctx.R1 = r;
            }
            Memory.Write32(ctx.R4 + 16u, ctx.R1); // r1
            ctx.R1 = Loads.Word(ctx.R4 + 32u);
            ctx.R3 = Loads.Word(ctx.R4 + 28u);
            {
                uint x = ctx.R1, y = ctx.R2, r = x * y;
                ctx.R2 = r;
            }
            {
                uint x = ctx.R3, y = ctx.R2, r = x + y;
                ctx.R1 = r;
            }
            Memory.Write32(ctx.R4 + 28u, ctx.R1); // r1
            // R1 records whether the rate at +20 was nonzero before any clamping: 1 if so, 0 if
            // not. L_02024ADA uses it to decide whether to pass on the value at +16, so the pass
            // that clamps and zeroes the rate still sends the clamped value.
            ctx.R1 = 1u;
            Memory.Write32(ctx.R4 + 40u, ctx.R7); // r7
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024AB8u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024AA0u, 1, true);
                ctx.R1 = 0u;
            }
            L_02024AB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024AA0u, 2, true);
            {
                // Clamps the first group to its limit at +12. A positive rate stops when +16
                // reaches or passes +12, and a negative rate stops when +16 reaches or falls below
                // it. Either way +16 is set to +12 and the rate at +20 is cleared at L_02024AD6.
                // For limit 600, value 590, rate 3 and a difference of 10, the update gives 620,
                // which is at least 600, so +16 becomes 600 and +20 becomes 0. The tests are
                // signed comparisons built from Z, N and V.
                uint x = ctx.R0, y = 0u, r = x - y;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024AC8u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024AA0u, 2, true) + CPUTiming.FetchCycles(0x2024AC0u, 2, true);
                ctx.R3 = Loads.Word(ctx.R4 + 12u);
                ctx.R2 = Loads.Word(ctx.R4 + 16u);
                {
                    uint x = ctx.R2, y = ctx.R3, r = x - y;
                    ctx.N = (int)r < 0;
                    ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2024AC8u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2024AC0u, 2, true);
                    Memory.Write32(ctx.R4 + 16u, ctx.R3); // r3
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2024AD6, true);
                    goto L_02024AD6;
                }
            }
            L_02024AC8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024AC0u, 2, true);
            {
                // Reached when the rate is not positive, or when a positive rate left +16 below
                // +12. A zero or positive rate goes on to L_02024ADA without clamping; only a
                // negative rate compares +16 with +12.
                uint x = ctx.R0, y = 0u, r = x - y;
                ctx.N = (int)r < 0;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024ADA, true);
                goto L_02024ADA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024AC0u, 4, true);
            ctx.R2 = Loads.Word(ctx.R4 + 12u);
            ctx.R0 = Loads.Word(ctx.R4 + 16u);
            {
                uint x = ctx.R0, y = ctx.R2, r = x - y;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024ADA, true);
                goto L_02024ADA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024AC0u, 1, true);
            Memory.Write32(ctx.R4 + 16u, ctx.R2); // r2
            L_02024AD6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024AC0u, 2, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 20u, ctx.R0); // r0
            L_02024ADA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024AC0u, 2, true);
            {
                // Subtracting 1 from R1 sets Z only when R1 was 1. A zero rate therefore skips the
                // output and goes on to the second group.
                uint r = ctx.R1 - 1u;
                ctx.Z = r == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024AFCu, true);
                goto L_02024AFC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024AC0u, 1, true) + CPUTiming.FetchCycles(0x2024AE0u, 2, true);
            // The word at 0x2121880+36 chooses the output; it is a different word from the
            // 0x2121800+36 read on entry. Nonzero sends +16 shifted right by 8 to FUN_02001850,
            // with R0 from sp+0. Zero sends it in R2 to FUN_02001890, with R0 from sp+4 and R1 =
            // 55. The shift is arithmetic, so 0x1234 gives 0x12 and -256 gives -1.
            ctx.R0 = Loads.Word(ctx.R4 + 36u);
            {
                uint x = ctx.R0, y = 0u, r = x - y;
                ctx.Z = r == 0;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024AF0u, true);
                goto L_02024AF0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024AE0u, 5, true);
            ctx.R1 = Loads.Word(ctx.R4 + 16u);
            ctx.R0 = Loads.Word(ctx.R13);
            {
                uint r = (uint)((int)ctx.R1 >> 8);
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.C = (ctx.R1 & 128u) != 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2001850u, true);
            ctx.R14 = 0x2024AEFu;
            Recomp.PushActiveCall(0x2024AEE);
            Funcs.FUN_02001850(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024AEE)) return;
            L_02024AEE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024AE0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024AFCu, true);
            goto L_02024AFC;
            L_02024AF0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024AE0u, 6, true);
            ctx.R2 = Loads.Word(ctx.R4 + 16u);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = 55u;
            {
                uint r = (uint)((int)ctx.R2 >> 8);
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.C = (ctx.R2 & 128u) != 0;
                ctx.R2 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2001890u, true);
            ctx.R14 = 0x2024AFDu;
            Recomp.PushActiveCall(0x2024AFC);
            Funcs.FUN_02001890(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024AFC)) return;
            L_02024AFC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024AE0u, 2, true) + CPUTiming.FetchCycles(0x2024B00u, 1, true);
            // The second group works like the first, with value at +28, rate at +32 and limit at
            // +24. A positive rate that brings +28 to or past +24, or a negative rate that brings
            // it to or below +24, sets +28 to +24 and clears +32 at L_02024B18. Unlike the first
            // group, its value is passed on every pass whatever the rate.
            ctx.R2 = Loads.Word(ctx.R4 + 32u);
            {
                uint x = ctx.R2, y = 0u, r = x - y;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024B0Cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B00u, 4, true);
                ctx.R1 = Loads.Word(ctx.R4 + 24u);
                ctx.R0 = Loads.Word(ctx.R4 + 28u);
                {
                    uint x = ctx.R0, y = ctx.R1, r = x - y;
                    ctx.N = (int)r < 0;
                    ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2024B0Cu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B00u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2024B18, true);
                    goto L_02024B18;
                }
            }
            L_02024B0C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B00u, 2, true);
            {
                uint x = ctx.R2, y = 0u, r = x - y;
                ctx.N = (int)r < 0;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
            }
            // Reached when the rate at +32 is not positive, or when a positive rate left +28 below
            // +24. A zero or positive rate skips the clamp; a negative rate clamps only if +28 is
            // at or below +24.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024B1E, true);
                goto L_02024B1E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B00u, 4, true);
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 = Loads.Word(ctx.R4 + 28u);
            {
                uint x = ctx.R0, y = ctx.R1, r = x - y;
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024B1E, true);
                goto L_02024B1E;
            }
            L_02024B18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B00u, 3, true);
            Memory.Write32(ctx.R4 + 28u, ctx.R1); // r1
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 32u, ctx.R0); // r0
            L_02024B1E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B00u, 1, true) + CPUTiming.FetchCycles(0x2024B20u, 4, true);
            // FUN_02001850 gets R0 = 0x400106C and R1 = +28 shifted right by 8 (arithmetic). The
            // first group uses the same routine when its choice word is nonzero.
            ctx.R1 = Loads.Word(ctx.R4 + 28u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BDC);
            ctx.R0 = 0x400106Cu;
            {
                uint r = (uint)((int)ctx.R1 >> 8);
                ctx.N = (int)r < 0; ctx.Z = r == 0;
                ctx.C = (ctx.R1 & 128u) != 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2001850u, true);
            ctx.R14 = 0x2024B29u;
            Recomp.PushActiveCall(0x2024B28);
            Funcs.FUN_02001850(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B28)) return;
            L_02024B28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B20u, 3, true);
            // If the halfword at 0x2121800+8, cleared earlier in this pass, is still zero,
            // FUN_0202D478 is called with R0 = 1. That call sits between FUN_02024C00 on sp+32
            // with the word at +56 and FUN_02024C18 on the same area. FUN_020292B0 at L_02024B42
            // runs either way.
            ctx.R0 = Loads.Halfword(ctx.R5 + 8u);
            {
                uint x = ctx.R0, y = 0u, r = x - y;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = x >= y;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024B42, true);
                goto L_02024B42;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B20u, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 56u);
            ctx.R0 = ctx.R13 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024C00, true);
            ctx.R14 = 0x2024B37u;
            Recomp.PushActiveCall(0x2024B36);
            Funcs.FUN_02024C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B36)) return;
            L_02024B36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B20u, 3, true);
            {
                uint x = 1u;
                ctx.N = (int)x < 0; ctx.Z = x == 0;
                ctx.R0 = x;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202D478u, true);
            ctx.R14 = 0x2024B3Du;
            Recomp.PushActiveCall(0x2024B3C);
            Funcs.FUN_0202D478(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B3C)) return;
            L_02024B3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B20u, 2, true) + CPUTiming.FetchCycles(0x2024B40u, 1, true);
            ctx.R0 = ctx.R13 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024C18, true);
            ctx.R14 = 0x2024B43u;
            Recomp.PushActiveCall(0x2024B42);
            Funcs.FUN_02024C18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B42)) return;
            L_02024B42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20292B0u, true);
            ctx.R14 = 0x2024B47u;
            Recomp.PushActiveCall(0x2024B46);
            Funcs.FUN_020292B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B46)) return;
            L_02024B46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B40u, 2, true);
            {
                // Runs only on the pass after which the loop ends (R6 zero), and only if the
                // halfword at 0x2121800+8 is still zero. It makes two bracketed calls:
                // FUN_02027008 between FUN_02024C00 and FUN_02024C18 on sp+24, built from the word
                // at +20, then FUN_02026FDC the same way on sp+16, built from the word at +24.
                uint x = ctx.R6, y = 0u, r = x - y;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = x >= y;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024B74, true);
                goto L_02024B74;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B40u, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R5 + 8u);
            {
                uint x = ctx.R0, y = 0u, r = x - y;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = x >= y;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024B74, true);
                goto L_02024B74;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B40u, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 20u);
            ctx.R0 = ctx.R13 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024C00, true);
            ctx.R14 = 0x2024B59u;
            Recomp.PushActiveCall(0x2024B58);
            Funcs.FUN_02024C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B58)) return;
            L_02024B58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2027008, true);
            ctx.R14 = 0x2024B5Du;
            Recomp.PushActiveCall(0x2024B5C);
            Funcs.FUN_02027008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B5C)) return;
            L_02024B5C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B40u, 2, true) + CPUTiming.FetchCycles(0x2024B60u, 1, true);
            ctx.R0 = ctx.R13 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024C18, true);
            ctx.R14 = 0x2024B63u;
            Recomp.PushActiveCall(0x2024B62);
            Funcs.FUN_02024C18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B62)) return;
            L_02024B62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B60u, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 24u);
            ctx.R0 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024C00, true);
            ctx.R14 = 0x2024B6Bu;
            Recomp.PushActiveCall(0x2024B6A);
            Funcs.FUN_02024C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B6A)) return;
            L_02024B6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B60u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026FDC, true);
            ctx.R14 = 0x2024B6Fu;
            Recomp.PushActiveCall(0x2024B6E);
            Funcs.FUN_02026FDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B6E)) return;
            L_02024B6E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B60u, 3, true);
            ctx.R0 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024C18, true);
            ctx.R14 = 0x2024B75u;
            Recomp.PushActiveCall(0x2024B74);
            Funcs.FUN_02024C18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B74)) return;
            L_02024B74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B60u, 3, true);
            // Every pass ends with FUN_02024BE4 on 0x227AE74, the same address the setup wait loop
            // uses, followed by FUN_020CC2E0 and FUN_02024C38.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BC4);
            ctx.R0 = 0x227AE74u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024BE4u, true);
            ctx.R14 = 0x2024B7Bu;
            Recomp.PushActiveCall(0x2024B7A);
            Funcs.FUN_02024BE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B7A)) return;
            L_02024B7A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B60u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20CC2E0u, true);
            ctx.R14 = 0x2024B7Fu;
            Recomp.PushActiveCall(0x2024B7E);
            Funcs.FUN_020CC2E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B7E)) return;
            L_02024B7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B60u, 1, true) + CPUTiming.FetchCycles(0x2024B80u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024C38u, true);
            ctx.R14 = 0x2024B83u;
            Recomp.PushActiveCall(0x2024B82);
            Funcs.FUN_02024C38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B82)) return;
            L_02024B82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B80u, 2, true);
            {
                // Tests R6: nonzero goes back to L_02024A40 for another pass, and zero falls out
                // to L_02024B88. The first arrival here comes from L_02024A2A with R6 = 1.
                uint x = ctx.R6, y = 0u, r = x - y;
                ctx.Z = r == 0; ctx.C = x >= y;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024B88, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B80u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024A40, true);
                goto L_02024A40;
            }
            L_02024B88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B80u, 6, true);
            // After the loop, FUN_020248E4 runs between FUN_02024C00 on sp+8, given the word at
            // 0x2121800+48, and FUN_02024C18 on the same area. R4 keeps sp+8 across the calls so
            // it can be passed again.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BB4);
            ctx.R1 = 0x2121800u;
            ctx.R4 = ctx.R13 + 8u;
            ctx.R1 = Loads.Word(ctx.R1 + 48u);
            {
                uint x = ctx.R4, y = 0u, r = x + y;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < x;
                ctx.V = ((int)((x ^ r) & (y ^ r)) < 0);
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024C00, true);
            ctx.R14 = 0x2024B95u;
            Recomp.PushActiveCall(0x2024B94);
            Funcs.FUN_02024C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B94)) return;
            L_02024B94:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B80u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20248E4, true);
            ctx.R14 = 0x2024B99u;
            Recomp.PushActiveCall(0x2024B98);
            Funcs.FUN_020248E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B98)) return;
            L_02024B98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B80u, 3, true);
            {
                uint x = ctx.R4, y = 0u, r = x + y;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < x;
                ctx.V = ((int)((x ^ r) & (y ^ r)) < 0);
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024C18, true);
            ctx.R14 = 0x2024B9Fu;
            Recomp.PushActiveCall(0x2024B9E);
            Funcs.FUN_02024C18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024B9E)) return;
            L_02024B9E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024B80u, 1, true) + CPUTiming.FetchCycles(0x2024BA0u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BB4);
            // Undoes the raise made at L_02024A06: the halfword at 0x2121800+12 is read
            // sign-extended and written back one lower, so 4 returns to 3. Both the short path and
            // the loop path come through here before FUN_02024F78 is called with 0x2121824.
            ctx.R1 = 0x2121800u;
            ctx.R0 = 12u;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            {
                uint x = ctx.R0, y = 1u, r = x - y;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = x >= y;
                ctx.V = ((int)((x ^ y) & (x ^ r)) < 0);
                ctx.R0 = r;
            }
            Memory.Write16(ctx.R1 + 12u, (ushort)(ctx.R0)); // r0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2024BE0);
            ctx.R0 = 0x2121824u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024F78u, true);
            ctx.R14 = 0x2024BAFu;
            Recomp.PushActiveCall(0x2024BAE);
            Funcs.FUN_02024F78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024BAE)) return;
            L_02024BAE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2024BA0u, 2, true);
            // Frees the 48 bytes of locals, then pops r3–r7 and the return address from the six
            // words the prologue pushed, leaving R13 where it was on entry. The popped lr goes to
            // target, not R14, so R14 keeps whatever the last callee left.
            ctx.R13 = ctx.R13 + 48u;
            uint target;
            {
                var restoreBase = ctx.R13;
                var restoreAddr = restoreBase;
                ctx.R3 = Memory.Read32(restoreAddr); // r3
                ctx.R4 = Memory.Read32(restoreAddr + 4); // r4
                ctx.R5 = Memory.Read32(restoreAddr + 8); // r5
                ctx.R6 = Memory.Read32(restoreAddr + 12); // r6
                ctx.R7 = Memory.Read32(restoreAddr + 16); // r7
                target = Memory.Read32(restoreAddr + 20); // lr
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreAddr, 6, false);
                ctx.R13 = restoreBase + 24u;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // An ordinary return goes to the caller address kept in lr at entry. Any other target
            // is checked against this routine's labels first, then against the routine's address
            // range, before leaving the method.
            if ((target & ~1u) != lr)
            {
                uint t;
                var pc_saved = target & ~1u;
                // A target that matches a label continues there inside this method, with the
                // registers as just restored and R13 already back at its entry value.
                switch (pc_saved)
                {
                case 0x20249E2: goto L_020249E2;
                case 0x20249EC: goto L_020249EC;
                case 0x20249F8: goto L_020249F8;
                case 0x2024A02: goto L_02024A02;
                case 0x2024A2A: goto L_02024A2A;
                case 0x2024A40: goto L_02024A40;
                case 0x2024AB8: goto L_02024AB8;
                case 0x2024AC8: goto L_02024AC8;
                case 0x2024AD6: goto L_02024AD6;
                case 0x2024ADA: goto L_02024ADA;
                case 0x2024AF0: goto L_02024AF0;
                case 0x2024AFC: goto L_02024AFC;
                case 0x2024B0C: goto L_02024B0C;
                case 0x2024B18: goto L_02024B18;
                case 0x2024B1E: goto L_02024B1E;
                case 0x2024B42: goto L_02024B42;
                case 0x2024B74: goto L_02024B74;
                case 0x2024B82: goto L_02024B82;
                case 0x2024B88: goto L_02024B88;
                case 0x2024B9E: goto L_02024B9E;
                }
                // A target inside this routine that matches no label is an error. The range test
                // relies on unsigned wrap: 0x20249AA + 0x23A = 0x2024BE4, and a target below
                // 0x20249AA underflows to a large value and fails the test. Any other target goes
                // to IndirectJump, with R14 read beforehand and passed to TailJump along with the
                // entry lr.
                if ((target & ~1u) - 0x20249AAu < 0x23Au)
                    throw Recomp.JumpError("FUN_020249A8", 0x2024BB0u, target);
                t = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, t, lr);
            }
            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address, and the
            // other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((target & 1u) << 5), 255);
            return;
        }
    }
}
