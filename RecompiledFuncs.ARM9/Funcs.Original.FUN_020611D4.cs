/*
 * Runs the Thumb routine at 0x020611D4 on the register file in ctx, charging Scheduler.Cycles
 * block by block and calling other Funcs routines through guest registers and memory. A nonzero
 * incoming R0 leads to three stages. First, three 320-byte records at 0x0219C9AC are filtered
 * through FUN_0205D68C results and byte tables, and the records that pass are marked in R4. Next,
 * a pass loop runs over the marked records until R4 empties or a countdown of 480 runs out. Last
 * come per-record resets and a search of up to four FUN_020BE0C8/FUN_020BE540 attempts. A zero R0
 * skips to a four-step FUN_02060EBC loop; both paths end with FUN_020617E4 and the stack restore,
 * and the resume dispatch plus the IsUnwinding checks after calls let the body be left and
 * re-entered at call return points.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Address: 0x020611D4
        /// </summary>
        public static void FUN_020611D4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020611D4);
            // ReturnAddress is the caller's R14 with bit 0 cleared. The exit at L99 compares it
            // with the popped return word to tell a plain return from a jump. Example: R14 =
            // 0x02001235 gives 0x02001234.
            uint ReturnAddress = ctx.R14 & ~1u;
            
            // Resume dispatch
            if (Recomp.HasPendingResume)
            {
                // Each TakePendingResume offers one resume point, and the first match jumps
                // straight to its label. This skips the prologue, so the frame and registers must
                // already be as they were when the body was left. The candidates include the
                // return point after every call below and several branch targets.
                if (Recomp.TakePendingResume(0x020611E8u)) goto L0;
                if (Recomp.TakePendingResume(0x020611ECu)) goto L1;
                if (Recomp.TakePendingResume(0x020611F4u)) goto L2;
                if (Recomp.TakePendingResume(0x02061200u)) goto L3;
                if (Recomp.TakePendingResume(0x0206120Au)) goto L4;
                if (Recomp.TakePendingResume(0x02061218u)) goto L5;
                if (Recomp.TakePendingResume(0x02061222u)) goto L6;
                if (Recomp.TakePendingResume(0x02061228u)) goto L7;
                if (Recomp.TakePendingResume(0x02061248u)) goto L8;
                if (Recomp.TakePendingResume(0x02061252u)) goto L9;
                if (Recomp.TakePendingResume(0x02061260u)) goto L10;
                if (Recomp.TakePendingResume(0x0206126Cu)) goto L11;
                if (Recomp.TakePendingResume(0x02061274u)) goto L12;
                if (Recomp.TakePendingResume(0x02061288u)) goto L13;
                if (Recomp.TakePendingResume(0x020612AEu)) goto L14;
                if (Recomp.TakePendingResume(0x020612B8u)) goto L15;
                if (Recomp.TakePendingResume(0x020612D6u)) goto L16;
                if (Recomp.TakePendingResume(0x020612D8u)) goto L17;
                if (Recomp.TakePendingResume(0x020612F0u)) goto L18;
                if (Recomp.TakePendingResume(0x02061306u)) goto L19;
                if (Recomp.TakePendingResume(0x02061320u)) goto L20;
                if (Recomp.TakePendingResume(0x02061334u)) goto L21;
                if (Recomp.TakePendingResume(0x02061342u)) goto L22;
                if (Recomp.TakePendingResume(0x02061352u)) goto L23;
                if (Recomp.TakePendingResume(0x02061376u)) goto L24;
                if (Recomp.TakePendingResume(0x02061378u)) goto L25;
                if (Recomp.TakePendingResume(0x02061384u)) goto L26;
                if (Recomp.TakePendingResume(0x0206138Eu)) goto L27;
                if (Recomp.TakePendingResume(0x02061390u)) goto L28;
                if (Recomp.TakePendingResume(0x02061396u)) goto L29;
                if (Recomp.TakePendingResume(0x020613BEu)) goto L30;
                if (Recomp.TakePendingResume(0x020613D0u)) goto L31;
                if (Recomp.TakePendingResume(0x020613DCu)) goto L32;
                if (Recomp.TakePendingResume(0x020613E8u)) goto L33;
                if (Recomp.TakePendingResume(0x020613FAu)) goto L34;
                if (Recomp.TakePendingResume(0x02061400u)) goto L35;
                if (Recomp.TakePendingResume(0x0206140Au)) goto L36;
                if (Recomp.TakePendingResume(0x0206140Cu)) goto L37;
                if (Recomp.TakePendingResume(0x0206141Eu)) goto L38;
                if (Recomp.TakePendingResume(0x02061432u)) goto L39;
                if (Recomp.TakePendingResume(0x02061438u)) goto L40;
                if (Recomp.TakePendingResume(0x02061440u)) goto L41;
                if (Recomp.TakePendingResume(0x0206144Au)) goto L42;
                if (Recomp.TakePendingResume(0x02061456u)) goto L43;
                if (Recomp.TakePendingResume(0x0206146Cu)) goto L44;
                if (Recomp.TakePendingResume(0x02061474u)) goto L45;
                if (Recomp.TakePendingResume(0x02061478u)) goto L46;
                if (Recomp.TakePendingResume(0x0206147Eu)) goto L47;
                if (Recomp.TakePendingResume(0x02061482u)) goto L48;
                if (Recomp.TakePendingResume(0x020614A6u)) goto L49;
                if (Recomp.TakePendingResume(0x020614C4u)) goto L50;
                if (Recomp.TakePendingResume(0x020614D0u)) goto L51;
                if (Recomp.TakePendingResume(0x02061504u)) goto L52;
                if (Recomp.TakePendingResume(0x02061508u)) goto L53;
                if (Recomp.TakePendingResume(0x0206151Au)) goto L54;
                if (Recomp.TakePendingResume(0x02061520u)) goto L55;
                if (Recomp.TakePendingResume(0x02061528u)) goto L56;
                if (Recomp.TakePendingResume(0x02061542u)) goto L57;
                if (Recomp.TakePendingResume(0x02061552u)) goto L58;
                if (Recomp.TakePendingResume(0x02061554u)) goto L59;
                if (Recomp.TakePendingResume(0x0206156Cu)) goto L60;
                if (Recomp.TakePendingResume(0x02061594u)) goto L61;
                if (Recomp.TakePendingResume(0x02061598u)) goto L62;
                if (Recomp.TakePendingResume(0x0206159Eu)) goto L63;
                if (Recomp.TakePendingResume(0x020615AAu)) goto L64;
                if (Recomp.TakePendingResume(0x020615C6u)) goto L65;
                if (Recomp.TakePendingResume(0x020615CAu)) goto L66;
                if (Recomp.TakePendingResume(0x020615CEu)) goto L67;
                if (Recomp.TakePendingResume(0x020615D0u)) goto L68;
                if (Recomp.TakePendingResume(0x020615D4u)) goto L69;
                if (Recomp.TakePendingResume(0x020615D8u)) goto L70;
                if (Recomp.TakePendingResume(0x020615DEu)) goto L71;
                if (Recomp.TakePendingResume(0x020615E4u)) goto L72;
                if (Recomp.TakePendingResume(0x020615E6u)) goto L73;
                if (Recomp.TakePendingResume(0x020615E8u)) goto L74;
                if (Recomp.TakePendingResume(0x020615F4u)) goto L75;
                if (Recomp.TakePendingResume(0x02061602u)) goto L76;
                if (Recomp.TakePendingResume(0x0206161Cu)) goto L77;
                if (Recomp.TakePendingResume(0x02061626u)) goto L78;
                if (Recomp.TakePendingResume(0x0206162Au)) goto L79;
                if (Recomp.TakePendingResume(0x0206162Eu)) goto L80;
                if (Recomp.TakePendingResume(0x02061642u)) goto L81;
                if (Recomp.TakePendingResume(0x0206164Au)) goto L82;
                if (Recomp.TakePendingResume(0x02061658u)) goto L83;
                if (Recomp.TakePendingResume(0x02061660u)) goto L84;
                if (Recomp.TakePendingResume(0x02061676u)) goto L85;
                if (Recomp.TakePendingResume(0x02061682u)) goto L86;
                if (Recomp.TakePendingResume(0x0206168Au)) goto L87;
                if (Recomp.TakePendingResume(0x0206168Cu)) goto L88;
                if (Recomp.TakePendingResume(0x02061692u)) goto L89;
                if (Recomp.TakePendingResume(0x02061698u)) goto L90;
                if (Recomp.TakePendingResume(0x020616A4u)) goto L91;
                if (Recomp.TakePendingResume(0x020616BCu)) goto L92;
                if (Recomp.TakePendingResume(0x020616BEu)) goto L93;
                if (Recomp.TakePendingResume(0x020616C6u)) goto L94;
                if (Recomp.TakePendingResume(0x020616CCu)) goto L95;
                if (Recomp.TakePendingResume(0x020616CEu)) goto L96;
                if (Recomp.TakePendingResume(0x020616D6u)) goto L97;
                if (Recomp.TakePendingResume(0x020616E2u)) goto L98;
                if (Recomp.TakePendingResume(0x020616E6u)) goto L99;
            }

            // Charges the fetch cycles of the entry block before any work. Every later block
            // starts the same way with its own FetchCycles, JumpCycles or ReadWordCycles terms.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020611C0, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020611E0, 2, true);
            Recomp.NoteBlock(ctx, 0x020611D4);
            // Runs scheduled events once Scheduler.Cycles reaches NextEvent. The same
            // NoteBlock/HandleEvents pair sits at the head of every loop below, so long passes
            // through the loops still give events a turn.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020611D4);
            // PUSH {R3-R7, LR}
            {
                // Saves R3 to R7 and the return word in R14 as one 24-byte block, lowest register
                // at the lowest address, in the order L99 reads them back. R13 is only lowered
                // after all six writes.
                uint sp = ctx.R13 - 24;
                Memory.Write32(sp + 0, ctx.R3);
                Memory.Write32(sp + 4, ctx.R4);
                Memory.Write32(sp + 8, ctx.R5);
                Memory.Write32(sp + 12, ctx.R6);
                Memory.Write32(sp + 16, ctx.R7);
                Memory.Write32(sp + 20, ctx.R14);
                // Subtracts what SequentialSaving reports for six consecutive words stored from
                // sp; the matching reload at exit calls it with false instead of true.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
                ctx.R13 -= 24;
            }
            // Reserves 264 bytes of locals under the saved block. Offsets used below: 0 and 4 hold
            // the stack arguments of FUN_020BE0C8, 8 the current record, 12 the pass countdown, 16
            // a byte from sp+72, 20 the first FUN_02032AA8 result, 24 scratch, 28 a pointer to
            // sp+160, 32 mask 8, 36 to 44 three limits, 48 mask 2, 52 the value -1, 56 the value
            // 2048, 60 a computed word, 64 three halfword counters, 72 a four-byte array, 76 to
            // 184 three-word blocks.
            ctx.R13 -= (uint)264;
            uint v0 = ctx.R0;
            // R5 and Z both take the incoming R0, so the branch below tests it for zero while R5
            // keeps a copy.
            ctx.Z = v0 == 0;
            ctx.R5 = v0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614D4);
            ctx.R1 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614D8);
            ctx.R0 = 0x0219C078;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614DC);
            ctx.R7 = 1;
            // Clears the word at 0x0219C078 + 60 (R1 is 0) on every entry, before the zero test,
            // so both paths see it cleared.
            Memory.Write32(ctx.R0 + 60, ctx.R1);
            // A nonzero R0 keeps R7 = 1 and goes on at L0. A zero R0 sets R5 to 0x0219F804 and R7
            // to 0, and R7 = 0 later sends control to the short path at L92.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020611E8, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020611E0, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E0);
                ctx.R5 = 0x0219F804;
                ctx.R7 = ctx.R1;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020611E0, 2, true);
            // R4 starts as an empty bitmask: bit n is set in the L7 loop for each record n that
            // passes every check. R6 is the index of the first loop.
            ctx.R6 = 0;
            ctx.R4 = ctx.R6;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020611E0, 4, true);
            Recomp.NoteBlock(ctx, 0x020611EC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020611EC);
            // R0 takes the index and R1 takes R4 (still 0) through an add of zero. This copies the
            // value and sets N and Z from it, while C and V always come out false because the
            // addend is 0. The same pattern recurs below wherever a register is passed on this
            // way.
            ctx.R0 = ctx.R6;
            uint v1 = ctx.R4;
            uint v2 = (uint)(0);
            uint v3 = v1 + v2;
            ctx.N = (int)(v3) < 0;
            ctx.Z = v3 == 0;
            ctx.C = (v3 < v1);
            ctx.V = (int)((v1 ^ v3) & (v2 ^ v3)) < 0;
            ctx.R1 = v3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060D04, true);
            // R14 is the address just past the call with bit 0 set, which marks a Thumb return;
            // 0x020611F4 becomes 0x020611F5. PushActiveCall records the same return point without
            // that bit.
            ctx.R14 = 0x020611F5;
            Recomp.PushActiveCall(0x020611F4);
            Funcs.FUN_02060D04(ctx);                    // bl 0x02060d04
            Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt rejects this return point, the routine
            // returns at once and skips the stack restore at L99. Otherwise it carries on at the
            // next label, which is also where the resume dispatch can enter.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020611F4)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020611E0, 3, true);
            ctx.R6 = ctx.R6 + 1;
            uint v4 = ctx.R6;
            uint v5 = 4;
            uint v6 = v4 - v5;
            ctx.N = (int)(v6) < 0;
            ctx.V = (int)((v4 ^ v5) & (v4 ^ v6)) < 0;
            // Signed less-than (N differs from V) on R6 - 4, so FUN_02060D04 runs for R6 = 0, 1, 2
            // and 3. At R6 = 3 the difference -1 sets N and loops; at R6 = 4 the difference 0
            // leaves N clear and falls through.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020611EC, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020611E0, 2, true);
            uint v7 = ctx.R7;
            ctx.Z = v7 == 0;
            // R7 is 1 only when the caller passed a nonzero R0. A zero R7 jumps to L92 and skips
            // all record handling.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061200, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020611E0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020616BC, true);
                goto L92;
            }
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061200, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E4);
            // First FUN_02032AA8 call, with R0 = 0x0219C9AC, R1 = 1 and R2 = R4, which is 0 here.
            // Its R0 result is saved at sp+20 and passed back as R1 in the second call after L53.
            ctx.R0 = 0x0219C9AC;
            ctx.R1 = 1;
            uint v8 = ctx.R4;
            uint v9 = (uint)(0);
            uint v10 = v8 + v9;
            ctx.N = (int)(v10) < 0;
            ctx.Z = v10 == 0;
            ctx.C = (v10 < v8);
            ctx.V = (int)((v8 ^ v10) & (v9 ^ v10)) < 0;
            ctx.R2 = v10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032AA8, true);
            ctx.R14 = 0x0206120B;
            Recomp.PushActiveCall(0x0206120A);
            Funcs.FUN_02032AA8(ctx);                    // bl 0x02032aa8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206120A)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061200, 7, true);
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            // From here on R5 holds sp+72, a four-byte array, in place of the earlier value. Every
            // later signed-byte lookup through R5 on this path reads that array.
            ctx.R5 = ctx.R13 + (uint)72;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E0);
            ctx.R0 = 0x0219F804;
            uint v11 = ctx.R5;
            uint v12 = (uint)(0);
            uint v13 = v11 + v12;
            ctx.C = (v13 < v11);
            ctx.V = (int)((v11 ^ v13) & (v12 ^ v13)) < 0;
            ctx.R1 = v13;
            uint v14 = 4;
            ctx.N = (int)(v14) < 0;
            ctx.Z = v14 == 0;
            ctx.R2 = v14;
            // This call is charged a flat 2 cycles rather than a JumpCycles term.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x02061219;
            Recomp.PushActiveCall(0x02061218);
            // Called with R0 = 0x0219F804, R1 = sp+72 and R2 = 4. The call just below then passes
            // 0x0219F804 again with R1 = 255 and R2 = 4 to FUN_01FF98E8.
            Funcs.FUN_01FF9A60(ctx);                    // bl 0x01ff9a60
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061218)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061200, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061220, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E0);
            ctx.R0 = 0x0219F804;
            ctx.R1 = 255;
            uint v15 = 4;
            ctx.N = (int)(v15) < 0;
            ctx.Z = v15 == 0;
            ctx.R2 = v15;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x02061223;
            Recomp.PushActiveCall(0x02061222);
            Funcs.FUN_01FF98E8(ctx);                    // bl 0x01ff98e8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061222)) return;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061220, 3, true);
            // Mask 8 is parked at sp+32 because R0 is reused as each call's argument and result.
            // R6 restarts at R4, still 0, to index records 0 to 2.
            ctx.R0 = 8;
            ctx.R6 = ctx.R4;
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061220, 12, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061240, 4, true);
            Recomp.NoteBlock(ctx, 0x02061228);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02061228);
            // Clears record R6's halfword counter at sp+64 + 2*R6. L38 counts retries in it during
            // the pass loop.
            ctx.R2 = ctx.R6 << 1;
            ctx.R1 = 0;
            ctx.R0 = ctx.R13 + (uint)64;
            Memory.Write16(ctx.R0 + ctx.R2, (ushort)(ctx.R1));
            // R7 = 0x0219C9AC + R6*320, computed as (R6 + 4*R6) << 6. For R6 = 2: 2 + 8 = 10, and
            // 10 << 6 = 640 bytes past the base.
            ctx.R0 = ctx.R6 << 2;
            ctx.R0 = ctx.R6 + ctx.R0;
            ctx.R1 = ctx.R0 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E4);
            ctx.R0 = 0x0219C9AC;
            ctx.R7 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Halfword(ctx.R7 + 30);
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            // Clears bit 3 (mask 8 read back from sp+32) of the halfword at record + 30. The L48
            // loop sets it again for every record before the routine ends.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            uint v16 = ctx.R6;
            uint v17 = (uint)(0);
            uint v18 = v16 + v17;
            ctx.N = (int)(v18) < 0;
            ctx.Z = v18 == 0;
            ctx.C = (v18 < v16);
            ctx.V = (int)((v16 ^ v18) & (v17 ^ v18)) < 0;
            ctx.R0 = v18;
            Memory.Write16(ctx.R7 + 30, (ushort)(ctx.R1));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D68C, true);
            // FUN_0205D68C(R6) is called afresh before each use of its result, because every
            // comparison and lookup consumes R0. Only one result is kept across a call, at sp+24
            // below.
            ctx.R14 = 0x02061249;
            Recomp.PushActiveCall(0x02061248);
            Funcs.FUN_0205D68C(ctx);                    // bl 0x0205d68c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061248)) return;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061240, 2, true);
            uint v19 = ctx.R0;
            uint v20 = (uint)(3);
            uint v21 = v19 - v20;
            ctx.N = (int)(v21) < 0;
            ctx.V = (int)((v19 ^ v20) & (v19 ^ v21)) < 0;
            // A signed result of 3 or more sends the record to L19 without marking it. Example: 3
            // - 3 = 0 leaves N equal to V, so the branch is taken.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061306, true);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061240, 3, true);
            uint v22 = ctx.R6;
            uint v23 = (uint)(0);
            uint v24 = v22 + v23;
            ctx.N = (int)(v24) < 0;
            ctx.Z = v24 == 0;
            ctx.C = (v24 < v22);
            ctx.V = (int)((v22 ^ v24) & (v23 ^ v24)) < 0;
            ctx.R0 = v24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D68C, true);
            ctx.R14 = 0x02061253;
            Recomp.PushActiveCall(0x02061252);
            Funcs.FUN_0205D68C(ctx);                    // bl 0x0205d68c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061252)) return;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061240, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E8);
            ctx.R1 = 0x0219F7F4;
            // Signed byte at 0x0219F7F4 indexed by the FUN_0205D68C result. A negative byte skips
            // the record.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            uint v25 = ctx.R0;
            uint v26 = (uint)(0);
            uint v27 = v25 - v26;
            ctx.N = (int)(v27) < 0;
            ctx.V = (int)((v25 ^ v26) & (v25 ^ v27)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061306, true);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061240, 3, true);
            uint v28 = ctx.R6;
            uint v29 = (uint)(0);
            uint v30 = v28 + v29;
            ctx.N = (int)(v30) < 0;
            ctx.Z = v30 == 0;
            ctx.C = (v30 < v28);
            ctx.V = (int)((v28 ^ v30) & (v29 ^ v30)) < 0;
            ctx.R0 = v30;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D68C, true);
            ctx.R14 = 0x02061261;
            Recomp.PushActiveCall(0x02061260);
            Funcs.FUN_0205D68C(ctx);                    // bl 0x0205d68c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061260)) return;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061260, 3, true);
            // Same filter on the sp+72 array: a negative entry at this index skips the record.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            uint v31 = ctx.R0;
            uint v32 = (uint)(0);
            uint v33 = v31 - v32;
            ctx.N = (int)(v33) < 0;
            ctx.V = (int)((v31 ^ v32) & (v31 ^ v33)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061306, true);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061260, 3, true);
            uint v34 = ctx.R6;
            uint v35 = (uint)(0);
            uint v36 = v34 + v35;
            ctx.N = (int)(v36) < 0;
            ctx.Z = v36 == 0;
            ctx.C = (v36 < v34);
            ctx.V = (int)((v34 ^ v36) & (v35 ^ v36)) < 0;
            ctx.R0 = v36;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D68C, true);
            ctx.R14 = 0x0206126D;
            Recomp.PushActiveCall(0x0206126C);
            Funcs.FUN_0205D68C(ctx);                    // bl 0x0205d68c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206126C)) return;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061260, 4, true);
            // The result is saved at sp+24 so that after the next call both indexes are at hand:
            // the saved one into sp+72 and the new one into 0x0219C0D8.
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            uint v37 = ctx.R6;
            uint v38 = (uint)(0);
            uint v39 = v37 + v38;
            ctx.N = (int)(v39) < 0;
            ctx.Z = v39 == 0;
            ctx.C = (v39 < v37);
            ctx.V = (int)((v37 ^ v39) & (v38 ^ v39)) < 0;
            ctx.R0 = v39;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D68C, true);
            ctx.R14 = 0x02061275;
            Recomp.PushActiveCall(0x02061274);
            Funcs.FUN_0205D68C(ctx);                    // bl 0x0205d68c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061274)) return;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061260, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061280, 1, true);
            ctx.R2 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614EC);
            ctx.R0 = 0x0219C0D8;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
            uint v40 = ctx.R1 - ctx.R0;
            ctx.Z = v40 == 0;
            // The record is skipped when the signed byte sp+72[first result] equals the signed
            // byte 0x0219C0D8[second result]. Only records whose two bytes differ go on to L13.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061306, true);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061280, 3, true);
            uint v41 = ctx.R6;
            uint v42 = (uint)(0);
            uint v43 = v41 + v42;
            ctx.N = (int)(v43) < 0;
            ctx.Z = v43 == 0;
            ctx.C = (v43 < v41);
            ctx.V = (int)((v41 ^ v43) & (v42 ^ v43)) < 0;
            ctx.R0 = v43;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D68C, true);
            ctx.R14 = 0x02061289;
            Recomp.PushActiveCall(0x02061288);
            Funcs.FUN_0205D68C(ctx);                    // bl 0x0205d68c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061288)) return;
            L13:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061280, 12, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020612A0, 1, true);
            // The sp+72 byte for this record is stored at sp+16. It is used twice below: as the
            // shift count for the bit test at L15, and as the index of a 320-byte entry at
            // 0x0219CEAC.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            ctx.R2 = ctx.R7;
            ctx.R2 = ctx.R2 + (uint)116;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            uint v44 = ctx.R2;
            // Copies the three words at record + 116 to sp+172, sp+176 and sp+180: two as a pair,
            // then the third on its own. The first is then reloaded for the test.
            uint v45 = v44;
            ctx.R0 = Memory.Read32(v45);
            ctx.R1 = Memory.Read32(v45 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v45, 2, false);
            ctx.R2 = v44 + (uint)8;
            ctx.R3 = ctx.R13 + (uint)172;
            uint v46 = ctx.R3;
            uint v47 = v46;
            Memory.Write32(v47, ctx.R0);
            Memory.Write32(v47 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v47, 2, true);
            ctx.R3 = v46 + (uint)8;
            ctx.R0 = Loads.Word(ctx.R2);
            Memory.Write32(ctx.R3, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 172);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614F0);
            // Each copied word is compared with 0x7FFFFFFF. If any of the three equals it, control
            // reaches L14 and the record's table call runs; if none does, L14 is skipped.
            ctx.R0 = 0x7FFFFFFF;
            uint v48 = ctx.R1 - ctx.R0;
            ctx.Z = v48 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020612AE, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020612A0, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 176);
                uint v49 = ctx.R1 - ctx.R0;
                ctx.Z = v49 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020612AE, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020612A0, 3, true);
                    ctx.R1 = Loads.Word(ctx.R13 + 180);
                    uint v50 = ctx.R1 - ctx.R0;
                    ctx.Z = v50 == 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020612B8, true);
                        goto L15;
                    }
                }
            }
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020612A0, 5, true);
            uint v51 = ctx.R7;
            uint v52 = (uint)(0);
            uint v53 = v51 + v52;
            ctx.N = (int)(v53) < 0;
            ctx.Z = v53 == 0;
            ctx.C = (v53 < v51);
            ctx.V = (int)((v51 ^ v53) & (v52 ^ v53)) < 0;
            ctx.R0 = v53;
            // Indirect call with R0 = the record and R1 = 0x0219CA20. R2 is the word at offset 24
            // of the table that the record's first word points to. LookupFunc turns that guest
            // address into a routine, and no PushActiveCall surrounds it, unlike the direct calls.
            ctx.R2 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614F4);
            ctx.R1 = 0x0219CA20;
            ctx.R2 = Loads.Word(ctx.R2 + 24);
            uint v54 = ctx.R2;
            ctx.R14 = 0x020612B9;
            Scheduler.Cycles += CPUTiming.JumpCycles(v54, (v54 & 1) != 0);
            Recomp.LookupFunc(v54)(ctx);                                 // blx r2
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020612B8)) return;
            L15:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020612A0, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020612C0, 9, true);
            // Rebuilds R7 = 0x0219C9AC + R6*320 and keeps R0 = R6*4 as the index into the word
            // table at 0x0219C1D8.
            ctx.R0 = ctx.R6 << 2;
            ctx.R1 = ctx.R6 + ctx.R0;
            ctx.R2 = ctx.R1 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E4);
            ctx.R1 = 0x0219C9AC;
            uint v55 = ctx.R1;
            uint v56 = ctx.R2;
            uint v57 = v55 + v56;
            ctx.C = (v57 < v55);
            ctx.R7 = v57;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614F8);
            ctx.R1 = 0x0219C1D8;
            ctx.R2 = Loads.Word(ctx.R1 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R1 = (uint)(1);
            // R1 = 1 << n, with n the sp+16 byte; the register shift amount is masked to 8 bits
            // first. For n = 2, R1 = 4, which tests bit 2 of that table word.
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 255);
            ctx.R0 = ctx.R2;
            uint v58 = ctx.R0 & ctx.R1;
            ctx.Z = v58 == 0;
            // R3 becomes 1 when bit n of the word at 0x0219C1D8 + 4*R6 is set and 0 otherwise. It
            // goes to FUN_020BF2B0 as R2.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020612D6, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020612C0, 2, true);
                ctx.R3 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020612D8, true);
                goto L17;
            }
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020612C0, 1, true);
            ctx.R3 = 0;
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020612C0, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020612E0, 8, true);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R0 = ctx.R7;
            // R1 = 0x0219CEAC + n*320 + 116 (68 then 48 added), with n the sp+16 byte. For n = 1
            // that is 0x0219CEAC + 436. R0 is the record and R2 the bit from R3.
            ctx.R2 = ctx.R1 << 2;
            ctx.R1 = ctx.R1 + ctx.R2;
            ctx.R2 = ctx.R1 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614FC);
            ctx.R1 = 0x0219CEAC;
            ctx.R1 = ctx.R1 + ctx.R2;
            ctx.R1 = ctx.R1 + (uint)68;
            ctx.R1 = ctx.R1 + (uint)48;
            uint v59 = ctx.R3;
            uint v60 = (uint)(0);
            uint v61 = v59 + v60;
            ctx.N = (int)(v61) < 0;
            ctx.Z = v61 == 0;
            ctx.C = (v61 < v59);
            ctx.V = (int)((v59 ^ v61) & (v60 ^ v61)) < 0;
            ctx.R2 = v61;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF2B0, true);
            ctx.R14 = 0x020612F1;
            Recomp.PushActiveCall(0x020612F0);
            Funcs.FUN_020BF2B0(ctx);                    // bl 0x020bf2b0
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020612F0)) return;
            L18:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020612E0, 8, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061300, 3, true);
            // Sets bit 5 (value 32) of the halfword at record + 300 (75 << 2). The loop at L56
            // clears this bit for records 1 to 3. C is taken from bit 30 of 75, the last bit the
            // shift by 2 moves out.
            ctx.R0 = 75;
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = Loads.Halfword(ctx.R7 + ctx.R0);
            ctx.R0 = 32;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = 75;
            uint v62 = ctx.R0 << 2;
            ctx.C = ((ctx.R0 & 0x40000000) != 0);
            ctx.R0 = v62;
            Memory.Write16(ctx.R7 + ctx.R0, (ushort)(ctx.R1));
            ctx.R0 = (uint)(1);
            // Marks record R6 as selected in R4. For R6 = 1, R4 |= 2.
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R6 & 255);
            ctx.R4 = ctx.R4 | ctx.R0;
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061300, 3, true);
            ctx.R6 = ctx.R6 + 1;
            uint v63 = ctx.R6;
            uint v64 = (uint)(3);
            uint v65 = v63 - v64;
            ctx.N = (int)(v65) < 0;
            ctx.V = (int)((v63 ^ v64) & (v63 ^ v65)) < 0;
            // Loops back to L7 while R6 < 3 (signed), so exactly records 0, 1 and 2 are examined.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061228, true);
                goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061300, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E4);
            // After the selection loop, sets bit 3 of the halfword at 0x0219C9AC + 36; the code at
            // L53 clears the same bit.
            ctx.R0 = 0x0219C9AC;
            ctx.R1 = Loads.Halfword(ctx.R0 + 36);
            ctx.R0 = 8;
            ctx.R1 = ctx.R1 | ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E4);
            ctx.R0 = 0x0219C9AC;
            Memory.Write16(ctx.R0 + 36, (ushort)(ctx.R1));
            // The pass countdown at sp+12 starts at 30 << 4 = 480. L42 lowers it once per pass and
            // leaves when it goes negative, on the 481st pass at the latest.
            ctx.R0 = (uint)(30);
            ctx.R0 = ctx.R0 << 4;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            // Enters the pass loop at its bottom test, so when no record was selected (R4 == 0)
            // every pass is skipped.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061478, true);
            goto L46;
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061320, 10, true);
            Recomp.NoteBlock(ctx, 0x02061320);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02061320);
            // Each pass resets the three limits at sp+44, sp+40 and sp+36 to 1 << 10 = 1024 and
            // restarts R6 at 0. C comes from bit 22 of 1, which is clear.
            ctx.R0 = (uint)(1);
            ctx.R0 = ctx.R0 << 10;
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            ctx.R0 = (uint)(1);
            ctx.R0 = ctx.R0 << 10;
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            ctx.R0 = (uint)(1);
            uint v66 = ctx.R0 << 10;
            ctx.C = ((ctx.R0 & 0x00400000) != 0);
            ctx.R0 = v66;
            ctx.R6 = 0;
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            L21:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061320, 4, true);
            Recomp.NoteBlock(ctx, 0x02061334);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02061334);
            ctx.R7 = (uint)(1);
            // R7 = 1 << R6 is this record's bit in R4 for the rest of the pass step.
            ctx.R7 = Shifter.LSL(ctx.R7, ctx.R6 & 255);
            uint v67 = ctx.R6;
            ctx.Z = v67 == 0;
            // For R6 = 1 and 2 the table call at L22 always runs. For R6 = 0 it runs only while
            // bit 0 of R4 is set.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061342, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061320, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061340, 1, true);
                ctx.R0 = ctx.R4;
                uint v68 = ctx.R0 & ctx.R7;
                ctx.Z = v68 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02061352, true);
                    goto L23;
                }
            }
            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061340, 8, true);
            ctx.R0 = ctx.R6 << 2;
            ctx.R0 = ctx.R6 + ctx.R0;
            ctx.R1 = ctx.R0 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E4);
            ctx.R0 = 0x0219C9AC;
            uint v69 = ctx.R0;
            uint v70 = ctx.R1;
            uint v71 = v69 + v70;
            ctx.N = (int)(v71) < 0;
            ctx.Z = v71 == 0;
            ctx.C = (v71 < v69);
            ctx.V = (int)((v69 ^ v71) & (v70 ^ v71)) < 0;
            ctx.R0 = v71;
            // Calls the function at offset 8 of the record's table, with R0 = the record; its
            // return point is L23.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            uint v72 = ctx.R1;
            ctx.R14 = 0x02061353;
            Scheduler.Cycles += CPUTiming.JumpCycles(v72, (v72 & 1) != 0);
            Recomp.LookupFunc(v72)(ctx);                                 // blx r1
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061352)) return;
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061340, 3, true);
            ctx.R0 = ctx.R4;
            uint v73 = ctx.R0 & ctx.R7;
            ctx.Z = v73 == 0;
            // Records whose R4 bit is clear are finished for this pass and go to L40.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061438, true);
                goto L40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061340, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061360, 9, true);
            ctx.R0 = ctx.R6 << 2;
            ctx.R0 = ctx.R6 + ctx.R0;
            ctx.R1 = ctx.R0 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E4);
            ctx.R0 = 0x0219C9AC;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = (uint)(1);
            ctx.R0 = ctx.R0 << 8;
            // Saves the record at sp+8 and reads the word at record + 256 (1 << 8). Shifting left
            // 26 then right 31 isolates bit 5. Example: 0x20 becomes 0x80000000, then 1.
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            ctx.R0 = ctx.R0 << 26;
            ctx.R0 = ctx.R0 >> 31;
            uint v74 = ctx.R0 - 1;
            ctx.Z = v74 == 0;
            // R0 becomes 1 when bit 5 was set and 0 when it was clear; L25 branches on it.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061376, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061360, 2, true);
                ctx.R0 = (uint)(1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061378, true);
                goto L25;
            }
            L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061360, 1, true);
            ctx.R0 = 0;
            L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061360, 2, true);
            uint v75 = ctx.R0;
            ctx.Z = v75 == 0;
            // A clear bit 5 goes to L28 for the three-limit checks. A set bit takes the early
            // release just below.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061390, true);
                goto L28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061360, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061380, 2, true);
            uint v76 = ctx.R6;
            uint v77 = (uint)(0);
            uint v78 = v76 + v77;
            ctx.C = (v78 < v76);
            ctx.V = (int)((v76 ^ v78) & (v77 ^ v78)) < 0;
            ctx.R0 = v78;
            // Early release: clears the record's bit in R4, then FUN_02060EBC runs with R0 = R6
            // and R1 = the signed sp+72 byte found through FUN_0205D68C(R6). The pass then moves
            // on at L40.
            uint v79 = ctx.R4 & ~ctx.R7;
            ctx.N = (int)(v79) < 0;
            ctx.Z = v79 == 0;
            ctx.R4 = v79;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D68C, true);
            ctx.R14 = 0x02061385;
            Recomp.PushActiveCall(0x02061384);
            Funcs.FUN_0205D68C(ctx);                    // bl 0x0205d68c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061384)) return;
            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061380, 5, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R1);
            uint v80 = ctx.R6;
            uint v81 = (uint)(0);
            uint v82 = v80 + v81;
            ctx.N = (int)(v82) < 0;
            ctx.Z = v82 == 0;
            ctx.C = (v82 < v80);
            ctx.V = (int)((v80 ^ v82) & (v81 ^ v82)) < 0;
            ctx.R0 = v82;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060EBC, true);
            ctx.R14 = 0x0206138F;
            Recomp.PushActiveCall(0x0206138E);
            Funcs.FUN_02060EBC(ctx);                    // bl 0x02060ebc
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206138E)) return;
            L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061380, 1, true);
            // The early release skips FUN_02061750; only L39 calls it for a record.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061438, true);
            goto L40;
            L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061380, 3, true);
            uint v83 = ctx.R6;
            uint v84 = (uint)(0);
            uint v85 = v83 + v84;
            ctx.N = (int)(v85) < 0;
            ctx.Z = v85 == 0;
            ctx.C = (v85 < v83);
            ctx.V = (int)((v83 ^ v85) & (v84 ^ v85)) < 0;
            ctx.R0 = v85;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D68C, true);
            ctx.R14 = 0x02061397;
            Recomp.PushActiveCall(0x02061396);
            Funcs.FUN_0205D68C(ctx);                    // bl 0x0205d68c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061396)) return;
            L29:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061380, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020613A0, 15, true);
            // R1 is the signed sp+72 byte for this record. The three words at 0x0219CEAC + R1*320
            // + 116 are copied to sp+160, and sp+28 keeps that buffer's address for the table call
            // after L33.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            ctx.R3 = ctx.R13 + (uint)160;
            Memory.Write32(ctx.R13 + 28, ctx.R3);
            ctx.R0 = ctx.R1 << 2;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = ctx.R0 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614FC);
            ctx.R0 = 0x0219CEAC;
            ctx.R2 = ctx.R0 + ctx.R1;
            ctx.R2 = ctx.R2 + (uint)116;
            uint v86 = ctx.R2;
            uint v87 = v86;
            ctx.R0 = Memory.Read32(v87);
            ctx.R1 = Memory.Read32(v87 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v87, 2, false);
            ctx.R2 = v86 + (uint)8;
            uint v88 = ctx.R3;
            uint v89 = v88;
            Memory.Write32(v89, ctx.R0);
            Memory.Write32(v89 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v89, 2, true);
            ctx.R3 = v88 + (uint)8;
            ctx.R0 = Loads.Word(ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 8);
            Memory.Write32(ctx.R3, ctx.R0);
            // FUN_02029120 gets R0 = sp+124, R1 = sp+160 and R2 = record + 116 (68 + 48). It is
            // entered through blx, so JumpCycles is charged with false, while R14 still carries
            // bit 0 for the return.
            ctx.R2 = ctx.R2 + (uint)68;
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            ctx.R0 = ctx.R13 + (uint)124;
            uint v90 = ctx.R2;
            uint v91 = (uint)(48);
            uint v92 = v90 + v91;
            ctx.N = (int)(v92) < 0;
            ctx.Z = v92 == 0;
            ctx.C = (v92 < v90);
            ctx.V = (int)((v90 ^ v92) & (v91 ^ v92)) < 0;
            ctx.R2 = v92;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029120, false);
            ctx.R14 = 0x020613BF;
            Recomp.PushActiveCall(0x020613BE);
            Funcs.FUN_02029120(ctx);                    // blx 0x02029120
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020613BE)) return;
            L30:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020613A0, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020613C0, 8, true);
            // Copies the three words at sp+124 to sp+148. Each is then passed on its own to
            // FUN_0200DFC0, and the result is compared with its limit.
            ctx.R2 = ctx.R13 + (uint)124;
            uint v93 = ctx.R2;
            uint v94 = v93;
            ctx.R0 = Memory.Read32(v94);
            ctx.R1 = Memory.Read32(v94 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v94, 2, false);
            ctx.R2 = v93 + (uint)8;
            ctx.R3 = ctx.R13 + (uint)148;
            uint v95 = ctx.R3;
            uint v96 = v95;
            Memory.Write32(v96, ctx.R0);
            Memory.Write32(v96 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v96, 2, true);
            ctx.R3 = v95 + (uint)8;
            ctx.R0 = Loads.Word(ctx.R2);
            Memory.Write32(ctx.R3, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 148);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC0, true);
            ctx.R14 = 0x020613D1;
            Recomp.PushActiveCall(0x020613D0);
            Funcs.FUN_0200DFC0(ctx);                    // bl 0x0200dfc0
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020613D0)) return;
            L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020613C0, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 36);
            uint v97 = ctx.R0;
            uint v98 = ctx.R1;
            uint v99 = v97 - v98;
            ctx.N = (int)(v99) < 0;
            ctx.Z = v99 == 0;
            ctx.C = (v97 >= v98);
            ctx.V = (int)((v97 ^ v98) & (v97 ^ v99)) < 0;
            // Signed greater-or-equal test. A result of 1024 or more for any of the three words
            // sends the record to L37. Example: 1023 - 1024 = -1 sets N with V clear, so the
            // checks continue.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206140C, true);
                goto L37;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020613C0, 3, true);
            // Second word, checked against sp+40.
            ctx.R0 = Loads.Word(ctx.R13 + 152);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC0, true);
            ctx.R14 = 0x020613DD;
            Recomp.PushActiveCall(0x020613DC);
            Funcs.FUN_0200DFC0(ctx);                    // bl 0x0200dfc0
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020613DC)) return;
            L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020613C0, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020613E0, 1, true);
            ctx.R1 = Loads.Word(ctx.R13 + 40);
            uint v100 = ctx.R0;
            uint v101 = ctx.R1;
            uint v102 = v100 - v101;
            ctx.N = (int)(v102) < 0;
            ctx.Z = v102 == 0;
            ctx.C = (v100 >= v101);
            ctx.V = (int)((v100 ^ v101) & (v100 ^ v102)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206140C, true);
                goto L37;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020613E0, 3, true);
            // Third word, checked against sp+44; only N and V decide this branch.
            ctx.R0 = Loads.Word(ctx.R13 + 156);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC0, true);
            ctx.R14 = 0x020613E9;
            Recomp.PushActiveCall(0x020613E8);
            Funcs.FUN_0200DFC0(ctx);                    // bl 0x0200dfc0
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020613E8)) return;
            L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020613E0, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 44);
            uint v103 = ctx.R0;
            uint v104 = ctx.R1;
            uint v105 = v103 - v104;
            ctx.N = (int)(v105) < 0;
            ctx.C = (v103 >= v104);
            ctx.V = (int)((v103 ^ v104) & (v103 ^ v105)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206140C, true);
                goto L37;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020613E0, 6, true);
            // All three results were below 1024. The record's R4 bit is cleared and the function
            // at offset 24 of its table is called with R0 = the record and R1 = sp+160. Then
            // FUN_02060EBC(R6, sp+72 byte) runs, and FUN_02061750 follows at L39.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            ctx.R2 = Loads.Word(ctx.R0);
            uint v106 = ctx.R4 & ~ctx.R7;
            ctx.N = (int)(v106) < 0;
            ctx.Z = v106 == 0;
            ctx.R4 = v106;
            ctx.R2 = Loads.Word(ctx.R2 + 24);
            uint v107 = ctx.R2;
            ctx.R14 = 0x020613FB;
            Scheduler.Cycles += CPUTiming.JumpCycles(v107, (v107 & 1) != 0);
            Recomp.LookupFunc(v107)(ctx);                                 // blx r2
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020613FA)) return;
            L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020613E0, 3, true);
            uint v108 = ctx.R6;
            uint v109 = (uint)(0);
            uint v110 = v108 + v109;
            ctx.N = (int)(v110) < 0;
            ctx.Z = v110 == 0;
            ctx.C = (v110 < v108);
            ctx.V = (int)((v108 ^ v110) & (v109 ^ v110)) < 0;
            ctx.R0 = v110;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D68C, true);
            ctx.R14 = 0x02061401;
            Recomp.PushActiveCall(0x02061400);
            Funcs.FUN_0205D68C(ctx);                    // bl 0x0205d68c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061400)) return;
            L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061400, 5, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R1);
            uint v111 = ctx.R6;
            uint v112 = (uint)(0);
            uint v113 = v111 + v112;
            ctx.N = (int)(v113) < 0;
            ctx.Z = v113 == 0;
            ctx.C = (v113 < v111);
            ctx.V = (int)((v111 ^ v113) & (v112 ^ v113)) < 0;
            ctx.R0 = v113;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060EBC, true);
            ctx.R14 = 0x0206140B;
            Recomp.PushActiveCall(0x0206140A);
            Funcs.FUN_02060EBC(ctx);                    // bl 0x02060ebc
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206140A)) return;
            L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061400, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061432, true);
            goto L39;
            L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061400, 5, true);
            // Retry path: reads the word at record + 252. The values 6, 7 and 8 go to L38 to count
            // a retry; any other value leaves the record selected and moves on.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = ctx.R0 + (uint)252;
            ctx.R0 = Loads.Word(ctx.R0);
            uint v114 = ctx.R0 - 6;
            ctx.Z = v114 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206141E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061400, 2, true);
                uint v115 = ctx.R0 - 7;
                ctx.Z = v115 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206141E, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02061400, 2, true);
                    uint v116 = ctx.R0 - 8;
                    ctx.Z = v116 == 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02061438, true);
                        goto L40;
                    }
                }
            }
            L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061400, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061420, 8, true);
            ctx.R2 = ctx.R6 << 1;
            ctx.R0 = ctx.R13 + (uint)64;
            // Increments the record's counter at sp+64 + 2*R6 and re-reads it sign-extended.
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            ctx.R1 = ctx.R0 + (uint)1;
            ctx.R0 = ctx.R13 + (uint)64;
            Memory.Write16(ctx.R0 + ctx.R2, (ushort)(ctx.R1));
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            uint v117 = ctx.R0;
            uint v118 = (uint)(30);
            uint v119 = v117 - v118;
            ctx.N = (int)(v119) < 0;
            ctx.Z = v119 == 0;
            ctx.C = (v117 >= v118);
            ctx.V = (int)((v117 ^ v118) & (v117 ^ v119)) < 0;
            // While the counter is 30 or less (Z set, or N differs from V) the record stays
            // selected. At 31 its R4 bit is cleared and FUN_02061750 runs. Example: 31 - 30 = 1
            // clears Z and N, so the record is released.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061438, true);
                goto L40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061420, 1, true);
            uint v120 = ctx.R4 & ~ctx.R7;
            ctx.N = (int)(v120) < 0;
            ctx.Z = v120 == 0;
            ctx.R4 = v120;
            L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061420, 3, true);
            // Both release paths meet here. FUN_02061750 receives the record address saved at
            // sp+8.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061750, true);
            ctx.R14 = 0x02061439;
            Recomp.PushActiveCall(0x02061438);
            Funcs.FUN_02061750(ctx);                    // bl 0x02061750
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061438)) return;
            L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061420, 3, true);
            ctx.R6 = ctx.R6 + 1;
            uint v121 = ctx.R6;
            uint v122 = (uint)(3);
            uint v123 = v121 - v122;
            ctx.N = (int)(v123) < 0;
            ctx.Z = v123 == 0;
            ctx.C = (v121 >= v122);
            ctx.V = (int)((v121 ^ v122) & (v121 ^ v123)) < 0;
            // Next record. At R6 = 3, 3 - 3 = 0 leaves N equal to V, and the pass ends at L41.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061440, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061420, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061334, true);
                goto L21;
            }
            L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061440, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614D8);
            // Once per pass, FUN_02033104 is called with R0 = the word at 0x0219C078 + 100 and R1
            // = 0x0219CA20.
            ctx.R0 = 0x0219C078;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614F4);
            ctx.R1 = 0x0219CA20;
            ctx.R0 = Loads.Word(ctx.R0 + 100);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033104, true);
            ctx.R14 = 0x0206144B;
            Recomp.PushActiveCall(0x0206144A);
            Funcs.FUN_02033104(ctx);                    // bl 0x02033104
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206144A)) return;
            L42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061440, 4, true);
            // Decrements the countdown at sp+12 and stores it back. While the result is 0 or more
            // (N clear), the pass ends with FUN_020249A8 at L45. At -1, every record still
            // selected is released through FUN_02061750, and the loop is left at L47.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            uint v124 = ctx.R0;
            uint v125 = (uint)(1);
            uint v126 = v124 - v125;
            ctx.N = (int)(v126) < 0;
            ctx.Z = v126 == 0;
            ctx.C = (v124 >= v125);
            ctx.V = (int)((v124 ^ v125) & (v124 ^ v126)) < 0;
            ctx.R0 = v126;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061474, true);
                goto L45;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061440, 2, true);
            ctx.R6 = 0;
            ctx.R7 = (uint)(1);
            L43:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061440, 4, true);
            Recomp.NoteBlock(ctx, 0x02061456);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02061456);
            uint v127 = ctx.R7;
            uint v128 = (uint)(0);
            uint v129 = v127 + v128;
            ctx.C = (v129 < v127);
            ctx.R0 = v129;
            // R0 = 1 << R6 (R7 holds 1 here); the add of zero before it only refreshes C.
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R6 & 255);
            uint v130 = ctx.R0 & ctx.R4;
            ctx.Z = v130 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206146C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061440, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061460, 6, true);
                // Same record address as in the selection loop, 0x0219C9AC + R6*320, passed as R0.
                ctx.R0 = ctx.R6 << 2;
                ctx.R0 = ctx.R6 + ctx.R0;
                ctx.R1 = ctx.R0 << 6;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E4);
                ctx.R0 = 0x0219C9AC;
                uint v131 = ctx.R0;
                uint v132 = ctx.R1;
                uint v133 = v131 + v132;
                ctx.N = (int)(v133) < 0;
                ctx.Z = v133 == 0;
                ctx.C = (v133 < v131);
                ctx.V = (int)((v131 ^ v133) & (v132 ^ v133)) < 0;
                ctx.R0 = v133;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061750, true);
                ctx.R14 = 0x0206146D;
                Recomp.PushActiveCall(0x0206146C);
                Funcs.FUN_02061750(ctx);                    // bl 0x02061750
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206146C)) return;
            }
            L44:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061460, 3, true);
            ctx.R6 = ctx.R6 + 1;
            uint v134 = ctx.R6;
            uint v135 = (uint)(3);
            uint v136 = v134 - v135;
            ctx.N = (int)(v136) < 0;
            ctx.V = (int)((v134 ^ v135) & (v134 ^ v136)) < 0;
            // Runs for R6 = 0 to 2, then leaves the pass loop at L47.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061456, true);
                goto L43;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061460, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206147E, true);
            goto L47;
            L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061460, 2, true);
            // FUN_020249A8 is entered with R0 holding the countdown value just stored.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x02061479;
            Recomp.PushActiveCall(0x02061478);
            Funcs.FUN_020249A8(ctx);                    // bl 0x020249a8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061478)) return;
            L46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061460, 2, true);
            uint v137 = ctx.R4;
            ctx.Z = v137 == 0;
            // Bottom of the pass loop: another pass starts at L20 while any bit remains in R4.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206147E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061460, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061320, true);
                goto L20;
            }
            L47:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061460, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061480, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E4);
            ctx.R7 = 0x0219C9AC;
            ctx.R4 = 0;
            L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061480, 14, true);
            Recomp.NoteBlock(ctx, 0x02061482);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02061482);
            // Closing loop over records 0 to 2. It sets bit 3 of the halfword at record + 30
            // again, undoing the clear made in the L7 loop for every record, selected or not.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R0 = ctx.R0 << 6;
            ctx.R0 = ctx.R7 + ctx.R0;
            ctx.R2 = Loads.Halfword(ctx.R0 + 30);
            ctx.R1 = 8;
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write16(ctx.R0 + 30, (ushort)(ctx.R1));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614EC);
            ctx.R0 = 0x0219C0D8;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E0);
            ctx.R0 = 0x0219F804;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
            // When the signed bytes 0x0219C0D8[R4] and 0x0219F804[R4] differ, FUN_02060D04 is
            // called with R0 = R4 and R1 = 1; equal bytes skip the call. The first loop passed R1
            // = 0 to it for indexes 0 to 3.
            uint v138 = ctx.R1 - ctx.R0;
            ctx.Z = v138 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020614A6, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061480, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020614A0, 3, true);
                uint v139 = ctx.R4;
                uint v140 = (uint)(0);
                uint v141 = v139 + v140;
                ctx.C = (v141 < v139);
                ctx.V = (int)((v139 ^ v141) & (v140 ^ v141)) < 0;
                ctx.R0 = v141;
                uint v142 = (uint)(1);
                ctx.N = (int)(v142) < 0;
                ctx.Z = v142 == 0;
                ctx.R1 = v142;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060D04, true);
                ctx.R14 = 0x020614A7;
                Recomp.PushActiveCall(0x020614A6);
                Funcs.FUN_02060D04(ctx);                    // bl 0x02060d04
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020614A6)) return;
            }
            L49:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020614A0, 4, true);
            ctx.R4 = ctx.R4 + 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E4);
            // R6 now holds 0x0219C9AC and keeps it for the code from L53 on, which reaches fixed
            // offsets from that base through R6.
            ctx.R6 = 0x0219C9AC;
            uint v143 = ctx.R4;
            uint v144 = (uint)(3);
            uint v145 = v143 - v144;
            ctx.N = (int)(v145) < 0;
            ctx.V = (int)((v143 ^ v144) & (v143 ^ v145)) < 0;
            // Runs for R4 = 0 to 2; the exit leaves R4 = 3 and sets it to 3 again below.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061482, true);
                goto L48;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020614A0, 5, true);
            ctx.R4 = 3;
            // Index 3 is handled on its own: R0 = the signed byte sp+72[3], since R5 still points
            // at sp+72. A negative value goes straight to L53.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020614E0);
            ctx.R7 = 0x0219F804;
            uint v146 = ctx.R0;
            uint v147 = (uint)(0);
            uint v148 = v146 - v147;
            ctx.N = (int)(v148) < 0;
            ctx.V = (int)((v146 ^ v147) & (v146 ^ v148)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061508, true);
                goto L53;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020614A0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061500);
            ctx.R1 = 0x0219C0D8;
            // A value equal to the signed byte at 0x0219C0D8 + 3 also skips to L53. Otherwise
            // FUN_0205E480 is called with R0 = the sp+72 byte and R1 = the 0x0219C0D8 byte.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R4);
            uint v149 = ctx.R0;
            uint v150 = ctx.R1;
            uint v151 = v149 - v150;
            ctx.N = (int)(v151) < 0;
            ctx.Z = v151 == 0;
            ctx.C = (v149 >= v150);
            ctx.V = (int)((v149 ^ v150) & (v149 ^ v151)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061508, true);
                goto L53;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020614C0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E480, true);
            ctx.R14 = 0x020614C5;
            Recomp.PushActiveCall(0x020614C4);
            Funcs.FUN_0205E480(ctx);                    // bl 0x0205e480
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020614C4)) return;
            L50:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020614C0, 2, true);
            uint v152 = ctx.R0;
            ctx.Z = v152 == 0;
            // A zero result takes L52. A nonzero result calls FUN_02060EBC with R0 = 3 and R1 =
            // sp+72[3].
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061504, true);
                goto L52;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020614C0, 4, true);
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R4);
            uint v153 = ctx.R4;
            uint v154 = (uint)(0);
            uint v155 = v153 + v154;
            ctx.N = (int)(v155) < 0;
            ctx.Z = v155 == 0;
            ctx.C = (v155 < v153);
            ctx.V = (int)((v153 ^ v155) & (v154 ^ v155)) < 0;
            ctx.R0 = v155;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060EBC, true);
            ctx.R14 = 0x020614D1;
            Recomp.PushActiveCall(0x020614D0);
            Funcs.FUN_02060EBC(ctx);                    // bl 0x02060ebc
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020614D0)) return;
            L51:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020614C0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061508, true);
            goto L53;
            L52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061500, 2, true);
            // R0 = 3 - 4 = 0xFFFFFFFF, so the byte at 0x0219F804 + 3 becomes 0xFF, which
            // signed-byte reads see as -1.
            ctx.R0 = ctx.R4 - 4;
            Memory.Write8(ctx.R7 + 3, (byte)(ctx.R0));
            L53:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061500, 9, true);
            // Clears bit 3 of the halfword at 0x0219C9AC + 36, undoing the set made after the
            // selection loop.
            ctx.R1 = Loads.Halfword(ctx.R6 + 36);
            ctx.R0 = 8;
            ctx.R2 = 0;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R6 + 36, (ushort)(ctx.R1));
            // Second FUN_02032AA8 call: R0 = 0x0219C9AC, R1 = the first call's result saved at
            // sp+20, and R2 = 0.
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            uint v156 = ctx.R6;
            uint v157 = (uint)(0);
            uint v158 = v156 + v157;
            ctx.N = (int)(v158) < 0;
            ctx.Z = v158 == 0;
            ctx.C = (v158 < v156);
            ctx.V = (int)((v156 ^ v158) & (v157 ^ v158)) < 0;
            ctx.R0 = v158;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032AA8, true);
            ctx.R14 = 0x0206151B;
            Recomp.PushActiveCall(0x0206151A);
            Funcs.FUN_02032AA8(ctx);                    // bl 0x02032aa8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206151A)) return;
            L54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061500, 3, true);
            uint v159 = ctx.R6;
            uint v160 = (uint)(0);
            uint v161 = v159 + v160;
            ctx.N = (int)(v161) < 0;
            ctx.Z = v161 == 0;
            ctx.C = (v161 < v159);
            ctx.V = (int)((v159 ^ v161) & (v160 ^ v161)) < 0;
            // FUN_020C2CC0 is called with R0 = 0x0219C9AC.
            ctx.R0 = v161;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C2CC0, true);
            ctx.R14 = 0x02061521;
            Recomp.PushActiveCall(0x02061520);
            Funcs.FUN_020C2CC0(ctx);                    // bl 0x020c2cc0
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061520)) return;
            L55:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061520, 4, true);
            // Clear-loop setup: R4 = 300 (75 << 2) is the field offset, R0 = 32 is the mask, and
            // R3 = 1 is the first index, so record 0 is left alone.
            ctx.R4 = 75;
            ctx.R3 = 1;
            ctx.R4 = ctx.R4 << 2;
            ctx.R0 = 32;
            L56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061520, 10, true);
            Recomp.NoteBlock(ctx, 0x02061528);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02061528);
            // Clears bit 5 of the halfword at 0x0219C9AC + R3*320 + 300. R3 is incremented before
            // the store, but the address was already built from the old value. Example: R3 = 3
            // addresses 0x0219C9AC + 960 + 300.
            ctx.R1 = ctx.R3 << 2;
            ctx.R1 = ctx.R3 + ctx.R1;
            ctx.R1 = ctx.R1 << 6;
            ctx.R2 = ctx.R6 + ctx.R1;
            ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R4);
            ctx.R3 = ctx.R3 + 1;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R2 + ctx.R4, (ushort)(ctx.R1));
            uint v162 = ctx.R3;
            uint v163 = (uint)(4);
            uint v164 = v162 - v163;
            ctx.N = (int)(v164) < 0;
            ctx.C = (v162 >= v163);
            ctx.V = (int)((v162 ^ v163) & (v162 ^ v164)) < 0;
            // Runs for R3 = 1, 2 and 3 and ends when R3 reaches 4.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061528, true);
                goto L56;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061520, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061540, 1, true);
            uint v165 = (uint)(1);
            ctx.N = (int)(v165) < 0;
            ctx.Z = v165 == 0;
            // FUN_02060A7C is called with R0 = 1 here; the zero-input path calls it with 0.
            ctx.R0 = v165;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060A7C, true);
            ctx.R14 = 0x02061543;
            Recomp.PushActiveCall(0x02061542);
            Funcs.FUN_02060A7C(ctx);                    // bl 0x02060a7c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061542)) return;
            L57:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061540, 4, true);
            ctx.R0 = 0;
            // Index 0 checks: if the signed byte at 0x0219F804 or the one at 0x0219C0D8 is
            // negative, the search is skipped and control goes to L91. Both must be 0 or more to
            // reach L59.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R0);
            uint v166 = ctx.R1;
            uint v167 = (uint)(0);
            uint v168 = v166 - v167;
            ctx.N = (int)(v168) < 0;
            ctx.V = (int)((v166 ^ v167) & (v166 ^ v168)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061552, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061540, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020616EC);
                ctx.R1 = 0x0219C0D8;
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                uint v169 = ctx.R1;
                uint v170 = (uint)(0);
                uint v171 = v169 - v170;
                ctx.N = (int)(v171) < 0;
                ctx.V = (int)((v169 ^ v170) & (v169 ^ v171)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02061554, true);
                    goto L59;
                }
            }
            L58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061540, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020616A4, true);
            goto L91;
            L59:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061540, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061560, 6, true);
            // Search setup: sp+48 = mask 2 and R4 = 0 as the index. R7 and sp+52 get 0xFFFFF000
            // shifted right arithmetically by 12, which is 0xFFFFFFFF (-1). sp+56 = (1 << 12) >> 1
            // = 2048.
            ctx.R1 = 2;
            Memory.Write32(ctx.R13 + 48, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020616F0);
            ctx.R1 = 0xFFFFF000;
            ctx.R4 = ctx.R0;
            ctx.R7 = (uint)((int)ctx.R1 >> 12);
            ctx.R1 = (uint)((int)ctx.R1 >> 12);
            Memory.Write32(ctx.R13 + 52, ctx.R1);
            ctx.R1 = 1;
            ctx.R1 = ctx.R1 << 12;
            ctx.R1 = ctx.R1 >> 1;
            Memory.Write32(ctx.R13 + 56, ctx.R1);
            // Enters at the bottom test L89, which with R4 = 0 goes on to L60.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061692, true);
            goto L89;
            L60:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061560, 10, true);
            Recomp.NoteBlock(ctx, 0x0206156C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206156C);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020616F4);
            ctx.R0 = 0x0219C078;
            ctx.R1 = Loads.Word(ctx.R13 + 48);
            // Each iteration reloads R5 from the word at 0x0219C078 + 100. It also clears bit 1
            // (mask 2 from sp+48) of the halfword at 0x0219C9EC + 8.
            ctx.R5 = Loads.Word(ctx.R0 + 100);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020616F8);
            ctx.R0 = 0x0219C9EC;
            ctx.R0 = Loads.Halfword(ctx.R0 + 8);
            ctx.R0 = ctx.R0 & ~ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020616F8);
            ctx.R1 = 0x0219C9EC;
            // R4 equal to R7 (-1) takes the block below, which branches on bit 0 of the same
            // halfword. Any other value goes to L63.
            uint v172 = ctx.R4 - ctx.R7;
            ctx.Z = v172 == 0;
            Memory.Write16(ctx.R1 + 8, (ushort)(ctx.R0));
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206159E, true);
                goto L63;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061580, 5, true);
            uint v173 = ctx.R1;
            uint v174 = (uint)(0);
            uint v175 = v173 + v174;
            ctx.V = (int)((v173 ^ v175) & (v174 ^ v175)) < 0;
            ctx.R0 = v175;
            // Isolates bit 0 of the halfword at 0x0219C9EC + 8 (shift left 31, then right 31). A
            // set bit goes to L62; a clear bit calls FUN_0202CBC0 first.
            ctx.R0 = Loads.Halfword(ctx.R0 + 8);
            ctx.R0 = ctx.R0 << 31;
            uint v176 = ctx.R0 >> 31;
            ctx.N = (int)(v176) < 0;
            ctx.Z = v176 == 0;
            ctx.C = ((ctx.R0 & 0x40000000) != 0);
            ctx.R0 = v176;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061598, true);
                goto L62;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061580, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020616FC);
            ctx.R1 = 0x0219CA20;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061700);
            ctx.R2 = 0x0219CA08;
            // FUN_0202CBC0 gets R0 = sp+112, R1 = 0x0219CA20 and R2 = 0x0219CA08. Then R5 = sp+112
            // is handed to FUN_02029164 at L83.
            ctx.R0 = ctx.R13 + (uint)112;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CBC0, true);
            ctx.R14 = 0x02061595;
            Recomp.PushActiveCall(0x02061594);
            Funcs.FUN_0202CBC0(ctx);                    // bl 0x0202cbc0
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061594)) return;
            L61:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061580, 2, true);
            ctx.R5 = ctx.R13 + (uint)112;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061658, true);
            goto L83;
            L62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061580, 3, true);
            // Passes sp+76 and 0x0219CA20 to FUN_02029164 at L79, skipping the block built at L75.
            ctx.R0 = ctx.R13 + (uint)76;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020616FC);
            ctx.R1 = 0x0219CA20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206162A, true);
            goto L79;
            L63:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061580, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615A0, 2, true);
            // R4 equal to the -1 kept at sp+52 skips FUN_020290C0 and the offset table and goes
            // straight to L75.
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            uint v177 = ctx.R4;
            uint v178 = ctx.R0;
            uint v179 = v177 - v178;
            ctx.N = (int)(v179) < 0;
            ctx.Z = v179 == 0;
            ctx.C = (v177 >= v178);
            ctx.V = (int)((v177 ^ v178) & (v177 ^ v179)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020615F4, true);
                goto L75;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615A0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061704);
            // FUN_020290C0 is entered through blx with R0 = 0x0219CA14.
            ctx.R0 = 0x0219CA14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020290C0, false);
            ctx.R14 = 0x020615AB;
            Recomp.PushActiveCall(0x020615AA);
            Funcs.FUN_020290C0(ctx);                    // blx 0x020290c0
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020615AA)) return;
            L64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615A0, 2, true);
            uint v180 = ctx.R4;
            uint v181 = (uint)(5);
            uint v182 = v180 - v181;
            ctx.Z = v182 == 0;
            ctx.C = (v180 >= v181);
            // Unsigned range check: R4 above 5 (C set and Z clear) bypasses the table. Example: R4
            // = 6 gives 6 - 5 = 1 with C set and Z clear, so control goes to L74.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020615E8, true);
                goto L74;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615A0, 6, true);
            // Computed branch: reads the signed halfword at 0x020615BA + 2*R4 and adds it to
            // 0x020615BC.
            ctx.R0 = ctx.R4 + ctx.R4;
            ctx.R0 = ctx.R0 + 0x020615B4u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint v183 = 0x020615BCu + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(v183, true);
            uint v184 = v183 & ~1u;
            // The target, with bit 0 ignored, must be one of these six labels. Any other value
            // raises SwitchError.
            switch (v184)
            {
                case 0x020615C6: goto L65;
                case 0x020615CE: goto L67;
                case 0x020615D4: goto L69;
                case 0x020615D8: goto L70;
                case 0x020615DE: goto L71;
                case 0x020615E4: goto L72;
            }
            throw Recomp.SwitchError("FUN_020611D4", 0x020615B8, v183);
            L65:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615C0, 2, true);
            // Case that stores 1 << 12 = 4096 into the word at 0x0219C9AC + 112, through L66.
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 12;
            L66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615C0, 2, true);
            Recomp.NoteBlock(ctx, 0x020615CA);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020615CA);
            // Shared store to offset 112, used by L65 (4096) and L69 (-4096).
            Memory.Write32(ctx.R6 + 112, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020615E8, true);
            goto L74;
            L67:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615C0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020616F0);
            // Case that stores 0xFFFFF000, -4096 as a signed word, at offset 104 through L68.
            ctx.R0 = 0xFFFFF000;
            L68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615C0, 2, true);
            Recomp.NoteBlock(ctx, 0x020615D0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020615D0);
            // Shared store to offset 104, used by L67 (-4096) and L70 (4096).
            Memory.Write32(ctx.R6 + 104, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020615E8, true);
            goto L74;
            L69:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615C0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020616F0);
            // Case that stores -4096 at offset 112 by reusing the store at L66.
            ctx.R0 = 0xFFFFF000;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020615CA, true);
            goto L66;
            L70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615C0, 3, true);
            // Case that stores 4096 at offset 104 by reusing the store at L68.
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020615D0, true);
            goto L68;
            L71:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615C0, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615E0, 2, true);
            // Case that stores 4096 at offset 108 through L73. Together with the others, each of
            // offsets 104, 108 and 112 can get +4096 or -4096.
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020615E6, true);
            goto L73;
            L72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615E0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020616F0);
            // Case that stores -4096 at offset 108.
            ctx.R0 = 0xFFFFF000;
            L73:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615E0, 1, true);
            Memory.Write32(ctx.R6 + 108, ctx.R0);
            L74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615E0, 2, true);
            uint v185 = ctx.R5;
            uint v186 = (uint)(0);
            uint v187 = v185 - v186;
            // R5 is the word loaded from 0x0219C078 + 100 at L60. When it is nonzero, FUN_02038B10
            // is called with it as R0 and 0x0219CA14 as R1.
            ctx.Z = v187 == 0;
            ctx.V = (int)((v185 ^ v186) & (v185 ^ v187)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020615F4, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020615E0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061704);
                ctx.R1 = 0x0219CA14;
                uint v188 = ctx.R5;
                uint v189 = (uint)(0);
                uint v190 = v188 + v189;
                ctx.N = (int)(v190) < 0;
                ctx.Z = v190 == 0;
                ctx.C = (v190 < v188);
                ctx.V = (int)((v188 ^ v190) & (v189 ^ v190)) < 0;
                ctx.R0 = v190;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10, true);
                ctx.R14 = 0x020615F5;
                Recomp.PushActiveCall(0x020615F4);
                Funcs.FUN_02038B10(ctx);                    // bl 0x02038b10
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020615F4)) return;
            }
            L75:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020615E0, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061600, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061708);
            ctx.R0 = 0x0219CA2C;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206170C);
            ctx.R2 = 5325;
            // Fills R0:R1 with the word at 0x0219CA2C + 12, sign-extended (R1 = R0 >> 31
            // arithmetic), and R2:R3 with 5325 and a high word of 0. It then enters FUN_020185C8
            // through blx. C comes from bit 30 of the loaded word.
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            ctx.R3 = 0;
            uint v191 = (uint)((int)ctx.R0 >> 31);
            ctx.N = (int)(v191) < 0;
            ctx.Z = v191 == 0;
            ctx.C = ((ctx.R0 & 0x40000000) != 0);
            ctx.R1 = v191;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x02061603;
            Recomp.PushActiveCall(0x02061602);
            Funcs.FUN_020185C8(ctx);                    // blx 0x020185c8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061602)) return;
            L76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061600, 13, true);
            // Takes R1:R0 as one 64-bit value and adds 2048, carrying into R1. It keeps bits 12 to
            // 43 as (R1 << 20) | (R0 >> 12), a shift right by 12 rounded to nearest. Example:
            // 0:10240 plus 2048 is 12288, and 12288 >> 12 = 3. The result goes to sp+60.
            ctx.R2 = Loads.Word(ctx.R13 + 56);
            uint v192 = ctx.R0;
            uint v193 = ctx.R2;
            uint v194 = v192 + v193;
            ctx.C = (v194 < v192);
            ctx.R0 = v194;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061710);
            ctx.R2 = 0;
            uint v195 = ctx.R1;
            uint v196 = ctx.R2;
            uint v197 = ctx.C ? 1u : 0u;
            uint v198 = v195 + v196 + v197;
            ctx.V = (int)((v195 ^ v198) & (v196 ^ v198)) < 0;
            ctx.R1 = v198;
            ctx.R1 = ctx.R1 << 20;
            uint v199 = ctx.R0 >> 12;
            ctx.C = ((ctx.R0 & 0x800) != 0);
            ctx.R0 = v199;
            uint v200 = ctx.R0 | ctx.R1;
            ctx.N = (int)(v200) < 0;
            ctx.Z = v200 == 0;
            ctx.R0 = v200;
            Memory.Write32(ctx.R13 + 60, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061704);
            // FUN_02069B2C is called with R0 = sp+100, R1 = 0x0219CA14 and R2 = sp+60, the word
            // just computed.
            ctx.R1 = 0x0219CA14;
            ctx.R0 = ctx.R13 + (uint)100;
            ctx.R2 = ctx.R13 + (uint)60;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02069B2C, true);
            ctx.R14 = 0x0206161D;
            Recomp.PushActiveCall(0x0206161C);
            Funcs.FUN_02069B2C(ctx);                    // bl 0x02069b2c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206161C)) return;
            L77:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061600, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061620, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020616FC);
            // FUN_0202CBC0 is called with R0 = sp+88, R1 = 0x0219CA20 and R2 = sp+100.
            ctx.R1 = 0x0219CA20;
            ctx.R0 = ctx.R13 + (uint)88;
            ctx.R2 = ctx.R13 + (uint)100;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CBC0, true);
            ctx.R14 = 0x02061627;
            Recomp.PushActiveCall(0x02061626);
            Funcs.FUN_0202CBC0(ctx);                    // bl 0x0202cbc0
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061626)) return;
            L78:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061620, 2, true);
            // Sets R0 = sp+76 and R1 = sp+88 for FUN_02029164. L62 enters at L79 with R1 =
            // 0x0219CA20 instead.
            ctx.R0 = ctx.R13 + (uint)76;
            ctx.R1 = ctx.R13 + (uint)88;
            L79:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061620, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
            ctx.R14 = 0x0206162F;
            Recomp.PushActiveCall(0x0206162E);
            Funcs.FUN_02029164(ctx);                    // blx 0x02029164
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206162E)) return;
            L80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061620, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020616F8);
            ctx.R0 = 0x0219C9EC;
            // Bit 0 of the halfword at 0x0219C9EC + 8 picks the step after FUN_02029164. When set,
            // the word at 0x0219C9AC + 76 is added to the word at sp+80. When clear, FUN_0203BFD8
            // runs with sp+76 and 0x0219CA08.
            ctx.R0 = Loads.Halfword(ctx.R0 + 8);
            ctx.R0 = ctx.R0 << 31;
            uint v201 = ctx.R0 >> 31;
            ctx.N = (int)(v201) < 0;
            ctx.Z = v201 == 0;
            ctx.C = ((ctx.R0 & 0x40000000) != 0);
            ctx.R0 = v201;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061642, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061620, 4, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061640, 1, true);
                ctx.R1 = Loads.Word(ctx.R13 + 80);
                ctx.R0 = Loads.Word(ctx.R6 + 76);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R13 + 80, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206164A, true);
                goto L82;
            }
            L81:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061640, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061700);
            ctx.R1 = 0x0219CA08;
            ctx.R0 = ctx.R13 + (uint)76;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8, true);
            ctx.R14 = 0x0206164B;
            Recomp.PushActiveCall(0x0206164A);
            Funcs.FUN_0203BFD8(ctx);                    // bl 0x0203bfd8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206164A)) return;
            L82:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061640, 7, true);
            // Copies the three words at sp+76 to sp+112 and points R5 at sp+112. L83 thus gets its
            // R1 from sp+112 on every route; L61 sets the same R5.
            ctx.R3 = ctx.R13 + (uint)76;
            uint v202 = ctx.R3;
            uint v203 = v202;
            ctx.R0 = Memory.Read32(v203);
            ctx.R1 = Memory.Read32(v203 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v203, 2, false);
            ctx.R3 = v202 + (uint)8;
            ctx.R2 = ctx.R13 + (uint)112;
            ctx.R5 = ctx.R2;
            uint v204 = ctx.R2;
            uint v205 = v204;
            Memory.Write32(v205, ctx.R0);
            Memory.Write32(v205 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v205, 2, true);
            ctx.R2 = v204 + (uint)8;
            ctx.R0 = Loads.Word(ctx.R3);
            Memory.Write32(ctx.R2, ctx.R0);
            L83:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061640, 4, true);
            // FUN_02029164 again, with R0 = sp+136 and R1 = R5.
            ctx.R0 = ctx.R13 + (uint)136;
            uint v206 = ctx.R5;
            uint v207 = (uint)(0);
            uint v208 = v206 + v207;
            ctx.N = (int)(v208) < 0;
            ctx.Z = v208 == 0;
            ctx.C = (v208 < v206);
            ctx.V = (int)((v206 ^ v208) & (v207 ^ v208)) < 0;
            ctx.R1 = v208;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
            ctx.R14 = 0x02061661;
            Recomp.PushActiveCall(0x02061660);
            Funcs.FUN_02029164(ctx);                    // blx 0x02029164
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061660)) return;
            L84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061660, 11, true);
            // FUN_020BE0C8 takes six arguments. Registers: R0 = 0x0219C9AC, R1 = the word at
            // 0x0219C078 + 100, R2 = the index R4, R3 = sp+136. Stack: sp+0 = sp+184 and sp+4 =
            // 2867.
            ctx.R0 = ctx.R13 + (uint)184;
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061714);
            ctx.R0 = 2867;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020616F4);
            ctx.R1 = 0x0219C078;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 100);
            ctx.R0 = ctx.R6;
            uint v209 = ctx.R4;
            uint v210 = (uint)(0);
            uint v211 = v209 + v210;
            ctx.N = (int)(v211) < 0;
            ctx.Z = v211 == 0;
            ctx.C = (v211 < v209);
            ctx.V = (int)((v209 ^ v211) & (v210 ^ v211)) < 0;
            ctx.R2 = v211;
            ctx.R3 = ctx.R13 + (uint)136;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE0C8, true);
            ctx.R14 = 0x02061677;
            Recomp.PushActiveCall(0x02061676);
            Funcs.FUN_020BE0C8(ctx);                    // bl 0x020be0c8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061676)) return;
            L85:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061660, 2, true);
            uint v212 = ctx.R0;
            ctx.Z = v212 == 0;
            // R0 ends as 1 only when FUN_020BE0C8 returns 0 and FUN_020BE540 (R0 = 0x0219C9AC, R1
            // = sp+136) also returns 0. A nonzero result from either gives 0 at L87.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206168A, true);
                goto L87;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061660, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061680, 1, true);
            uint v213 = ctx.R6;
            uint v214 = (uint)(0);
            uint v215 = v213 + v214;
            ctx.N = (int)(v215) < 0;
            ctx.Z = v215 == 0;
            ctx.C = (v215 < v213);
            ctx.V = (int)((v213 ^ v215) & (v214 ^ v215)) < 0;
            ctx.R0 = v215;
            ctx.R1 = ctx.R13 + (uint)136;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE540, true);
            ctx.R14 = 0x02061683;
            Recomp.PushActiveCall(0x02061682);
            Funcs.FUN_020BE540(ctx);                    // bl 0x020be540
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061682)) return;
            L86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061680, 2, true);
            uint v216 = ctx.R0;
            ctx.Z = v216 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206168A, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061680, 2, true);
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206168C, true);
                goto L88;
            }
            L87:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061680, 1, true);
            ctx.R0 = 0;
            L88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061680, 2, true);
            uint v217 = ctx.R0;
            ctx.Z = v217 == 0;
            // A 1 ends the search early at L90 with R0 still 1; a 0 advances R4.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061698, true);
                goto L90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061680, 1, true);
            ctx.R4 = ctx.R4 + 1;
            L89:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061680, 2, true);
            uint v218 = ctx.R4;
            uint v219 = (uint)(4);
            uint v220 = v218 - v219;
            ctx.N = (int)(v220) < 0;
            ctx.V = (int)((v218 ^ v219) & (v218 ^ v220)) < 0;
            // Continues at L60 while R4 < 4 (signed). At R4 = 4 it falls to L90 with R0 = 0,
            // because only the L87 route reaches here.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061698, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061680, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206156C, true);
                goto L60;
            }
            L90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061680, 2, true);
            uint v221 = ctx.R0;
            uint v222 = (uint)(0);
            uint v223 = v221 - v222;
            ctx.Z = v223 == 0;
            ctx.C = (v221 >= v222);
            ctx.V = (int)((v221 ^ v222) & (v221 ^ v223)) < 0;
            // If no index succeeded (R0 == 0), FUN_0205CEA8 is called with R0 = 0 and R1 = 366
            // before L91.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020616A4, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061680, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020616A0, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061718);
                ctx.R1 = 366;
                uint v224 = (uint)(0);
                ctx.N = (int)(v224) < 0;
                ctx.Z = v224 == 0;
                ctx.R0 = v224;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8, true);
                ctx.R14 = 0x020616A5;
                Recomp.PushActiveCall(0x020616A4);
                Funcs.FUN_0205CEA8(ctx);                    // bl 0x0205cea8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020616A4)) return;
            }
            L91:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020616A0, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206171C);
            ctx.R0 = 0x0219C0F8;
            // Reads the pointer at 0x0219C0F8 + 56 and the word at offset 420 (105 << 2) of what
            // it points to. When that word is 0, the halfword at offset 464 (420 + 44) gets
            // 0xFFFF, the low half of ~0. Either way control goes to L98.
            ctx.R2 = Loads.Word(ctx.R0 + 56);
            ctx.R0 = 105;
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R0);
            uint v225 = ctx.R1;
            uint v226 = (uint)(0);
            uint v227 = v225 - v226;
            ctx.N = (int)(v227) < 0;
            ctx.Z = v227 == 0;
            ctx.C = (v225 >= v226);
            ctx.V = (int)((v225 ^ v226) & (v225 ^ v227)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020616E2, true);
                goto L98;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020616A0, 5, true);
            ctx.R1 = 0;
            ctx.R1 = ~ctx.R1;
            uint v228 = ctx.R0;
            uint v229 = (uint)(44);
            uint v230 = v228 + v229;
            ctx.N = (int)(v230) < 0;
            ctx.Z = v230 == 0;
            ctx.C = (v230 < v228);
            ctx.V = (int)((v228 ^ v230) & (v229 ^ v230)) < 0;
            ctx.R0 = v230;
            Memory.Write16(ctx.R2 + ctx.R0, (ushort)(ctx.R1));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020616E2, true);
            goto L98;
            L92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020616A0, 1, true);
            // Zero-input path: R4 is still 0 from L0 and R5 holds 0x0219F804. R6 = 3 is the index
            // used for step 3 in place of a FUN_0205D68C result.
            ctx.R6 = 3;
            L93:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020616A0, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020616C0, 1, true);
            Recomp.NoteBlock(ctx, 0x020616BE);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020616BE);
            uint v231 = ctx.R4 - 3;
            ctx.Z = v231 == 0;
            // For R4 = 3 the lookup index is R6 (3) directly; for 0, 1 and 2 it is
            // FUN_0205D68C(R4).
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020616C6, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020616C0, 2, true);
                ctx.R1 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020616CE, true);
                goto L96;
            }
            L94:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020616C0, 3, true);
            uint v232 = ctx.R4;
            uint v233 = (uint)(0);
            uint v234 = v232 + v233;
            ctx.N = (int)(v234) < 0;
            ctx.Z = v234 == 0;
            ctx.C = (v234 < v232);
            ctx.V = (int)((v232 ^ v234) & (v233 ^ v234)) < 0;
            ctx.R0 = v234;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D68C, true);
            ctx.R14 = 0x020616CD;
            Recomp.PushActiveCall(0x020616CC);
            Funcs.FUN_0205D68C(ctx);                    // bl 0x0205d68c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020616CC)) return;
            L95:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020616C0, 1, true);
            ctx.R1 = ctx.R0;
            L96:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020616C0, 4, true);
            // Calls FUN_02060EBC with R0 = R4 and R1 = the signed byte at 0x0219F804 plus the
            // chosen index.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R1);
            uint v235 = ctx.R4;
            uint v236 = (uint)(0);
            uint v237 = v235 + v236;
            ctx.N = (int)(v237) < 0;
            ctx.Z = v237 == 0;
            ctx.C = (v237 < v235);
            ctx.V = (int)((v235 ^ v237) & (v236 ^ v237)) < 0;
            ctx.R0 = v237;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060EBC, true);
            ctx.R14 = 0x020616D7;
            Recomp.PushActiveCall(0x020616D6);
            Funcs.FUN_02060EBC(ctx);                    // bl 0x02060ebc
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020616D6)) return;
            L97:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020616C0, 3, true);
            ctx.R4 = ctx.R4 + 1;
            uint v238 = ctx.R4;
            uint v239 = (uint)(4);
            uint v240 = v238 - v239;
            ctx.N = (int)(v240) < 0;
            ctx.C = (v238 >= v239);
            ctx.V = (int)((v238 ^ v239) & (v238 ^ v240)) < 0;
            // Runs for R4 = 0 to 3. Then FUN_02060A7C is called with R0 = 0, and control reaches
            // L98.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020616BE, true);
                goto L93;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020616C0, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020616E0, 1, true);
            uint v241 = (uint)(0);
            ctx.N = (int)(v241) < 0;
            ctx.Z = v241 == 0;
            ctx.R0 = v241;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060A7C, true);
            ctx.R14 = 0x020616E3;
            Recomp.PushActiveCall(0x020616E2);
            Funcs.FUN_02060A7C(ctx);                    // bl 0x02060a7c
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020616E2)) return;
            L98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020616E0, 2, true);
            // Both paths end here. FUN_020617E4 receives whatever R0 the preceding block left.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020617E4, true);
            ctx.R14 = 0x020616E7;
            Recomp.PushActiveCall(0x020616E6);
            Funcs.FUN_020617E4(ctx);                    // bl 0x020617e4
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020616E6)) return;
            L99:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020616E0, 2, true);
            // Drops the 264-byte local area, reloads R3 to R7 and the saved return word from the
            // 24-byte block written at entry, and moves R13 past it.
            ctx.R13 = ctx.R13 + (uint)264;
            uint v242 = ctx.R13;
            uint v243 = v242;
            ctx.R3 = Memory.Read32(v243);
            ctx.R4 = Memory.Read32(v243 + 4);
            ctx.R5 = Memory.Read32(v243 + 8);
            ctx.R6 = Memory.Read32(v243 + 12);
            ctx.R7 = Memory.Read32(v243 + 16);
            uint v244 = Memory.Read32(v243 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v243, 6, false);
            ctx.R13 = v242 + (uint)24;
            Scheduler.Cycles += CPUTiming.JumpCycles(v244, (v244 & 1) != 0);
            // If the popped word with bit 0 cleared equals ReturnAddress, the routine falls
            // through to the CPSR update and returns. Otherwise it is handled as a jump, and
            // targets that are labels here continue at them.
            if ((v244 & ~1u) != ReturnAddress)
            {
                uint target = v244 & ~1u;
                switch (target)
                {
                    case 0x020611E8: goto L0;
                    case 0x020611EC: goto L1;
                    case 0x02061200: goto L3;
                    case 0x02061228: goto L7;
                    case 0x020612AE: goto L14;
                    case 0x020612B8: goto L15;
                    case 0x020612D6: goto L16;
                    case 0x020612D8: goto L17;
                    case 0x02061306: goto L19;
                    case 0x02061320: goto L20;
                    case 0x02061334: goto L21;
                    case 0x02061342: goto L22;
                    case 0x02061352: goto L23;
                    case 0x02061376: goto L24;
                    case 0x02061378: goto L25;
                    case 0x02061390: goto L28;
                    case 0x020613FA: goto L34;
                    case 0x0206140C: goto L37;
                    case 0x0206141E: goto L38;
                    case 0x02061432: goto L39;
                    case 0x02061438: goto L40;
                    case 0x02061440: goto L41;
                    case 0x02061456: goto L43;
                    case 0x0206146C: goto L44;
                    case 0x02061474: goto L45;
                    case 0x02061478: goto L46;
                    case 0x0206147E: goto L47;
                    case 0x02061482: goto L48;
                    case 0x020614A6: goto L49;
                    case 0x02061504: goto L52;
                    case 0x02061508: goto L53;
                    case 0x02061528: goto L56;
                    case 0x02061552: goto L58;
                    case 0x02061554: goto L59;
                    case 0x0206156C: goto L60;
                    case 0x02061598: goto L62;
                    case 0x0206159E: goto L63;
                    case 0x020615C6: goto L65;
                    case 0x020615CA: goto L66;
                    case 0x020615CE: goto L67;
                    case 0x020615D0: goto L68;
                    case 0x020615D4: goto L69;
                    case 0x020615D8: goto L70;
                    case 0x020615DE: goto L71;
                    case 0x020615E4: goto L72;
                    case 0x020615E6: goto L73;
                    case 0x020615E8: goto L74;
                    case 0x020615F4: goto L75;
                    case 0x0206162A: goto L79;
                    case 0x02061642: goto L81;
                    case 0x0206164A: goto L82;
                    case 0x02061658: goto L83;
                    case 0x0206168A: goto L87;
                    case 0x0206168C: goto L88;
                    case 0x02061692: goto L89;
                    case 0x02061698: goto L90;
                    case 0x020616A4: goto L91;
                    case 0x020616BC: goto L92;
                    case 0x020616BE: goto L93;
                    case 0x020616C6: goto L94;
                    case 0x020616CE: goto L96;
                    case 0x020616E2: goto L98;
                }
                // Non-label targets from 0x020611D6 to 0x020611D6 + 1353 raise JumpError. Example:
                // 0x02061300 gives 0x12A, below 1354, so it throws. The unsigned subtraction wraps
                // for the entry address 0x020611D4, giving 0xFFFFFFFE, so that address goes to
                // IndirectJump instead.
                if (target - 0x020611D6u < 1354u)
                {
                    throw Recomp.JumpError("FUN_020611D4", 0x020616E8, v244);
                }
                // Any other target goes through IndirectJump. TailJump then gets the R14 captured
                // just before it and the ReturnAddress taken at entry.
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, v244);
                Recomp.TailJump(ctx, lr, ReturnAddress);
            }
            // Sets the T flag (CPSR bit 5) from bit 0 of the return address. 0xFFFFFFDF clears bit
            // 5, and (the return address & 1) << 5 puts the Thumb bit back. Example: a return
            // address of 0x020616E7 sets T.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (v244 & 1) << 5, 255);
        }
    }
}
