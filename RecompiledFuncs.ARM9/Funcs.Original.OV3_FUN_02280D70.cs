/*
 * Builds a large state block in emulated ARM9 memory and then passes control to OV3_FUN_0228141A.
 * It works by acting on a LibRecomp.RecompContext: ctx holds registers R0–R14 and the N, Z, C and
 * V flags, NTRModern.ARM9.Memory holds the data, and NTRModern.ARM9.Scheduler.Cycles is charged
 * for fetches, loads, stores and branches. Control runs through labelled blocks, with goto and
 * while loops standing for branches. Calls are bracketed by PushActiveCall/PopActiveCall and
 * followed by an unwinding check, and each label L0–L103 has an entry in the resume table at the
 * top. An 856-byte frame at R13 carries values between phases, and R5 holds the main block pointer
 * from the first pair of calls onward.
 */
using System;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its inputs in ctx.R0 and ctx.R1 and does all of its work on ctx. It returns early
        /// only when an unwinding check after a call says this frame is not the one to continue.
        /// Otherwise it ends by calling OV3_FUN_0228141A, with the frame it opened still on the
        /// emulated stack.
        /// </summary>
        public static void OV3_FUN_02280D70(LibRecomp.RecompContext ctx)
        {
            // Records entry at 0x2280D70 before any resume decision is made, so the note is taken
            // on fresh entries and on resumed entries alike.
            LibRecomp.ARM9.Recomp.NoteEntry(0x2280D70);
            // When the runtime has a pending resume, its address is matched against each resume
            // point in turn, and control jumps to the matching label. That skips the prologue that
            // saves registers and opens the frame, so code after the label reads its stack slots
            // through whatever ctx.R13 already holds. If no address matches, execution falls
            // through and starts at the top as a fresh call.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Each address is either the return point of a call, the same value that call
                // passed to PushActiveCall, or the start of a block such as a loop head. For
                // example, 0x2280D88 is where FUN_02024700 returns to, and L0 follows that call.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280D88)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280DA0)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280DB0)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280DBE)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280DC2)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280DCA)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280DD0)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280DEE)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280E10)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280E1C)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280E70)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280E9C)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280EC6)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280EDA)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280EF2)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280EFC)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280F04)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280F2C)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280F38)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280F52)) goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280F58)) goto L20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280F84)) goto L21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280F96)) goto L22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280FA0)) goto L23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280FA6)) goto L24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280FAC)) goto L25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280FBC)) goto L26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280FBE)) goto L27;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280FD2)) goto L28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280FD8)) goto L29;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280FF6)) goto L30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2280FF8)) goto L31;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281010)) goto L32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x228101C)) goto L33;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x228102E)) goto L34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281034)) goto L35;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x228103E)) goto L36;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281058)) goto L37;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x228106C)) goto L38;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281074)) goto L39;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22810DC)) goto L40;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22810DE)) goto L41;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22810F8)) goto L42;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281102)) goto L43;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281124)) goto L44;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x228113E)) goto L45;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281158)) goto L46;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281170)) goto L47;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281178)) goto L48;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281182)) goto L49;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281194)) goto L50;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281196)) goto L51;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22811A2)) goto L52;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22811A4)) goto L53;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22811AE)) goto L54;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22811BC)) goto L55;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22811BE)) goto L56;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22811C6)) goto L57;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22811CA)) goto L58;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22811D6)) goto L59;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22811EA)) goto L60;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22811EC)) goto L61;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22811F2)) goto L62;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281208)) goto L63;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x228120A)) goto L64;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281210)) goto L65;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281216)) goto L66;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281218)) goto L67;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281220)) goto L68;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281232)) goto L69;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x228123C)) goto L70;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281248)) goto L71;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281262)) goto L72;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281298)) goto L73;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22812A2)) goto L74;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22812A4)) goto L75;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22812AC)) goto L76;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22812B4)) goto L77;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22812B8)) goto L78;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22812C8)) goto L79;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22812D2)) goto L80;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22812D4)) goto L81;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22812DA)) goto L82;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22812E2)) goto L83;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22812E6)) goto L84;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22812F4)) goto L85;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22812FE)) goto L86;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281300)) goto L87;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281306)) goto L88;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x228130E)) goto L89;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281312)) goto L90;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281322)) goto L91;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281328)) goto L92;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x228133A)) goto L93;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2281340)) goto L94;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x228134E)) goto L95;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x228135C)) goto L96;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x228136A)) goto L97;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22813A0)) goto L98;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22813DE)) goto L99;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22813E6)) goto L100;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22813F2)) goto L101;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x22813F8)) goto L102;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x228140A)) goto L103;
            }
            // Charges the first block's instruction fetches, split at a 32-byte line boundary: a
            // count of 8 against the line at 0x2280D60 and 4 against the line at 0x2280D80. Each
            // later FetchCycles call follows the same split, naming the aligned line and the count
            // taken from it.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280D60u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280D80u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2280D70);
            // NoteBlock marks the block start. When the accumulated cycle count has reached the
            // scheduler's next event time, pending events are handled before the block runs. The
            // same check opens each loop body below, so long loops still let events through.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2280D70);
            }
            {
            // Pushes R4, R5, R6, R7 and R14 as five consecutive words just below the current stack
            // pointer, lowest register at the lowest address. With R13 = 0x2100000 they land at
            // 0x20FFFEC through 0x20FFFFC. R13 itself is lowered only after the stores.
            uint t2381 = ctx.R13;
            uint t2382 = t2381 - 20u;
            NTRModern.ARM9.Memory.Write32(t2382, ctx.R4);
            NTRModern.ARM9.Memory.Write32(t2382 + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(t2382 + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(t2382 + 12u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(t2382 + 16u, ctx.R14);
            // The five stores form one burst, so the cycle total is reduced by what
            // SequentialSaving reports for five words starting at the lowest address.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t2382, 5, true);
            }
            // Lowers R13 by 20 for the pushed registers and then by 508 and 328 for locals, 856
            // bytes in all. Locals span SP+0 to SP+835, and the saved registers sit at SP+836 to
            // SP+855. This method does not raise R13 again before its final call.
            ctx.R13 = ctx.R13 - 20u;
            ctx.R13 = ctx.R13 - 508u;
            ctx.R13 = ctx.R13 - 328u;
            // The first argument is kept at SP+8 and the second at SP+236. R0 and R1 are reused at
            // once, so later code reloads them: the first is copied into the block at L15, and the
            // second is compared against the word at 0x2282B50+36 at L2 and at L13.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 236u, ctx.R1);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 108u, ctx.R0);
            // Sets up FUN_02024700 with R0 = 0, R1 = 3 and R2 = 0. The inner block models a
            // flag-setting move: N and Z follow the value 0 (N clear, Z set), while C and V keep
            // their old values.
            ctx.R0 = 0u;
            ctx.R1 = 3u;
            {
            uint t2385 = 0u;
            ctx.N = (int)t2385 < 0;
            ctx.Z = t2385 == 0u;
            ctx.R2 = t2385;
            }
            // Each call is charged as a branch to the callee and gets a return address with bit 0
            // set (0x2280D89 for the return point 0x2280D88, the ARM marker for Thumb code).
            // PushActiveCall registers the call so the runtime knows which one is in progress, and
            // PopActiveCall removes it after the callee returns.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2024700u, true);
            ctx.R14 = 0x2280D89;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280D88);
            Funcs.FUN_02024700(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the runtime is unwinding after the call returns, TryResumeAt decides whether this
            // frame should continue at 0x2280D88. If not, the method returns at once and leaves
            // the unwinding to its caller. The same check follows each direct call below, using
            // that call's return point.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280D88u)) return;
L0: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280D80u, 12, true);
            // Charges the cost of reading the word at 0x2281098, while the value that read
            // supplies, 0x22823F8, is placed in R1 directly.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2281098u);
            ctx.R1 = 0x22823F8u;
            ctx.R0 = ctx.R13 + 252u;
            // Copies three bytes, one at a time, from 0x22823F8, 0x22823F9 and 0x22823FA to
            // SP+255, SP+256 and SP+257. R0 = SP+252, three bytes before the copied bytes, and R1
            // = 3 are then passed to FUN_02019D10.
            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R1);
            NTRModern.ARM9.Memory.Write8(ctx.R0 + 3u, (byte)(ctx.R2));
            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 1u);
            NTRModern.ARM9.Memory.Write8(ctx.R0 + 4u, (byte)(ctx.R2));
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 2u);
            NTRModern.ARM9.Memory.Write8(ctx.R0 + 5u, (byte)(ctx.R1));
            ctx.R0 = ctx.R13 + 252u;
            {
            uint t2390 = 3u;
            ctx.N = (int)t2390 < 0;
            ctx.Z = t2390 == 0u;
            ctx.R1 = t2390;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2019D10u, true);
            ctx.R14 = 0x2280DA1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280DA0);
            Funcs.FUN_02019D10(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280DA0u)) return;
L1: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280DA0u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x228109Cu);
            // Reads the word at 0x2282B50+36 and compares it with zero. The compare is modelled in
            // full, so all four flags are set, and the signed test below uses N and V.
            ctx.R1 = 0x2282B50u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 36u);
            {
            uint t2394 = ctx.R0;
            uint t2395 = 0u;
            uint t2396 = t2394 - t2395;
            ctx.N = (int)t2396 < 0;
            ctx.Z = t2396 == 0u;
            ctx.C = t2394 >= t2395;
            ctx.V = (int)((t2394 ^ t2395) & (t2394 ^ t2396)) < 0;
            }
            // N equal to V is the signed greater-or-equal test. A value of 0 or more skips the
            // call; a negative value such as 0xFFFFFFFF takes the else branch.
            if (ctx.N == ctx.V)
            {
                // Only the taken branch is charged as a jump; the else path is charged for the
                // instructions it fetches instead.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280DB0u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280DA0u, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810A0u);
                // For a negative value, calls OV3_FUN_0228217C with R0 = 0x2282AD0 and R1 = the
                // word at 0x2282B50+40. R1 still holds 0x2282B50 from the read above, so the
                // offset load needs no reload of the base.
                ctx.R0 = 0x2282AD0u;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 40u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x228217Cu, true);
                ctx.R14 = 0x2280DB1;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2280DB0);
                Funcs.OV3_FUN_0228217C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280DB0u)) return;
            }
L2: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280DA0u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x228109Cu);
            ctx.R0 = 0x2282B50u;
            // After the optional call, reloads the word at 0x2282B50+36 and compares the saved
            // second argument against it. All four flags come from the subtraction of the word
            // from the argument.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 36u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 236u);
            {
            uint t2408 = ctx.R0;
            uint t2409 = ctx.R1;
            uint t2410 = t2408 - t2409;
            ctx.N = (int)t2410 < 0;
            ctx.Z = t2410 == 0u;
            ctx.C = t2408 >= t2409;
            ctx.V = (int)((t2408 ^ t2409) & (t2408 ^ t2410)) < 0;
            }
            // Z set or N different from V is signed less-or-equal. When the second argument is at
            // most the word, both calls below are skipped and control goes to L4. For example,
            // argument 2 against a word of 5 skips them; argument 6 against 5 runs FUN_02075834
            // with R0 = 6 and R1 = 5 still in place, then OV3_FUN_02282148.
            if (ctx.Z || (ctx.N != ctx.V))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280DC2u, true);
                goto L4;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280DA0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2075834u, true);
            ctx.R14 = 0x2280DBF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280DBE);
            Funcs.FUN_02075834(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280DBEu)) return;
