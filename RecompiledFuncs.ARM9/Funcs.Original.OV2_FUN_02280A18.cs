/*
 * Runs one long routine against the emulated ARM9 register file in ctx, the guest memory behind
 * Write32/Word, and the shared Scheduler cycle counter. It saves R3–R7 and R14 below R13, opens a
 * 400-byte frame, and then builds five blocks. Each block comes from passing 328, 152, 48, 64 or
 * 120 to FUN_02026998, then FUN_02026E04 is called on the result and that value and 1 are written
 * to what it returns. The blocks are filled with constants, zeroed tables and helper results, and
 * their pointers are parked in fixed words such as 36192448+4/+8/+12 and the word addressed by
 * 36180300. Each direct call except the last is wrapped in PushActiveCall/PopActiveCall and
 * followed by an IsUnwinding/TryResumeAt check that either returns at once or carries on, and a
 * later entry with a pending resume jumps straight to the matching label. Control ends by handing
 * ctx, frame still open, to OV2_FUN_02280FE6.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void OV2_FUN_02280A18(RecompContext ctx)
        {
            // Runs on every entry, resumed or not, before the resume table is read; the same value
            // is later given to NoteBlock and HandleEvents for the first block, so entry and first
            // block are reported under one address.
            Recomp.NoteEntry(36178456u);
            // With a resume pending, the first TakePendingResume that returns true picks the label
            // to jump to, skipping the prologue and everything before that label. Most values
            // equal the value given to PushActiveCall/TryResumeAt for the call just above the
            // label. The rest equal a NoteBlock or JumpCycles address of a loop head or branch
            // target, so a resume can also land at the top of a loop. If no value matches,
            // execution falls through to the full prologue below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(36178478u)) goto L0;
                if (Recomp.TakePendingResume(36178494u)) goto L1;
                if (Recomp.TakePendingResume(36178500u)) goto L2;
                if (Recomp.TakePendingResume(36178522u)) goto L3;
                if (Recomp.TakePendingResume(36178530u)) goto L4;
                if (Recomp.TakePendingResume(36178540u)) goto L5;
                if (Recomp.TakePendingResume(36178556u)) goto L6;
                if (Recomp.TakePendingResume(36178574u)) goto L7;
                if (Recomp.TakePendingResume(36178582u)) goto L8;
                if (Recomp.TakePendingResume(36178596u)) goto L9;
                if (Recomp.TakePendingResume(36178604u)) goto L10;
                if (Recomp.TakePendingResume(36178612u)) goto L11;
                if (Recomp.TakePendingResume(36178630u)) goto L12;
                if (Recomp.TakePendingResume(36178638u)) goto L13;
                if (Recomp.TakePendingResume(36178644u)) goto L14;
                if (Recomp.TakePendingResume(36178652u)) goto L15;
                if (Recomp.TakePendingResume(36178654u)) goto L16;
                if (Recomp.TakePendingResume(36178668u)) goto L17;
                if (Recomp.TakePendingResume(36178674u)) goto L18;
                if (Recomp.TakePendingResume(36178890u)) goto L19;
                if (Recomp.TakePendingResume(36178914u)) goto L20;
                if (Recomp.TakePendingResume(36178924u)) goto L21;
                if (Recomp.TakePendingResume(36178950u)) goto L22;
                if (Recomp.TakePendingResume(36178958u)) goto L23;
                if (Recomp.TakePendingResume(36178966u)) goto L24;
                if (Recomp.TakePendingResume(36178990u)) goto L25;
                if (Recomp.TakePendingResume(36179000u)) goto L26;
                if (Recomp.TakePendingResume(36179006u)) goto L27;
                if (Recomp.TakePendingResume(36179012u)) goto L28;
                if (Recomp.TakePendingResume(36179020u)) goto L29;
                if (Recomp.TakePendingResume(36179022u)) goto L30;
                if (Recomp.TakePendingResume(36179048u)) goto L31;
                if (Recomp.TakePendingResume(36179056u)) goto L32;
                if (Recomp.TakePendingResume(36179066u)) goto L33;
                if (Recomp.TakePendingResume(36179080u)) goto L34;
                if (Recomp.TakePendingResume(36179096u)) goto L35;
                if (Recomp.TakePendingResume(36179106u)) goto L36;
                if (Recomp.TakePendingResume(36179122u)) goto L37;
                if (Recomp.TakePendingResume(36179150u)) goto L38;
                if (Recomp.TakePendingResume(36179152u)) goto L39;
                if (Recomp.TakePendingResume(36179172u)) goto L40;
                if (Recomp.TakePendingResume(36179190u)) goto L41;
                if (Recomp.TakePendingResume(36179216u)) goto L42;
                if (Recomp.TakePendingResume(36179218u)) goto L43;
                if (Recomp.TakePendingResume(36179228u)) goto L44;
                if (Recomp.TakePendingResume(36179256u)) goto L45;
                if (Recomp.TakePendingResume(36179258u)) goto L46;
                if (Recomp.TakePendingResume(36179278u)) goto L47;
                if (Recomp.TakePendingResume(36179284u)) goto L48;
                if (Recomp.TakePendingResume(36179408u)) goto L49;
                if (Recomp.TakePendingResume(36179440u)) goto L50;
                if (Recomp.TakePendingResume(36179458u)) goto L51;
                if (Recomp.TakePendingResume(36179466u)) goto L52;
                if (Recomp.TakePendingResume(36179472u)) goto L53;
                if (Recomp.TakePendingResume(36179518u)) goto L54;
                if (Recomp.TakePendingResume(36179558u)) goto L55;
                if (Recomp.TakePendingResume(36179562u)) goto L56;
                if (Recomp.TakePendingResume(36179620u)) goto L57;
                if (Recomp.TakePendingResume(36179632u)) goto L58;
                if (Recomp.TakePendingResume(36179640u)) goto L59;
                if (Recomp.TakePendingResume(36179646u)) goto L60;
                if (Recomp.TakePendingResume(36179712u)) goto L61;
                if (Recomp.TakePendingResume(36179724u)) goto L62;
                if (Recomp.TakePendingResume(36179738u)) goto L63;
                if (Recomp.TakePendingResume(36179748u)) goto L64;
                if (Recomp.TakePendingResume(36179760u)) goto L65;
                if (Recomp.TakePendingResume(36179782u)) goto L66;
                if (Recomp.TakePendingResume(36179796u)) goto L67;
                if (Recomp.TakePendingResume(36179804u)) goto L68;
                if (Recomp.TakePendingResume(36179814u)) goto L69;
                if (Recomp.TakePendingResume(36179822u)) goto L70;
                if (Recomp.TakePendingResume(36179858u)) goto L71;
                if (Recomp.TakePendingResume(36179860u)) goto L72;
                if (Recomp.TakePendingResume(36179894u)) goto L73;
                if (Recomp.TakePendingResume(36179904u)) goto L74;
                if (Recomp.TakePendingResume(36179920u)) goto L75;
                if (Recomp.TakePendingResume(36179928u)) goto L76;
                if (Recomp.TakePendingResume(36179932u)) goto L77;
            }
            // Fetch cost is added before the event check so HandleEvents sees a counter that
            // already includes this block; the same charge/NoteBlock/compare triple recurs at each
            // loop head so events are serviced during the long loops and waits below.
            Scheduler.Cycles += CPUTiming.FetchCycles(36178432u, 4, true) + CPUTiming.FetchCycles(36178464u, 7, true);
            Recomp.NoteBlock(ctx, 36178456u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 36178456u);
            }
            // Stores R3, R4, R5, R6, R7 and R14 in that order into the six words starting 24 bytes
            // below the incoming R13, so R14 ends up at the highest address (old R13 − 4).
            uint r0 = ctx.R13;
            uint r1 = r0 - 24u;
            NTRModern.ARM9.Memory.Write32(r1, ctx.R3);
            NTRModern.ARM9.Memory.Write32(r1 + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(r1 + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(r1 + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(r1 + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(r1 + 20u, ctx.R14);
            // The six stores hit consecutive words, so the discount for sequential access is taken
            // back off the counter after they are written.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r1, 6, true);
            // R13 drops by 24 for the saved registers and then by 400 more, 424 bytes in all;
            // every [R13+n] slot below (outgoing words at 0–8, saved inputs at 16/20, results at
            // 84–148 and 260, buffers at 344, 356 and 368) lives in this 400-byte area.
            ctx.R13 = r0 - 24u;
            ctx.R13 = ctx.R13 - 400u;
            // The incoming R0 is kept at [R13+16]; it is read back once to publish it at
            // 36192448+4 and again at the very end, where its negation goes to [R13+64].
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = 0u;
            // The incoming R1 is kept at [R13+20] and is only read again as the R1 argument of
            // OV2_FUN_022807B4 in the eight-step loop.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R1);
            // [R13+140] is set to 0 here and later supplies both the value written to R5+236 and
            // R5+264 and the starting index of the 46-word zero loop.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 140u, ctx.R0);
            // Arguments for FUN_02024700 are R0 = 0, R1 = 3, R2 = 0; the MOVS into R2 also sets N
            // false and Z true, which is why N and Z are updated from the zero result.
            ctx.R0 = 0u;
            ctx.R1 = 3u;
            uint result = 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R2 = result;
            // Every direct call follows this pattern: charge JumpCycles for the target, set R14 to
            // the resume value plus one, push the resume value, call, pop, then return early if
            // unwinding and TryResumeAt refuses. The odd R14 sets bit 0, the same bit the indirect
            // calls test before passing it to JumpCycles.
            Scheduler.Cycles += CPUTiming.JumpCycles(33703680u, true);
            ctx.R14 = 36178479u;
            Recomp.PushActiveCall(36178478u);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            // If IsUnwinding is set and TryResumeAt(36178478) is false, the method returns with
            // registers and frame exactly as the callee left them; when it is true, or no unwind
            // is in progress, control continues at L0, the label the resume table maps to the same
            // value.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178478u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178464u, 8, true);
            // R4 becomes 82 << 2 = 328 and stays 328 until it is reduced at L5; it is both the
            // argument to FUN_02026998 and the value written into the record FUN_02026E04 returns.
            ctx.R4 = 82u;
            // The same ReadWordCycles address precedes every load of 36192448, charging for
            // fetching that constant from memory.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179336u);
            ctx.R1 = 36192448u;
            ctx.R0 = Word(ctx.R13 + 16u);
            ctx.R4 = ctx.R4 << 2;
            // Publishes the incoming R0 (from [R13+16]) at 36192448+4; the same base later
            // receives the 152 block at +8 and zero at +12.
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 4u, ctx.R0);
            // Moves R4 into R0 as an add of zero so flags follow the ARM ADDS rule; with 328 the
            // sum is positive and cannot carry or overflow, so N, Z, C and V all end false.
            uint tmp_r4 = ctx.R4;
            uint tmp_r2 = 0u;
            uint tmp_r3 = tmp_r4 + tmp_r2;
            ctx.N = (int)tmp_r3 < 0;
            ctx.Z = tmp_r3 == 0u;
            ctx.C = tmp_r3 < tmp_r4;
            ctx.V = (int)((tmp_r4 ^ tmp_r3) & (tmp_r2 ^ tmp_r3)) < 0;
            ctx.R0 = tmp_r3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 36178495u;
            Recomp.PushActiveCall(36178494u);
            // The call returns its result in R0; L1 copies it to R5, which holds the 328 block for
            // the rest of the routine.
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178494u)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178464u, 1, true) + CPUTiming.FetchCycles(36178496u, 2, true);
            uint tmp_r0 = ctx.R0;
            uint tmp_r1 = 0u;
            uint tmp_r0_2 = tmp_r0 + tmp_r1;
            ctx.N = (int)tmp_r0_2 < 0;
            ctx.Z = tmp_r0_2 == 0u;
            ctx.C = tmp_r0_2 < tmp_r0;
            ctx.V = (int)((tmp_r0 ^ tmp_r0_2) & (tmp_r1 ^ tmp_r0_2)) < 0;
            // R5 keeps FUN_02026998's result while R0 still holds the same value as the argument
            // to FUN_02026E04.
            ctx.R5 = tmp_r0_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 36178501u;
            Recomp.PushActiveCall(36178500u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178500u)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178496u, 5, true);
            ctx.R1 = 1u;
            // FUN_02026E04's return is treated as a pointer: its first word receives 328 (R4) and
            // its second word receives 1, before the R5 null test, so this write happens whether
            // or not R5 is zero.
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            // When R5 is zero the branch bypasses everything from the header word at [R5] through
            // OV2_FUN_02282954; the per-entry loop at L8 that follows runs either way.
            uint tmp_r0_3 = ctx.R5;
            ctx.Z = tmp_r0_3 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36178574u, true);
                goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36178496u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179340u);
            // The constant 36190644 becomes the first word of the 328 block.
            ctx.R0 = 36190644u;
            NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = ctx.R5;
            // FUN_020339D8 is given R5+212; the next two calls give it R5+240 and R5+268, so three
            // areas inside the block are prepared by the same routine.
            uint tmp_r0_4 = ctx.R0;
            uint tmp_r1_2 = 212u;
            uint tmp_r0_5 = tmp_r0_4 + tmp_r1_2;
            ctx.N = (int)tmp_r0_5 < 0;
            ctx.Z = tmp_r0_5 == 0u;
            ctx.C = tmp_r0_5 < tmp_r0_4;
            ctx.V = (int)((tmp_r0_4 ^ tmp_r0_5) & (tmp_r1_2 ^ tmp_r0_5)) < 0;
            ctx.R0 = tmp_r0_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33765848u, true);
            ctx.R14 = 36178523u;
            Recomp.PushActiveCall(36178522u);
            Funcs.FUN_020339D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178522u)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178496u, 3, true) + CPUTiming.FetchCycles(36178528u, 1, true);
            ctx.R0 = ctx.R5;
            uint tmp_r0_6 = ctx.R0;
            uint tmp_r1_3 = 240u;
            uint tmp_r0_7 = tmp_r0_6 + tmp_r1_3;
            ctx.N = (int)tmp_r0_7 < 0;
            ctx.Z = tmp_r0_7 == 0u;
            ctx.C = tmp_r0_7 < tmp_r0_6;
            ctx.V = (int)((tmp_r0_6 ^ tmp_r0_7) & (tmp_r1_3 ^ tmp_r0_7)) < 0;
            ctx.R0 = tmp_r0_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(33765848u, true);
            ctx.R14 = 36178531u;
            Recomp.PushActiveCall(36178530u);
            Funcs.FUN_020339D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178530u)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178528u, 5, true);
            // R0 = 328 − 60 = 268, reusing R4 instead of loading a new constant; the add below
            // yields R5+268 as the third FUN_020339D8 argument.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 60u;
            uint tmp_r1_4 = ctx.R5;
            uint tmp_r0_8 = ctx.R0;
            uint tmp_r2_2 = tmp_r1_4 + tmp_r0_8;
            ctx.N = (int)tmp_r2_2 < 0;
            ctx.Z = tmp_r2_2 == 0u;
            ctx.C = tmp_r2_2 < tmp_r1_4;
            ctx.V = (int)((tmp_r1_4 ^ tmp_r2_2) & (tmp_r0_8 ^ tmp_r2_2)) < 0;
            ctx.R0 = tmp_r2_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33765848u, true);
            ctx.R14 = 36178541u;
            Recomp.PushActiveCall(36178540u);
            Funcs.FUN_020339D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178540u)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178528u, 8, true);
            // Writes the zero from [R13+140] to R5+236, then R4 = 328 − 64 = 264 and the same zero
            // goes to R5+264; R2 (loop index) and R1 (fill value) both start at 0 for the loop
            // that follows.
            ctx.R1 = ctx.R5;
            ctx.R0 = Word(ctx.R13 + 140u);
            ctx.R1 = ctx.R1 + 236u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            ctx.R4 = ctx.R4 - 64u;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + ctx.R4, ctx.R0);
            ctx.R2 = ctx.R0;
            ctx.R1 = 0u;
            L6:
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(36178528u, 2, true) + CPUTiming.FetchCycles(36178560u, 4, true);
                Recomp.NoteBlock(ctx, 36178556u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 36178556u);
                }
                // Each pass writes R1 to R5+28+4·R2 before R2 is incremented; index 45 hits
                // R5+208, so the 46 words cover offsets 28 through 211 and stop just below the
                // R5+212 area.
                ctx.R0 = ctx.R2 << 2;
                ctx.R0 = ctx.R5 + ctx.R0;
                ctx.R2 = ctx.R2 + 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 28u, ctx.R1);
                // The exit test is a signed compare: the loop stops once N equals V, meaning R2 ≥
                // 46. For R2 = 46 the difference is 0, N and V are both false, and the loop
                // breaks; for R2 = 45 N is true and V false, so it repeats.
                uint tmp_cnt = ctx.R2;
                uint tmp_lim = 46u;
                uint tmp_cnt_2 = tmp_cnt - tmp_lim;
                ctx.N = (int)tmp_cnt_2 < 0;
                ctx.V = (int)((tmp_cnt ^ tmp_lim) & (tmp_cnt ^ tmp_cnt_2)) < 0;
                if (ctx.N == ctx.V) break;
                // Jump cycles are charged only when the branch back is taken, matching the
                // fall-through exit that pays none.
                Scheduler.Cycles += CPUTiming.JumpCycles(36178556u, true);
            } while (true);
            Scheduler.Cycles += CPUTiming.FetchCycles(36178560u, 3, true);
            uint tmp_r0_10 = ctx.R5;
            uint tmp_r1_5 = 0u;
            uint tmp_r0_11 = tmp_r0_10 + tmp_r1_5;
            ctx.N = (int)tmp_r0_11 < 0;
            ctx.Z = tmp_r0_11 == 0u;
            ctx.C = tmp_r0_11 < tmp_r0_10;
            ctx.V = (int)((tmp_r0_10 ^ tmp_r0_11) & (tmp_r1_5 ^ tmp_r0_11)) < 0;
            ctx.R0 = tmp_r0_11;
            // OV2_FUN_02282954 receives the 328 block in R0; the add of zero copies R5 with ADDS
            // flag effects.
            Scheduler.Cycles += CPUTiming.JumpCycles(36186452u, true);
            ctx.R14 = 36178575u;
            Recomp.PushActiveCall(36178574u);
            Funcs.OV2_FUN_02282954(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178574u)) return;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178560u, 4, true);
            // Sets up the per-entry loop: R6 = R5+212 (the area passed on every step), R7 =
            // 36190800 (base of a 32-byte-stride table), R4 = entry index starting at 0.
            ctx.R6 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179344u);
            ctx.R7 = 36190800u;
            ctx.R4 = 0u;
            ctx.R6 = ctx.R6 + 212u;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178560u, 5, true);
            Recomp.NoteBlock(ctx, 36178582u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 36178582u);
            }
            // Loads slot R4 of the 46-word table at R5+28; a zero slot skips FUN_020C4764, a
            // nonzero slot is passed to it in R0.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = Word(ctx.R0 + 28u);
            uint tmp_r0_12 = ctx.R0;
            uint tmp_r1_6 = 0u;
            uint tmp_r0_13 = tmp_r0_12 - tmp_r1_6;
            ctx.N = (int)tmp_r0_13 < 0;
            ctx.Z = tmp_r0_13 == 0u;
            ctx.C = tmp_r0_12 >= tmp_r1_6;
            ctx.V = (int)((tmp_r0_12 ^ tmp_r1_6) & (tmp_r0_12 ^ tmp_r0_13)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36178596u, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36178592u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34359140u, true);
            ctx.R14 = 36178597u;
            Recomp.PushActiveCall(36178596u);
            Funcs.FUN_020C4764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178596u)) return;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178592u, 4, true);
            // OV2_FUN_02283608 is called with R0 = R1 = 0 on every entry; its R0 result decides
            // whether FUN_0202F9FC runs.
            ctx.R0 = 0u;
            uint tmp_r1_7 = 0u;
            ctx.N = (int)tmp_r1_7 < 0;
            ctx.Z = tmp_r1_7 == 0u;
            ctx.R1 = tmp_r1_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(36189704u, true);
            ctx.R14 = 36178605u;
            Recomp.PushActiveCall(36178604u);
            Funcs.OV2_FUN_02283608(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178604u)) return;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178592u, 2, true);
            // A zero result goes straight to L11 and is stored as-is; a nonzero result is passed
            // to FUN_0202F9FC and that call's R0 is stored instead.
            uint tmp_r0_14 = ctx.R0;
            uint tmp_r1_8 = 0u;
            uint tmp_r0_15 = tmp_r0_14 - tmp_r1_8;
            ctx.N = (int)tmp_r0_15 < 0;
            ctx.Z = tmp_r0_15 == 0u;
            ctx.C = tmp_r0_14 >= tmp_r1_8;
            ctx.V = (int)((tmp_r0_14 ^ tmp_r1_8) & (tmp_r0_14 ^ tmp_r0_15)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36178612u, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36178592u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33749500u, true);
            ctx.R14 = 36178613u;
            Recomp.PushActiveCall(36178612u);
            Funcs.FUN_0202F9FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178612u)) return;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178592u, 6, true) + CPUTiming.FetchCycles(36178624u, 3, true);
            // Slot R4 at R5+28+4·R4 is overwritten with the value now in R0, which also stays in
            // R0 as the first argument of OV2_FUN_02280318.
            ctx.R1 = ctx.R4 << 2;
            ctx.R1 = ctx.R5 + ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 28u, ctx.R0);
            // R1 = 36190800 + (R4 << 5), one 32-byte record per entry; for R4 = 3 that is 36190800
            // + 96 = 36190896.
            ctx.R1 = ctx.R4 << 5;
            ctx.R1 = ctx.R7 + ctx.R1;
            // R2 = R5+212 and R3 = the entry index complete the four arguments to
            // OV2_FUN_02280318.
            ctx.R2 = ctx.R6;
            uint tmp_r3_1 = ctx.R4;
            uint tmp_r2_5 = 0u;
            uint tmp_r3_2 = tmp_r3_1 + tmp_r2_5;
            ctx.N = (int)tmp_r3_2 < 0;
            ctx.Z = tmp_r3_2 == 0u;
            ctx.C = tmp_r3_2 < tmp_r3_1;
            ctx.V = (int)((tmp_r3_1 ^ tmp_r3_2) & (tmp_r2_5 ^ tmp_r3_2)) < 0;
            ctx.R3 = tmp_r3_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(36176664u, true);
            ctx.R14 = 36178631u;
            Recomp.PushActiveCall(36178630u);
            Funcs.OV2_FUN_02280318(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178630u)) return;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178624u, 4, true);
            // FUN_020339F4 gets R0 = R5+212 and R1 = 0; C and V come from the ADDS copy of R6
            // while N and Z come from the MOVS of zero into R1, so Z ends true.
            uint tmp_r0_16 = ctx.R6;
            uint tmp_r1_9 = 0u;
            uint tmp_r0_17 = tmp_r0_16 + tmp_r1_9;
            ctx.C = tmp_r0_17 < tmp_r0_16;
            ctx.V = (int)((tmp_r0_16 ^ tmp_r0_17) & (tmp_r1_9 ^ tmp_r0_17)) < 0;
            ctx.R0 = tmp_r0_17;
            uint tmp_r1_10 = 0u;
            ctx.N = (int)tmp_r1_10 < 0;
            ctx.Z = tmp_r1_10 == 0u;
            ctx.R1 = tmp_r1_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(33765876u, true);
            ctx.R14 = 36178639u;
            Recomp.PushActiveCall(36178638u);
            Funcs.FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178638u)) return;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178624u, 3, true);
            // Head of a wait loop: each retry re-charges cycles and gives HandleEvents a chance to
            // run before FUN_020623F4 is polled again.
            Recomp.NoteBlock(ctx, 36178638u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 36178638u);
            }
            uint tmp_r0_18 = ctx.R6;
            uint tmp_r1_11 = 0u;
            uint tmp_r0_19 = tmp_r0_18 + tmp_r1_11;
            ctx.N = (int)tmp_r0_19 < 0;
            ctx.Z = tmp_r0_19 == 0u;
            ctx.C = tmp_r0_19 < tmp_r0_18;
            ctx.V = (int)((tmp_r0_18 ^ tmp_r0_19) & (tmp_r1_11 ^ tmp_r0_19)) < 0;
            ctx.R0 = tmp_r0_19;
            // FUN_020623F4 is polled with R0 = R5+212; a nonzero result leaves the wait for L16, a
            // zero result calls FUN_020249A8 and goes back to L13.
            Scheduler.Cycles += CPUTiming.JumpCycles(33956852u, true);
            ctx.R14 = 36178645u;
            Recomp.PushActiveCall(36178644u);
            Funcs.FUN_020623F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178644u)) return;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178624u, 2, true);
            uint tmp_r0_20 = ctx.R0;
            uint tmp_r1_12 = 0u;
            uint tmp_r0_21 = tmp_r0_20 - tmp_r1_12;
            ctx.N = (int)tmp_r0_21 < 0;
            ctx.Z = tmp_r0_21 == 0u;
            ctx.C = tmp_r0_20 >= tmp_r1_12;
            ctx.V = (int)((tmp_r0_20 ^ tmp_r1_12) & (tmp_r0_20 ^ tmp_r0_21)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36178654u, true);
                goto L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36178624u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 36178653u;
            Recomp.PushActiveCall(36178652u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178652u)) return;
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178624u, 1, true);
            // The back edge has no retry limit in this code: the wait lasts until FUN_020623F4
            // returns nonzero.
            Scheduler.Cycles += CPUTiming.JumpCycles(36178638u, true);
            goto L13;
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178624u, 1, true) + CPUTiming.FetchCycles(36178656u, 2, true);
            // Advances the entry index and repeats L8 while R4 < 46 as a signed compare (N ≠ V),
            // so 46 entries are processed, index 0 through 45.
            ctx.R4 = ctx.R4 + 1u;
            uint tmp_r0_22 = ctx.R4;
            uint tmp_r1_13 = 46u;
            uint tmp_r0_23 = tmp_r0_22 - tmp_r1_13;
            ctx.N = (int)tmp_r0_23 < 0;
            ctx.C = tmp_r0_22 >= tmp_r1_13;
            ctx.V = (int)((tmp_r0_22 ^ tmp_r1_13) & (tmp_r0_22 ^ tmp_r0_23)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36178582u, true);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36178656u, 4, true);
            // R4 = 152 is both the FUN_02026998 argument and the value stored into FUN_02026E04's
            // record; R6 receives the 152 block at L17.
            ctx.R4 = 152u;
            uint tmp_r1_14 = 152u;
            ctx.N = (int)tmp_r1_14 < 0;
            ctx.Z = tmp_r1_14 == 0u;
            ctx.R0 = tmp_r1_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 36178669u;
            Recomp.PushActiveCall(36178668u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178668u)) return;
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178656u, 3, true);
            uint tmp_r0_24 = ctx.R0;
            uint tmp_r1_15 = 0u;
            uint tmp_r0_25 = tmp_r0_24 + tmp_r1_15;
            ctx.N = (int)tmp_r0_25 < 0;
            ctx.Z = tmp_r0_25 == 0u;
            ctx.C = tmp_r0_25 < tmp_r0_24;
            ctx.V = (int)((tmp_r0_24 ^ tmp_r0_25) & (tmp_r1_15 ^ tmp_r0_25)) < 0;
            ctx.R6 = tmp_r0_25;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 36178675u;
            Recomp.PushActiveCall(36178674u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178674u)) return;
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178656u, 5, true);
            // R7 = 1 is written as the record's second word and is reused below, where 1 << 12 =
            // 4096 is stored at R6+104.
            ctx.R7 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R7);
            uint tmp_r6 = ctx.R6;
            ctx.Z = tmp_r6 == 0u;
            // A zero R6 skips the whole field setup, but L19 still publishes R6 and runs the
            // indirect call through it.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36178890u, true);
            } else {
                // The cost of fetching the entire straight-line setup block is charged up front in
                // one statement before any of its stores.
                Scheduler.Cycles += CPUTiming.FetchCycles(36178656u, 2, true) + CPUTiming.FetchCycles(36178688u, 16, true) + CPUTiming.FetchCycles(36178720u, 16, true) + CPUTiming.FetchCycles(36178752u, 16, true) + CPUTiming.FetchCycles(36178784u, 16, true) + CPUTiming.FetchCycles(36178816u, 16, true) + CPUTiming.FetchCycles(36178848u, 16, true) + CPUTiming.FetchCycles(36178880u, 5, true);
                // R2 = 0 serves as the zero source for every cleared field in this block.
                ctx.R2 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 4u, ctx.R2);
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 12u, ctx.R2);
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 8u, ctx.R2);
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 16u, ctx.R2);
                // Clears bits 0 and 1 of the word at R6+20 while keeping the rest; for example
                // 0x17 becomes 0x14.
                ctx.R0 = Word(ctx.R6 + 20u);
                ctx.R4 = 3u;
                ctx.R0 = ctx.R0 & ~ctx.R4;
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 20u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36179348u);
                // R6's first word is set to 34587880 here and replaced with 34606408 at the end of
                // this block; only the later value is in place when the indirect call at L19 reads
                // [[R6]+48].
                ctx.R0 = 34587880u;
                ctx.R1 = ctx.R6;
                NTRModern.ARM9.Memory.Write32(ctx.R6, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36179352u);
                // R1 = R6+92 becomes the base for the halfword edits at R1+4, which is R6+96.
                ctx.R0 = 34581984u;
                ctx.R1 = ctx.R1 + 92u;
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 92u, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 108u, ctx.R2);
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 116u, ctx.R2);
                // Clears bit 3 (mask 8) of the halfword at R6+96 and writes it back before the
                // next read.
                ctx.R3 = Halfword(ctx.R1 + 4u);
                ctx.R0 = 8u;
                ctx.R3 = ctx.R3 & ~ctx.R0;
                NTRModern.ARM9.Memory.Write16(ctx.R1 + 4u, (ushort)ctx.R3);
                // Clears bit 2 (mask 4) of the halfword at R6+96; the R3 shift pair below copies
                // bit 3 into bits 2–31 if set, which would put bit 3's value into bit 2.
                ctx.R0 = Halfword(ctx.R1 + 4u);
                ctx.R3 = 4u;
                ctx.R0 = ctx.R0 & ~ctx.R3;
                ctx.R3 = ctx.R6;
                ctx.R3 = ctx.R3 + 96u;
                // This reread follows the write that cleared bit 3, so the shifts yield R3 = 0 and
                // the OR leaves R0 unchanged: bits 2 and 3 end cleared.
                ctx.R3 = Halfword(ctx.R3);
                ctx.R3 = ctx.R3 << 28;
                ctx.R3 = (uint)(int)ctx.R3 >> 31;
                ctx.R3 = ctx.R3 << 31;
                ctx.R3 = (uint)(int)ctx.R3 >> 29;
                ctx.R0 = ctx.R0 | ctx.R3;
                ctx.R3 = ctx.R6;
                NTRModern.ARM9.Memory.Write16(ctx.R1 + 4u, (ushort)ctx.R0);
                ctx.R3 = ctx.R3 + 96u;
                // The same pattern for bit 2 into bits 0–1: the reread comes after bit 2 was
                // cleared, so R3 & 3 is 0 and the final write leaves bits 0–3 of the halfword at
                // R6+96 all cleared, with higher bits untouched.
                ctx.R3 = Halfword(ctx.R3);
                ctx.R0 = Halfword(ctx.R1 + 4u);
                ctx.R3 = ctx.R3 << 29;
                ctx.R0 = ctx.R0 & ~ctx.R4;
                ctx.R3 = (uint)(int)ctx.R3 >> 31;
                // R4 = 3 serves both as the mask here and as the value stored at R6+144 below.
                ctx.R4 = 3u;
                ctx.R3 = ctx.R3 & ctx.R4;
                ctx.R0 = ctx.R0 | ctx.R3;
                NTRModern.ARM9.Memory.Write16(ctx.R1 + 4u, (ushort)ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 100u, ctx.R2);
                // R7 still holds 1, so R0 = 1 << 12 = 4096 goes to R6+104.
                ctx.R0 = ctx.R7 << 12;
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 104u, ctx.R0);
                ctx.R0 = ctx.R6;
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 112u, ctx.R2);
                ctx.R0 = ctx.R0 + 98u;
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R2);
                ctx.R0 = ctx.R6;
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 124u, ctx.R2);
                ctx.R0 = ctx.R0 + 144u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36179356u);
                // Copies the words at 36190368+24 and 36190368+16 into R6+132 and R6+136, in that
                // order.
                ctx.R1 = 36190368u;
                ctx.R0 = ctx.R6;
                ctx.R3 = Word(ctx.R1 + 24u);
                ctx.R0 = ctx.R0 + 132u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R3);
                ctx.R0 = ctx.R6;
                ctx.R1 = Word(ctx.R1 + 16u);
                ctx.R0 = ctx.R0 + 136u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R6;
                ctx.R0 = ctx.R0 + 140u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R2);
                ctx.R0 = ctx.R6;
                // Halfwords 31, 0, 32767 and 0 go to R6+84, +86, +88 and +90; 32767 is loaded from
                // memory, hence the ReadWordCycles charge before it.
                ctx.R1 = 31u;
                ctx.R0 = ctx.R0 + 84u;
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R6;
                ctx.R0 = ctx.R0 + 86u;
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R2);
                ctx.R0 = ctx.R6;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36179360u);
                ctx.R1 = 32767u;
                ctx.R0 = ctx.R0 + 88u;
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R6;
                ctx.R0 = ctx.R0 + 90u;
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R2);
                // Clears the words at R6+64, +60, +56 and +80; the first three are set again at
                // L21 through the pointer stored at 36192448+8.
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 64u, ctx.R2);
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 60u, ctx.R2);
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 56u, ctx.R2);
                ctx.R0 = ctx.R6;
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 80u, ctx.R2);
                ctx.R0 = ctx.R0 + 148u;
                // Read-modify-write of the word at R6+148: bit 0 is cleared, then bit 1 is set,
                // each step rereading memory; a starting value of 5 becomes 4 and then 6.
                ctx.R1 = Word(ctx.R0);
                ctx.R0 = 1u;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = ctx.R6;
                ctx.R0 = ctx.R0 + 148u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R6;
                ctx.R0 = ctx.R0 + 148u;
                ctx.R1 = Word(ctx.R0);
                ctx.R0 = 2u;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.R0 = ctx.R6;
                ctx.R0 = ctx.R0 + 148u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36179364u);
                // Final first word of the 152 block; the indirect call at L19 fetches its target
                // from 34606408+48 in memory.
                ctx.R0 = 34606408u;
                NTRModern.ARM9.Memory.Write32(ctx.R6, ctx.R0);
            }
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178880u, 11, true) + CPUTiming.FetchCycles(36178912u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179336u);
            // Publishes the 152 block (or 0) at 36192448+8; L21 reloads the pointer from this word
            // before each field write.
            ctx.R4 = 36192448u;
            ctx.R1 = ctx.R5;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 8u, ctx.R6);
            ctx.R0 = 0u;
            // [R13] is zeroed before the indirect call that follows.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            // R0 = the 152 block; R6 = the word at offset 48 of the table whose address is the
            // block's first word, used as the call target.
            ctx.R0 = ctx.R6;
            ctx.R6 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179368u);
            ctx.R2 = 36190524u;
            ctx.R6 = Word(ctx.R6 + 48u);
            // Arguments to the indirect call: R1 = R5+212, R2 = 36190524, R3 = 3; C and V come
            // from the ADDS, N and Z from the MOVS of 3.
            uint tmp_r1_18 = ctx.R1;
            uint tmp_r2_6 = 212u;
            uint tmp_r1_19 = tmp_r1_18 + tmp_r2_6;
            ctx.C = tmp_r1_19 < tmp_r1_18;
            ctx.V = (int)((tmp_r1_18 ^ tmp_r1_19) & (tmp_r2_6 ^ tmp_r1_19)) < 0;
            ctx.R1 = tmp_r1_19;
            uint tmp_r3_10 = 3u;
            ctx.N = (int)tmp_r3_10 < 0;
            ctx.Z = tmp_r3_10 == 0u;
            ctx.R3 = tmp_r3_10;
            // Indirect call: JumpCycles gets the target's bit 0 as its flag, R14 is set to the
            // resume value plus one, and LookupFunc resolves the target at run time; unlike direct
            // calls there is no PushActiveCall, only the unwinding check.
            uint jumpTarget4 = ctx.R6;
            ctx.R14 = 36178915u;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget4, (jumpTarget4 & 1u) != 0u);
            ctx.R14 = 36178915u;
            Recomp.LookupFunc(jumpTarget4).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178914u)) return;
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178912u, 5, true);
            // FUN_020339F4 again with R5+212 and 0, the same pair used after each per-entry step.
            ctx.R0 = ctx.R5;
            uint tmp_r0_26 = ctx.R0;
            uint tmp_r2_7 = 212u;
            uint tmp_r0_27 = tmp_r0_26 + tmp_r2_7;
            ctx.C = tmp_r0_27 < tmp_r0_26;
            ctx.V = (int)((tmp_r0_26 ^ tmp_r0_27) & (tmp_r2_7 ^ tmp_r0_27)) < 0;
            ctx.R0 = tmp_r0_27;
            uint tmp_r1_20 = 0u;
            ctx.N = (int)tmp_r1_20 < 0;
            ctx.Z = tmp_r1_20 == 0u;
            ctx.R1 = tmp_r1_20;
            Scheduler.Cycles += CPUTiming.JumpCycles(33765876u, true);
            ctx.R14 = 36178925u;
            Recomp.PushActiveCall(36178924u);
            Funcs.FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178924u)) return;
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178912u, 10, true) + CPUTiming.FetchCycles(36178944u, 3, true);
            // 18 << 14 = 294912 is stored at +64 and +56 of the 152 block, with 1122304 at +60; C
            // receives bit 18 of 18, which is 0.
            ctx.R0 = 18u;
            ctx.R1 = Word(ctx.R4 + 8u);
            uint tmp_r0_28 = ctx.R0 << 14;
            ctx.N = (int)tmp_r0_28 < 0;
            ctx.Z = tmp_r0_28 == 0u;
            ctx.C = (ctx.R0 & 262144u) != 0u;
            ctx.R0 = tmp_r0_28;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 64u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179372u);
            ctx.R2 = 1122304u;
            ctx.R1 = Word(ctx.R4 + 8u);
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 60u, ctx.R2);
            ctx.R1 = Word(ctx.R4 + 8u);
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 56u, ctx.R0);
            // The target is the word at offset 44 of the block's table, reached through the
            // pointer reloaded from 36192448+8; R0 is the block itself and R1 also holds the
            // target address at the call.
            ctx.R0 = Word(ctx.R4 + 8u);
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 44u);
            uint jumpTarget11 = ctx.R1;
            ctx.R14 = 36178951u;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget11, (jumpTarget11 & 1u) != 0u);
            ctx.R14 = 36178951u;
            Recomp.LookupFunc(jumpTarget11).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178950u)) return;
            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178944u, 4, true);
            // Same OV2_FUN_02283608(0, 0) then optional FUN_0202F9FC sequence as in the per-entry
            // loop, yielding one more value.
            ctx.R0 = 0u;
            uint tmp_r1_21 = 0u;
            ctx.N = (int)tmp_r1_21 < 0;
            ctx.Z = tmp_r1_21 == 0u;
            ctx.R1 = tmp_r1_21;
            Scheduler.Cycles += CPUTiming.JumpCycles(36189704u, true);
            ctx.R14 = 36178959u;
            Recomp.PushActiveCall(36178958u);
            Funcs.OV2_FUN_02283608(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178958u)) return;
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178944u, 2, true);
            uint tmp_r0_29 = ctx.R0;
            uint tmp_r1_22 = 0u;
            uint tmp_r0_30 = tmp_r0_29 - tmp_r1_22;
            ctx.N = (int)tmp_r0_30 < 0;
            ctx.Z = tmp_r0_30 == 0u;
            ctx.C = tmp_r0_29 >= tmp_r1_22;
            ctx.V = (int)((tmp_r0_29 ^ tmp_r1_22) & (tmp_r0_29 ^ tmp_r0_30)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36178966u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(36178944u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33749500u, true);
                ctx.R14 = 36178967u;
                Recomp.PushActiveCall(36178966u);
                Funcs.FUN_0202F9FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178966u)) return;
            }
            L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178944u, 5, true) + CPUTiming.FetchCycles(36178976u, 7, true);
            // The resulting value replaces the zero stored at R5+236 during setup and is reread
            // into R0 right away.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 236u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 236u;
            ctx.R2 = ctx.R5;
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179376u);
            // OV2_FUN_02280318 runs once more with R0 = [R5+236], R1 = 36190424, R2 = R5+240, R3 =
            // 0, mirroring the per-entry call but with a different area and record.
            ctx.R1 = 36190424u;
            uint tmp_r2_10 = ctx.R2;
            uint tmp_r3_7 = 240u;
            uint tmp_r2_11 = tmp_r2_10 + tmp_r3_7;
            ctx.C = tmp_r2_11 < tmp_r2_10;
            ctx.V = (int)((tmp_r2_10 ^ tmp_r2_11) & (tmp_r3_7 ^ tmp_r2_11)) < 0;
            ctx.R2 = tmp_r2_11;
            uint tmp_r3_8 = 0u;
            ctx.N = (int)tmp_r3_8 < 0;
            ctx.Z = tmp_r3_8 == 0u;
            ctx.R3 = tmp_r3_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(36176664u, true);
            ctx.R14 = 36178991u;
            Recomp.PushActiveCall(36178990u);
            Funcs.OV2_FUN_02280318(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36178990u)) return;
            L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178976u, 5, true);
            // FUN_020339F4 now receives R5+240 and 0, matching the previous call's area.
            ctx.R0 = ctx.R5;
            uint tmp_r0_31 = ctx.R0;
            uint tmp_r1_23 = 240u;
            uint tmp_r0_32 = tmp_r0_31 + tmp_r1_23;
            ctx.C = tmp_r0_32 < tmp_r0_31;
            ctx.V = (int)((tmp_r0_31 ^ tmp_r0_32) & (tmp_r1_23 ^ tmp_r0_32)) < 0;
            ctx.R0 = tmp_r0_32;
            uint tmp_r1_24 = 0u;
            ctx.N = (int)tmp_r1_24 < 0;
            ctx.Z = tmp_r1_24 == 0u;
            ctx.R1 = tmp_r1_24;
            Scheduler.Cycles += CPUTiming.JumpCycles(33765876u, true);
            ctx.R14 = 36179001u;
            Recomp.PushActiveCall(36179000u);
            Funcs.FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179000u)) return;
            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178976u, 3, true);
            // R4 = R5+212 is the argument for the wait below; R7 = 36192448 is kept so the store
            // at L32 can reach 36192448+12.
            ctx.R4 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179336u);
            ctx.R7 = 36192448u;
            ctx.R4 = ctx.R4 + 212u;
            L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(36178976u, 1, true) + CPUTiming.FetchCycles(36179008u, 2, true);
            // Second unbounded wait: polls FUN_020623F4 on R5+212, calling FUN_020249A8 between
            // polls, until a nonzero result.
            Recomp.NoteBlock(ctx, 36179006u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 36179006u);
            }
            uint tmp_r0_34 = ctx.R4;
            uint tmp_r1_25 = 0u;
            uint tmp_r0_35 = tmp_r0_34 + tmp_r1_25;
            ctx.N = (int)tmp_r0_35 < 0;
            ctx.Z = tmp_r0_35 == 0u;
            ctx.C = tmp_r0_35 < tmp_r0_34;
            ctx.V = (int)((tmp_r0_34 ^ tmp_r0_35) & (tmp_r1_25 ^ tmp_r0_35)) < 0;
            ctx.R0 = tmp_r0_35;
            Scheduler.Cycles += CPUTiming.JumpCycles(33956852u, true);
            ctx.R14 = 36179013u;
            Recomp.PushActiveCall(36179012u);
            Funcs.FUN_020623F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179012u)) return;
            L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179008u, 2, true);
            uint tmp_r0_36 = ctx.R0;
            uint tmp_r1_26 = 0u;
            uint tmp_r0_37 = tmp_r0_36 - tmp_r1_26;
            ctx.N = (int)tmp_r0_37 < 0;
            ctx.Z = tmp_r0_37 == 0u;
            ctx.C = tmp_r0_36 >= tmp_r1_26;
            ctx.V = (int)((tmp_r0_36 ^ tmp_r1_26) & (tmp_r0_36 ^ tmp_r0_37)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36179022u, true);
                goto L30;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179008u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 36179021u;
            Recomp.PushActiveCall(36179020u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179020u)) return;
            L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179008u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36179006u, true);
            goto L27;
            L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179008u, 9, true) + CPUTiming.FetchCycles(36179040u, 4, true);
            // R6 = 0 clears [R13] and [R13+4] before the call and later becomes the index for the
            // three-table zero loop.
            ctx.R6 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R6);
            ctx.R0 = ctx.R5;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R6);
            // R0 = [R5+236] + 24, R1 = R2 = 0, R3 = 1 << 12 = 4096; C takes bit 20 of 1, which is
            // 0.
            ctx.R0 = ctx.R0 + 236u;
            ctx.R0 = Word(ctx.R0);
            ctx.R3 = 1u;
            uint tmp_r0_38 = ctx.R0;
            uint tmp_r1_27 = 24u;
            uint tmp_r0_39 = tmp_r0_38 + tmp_r1_27;
            ctx.V = (int)((tmp_r0_38 ^ tmp_r0_39) & (tmp_r1_27 ^ tmp_r0_39)) < 0;
            ctx.R0 = tmp_r0_39;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint tmp_r3_9 = ctx.R3 << 12;
            ctx.N = (int)tmp_r3_9 < 0;
            ctx.Z = tmp_r3_9 == 0u;
            ctx.C = (ctx.R3 & 1048576u) != 0u;
            ctx.R3 = tmp_r3_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
            ctx.R14 = 36179049u;
            Recomp.PushActiveCall(36179048u);
            Funcs.FUN_020302FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179048u)) return;
            L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179040u, 4, true);
            // FUN_02019D10 receives the frame buffer at R13+356 and 12 in R1.
            ctx.R0 = ctx.R13 + 356u;
            uint tmp_r1_28 = 12u;
            ctx.N = (int)tmp_r1_28 < 0;
            ctx.Z = tmp_r1_28 == 0u;
            ctx.R1 = tmp_r1_28;
            Scheduler.Cycles += CPUTiming.JumpCycles(33660176u, true);
            ctx.R14 = 36179057u;
            Recomp.PushActiveCall(36179056u);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179056u)) return;
            L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179040u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179380u);
            // Three bases 120 bytes apart: 36192464, 36192584 and 36192704; each pass zeroes the
            // same index in all three, so the 30 iterations clear 90 contiguous words up to
            // 36192823.
            ctx.R1 = 36192464u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179384u);
            ctx.R0 = 36192584u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179388u);
            ctx.R3 = 36192704u;
            // 36192448+12 is set to 0; R4 = 0 becomes the fill value and, after the loop, the
            // counter for the eight-step loop.
            NTRModern.ARM9.Memory.Write32(ctx.R7 + 12u, ctx.R6);
            ctx.R4 = ctx.R6;
            L33:
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(36179040u, 3, true) + CPUTiming.FetchCycles(36179072u, 4, true);
                Recomp.NoteBlock(ctx, 36179066u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 36179066u);
                }
                // Index i gives byte offset i·4 into each table; i = 29 writes base+116, the last
                // word of each 120-byte run.
                ctx.R2 = ctx.R6 << 2;
                ctx.R6 = ctx.R6 + 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R2, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ctx.R3 + ctx.R2, ctx.R4);
                uint tmp_cnt = ctx.R6;
                uint tmp_lim = 30u;
                // Signed exit once R6 reaches 30, as in the other fill loops.
                uint tmp_cnt_2 = tmp_cnt - tmp_lim;
                ctx.N = (int)tmp_cnt_2 < 0;
                ctx.V = (int)((tmp_cnt ^ tmp_lim) & (tmp_cnt ^ tmp_cnt_2)) < 0;
                if (ctx.N == ctx.V) break;
                Scheduler.Cycles += CPUTiming.JumpCycles(36179066u, true);
            } while (true);
            L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179072u, 8, true);
            Recomp.NoteBlock(ctx, 36179080u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 36179080u);
            }
            // Computes R4 / 2 rounded toward zero: the sign bit (logical shift by 31) is added
            // before an arithmetic shift right by 1. For R4 = 0..7 the results are 0, 0, 1, 1, 2,
            // 2, 3, 3.
            ctx.R0 = ctx.R4 >> 31;
            uint tmp_r4_10 = ctx.R4;
            uint tmp_r0_40 = ctx.R0;
            uint tmp_r4_11 = tmp_r4_10 + tmp_r0_40;
            ctx.V = (int)((tmp_r4_10 ^ tmp_r4_11) & (tmp_r0_40 ^ tmp_r4_11)) < 0;
            ctx.R0 = tmp_r4_11;
            ctx.R2 = 0u;
            // R1 is the incoming R1 saved at [R13+20], and R2 becomes ~0 = 0xFFFFFFFF, which sets
            // N and clears Z.
            ctx.R1 = Word(ctx.R13 + 20u);
            uint tmp_r0_41 = (uint)((int)ctx.R0 >> 1);
            ctx.C = (ctx.R0 & 1u) != 0u;
            ctx.R0 = tmp_r0_41;
            uint tmp_r2_20 = ~ctx.R2;
            ctx.N = (int)tmp_r2_20 < 0;
            ctx.Z = tmp_r2_20 == 0u;
            ctx.R2 = tmp_r2_20;
            Scheduler.Cycles += CPUTiming.JumpCycles(36177844u, true);
            ctx.R14 = 36179097u;
            Recomp.PushActiveCall(36179096u);
            Funcs.OV2_FUN_022807B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179096u)) return;
            L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179072u, 4, true) + CPUTiming.FetchCycles(36179104u, 1, true);
            uint tmp_r0_42 = ctx.R0;
            uint tmp_r1_30 = 0u;
            uint tmp_r0_43 = tmp_r0_42 + tmp_r1_30;
            ctx.C = tmp_r0_43 < tmp_r0_42;
            ctx.V = (int)((tmp_r0_42 ^ tmp_r0_43) & (tmp_r1_30 ^ tmp_r0_43)) < 0;
            // R7 keeps OV2_FUN_022807B4's result as an index; R0 = R1 = 0 for OV2_FUN_02280970.
            ctx.R7 = tmp_r0_43;
            ctx.R0 = 0u;
            uint tmp_r1_31 = 0u;
            ctx.N = (int)tmp_r1_31 < 0;
            ctx.Z = tmp_r1_31 == 0u;
            ctx.R1 = tmp_r1_31;
            Scheduler.Cycles += CPUTiming.JumpCycles(36178288u, true);
            ctx.R14 = 36179107u;
            Recomp.PushActiveCall(36179106u);
            Funcs.OV2_FUN_02280970(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179106u)) return;
            L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179104u, 3, true);
            // The result is saved at [R13+96]; zero skips the extra work and L39 stores that zero
            // into the table.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 96u, ctx.R0);
            uint tmp_r0_44 = ctx.R0;
            ctx.Z = tmp_r0_44 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36179152u, true);
                goto L39;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179104u, 5, true);
            // R6 = R5 + 4·R7; for R7 = 2 this is R5+8, so the loads at +64 and +84 read R5+72 and
            // R5+92.
            ctx.R0 = ctx.R7 << 2;
            uint tmp_r1_32 = ctx.R5;
            uint tmp_r0_45 = ctx.R0;
            uint tmp_r1_33 = tmp_r1_32 + tmp_r0_45;
            ctx.C = tmp_r1_33 < tmp_r1_32;
            ctx.V = (int)((tmp_r1_32 ^ tmp_r1_33) & (tmp_r0_45 ^ tmp_r1_33)) < 0;
            ctx.R6 = tmp_r1_33;
            // FUN_02034920 is called with R0 = 2; its result is saved at [R13+260] and passed to
            // OV2_FUN_02280818 in R3.
            uint tmp_r0_46 = 2u;
            ctx.N = (int)tmp_r0_46 < 0;
            ctx.Z = tmp_r0_46 == 0u;
            ctx.R0 = tmp_r0_46;
            Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
            ctx.R14 = 36179123u;
            Recomp.PushActiveCall(36179122u);
            Funcs.FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179122u)) return;
            L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179104u, 7, true) + CPUTiming.FetchCycles(36179136u, 7, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 260u, ctx.R0);
            // Stack words: [R13] = [R6+64], [R13+4] = [R6+84], [R13+8] = R7.
            ctx.R0 = Word(ctx.R6 + 64u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179392u);
            ctx.R2 = 36190404u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Word(ctx.R6 + 84u);
            // R3 = R4 << 1 indexes halfwords, so R2 is the sign-extended halfword at 36190404 +
            // 2·R4; for R4 = 3 that reads 36190410.
            uint tmp_r0_47 = ctx.R4 << 1;
            ctx.C = (ctx.R4 & 2147483648u) != 0u;
            ctx.R3 = tmp_r0_47;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R7);
            ctx.R2 = SignedHalfword(ctx.R2 + ctx.R3);
            // R0 = the saved OV2_FUN_02280970 result, R1 = 1, R3 = the saved FUN_02034920 result;
            // OV2_FUN_02280818's return replaces [R13+96].
            ctx.R0 = Word(ctx.R13 + 96u);
            ctx.R3 = Word(ctx.R13 + 260u);
            uint tmp_r1_34 = 1u;
            ctx.N = (int)tmp_r1_34 < 0;
            ctx.Z = tmp_r1_34 == 0u;
            ctx.R1 = tmp_r1_34;
            Scheduler.Cycles += CPUTiming.JumpCycles(36177944u, true);
            ctx.R14 = 36179151u;
            Recomp.PushActiveCall(36179150u);
            Funcs.OV2_FUN_02280818(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179150u)) return;
            L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179136u, 1, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 96u, ctx.R0);
            L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179136u, 7, true);
            // Stores [R13+96] (zero or OV2_FUN_02280818's result) at 36192464 + 4·R4, so only the
            // first 8 of the 30 words zeroed there are filled, then repeats while R4 < 8.
            ctx.R1 = Word(ctx.R13 + 96u);
            ctx.R2 = ctx.R4 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179380u);
            ctx.R0 = 36192464u;
            ctx.R4 = ctx.R4 + 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
            uint tmp_r4_12 = ctx.R4;
            uint tmp_r1_35 = 8u;
            uint tmp_r4_13 = tmp_r4_12 - tmp_r1_35;
            ctx.N = (int)tmp_r4_13 < 0;
            ctx.V = (int)((tmp_r4_12 ^ tmp_r1_35) & (tmp_r4_12 ^ tmp_r4_13)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36179080u, true);
                goto L34;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179136u, 1, true) + CPUTiming.FetchCycles(36179168u, 2, true);
            // Zeroes 50 words starting at 36192944 (offsets 0–196), with R2 as the index and R4 =
            // 0 as the fill value.
            ctx.R2 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179396u);
            ctx.R0 = 36192944u;
            ctx.R4 = ctx.R2;
            L40:
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(36179168u, 5, true);
                Recomp.NoteBlock(ctx, 36179172u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 36179172u);
                }
                ctx.R1 = ctx.R2 << 2;
                ctx.R2 = ctx.R2 + 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R1, ctx.R4);
                uint tmp_cnt = ctx.R2;
                uint tmp_lim = 50u;
                uint tmp_cnt_2 = tmp_cnt - tmp_lim;
                ctx.N = (int)tmp_cnt_2 < 0;
                ctx.V = (int)((tmp_cnt ^ tmp_lim) & (tmp_cnt ^ tmp_cnt_2)) < 0;
                if (ctx.N == ctx.V) break;
                Scheduler.Cycles += CPUTiming.JumpCycles(36179172u, true);
            } while (true);
            Scheduler.Cycles += CPUTiming.FetchCycles(36179168u, 4, true);
            // OV2_FUN_022835E4 is called with R0 = R1 = 0; its result goes to [R13+92] and decides
            // whether OV2_FUN_02282984 runs.
            ctx.R0 = ctx.R4;
            uint tmp_r0_48 = ctx.R4;
            uint tmp_r1_36 = 0u;
            uint tmp_r0_49 = tmp_r0_48 + tmp_r1_36;
            ctx.N = (int)tmp_r0_49 < 0;
            ctx.Z = tmp_r0_49 == 0u;
            ctx.C = tmp_r0_49 < tmp_r0_48;
            ctx.V = (int)((tmp_r0_48 ^ tmp_r0_49) & (tmp_r1_36 ^ tmp_r0_49)) < 0;
            ctx.R1 = tmp_r0_49;
            Scheduler.Cycles += CPUTiming.JumpCycles(36189668u, true);
            ctx.R14 = 36179191u;
            Recomp.PushActiveCall(36179190u);
            Funcs.OV2_FUN_022835E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179190u)) return;
            L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179168u, 3, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 92u, ctx.R0);
            uint tmp_r0_50 = ctx.R0;
            uint tmp_r1_37 = 0u;
            uint tmp_r0_51 = tmp_r0_50 - tmp_r1_37;
            ctx.Z = tmp_r0_51 == 0u;
            ctx.C = tmp_r0_50 >= tmp_r1_37;
            ctx.V = (int)((tmp_r0_50 ^ tmp_r1_37) & (tmp_r0_50 ^ tmp_r0_51)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36179218u, true);
                goto L43;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179168u, 2, true) + CPUTiming.FetchCycles(36179200u, 8, true);
            // [R13] = 0 and [R13+4] = [R5+32]; R1 = ~49 = 0xFFFFFFCE (−50 as signed), R2 = 75 << 2
            // = 300, R3 = 118. C takes bit 30 of 75, which is 0.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);
            ctx.R1 = Word(ctx.R5 + 32u);
            ctx.R2 = 75u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R1);
            ctx.R1 = 49u;
            ctx.R1 = ~ctx.R1;
            uint tmp_r2_21 = ctx.R2 << 2;
            ctx.C = (ctx.R2 & 1073741824u) != 0u;
            ctx.R2 = tmp_r2_21;
            uint tmp_r3_20 = 118u;
            ctx.N = (int)tmp_r3_20 < 0;
            ctx.Z = tmp_r3_20 == 0u;
            ctx.R3 = tmp_r3_20;
            Scheduler.Cycles += CPUTiming.JumpCycles(36186500u, true);
            ctx.R14 = 36179217u;
            Recomp.PushActiveCall(36179216u);
            Funcs.OV2_FUN_02282984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179216u)) return;
            L42:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179200u, 1, true);
            // OV2_FUN_02282984's result replaces the value saved at [R13+92].
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 92u, ctx.R0);
            L43:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179200u, 5, true);
            // The second OV2_FUN_022835E4(0, 0) call; R4 is also reset to 0 for use below.
            ctx.R0 = 0u;
            ctx.R1 = 0u;
            uint tmp_r4_14 = 0u;
            ctx.N = (int)tmp_r4_14 < 0;
            ctx.Z = tmp_r4_14 == 0u;
            ctx.R4 = tmp_r4_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(36189668u, true);
            ctx.R14 = 36179229u;
            Recomp.PushActiveCall(36179228u);
            Funcs.OV2_FUN_022835E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179228u)) return;
            L44:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179200u, 2, true) + CPUTiming.FetchCycles(36179232u, 1, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 88u, ctx.R0);
            uint tmp_r0_52 = ctx.R0;
            uint tmp_r1_39 = 0u;
            uint tmp_r0_53 = tmp_r0_52 - tmp_r1_39;
            ctx.Z = tmp_r0_53 == 0u;
            ctx.V = (int)((tmp_r0_52 ^ tmp_r1_39) & (tmp_r0_52 ^ tmp_r0_53)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36179258u, true);
                goto L46;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179232u, 11, true);
            // [R13] = 0 and [R13+4] = [R5+36]; R2 = 300 and R1 = 0 − 50 = 0xFFFFFFCE match the
            // first call, while R3 = 300 − 33 = 267 replaces 118.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);
            ctx.R1 = Word(ctx.R5 + 36u);
            ctx.R3 = 75u;
            ctx.R3 = ctx.R3 << 2;
            ctx.R2 = ctx.R3;
            ctx.R4 = ctx.R4 - 50u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R1);
            ctx.R1 = ctx.R4;
            uint tmp_r3_21 = ctx.R3;
            uint tmp_r3_22 = 33u;
            uint tmp_r3_23 = tmp_r3_21 - tmp_r3_22;
            ctx.N = (int)tmp_r3_23 < 0;
            ctx.Z = tmp_r3_23 == 0u;
            ctx.C = tmp_r3_21 >= tmp_r3_22;
            ctx.V = (int)((tmp_r3_21 ^ tmp_r3_22) & (tmp_r3_21 ^ tmp_r3_23)) < 0;
            ctx.R3 = tmp_r3_23;
            Scheduler.Cycles += CPUTiming.JumpCycles(36186500u, true);
            ctx.R14 = 36179257u;
            Recomp.PushActiveCall(36179256u);
            Funcs.OV2_FUN_02282984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179256u)) return;
            L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179232u, 1, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 88u, ctx.R0);
            L46:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179232u, 3, true) + CPUTiming.FetchCycles(36179264u, 7, true);
            // R1 = 1 << 10 = 1024 is stored at +24 of both values at [R13+92] and [R13+88] after
            // the two branches rejoin.
            ctx.R1 = 1u;
            ctx.R0 = Word(ctx.R13 + 92u);
            uint tmp_r1_40 = ctx.R1 << 10;
            ctx.C = (ctx.R1 & 4194304u) != 0u;
            ctx.R1 = tmp_r1_40;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 24u, ctx.R1);
            ctx.R0 = Word(ctx.R13 + 88u);
            // R4 = 48 is the FUN_02026998 argument and the header word; the result is kept at
            // [R13+84] and read by the OV2_FUN_02282ABC/AD0/AE8 calls later.
            ctx.R4 = 48u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 24u, ctx.R1);
            uint tmp_r0_54 = 48u;
            ctx.N = (int)tmp_r0_54 < 0;
            ctx.Z = tmp_r0_54 == 0u;
            ctx.R0 = tmp_r0_54;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 36179279u;
            Recomp.PushActiveCall(36179278u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179278u)) return;
            L47:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179264u, 3, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 84u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 36179285u;
            Recomp.PushActiveCall(36179284u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179284u)) return;
            L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179264u, 6, true);
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R4);
            ctx.R7 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R7);
            // A zero block at [R13+84] branches to L51, skipping its field setup and both
            // FUN_020302FC calls.
            ctx.R0 = Word(ctx.R13 + 84u);
            uint tmp_r0_55 = ctx.R0;
            uint tmp_r1_41 = 0u;
            uint tmp_r0_56 = tmp_r0_55 - tmp_r1_41;
            ctx.Z = tmp_r0_56 == 0u;
            ctx.C = tmp_r0_55 >= tmp_r1_41;
            ctx.V = (int)((tmp_r0_55 ^ tmp_r1_41) & (tmp_r0_55 ^ tmp_r0_56)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36179458u, true);
                goto L51;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179296u, 16, true) + CPUTiming.FetchCycles(36179328u, 3, true);
            // R4 = [R5+152] and R0 = [R5+156] are read from the 328 block; R3 = 1 << 12 = 4096
            // because R7 is still 1.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 152u;
            ctx.R4 = Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 156u;
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179400u);
            ctx.R2 = 36190740u;
            ctx.R1 = Word(ctx.R13 + 84u);
            ctx.R3 = ctx.R7 << 12;
            // Fields of the 48 block: +0 = 36190740, +12 = 5 << 14 = 81920, +16 = 65 << 12 =
            // 266240, +4 = [R5+156].
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R2);
            ctx.R2 = 5u;
            ctx.R2 = ctx.R2 << 14;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 12u, ctx.R2);
            ctx.R2 = 65u;
            ctx.R2 = ctx.R2 << 12;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 16u, ctx.R2);
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 4u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36179404u);
            ctx.R2 = 330u;
            // An unconditional branch to the next block at L49; only jump cycles are charged.
            Scheduler.Cycles += CPUTiming.JumpCycles(36179408u, true);
            L49:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179392u, 8, true) + CPUTiming.FetchCycles(36179424u, 8, true);
            // +8 = [R5+152], +28 = 330, and bytes +44 and +45 are zeroed through R1, which is
            // reloaded from [R13+84] between the byte stores.
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 8u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 28u, ctx.R2);
            ctx.R6 = 0u;
            ctx.R1 = ctx.R1 + 44u;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R6);
            ctx.R1 = Word(ctx.R13 + 84u);
            // R0 = [R5+156] + 24 is the first FUN_020302FC target; the second call at L50 uses
            // [R5+152] + 24.
            ctx.R0 = ctx.R0 + 24u;
            uint tmp_r1_42 = ctx.R1;
            uint tmp_r2_22 = 45u;
            uint tmp_r1_43 = tmp_r1_42 + tmp_r2_22;
            ctx.C = tmp_r1_43 < tmp_r1_42;
            ctx.V = (int)((tmp_r1_42 ^ tmp_r1_43) & (tmp_r2_22 ^ tmp_r1_43)) < 0;
            ctx.R1 = tmp_r1_43;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R6);
            // [R13] = 0 and [R13+4] = 1 (R7) are set for the call, and R3 = 4096 is saved at
            // [R13+144] so it can be reloaded after FUN_020302FC.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R6);
            ctx.R1 = 0u;
            uint tmp_r2_23 = 0u;
            ctx.N = (int)tmp_r2_23 < 0;
            ctx.Z = tmp_r2_23 == 0u;
            ctx.R2 = tmp_r2_23;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 144u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
            ctx.R14 = 36179441u;
            Recomp.PushActiveCall(36179440u);
            Funcs.FUN_020302FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179440u)) return;
            L50:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179424u, 8, true) + CPUTiming.FetchCycles(36179456u, 1, true);
            // R0 = [R5+152] + 24 and R3 = 4096 from [R13+144]; [R13] and [R13+4] are rewritten
            // with 0 and 1 before the second call.
            ctx.R4 = ctx.R4 + 24u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R6);
            ctx.R3 = Word(ctx.R13 + 144u);
            uint tmp_r4_15 = ctx.R4;
            uint tmp_r1_44 = 0u;
            uint tmp_r4_16 = tmp_r4_15 + tmp_r1_44;
            ctx.C = tmp_r4_16 < tmp_r4_15;
            ctx.V = (int)((tmp_r4_15 ^ tmp_r4_16) & (tmp_r1_44 ^ tmp_r4_16)) < 0;
            ctx.R0 = tmp_r4_16;
            ctx.R1 = 0u;
            uint tmp_r2_24 = 0u;
            ctx.N = (int)tmp_r2_24 < 0;
            ctx.Z = tmp_r2_24 == 0u;
            ctx.R2 = tmp_r2_24;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
            ctx.R14 = 36179459u;
            Recomp.PushActiveCall(36179458u);
            Funcs.FUN_020302FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179458u)) return;
            L51:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179456u, 4, true);
            // R6 = 64 serves as the FUN_02026998 argument, the header word, and later the base of
            // 64 + 236 = 300 stored at +44.
            ctx.R6 = 64u;
            uint tmp_r0_57 = 64u;
            ctx.N = (int)tmp_r0_57 < 0;
            ctx.Z = tmp_r0_57 == 0u;
            ctx.R0 = tmp_r0_57;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 36179467u;
            Recomp.PushActiveCall(36179466u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179466u)) return;
            L52:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179456u, 3, true);
            uint tmp_r0_58 = ctx.R0;
            uint tmp_r1_45 = 0u;
            uint tmp_r0_59 = tmp_r0_58 + tmp_r1_45;
            ctx.N = (int)tmp_r0_59 < 0;
            ctx.Z = tmp_r0_59 == 0u;
            ctx.C = tmp_r0_59 < tmp_r0_58;
            ctx.V = (int)((tmp_r0_58 ^ tmp_r0_59) & (tmp_r1_45 ^ tmp_r0_59)) < 0;
            ctx.R4 = tmp_r0_59;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 36179473u;
            Recomp.PushActiveCall(36179472u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179472u)) return;
            L53:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179456u, 5, true);
            ctx.R1 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R6);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            uint tmp_r4_17 = ctx.R4;
            ctx.Z = tmp_r4_17 == 0u;
            // A zero 64 block skips its setup and goes to L56, where R4 = 0 is still stored
            // through 36180300.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36179562u, true);
                goto L56;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36179456u, 3, true) + CPUTiming.FetchCycles(36179488u, 15, true);
            // Copies 12 bytes from the address held in the word at 36180292 into the frame buffer
            // at R13+344: two words as a pair with sequential-access discounts on read and write,
            // then the third word on its own.
            ctx.R3 = Word(36180292u);
            ctx.R2 = ctx.R13 + 344u;
            uint tmp_r3_24 = ctx.R3;
            uint tmp_r3_25 = tmp_r3_24;
            ctx.R0 = NTRModern.ARM9.Memory.Read32(tmp_r3_25);
            ctx.R1 = NTRModern.ARM9.Memory.Read32(tmp_r3_25 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_r3_25, 2, false);
            ctx.R3 = tmp_r3_24 + 8u;
            ctx.R7 = ctx.R2;
            uint tmp_r2_25 = ctx.R2;
            uint tmp_r2_26 = tmp_r2_25;
            NTRModern.ARM9.Memory.Write32(tmp_r2_26, ctx.R0);
            NTRModern.ARM9.Memory.Write32(tmp_r2_26 + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_r2_26, 2, true);
            ctx.R2 = tmp_r2_25 + 8u;
            ctx.R0 = Word(ctx.R3);
            NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R0);
            // +0 of the 64 block = the word at 36180296, +4 = [R5+160].
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 160u;
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = Word(36180296u);
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R4;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 4u, ctx.R1);
            // FUN_02095118 is called with R0 = block+8 and R1 = R13+344, the 12 bytes just copied.
            ctx.R0 = ctx.R0 + 8u;
            uint tmp_r7 = ctx.R7;
            uint tmp_r1_46 = 0u;
            uint tmp_r7_2 = tmp_r7 + tmp_r1_46;
            ctx.N = (int)tmp_r7_2 < 0;
            ctx.Z = tmp_r7_2 == 0u;
            ctx.C = tmp_r7_2 < tmp_r7;
            ctx.V = (int)((tmp_r7 ^ tmp_r7_2) & (tmp_r1_46 ^ tmp_r7_2)) < 0;
            ctx.R1 = tmp_r7_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34165016u, true);
            ctx.R14 = 36179519u;
            Recomp.PushActiveCall(36179518u);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179518u)) return;
            L54:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179488u, 1, true) + CPUTiming.FetchCycles(36179520u, 16, true) + CPUTiming.FetchCycles(36179552u, 3, true);
            // R7 = 0 clears byte +20 and word +32; +44 = 64 + 236 = 300, +24 = 6 << 10 = 6144,
            // halfword +28 = 1; [R13] = 0 and [R13+4] = 1 for the call.
            ctx.R7 = 0u;
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 20u, (byte)ctx.R7);
            ctx.R0 = 6u;
            ctx.R3 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 32u, ctx.R7);
            ctx.R6 = ctx.R6 + 236u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 44u, ctx.R6);
            ctx.R0 = ctx.R0 << 10;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = 1u;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 28u, (ushort)ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            // R0 = [block+4] + 24, which is [R5+160] + 24; R1 = 1, R2 = 0, R3 = 1 << 12 = 4096.
            ctx.R0 = Word(ctx.R4 + 4u);
            ctx.R1 = 1u;
            uint tmp_r0_60 = ctx.R0;
            uint tmp_r1_47 = 24u;
            uint tmp_r0_61 = tmp_r0_60 + tmp_r1_47;
            ctx.V = (int)((tmp_r0_60 ^ tmp_r0_61) & (tmp_r1_47 ^ tmp_r0_61)) < 0;
            ctx.R0 = tmp_r0_61;
            ctx.R2 = 0u;
            uint tmp_r3_26 = ctx.R3 << 12;
            ctx.N = (int)tmp_r3_26 < 0;
            ctx.Z = tmp_r3_26 == 0u;
            ctx.C = (ctx.R3 & 1048576u) != 0u;
            ctx.R3 = tmp_r3_26;
            Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
            ctx.R14 = 36179559u;
            Recomp.PushActiveCall(36179558u);
            Funcs.FUN_020302FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179558u)) return;
            L55:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179552u, 2, true);
            // R7 is still 0, so +48 and +52 are cleared after FUN_020302FC returns.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 48u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 52u, ctx.R7);
            L56:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179552u, 11, true) + CPUTiming.FetchCycles(36179584u, 7, true);
            // Stores R4 (the 64 block or 0) into the word whose address is held at 36180300; L62
            // reads it back the same way.
            ctx.R0 = Word(36180300u);
            ctx.R2 = 26u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R4);
            // R0 = [R5+160], R2 = 26 << 4 = 416, and bit 5 (value 32) is set in the word at
            // R0+416.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 160u;
            ctx.R0 = Word(ctx.R0);
            ctx.R2 = ctx.R2 << 4;
            ctx.R3 = Word(ctx.R0 + ctx.R2);
            ctx.R1 = 32u;
            ctx.R1 = ctx.R1 | ctx.R3;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
            // Tests bit 4 (value 16) of the halfword at offset 10 of the object addressed by
            // [R0+148]; if clear, control goes to L57.
            ctx.R1 = ctx.R0;
            uint tmp_r1_48 = ctx.R1;
            uint tmp_r2_27 = 148u;
            uint tmp_r1_49 = tmp_r1_48 + tmp_r2_27;
            ctx.V = (int)((tmp_r1_48 ^ tmp_r1_49) & (tmp_r2_27 ^ tmp_r1_49)) < 0;
            ctx.R1 = tmp_r1_49;
            ctx.R1 = Word(ctx.R1);
            ctx.R3 = Halfword(ctx.R1 + 10u);
            ctx.R1 = 16u;
            uint tmp_r1_50 = ctx.R1 & ctx.R3;
            ctx.Z = tmp_r1_50 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36179620u, true);
            } else {
                // With that bit set, also requires the word at offset 12 of the object addressed
                // by [R0+156] to be nonzero.
                Scheduler.Cycles += CPUTiming.FetchCycles(36179584u, 6, true);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 156u;
                ctx.R1 = Word(ctx.R1);
                ctx.R1 = Word(ctx.R1 + 12u);
                uint tmp_r1_51 = ctx.R1;
                uint tmp_r1_52 = 0u;
                uint tmp_r1_53 = tmp_r1_51 - tmp_r1_52;
                ctx.Z = tmp_r1_53 == 0u;
                ctx.C = tmp_r1_51 >= tmp_r1_52;
                ctx.V = (int)((tmp_r1_51 ^ tmp_r1_52) & (tmp_r1_51 ^ tmp_r1_53)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36179620u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36179584u, 3, true) + CPUTiming.FetchCycles(36179616u, 2, true);
                    // Both tests passed: bit 6 (value 64) of the word at R0+416 is set and L57 is
                    // skipped.
                    ctx.R3 = Word(ctx.R0 + ctx.R2);
                    ctx.R1 = 64u;
                    ctx.R1 = ctx.R1 | ctx.R3;
                    NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(36179632u, true);
                    goto L58;
                }
            }
            L57:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179616u, 6, true);
            // Reached when either test fails; R2 is rebuilt as 416 and bit 6 is cleared, so bit 6
            // always ends reflecting both tests. C takes bit 28 of 26, which is 0.
            ctx.R2 = 26u;
            uint tmp_r2_28 = ctx.R2 << 4;
            ctx.C = (ctx.R2 & 268435456u) != 0u;
            ctx.R2 = tmp_r2_28;
            ctx.R3 = Word(ctx.R0 + ctx.R2);
            ctx.R1 = 64u;
            ctx.R3 = ctx.R3 & ~ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R3);
            L58:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179616u, 4, true);
            // R4 = 120 and the result R6 follow the same FUN_02026998/FUN_02026E04 pattern.
            ctx.R4 = 120u;
            uint tmp_r0_62 = 120u;
            ctx.N = (int)tmp_r0_62 < 0;
            ctx.Z = tmp_r0_62 == 0u;
            ctx.R0 = tmp_r0_62;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 36179641u;
            Recomp.PushActiveCall(36179640u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179640u)) return;
            L59:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179616u, 3, true);
            uint tmp_r0_63 = ctx.R0;
            uint tmp_r1_54 = 0u;
            uint tmp_r0_64 = tmp_r0_63 + tmp_r1_54;
            ctx.N = (int)tmp_r0_64 < 0;
            ctx.Z = tmp_r0_64 == 0u;
            ctx.C = tmp_r0_64 < tmp_r0_63;
            ctx.V = (int)((tmp_r0_63 ^ tmp_r0_64) & (tmp_r1_54 ^ tmp_r0_64)) < 0;
            ctx.R6 = tmp_r0_64;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 36179647u;
            Recomp.PushActiveCall(36179646u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179646u)) return;
            L60:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179616u, 1, true) + CPUTiming.FetchCycles(36179648u, 4, true);
            ctx.R1 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            uint tmp_r6_2 = ctx.R6;
            ctx.Z = tmp_r6_2 == 0u;
            // A zero 120 block skips both the field copy and its zero loop and goes to L62.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36179724u, true);
                goto L62;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179648u, 12, true) + CPUTiming.FetchCycles(36179680u, 16, true);
            // Loads [R5+148], +144, +140, +136 and +132 into R3, R2, R1, R7 and R4 so they can be
            // stored in the opposite order at +36 down to +20.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R3 = Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 144u;
            ctx.R2 = Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 140u;
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 136u;
            ctx.R7 = Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 132u;
            ctx.R4 = Word(ctx.R0);
            // +0 = the word at 36180304, then the five copied words at +20..+36, then +4, +8 and
            // +12 cleared and byte +16 cleared.
            ctx.R0 = Word(36180304u);
            NTRModern.ARM9.Memory.Write32(ctx.R6, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 20u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 24u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 28u, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 32u, ctx.R2);
            ctx.R2 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 36u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 4u, ctx.R2);
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 8u, ctx.R2);
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 12u, ctx.R2);
            NTRModern.ARM9.Memory.Write8(ctx.R6 + 16u, (byte)ctx.R2);
            ctx.R1 = ctx.R2;
            L61:
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(36179712u, 6, true);
                Recomp.NoteBlock(ctx, 36179712u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 36179712u);
                }
                // Zeroes 20 words from +40; index 19 writes +116, so the fill ends at offset 119,
                // exactly the 120 passed to FUN_02026998.
                ctx.R0 = ctx.R2 << 2;
                ctx.R0 = ctx.R6 + ctx.R0;
                ctx.R2 = ctx.R2 + 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 40u, ctx.R1);
                uint tmp_cnt = ctx.R2;
                uint tmp_lim = 20u;
                uint tmp_cnt_2 = tmp_cnt - tmp_lim;
                ctx.N = (int)tmp_cnt_2 < 0;
                ctx.V = (int)((tmp_cnt ^ tmp_lim) & (tmp_cnt ^ tmp_cnt_2)) < 0;
                if (ctx.N == ctx.V) break;
                Scheduler.Cycles += CPUTiming.JumpCycles(36179712u, true);
            } while (true);
            L62:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179712u, 7, true);
            // Double load: the word at 36180300 gives an address, and the word there (the 64 block
            // stored at L56) receives the 120 block at offset 60.
            ctx.R0 = Word(36180300u);
            // R7 = R5+212 for FUN_020234A0, R4 counts 0–9, R6 = 0 is passed as R3 and later
            // indexes the 30-word fill.
            ctx.R7 = ctx.R5;
            ctx.R0 = Word(ctx.R0);
            ctx.R4 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 60u, ctx.R6);
            ctx.R7 = ctx.R7 + 212u;
            ctx.R6 = ctx.R4;
            L63:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179712u, 3, true) + CPUTiming.FetchCycles(36179744u, 2, true);
            Recomp.NoteBlock(ctx, 36179738u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 36179738u);
            }
            // FUN_0200FBC4 is called with R0 = the frame buffer at R13+368, R1 = the word at
            // 36180308, R2 = the counter.
            ctx.R1 = Word(36180308u);
            ctx.R0 = ctx.R13 + 368u;
            uint tmp_r4_18 = ctx.R4;
            uint tmp_r0_65 = 0u;
            uint tmp_r4_19 = tmp_r4_18 + tmp_r0_65;
            ctx.N = (int)tmp_r4_19 < 0;
            ctx.Z = tmp_r4_19 == 0u;
            ctx.C = tmp_r4_19 < tmp_r4_18;
            ctx.V = (int)((tmp_r4_18 ^ tmp_r4_19) & (tmp_r0_65 ^ tmp_r4_19)) < 0;
            ctx.R2 = tmp_r4_19;
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884u, true);
            ctx.R14 = 36179749u;
            Recomp.PushActiveCall(36179748u);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179748u)) return;
            L64:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179744u, 6, true);
            // FUN_020234A0 is called with R0 = R5+212, R1 = the same buffer, R2 = 1, R3 = 0.
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R13 + 368u;
            ctx.R2 = 1u;
            uint tmp_r6_3 = ctx.R6;
            uint tmp_r3_27 = 0u;
            uint tmp_r6_4 = tmp_r6_3 + tmp_r3_27;
            ctx.N = (int)tmp_r6_4 < 0;
            ctx.Z = tmp_r6_4 == 0u;
            ctx.C = tmp_r6_4 < tmp_r6_3;
            ctx.V = (int)((tmp_r6_3 ^ tmp_r6_4) & (tmp_r3_27 ^ tmp_r6_4)) < 0;
            ctx.R3 = tmp_r6_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33698976u, true);
            ctx.R14 = 36179761u;
            Recomp.PushActiveCall(36179760u);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179760u)) return;
            L65:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179744u, 8, true) + CPUTiming.FetchCycles(36179776u, 1, true);
            // The result is stored at R5 + 292 + 4·R4 using R4 before the increment (73 << 2 =
            // 292); R4 = 0 writes R5+292 and R4 = 2 writes R5+300. The loop repeats while R4 < 10.
            ctx.R2 = ctx.R0;
            ctx.R0 = ctx.R4 << 2;
            ctx.R1 = ctx.R5 + ctx.R0;
            ctx.R0 = 73u;
            ctx.R0 = ctx.R0 << 2;
            ctx.R4 = ctx.R4 + 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            uint tmp_r4_20 = ctx.R4;
            uint tmp_r0_66 = 10u;
            uint tmp_r4_21 = tmp_r4_20 - tmp_r0_66;
            ctx.N = (int)tmp_r4_21 < 0;
            ctx.V = (int)((tmp_r4_20 ^ tmp_r0_66) & (tmp_r4_20 ^ tmp_r4_21)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36179738u, true);
                goto L63;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179776u, 2, true);
            // R0 = the address held at 36180312; 30 words there are zeroed with R6 (still 0) as
            // the index and R4 = 0 as the fill value, and R4 then starts the 30-step loop at L67.
            ctx.R0 = Word(36180312u);
            ctx.R4 = 0u;
            L66:
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(36179776u, 5, true);
                Recomp.NoteBlock(ctx, 36179782u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 36179782u);
                }
                ctx.R1 = ctx.R6 << 2;
                ctx.R6 = ctx.R6 + 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R1, ctx.R4);
                uint tmp_cnt = ctx.R6;
                uint tmp_lim = 30u;
                uint tmp_cnt_2 = tmp_cnt - tmp_lim;
                ctx.N = (int)tmp_cnt_2 < 0;
                ctx.V = (int)((tmp_cnt ^ tmp_lim) & (tmp_cnt ^ tmp_cnt_2)) < 0;
                if (ctx.N == ctx.V) break;
                Scheduler.Cycles += CPUTiming.JumpCycles(36179782u, true);
            } while (true);
            Scheduler.Cycles += CPUTiming.FetchCycles(36179776u, 2, true);
            // R7 = R13 − 8 is where the 12-byte copy in each step goes, so its third word lands at
            // [R13].
            ctx.R7 = ctx.R13;
            uint tmp_r7_3 = ctx.R7;
            uint tmp_r7_4 = 8u;
            uint tmp_r7_5 = tmp_r7_3 - tmp_r7_4;
            ctx.C = tmp_r7_3 >= tmp_r7_4;
            ctx.V = (int)((tmp_r7_3 ^ tmp_r7_4) & (tmp_r7_3 ^ tmp_r7_5)) < 0;
            ctx.R7 = tmp_r7_5;
            L67:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179776u, 4, true);
            Recomp.NoteBlock(ctx, 36179796u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 36179796u);
            }
            // OV2_FUN_022835C0(0, 0) runs each step; a zero result skips to L72 and is stored as
            // the slot value.
            ctx.R0 = 0u;
            uint tmp_r1_55 = 0u;
            ctx.N = (int)tmp_r1_55 < 0;
            ctx.Z = tmp_r1_55 == 0u;
            ctx.R1 = tmp_r1_55;
            Scheduler.Cycles += CPUTiming.JumpCycles(36189632u, true);
            ctx.R14 = 36179805u;
            Recomp.PushActiveCall(36179804u);
            Funcs.OV2_FUN_022835C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179804u)) return;
            L68:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179776u, 2, true);
            uint tmp_r0_67 = ctx.R0;
            uint tmp_r1_56 = 0u;
            uint tmp_r0_68 = tmp_r0_67 + tmp_r1_56;
            ctx.N = (int)tmp_r0_68 < 0;
            ctx.Z = tmp_r0_68 == 0u;
            ctx.C = tmp_r0_68 < tmp_r0_67;
            ctx.V = (int)((tmp_r0_67 ^ tmp_r0_68) & (tmp_r1_56 ^ tmp_r0_68)) < 0;
            ctx.R6 = tmp_r0_68;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36179860u, true);
                goto L72;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179808u, 3, true);
            // Both OV2_FUN_02282ABC and OV2_FUN_02282AD0 receive the 48 block from [R13+84]; the
            // first result is parked at [R13+148] because R0 is reused by the second call.
            ctx.R0 = Word(ctx.R13 + 84u);
            Scheduler.Cycles += CPUTiming.JumpCycles(36186812u, true);
            ctx.R14 = 36179815u;
            Recomp.PushActiveCall(36179814u);
            Funcs.OV2_FUN_02282ABC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179814u)) return;
            L69:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179808u, 4, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 148u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 84u);
            Scheduler.Cycles += CPUTiming.JumpCycles(36186832u, true);
            ctx.R14 = 36179823u;
            Recomp.PushActiveCall(36179822u);
            Funcs.OV2_FUN_02282AD0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179822u)) return;
            L70:
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(36179808u, 9, true) + CPUTiming.FetchCycles(36179840u, 9, true);
            // [R13+4] = the OV2_FUN_02282ABC result and [R13+8] = the OV2_FUN_02282AD0 result.
            ctx.R1 = Word(ctx.R13 + 148u);
            ctx.R2 = Word(ctx.R13 + 84u);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R1);
            // Copies three words from the 48 block's offset 12 to R13−8..R13+3, then reloads the
            // first two into R2 and R3; the third stays at [R13].
            ctx.R2 = ctx.R2 + 12u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
            uint tmp_r2_29 = ctx.R2;
            uint tmp_r2_30 = tmp_r2_29;
            ctx.R0 = NTRModern.ARM9.Memory.Read32(tmp_r2_30);
            ctx.R1 = NTRModern.ARM9.Memory.Read32(tmp_r2_30 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_r2_30, 2, false);
            ctx.R2 = tmp_r2_29 + 8u;
            ctx.R3 = ctx.R7;
            uint tmp_r3_28 = ctx.R3;
            uint tmp_r3_29 = tmp_r3_28;
            NTRModern.ARM9.Memory.Write32(tmp_r3_29, ctx.R0);
            NTRModern.ARM9.Memory.Write32(tmp_r3_29 + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_r3_29, 2, true);
            ctx.R3 = tmp_r3_28 + 8u;
            ctx.R0 = Word(ctx.R2);
            ctx.R1 = ctx.R5;
            NTRModern.ARM9.Memory.Write32(ctx.R3, ctx.R0);
            ctx.R0 = ctx.R7;
            uint tmp_r0_69 = ctx.R0;
            uint tmp_r0_70 = tmp_r0_69;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(tmp_r0_70);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(tmp_r0_70 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_r0_70, 2, false);
            ctx.R0 = tmp_r0_69 + 8u;
            // R1 = [R5+204] and R0 = the OV2_FUN_022835C0 result; OV2_FUN_022829DC's return
            // replaces R6.
            ctx.R1 = ctx.R1 + 204u;
            ctx.R1 = Word(ctx.R1);
            uint tmp_r6_5 = ctx.R6;
            uint tmp_r1_57 = 0u;
            uint tmp_r6_6 = tmp_r6_5 + tmp_r1_57;
            ctx.N = (int)tmp_r6_6 < 0;
            ctx.Z = tmp_r6_6 == 0u;
            ctx.C = tmp_r6_6 < tmp_r6_5;
            ctx.V = (int)((tmp_r6_5 ^ tmp_r6_6) & (tmp_r1_57 ^ tmp_r6_6)) < 0;
            ctx.R0 = tmp_r6_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(36186588u, true);
            ctx.R14 = 36179859u;
            Recomp.PushActiveCall(36179858u);
            Funcs.OV2_FUN_022829DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179858u)) return;
            L71:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179840u, 1, true);
            ctx.R6 = ctx.R0;
            L72:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179840u, 6, true) + CPUTiming.FetchCycles(36179872u, 9, true);
            // Slot R4 of the table at the address held by 36180312 receives R6.
            ctx.R1 = Word(36180312u);
            ctx.R0 = ctx.R4 << 2;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R6);
            // Writes 3·R4 + 5 to offset 44 of the same value; R4 = 4 gives 17 and R4 = 29 gives
            // 92.
            ctx.R1 = ctx.R4 << 1;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R1 = ctx.R1 + 5u;
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 44u, ctx.R1);
            // Reloads the slot just written and clears byte 56 of the object it points to, then R4
            // is advanced.
            ctx.R1 = Word(36180312u);
            ctx.R4 = ctx.R4 + 1u;
            ctx.R1 = Word(ctx.R1 + ctx.R0);
            ctx.R0 = 0u;
            ctx.R1 = ctx.R1 + 56u;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);
            // Repeats L67 while R4 < 30 as a signed compare, filling all 30 slots.
            uint tmp_r4_22 = ctx.R4;
            uint tmp_r0_71 = 30u;
            uint tmp_r4_23 = tmp_r4_22 - tmp_r0_71;
            ctx.N = (int)tmp_r4_23 < 0;
            ctx.Z = tmp_r4_23 == 0u;
            ctx.C = tmp_r4_22 >= tmp_r0_71;
            ctx.V = (int)((tmp_r4_22 ^ tmp_r0_71) & (tmp_r4_22 ^ tmp_r4_23)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36179796u, true);
                goto L67;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36179872u, 2, true);
            // OV2_FUN_02280994 is called with registers as the loop left them.
            Scheduler.Cycles += CPUTiming.JumpCycles(36178324u, true);
            ctx.R14 = 36179895u;
            Recomp.PushActiveCall(36179894u);
            Funcs.OV2_FUN_02280994(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179894u)) return;
            L73:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179872u, 5, true);
            // OV2_FUN_02282AE8 receives the 48 block from [R13+84] with R1 = R2 = 0.
            ctx.R0 = Word(ctx.R13 + 84u);
            ctx.R1 = 0u;
            uint tmp_r2_31 = 0u;
            ctx.N = (int)tmp_r2_31 < 0;
            ctx.Z = tmp_r2_31 == 0u;
            ctx.R2 = tmp_r2_31;
            Scheduler.Cycles += CPUTiming.JumpCycles(36186856u, true);
            ctx.R14 = 36179905u;
            Recomp.PushActiveCall(36179904u);
            Funcs.OV2_FUN_02282AE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179904u)) return;
            L74:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179904u, 8, true);
            // Clears R5+4 in the 328 block.
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 4u, ctx.R0);
            // FUN_020CCCA0 is called with R0 = 30, R1 = 8, R2 = 1, R3 = 16.
            ctx.R0 = 30u;
            ctx.R1 = 8u;
            ctx.R2 = 1u;
            uint tmp_r3_30 = 16u;
            ctx.N = (int)tmp_r3_30 < 0;
            ctx.Z = tmp_r3_30 == 0u;
            ctx.R3 = tmp_r3_30;
            Scheduler.Cycles += CPUTiming.JumpCycles(34393248u, true);
            ctx.R14 = 36179921u;
            Recomp.PushActiveCall(36179920u);
            Funcs.FUN_020CCCA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179920u)) return;
            L75:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179904u, 4, true);
            // FUN_02024758 is called with R0 = 8 and R1 = 3, followed by an argument-free call to
            // FUN_020249A8.
            ctx.R0 = 8u;
            uint tmp_r1_58 = 3u;
            ctx.N = (int)tmp_r1_58 < 0;
            ctx.Z = tmp_r1_58 == 0u;
            ctx.R1 = tmp_r1_58;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703768u, true);
            ctx.R14 = 36179929u;
            Recomp.PushActiveCall(36179928u);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179928u)) return;
            L76:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179904u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 36179933u;
            Recomp.PushActiveCall(36179932u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179932u)) return;
            L77:
            Scheduler.Cycles += CPUTiming.FetchCycles(36179904u, 2, true) + CPUTiming.FetchCycles(36179936u, 3, true);
            // [R13+64] = 0 − the incoming R0 kept at [R13+16]; an input of 5 gives 0xFFFFFFFB. C
            // follows ARM subtraction and is true only when the input is 0.
            ctx.R0 = Word(ctx.R13 + 16u);
            uint tmp_r0_72 = ctx.R0;
            uint tmp_r1_59 = 0u;
            uint tmp_r0_73 = tmp_r1_59 - tmp_r0_72;
            ctx.N = (int)tmp_r0_73 < 0;
            ctx.Z = tmp_r0_73 == 0u;
            ctx.C = tmp_r1_59 >= tmp_r0_72;
            ctx.V = (int)((tmp_r1_59 ^ tmp_r0_72) & (tmp_r1_59 ^ tmp_r0_73)) < 0;
            ctx.R0 = tmp_r0_73;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 64u, ctx.R0);
            // 36179942 does not appear in the resume table, so a pending resume cannot land after
            // this call; if TryResumeAt accepts it, control falls through to OV2_FUN_02280FE6.
            Scheduler.Cycles += CPUTiming.JumpCycles(36185980u, true);
            ctx.R14 = 36179943u;
            Recomp.PushActiveCall(36179942u);
            Funcs.OV2_FUN_0228277C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179942u)) return;
            // Called with no cycle charge, no PushActiveCall and no unwinding check, while the 424
            // bytes taken from R13 in the prologue are still in place; the method returns as soon
            // as it does.
            Funcs.OV2_FUN_02280FE6(ctx);
        }
    }
}
