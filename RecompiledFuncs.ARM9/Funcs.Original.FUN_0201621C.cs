/*
 * Runs an emulated ARM9 routine that takes a 64-bit value in R0:R1, a second one in R2:R3 and a
 * flag word on the caller's stack, and leaves its result in R0:R1. It computes that result only by
 * chaining calls to four helpers not shown here, passing and receiving each 64-bit value as a
 * low/high register pair. A value whose high word, without the sign bit, is below 0x3E400000 is
 * first passed to FUN_02018A0C, and a zero answer there returns the first argument unchanged. Any
 * other input goes through a fixed chain of FUN_020178B8 and FUN_020171D4 calls with constant word
 * pairs. The chain then ends in one of two ways, chosen by the flag word; only the nonzero ending
 * uses the second argument and FUN_02017504. Each call has a label just after it, so a pending
 * resume can re-enter there, and the scheduler is charged cycles for every fetch, literal load and
 * branch.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using NTRModern;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// All state moves through ctx and emulated memory. The prologue builds a 0x40-byte
            /// frame: locals at R13+0x00..0x1B, saved R4-R7 at +0x1C..+0x28, saved R14 at +0x2C,
            /// spilled R0-R3 at +0x30..+0x3C, and the caller's first stack word at +0x40.
            /// </summary>
            public static void FUN_0201621C(RecompContext ctx) {
                Recomp.NoteEntry(0x0201621Cu);
                // Holds the caller's return address with bit 0 cleared. Each exit compares the
                // popped return address with it to tell a plain return from any other jump.
                uint thumbBit = ctx.R14 & ~1u;
                // Each address tested here is either the point just after one call below or one of
                // the two branch-target blocks, 0x0201624E and 0x0201630E. Jumping to its label
                // skips the prologue, so the code relies on R13 already pointing at this routine's
                // frame.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0201623Cu)) goto l_0x0201623C;
                    if (Recomp.TakePendingResume(0x0201624Eu)) goto l_0x0201624E;
                    if (Recomp.TakePendingResume(0x0201625Au)) goto l_0x0201625A;
                    if (Recomp.TakePendingResume(0x02016266u)) goto l_0x02016266;
                    if (Recomp.TakePendingResume(0x02016276u)) goto l_0x02016276;
                    if (Recomp.TakePendingResume(0x02016282u)) goto l_0x02016282;
                    if (Recomp.TakePendingResume(0x0201628Eu)) goto l_0x0201628E;
                    if (Recomp.TakePendingResume(0x0201629Au)) goto l_0x0201629A;
                    if (Recomp.TakePendingResume(0x020162A6u)) goto l_0x020162A6;
                    if (Recomp.TakePendingResume(0x020162B2u)) goto l_0x020162B2;
                    if (Recomp.TakePendingResume(0x020162BEu)) goto l_0x020162BE;
                    if (Recomp.TakePendingResume(0x020162CAu)) goto l_0x020162CA;
                    if (Recomp.TakePendingResume(0x020162E0u)) goto l_0x020162E0;
                    if (Recomp.TakePendingResume(0x020162ECu)) goto l_0x020162EC;
                    if (Recomp.TakePendingResume(0x020162F8u)) goto l_0x020162F8;
                    if (Recomp.TakePendingResume(0x02016304u)) goto l_0x02016304;
                    if (Recomp.TakePendingResume(0x0201630Eu)) goto l_0x0201630E;
                    if (Recomp.TakePendingResume(0x0201631Au)) goto l_0x0201631A;
                    if (Recomp.TakePendingResume(0x0201632Au)) goto l_0x0201632A;
                    if (Recomp.TakePendingResume(0x02016336u)) goto l_0x02016336;
                    if (Recomp.TakePendingResume(0x02016342u)) goto l_0x02016342;
                    if (Recomp.TakePendingResume(0x0201634Au)) goto l_0x0201634A;
                    if (Recomp.TakePendingResume(0x0201635Au)) goto l_0x0201635A;
                    if (Recomp.TakePendingResume(0x02016366u)) goto l_0x02016366;
                    if (Recomp.TakePendingResume(0x02016372u)) goto l_0x02016372;
                }
                // Splits the entry block's fetch cost at the 0x02016220 boundary: two halfword
                // slots, 0x0201621C and 0x0201621E, fall before it and ten after. Pending events
                // are checked only here, once per call of this method, and never inside the later
                // blocks.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016200u, 0x2, true) + CPUTiming.FetchCycles(0x02016220u, 0xA, true);
                Recomp.NoteBlock(ctx, 0x0201621Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201621Cu);
                uint sp_10 = ctx.R13;
                // Spills R0-R3 as four words just below the entry R13, so the first 64-bit
                // argument sits at entry-0x10 and the second at entry-0x08.
                uint sp_0 = sp_10 - 0x00000010;
                Memory.Write32(sp_0, ctx.R0);
                Memory.Write32(sp_0 + 0x00000004, ctx.R1);
                Memory.Write32(sp_0 + 0x00000008, ctx.R2);
                Memory.Write32(sp_0 + 0x0000000C, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_0, 4, true);
                ctx.R13 = sp_10 - 0x00000010;
                uint sp_14 = ctx.R13;
                // A second 20-byte block below the spill holds R4-R7 and then R14. The exits later
                // pop that saved R14 into R3 and use it as the return target.
                uint sp_4 = sp_14 - 0x00000014;
                Memory.Write32(sp_4, ctx.R4);
                Memory.Write32(sp_4 + 0x00000004, ctx.R5);
                Memory.Write32(sp_4 + 0x00000008, ctx.R6);
                Memory.Write32(sp_4 + 0x0000000C, ctx.R7);
                Memory.Write32(sp_4 + 0x00000010, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_4, 5, true);
                ctx.R13 = sp_14 - 0x00000014;
                // Reserves 0x1C bytes of locals. Counting all three steps, R13 is now entry-0x40,
                // so the spilled R0/R1 are at +0x30/+0x34 and the caller's stack word is at +0x40.
                ctx.R13 = ctx.R13 - 0x0000001C;
                // Reads back the high word of the first argument. The ReadWordCycles call that
                // follows charges the literal-pool load of the 0x7FFFFFFF mask.
                ctx.R1 = Loads.Word(ctx.R13 + 0x34);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201637Cu);
                ctx.R0 = 0x7FFFFFFF;
                // Keeps a second copy of R2:R3 at R13+0 and +4. Only the nonzero-flag path from
                // 0x0201630E reads it back.
                Memory.Write32(ctx.R13, ctx.R2);
                // Clearing bit 31 leaves a non-negative word, so the signed comparison below
                // orders values just as an unsigned one would.
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R0 = 0xF9;
                // 0xF9 shifted left by 22 gives 0x3E400000, the threshold for the masked high
                // word.
                ctx.R0 = ctx.R0 << 0x00000016;
                Memory.Write32(ctx.R13 + 0x00000004, ctx.R3);
                uint sub_x10 = ctx.R1;
                uint sub_y10 = ctx.R0;
                uint sub_res10 = sub_x10 - sub_y10;
                ctx.N = (int)sub_res10 < 0;
                ctx.Z = sub_res10 == 0;
                ctx.C = sub_x10 >= sub_y10;
                ctx.V = ((int)((sub_x10 ^ sub_y10) & (sub_x10 ^ sub_res10))) < 0;
                // N == V means the masked word is at least 0x3E400000, so such values skip the
                // FUN_02018A0C test. Example: high word 0xBFF00000 masks to 0x3FF00000, which is
                // above the threshold, so it branches; 0xBE300000 masks to 0x3E300000, which is
                // below, so it falls through.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201624Eu, true);
                    goto l_0x0201624E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016220u, 0x4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x30);
                ctx.R1 = Loads.Word(ctx.R13 + 0x34);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018A0Cu, false);
                // The return point is set to the label address plus one. Exits read that same bit
                // 0 from the popped address when they set CPSR bit 5.
                ctx.R14 = 0x0201623Du;
                // Every call is bracketed this way with the address of the label right after it.
                // If the callee leaves IsUnwinding set and TryResumeAt refuses this address, the
                // method returns at once with its frame still on the emulated stack; that label is
                // then how a later resume gets back in.
                Recomp.PushActiveCall(0x0201623Cu);
                FUN_02018A0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201623Cu)) return;
l_0x0201623C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016220u, 0x2, true);
                uint sub_x1 = ctx.R0;
                uint sub_y1 = 0;
                uint sub_res1 = sub_x1 - sub_y1;
                ctx.N = (int)sub_res1 < 0;
                ctx.Z = sub_res1 == 0;
                ctx.C = sub_x1 >= sub_y1;
                ctx.V = ((int)((sub_x1 ^ sub_y1) & (sub_x1 ^ sub_res1))) < 0;
                // A nonzero R0 from FUN_02018A0C sends the small value through the full path at
                // 0x0201624E. Zero takes the early exit below, which returns the first argument as
                // it came in.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201624Eu, true);
                    goto l_0x0201624E;
                }
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02016240u, 0x7, true);
                // Reloads the first argument into R0:R1 as the result. The frame is then removed
                // in the same three steps that built it.
                ctx.R0 = Loads.Word(ctx.R13 + 0x30);
                ctx.R1 = Loads.Word(ctx.R13 + 0x34);
                ctx.R13 = ctx.R13 + 0x0000001C;
                uint sp_18 = ctx.R13;
                uint sp_8 = sp_18;
                ctx.R4 = Memory.Read32(sp_8);
                ctx.R5 = Memory.Read32(sp_8 + 0x00000004);
                ctx.R6 = Memory.Read32(sp_8 + 0x00000008);
                ctx.R7 = Memory.Read32(sp_8 + 0x0000000C);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_8, 4, false);
                ctx.R13 = sp_18 + 0x00000010;
                uint sp_24 = ctx.R13;
                uint sp_C = sp_24;
                // The saved R14 slot is popped into R3, not into the program counter. The extra
                // 0x10 then drops the spilled R0-R3 block, which puts R13 back at its entry value.
                ctx.R3 = Memory.Read32(sp_C);
                ctx.R13 = sp_24 + 0x00000004;
                ctx.R13 = ctx.R13 + 0x00000010;
                uint t12 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(t12, (t12 & 1) != 0);
                // A return address that differs from the caller's (ignoring bit 0) is treated as a
                // computed jump. The two in-routine labels are followed directly, and any other
                // address from 0x0201621E up to 0x020163B3 raises JumpError. An address outside
                // the routine goes through IndirectJump and then TailJump with the R14 captured
                // beforehand, after which execution still reaches the CPSR update below.
                if ((t12 & ~1u) != thumbBit) {
                    switch (t12 & ~1u) {
                        case 0x0201624Eu: goto l_0x0201624E;
                        case 0x0201630Eu: goto l_0x0201630E;
                    }
                    if ((t12 & ~1u) >= 0x0201621Eu && (t12 & ~1u) < 0x020163B4u) throw Recomp.JumpError("FUN_0201621C", 0x0201624Cu, t12);
                    uint targetLr1 = ctx.R14;
                    Recomp.IndirectJump(ctx, t12);
                    Recomp.TailJump(ctx, targetLr1, thumbBit);
                }
                // Clears CPSR bit 5 and sets it again from bit 0 of the return address before
                // returning to the caller.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((t12 & 1) << 5), 0xFF);
                return;
l_0x0201624E:;
                // Main path: the first argument is passed as both operands, in R0:R1 and in R2:R3,
                // to FUN_020178B8.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016240u, 0x6, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x30);
                ctx.R1 = Loads.Word(ctx.R13 + 0x34);
                ctx.R2 = ctx.R0;
                // Adding zero only copies R1 into R3. It also sets N and Z from the value and
                // clears C and V, but no flag is read before the call; the same copy idiom recurs
                // before most calls below.
                uint add_x0 = ctx.R1;
                uint add_y0 = 0;
                uint add_res0 = add_x0 + add_y0;
                ctx.N = (int)add_res0 < 0;
                ctx.Z = add_res0 == 0;
                ctx.C = (add_res0 < add_x0);
                ctx.V = (((add_x0 ^ add_res0) & (add_y0 ^ add_res0)) & 0x80000000) != 0;
                ctx.R3 = add_res0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x0201625Bu;
                Recomp.PushActiveCall(0x0201625Au);
                FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201625Au)) return;
l_0x0201625A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016240u, 0x3, true) + CPUTiming.FetchCycles(0x02016260u, 0x3, true);
                ctx.R2 = Loads.Word(ctx.R13 + 0x30);
                ctx.R3 = Loads.Word(ctx.R13 + 0x34);
                // The first result is parked in R4:R5, and both endings reuse it. This second call
                // pairs that result, still in R0:R1, with the first argument reloaded into R2:R3.
                ctx.R4 = ctx.R0;
                uint add_x1 = ctx.R1;
                uint add_y1 = 0;
                uint add_res1 = add_x1 + add_y1;
                ctx.N = (int)add_res1 < 0;
                ctx.Z = add_res1 == 0;
                ctx.C = (add_res1 < add_x1);
                ctx.V = (((add_x1 ^ add_res1) & (add_y1 ^ add_res1)) & 0x80000000) != 0;
                ctx.R5 = add_res1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x02016267u;
                Recomp.PushActiveCall(0x02016266u);
                FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016266u)) return;
l_0x02016266:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016260u, 0x8, true);
                // The second result is split between the frame and a register: its low word goes
                // to R13+0x10 and its high word to R6. Both endings read this pair back.
                Memory.Write32(ctx.R13 + 0x10, ctx.R0);
                ctx.R6 = ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016380u);
                // A constant pair (low 0x5ACFD57C, high 0x3DE5D93A) goes in R0:R1, with the first
                // result R4:R5 in R2:R3. The two ReadWordCycles calls charge the literal loads at
                // 0x02016380 and 0x02016384.
                ctx.R0 = 0x5ACFD57C;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016384u);
                ctx.R1 = 0x3DE5D93A;
                ctx.R2 = ctx.R4;
                uint add_x2 = ctx.R5;
                uint add_y2 = 0;
                uint add_res2 = add_x2 + add_y2;
                ctx.N = (int)add_res2 < 0;
                ctx.Z = add_res2 == 0;
                ctx.C = (add_res2 < add_x2);
                ctx.V = (((add_x2 ^ add_res2) & (add_y2 ^ add_res2)) & 0x80000000) != 0;
                ctx.R3 = add_res2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x02016277u;
                Recomp.PushActiveCall(0x02016276u);
                FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016276u)) return;
l_0x02016276:;
                // From here the chain alternates. Each FUN_020178B8 result moves to R2:R3 and
                // meets the next constant pair in R0:R1 for FUN_020171D4. That result moves to
                // R2:R3 and meets R4:R5 for FUN_020178B8 again. Four constant pairs are used this
                // way, read from the literals at 0x02016388 through 0x020163A4.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016260u, 0x5, true) + CPUTiming.FetchCycles(0x02016280u, 0x1, true);
                ctx.R2 = ctx.R0;
                uint add_x3 = ctx.R1;
                uint add_y3 = 0;
                uint add_res3 = add_x3 + add_y3;
                ctx.N = (int)add_res3 < 0;
                ctx.Z = add_res3 == 0;
                ctx.C = (add_res3 < add_x3);
                ctx.V = (((add_x3 ^ add_res3) & (add_y3 ^ add_res3)) & 0x80000000) != 0;
                ctx.R3 = add_res3;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016388u);
                ctx.R0 = 0x8A2B9CEB;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201638Cu);
                ctx.R1 = 0xBE5AE5E6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x02016283u;
                Recomp.PushActiveCall(0x02016282u);
                FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016282u)) return;
l_0x02016282:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016280u, 0x6, true);
                // R4:R5 is copied back into R0:R1 every round, so the chain relies on R4-R7
                // surviving each helper call, while R0-R3 may be overwritten.
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                ctx.R0 = ctx.R4;
                uint add_x7 = ctx.R5;
                uint add_y7 = 0;
                uint add_res7 = add_x7 + add_y7;
                ctx.N = (int)add_res7 < 0;
                ctx.Z = add_res7 == 0;
                ctx.C = (add_res7 < add_x7);
                ctx.V = (((add_x7 ^ add_res7) & (add_y7 ^ add_res7)) & 0x80000000) != 0;
                ctx.R1 = add_res7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x0201628Fu;
                Recomp.PushActiveCall(0x0201628Eu);
                FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201628Eu)) return;
l_0x0201628E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016280u, 0x6, true);
                ctx.R2 = ctx.R0;
                uint add_x10 = ctx.R1;
                uint add_y10 = 0;
                uint add_res10 = add_x10 + add_y10;
                ctx.N = (int)add_res10 < 0;
                ctx.Z = add_res10 == 0;
                ctx.C = (add_res10 < add_x10);
                ctx.V = (((add_x10 ^ add_res10) & (add_y10 ^ add_res10)) & 0x80000000) != 0;
                ctx.R3 = add_res10;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016390u);
                ctx.R0 = 0x57B1FE7D;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016394u);
                ctx.R1 = 0x3EC71DE3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x0201629Bu;
                Recomp.PushActiveCall(0x0201629Au);
                FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201629Au)) return;
l_0x0201629A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016280u, 0x3, true) + CPUTiming.FetchCycles(0x020162A0u, 0x3, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                ctx.R0 = ctx.R4;
                uint add_x13 = ctx.R5;
                uint add_y13 = 0;
                uint add_res13 = add_x13 + add_y13;
                ctx.N = (int)add_res13 < 0;
                ctx.Z = add_res13 == 0;
                ctx.C = (add_res13 < add_x13);
                ctx.V = (((add_x13 ^ add_res13) & (add_y13 ^ add_res13)) & 0x80000000) != 0;
                ctx.R1 = add_res13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x020162A7u;
                Recomp.PushActiveCall(0x020162A6u);
                FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020162A6u)) return;
l_0x020162A6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020162A0u, 0x6, true);
                ctx.R2 = ctx.R0;
                uint add_x16 = ctx.R1;
                uint add_y16 = 0;
                uint add_res16 = add_x16 + add_y16;
                ctx.N = (int)add_res16 < 0;
                ctx.Z = add_res16 == 0;
                ctx.C = (add_res16 < add_x16);
                ctx.V = (((add_x16 ^ add_res16) & (add_y16 ^ add_res16)) & 0x80000000) != 0;
                ctx.R3 = add_res16;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016398u);
                ctx.R0 = 0x19C161D5;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201639Cu);
                ctx.R1 = 0xBF2A01A0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x020162B3u;
                Recomp.PushActiveCall(0x020162B2u);
                FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020162B2u)) return;
l_0x020162B2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020162A0u, 0x6, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                ctx.R0 = ctx.R4;
                uint add_x19 = ctx.R5;
                uint add_y19 = 0;
                uint add_res19 = add_x19 + add_y19;
                ctx.N = (int)add_res19 < 0;
                ctx.Z = add_res19 == 0;
                ctx.C = (add_res19 < add_x19);
                ctx.V = (((add_x19 ^ add_res19) & (add_y19 ^ add_res19)) & 0x80000000) != 0;
                ctx.R1 = add_res19;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x020162BFu;
                Recomp.PushActiveCall(0x020162BEu);
                FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020162BEu)) return;
l_0x020162BE:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020162A0u, 0x1, true) + CPUTiming.FetchCycles(0x020162C0u, 0x5, true);
                ctx.R2 = ctx.R0;
                uint add_x22 = ctx.R1;
                uint add_y22 = 0;
                uint add_res22 = add_x22 + add_y22;
                ctx.N = (int)add_res22 < 0;
                ctx.Z = add_res22 == 0;
                ctx.C = (add_res22 < add_x22);
                ctx.V = (((add_x22 ^ add_res22) & (add_y22 ^ add_res22)) & 0x80000000) != 0;
                ctx.R3 = add_res22;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020163A0u);
                ctx.R0 = 0x1110F8A6;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020163A4u);
                ctx.R1 = 0x3F811111;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x020162CBu;
                Recomp.PushActiveCall(0x020162CAu);
                FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020162CAu)) return;
l_0x020162CA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020162C0u, 0x5, true);
                // The chain's final result is kept as a low word at R13+0x14 and a high word in
                // R7. The word read from R13+0x40 is the caller's first stack argument, and
                // whether it is zero selects which ending runs.
                Memory.Write32(ctx.R13 + 0x14, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x40);
                ctx.R7 = ctx.R1;
                uint sub_x21 = ctx.R0;
                uint sub_y21 = 0;
                uint sub_res21 = sub_x21 - sub_y21;
                ctx.Z = sub_res21 == 0;
                ctx.C = sub_x21 >= sub_y21;
                ctx.V = ((int)((sub_x21 ^ sub_y21) & (sub_x21 ^ sub_res21))) < 0;
                // Nonzero jumps to 0x0201630E. Zero stays here for four calls in this order:
                // FUN_020178B8 of R4:R5 with the chain result; FUN_020171D4 with the literal pair
                // at 0x020163A8/0x020163AC; FUN_020178B8 with the pair at R13+0x10/R6; and a last
                // FUN_020171D4 with the first argument.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201630Eu, true);
                    goto l_0x0201630E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020162C0u, 0x6, true);
                ctx.R2 = Loads.Word(ctx.R13 + 0x14);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R5;
                uint add_x23 = ctx.R7;
                uint add_y23 = 0;
                uint add_res23 = add_x23 + add_y23;
                ctx.N = (int)add_res23 < 0;
                ctx.Z = add_res23 == 0;
                ctx.C = (add_res23 < add_x23);
                ctx.V = (((add_x23 ^ add_res23) & (add_y23 ^ add_res23)) & 0x80000000) != 0;
                ctx.R3 = add_res23;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x020162E1u;
                Recomp.PushActiveCall(0x020162E0u);
                FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020162E0u)) return;
l_0x020162E0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020162E0u, 0x6, true);
                ctx.R2 = ctx.R0;
                uint add_x24 = ctx.R1;
                uint add_y24 = 0;
                uint add_res24 = add_x24 + add_y24;
                ctx.N = (int)add_res24 < 0;
                ctx.Z = add_res24 == 0;
                ctx.C = (add_res24 < add_x24);
                ctx.V = (((add_x24 ^ add_res24) & (add_y24 ^ add_res24)) & 0x80000000) != 0;
                ctx.R3 = add_res24;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020163A8u);
                ctx.R0 = 0x55555549;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020163ACu);
                ctx.R1 = 0xBFC55555;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x020162EDu;
                Recomp.PushActiveCall(0x020162ECu);
                FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020162ECu)) return;
l_0x020162EC:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020162E0u, 0x6, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                ctx.R0 = Loads.Word(ctx.R13 + 0x10);
                uint add_x28 = ctx.R6;
                uint add_y28 = 0;
                uint add_res28 = add_x28 + add_y28;
                ctx.N = (int)add_res28 < 0;
                ctx.Z = add_res28 == 0;
                ctx.C = (add_res28 < add_x28);
                ctx.V = (((add_x28 ^ add_res28) & (add_y28 ^ add_res28)) & 0x80000000) != 0;
                ctx.R1 = add_res28;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x020162F9u;
                Recomp.PushActiveCall(0x020162F8u);
                FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020162F8u)) return;
l_0x020162F8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020162E0u, 0x4, true) + CPUTiming.FetchCycles(0x02016300u, 0x2, true);
                ctx.R2 = ctx.R0;
                uint add_x30 = ctx.R1;
                uint add_y30 = 0;
                uint add_res30 = add_x30 + add_y30;
                ctx.N = (int)add_res30 < 0;
                ctx.Z = add_res30 == 0;
                ctx.C = (add_res30 < add_x30);
                ctx.V = (((add_x30 ^ add_res30) & (add_y30 ^ add_res30)) & 0x80000000) != 0;
                ctx.R3 = add_res30;
                // The first argument is reloaded from the spill area, so the last FUN_020171D4
                // combines it with the accumulated value. Its R0:R1 result is what this path
                // returns.
                ctx.R0 = Loads.Word(ctx.R13 + 0x30);
                ctx.R1 = Loads.Word(ctx.R13 + 0x34);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x02016305u;
                Recomp.PushActiveCall(0x02016304u);
                FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016304u)) return;
l_0x02016304:;
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02016300u, 0x5, true);
                // This epilogue matches the early exit: R4-R7 are restored, the saved R14 is
                // popped into R3, and R13 returns to its entry value.
                ctx.R13 = ctx.R13 + 0x0000001C;
                uint sp_28 = ctx.R13;
                uint sp_20 = sp_28;
                ctx.R4 = Memory.Read32(sp_20);
                ctx.R5 = Memory.Read32(sp_20 + 0x00000004);
                ctx.R6 = Memory.Read32(sp_20 + 0x00000008);
                ctx.R7 = Memory.Read32(sp_20 + 0x0000000C);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_20, 4, false);
                ctx.R13 = sp_28 + 0x00000010;
                uint sp_34 = ctx.R13;
                uint sp_1C = sp_34;
                ctx.R3 = Memory.Read32(sp_1C);
                ctx.R13 = sp_34 + 0x00000004;
                ctx.R13 = ctx.R13 + 0x00000010;
                uint t28 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(t28, (t28 & 1) != 0);
                // Computed-return handling works as in the early exit, but reports 0x0201630C as
                // the jump site to JumpError.
                if ((t28 & ~1u) != thumbBit) {
                    switch (t28 & ~1u) {
                        case 0x0201624Eu: goto l_0x0201624E;
                        case 0x0201630Eu: goto l_0x0201630E;
                    }
                    if ((t28 & ~1u) >= 0x0201621Eu && (t28 & ~1u) < 0x020163B4u) throw Recomp.JumpError("FUN_0201621C", 0x0201630Cu, t28);
                    uint targetLr28 = ctx.R14;
                    Recomp.IndirectJump(ctx, t28);
                    Recomp.TailJump(ctx, targetLr28, thumbBit);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((t28 & 1) << 5), 0xFF);
                return;
l_0x0201630E:;
                // Nonzero-flag path: R0:R1 gets the pair low 0, high 0x3FE00000 (the high word
                // from the literal at 0x020163B0). R2:R3 gets the second argument from its copy at
                // R13+0/+4. The move of zero sets Z, clears N, and leaves C and V as they were.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016300u, 0x6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020163B0u);
                ctx.R1 = 0x3FE00000;
                ctx.R2 = Loads.Word(ctx.R13 + 0x00000000);
                ctx.R3 = Loads.Word(ctx.R13 + 0x00000004);
                uint mov_y33 = 0x00000000;
                ctx.N = (int)mov_y33 < 0;
                ctx.Z = mov_y33 == 0;
                ctx.R0 = mov_y33;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x0201631Bu;
                Recomp.PushActiveCall(0x0201631Au);
                FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201631Au)) return;
l_0x0201631A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016300u, 0x3, true) + CPUTiming.FetchCycles(0x02016320u, 0x5, true);
                // This result goes to memory, low word at R13+0x18 and high word at R13+0x0C,
                // because R4-R7 all hold live values at this point.
                Memory.Write32(ctx.R13 + 0x18, ctx.R0);
                Memory.Write32(ctx.R13 + 0x0000000C, ctx.R1);
                // Pairs the stored second result (R13+0x10, R6) with the chain result (R13+0x14,
                // R7) for FUN_020178B8.
                ctx.R0 = Loads.Word(ctx.R13 + 0x10);
                ctx.R2 = Loads.Word(ctx.R13 + 0x14);
                ctx.R1 = ctx.R6;
                uint add_x37 = ctx.R7;
                uint add_y37 = 0;
                uint add_res37 = add_x37 + add_y37;
                ctx.N = (int)add_res37 < 0;
                ctx.Z = add_res37 == 0;
                ctx.C = (add_res37 < add_x37);
                ctx.V = (((add_x37 ^ add_res37) & (add_y37 ^ add_res37)) & 0x80000000) != 0;
                ctx.R3 = add_res37;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x0201632Bu;
                Recomp.PushActiveCall(0x0201632Au);
                FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201632Au)) return;
l_0x0201632A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016320u, 0x6, true);
                ctx.R2 = ctx.R0;
                uint add_x39 = ctx.R1;
                uint add_y39 = 0;
                uint add_res39 = add_x39 + add_y39;
                ctx.N = (int)add_res39 < 0;
                ctx.Z = add_res39 == 0;
                ctx.C = (add_res39 < add_x39);
                ctx.V = (((add_x39 ^ add_res39) & (add_y39 ^ add_res39)) & 0x80000000) != 0;
                ctx.R3 = add_res39;
                // The value saved at R13+0x18/+0x0C goes in R0:R1, with the previous call's result
                // in R2:R3, for FUN_02017504.
                ctx.R0 = Loads.Word(ctx.R13 + 0x18);
                ctx.R1 = Loads.Word(ctx.R13 + 0x0000000C);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017504u, false);
                ctx.R14 = 0x02016337u;
                Recomp.PushActiveCall(0x02016336u);
                FUN_02017504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016336u)) return;
l_0x02016336:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016320u, 0x5, true) + CPUTiming.FetchCycles(0x02016340u, 0x1, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                // That result, now in R2:R3, meets the first result R4:R5 in R0:R1 for
                // FUN_020178B8. The next FUN_02017504 call then takes the second argument again
                // from R13+0/+4.
                ctx.R0 = ctx.R4;
                uint add_x42 = ctx.R5;
                uint add_y42 = 0;
                uint add_res42 = add_x42 + add_y42;
                ctx.N = (int)add_res42 < 0;
                ctx.Z = add_res42 == 0;
                ctx.C = (add_res42 < add_x42);
                ctx.V = (((add_x42 ^ add_res42) & (add_y42 ^ add_res42)) & 0x80000000) != 0;
                ctx.R1 = add_res42;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x02016343u;
                Recomp.PushActiveCall(0x02016342u);
                FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016342u)) return;
l_0x02016342:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016340u, 0x4, true);
                ctx.R2 = Loads.Word(ctx.R13);
                ctx.R3 = Loads.Word(ctx.R13 + 0x00000004);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017504u, false);
                ctx.R14 = 0x0201634Bu;
                Recomp.PushActiveCall(0x0201634Au);
                FUN_02017504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201634Au)) return;
l_0x0201634A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016340u, 0x8, true);
                // This result is parked with its halves swapped: low word in R5, high word in R4.
                // Block 0x0201635A puts them back in order (R0 = R5, R1 = R4), so these two moves
                // must always change together.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                // Reuses the literal pair from the zero-flag path (0x020163A8/0x020163AC), this
                // time with the second result (R13+0x10, R6) in R2:R3.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020163A8u);
                ctx.R0 = 0x55555549;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020163ACu);
                ctx.R1 = 0xBFC55555;
                ctx.R2 = Loads.Word(ctx.R13 + 0x10);
                uint add_x49 = ctx.R6;
                uint add_y49 = 0;
                uint add_res49 = add_x49 + add_y49;
                ctx.N = (int)add_res49 < 0;
                ctx.Z = add_res49 == 0;
                ctx.C = (add_res49 < add_x49);
                ctx.V = (((add_x49 ^ add_res49) & (add_y49 ^ add_res49)) & 0x80000000) != 0;
                ctx.R3 = add_res49;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x0201635Bu;
                Recomp.PushActiveCall(0x0201635Au);
                FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201635Au)) return;
l_0x0201635A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016340u, 0x3, true) + CPUTiming.FetchCycles(0x02016360u, 0x3, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                ctx.R0 = ctx.R5;
                uint add_x50 = ctx.R4;
                uint add_y50 = 0;
                uint add_res50 = add_x50 + add_y50;
                ctx.N = (int)add_res50 < 0;
                ctx.Z = add_res50 == 0;
                ctx.C = (add_res50 < add_x50);
                ctx.V = (((add_x50 ^ add_res50) & (add_y50 ^ add_res50)) & 0x80000000) != 0;
                ctx.R1 = add_res50;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017504u, false);
                ctx.R14 = 0x02016367u;
                Recomp.PushActiveCall(0x02016366u);
                FUN_02017504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016366u)) return;
l_0x02016366:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02016360u, 0x6, true);
                ctx.R2 = ctx.R0;
                uint add_x51 = ctx.R1;
                uint add_y51 = 0;
                uint add_res51 = add_x51 + add_y51;
                ctx.N = (int)add_res51 < 0;
                ctx.Z = add_res51 == 0;
                ctx.C = (add_res51 < add_x51);
                ctx.V = (((add_x51 ^ add_res51) & (add_y51 ^ add_res51)) & 0x80000000) != 0;
                ctx.R3 = add_res51;
                // As on the other path, the first argument comes back in R0:R1 for the last
                // FUN_02017504 call, and that call's R0:R1 is returned.
                ctx.R0 = Loads.Word(ctx.R13 + 0x30);
                ctx.R1 = Loads.Word(ctx.R13 + 0x34);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017504u, false);
                ctx.R14 = 0x02016373u;
                Recomp.PushActiveCall(0x02016372u);
                FUN_02017504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016372u)) return;
l_0x02016372:;
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02016360u, 0x5, true);
                // This epilogue is the same as at the other two exits: R4-R7 hold the caller's
                // values again and R13 ends at its entry value.
                ctx.R13 = ctx.R13 + 0x0000001C;
                uint sp_40 = ctx.R13;
                uint sp_30 = sp_40;
                ctx.R4 = Memory.Read32(sp_30);
                ctx.R5 = Memory.Read32(sp_30 + 0x00000004);
                ctx.R6 = Memory.Read32(sp_30 + 0x00000008);
                ctx.R7 = Memory.Read32(sp_30 + 0x0000000C);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_30, 4, false);
                ctx.R13 = sp_40 + 0x00000010;
                uint sp_4C = ctx.R13;
                uint sp_44 = sp_4C;
                ctx.R3 = Memory.Read32(sp_44);
                ctx.R13 = sp_4C + 0x00000004;
                ctx.R13 = ctx.R13 + 0x00000010;
                uint t44 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(t44, (t44 & 1) != 0);
                // Computed-return handling works as in the other exits, reporting 0x0201637A as
                // the jump site.
                if ((t44 & ~1u) != thumbBit) {
                    switch (t44 & ~1u) {
                        case 0x0201624Eu: goto l_0x0201624E;
                        case 0x0201630Eu: goto l_0x0201630E;
                    }
                    if ((t44 & ~1u) >= 0x0201621Eu && (t44 & ~1u) < 0x020163B4u) throw Recomp.JumpError("FUN_0201621C", 0x0201637Au, t44);
                    uint targetLr44 = ctx.R14;
                    Recomp.IndirectJump(ctx, t44);
                    Recomp.TailJump(ctx, targetLr44, thumbBit);
                }
                // This is the end of the method, so no return statement follows. The CPSR update
                // is the same as at the other two exits.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((t44 & 1) << 5), 0xFF);
            }
        }
    }
}