L3: ;
            // OV3_FUN_02282148 is called with whatever registers FUN_02075834 left; no argument is
            // set between the two calls.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280DA0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280DC0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2282148u, true);
            ctx.R14 = 0x2280DC3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280DC2);
            Funcs.OV3_FUN_02282148(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280DC2u)) return;
L4: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280DC0u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810A4u);
            // R4 = 3740 is passed to FUN_02026998 and also kept. It is needed for the header pair
            // written at L6 and for the offset 3740 - 44 = 3696 used at L7.
            ctx.R4 = 3740u;
            {
            uint t2427 = ctx.R4;
            uint t2428 = 0u;
            uint t2429 = t2427 + t2428;
            ctx.N = (int)t2429 < 0;
            ctx.Z = t2429 == 0u;
            ctx.C = t2429 < t2427;
            ctx.V = (int)((t2427 ^ t2429) & (t2428 ^ t2429)) < 0;
            ctx.R0 = t2429;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026998u, true);
            ctx.R14 = 0x2280DCB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280DCA);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280DCAu)) return;
L5: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280DC0u, 3, true);
            {
            // Keeps FUN_02026998's result in R5 and leaves it in R0 as the argument to
            // FUN_02026E04. From here on, R5 is the base address for most of the stores in this
            // method.
            uint t2431 = ctx.R0;
            uint t2432 = 0u;
            uint t2433 = t2431 + t2432;
            ctx.N = (int)t2433 < 0;
            ctx.Z = t2433 == 0u;
            ctx.C = t2433 < t2431;
            ctx.V = (int)((t2431 ^ t2433) & (t2432 ^ t2433)) < 0;
            ctx.R5 = t2433;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026E04u, true);
            ctx.R14 = 0x2280DD1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280DD0);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280DD0u)) return;
L6: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280DC0u, 5, true);
            ctx.R1 = 1u;
            // Writes the pair {3740, 1} to the two words at the address FUN_02026E04 returned in
            // R0. The same pattern repeats later for 76, 420 and 24: call FUN_02026998 with a
            // number, keep its result, call FUN_02026E04, then write {number, 1} at that call's
            // result.
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            {
            uint t2434 = ctx.R5;
            ctx.Z = t2434 == 0u;
            }
            // When FUN_02026998 returned zero, the field setup and table fills from here to L12
            // are skipped.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280EC6u, true);
                goto L12;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280DC0u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280DE0u, 7, true);
            // Zeroes the words at R5+12, R5+4, R5+8, R5+188 and R5+0. R0 is copied from R5 between
            // the stores and then advanced by 188, so FUN_02075834 receives R5+188 as its
            // argument.
            ctx.R1 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 12u, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 4u, ctx.R1);
            ctx.R0 = ctx.R5;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 8u, ctx.R1);
            {
            uint t2436 = ctx.R0;
            uint t2437 = 188u;
            uint t2438 = t2436 + t2437;
            ctx.N = (int)t2438 < 0;
            ctx.Z = t2438 == 0u;
            ctx.C = t2438 < t2436;
            ctx.V = (int)((t2436 ^ t2438) & (t2437 ^ t2438)) < 0;
            ctx.R0 = t2438;
            }
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2075834u, true);
            ctx.R14 = 0x2280DEF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280DEE);
            Funcs.FUN_02075834(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280DEEu)) return;
L7: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280DE0u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280E00u, 5, true);
            // Stores FUN_02075834's result at R5+204, then reads it back and copies it to R5+3696
            // (R4 = 3740 - 44). The copy at R5+3696 is taken before the clamp below, so it keeps
            // the unclamped value.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 204u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 204u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R4 = ctx.R4 - 44u;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + ctx.R4, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 204u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810A8u);
            // Applies an unsigned clamp of R5+204 to 99999999. C set and Z clear is the unsigned
            // higher-than test, so only values strictly above 99999999 are replaced. For example,
            // 123456789 becomes 99999999 at R5+204, while R5+3696 keeps 123456789; 99999999 itself
            // is left alone.
            ctx.R1 = 99999999u;
            {
            uint t2454 = ctx.R0;
            uint t2455 = ctx.R1;
            uint t2456 = t2454 - t2455;
            ctx.Z = t2456 == 0u;
            ctx.C = t2454 >= t2455;
            }
            // The negated test means "not higher": equal or lower values branch past the store.
            if (!((ctx.C && (!ctx.Z))))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280E10u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280E00u, 3, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 204u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            }
L8: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280E00u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810ACu);
            // Sets up a five-entry fill. R6 = 3663 and R1 = 3663 + 19 = 3682 are the byte and
            // halfword base offsets. R2 = 0 - 5 = 0xFFFFFFFB and R3 = R2 + 4 = 0xFFFFFFFF are the
            // fill values, and R0 counts from 0.
            ctx.R6 = 3663u;
            ctx.R0 = 0u;
            ctx.R2 = ctx.R0 - 5u;
            ctx.R1 = ctx.R6;
            ctx.R3 = ctx.R2 + 4u;
            ctx.R1 = ctx.R1 + 19u;
L9: ;
            // For i = 0 to 4, stores the low byte of R2 (0xFB) at R5+3663+2i and the low halfword
            // of R3 (0xFFFF) at R5+3682+2i. The bytes land at 3663, 3665 and so on up to 3671, and
            // the halfwords cover 3682 to 3691. The counter is incremented between the two stores,
            // so both use the index from before the increment.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280E00u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280E20u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2280E1C);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2280E1C);
                }
                ctx.R4 = ctx.R0 << 1;
                ctx.R4 = ctx.R5 + ctx.R4;
                NTRModern.ARM9.Memory.Write8(ctx.R4 + ctx.R6, (byte)(ctx.R2));
                ctx.R0 = ctx.R0 + 1u;
                NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R1, (ushort)(ctx.R3));
                {
                uint t2459 = ctx.R0;
                uint t2460 = 5u;
                uint t2461 = t2459 - t2460;
                ctx.N = (int)t2461 < 0;
                ctx.V = (int)((t2459 ^ t2460) & (t2459 ^ t2461)) < 0;
                // Exits once the incremented counter compared with 5 gives N equal to V (signed
                // greater-or-equal), so exactly five passes run. The branch back is charged only
                // when the loop continues.
                if (ctx.N == ctx.V)
                {
                    break;
                }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280E1Cu, true);
            }
            // Charges the fetches of the straight run after the loop, which spans three 32-byte
            // lines.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280E20u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280E40u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280E60u, 8, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810B0u);
            // Zeroes the five bytes at R5+3673 to R5+3677. It writes 0xFF, the low byte of R3
            // (still 0xFFFFFFFF), to R5+3678 and R5+3679, and zeroes the halfword at R5+3680. Each
            // offset is formed as 3673 plus a small step in R1.
            ctx.R0 = 3673u;
            ctx.R2 = 0u;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + ctx.R0, (byte)(ctx.R2));
            ctx.R1 = ctx.R0 + 1u;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + ctx.R1, (byte)(ctx.R2));
            ctx.R1 = ctx.R0 + 2u;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + ctx.R1, (byte)(ctx.R2));
            ctx.R1 = ctx.R0 + 3u;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + ctx.R1, (byte)(ctx.R2));
            ctx.R1 = ctx.R0 + 4u;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + ctx.R1, (byte)(ctx.R2));
            ctx.R1 = ctx.R0 + 5u;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + ctx.R1, (byte)(ctx.R3));
            ctx.R1 = ctx.R0 + 6u;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + ctx.R1, (byte)(ctx.R3));
            ctx.R1 = ctx.R0 + 7u;
            NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R1, (ushort)(ctx.R2));
            ctx.R1 = ctx.R0;
            ctx.R3 = ctx.R0;
            // Zeroes the bytes at R5+3692 and R5+3693 while computing the base offsets for the
            // next loop. SP+152 is written with 3673 and then overwritten with 3673 - 189 = 3484,
            // and SP+248 with 3673 and then 3673 - 181 = 3492. R7 = 3673 - 185 = 3488 and R0 =
            // 3673 - 177 = 3496. R1 and the loop counter R2 are both 0.
            ctx.R1 = ctx.R1 + 19u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 152u, ctx.R3);
            ctx.R3 = ctx.R3 - 189u;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + ctx.R1, (byte)(ctx.R2));
            ctx.R1 = ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 152u, ctx.R3);
            ctx.R3 = ctx.R0;
            ctx.R7 = ctx.R0;
            ctx.R1 = ctx.R1 + 20u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 248u, ctx.R3);
            ctx.R3 = ctx.R3 - 181u;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + ctx.R1, (byte)(ctx.R2));
            ctx.R1 = ctx.R2;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 248u, ctx.R3);
            ctx.R7 = ctx.R7 - 185u;
            ctx.R0 = ctx.R0 - 177u;
L10: ;
            // Fills eight 16-byte records starting at R5+3484. In record k at R5+3484+16k, the
            // word at +0 gets 688128, the byte at +4 gets 0, the word at +8 gets 622592 and the
            // byte at +12 gets 1.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280E60u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280E80u, 8, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2280E70);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2280E70);
                }
                ctx.R3 = ctx.R2 << 4;
                ctx.R6 = ctx.R5 + ctx.R3;
                // 42 << 14 = 688128 and 38 << 14 = 622592. The two word offsets are reloaded from
                // SP+152 and SP+248 on each pass because R3 and R4 are reused to build these
                // values.
                ctx.R4 = 42u;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 152u);
                ctx.R4 = ctx.R4 << 14;
                NTRModern.ARM9.Memory.Write32(ctx.R6 + ctx.R3, ctx.R4);
                ctx.R4 = 38u;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 248u);
                ctx.R4 = ctx.R4 << 14;
                NTRModern.ARM9.Memory.Write32(ctx.R6 + ctx.R3, ctx.R4);
                NTRModern.ARM9.Memory.Write8(ctx.R6 + ctx.R7, (byte)(ctx.R1));
                ctx.R3 = 1u;
                ctx.R2 = ctx.R2 + 1u;
                NTRModern.ARM9.Memory.Write8(ctx.R6 + ctx.R0, (byte)(ctx.R3));
                {
                uint t2462 = ctx.R2;
                uint t2463 = 8u;
                uint t2464 = t2462 - t2463;
                ctx.N = (int)t2464 < 0;
                ctx.V = (int)((t2462 ^ t2463) & (t2462 ^ t2464)) < 0;
                // Exits after eight passes, when the counter reaches 8, so the last record ends at
                // R5+3611.
                if (ctx.N == ctx.V)
                {
                    break;
                }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280E70u, true);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280E80u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810B4u);
            // Continues the same record layout right after the eighth record. The base is 3612; R6
            // = 3620 gives the word at +8, R7 = 3616 the byte at +4 and R3 = 3624 the byte at +12.
            // R1, zero since before the previous loop, is the counter.
            ctx.R0 = 3612u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810B4u);
            ctx.R6 = 3612u;
            ctx.R3 = ctx.R0;
            ctx.R6 = ctx.R6 + 8u;
            ctx.R7 = ctx.R0 + 4u;
            ctx.R3 = ctx.R3 + 12u;
