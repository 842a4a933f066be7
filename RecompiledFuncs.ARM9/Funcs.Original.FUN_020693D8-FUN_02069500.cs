/*
 * Runs two Thumb routines against a shared register context, keeping the guest stack in Memory and
 * charging each block's cost to Scheduler.Cycles. FUN_020693D8 takes a base pointer in R0 and
 * reads pointers at base offsets 0x1a4, 0x1a8 and 0x1ac. It brackets a chain of helper calls with
 * FUN_02029120 and FUN_02029164, which get the same two values. Along the way it may rewrite a
 * 4-bit field in a halfword reached through the pointer at 0x1a8, and it chooses one of four
 * argument sets from that field. FUN_02069500 passes its R0 to FUN_020250AC and then FUN_0205799C,
 * and returns that same R0. Both routines share one scheme: resumable labels after each call,
 * calls wrapped in PushActiveCall and PopActiveCall, and a check of the popped return address.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <param name="ctx">The recompilation context.</param>
        public static void FUN_020693D8(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020693d8);
            // The Thumb bit is stripped from the caller's link register so the epilogue can
            // compare it with the return address it pops.
            var return_addr = ctx.R14 & ~1u;
            // Each TakePendingResume tests one label address in this routine, so an earlier unwind
            // can re-enter at that step and skip the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020693f6)) goto L_020693f6;
                if (Recomp.TakePendingResume(0x020693fc)) goto L_020693fc;
                if (Recomp.TakePendingResume(0x02069408)) goto L_02069408;
                if (Recomp.TakePendingResume(0x02069424)) goto L_02069424;
                if (Recomp.TakePendingResume(0x0206942a)) goto L_0206942a;
                if (Recomp.TakePendingResume(0x02069444)) goto L_02069444;
                if (Recomp.TakePendingResume(0x02069464)) goto L_02069464;
                if (Recomp.TakePendingResume(0x0206946e)) goto L_0206946e;
                if (Recomp.TakePendingResume(0x02069478)) goto L_02069478;
                if (Recomp.TakePendingResume(0x02069482)) goto L_02069482;
                if (Recomp.TakePendingResume(0x0206948a)) goto L_0206948a;
                if (Recomp.TakePendingResume(0x0206948e)) goto L_0206948e;
                if (Recomp.TakePendingResume(0x02069494)) goto L_02069494;
                if (Recomp.TakePendingResume(0x0206949a)) goto L_0206949a;
                if (Recomp.TakePendingResume(0x020694a8)) goto L_020694a8;
                if (Recomp.TakePendingResume(0x020694c4)) goto L_020694c4;
                if (Recomp.TakePendingResume(0x020694cc)) goto L_020694cc;
            }
            // The first blocks are charged before NoteBlock and the event check, so HandleEvents
            // sees their cost.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020693c0, 4) + CPUTiming.FetchCycles(0x020693e0, 8);
            Recomp.NoteBlock(ctx, 0x020693d8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020693d8);
            // Pushes R3–R7 and R14, six words, into the 0x18 bytes below the entry stack pointer.
            var tmp_sp0 = ctx.R13;
            var tmp_addr0 = tmp_sp0 + 0xffffffe8u;
            Memory.Write32(tmp_addr0 + 0x0u, ctx.R3);
            Memory.Write32(tmp_addr0 + 0x4u, ctx.R4);
            Memory.Write32(tmp_addr0 + 0x8u, ctx.R5);
            Memory.Write32(tmp_addr0 + 0xcu, ctx.R6);
            Memory.Write32(tmp_addr0 + 0x10u, ctx.R7);
            Memory.Write32(tmp_addr0 + 0x14u, ctx.R14);
            // The cost is lowered by whatever SequentialSaving reports for the six-word store.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_addr0, 6, true);
            ctx.R13 = tmp_sp0 + 0xffffffe8u;
            // Reserves 0x28 bytes of locals, so SP ends 0x40 below its entry value. SP+0 holds a
            // fifth argument word and SP+4..0xf receive three words from FUN_02029120.
            // SP+0x10..0x1b hold a copy of those, and SP+0x1c and SP+0x24 are read after
            // FUN_020290D4.
            ctx.R13 = ctx.R13 + 0xffffffd8u;
            // R4 keeps the base pointer for the whole routine; it is restored from the stack only
            // at the end.
            ctx.R4 = ctx.R0;
            ctx.R0 = 0x0000006bu;
            // 0x6b << 2 = 0x1ac, and R1 becomes 0x1ac - 8 = 0x1a4.
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0xfffffff8u;
            ctx.R7 = Loads.Word(ctx.R4 + ctx.R0);
            ctx.R5 = Loads.Word(ctx.R4 + ctx.R1);
            // R7 is the word at base+0x1ac plus 0x24, and it is unchanged until FUN_02029164
            // receives it at the end.
            ctx.R7 = ctx.R7 + 0x24u;
            var tmp_v1 = ctx.R5;
            ctx.Z = tmp_v1 == 0x00000000u;
            // Picks R5. If the word at base+0x1a4 is zero, R0 drops to 0x1a8 and R5 becomes the
            // word at base+0x1a8 plus 4. Otherwise R5 is the word at base+0x1a4 plus 0x74 (0x44 +
            // 0x30).
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020693f6);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020693e0, 3);
                ctx.R5 = ctx.R5 + 0x44u;
                ctx.R5 = ctx.R5 + 0x30u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020693fc);
                goto L_020693fc;
            }
        L_020693f6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020693e0, 3);
            ctx.R0 = ctx.R0 + 0xfffffffcu;
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
            ctx.R5 = ctx.R0 + 0x00000004u;
        L_020693fc:
            // bl r00_02029120
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020693e0, 2) + CPUTiming.FetchCycles(0x02069400, 4);
            // FUN_02029120 gets the SP+4 buffer in R0, R7 in R1 and R5 in R2. R6 keeps the buffer
            // address for the copy after the call.
            ctx.R6 = ctx.R13 + 0x4u;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R7;
            var tmp_v2 = ctx.R5;
            var tmp_s2 = 0x00000000u;
            // Adding zero acts as a flag-setting move. R2 gets R5 unchanged, N and Z follow R5,
            // and C and V always come out false.
            var tmp_x2 = tmp_v2 + tmp_s2;
            ctx.N = (tmp_x2 & 0x80000000u) != 0x00000000u;
            ctx.Z = tmp_x2 == 0x00000000u;
            ctx.C = tmp_x2 < tmp_v2;
            ctx.V = (((tmp_v2 ^ tmp_x2) & (tmp_s2 ^ tmp_x2)) & 0x80000000u) != 0x00000000u;
            ctx.R2 = tmp_x2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029120, false);
            // R14 is the return point 0x02069408 with bit 0 set to mark Thumb state.
            ctx.R14 = 0x02069409u;
            Recomp.PushActiveCall(0x02069408);
            Funcs.FUN_02029120(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this routine can't resume here, it returns at once
            // without restoring its frame or registers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069408)) return;
        L_02069408:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069400, 8);
            // Copies three words from SP+4 to SP+0x10. The first two move as a two-register
            // load/store pair, and the third by a single load and store.
            var tmp_addr3 = ctx.R6;
            ctx.R0 = Memory.Read32(tmp_addr3 + 0x0u);
            ctx.R1 = Memory.Read32(tmp_addr3 + 0x4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_addr3, 2, false);
            ctx.R6 = tmp_addr3 + 0x8u;
            ctx.R2 = ctx.R13 + 0x10u;
            var tmp_addr4 = ctx.R2;
            Memory.Write32(tmp_addr4 + 0x0u, ctx.R0);
            Memory.Write32(tmp_addr4 + 0x4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_addr4, 2, true);
            ctx.R2 = tmp_addr4 + 0x8u;
            ctx.R0 = Loads.Word(ctx.R6 + 0x0u);
            Memory.Write32(ctx.R2 + 0x0u, ctx.R0);
            // The three copied words are tested in order. Any nonzero word leads to L_02069424,
            // and only when all three are zero does the routine skip to L_02069444, leaving the
            // field as it was.
            ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
            var tmp_v5 = ctx.R0;
            var tmp_s5 = 0x00000000u;
            var tmp_x5 = tmp_v5 - tmp_s5;
            ctx.N = (tmp_x5 & 0x80000000u) != 0x00000000u;
            ctx.Z = tmp_x5 == 0x00000000u;
            ctx.C = tmp_v5 >= tmp_s5;
            ctx.V = (((tmp_v5 ^ tmp_s5) & (tmp_v5 ^ tmp_x5)) & 0x80000000u) != 0x00000000u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02069424);
                goto L_02069424;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069400, 3);
            ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
            var tmp_v8 = ctx.R0;
            var tmp_s8 = 0x00000000u;
            var tmp_x8 = tmp_v8 - tmp_s8;
            ctx.N = (tmp_x8 & 0x80000000u) != 0x00000000u;
            ctx.Z = tmp_x8 == 0x00000000u;
            ctx.C = tmp_v8 >= tmp_s8;
            ctx.V = (((tmp_v8 ^ tmp_s8) & (tmp_v8 ^ tmp_x8)) & 0x80000000u) != 0x00000000u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02069424);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069400, 1) + CPUTiming.FetchCycles(0x02069420, 2);
                ctx.R0 = Loads.Word(ctx.R13 + 0x18u);
                var tmp_v10 = ctx.R0;
                var tmp_s10 = 0x00000000u;
                var tmp_x10 = tmp_v10 - tmp_s10;
                ctx.N = (tmp_x10 & 0x80000000u) != 0x00000000u;
                ctx.Z = tmp_x10 == 0x00000000u;
                ctx.C = tmp_v10 >= tmp_s10;
                ctx.V = (((tmp_v10 ^ tmp_s10) & (tmp_v10 ^ tmp_x10)) & 0x80000000u) != 0x00000000u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069444);
                    goto L_02069444;
                }
            }
        L_02069424:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069420, 3);
            // FUN_020383DC gets the copy at SP+0x10, and its R0 result supplies the new field
            // value.
            ctx.R0 = ctx.R13 + 0x10u;
            // bl r00_020383DC
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020383dc, true);
            ctx.R14 = 0x0206942bu;
            Recomp.PushActiveCall(0x0206942a);
            Funcs.FUN_020383DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206942a)) return;
        L_0206942a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069420, 11) + CPUTiming.FetchCycles(0x02069440, 2);
            ctx.R3 = ctx.R0;
            // 0x6a << 2 = 0x1a8, so R2 is the word at base+0x1a8. The halfword at R2+2 holds the
            // field in bits 1–4.
            ctx.R0 = 0x0000006au;
            ctx.R0 = ctx.R0 << 2;
            ctx.R2 = Loads.Word(ctx.R4 + ctx.R0);
            ctx.R0 = 0x0000001eu;
            ctx.R1 = Loads.Halfword(ctx.R2 + 0x2u);
            // Masking with ~0x1e zeroes bits 1–4 and keeps every other bit of the halfword.
            ctx.R1 = ~ctx.R0 & ctx.R1;
            // The shifts keep the low 4 bits of the result and place them at bits 1–4. For
            // example, result 0x25 gives 0x50000000 after << 28, and then 0xa after >> 27, which
            // is 5 << 1.
            ctx.R0 = ctx.R3 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R0 = ctx.R0 << 28;
            ctx.R0 = ctx.R0 >> 27;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R2 + 0x2u, (ushort)ctx.R0);
        L_02069444:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069440, 8);
            // Both paths read the field back from the same halfword; << 27 then >> 28 extracts
            // bits 1–4 as a value from 0 to 15.
            ctx.R0 = 0x0000006au;
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x2u);
            ctx.R0 = ctx.R0 << 27;
            ctx.R0 = ctx.R0 >> 28;
            var tmp_v22 = ctx.R0;
            var tmp_s22 = 0x00000003u;
            var tmp_x22 = tmp_v22 - tmp_s22;
            ctx.Z = tmp_x22 == 0x00000000u;
            ctx.C = tmp_v22 >= tmp_s22;
            ctx.V = (((tmp_v22 ^ tmp_s22) & (tmp_v22 ^ tmp_x22)) & 0x80000000u) != 0x00000000u;
            // A field value above 3 skips the table and FUN_020290D4 and goes straight to
            // FUN_020281F0. Values 0–3 go through the table.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206948e);
                goto L_0206948e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069440, 6);
            var tmp_v23 = ctx.R0;
            var tmp_s23 = 0x00000000u;
            var tmp_x23 = tmp_v23 + tmp_s23;
            ctx.V = (((tmp_v23 ^ tmp_x23) & (tmp_s23 ^ tmp_x23)) & 0x80000000u) != 0x00000000u;
            ctx.R0 = tmp_x23;
            // The byte at 0x02069460 plus the field is read from guest memory, and the target is
            // 0x02069462 plus that byte. The << 16 and arithmetic >> 16 leave a byte value
            // unchanged, because bit 31 stays clear.
            ctx.R0 = ctx.R0 + 0x0206945au;
            ctx.R0 = Memory.Read8(ctx.R0 + 0x6u);
            ctx.R0 = ctx.R0 << 16;
            var tmp_v25 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (tmp_v25 & 0x80000000u) != 0x00000000u;
            ctx.Z = tmp_v25 == 0x00000000u;
            ctx.C = (ctx.R0 & 0x00008000u) != 0x00000000u;
            ctx.R0 = tmp_v25;
            var tmp_v26 = 0x02069462u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_v26, true);
            var tmp_v27 = tmp_v26 & ~1u;
            // Only the four case labels are accepted; any other computed target throws
            // SwitchError.
            if (tmp_v27 <= 0x0206946eu)
            {
                switch (tmp_v27)
                {
                case 0x02069464:
                    goto L_02069464;
                case 0x0206946e:
                    goto L_0206946e;
                }
            }
            else
            {
                switch (tmp_v27)
                {
                case 0x02069478:
                    goto L_02069478;
                case 0x02069482:
                    goto L_02069482;
                }
            }
            throw Recomp.SwitchError("FUN_020693D8", 0x0206945e, tmp_v26);
        L_02069464:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069460, 5);
            // Each case passes SP+0x1c in R0 and three fixed addresses in R1–R3 to FUN_020290D4.
            // The ReadWordCycles charges pay for loading those literals, and the cases differ only
            // in the three addresses.
            ctx.R0 = ctx.R13 + 0x1cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020694d0);
            ctx.R1 = 0x020ff928u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020694d4);
            ctx.R2 = 0x020ff9d0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020694d8);
            ctx.R3 = 0x020ff9c8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206948a);
            goto L_0206948a;
        L_0206946e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069460, 5);
            ctx.R0 = ctx.R13 + 0x1cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020694dc);
            ctx.R1 = 0x020ff9d4u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020694e0);
            ctx.R2 = 0x020ff960u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020694e4);
            ctx.R3 = 0x020ff9b8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206948a);
            goto L_0206948a;
        L_02069478:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069460, 4) + CPUTiming.FetchCycles(0x02069480, 1);
            ctx.R0 = ctx.R13 + 0x1cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020694e8);
            ctx.R1 = 0x020ff910u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020694ec);
            ctx.R2 = 0x020ff94cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020694f0);
            ctx.R3 = 0x020ff9c4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206948a);
            goto L_0206948a;
        L_02069482:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069480, 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020694f4);
            ctx.R1 = 0x020ff9d8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020694f8);
            ctx.R2 = 0x020ff990u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020694fc);
            ctx.R3 = 0x020ff9dcu;
            // This case sets R0 after the literals rather than before; the registers hold the same
            // kinds of values at the call.
            ctx.R0 = ctx.R13 + 0x1cu;
        L_0206948a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069480, 2);
            // bl r00_020290D4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020290d4, false);
            ctx.R14 = 0x0206948fu;
            Recomp.PushActiveCall(0x0206948e);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206948e)) return;
        L_0206948e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069480, 3);
            // R0 = 0 is the argument to FUN_020281F0, and the compare leaves Z set and N clear.
            ctx.R0 = 0x00000000u;
            var tmp_v40 = ctx.R0;
            var tmp_s40 = 0x00000000u;
            var tmp_x40 = tmp_v40 - tmp_s40;
            ctx.N = (tmp_x40 & 0x80000000u) != 0x00000000u;
            ctx.Z = tmp_x40 == 0x00000000u;
            // bl r00_020281F0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020281f0, false);
            ctx.R14 = 0x02069495u;
            Recomp.PushActiveCall(0x02069494);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069494)) return;
        L_02069494:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069480, 3);
            // FUN_02038B10 receives whatever FUN_020281F0 left in R0, plus SP+0x1c in R1.
            ctx.R1 = ctx.R13 + 0x1cu;
            // bl FUN_02038B10
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038b10, true);
            ctx.R14 = 0x0206949bu;
            Recomp.PushActiveCall(0x0206949a);
            Funcs.FUN_02038B10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206949a)) return;
        L_0206949a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069480, 3) + CPUTiming.FetchCycles(0x020694a0, 4);
            // R6 becomes 0x1ac again. C comes from bit 30 of 0x6b, so it is clear.
            ctx.R6 = 0x0000006bu;
            var tmp_v45 = ctx.R6 << 2;
            ctx.N = (tmp_v45 & 0x80000000u) != 0x00000000u;
            ctx.Z = tmp_v45 == 0x00000000u;
            ctx.C = (ctx.R6 & 0x40000000u) != 0x00000000u;
            ctx.R6 = tmp_v45;
            // FUN_01FF87B0 gets the word at base+0x1ac and the words at SP+0x1c and SP+0x24. Its
            // cost is a fixed 2 cycles instead of JumpCycles.
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R6);
            ctx.R1 = Loads.Word(ctx.R13 + 0x1cu);
            ctx.R2 = Loads.Word(ctx.R13 + 0x24u);
            // bl FUN_01FF87B0
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020694a9u;
            Recomp.PushActiveCall(0x020694a8);
            Funcs.FUN_01FF87B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020694a8)) return;
        L_020694a8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020694a0, 6);
            // Reads the halfword at base + 0x1ac + 0x20 = base+0x1cc, and << 31 then >> 31 keeps
            // only bit 0. When that bit is clear, FUN_01FF877C is skipped.
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 0x20u;
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R0);
            ctx.R0 = ctx.R0 << 31;
            var tmp_v48 = ctx.R0 >> 31;
            ctx.Z = tmp_v48 == 0x00000000u;
            ctx.R0 = tmp_v48;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020694c4);
                goto L_020694c4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020694a0, 6) + CPUTiming.FetchCycles(0x020694c0, 2);
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R6);
            // 2 << 10 = 0x800 goes into R2, into R3 through the zero add, and into the word at
            // SP+0, the fifth argument slot. R0 and R1 both hold the word at base+0x1ac.
            ctx.R2 = 0x00000002u;
            ctx.R2 = ctx.R2 << 10;
            ctx.R1 = ctx.R0;
            var tmp_v50 = ctx.R2;
            var tmp_s50 = 0x00000000u;
            var tmp_x50 = tmp_v50 + tmp_s50;
            ctx.N = (tmp_x50 & 0x80000000u) != 0x00000000u;
            ctx.Z = tmp_x50 == 0x00000000u;
            ctx.C = tmp_x50 < tmp_v50;
            ctx.V = (((tmp_v50 ^ tmp_x50) & (tmp_s50 ^ tmp_x50)) & 0x80000000u) != 0x00000000u;
            ctx.R3 = tmp_x50;
            Memory.Write32(ctx.R13 + 0x0u, ctx.R2);
            // bl FUN_01FF877C
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020694c5u;
            Recomp.PushActiveCall(0x020694c4);
            Funcs.FUN_01FF877C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020694c4)) return;
        L_020694c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020694c0, 4);
            // FUN_02029164 gets, as R0 and R1, the same R7 and R5 values that FUN_02029120 got as
            // R1 and R2.
            ctx.R0 = ctx.R7;
            var tmp_v53 = ctx.R5;
            var tmp_s53 = 0x00000000u;
            var tmp_x53 = tmp_v53 + tmp_s53;
            ctx.N = (tmp_x53 & 0x80000000u) != 0x00000000u;
            ctx.Z = tmp_x53 == 0x00000000u;
            ctx.C = tmp_x53 < tmp_v53;
            ctx.V = (((tmp_v53 ^ tmp_x53) & (tmp_s53 ^ tmp_x53)) & 0x80000000u) != 0x00000000u;
            ctx.R1 = tmp_x53;
            // bl r00_02029164
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
            ctx.R14 = 0x020694cdu;
            Recomp.PushActiveCall(0x020694cc);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020694cc)) return;
        L_020694cc:
            // ldmia
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020694c0, 2);
            // Drops the 0x28-byte locals, then pops R3–R7 and the saved return address, leaving
            // R13 at its entry value.
            ctx.R13 = ctx.R13 + 0x28u;
            var tmp_addr58 = ctx.R13;
            ctx.R3 = Memory.Read32(tmp_addr58 + 0x0u);
            ctx.R4 = Memory.Read32(tmp_addr58 + 0x4u);
            ctx.R5 = Memory.Read32(tmp_addr58 + 0x8u);
            ctx.R6 = Memory.Read32(tmp_addr58 + 0xcu);
            ctx.R7 = Memory.Read32(tmp_addr58 + 0x10u);
            var tmp_nj = Memory.Read32(tmp_addr58 + 0x14u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_addr58, 6, false);
            ctx.R13 = tmp_addr58 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_nj, (tmp_nj & 1u) != 0u);
            // A popped address that differs from the caller's goes to the matching label if it is
            // one listed here. Any other address from 0x020693da to 0x020694ff throws JumpError,
            // and addresses outside go to IndirectJump and then TailJump with the saved R14.
            if ((tmp_nj & ~1u) != return_addr)
            {
                var tmp_tgt = tmp_nj & ~1u;
                switch (tmp_tgt)
                {
                case 0x020693f6:
                    goto L_020693f6;
                case 0x020693fc:
                    goto L_020693fc;
                case 0x02069424:
                    goto L_02069424;
                case 0x02069444:
                    goto L_02069444;
                case 0x02069464:
                    goto L_02069464;
                case 0x0206946e:
                    goto L_0206946e;
                case 0x02069478:
                    goto L_02069478;
                case 0x02069482:
                    goto L_02069482;
                case 0x0206948a:
                    goto L_0206948a;
                case 0x0206948e:
                    goto L_0206948e;
                case 0x020694c4:
                    goto L_020694c4;
                }
                if ((tmp_nj & ~1u) - 0x020693dau < 0x126u) throw Recomp.JumpError("FUN_020693D8", 0x020694ceu, tmp_nj);
                var tmp_cry = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_nj);
                Recomp.TailJump(ctx, tmp_cry, return_addr);
            }
            // Bit 5 of the CPSR, the Thumb state bit, is set from bit 0 of the return address. All
            // other CPSR bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_nj & 0x00000001u) << 5), 0xff);
        }

        /// <param name="ctx">The recompilation context.</param>
        public static void FUN_02069500(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x02069500);
            var return_addr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02069508)) goto L_02069508;
                if (Recomp.TakePendingResume(0x0206950e)) goto L_0206950e;
            }
            // The single block is charged before NoteBlock and the event check.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069500, 4);
            Recomp.NoteBlock(ctx, 0x02069500);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069500);
            // Pushes R4 and the link register, 8 bytes; this routine keeps no locals.
            var tmp_sp0 = ctx.R13;
            var tmp_addr0 = tmp_sp0 + 0xfffffff8u;
            Memory.Write32(tmp_addr0 + 0x0u, ctx.R4);
            Memory.Write32(tmp_addr0 + 0x4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_addr0, 2, true);
            ctx.R13 = tmp_sp0 + 0xfffffff8u;
            // R4 keeps the R0 argument across both calls, and the zero add sets the flags from it.
            var tmp_v1 = ctx.R0;
            var tmp_s1 = 0x00000000u;
            var tmp_x1 = tmp_v1 + tmp_s1;
            ctx.N = (tmp_x1 & 0x80000000u) != 0x00000000u;
            ctx.Z = tmp_x1 == 0x00000000u;
            ctx.C = tmp_x1 < tmp_v1;
            ctx.V = (((tmp_v1 ^ tmp_x1) & (tmp_s1 ^ tmp_x1)) & 0x80000000u) != 0x00000000u;
            ctx.R4 = tmp_x1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ac, true);
            // R14 is the return point 0x02069508 with bit 0 set for Thumb state.
            ctx.R14 = 0x02069509u;
            Recomp.PushActiveCall(0x02069508);
            Funcs.FUN_020250AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069508)) return;
        L_02069508:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069500, 3);
            var tmp_v3 = ctx.R4;
            var tmp_s3 = 0x00000000u;
            var tmp_x3 = tmp_v3 + tmp_s3;
            ctx.N = (tmp_x3 & 0x80000000u) != 0x00000000u;
            ctx.Z = tmp_x3 == 0x00000000u;
            ctx.C = tmp_x3 < tmp_v3;
            ctx.V = (((tmp_v3 ^ tmp_x3) & (tmp_s3 ^ tmp_x3)) & 0x80000000u) != 0x00000000u;
            // FUN_0205799C gets the saved argument again, not FUN_020250AC's result.
            ctx.R0 = tmp_x3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799c, true);
            ctx.R14 = 0x0206950fu;
            Recomp.PushActiveCall(0x0206950e);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206950e)) return;
        L_0206950e:
            // ldmia
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069500, 2);
            // R0 is reset to the saved argument, so the routine returns its own input whatever
            // FUN_0205799C returned.
            var tmp_v5 = ctx.R4;
            var tmp_s5 = 0x00000000u;
            var tmp_x5 = tmp_v5 + tmp_s5;
            ctx.N = (tmp_x5 & 0x80000000u) != 0x00000000u;
            ctx.Z = tmp_x5 == 0x00000000u;
            ctx.C = tmp_x5 < tmp_v5;
            ctx.V = (((tmp_v5 ^ tmp_x5) & (tmp_s5 ^ tmp_x5)) & 0x80000000u) != 0x00000000u;
            ctx.R0 = tmp_x5;
            // Pops R4 and the return address, and SP ends back at its entry value.
            var tmp_addr6 = ctx.R13;
            ctx.R4 = Memory.Read32(tmp_addr6 + 0x0u);
            var tmp_nj = Memory.Read32(tmp_addr6 + 0x4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_addr6, 2, false);
            ctx.R13 = tmp_addr6 + 0x8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_nj, (tmp_nj & 1u) != 0u);
            // There are no labels to jump back to here. A differing address from 0x02069502 to
            // 0x02069511 throws JumpError, and any other goes to IndirectJump and then TailJump.
            if ((tmp_nj & ~1u) != return_addr)
            {
                if ((tmp_nj & ~1u) - 0x02069502u < 0x10u) throw Recomp.JumpError("FUN_02069500", 0x02069510u, tmp_nj);
                var tmp_cry = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_nj);
                Recomp.TailJump(ctx, tmp_cry, return_addr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_nj & 0x00000001u) << 5), 0xff);
        }
    }
}