L11: ;
            // Writes three more records at R5+3612, R5+3628 and R5+3644 with the same values, so
            // eleven records cover R5+3484 to R5+3659. The base 3612 is set again inside the loop
            // because R0 is reused for the values.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280E80u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280EA0u, 14, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2280E9C);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2280E9C);
                }
                ctx.R0 = ctx.R1 << 4;
                ctx.R4 = ctx.R5 + ctx.R0;
                ctx.R2 = 42u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810B4u);
                ctx.R0 = 3612u;
                ctx.R2 = ctx.R2 << 14;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R0, ctx.R2);
                ctx.R0 = 38u;
                ctx.R0 = ctx.R0 << 14;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R6, ctx.R0);
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write8(ctx.R4 + ctx.R7, (byte)(ctx.R0));
                ctx.R0 = 1u;
                ctx.R1 = ctx.R1 + 1u;
                NTRModern.ARM9.Memory.Write8(ctx.R4 + ctx.R3, (byte)(ctx.R0));
                {
                uint t2465 = ctx.R1;
                uint t2466 = 3u;
                uint t2467 = t2465 - t2466;
                ctx.N = (int)t2467 < 0;
                ctx.V = (int)((t2465 ^ t2466) & (t2465 ^ t2467)) < 0;
                // Stops after three passes, when the counter reaches 3.
                if (ctx.N == ctx.V)
                {
                    break;
                }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280E9Cu, true);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280EA0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280EC0u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810B8u);
            // Clears the byte at R5+3662 and the halfword at R5+3660, just past the last record.
            ctx.R1 = 3662u;
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + ctx.R1, (byte)(ctx.R0));
            ctx.R1 = ctx.R1 - 2u;
            NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R1, (ushort)(ctx.R0));
L12: ;
            // Reached both after the fills and directly when R5 is zero. Clears R5+4 again and
            // repeats the check from L1: a negative word at 0x2282B50+36 calls OV3_FUN_0228217C
            // with 0x2282AD0 and the word at +40.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280EC0u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x228109Cu);
            ctx.R1 = 0x2282B50u;
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 4u, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 36u);
            {
            uint t2468 = ctx.R0;
            uint t2469 = 0u;
            uint t2470 = t2468 - t2469;
            ctx.N = (int)t2470 < 0;
            ctx.Z = t2470 == 0u;
            ctx.C = t2468 >= t2469;
            ctx.V = (int)((t2468 ^ t2469) & (t2468 ^ t2470)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280EDAu, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280EC0u, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810A0u);
                ctx.R0 = 0x2282AD0u;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 40u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x228217Cu, true);
                ctx.R14 = 0x2280EDB;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2280EDA);
                Funcs.OV3_FUN_0228217C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280EDAu)) return;
            }
L13: ;
            // Compares the saved second argument with the reloaded word at 0x2282B50+36, setting
            // only N and V.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280EC0u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280EE0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x228109Cu);
            ctx.R0 = 0x2282B50u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 36u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 236u);
            {
            uint t2480 = ctx.R0;
            uint t2481 = ctx.R1;
            uint t2482 = t2480 - t2481;
            ctx.N = (int)t2482 < 0;
            ctx.V = (int)((t2480 ^ t2481) & (t2480 ^ t2482)) < 0;
            }
            // N equal to V (signed greater-or-equal) skips both calls and goes to L15. They
            // therefore run only when the argument is below the word, the opposite side of the
            // test made at L2.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280EFCu, true);
                goto L15;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280EE0u, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810BCu);
            // Calls FUN_0202E128 with R0 = 0x2282AD4, R1 = argument × 82 and R2 = the argument;
            // for argument 3, R1 = 246. R4 keeps 0x2282AD4 so the next call can receive it again.
            // The multiply sets only N and Z.
            ctx.R4 = 0x2282AD4u;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 236u);
            ctx.R1 = 82u;
            {
            uint t2483 = ctx.R4;
            uint t2484 = 0u;
            uint t2485 = t2483 + t2484;
            ctx.C = t2485 < t2483;
            ctx.V = (int)((t2483 ^ t2485) & (t2484 ^ t2485)) < 0;
            ctx.R0 = t2485;
            }
            {
            uint t2486 = ctx.R2 * ctx.R1;
            ctx.R1 = t2486;
            ctx.N = (int)t2486 < 0;
            ctx.Z = t2486 == 0u;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202E128u, true);
            ctx.R14 = 0x2280EF3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280EF2);
            Funcs.FUN_0202E128(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280EF2u)) return;
L14: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280EE0u, 5, true);
            {
            uint t2487 = ctx.R4;
            uint t2488 = 0u;
            uint t2489 = t2487 + t2488;
            ctx.C = t2489 < t2487;
            ctx.V = (int)((t2487 ^ t2489) & (t2488 ^ t2489)) < 0;
            ctx.R0 = t2489;
            }
            // Calls FUN_0202E19C with R0 = 0x2282AD4, R1 = SP+752 and R2 = 82. The loops below
            // read the buffer at SP+752 up to SP+832.
            ctx.R1 = ctx.R13 + 752u;
            {
            uint t2490 = 82u;
            ctx.N = (int)t2490 < 0;
            ctx.Z = t2490 == 0u;
            ctx.R2 = t2490;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202E19Cu, true);
            ctx.R14 = 0x2280EFD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280EFC);
            Funcs.FUN_0202E19C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280EFCu)) return;
L15: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280EE0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280F00u, 2, true);
            // Copies the first argument from SP+8 to R5+24 and points R6 at the buffer at SP+752.
            // R4 = 0 is the counter for the next loop.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            ctx.R6 = ctx.R13 + 752u;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 24u, ctx.R0);
            ctx.R4 = 0u;
L16: ;
            // For i = 0 to 20, widens three buffer bytes to halfwords. Byte SP+768+i goes to
            // R5+48+2i, byte SP+790+i to R5+90+2i, and byte SP+812+i to R5+132+2i. The three
            // 21-entry tables sit back to back at R5+48, R5+90 and R5+132, and L97 reads them
            // again by index. The byte loads zero-extend, so each halfword holds 0 to 255.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280F00u, 14, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280F20u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2280F04);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2280F04);
                }
                ctx.R0 = ctx.R4 << 1;
                ctx.R3 = ctx.R6 + ctx.R4;
                ctx.R2 = ctx.R5 + ctx.R0;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R3 + 16u);
                ctx.R4 = ctx.R4 + 1u;
                NTRModern.ARM9.Memory.Write16(ctx.R2 + 48u, (ushort)(ctx.R0));
                ctx.R0 = ctx.R3;
                ctx.R0 = ctx.R0 + 38u;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                ctx.R0 = ctx.R2;
                ctx.R0 = ctx.R0 + 90u;
                ctx.R3 = ctx.R3 + 60u;
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                ctx.R2 = ctx.R2 + 132u;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R3);
                {
                uint t2491 = ctx.R4;
                uint t2492 = 21u;
                uint t2493 = t2491 - t2492;
                ctx.N = (int)t2493 < 0;
                ctx.V = (int)((t2491 ^ t2492) & (t2491 ^ t2493)) < 0;
                NTRModern.ARM9.Memory.Write16(ctx.R2, (ushort)(ctx.R0));
                // The compare with 21 happens before the last store, which does not touch the
                // flags, so the break still sees the updated counter.
                if (ctx.N == ctx.V)
                {
                    break;
                }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280F04u, true);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280F20u, 2, true);
            // R0 = 0 is both the value stored by the next loop and, because that loop leaves it
            // unchanged, the starting counter of the loop after it.
            ctx.R2 = 0u;
            ctx.R0 = ctx.R2;
L17: ;
            // Zeroes ten halfwords at R5+28 to R5+47, stopping when the counter reaches 10.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280F20u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2280F2C);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2280F2C);
                }
                ctx.R1 = ctx.R2 << 1;
                ctx.R1 = ctx.R5 + ctx.R1;
                ctx.R2 = ctx.R2 + 1u;
                NTRModern.ARM9.Memory.Write16(ctx.R1 + 28u, (ushort)(ctx.R0));
                {
                uint t2494 = ctx.R2;
                uint t2495 = 10u;
                uint t2496 = t2494 - t2495;
                ctx.N = (int)t2496 < 0;
                ctx.V = (int)((t2494 ^ t2495) & (t2494 ^ t2496)) < 0;
                if (ctx.N == ctx.V)
                {
                    break;
                }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280F2Cu, true);
            }
L18: ;
            // Copies the first nine halfwords of the buffer, SP+752 to SP+769, over R5+28 to
            // R5+45. Only the tenth slot at R5+46 keeps the zero from the loop before. The loop
            // stops after nine passes.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280F20u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280F40u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2280F38);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2280F38);
                }
                ctx.R1 = ctx.R0 << 1;
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + ctx.R1);
                ctx.R1 = ctx.R5 + ctx.R1;
                ctx.R0 = ctx.R0 + 1u;
                NTRModern.ARM9.Memory.Write16(ctx.R1 + 28u, (ushort)(ctx.R2));
                {
                uint t2497 = ctx.R0;
                uint t2498 = 9u;
                uint t2499 = t2497 - t2498;
                ctx.N = (int)t2499 < 0;
                ctx.C = t2497 >= t2498;
                ctx.V = (int)((t2497 ^ t2498) & (t2497 ^ t2499)) < 0;
                if (ctx.N == ctx.V)
                {
                    break;
                }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280F38u, true);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280F40u, 6, true);
            // Copies the first argument, just stored at R5+24, to R5+8 as well. It then starts the
            // second object with the number 76 in both R4 and R0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24u);
            ctx.R4 = 76u;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 8u, ctx.R0);
            {
            uint t2500 = 76u;
            ctx.N = (int)t2500 < 0;
            ctx.Z = t2500 == 0u;
            ctx.R0 = t2500;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026998u, true);
            ctx.R14 = 0x2280F53;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280F52);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280F52u)) return;
L19: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280F40u, 3, true);
            {
            uint t2501 = ctx.R0;
            uint t2502 = 0u;
            uint t2503 = t2501 + t2502;
            ctx.N = (int)t2503 < 0;
            ctx.Z = t2503 == 0u;
            ctx.C = t2503 < t2501;
            ctx.V = (int)((t2501 ^ t2503) & (t2502 ^ t2503)) < 0;
            ctx.R6 = t2503;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026E04u, true);
            ctx.R14 = 0x2280F59;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280F58);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280F58u)) return;
L20: ;
            // Stores {76, 1} at the address FUN_02026E04 returned. R6 holds FUN_02026998's result,
            // and a zero there skips the field setup.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280F40u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280F60u, 1, true);
            ctx.R1 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            {
            uint t2504 = ctx.R6;
            ctx.Z = t2504 == 0u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280F84u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280F60u, 15, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280F80u, 2, true);
                // Sets up the object at R6. The words at +4, +8, +12 and +16 are zeroed, bits 0
                // and 1 of the word at +20 are cleared with the rest kept (0x27 becomes 0x24), and
                // +0 gets 0x22825D4. A zero byte goes to +72 and a zero halfword to +74.
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 4u, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 12u, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 8u, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 16u, ctx.R0);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 20u);
                ctx.R1 = 3u;
                ctx.R2 = ctx.R2 & ~ctx.R1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810C0u);
                ctx.R1 = 0x22825D4u;
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 20u, ctx.R2);
                NTRModern.ARM9.Memory.Write32(ctx.R6, ctx.R1);
                ctx.R1 = ctx.R6;
                ctx.R1 = ctx.R1 + 72u;
                NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)(ctx.R0));
                ctx.R1 = ctx.R6;
                ctx.R1 = ctx.R1 + 74u;
                NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)(ctx.R0));
            }
L21: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280F80u, 9, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810C4u);
            // Stores R6 at R5+3700 whether or not it is zero, then calls through a table. The word
            // at R6+0 is read as a table address, and the word 20 bytes into that table is the
            // target; after the setup above, that is the word at 0x22825E8. R0 = R6, R1 = 3 and R2
            // = 3 are passed, and R4 = 3 is kept for the store after the call.
            ctx.R7 = 3700u;
            {
            uint t2507 = ctx.R6;
            uint t2508 = 0u;
            uint t2509 = t2507 + t2508;
            ctx.C = t2509 < t2507;
            ctx.V = (int)((t2507 ^ t2509) & (t2508 ^ t2509)) < 0;
            ctx.R0 = t2509;
            }
            NTRModern.ARM9.Memory.Write32(ctx.R5 + ctx.R7, ctx.R6);
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = 3u;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 20u);
            ctx.R2 = 3u;
            {
            uint t2510 = ctx.R2;
            ctx.N = (int)t2510 < 0;
            ctx.Z = t2510 == 0u;
            ctx.R4 = t2510;
            }
            {
            uint t2511 = ctx.R3;
            ctx.R14 = 0x2280F97;
            // The target is only known at run time, so the branch cost and the mode flag come from
            // the target's own bit 0. LookupFunc maps the address to the C# method that runs.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t2511, (t2511 & 1u) != 0);
            ctx.R14 = 0x2280F97;
            LibRecomp.ARM9.Recomp.LookupFunc(t2511).Invoke(ctx);
            }
            // The unwinding check uses 0x2280F96, the return address set in R14 without its low
            // bit.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280F96u)) return;
L22: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280F80u, 5, true);
            // Reloads the object pointer from R5+3700 and writes R4 = 3 to its word at +16. It
            // then sets R7 = 105 << 2 = 420 as the number for the 33 objects made next, and R4 = 0
            // as their index.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R7);
            ctx.R7 = 105u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 16u, ctx.R4);
            ctx.R4 = 0u;
            ctx.R7 = ctx.R7 << 2;
L23: ;
            // Makes one object per pass for indexes 0 to 32. The number 420 goes through
            // FUN_02026998 and FUN_02026E04 like the earlier ones, and the pair {420, 1} is
            // written at the second call's result.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280FA0u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2280FA0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2280FA0);
            }
            {
            uint t2512 = ctx.R7;
            uint t2513 = 0u;
            uint t2514 = t2512 + t2513;
            ctx.N = (int)t2514 < 0;
            ctx.Z = t2514 == 0u;
            ctx.C = t2514 < t2512;
            ctx.V = (int)((t2512 ^ t2514) & (t2513 ^ t2514)) < 0;
            ctx.R0 = t2514;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026998u, true);
            ctx.R14 = 0x2280FA7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280FA6);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280FA6u)) return;
L24: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280FA0u, 3, true);
            {
            uint t2516 = ctx.R0;
            uint t2517 = 0u;
            uint t2518 = t2516 + t2517;
            ctx.N = (int)t2518 < 0;
            ctx.Z = t2518 == 0u;
            ctx.C = t2518 < t2516;
            ctx.V = (int)((t2516 ^ t2518) & (t2517 ^ t2518)) < 0;
            ctx.R6 = t2518;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026E04u, true);
            ctx.R14 = 0x2280FAD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280FAC);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280FACu)) return;
L25: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280FA0u, 5, true);
            ctx.R1 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            {
            uint t2519 = ctx.R6;
            ctx.Z = t2519 == 0u;
            }
            // A zero result from FUN_02026998 skips FUN_0202F9FC, so 0 is stored in that slot.
            // Otherwise the pointer is passed to FUN_0202F9FC, and the value it returns in R0
            // replaces R6.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280FBEu, true);
                goto L27;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280FA0u, 3, true);
            {
            uint t2520 = ctx.R6;
            uint t2521 = 0u;
            uint t2522 = t2520 + t2521;
            ctx.N = (int)t2522 < 0;
            ctx.Z = t2522 == 0u;
            ctx.C = t2522 < t2520;
            ctx.V = (int)((t2520 ^ t2522) & (t2521 ^ t2522)) < 0;
            ctx.R0 = t2522;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202F9FCu, true);
            ctx.R14 = 0x2280FBD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280FBC);
            Funcs.FUN_0202F9FC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280FBCu)) return;
L26: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280FA0u, 1, true);
            ctx.R6 = ctx.R0;
L27: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280FA0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280FC0u, 5, true);
            // Stores R6 into the 33-word array at SP+620, at offset index × 4; index 32 uses
            // SP+748, the last word.
            ctx.R1 = ctx.R4 << 2;
            ctx.R0 = ctx.R13 + 620u;
            ctx.R4 = ctx.R4 + 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R1, ctx.R6);
            {
            uint t2523 = ctx.R4;
            uint t2524 = 33u;
            uint t2525 = t2523 - t2524;
            ctx.N = (int)t2525 < 0;
            ctx.C = t2523 >= t2524;
            ctx.V = (int)((t2523 ^ t2524) & (t2523 ^ t2525)) < 0;
            }
            // Loops while the new index is below 33 (N different from V, signed less-than). The
            // jump back re-enters at L23 with its event check.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280FA0u, true);
                goto L23;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280FC0u, 4, true);
            // Makes the object for the number 24. Its FUN_02026998 result is kept at SP+96 rather
            // than in a register, and later phases reload it from there.
            ctx.R4 = 24u;
            {
            uint t2526 = 24u;
            ctx.N = (int)t2526 < 0;
            ctx.Z = t2526 == 0u;
            ctx.R0 = t2526;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026998u, true);
            ctx.R14 = 0x2280FD3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280FD2);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280FD2u)) return;
L28: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280FC0u, 3, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 96u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026E04u, true);
            ctx.R14 = 0x2280FD9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2280FD8);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2280FD8u)) return;
L29: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280FC0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280FE0u, 2, true);
            // Writes {24, 1} at FUN_02026E04's result and reloads the SP+96 pointer. When that
            // pointer is not zero, six words are filled: 0x20FA91C at +0, 0x20FA92C at +4, and
            // zero at +8, +12, +16 and +20.
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R4);
            ctx.R1 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 96u);
            {
            uint t2529 = ctx.R0;
            ctx.Z = t2529 == 0u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280FF6u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280FE0u, 9, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810C8u);
                ctx.R1 = 0x20FA91Cu;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810CCu);
                ctx.R1 = 0x20FA92Cu;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                ctx.R1 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 16u, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 12u, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 8u, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 20u, ctx.R1);
            }
L30: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280FE0u, 1, true);
            // R6 becomes the pass index, 0 to 32. It selects both a 32-byte record at 0x2282664
            // and the matching slot of the SP+620 array.
            ctx.R6 = 0u;
L31: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2280FE0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281000u, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2280FF8);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2280FF8);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810D0u);
            // Computes the record address 0x2282664 + 32 × index (index 5 gives 0x2282704) and
            // keeps it at SP+28 for later steps of the pass. R4 keeps 32 × index for the byte test
            // at L35.
            ctx.R0 = 0x2282664u;
            ctx.R4 = ctx.R6 << 5;
            ctx.R0 = ctx.R0 + ctx.R4;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
            ctx.R7 = ctx.R13 + 588u;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            ctx.R7 = ctx.R7 + 2u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810D4u);
            ctx.R1 = 0x228254Cu;
            ctx.R0 = ctx.R7;
            {
            uint t2531 = ctx.R2;
            uint t2532 = 16u;
            uint t2533 = t2531 + t2532;
            ctx.N = (int)t2533 < 0;
            ctx.Z = t2533 == 0u;
            ctx.C = t2533 < t2531;
            ctx.V = (int)((t2531 ^ t2533) & (t2532 ^ t2533)) < 0;
            ctx.R2 = t2533;
            }
            // Calls FUN_0200FBC4 with R0 = SP+590, R1 = 0x228254C and R2 = record + 16.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200FBC4u, true);
            ctx.R14 = 0x2281011;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2281010);
            Funcs.FUN_0200FBC4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2281010u)) return;
L32: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281000u, 6, true);
            // Calls FUN_0202E420 with R0 = SP+590 (the buffer just passed to FUN_0200FBC4), R1 =
            // the object kept at SP+96, and R2 = R3 = 0.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 96u);
            {
            uint t2535 = ctx.R7;
            uint t2536 = 0u;
            uint t2537 = t2535 + t2536;
            ctx.C = t2537 < t2535;
            ctx.V = (int)((t2535 ^ t2537) & (t2536 ^ t2537)) < 0;
            ctx.R0 = t2537;
            }
            ctx.R2 = 0u;
            {
            uint t2538 = 0u;
            ctx.N = (int)t2538 < 0;
            ctx.Z = t2538 == 0u;
            ctx.R3 = t2538;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202E420u, true);
            ctx.R14 = 0x228101D;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x228101C);
            Funcs.FUN_0202E420(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x228101Cu)) return;
L33: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281000u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281020u, 7, true);
            // Keeps FUN_0202E420's result in R7 and stores index × 4 at SP+112 so this pass's slot
            // can be reloaded later. It then calls FUN_0202FB38 with R0 = the slot's pointer from
            // SP+620, R1 = that result and R2 = 0.
            ctx.R7 = ctx.R0;
            ctx.R0 = ctx.R6 << 2;
            ctx.R1 = ctx.R13 + 620u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 112u, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
            {
            uint t2539 = ctx.R7;
            uint t2540 = 0u;
            uint t2541 = t2539 + t2540;
            ctx.C = t2541 < t2539;
            ctx.V = (int)((t2539 ^ t2541) & (t2540 ^ t2541)) < 0;
            ctx.R1 = t2541;
            }
            {
            uint t2542 = 0u;
            ctx.N = (int)t2542 < 0;
            ctx.Z = t2542 == 0u;
            ctx.R2 = t2542;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202FB38u, true);
            ctx.R14 = 0x228102F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x228102E);
            Funcs.FUN_0202FB38(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x228102Eu)) return;
L34: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281020u, 3, true);
            {
            uint t2543 = ctx.R7;
            uint t2544 = 0u;
            uint t2545 = t2543 + t2544;
            ctx.N = (int)t2545 < 0;
            ctx.Z = t2545 == 0u;
            ctx.C = t2545 < t2543;
            ctx.V = (int)((t2543 ^ t2545) & (t2544 ^ t2545)) < 0;
            ctx.R0 = t2545;
            }
            // FUN_0202F410 receives FUN_0202E420's result again, taken from R7.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202F410u, true);
            ctx.R14 = 0x2281035;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2281034);
            Funcs.FUN_0202F410(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2281034u)) return;
L35: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281020u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810D0u);
            // Reads the first byte of this pass's record. R4 still holds 32 × index, set at the
            // top of the pass and carried across the four calls.
            ctx.R0 = 0x2282664u;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R4);
            {
            uint t2546 = ctx.R0;
            ctx.Z = t2546 == 0u;
            }
            // A nonzero byte continues at L36. A zero byte skips everything up to L45, so that
            // record gets only the steps from L45 on.
            if (!(ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x228103Eu, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281020u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x228113Eu, true);
                goto L45;
            }
L36: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281020u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281040u, 12, true);
            // Passes six arguments to FUN_020302FC: R0 = slot pointer + 24, R1 = 0, R2 = 0 and R3
            // = 4096. The last two are the words at SP+0 and SP+4, where the ARM calling
            // convention places a fifth and sixth argument, here 0 and 1. R7 = index × 4 is kept
            // to reload the slot pointer after the call.
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R4 = 1u;
            ctx.R7 = ctx.R6 << 2;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R4);
            ctx.R0 = ctx.R13 + 620u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R7);
            ctx.R1 = 0u;
            {
            uint t2547 = ctx.R0;
            uint t2548 = 24u;
            uint t2549 = t2547 + t2548;
            ctx.V = (int)((t2547 ^ t2549) & (t2548 ^ t2549)) < 0;
            ctx.R0 = t2549;
            }
            ctx.R2 = 0u;
            {
            // The shift sets C from bit 20 of R4, the last bit shifted out by a left shift of 12
            // (mask 1048576). With R4 = 1 it is clear.
            uint t2550 = ctx.R4 << 12;
            ctx.N = (int)t2550 < 0;
            ctx.Z = t2550 == 0u;
            ctx.C = (ctx.R4 & 1048576u) != 0u;
            ctx.R3 = t2550;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20302FCu, true);
            ctx.R14 = 0x2281059;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2281058);
            Funcs.FUN_020302FC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2281058u)) return;
L37: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281040u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281060u, 5, true);
            // Follows the word at slot+148 as a pointer and tests bit 5 (value 32) of the halfword
            // 10 bytes into its target. If the bit is set, the mode in R4 is raised from 1 to 3;
            // if clear, it stays at 1.
            ctx.R0 = ctx.R13 + 620u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R7);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 148u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 10u);
            ctx.R1 = 32u;
            {
            uint t2551 = ctx.R1 & ctx.R2;
            ctx.Z = t2551 == 0u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x228106Cu, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281060u, 1, true);
                ctx.R4 = 3u;
            }
L38: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281060u, 4, true);
            {
            // Calls FUN_02027068 with R0 = the slot pointer still in R0, R1 = the mode (1 or 3)
            // and R2 = 3.
            uint t2552 = ctx.R4;
            uint t2553 = 0u;
            uint t2554 = t2552 + t2553;
            ctx.C = t2554 < t2552;
            ctx.V = (int)((t2552 ^ t2554) & (t2553 ^ t2554)) < 0;
            ctx.R1 = t2554;
            }
            {
            uint t2555 = 3u;
            ctx.N = (int)t2555 < 0;
            ctx.Z = t2555 == 0u;
            ctx.R2 = t2555;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2027068u, true);
            ctx.R14 = 0x2281075;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2281074);
            Funcs.FUN_02027068(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2281074u)) return;
L39: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281060u, 6, true);
            // Loads the record byte at +1 sign-extended and compares it with R0 = 1 - 2 =
            // 0xFFFFFFFF, which is -1. A stored 0xFF matches and enters the block below; any other
            // value jumps to L44.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            ctx.R1 = 1u;
            ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
            ctx.R0 = ctx.R1 - 2u;
            {
            uint t2558 = ctx.R2 - ctx.R0;
            ctx.Z = t2558 == 0u;
            }
            if (!(ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281124u, true);
                goto L44;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281080u, 9, true);
            // For a record byte of -1, R4 becomes slot + 24. The halfword at offset 414 of the
            // structure whose address is at R4+4 (slot+28) is then compared with 1.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 112u);
            ctx.R1 = ctx.R13 + 620u;
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x22810D8u);
            ctx.R0 = 414u;
            ctx.R4 = ctx.R4 + 24u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R0);
            {
            uint t2559 = ctx.R0;
            uint t2560 = 1u;
            uint t2561 = t2559 - t2560;
            ctx.Z = t2561 == 0u;
            ctx.C = t2559 >= t2560;
            }
            // A halfword other than 1 goes to L40 to process the five bits at R4+38. A halfword
            // equal to 1 instead zeroes the word at R4+44 (slot+68) and goes straight to L43
            // without touching R4+38.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22810DCu, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281080u, 3, true);
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 44u, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281102u, true);
                goto L43;
            }
L40: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22810C0u, 1, true);
            // R7 = 0 is the bit index for a five-pass loop over bits 0 to 4 of the signed halfword
            // at R4+38.
            ctx.R7 = 0u;
L41: ;
            // This block is charged one extra cycle on top of its fetches.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x22810C0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x22810E0u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x22810DE);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x22810DE);
            }
            // Builds the mask 1 << R7 using the register-shift rule, which takes the low byte of
            // the shift amount. For R7 = 3 the mask is 8, and a halfword of 0x000A has bit 3 set,
            // so the call below runs for that bit.
            ctx.R0 = 38u;
            ctx.R1 = 1u;
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R1 = LibRecomp.Shifter.LSL(ctx.R1, ctx.R7 & 0xFF);
            {
            uint t2562 = ctx.R0 & ctx.R1;
            ctx.Z = t2562 == 0u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22810F8u, true);
            }
            else
            {
                // For a set bit, calls FUN_0201C300 with R0 = the word at R4+4 plus 164, and R1 =
                // the word at R4+16 + 4 × bit. That is one of five words at R4+16 to R4+35.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22810E0u, 7, true);
                ctx.R1 = ctx.R7 << 2;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
                ctx.R1 = ctx.R4 + ctx.R1;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 16u);
                {
                uint t2563 = ctx.R0;
                uint t2564 = 164u;
                uint t2565 = t2563 + t2564;
                ctx.N = (int)t2565 < 0;
                ctx.Z = t2565 == 0u;
                ctx.C = t2565 < t2563;
                ctx.V = (int)((t2563 ^ t2565) & (t2564 ^ t2565)) < 0;
                ctx.R0 = t2565;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x201C300u, true);
                ctx.R14 = 0x22810F9;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x22810F8);
                Funcs.FUN_0201C300(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22810F8u)) return;
            }
L42: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22810E0u, 3, true);
            // Advances the bit index and loops while it is below 5; C clear after the compare with
            // 5 is the unsigned lower test. After the loop the halfword at R4+38 is cleared, so
            // the bit-0 test at L43 fails on this path.
            ctx.R7 = ctx.R7 + 1u;
            {
            uint t2566 = ctx.R7;
            uint t2567 = 5u;
            ctx.C = t2566 >= t2567;
            }
            if (!(ctx.C))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22810DEu, true);
                goto L41;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22810E0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281100u, 1, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 38u, (ushort)(ctx.R0));
L43: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281100u, 13, true);
            // In the halfword at R4+36, clears bit 0 and then sets bit 3, with a reload between
            // the two stores: 0x0005 becomes 0x0004 and then 0x000C.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 36u);
            ctx.R0 = 1u;
            ctx.R2 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 36u, (ushort)(ctx.R1));
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 36u);
            ctx.R0 = 8u;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 36u, (ushort)(ctx.R0));
            ctx.R0 = 38u;
            // When bit 0 of the signed halfword at R4+38 is set, stores the halfword 1 at offset
            // 412 (103 << 2) of the structure at R4+4. On the path through L42 this halfword has
            // just been cleared, so the store is skipped there.
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
            {
            uint t2569 = ctx.R0 & ctx.R2;
            ctx.Z = t2569 == 0u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281124u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281100u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281120u, 2, true);
                ctx.R0 = 103u;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
                ctx.R0 = ctx.R0 << 2;
                NTRModern.ARM9.Memory.Write16(ctx.R1 + ctx.R0, (ushort)(ctx.R2));
            }
L44: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281120u, 4, true);
            // When the record byte at +2 is zero, sets bit 3 in the word at offset 416 (26 << 4)
            // of the slot's object, reloading the slot pointer through SP+112. A nonzero byte
            // leaves that word unchanged.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 2u);
            {
            uint t2570 = ctx.R0;
            ctx.Z = t2570 == 0u;
            }
            if (!(ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x228113Eu, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281120u, 9, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 112u);
                ctx.R1 = ctx.R13 + 620u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
                ctx.R2 = 26u;
                ctx.R2 = ctx.R2 << 4;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R2);
                ctx.R1 = 8u;
                ctx.R1 = ctx.R1 | ctx.R3;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
            }
L45: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281120u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281140u, 12, true);
            // Reached for each index, including those whose record's first byte is zero. R4
            // becomes slot + 352 (22 << 4). FUN_01FF8764 is called with R0 = that address, R1 = R3
            // = 4096, and R2 = the word read from 0x2281450 at run time.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 112u);
            ctx.R1 = ctx.R13 + 620u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
            ctx.R0 = 22u;
            ctx.R0 = ctx.R0 << 4;
            ctx.R4 = ctx.R1 + ctx.R0;
            ctx.R1 = 1u;
            ctx.R1 = ctx.R1 << 12;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(0x2281450u);
            ctx.R0 = ctx.R4;
            {
            uint t2571 = ctx.R1;
            uint t2572 = 0u;
            uint t2573 = t2571 + t2572;
            ctx.N = (int)t2573 < 0;
            ctx.Z = t2573 == 0u;
            ctx.C = t2573 < t2571;
            ctx.V = (int)((t2571 ^ t2573) & (t2572 ^ t2573)) < 0;
            ctx.R3 = t2573;
            }
            // This call is charged a fixed 2 cycles rather than through JumpCycles.
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 0x2281159;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2281158);
            Funcs.FUN_01FF8764(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2281158u)) return;
L46: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281140u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281160u, 5, true);
            // Indexes a table with a 32-byte stride whose base is read from 0x2281454, and copies
            // its words at +4 and +8 to R4+36 and R4+40. The compare with 27 is made first, and
            // the stores and load before the branch leave Z alone.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(0x2281454u);
            ctx.R0 = ctx.R6 << 5;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4u);
            {
            uint t2575 = ctx.R6 - 27u;
            ctx.Z = t2575 == 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 36u, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 8u);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 40u, ctx.R0);
            }
            // Only for index 27, also copies the word at +12 of the 0x2282664 record, reloaded
            // from SP+28, to R4+44.
            if (!((ctx.Z)))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281170u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281160u, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12u);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 44u, ctx.R0);
            }
L47: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281160u, 3, true);
            // Loops back to L31 while the incremented index is below 33 (N different from V). At
            // 33, control falls through to L48.
            ctx.R6 = ctx.R6 + 1u;
            {
            uint t2576 = ctx.R6;
            uint t2577 = 33u;
            uint t2578 = t2576 - t2577;
            ctx.N = (int)t2578 < 0;
            ctx.V = (int)((t2576 ^ t2577) & (t2576 ^ t2578)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281178u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281160u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280FF8u, true);
                goto L31;
            }
L48: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281160u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281180u, 1, true);
            // Walks a linked list. The first node is the word at +8 of the SP+96 object, and each
            // node's next pointer is at +20. R6 = 2 - 3 = 0xFFFFFFFF is compared with each node's
            // word at +36, and R7 = 2 is the byte offset used at L49. The jump to L56 handles an
            // empty list before any node is read.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 96u);
            ctx.R7 = 2u;
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 8u);
            ctx.R6 = ctx.R7 - 3u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22811BEu, true);
            goto L56;
L49: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281180u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2281182);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2281182);
            }
            // A node whose word at +36 equals 0xFFFFFFFF goes to L53. Other nodes go on to the
            // byte test.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 36u);
            {
            uint t2579 = ctx.R2;
            uint t2580 = ctx.R6;
            uint t2581 = t2579 - t2580;
            ctx.Z = t2581 == 0u;
            ctx.C = t2579 >= t2580;
            ctx.V = (int)((t2579 ^ t2580) & (t2579 ^ t2581)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22811A4u, true);
                goto L53;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281180u, 4, true);
            // Reads the signed byte at +2 of the structure pointed to by the node's word at +28,
            // and turns it into a flag in R0: a zero byte gives 1, any other value gives 0. R0 = 0
            // skips the call and goes to L54.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 28u);
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R7);
            {
            uint t2582 = ctx.R0;
            ctx.Z = t2582 == 0u;
            }
            if (!(ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281194u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281180u, 2, true);
                ctx.R0 = 1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281196u, true);
                goto L51;
            }
L50: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281180u, 1, true);
            ctx.R0 = 0u;
L51: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281180u, 2, true);
            {
            uint t2583 = ctx.R0;
            uint t2584 = 0u;
            uint t2585 = t2583 - t2584;
            ctx.N = (int)t2585 < 0;
            ctx.Z = t2585 == 0u;
            ctx.C = t2583 >= t2584;
            ctx.V = (int)((t2583 ^ t2584) & (t2583 ^ t2585)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22811AEu, true);
                goto L54;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281180u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811A0u, 1, true);
            // With the flag set, calls FUN_02022D44 with R0 = the node's +24 word, R1 = its +28
            // word (still in R1 from the byte test), R2 = its +36 word (still in R2) and R3 = its
            // +40 word.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24u);
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 40u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2022D44u, true);
            ctx.R14 = 0x22811A3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22811A2);
            Funcs.FUN_02022D44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22811A2u)) return;
L52: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811A0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22811AEu, true);
            goto L54;
L53: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811A0u, 5, true);
            // For a +36 word of 0xFFFFFFFF, calls FUN_02022C0C with R0 = the node's +24 word, R1 =
            // its +28 word and R2 = 0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 28u);
            {
            uint t2587 = 0u;
            ctx.N = (int)t2587 < 0;
            ctx.Z = t2587 == 0u;
            ctx.R2 = t2587;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2022C0Cu, true);
            ctx.R14 = 0x22811AF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22811AE);
            Funcs.FUN_02022C0C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22811AEu)) return;
L54: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811A0u, 3, true);
            // On both paths, the node's word at +32 is then checked. When it is not zero,
            // FUN_02022BA8 is called with R0 = the node's +24 word, R1 = that +32 word and R2 = 0.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32u);
            {
            uint t2590 = ctx.R1;
            uint t2591 = 0u;
            uint t2592 = t2590 - t2591;
            ctx.Z = t2592 == 0u;
            ctx.C = t2590 >= t2591;
            ctx.V = (int)((t2590 ^ t2591) & (t2590 ^ t2592)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22811BCu, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811A0u, 4, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24u);
                {
                uint t2593 = 0u;
                ctx.N = (int)t2593 < 0;
                ctx.Z = t2593 == 0u;
                ctx.R2 = t2593;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2022BA8u, true);
                ctx.R14 = 0x22811BD;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x22811BC);
                Funcs.FUN_02022BA8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22811BCu)) return;
            }
L55: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811A0u, 1, true);
            // Moves to the next node through the word at +20; a zero next pointer ends the walk.
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 20u);
L56: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811A0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811C0u, 1, true);
            {
            uint t2594 = ctx.R4;
            ctx.Z = t2594 == 0u;
            }
            if (!(ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281182u, true);
                goto L49;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811C0u, 2, true);
            // R7 = 1 is the value R1 is reset to at L58, so each scan of the list starts with R1 =
            // 1 and any node that fails clears it.
            ctx.R7 = 1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22811CAu, true);
            goto L58;
L57: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811C0u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x22811C6);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x22811C6);
            }
            // FUN_020249A8 is called, and then the list is scanned again from its head. The scan
            // and this call repeat until a scan ends with R1 still 1.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20249A8u, true);
            ctx.R14 = 0x22811CB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22811CA);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22811CAu)) return;
L58: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811C0u, 6, true);
            // Starts the scan at the first node (word +8 of the SP+96 object), with R1 = 1 and the
            // byte offset 2 in both R3 and R6.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 96u);
            ctx.R1 = ctx.R7;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 8u);
            ctx.R3 = 2u;
            ctx.R6 = 2u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281218u, true);
            goto L67;
L59: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811C0u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x22811D6);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x22811D6);
            }
            // Tests the structure at the node's word +28. A null pointer or a nonzero signed byte
            // at its +2 leaves R2 = 1; a zero byte makes R2 0.
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 28u);
            ctx.R1 = 0u;
            ctx.R2 = 1u;
            {
            uint t2595 = ctx.R4;
            ctx.Z = t2595 == 0u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22811F2u, true);
                goto L62;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811E0u, 3, true);
            ctx.R4 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R3);
            {
            uint t2596 = ctx.R4;
            ctx.Z = t2596 == 0u;
            }
            if (!(ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22811EAu, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811E0u, 2, true);
                ctx.R4 = ctx.R2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22811ECu, true);
                goto L61;
            }
L60: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811E0u, 1, true);
            ctx.R4 = ctx.R1;
L61: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811E0u, 2, true);
            {
            uint t2597 = ctx.R4;
            ctx.Z = t2597 == 0u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22811F2u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811E0u, 1, true);
                ctx.R2 = 0u;
            }
L62: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811E0u, 2, true);
            {
            uint t2598 = ctx.R2;
            ctx.Z = t2598 == 0u;
            }
            // R2 = 0 means this node failed, and the jump to L66 leaves R1 at 0 so the scan stops
            // at the next loop test. Otherwise the structure at word +32 gets the same test, and
            // R1 is set to 1 only if it also passes.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281216u, true);
                goto L66;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811E0u, 4, true);
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 32u);
            ctx.R2 = 1u;
            {
            uint t2599 = ctx.R4;
            ctx.Z = t2599 == 0u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281210u, true);
                goto L65;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22811E0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281200u, 2, true);
            ctx.R4 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R6);
            {
            uint t2600 = ctx.R4;
            ctx.Z = t2600 == 0u;
            }
            if (!(ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281208u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281200u, 2, true);
                ctx.R4 = ctx.R2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x228120Au, true);
                goto L64;
            }
L63: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281200u, 1, true);
            ctx.R4 = 0u;
L64: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281200u, 2, true);
            {
            uint t2601 = ctx.R4;
            ctx.Z = t2601 == 0u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281210u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281200u, 1, true);
                ctx.R2 = 0u;
            }
L65: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281200u, 2, true);
            {
            uint t2602 = ctx.R2;
            ctx.Z = t2602 == 0u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281216u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281200u, 1, true);
                ctx.R1 = 1u;
            }
L66: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281200u, 1, true);
            // Advances to the next node. The scan continues while the node is not zero and R1 is
            // not zero. For example, two nodes with null +32 words, whose +28 structures hold 5
            // and 0 at +2, end the scan after the second node with R1 = 0, so FUN_020249A8 runs.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
L67: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281200u, 2, true);
            {
            uint t2603 = ctx.R0;
            ctx.Z = t2603 == 0u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281220u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281200u, 2, true);
                {
                uint t2604 = ctx.R1;
                ctx.Z = t2604 == 0u;
                }
                if (!(ctx.Z))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22811D6u, true);
                    goto L59;
                }
            }
L68: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281220u, 2, true);
            {
            uint t2605 = ctx.R1;
            uint t2606 = 0u;
            uint t2607 = t2605 - t2606;
            ctx.N = (int)t2607 < 0;
            ctx.Z = t2607 == 0u;
            ctx.C = t2605 >= t2606;
            ctx.V = (int)((t2605 ^ t2606) & (t2605 ^ t2607)) < 0;
            }
            // R1 = 0 at the end of a scan goes back to L57 for another call and rescan. An empty
            // list, or a scan in which every node passed, continues below.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22811C6u, true);
                goto L57;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281220u, 7, true);
            // Copies the word at +8 of the structure whose address is read from 0x2281458 into
            // word +72 of the object in array slot 6 (SP+644 = SP+620 + 6 × 4). R6 is the offset
            // read from 0x228145C for the table filled next, and R7 = 0 is passed as R3 on each
            // pass.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(0x2281458u);
            ctx.R4 = 0u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 8u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 644u);
            ctx.R6 = LibRecomp.ARM9.Loads.Word(0x228145Cu);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 72u, ctx.R1);
            ctx.R7 = ctx.R4;
L69: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281220u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2281232);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2281232);
            }
            // For i = 0 to 9, fills the buffer at SP+560 through FUN_0200FBC4, with R1 = the word
            // read from 0x2281460 and R2 = i.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(0x2281460u);
            ctx.R0 = ctx.R13 + 560u;
            {
            uint t2608 = ctx.R4;
            uint t2609 = 0u;
            uint t2610 = t2608 + t2609;
            ctx.N = (int)t2610 < 0;
            ctx.Z = t2610 == 0u;
            ctx.C = t2610 < t2608;
            ctx.V = (int)((t2608 ^ t2610) & (t2609 ^ t2610)) < 0;
            ctx.R2 = t2610;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200FBC4u, true);
            ctx.R14 = 0x228123D;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x228123C);
            Funcs.FUN_0200FBC4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x228123Cu)) return;
L70: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281220u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281240u, 4, true);
            // Passes that buffer to FUN_020234A0 with R0 = the SP+96 object, R1 = SP+560, R2 = 1
            // and R3 = 0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 96u);
            ctx.R1 = ctx.R13 + 560u;
            ctx.R2 = 1u;
            {
            uint t2611 = ctx.R7;
            uint t2612 = 0u;
            uint t2613 = t2611 + t2612;
            ctx.N = (int)t2613 < 0;
            ctx.Z = t2613 == 0u;
            ctx.C = t2613 < t2611;
            ctx.V = (int)((t2611 ^ t2613) & (t2612 ^ t2613)) < 0;
            ctx.R3 = t2613;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20234A0u, true);
            ctx.R14 = 0x2281249;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2281248);
            Funcs.FUN_020234A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2281248u)) return;
L71: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281240u, 6, true);
            // Stores each FUN_020234A0 result in a ten-word table at R5 + (the word from
            // 0x228145C) + 4i, and loops while i is below 10.
            ctx.R1 = ctx.R4 << 2;
            ctx.R1 = ctx.R5 + ctx.R1;
            ctx.R4 = ctx.R4 + 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R6, ctx.R0);
            {
            uint t2615 = ctx.R4;
            uint t2616 = 10u;
            uint t2617 = t2615 - t2616;
            ctx.N = (int)t2617 < 0;
            ctx.V = (int)((t2615 ^ t2616) & (t2615 ^ t2617)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281232u, true);
                goto L69;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281240u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281260u, 1, true);
            // Stores the two offsets used by the next loop. SP+160 gets the word read from
            // 0x2281464 minus 4, and SP+156 gets (38 << 6) - 4 = 2428. Each is 4 bytes before the
            // offset where a computed value is stored later in the pass: the word from 0x2281464,
            // and 2432.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(0x2281464u);
            ctx.R0 = ctx.R0 - 4u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 160u, ctx.R0);
            ctx.R0 = 38u;
            ctx.R0 = ctx.R0 << 6;
            ctx.R0 = ctx.R0 - 4u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 156u, ctx.R0);
L72: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281260u, 15, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281280u, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2281262);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2281262);
            }
            // For each of 21 records of 52 bytes at R5 (record k at R5 + 52k), writes three fixed
            // words: 22 << 14 = 360448 at +244, 2 << 18 = 524288 at the SP+160 offset, and 42 <<
            // 14 = 688128 at +2428.
            ctx.R0 = 52u;
            {
            uint t2618 = ctx.R7 * ctx.R0;
            ctx.R0 = t2618;
            }
            ctx.R6 = ctx.R5 + ctx.R0;
            ctx.R1 = ctx.R6;
            ctx.R0 = 22u;
            ctx.R1 = ctx.R1 + 244u;
            ctx.R0 = ctx.R0 << 14;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            ctx.R1 = 2u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 160u);
            ctx.R1 = ctx.R1 << 18;
            NTRModern.ARM9.Memory.Write32(ctx.R6 + ctx.R0, ctx.R1);
            ctx.R1 = 42u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 156u);
            ctx.R1 = ctx.R1 << 14;
            NTRModern.ARM9.Memory.Write32(ctx.R6 + ctx.R0, ctx.R1);
            // Computes R4 = 144 - 24k, since ~23 is -24: record 0 gives 144, record 6 gives 0 and
            // record 20 gives -336. Its sign selects one of two call sequences, and the selection
            // is repeated three times in the pass.
            ctx.R0 = 23u;
            ctx.R0 = ~ctx.R0;
            ctx.R4 = ctx.R7;
            {
            uint t2619 = ctx.R0 * ctx.R4;
            ctx.R4 = t2619;
            }
            ctx.R4 = ctx.R4 + 144u;
            {
            uint t2620 = ctx.R4;
            uint t2621 = 0u;
            uint t2622 = t2620 - t2621;
            ctx.N = (int)t2622 < 0;
            ctx.Z = t2622 == 0u;
            ctx.V = (int)((t2620 ^ t2621) & (t2620 ^ t2622)) < 0;
            }
            // Z set or N different from V is signed less-or-equal, so an R4 of 0 or below goes to
            // L75.
            if (ctx.Z || (ctx.N != ctx.V))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22812A4u, true);
                goto L75;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281280u, 4, true);
            {
            // For positive R4, passes R4 << 12 to FUN_020182C8 and keeps it at SP+24 so the two
            // later rounds can pass it again. For example, R4 = 144 gives 589824.
            uint t2623 = ctx.R4 << 12;
            ctx.N = (int)t2623 < 0;
            ctx.Z = t2623 == 0u;
            ctx.C = (ctx.R4 & 1048576u) != 0u;
            ctx.R0 = t2623;
            }
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
            // This callee is charged with the mode flag false, while R14 still carries bit 0 set
            // for the return.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20182C8u, false);
            ctx.R14 = 0x2281299;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2281298);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2281298u)) return;
L73: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281280u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812A0u, 1, true);
            {
            // Passes FUN_020182C8's result as R1 and 63 << 24 = 0x3F000000 as R0 to FUN_02018F44.
            // The C flag of this shift comes from bit 8 of 63, which is clear.
            uint t2625 = ctx.R0;
            uint t2626 = 0u;
            uint t2627 = t2625 + t2626;
            ctx.V = (int)((t2625 ^ t2627) & (t2626 ^ t2627)) < 0;
            ctx.R1 = t2627;
            ctx.R0 = 63u;
            uint t2628 = ctx.R0 << 24;
            ctx.N = (int)t2628 < 0;
            ctx.Z = t2628 == 0u;
            ctx.C = (ctx.R0 & 256u) != 0u;
            ctx.R0 = t2628;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2018F44u, false);
            ctx.R14 = 0x22812A3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22812A2);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22812A2u)) return;
L74: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812A0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22812B4u, true);
            goto L77;
L75: ;
            // For R4 of 0 or below, stores R4 << 12 and passes it to FUN_020182C8 in the same way.
            // The result then goes to FUN_02019174 as R0, with 0x3F000000 as R1, the reverse order
            // from the positive path. For example, R4 = -24 gives 0xFFFE8000.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812A0u, 4, true);
            {
            uint t2629 = ctx.R4 << 12;
            ctx.N = (int)t2629 < 0;
            ctx.Z = t2629 == 0u;
            ctx.C = (ctx.R4 & 1048576u) != 0u;
            ctx.R0 = t2629;
            }
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20182C8u, false);
            ctx.R14 = 0x22812AD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22812AC);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22812ACu)) return;
L76: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812A0u, 4, true);
            ctx.R1 = 63u;
            {
            uint t2630 = ctx.R1 << 24;
            ctx.N = (int)t2630 < 0;
            ctx.Z = t2630 == 0u;
            ctx.C = (ctx.R1 & 256u) != 0u;
            ctx.R1 = t2630;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2019174u, false);
            ctx.R14 = 0x22812B5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22812B4);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22812B4u)) return;
L77: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812A0u, 2, true);
            // Both paths join here and pass R0, the previous call's result, to FUN_020189D8.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20189D8u, false);
            ctx.R14 = 0x22812B9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22812B8);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22812B8u)) return;
L78: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812A0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812C0u, 1, true);
            // Stores the first computed value at record +248, right after the fixed word at +244.
            // R4 is then tested again because the calls have replaced the flags.
            ctx.R1 = ctx.R6;
            ctx.R1 = ctx.R1 + 248u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            {
            uint t2631 = ctx.R4;
            uint t2632 = 0u;
            uint t2633 = t2631 - t2632;
            ctx.N = (int)t2633 < 0;
            ctx.Z = t2633 == 0u;
            ctx.C = t2631 >= t2632;
            ctx.V = (int)((t2631 ^ t2632) & (t2631 ^ t2633)) < 0;
            }
            if (ctx.Z || (ctx.N != ctx.V))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22812D4u, true);
                goto L81;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812C0u, 3, true);
            // The second round passes the value saved at SP+24 again, since R0 now holds the
            // stored result.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20182C8u, false);
            ctx.R14 = 0x22812C9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22812C8);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22812C8u)) return;
L79: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812C0u, 5, true);
            {
            uint t2635 = ctx.R0;
            uint t2636 = 0u;
            uint t2637 = t2635 + t2636;
            ctx.V = (int)((t2635 ^ t2637) & (t2636 ^ t2637)) < 0;
            ctx.R1 = t2637;
            ctx.R0 = 63u;
            uint t2638 = ctx.R0 << 24;
            ctx.N = (int)t2638 < 0;
            ctx.Z = t2638 == 0u;
            ctx.C = (ctx.R0 & 256u) != 0u;
            ctx.R0 = t2638;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2018F44u, false);
            ctx.R14 = 0x22812D3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22812D2);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22812D2u)) return;
L80: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812C0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22812E2u, true);
            goto L83;
L81: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812C0u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20182C8u, false);
            ctx.R14 = 0x22812DB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22812DA);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22812DAu)) return;
L82: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812C0u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812E0u, 1, true);
            ctx.R1 = 63u;
            {
            uint t2639 = ctx.R1 << 24;
            ctx.N = (int)t2639 < 0;
            ctx.Z = t2639 == 0u;
            ctx.C = (ctx.R1 & 256u) != 0u;
            ctx.R1 = t2639;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2019174u, false);
            ctx.R14 = 0x22812E3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22812E2);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22812E2u)) return;
L83: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812E0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20189D8u, false);
            ctx.R14 = 0x22812E7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22812E6);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22812E6u)) return;
L84: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812E0u, 4, true);
            // Stores the second computed value at the record offset read from 0x2281464, 4 bytes
            // after the fixed word written through SP+160. The sign test of R4 comes before the
            // store, which leaves the flags alone.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(0x2281464u);
            {
            uint t2640 = ctx.R4;
            uint t2641 = 0u;
            uint t2642 = t2640 - t2641;
            ctx.N = (int)t2642 < 0;
            ctx.Z = t2642 == 0u;
            ctx.C = t2640 >= t2641;
            ctx.V = (int)((t2640 ^ t2641) & (t2640 ^ t2642)) < 0;
            NTRModern.ARM9.Memory.Write32(ctx.R6 + ctx.R1, ctx.R0);
            }
            if (ctx.Z || (ctx.N != ctx.V))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281300u, true);
                goto L87;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812E0u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20182C8u, false);
            ctx.R14 = 0x22812F5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22812F4);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22812F4u)) return;
L85: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812E0u, 5, true);
            {
            uint t2643 = ctx.R0;
            uint t2644 = 0u;
            uint t2645 = t2643 + t2644;
            ctx.V = (int)((t2643 ^ t2645) & (t2644 ^ t2645)) < 0;
            ctx.R1 = t2645;
            ctx.R0 = 63u;
            uint t2646 = ctx.R0 << 24;
            ctx.N = (int)t2646 < 0;
            ctx.Z = t2646 == 0u;
            ctx.C = (ctx.R0 & 256u) != 0u;
            ctx.R0 = t2646;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2018F44u, false);
            ctx.R14 = 0x22812FF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22812FE);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22812FEu)) return;
L86: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22812E0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x228130Eu, true);
            goto L89;
L87: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281300u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20182C8u, false);
            ctx.R14 = 0x2281307;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2281306);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2281306u)) return;
L88: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281300u, 4, true);
            ctx.R1 = 63u;
            {
            uint t2647 = ctx.R1 << 24;
            ctx.N = (int)t2647 < 0;
            ctx.Z = t2647 == 0u;
            ctx.C = (ctx.R1 & 256u) != 0u;
            ctx.R1 = t2647;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2019174u, false);
            ctx.R14 = 0x228130F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x228130E);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x228130Eu)) return;
L89: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281300u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20189D8u, false);
            ctx.R14 = 0x2281313;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2281312);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2281312u)) return;
L90: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281300u, 6, true);
            // Stores the third computed value at record +2432 (38 << 6), after the fixed word at
            // +2428, and loops while the record index is below 21.
            ctx.R1 = 38u;
            ctx.R1 = ctx.R1 << 6;
            ctx.R7 = ctx.R7 + 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R6 + ctx.R1, ctx.R0);
            {
            uint t2648 = ctx.R7;
            uint t2649 = 21u;
            uint t2650 = t2648 - t2649;
            ctx.N = (int)t2650 < 0;
            ctx.V = (int)((t2648 ^ t2649) & (t2648 ^ t2650)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281262u, true);
                goto L72;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281300u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281320u, 1, true);
            // Calls FUN_02034920 three times with R0 = 22 and stores the results at R5+176, R5+180
            // and R5+184. R6 holds 22 so it can be passed again on each pass.
            ctx.R4 = 0u;
            ctx.R6 = 22u;
L91: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281320u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2281322);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2281322);
            }
            {
            uint t2651 = ctx.R6;
            uint t2652 = 0u;
            uint t2653 = t2651 + t2652;
            ctx.N = (int)t2653 < 0;
            ctx.Z = t2653 == 0u;
            ctx.C = t2653 < t2651;
            ctx.V = (int)((t2651 ^ t2653) & (t2652 ^ t2653)) < 0;
            ctx.R0 = t2653;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2034920u, true);
            ctx.R14 = 0x2281329;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2281328);
            Funcs.FUN_02034920(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2281328u)) return;
L92: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281320u, 7, true);
            ctx.R1 = ctx.R4 << 2;
            ctx.R1 = ctx.R5 + ctx.R1;
            ctx.R1 = ctx.R1 + 176u;
            ctx.R4 = ctx.R4 + 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            {
            uint t2655 = ctx.R4;
            uint t2656 = 3u;
            uint t2657 = t2655 - t2656;
            ctx.N = (int)t2657 < 0;
            ctx.V = (int)((t2655 ^ t2656) & (t2655 ^ t2657)) < 0;
            }
            // Stops after three passes, once the counter reaches 3.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281322u, true);
                goto L91;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281320u, 2, true);
            // Starts a loop over i = 0 to 20 that fills three words of each 52-byte record from
            // the halfword tables at R5+48, R5+90 and R5+132. Both the record index and the table
            // indexes are rotated by i.
            ctx.R1 = 0u;
            ctx.R7 = 3u;
L93: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281320u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x228133A);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x228133A);
            }
            {
            // The record index is 3 - i, with 21 added when negative: i = 0 gives 3, i = 3 gives
            // 0, and i = 5 gives -2 + 21 = 19.
            uint t2659 = ctx.R7 - ctx.R1;
            ctx.N = (int)t2659 < 0;
            ctx.R0 = t2659;
            }
            if (!(ctx.N))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2281340u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281320u, 1, true);
                ctx.R0 = ctx.R0 + 21u;
            }
L94: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281340u, 6, true);
            // The index into the R5+48 table is the word at R5+176 plus i, with 21 subtracted once
            // when the sum is above 20; for example, 18 + 5 = 23 becomes 2. This keeps the index
            // in 0 to 20 as long as the sum is in 0 to 41.
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 176u;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
            ctx.R2 = ctx.R2 + ctx.R1;
            {
            uint t2660 = ctx.R2;
            uint t2661 = 20u;
            uint t2662 = t2660 - t2661;
            ctx.N = (int)t2662 < 0;
            ctx.Z = t2662 == 0u;
            ctx.V = (int)((t2660 ^ t2661) & (t2660 ^ t2662)) < 0;
            }
            if (ctx.Z || (ctx.N != ctx.V))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x228134Eu, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281340u, 1, true);
                ctx.R2 = ctx.R2 - 21u;
            }
L95: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281340u, 6, true);
            // Applies the same wrap to the R5+90 table index, using the word at R5+180 and holding
            // the result in R6.
            ctx.R3 = ctx.R5;
            ctx.R3 = ctx.R3 + 180u;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3);
            ctx.R6 = ctx.R3 + ctx.R1;
            {
            uint t2663 = ctx.R6;
            uint t2664 = 20u;
            uint t2665 = t2663 - t2664;
            ctx.N = (int)t2665 < 0;
            ctx.Z = t2665 == 0u;
            ctx.V = (int)((t2663 ^ t2664) & (t2663 ^ t2665)) < 0;
            }
            if (ctx.Z || (ctx.N != ctx.V))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x228135Cu, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281340u, 1, true);
                ctx.R6 = ctx.R6 - 21u;
            }
L96: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281340u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281360u, 4, true);
            // Applies the same wrap to the R5+132 table index, using the word at R5+184 and
            // holding the result in R3.
            ctx.R3 = ctx.R5;
            ctx.R3 = ctx.R3 + 184u;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3);
            ctx.R3 = ctx.R3 + ctx.R1;
            {
            uint t2666 = ctx.R3;
            uint t2667 = 20u;
            uint t2668 = t2666 - t2667;
            ctx.N = (int)t2668 < 0;
            ctx.Z = t2668 == 0u;
            ctx.V = (int)((t2666 ^ t2667) & (t2666 ^ t2668)) < 0;
            }
            if (ctx.Z || (ctx.N != ctx.V))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x228136Au, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281360u, 1, true);
                ctx.R3 = ctx.R3 - 21u;
            }
L97: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281360u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281380u, 13, true);
            // Copies one signed halfword from each table into the chosen record. From R5+48 + 2 ×
            // index it goes to record +256 (48 + 208); from R5+90 + 2 × index to the offset read
            // from 0x2281468; from R5+132 + 2 × index to the offset read from 0x228146C. For
            // example, i = 0 with R5+176 holding 5 puts the halfword at R5+58 into record 3 at
            // R5+412.
            ctx.R4 = 52u;
            {
            uint t2669 = ctx.R0 * ctx.R4;
            ctx.R4 = t2669;
            }
            ctx.R2 = ctx.R2 << 1;
            ctx.R0 = ctx.R5 + ctx.R4;
            ctx.R4 = ctx.R5 + ctx.R2;
            ctx.R2 = 48u;
            ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R2);
            ctx.R2 = ctx.R2 + 208u;
            ctx.R1 = ctx.R1 + 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R4);
            ctx.R2 = ctx.R6 << 1;
            ctx.R4 = ctx.R5 + ctx.R2;
            ctx.R2 = 90u;
            ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R2);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(0x2281468u);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R4);
            ctx.R2 = ctx.R3 << 1;
            ctx.R3 = ctx.R5 + ctx.R2;
            ctx.R2 = 132u;
            ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R3 + ctx.R2);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(0x228146Cu);
            {
            uint t2670 = ctx.R1;
            uint t2671 = 21u;
            uint t2672 = t2670 - t2671;
            ctx.N = (int)t2672 < 0;
            ctx.V = (int)((t2670 ^ t2671) & (t2670 ^ t2672)) < 0;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R3);
            }
            // Loops while i is below 21. The compare is made before the last store, which leaves
            // the flags alone.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x228133Au, true);
                goto L93;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281380u, 3, true);
            {
            // Calls OV3_FUN_02280330 with R0 = R5.
            uint t2673 = ctx.R5;
            uint t2674 = 0u;
            uint t2675 = t2673 + t2674;
            ctx.N = (int)t2675 < 0;
            ctx.Z = t2675 == 0u;
            ctx.C = t2675 < t2673;
            ctx.V = (int)((t2673 ^ t2675) & (t2674 ^ t2675)) < 0;
            ctx.R0 = t2675;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280330u, true);
            ctx.R14 = 0x22813A1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22813A0);
            Funcs.OV3_FUN_02280330(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22813A0u)) return;
L98: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22813A0u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x22813C0u, 15, true);
            // Sets the words at R5+184, R5+180 and R5+176 all to 3, passed along by store and
            // reload: 3 goes to +184, +184 is read and stored to +180, and +180 is read and stored
            // to +176.
            ctx.R0 = ctx.R5;
            ctx.R1 = 3u;
            ctx.R0 = ctx.R0 + 184u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 184u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 180u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 180u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 176u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            // Sets bit 3 in the word at offset 416 of the objects in array slots 6 (SP+644) and 5
            // (SP+640). R0 = 8 first serves as the mask and then receives the second ORed value.
            ctx.R1 = 26u;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 644u);
            ctx.R1 = ctx.R1 << 4;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R1);
            ctx.R0 = 8u;
            ctx.R2 = ctx.R2 | ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R3 + ctx.R1, ctx.R2);
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 640u);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R1);
            ctx.R0 = ctx.R0 | ctx.R2;
            NTRModern.ARM9.Memory.Write32(ctx.R3 + ctx.R1, ctx.R0);
            {
            // Calls OV3_FUN_02280CBC with R0 = R5 and R1 = 0.
            uint t2676 = ctx.R5;
            uint t2677 = 0u;
            uint t2678 = t2676 + t2677;
            ctx.C = t2678 < t2676;
            ctx.V = (int)((t2676 ^ t2678) & (t2677 ^ t2678)) < 0;
            ctx.R0 = t2678;
            }
            {
            uint t2679 = 0u;
            ctx.N = (int)t2679 < 0;
            ctx.Z = t2679 == 0u;
            ctx.R1 = t2679;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2280CBCu, true);
            ctx.R14 = 0x22813DF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22813DE);
            Funcs.OV3_FUN_02280CBC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22813DEu)) return;
L99: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22813C0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x22813E0u, 3, true);
            // Calls FUN_02024758 with R0 = 15 and R1 = 3.
            ctx.R0 = 15u;
            {
            uint t2680 = 3u;
            ctx.N = (int)t2680 < 0;
            ctx.Z = t2680 == 0u;
            ctx.R1 = t2680;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2024758u, true);
            ctx.R14 = 0x22813E7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22813E6);
            Funcs.FUN_02024758(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22813E6u)) return;
L100: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22813E0u, 6, true);
            // Calls FUN_020CCCA0 with R0 = 32, R1 = 8, R2 = 1 and R3 = 16.
            ctx.R0 = 32u;
            ctx.R1 = 8u;
            ctx.R2 = 1u;
            {
            uint t2681 = 16u;
            ctx.N = (int)t2681 < 0;
            ctx.Z = t2681 == 0u;
            ctx.R3 = t2681;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20CCCA0u, true);
            ctx.R14 = 0x22813F3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x22813F2);
            Funcs.FUN_020CCCA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x22813F2u)) return;
L101: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x22813E0u, 3, true);
            // Starts a 60-byte copy from the address read from 0x2281470 to SP+296: seven two-word
            // passes move 56 bytes, and one more word follows the loop. R2 counts down from 7.
            ctx.R4 = LibRecomp.ARM9.Loads.Word(0x2281470u);
            ctx.R3 = ctx.R13 + 296u;
            ctx.R2 = 7u;
L102: ;
            while (true)
            {
                // The loop block is charged one extra cycle on top of its fetches.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x22813E0u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x22813F8);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x22813F8);
                }
                {
                uint t2682 = ctx.R4;
                uint t2683 = t2682;
                // Each pass loads two words and stores two words, and each pair is a sequential
                // burst whose charge SequentialSaving reduces. Source and destination advance 8
                // bytes, and the loop stops when the decremented count reaches zero.
                ctx.R0 = NTRModern.ARM9.Memory.Read32(t2683);
                ctx.R1 = NTRModern.ARM9.Memory.Read32(t2683 + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t2683, 2, false);
                ctx.R4 = t2682 + 8u;
                uint t2684 = ctx.R3;
                uint t2685 = t2684;
                NTRModern.ARM9.Memory.Write32(t2685, ctx.R0);
                NTRModern.ARM9.Memory.Write32(t2685 + 4u, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t2685, 2, true);
                ctx.R3 = t2684 + 8u;
                uint t2686 = ctx.R2 - 1u;
                ctx.Z = t2686 == 0u;
                ctx.R2 = t2686;
                if (ctx.Z)
                {
                    break;
                }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x22813F8u, true);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281400u, 5, true);
            // Copies the fifteenth word. It then sets up a 36-byte copy from the address read from
            // 0x2281474 to SP+260: four two-word passes and one trailing word, filling SP+260 to
            // SP+295 just below the 60 bytes at SP+296.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            ctx.R4 = LibRecomp.ARM9.Loads.Word(0x2281474u);
            NTRModern.ARM9.Memory.Write32(ctx.R3, ctx.R0);
            ctx.R3 = ctx.R13 + 260u;
            ctx.R2 = 4u;
L103: ;
            // This copy loop has a count of 4. Its decrement is modelled as a full subtract that
            // sets all four flags, but only Z decides the exit.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281400u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x228140A);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x228140A);
                }
                {
                uint t2687 = ctx.R4;
                uint t2688 = t2687;
                ctx.R0 = NTRModern.ARM9.Memory.Read32(t2688);
                ctx.R1 = NTRModern.ARM9.Memory.Read32(t2688 + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t2688, 2, false);
                ctx.R4 = t2687 + 8u;
                uint t2689 = ctx.R3;
                uint t2690 = t2689;
                NTRModern.ARM9.Memory.Write32(t2690, ctx.R0);
                NTRModern.ARM9.Memory.Write32(t2690 + 4u, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t2690, 2, true);
                ctx.R3 = t2689 + 8u;
                uint t2691 = ctx.R2;
                uint t2692 = 1u;
                uint t2693 = t2691 - t2692;
                ctx.N = (int)t2693 < 0;
                ctx.Z = t2693 == 0u;
                ctx.C = t2691 >= t2692;
                ctx.V = (int)((t2691 ^ t2692) & (t2691 ^ t2693)) < 0;
                ctx.R2 = t2693;
                if (ctx.Z)
                {
                    break;
                }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x228140Au, true);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2281400u, 4, true);
            // Stores the trailing word at SP+292 and then calls OV3_FUN_02282084. At that point R3
            // still holds SP+292 and R0 holds the last copied word.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R3, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2282084u, true);
            ctx.R14 = 0x228141B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x228141A);
            Funcs.OV3_FUN_02282084(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x228141Au)) return;
            // Continues in OV3_FUN_0228141A with ctx as it stands. R13 is still 856 bytes below
            // its value on entry, and the saved R4–R7 and R14 are still in the frame, since this
            // method never restores them.
            Funcs.OV3_FUN_0228141A(ctx);
        }
    }
}
