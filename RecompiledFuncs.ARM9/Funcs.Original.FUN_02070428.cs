/*
 * Runs one ARM routine on the register context ctx, reading and writing emulated memory through
 * NTRModern.ARM9.Memory and charging each counted fetch, branch and register transfer to
 * NTRModern.ARM9.Scheduler.Cycles. With an object pointer in R0 (kept in R5), it walks the
 * 420-byte elements counted by the word that R5+40 points to, builds a pointer table at R5+52,
 * fixes up 80-byte records, scans entry chains, then waits for bit 1 of the word at R5+28 before
 * calling a function pointer for each element. Labels L0..L71 mark resumable addresses; the entry
 * resume chain and TryResumeAt after every call let an unwind re-enter at the call it left.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// ctx carries the ARM registers and flags. On entry R0 is the object pointer kept in R5
        /// for the whole method. R1 is saved at SP+8 and later decides bit 1 of the word at R5+28.
        /// R2 is kept in R7 and passed as R1 to both FUN_0202D55C calls. The method leaves its
        /// results in memory and in the restored R4..R7; R0..R3 hold whatever the last callee left
        /// in them.
        /// </summary>
        public static void FUN_02070428(LibRecomp.RecompContext ctx)
        {
            // Besides being reported to NoteEntry, this value sets the first FetchCycles base:
            // rounded down to a multiple of 32 it gives 34014240, and the later bases rise from
            // there in steps of 32.
            const uint entryAddress = 34014248u;
            LibRecomp.ARM9.Recomp.NoteEntry(entryAddress);
            // The caller's return address with bit 0 cleared. At exit a popped target equal to
            // this value returns through ret instead of going through the label switch or
            // IndirectJump, and TailJump is also handed this value.
            var returnOverride = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, the chain below offers each resumable address in turn and
            // jumps to the label of the first one TakePendingResume accepts. Each address is
            // either a call site in this method, whose label continues right after that call, or a
            // branch target inside it. If none is accepted, execution falls through and starts
            // from the top as a fresh call.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014274u))
                    goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014288u))
                    goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014290u))
                    goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014298u))
                    goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014318u))
                    goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014326u))
                    goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014340u))
                    goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014346u))
                    goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014358u))
                    goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014370u))
                    goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014376u))
                    goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014382u))
                    goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014402u))
                    goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014410u))
                    goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014416u))
                    goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014426u))
                    goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014440u))
                    goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014448u))
                    goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014458u))
                    goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014466u))
                    goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014486u))
                    goto L20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014526u))
                    goto L21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014560u))
                    goto L22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014566u))
                    goto L23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014584u))
                    goto L24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014586u))
                    goto L25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014602u))
                    goto L26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014604u))
                    goto L27;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014642u))
                    goto L28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014654u))
                    goto L29;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014662u))
                    goto L30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014668u))
                    goto L31;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014670u))
                    goto L32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014674u))
                    goto L33;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014688u))
                    goto L34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014694u))
                    goto L35;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014714u))
                    goto L36;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014756u))
                    goto L37;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014762u))
                    goto L38;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014764u))
                    goto L39;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014778u))
                    goto L40;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014780u))
                    goto L41;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014784u))
                    goto L42;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014790u))
                    goto L43;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014800u))
                    goto L44;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014802u))
                    goto L45;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014810u))
                    goto L46;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014822u))
                    goto L47;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014842u))
                    goto L48;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014848u))
                    goto L49;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014854u))
                    goto L50;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014856u))
                    goto L51;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014870u))
                    goto L52;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014872u))
                    goto L53;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014886u))
                    goto L54;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014916u))
                    goto L55;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014918u))
                    goto L56;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014926u))
                    goto L57;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014950u))
                    goto L58;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014966u))
                    goto L59;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014968u))
                    goto L60;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014980u))
                    goto L61;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34014988u))
                    goto L62;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34015006u))
                    goto L63;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34015008u))
                    goto L64;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34015014u))
                    goto L65;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34015018u))
                    goto L66;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34015038u))
                    goto L67;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34015046u))
                    goto L68;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34015064u))
                    goto L69;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34015066u))
                    goto L70;
                // The last address in the chain is the final FUN_0202988C call, so a resume there
                // goes straight to the epilogue at L71.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34015080u))
                    goto L71;
            }
            // Charges the 9 instruction fetches of the entry block; the second FetchCycles
            // argument is the count of fetches charged against that base.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014240u, 9, true);
            // NoteBlock records the block start, and pending scheduler events run only once Cycles
            // has reached NextEvent. This pair appears at the entry and at the head of each loop,
            // so a long loop still lets events run between iterations.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34014248u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34014248u);
            // Pushes R4..R7 and the link register: five words stored upward from SP-20, so R4 sits
            // lowest and the return address at SP-4, the layout the pop at L71 reads back.
            uint t_00 = ctx.R13;
            uint u_00 = t_00 - 20u;
            NTRModern.ARM9.Memory.Write32(u_00, ctx.R4);
            NTRModern.ARM9.Memory.Write32(u_00 + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(u_00 + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(u_00 + 12u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(u_00 + 16u, ctx.R14);
            // The five-register store is timed as one sequential transfer and its saving is
            // subtracted from Cycles; the pop at exit does the same with the same count of 5.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(u_00, 5, true);
            // The frame is 20 bytes of saved registers plus 420 bytes of locals. SP+0 and SP+4 are
            // zeroed before each FUN_0202D55C call, SP+8 holds the incoming R1, SP+12 to SP+32
            // hold loop state for the table pass, and SP+36, SP+100 and SP+260 are buffers handed
            // to the FUN_0202D/E calls, spaced 64, 160 and 160 bytes apart.
            ctx.R13 = t_00 - 20u;
            ctx.R13 = ctx.R13 - 420u;
            ctx.R5 = ctx.R0;
            // Bit 2 of the word at R5+28 selects the first loop: shifting left 29 moves bit 2 to
            // bit 31 and shifting right 31 brings it down to bit 0. A word of 0xC has bit 2 set
            // and runs the loop; a word of 0x8 has it clear and jumps to L3.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28u);
            // The incoming R1 is saved here and read back only after both chain scans, where it
            // chooses the new bit 1 of the word at R5+28.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R1);
            ctx.R0 = ctx.R0 << 29;
            // R7 keeps the incoming R2 until the second FUN_0202D55C setup; from L15 on R7 is
            // reused for other values.
            ctx.R7 = ctx.R2;
            uint result_02070444 = ctx.R0 >> 31;
            ctx.Z = result_02070444 == 0u;
            ctx.R0 = result_02070444;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014298u, true);
                goto L3;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014240u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014272u, 1, true);
            // 105 shifted left by 2 is 420, the stride between array elements; R6 holds it for the
            // multiply in L0 and R4 is the element index starting at 0.
            ctx.R6 = 105u;
            ctx.R4 = 0u;
            ctx.R6 = ctx.R6 << 2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014290u, true);
            // Entering at the loop test means a count of 0 runs the body no times.
            goto L2;
        L0:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014272u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34014274u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34014274u);
            // Builds the address of element R4: R1 held the array header pointer loaded at L2, so
            // R1+4 is element 0 and adding R4*420 selects element R4. For index 2 and header H the
            // address is H+4+840 = H+844.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R1 + 4u;
            uint result_0207046c = ctx.R6 * ctx.R0;
            ctx.R0 = result_0207046c;
            uint t_0207046f = ctx.R1;
            uint u_0207046f = ctx.R0;
            uint result_02070470 = t_0207046f + u_0207046f;
            ctx.C = result_02070470 < t_0207046f;
            ctx.V = (int)((t_0207046f ^ result_02070470) & (u_0207046f ^ result_02070470)) < 0;
            ctx.R0 = result_02070470;
            // R1 = 1 is the second argument to FUN_0202FCB4; N and Z are set as the flag-setting
            // move sets them.
            uint result_02070474 = 1u;
            ctx.N = (int)result_02070474 < 0;
            ctx.Z = result_02070474 == 0u;
            ctx.R1 = result_02070474;
            // Pattern used at every direct call: JumpCycles charges the branch, R14 gets the
            // call-site address plus one so bit 0 marks a Thumb return, and
            // PushActiveCall/PopActiveCall bracket the callee with its call site. Afterwards an
            // unwind in progress either stops here, when TryResumeAt accepts this site and
            // execution continues at the next label, or makes this method return at once.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33750196u, true);
            ctx.R14 = 34014289u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014288u);
            Funcs.FUN_0202FCB4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014288u))
                return;
        L1:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014272u, 1, true);
            // Advances to the next element and falls into the loop test.
            ctx.R4 = ctx.R4 + 1u;
        L2:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014272u, 4, true);
            // The header pointer at R5+40 and its first word, the element count, are reloaded on
            // every iteration, so a callee that changes either one changes the loop bound.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            uint t_02070484 = ctx.R4;
            uint u_02070484 = ctx.R0;
            // Unsigned compare: the body runs while R4 < count; once R4 reaches the count, control
            // falls to L3.
            ctx.C = t_02070484 >= u_02070484;
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014274u, true);
                goto L0;
            }
        L3:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014272u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014304u, 7, true);
            // Sets up FUN_0202D55C: R0 points to the SP+36 buffer, R1 is the incoming R2, R2 is a
            // constant, R3 is 0, and the stack words at SP+0 and SP+4 are set to 0 as the fifth
            // and sixth arguments. R6 keeps SP+36 for the calls that follow.
            ctx.R4 = 0u;
            ctx.R6 = ctx.R13 + 36u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34015084u);
            // The constant sits in a literal word in memory, so ReadWordCycles charges that load
            // even though the value is written directly into R2.
            ctx.R2 = 34611218u;
            ctx.R0 = ctx.R6;
            uint t_020704a3 = ctx.R7;
            uint u_020704a3 = 0u;
            uint result_020704a4 = t_020704a3 + u_020704a3;
            ctx.C = result_020704a4 < t_020704a3;
            ctx.V = (int)((t_020704a3 ^ result_020704a4) & (u_020704a3 ^ result_020704a4)) < 0;
            ctx.R1 = result_020704a4;
            uint result_020704a8 = 0u;
            ctx.N = (int)result_020704a8 < 0;
            ctx.Z = result_020704a8 == 0u;
            ctx.R3 = result_020704a8;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33740124u, true);
            ctx.R14 = 34014319u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014318u);
            // FUN_0202D55C's return value is not used; FUN_0202D504 below is called next with the
            // same buffer.
            Funcs.FUN_0202D55C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014318u))
                return;
        L4:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014304u, 4, true);
            // FUN_0202D504 gets the SP+36 buffer and R1 = 0; its R0 result decides at L5 whether
            // the SP+260 sequence runs.
            uint t_020704ba = ctx.R6;
            uint u_020704ba = 0u;
            uint result_020704bb = t_020704ba + u_020704ba;
            ctx.C = result_020704bb < t_020704ba;
            ctx.V = (int)((t_020704ba ^ result_020704bb) & (u_020704ba ^ result_020704bb)) < 0;
            ctx.R0 = result_020704bb;
            uint result_020704bc = 0u;
            ctx.N = (int)result_020704bc < 0;
            ctx.Z = result_020704bc == 0u;
            ctx.R1 = result_020704bc;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33740036u, true);
            ctx.R14 = 34014327u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014326u);
            Funcs.FUN_0202D504(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014326u))
                return;
        L5:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014304u, 2, true);
            // A zero result skips straight to L11, so FUN_0202E01C, FUN_0202E0AC and FUN_0202E040
            // on SP+260 all run only when FUN_0202D504 returned nonzero.
            uint t_020704c8 = ctx.R0;
            ctx.Z = t_020704c8 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014382u, true);
                goto L11;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014304u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014336u, 2, true);
            // FUN_0202E01C(SP+260, SP+36, 0): R6 still holds SP+36 and R4 still holds 0, both set
            // at L3.
            ctx.R0 = ctx.R13 + 260u;
            ctx.R1 = ctx.R6;
            uint t_020704d6 = ctx.R4;
            uint u_020704d6 = 0u;
            uint result_020704d8 = t_020704d6 + u_020704d6;
            ctx.N = (int)result_020704d8 < 0;
            ctx.Z = result_020704d8 == 0u;
            ctx.C = result_020704d8 < t_020704d6;
            ctx.V = (int)((t_020704d6 ^ result_020704d8) & (u_020704d6 ^ result_020704d8)) < 0;
            ctx.R2 = result_020704d8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33742876u, true);
            ctx.R14 = 34014341u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014340u);
            Funcs.FUN_0202E01C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014340u))
                return;
        L6:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014336u, 3, true);
            // FUN_0202E0AC on the SP+260 buffer; its result is kept at R5+44 below.
            ctx.R0 = ctx.R13 + 260u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743020u, true);
            ctx.R14 = 34014347u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014346u);
            Funcs.FUN_0202E0AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014346u))
                return;
        L7:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014336u, 3, true);
            // The result is stored at R5+44 before it is tested, so a zero result is still written
            // and then skips the FUN_02026998 and FUN_0202E19C calls, going to L10.
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 44u, ctx.R0);
            uint t_020704f2 = ctx.R0;
            uint u_020704f2 = 0u;
            uint result_020704f2 = t_020704f2 - u_020704f2;
            ctx.N = (int)result_020704f2 < 0;
            ctx.Z = result_020704f2 == 0u;
            ctx.C = t_020704f2 >= u_020704f2;
            ctx.V = (int)((t_020704f2 ^ u_020704f2) & (t_020704f2 ^ result_020704f2)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014376u, true);
                goto L10;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014336u, 3, true);
            uint t_02070500 = ctx.R0;
            uint u_02070500 = 0u;
            // R0 becomes 0 minus the result, its two's-complement negation, which is the argument
            // to FUN_02026998. A result of 0x18 gives 0xFFFFFFE8.
            uint result_02070504 = u_02070500 - t_02070500;
            ctx.N = (int)result_02070504 < 0;
            ctx.Z = result_02070504 == 0u;
            ctx.C = u_02070500 >= t_02070500;
            ctx.V = (int)((u_02070500 ^ t_02070500) & (u_02070500 ^ result_02070504)) < 0;
            ctx.R0 = result_02070504;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 34014359u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014358u);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014358u))
                return;
        L8:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014336u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014368u, 1, true);
            uint t_02070514 = ctx.R0;
            uint u_02070514 = 0u;
            // FUN_02026998's result is copied to R1 and stored at R5+48; FUN_0202E19C then gets R0
            // = SP+260, R1 = that result and R2 = the value at R5+44.
            uint result_02070518 = t_02070514 + u_02070514;
            ctx.N = (int)result_02070518 < 0;
            ctx.Z = result_02070518 == 0u;
            ctx.C = result_02070518 < t_02070514;
            ctx.V = (int)((t_02070514 ^ result_02070518) & (u_02070514 ^ result_02070518)) < 0;
            ctx.R1 = result_02070518;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 44u);
            ctx.R0 = ctx.R13 + 260u;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 48u, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743260u, true);
            ctx.R14 = 34014371u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014370u);
            Funcs.FUN_0202E19C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014370u))
                return;
        L9:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014368u, 3, true);
            // Replaces the value at R5+44 with itself shifted right by 3, an unsigned divide by 8
            // that drops the low three bits: 0x1F becomes 3. C takes bit 2, the last bit shifted
            // out.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 44u);
            uint result_0207052c = ctx.R0 >> 3;
            ctx.N = (int)result_0207052c < 0;
            ctx.Z = result_0207052c == 0u;
            ctx.C = (ctx.R0 & 4u) != 0u;
            ctx.R0 = result_0207052c;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 44u, ctx.R0);
        L10:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014368u, 3, true);
            // FUN_0202E040 on SP+260, reached both after the R5+44 update and directly when
            // FUN_0202E0AC returned 0.
            ctx.R0 = ctx.R13 + 260u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 34014383u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014382u);
            Funcs.FUN_0202E040(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014382u))
                return;
        L11:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014368u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014400u, 1, true);
            // Second FUN_0202D55C and FUN_0202D504 pair on the same SP+36 buffer, with a different
            // constant in R2 and R1 again the incoming R2 from R7. R6 becomes 0 for use as the
            // outer index of the table pass, and R4 keeps SP+36 for the FUN_0202E01C call at L15.
            ctx.R6 = 0u;
            ctx.R4 = ctx.R13 + 36u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34015088u);
            ctx.R2 = 34611223u;
            ctx.R0 = ctx.R4;
            uint t_0207054f = ctx.R7;
            uint u_0207054f = 0u;
            uint result_02070550 = t_0207054f + u_0207054f;
            ctx.C = result_02070550 < t_0207054f;
            ctx.V = (int)((t_0207054f ^ result_02070550) & (u_0207054f ^ result_02070550)) < 0;
            ctx.R1 = result_02070550;
            uint result_02070554 = 0u;
            ctx.N = (int)result_02070554 < 0;
            ctx.Z = result_02070554 == 0u;
            ctx.R3 = result_02070554;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33740124u, true);
            ctx.R14 = 34014403u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014402u);
            Funcs.FUN_0202D55C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014402u))
                return;
        L12:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014400u, 4, true);
            uint t_02070560 = ctx.R4;
            uint u_02070560 = 0u;
            uint result_02070560 = t_02070560 + u_02070560;
            ctx.C = result_02070560 < t_02070560;
            ctx.V = (int)((t_02070560 ^ result_02070560) & (u_02070560 ^ result_02070560)) < 0;
            ctx.R0 = result_02070560;
            uint result_02070564 = 0u;
            ctx.N = (int)result_02070564 < 0;
            ctx.Z = result_02070564 == 0u;
            ctx.R1 = result_02070564;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33740036u, true);
            ctx.R14 = 34014411u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014410u);
            Funcs.FUN_0202D504(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014410u))
                return;
        L13:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014400u, 2, true);
            // A zero result from this FUN_0202D504 call skips the table pass and both chain scans:
            // L56 sets bit 1 of the word at R5+28 and joins the common tail at L57.
            uint t_0207056c = ctx.R0;
            uint u_0207056c = 0u;
            uint result_0207056c = t_0207056c - u_0207056c;
            ctx.Z = result_0207056c == 0u;
            ctx.V = (int)((t_0207056c ^ u_0207056c) & (t_0207056c ^ result_0207056c)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014416u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014400u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014918u, true);
                goto L56;
            }
        L14:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014400u, 5, true);
            // FUN_02026998 is called with the element count times 4, so a count of 3 passes 12.
            // The result, stored at R5+52, is used below as a table of one word per element.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            uint result_0207057c = ctx.R0 << 2;
            ctx.N = (int)result_0207057c < 0;
            ctx.Z = result_0207057c == 0u;
            ctx.C = (ctx.R0 & 0x40000000u) != 0u;
            ctx.R0 = result_0207057c;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 34014427u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014426u);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014426u))
                return;
        L15:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014400u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014432u, 4, true);
            // FUN_0202E01C(SP+100, SP+36, 0): R7 now names the SP+100 buffer, replacing the
            // incoming R2 it held.
            ctx.R7 = ctx.R13 + 100u;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 52u, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R4;
            uint t_02070594 = ctx.R6;
            uint u_02070594 = 0u;
            uint result_0207059c = t_02070594 + u_02070594;
            ctx.N = (int)result_0207059c < 0;
            ctx.Z = result_0207059c == 0u;
            ctx.C = result_0207059c < t_02070594;
            ctx.V = (int)((t_02070594 ^ result_0207059c) & (u_02070594 ^ result_0207059c)) < 0;
            ctx.R2 = result_0207059c;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33742876u, true);
            ctx.R14 = 34014441u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014440u);
            Funcs.FUN_0202E01C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014440u))
                return;
        L16:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014432u, 4, true);
            uint t_020705a0 = ctx.R7;
            uint u_020705a0 = 0u;
            uint result_020705a0 = t_020705a0 + u_020705a0;
            ctx.C = result_020705a0 < t_020705a0;
            ctx.V = (int)((t_020705a0 ^ result_020705a0) & (u_020705a0 ^ result_020705a0)) < 0;
            ctx.R0 = result_020705a0;
            uint result_020705a4 = 1u;
            ctx.N = (int)result_020705a4 < 0;
            ctx.Z = result_020705a4 == 0u;
            ctx.R1 = result_020705a4;
            // FUN_0202DD10(SP+100, 1); its return value becomes table entry 0 at L17.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33742096u, true);
            ctx.R14 = 34014449u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014448u);
            Funcs.FUN_0202DD10(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014448u))
                return;
        L17:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014432u, 5, true);
            // Writes the FUN_0202DD10 result into the first table slot; slots 1 and up are derived
            // from it in L19.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 52u);
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            uint t_020705b6 = ctx.R7;
            uint u_020705b6 = 0u;
            uint result_020705b8 = t_020705b6 + u_020705b6;
            ctx.N = (int)result_020705b8 < 0;
            ctx.Z = result_020705b8 == 0u;
            ctx.C = result_020705b8 < t_020705b6;
            ctx.V = (int)((t_020705b6 ^ result_020705b8) & (u_020705b6 ^ result_020705b8)) < 0;
            ctx.R0 = result_020705b8;
            // FUN_0202E040 on SP+100, mirroring the FUN_0202E040 call that follows the SP+260
            // sequence.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 34014459u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014458u);
            Funcs.FUN_0202E040(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014458u))
                return;
        L18:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014432u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014464u, 1, true);
            // Caches the element count at SP+32 as the bound of the outer loop over R6; unlike the
            // first loop, this bound is read once and not reloaded per iteration.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
            // Enters the outer loop at its test, so a count of 0 runs no iterations.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014802u, true);
            goto L45;
        L19:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014464u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34014466u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34014466u);
            // For R6 > 0, table[R6] = table[R6-1] plus the word stored at table[R6-1], so the
            // first word of each block gives the byte distance to the next. If table[0] is P and
            // the word at P is 0x300, table[1] is P+0x300. For R6 = 0 the slot already holds the
            // FUN_0202DD10 result.
            uint t_020705d4 = ctx.R6;
            ctx.Z = t_020705d4 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014486u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014464u, 8, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 52u);
                ctx.R0 = ctx.R6 << 2;
                ctx.R2 = ctx.R1 + ctx.R0;
                ctx.R2 = ctx.R2 - 4u;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R3);
                ctx.R2 = ctx.R3 + ctx.R2;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            }
        L20:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014464u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014496u, 15, true);
            // R0 is this element's block; SP+16 keeps it because the inner loop reuses every low
            // register.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 52u);
            ctx.R0 = ctx.R6 << 2;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
            ctx.R2 = 80u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
            // Writes block+16 into the block's word at +8; that address is the start of its
            // 80-byte records.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
            ctx.R0 = ctx.R0 + 16u;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 8u, ctx.R0);
            // The word at block+4 is the record count. Records run from block+16 for count*80
            // bytes, and SP+28 gets the address just past them, block+16+count*80: with 3 records
            // that is block+256.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4u);
            uint result_020705fc = ctx.R1 * ctx.R2;
            ctx.R2 = result_020705fc;
            ctx.R0 = ctx.R0 + ctx.R2;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
            // SP+24 is the inner index starting at 0, SP+12 the record count, and SP+20 is R6*420,
            // the byte offset of element R6 in the array; R6 = 2 gives 840.
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
            ctx.R0 = 105u;
            ctx.R0 = ctx.R0 << 2;
            uint result_02070618 = ctx.R6 * ctx.R0;
            ctx.R0 = result_02070618;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R0);
            // Enters the inner loop at its test, so a block with 0 records goes straight to L44.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014790u, true);
            goto L43;
        L21:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014496u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014528u, 13, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34014526u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34014526u);
            // R4 = address of record idx: the block's +8 word plus idx*80, reloaded from SP+16 and
            // SP+24 each time.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 8u);
            ctx.R0 = 80u;
            uint result_02070651 = ctx.R1 * ctx.R0;
            ctx.R0 = result_02070651;
            ctx.R4 = ctx.R2 + ctx.R0;
            // Turns the record's word at +12 from an index into an address: SP+28 plus the value
            // times 8. A value of 5 with the records ending at E becomes E+40.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 12u);
            ctx.R1 = ctx.R0 << 3;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            ctx.R0 = ctx.R0 + ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 12u, ctx.R0);
            // Record 0 takes the L27 path, which points its +8 word into element R6 itself; every
            // later record gets an object built by FUN_02026998 and FUN_02026E04.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
            uint t_02070678 = ctx.R0;
            uint u_02070678 = 0u;
            uint result_02070678 = t_02070678 - u_02070678;
            ctx.Z = result_02070678 == 0u;
            ctx.C = t_02070678 >= u_02070678;
            ctx.V = (int)((t_02070678 ^ u_02070678) & (t_02070678 ^ result_02070678)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014604u, true);
                goto L27;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014528u, 3, true);
            // FUN_02026998 is called with 124; its result is kept in R7 and also passed on in R0
            // to FUN_02026E04.
            uint result_02070680 = 124u;
            ctx.N = (int)result_02070680 < 0;
            ctx.Z = result_02070680 == 0u;
            ctx.R0 = result_02070680;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 34014561u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014560u);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014560u))
                return;
        L22:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014560u, 3, true);
            uint t_0207068c = ctx.R0;
            uint u_0207068c = 0u;
            uint result_0207068c = t_0207068c + u_0207068c;
            ctx.N = (int)result_0207068c < 0;
            ctx.Z = result_0207068c == 0u;
            ctx.C = result_0207068c < t_0207068c;
            ctx.V = (int)((t_0207068c ^ result_0207068c) & (u_0207068c ^ result_0207068c)) < 0;
            ctx.R7 = result_0207068c;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 34014567u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014566u);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014566u))
                return;
        L23:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014560u, 6, true);
            // Writes 124 and 1 into the first two words at the address FUN_02026E04 returned.
            ctx.R1 = 124u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            // When the FUN_02026998 result is 0, R7 stays 0, FUN_0202FD78 is not called, and the
            // record's +8 word is set to 0 at L25.
            uint t_0207069c = ctx.R7;
            ctx.Z = t_0207069c == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014586u, true);
                goto L25;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014560u, 3, true);
            uint t_020706a4 = ctx.R7;
            uint u_020706a4 = 0u;
            uint result_020706a4 = t_020706a4 + u_020706a4;
            ctx.N = (int)result_020706a4 < 0;
            ctx.Z = result_020706a4 == 0u;
            ctx.C = result_020706a4 < t_020706a4;
            ctx.V = (int)((t_020706a4 ^ result_020706a4) & (u_020706a4 ^ result_020706a4)) < 0;
            ctx.R0 = result_020706a4;
            // Otherwise FUN_0202FD78 takes the FUN_02026998 result, and its return value replaces
            // R7 at L24.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33750392u, true);
            ctx.R14 = 34014585u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014584u);
            Funcs.FUN_0202FD78(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014584u))
                return;
        L24:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014560u, 1, true);
            ctx.R7 = ctx.R0;
        L25:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014560u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014592u, 5, true);
            // Stores R7 in the record's +8 word, then calls FUN_0202FEA0 with R0 = R7 and R1 =
            // element R6 of the array, header+4 plus the offset saved at SP+20.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 8u, ctx.R7);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
            ctx.R0 = ctx.R7;
            ctx.R2 = ctx.R1 + 4u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            uint t_020706c5 = ctx.R2;
            uint u_020706c5 = ctx.R1;
            uint result_020706c7 = t_020706c5 + u_020706c5;
            ctx.N = (int)result_020706c7 < 0;
            ctx.Z = result_020706c7 == 0u;
            ctx.C = result_020706c7 < t_020706c5;
            ctx.V = (int)((t_020706c5 ^ result_020706c7) & (u_020706c5 ^ result_020706c7)) < 0;
            ctx.R1 = result_020706c7;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33750688u, true);
            ctx.R14 = 34014603u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014602u);
            Funcs.FUN_0202FEA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014602u))
                return;
        L26:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014592u, 1, true);
            // Skips the record-0 path and joins at L33.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014674u, true);
            goto L33;
        L27:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014592u, 8, true);
            // Record 0 points its +8 word 24 bytes into element R6: header+28+R6*420 equals the
            // element start, header+4+R6*420, plus 24.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            ctx.R1 = ctx.R1 + 28u;
            ctx.R0 = ctx.R1 + ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 8u, ctx.R0);
            // The rest of this path runs only when the record's byte at +2 is 1 and both halfwords
            // at +4 and +6 of its +12 target are 0; any other value goes to L33 unchanged.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 2u);
            uint result_020706e4 = ctx.R0 - 1u;
            ctx.Z = result_020706e4 == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014674u, true);
                goto L33;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014592u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014624u, 2, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 12u);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 4u);
            uint t_020706f8 = ctx.R0;
            ctx.Z = t_020706f8 == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014674u, true);
                goto L33;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014624u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 6u);
            uint t_02070704 = ctx.R0;
            uint u_02070704 = 0u;
            uint result_02070704 = t_02070704 - u_02070704;
            ctx.Z = result_02070704 == 0u;
            ctx.C = t_02070704 >= u_02070704;
            ctx.V = (int)((t_02070704 ^ u_02070704) & (t_02070704 ^ result_02070704)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014674u, true);
                goto L33;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014624u, 4, true);
            // FUN_02030208 is called with the record's +8 pointer and R1 = 0; only the sign of
            // this first result is used.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8u);
            uint result_02070710 = 0u;
            ctx.N = (int)result_02070710 < 0;
            ctx.Z = result_02070710 == 0u;
            ctx.R1 = result_02070710;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33751560u, true);
            ctx.R14 = 34014643u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014642u);
            Funcs.FUN_02030208(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014642u))
                return;
        L28:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014624u, 3, true);
            uint t_02070718 = ctx.R0;
            uint u_02070718 = 0u;
            // Signed test of the result against 0: N equal to V means result >= 0 and goes to L30,
            // a negative result stays here. Either way R0 is reloaded with the +8 pointer for a
            // second FUN_02030208 call with the same arguments.
            uint result_0207071a = t_02070718 - u_02070718;
            ctx.N = (int)result_0207071a < 0;
            ctx.C = t_02070718 >= u_02070718;
            ctx.V = (int)((t_02070718 ^ u_02070718) & (t_02070718 ^ result_0207071a)) < 0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8u);
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014662u, true);
                goto L30;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014624u, 3, true);
            uint result_02070720 = 0u;
            ctx.N = (int)result_02070720 < 0;
            ctx.Z = result_02070720 == 0u;
            ctx.R1 = result_02070720;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33751560u, true);
            ctx.R14 = 34014655u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014654u);
            Funcs.FUN_02030208(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014654u))
                return;
        L29:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014624u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014656u, 3, true);
            // Negative case: the value is negated, shifted right 12 arithmetically and negated
            // again, a divide by 4096 that rounds toward zero. For -5000, 5000 >> 12 is 1, so R1 =
            // -1, where a plain arithmetic shift would give -2.
            ctx.R0 = 0u - ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> 12);
            ctx.R1 = 0u - ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014670u, true);
            goto L32;
        L30:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014656u, 3, true);
            uint result_02070738 = 0u;
            ctx.N = (int)result_02070738 < 0;
            ctx.Z = result_02070738 == 0u;
            ctx.R1 = result_02070738;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33751560u, true);
            ctx.R14 = 34014669u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014668u);
            Funcs.FUN_02030208(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014668u))
                return;
        L31:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014656u, 1, true);
            // Non-negative case: an arithmetic shift by 12 divides by 4096 rounding down, so 9000
            // gives 2.
            ctx.R1 = (uint)((int)ctx.R0 >> 12);
        L32:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014656u, 2, true);
            // Stores the low 16 bits of the scaled value in the halfword at +6 of the record's +12
            // target, the halfword the checks above required to be 0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 12u);
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 6u, (ushort)ctx.R1);
        L33:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014656u, 7, true);
            // FUN_020306C8 gets the record's +8 pointer, the record address plus 16 and the record
            // address plus 48; records from both the record-0 path and the later-record path reach
            // this call.
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R4;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8u);
            ctx.R1 = ctx.R1 + 16u;
            uint t_02070752 = ctx.R2;
            uint u_02070752 = 48u;
            uint result_02070762 = t_02070752 + u_02070752;
            ctx.N = (int)result_02070762 < 0;
            ctx.Z = result_02070762 == 0u;
            ctx.C = result_02070762 < t_02070752;
            ctx.V = (int)((t_02070752 ^ result_02070762) & (u_02070752 ^ result_02070762)) < 0;
            ctx.R2 = result_02070762;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33752776u, true);
            ctx.R14 = 34014689u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014688u);
            Funcs.FUN_020306C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014688u))
                return;
        L34:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014688u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33751640u, true);
            ctx.R14 = 34014695u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014694u);
            // FUN_02030258 on the record's +8 pointer.
            Funcs.FUN_02030258(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014694u))
                return;
        L35:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014688u, 10, true);
            // Merges the record's byte at +1 into its halfword at +6: shifting left 24 then
            // logically right 16 places the byte at bits 8..15, and the OR keeps the halfword's
            // other bits. Byte 0x03 with halfword 0x0012 stores 0x0312.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 1u);
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 6u);
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 6u, (ushort)ctx.R0);
            // The chain scan starts 164 bytes past the pointer stored at offset 12 of the object
            // that R5+24 points to.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24u);
            ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12u);
            ctx.R7 = ctx.R7 + 164u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014764u, true);
            goto L39;
        L36:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014688u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014720u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34014714u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34014714u);
            // Bits 28..30 of the entry's word at +16 form a 3-bit kind: shifting left 1 drops bit
            // 31 and shifting right 29 keeps the next three. A word of 0x60000000 yields 6.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 16u);
            ctx.R1 = ctx.R0 << 1;
            ctx.R1 = ctx.R1 >> 29;
            uint result_020707a0 = ctx.R1 - 6u;
            ctx.Z = result_020707a0 == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014756u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014720u, 4, true);
                // A kind-6 entry matches when its halfword at +2 equals the record's halfword at
                // +4 and its halfword at +0 equals the record's halfword at +6, the value merged
                // at L35; any mismatch goes to L37 and advances.
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R7 + 2u);
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 4u);
                uint result_020707ac = ctx.R2 - ctx.R1;
                ctx.Z = result_020707ac == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014756u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014720u, 4, true);
                    ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R7);
                    ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 6u);
                    uint result_020707b4 = ctx.R2 - ctx.R1;
                    ctx.Z = result_020707b4 == 0u;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014756u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014720u, 3, true);
                        // On a match, bits 21..22 of the entry word decide the outcome: shifting
                        // left 9 and right 30 keeps those two bits. Zero leaves the record alone,
                        // nonzero sets bit 1 of the record's first byte; in both cases the scan
                        // stops at this first match.
                        ctx.R0 = ctx.R0 << 9;
                        uint result_020707be = ctx.R0 >> 30;
                        ctx.Z = result_020707be == 0u;
                        ctx.R0 = result_020707be;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014784u, true);
                            goto L42;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014720u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014752u, 2, true);
                        // Sets bit 1 of the record's byte at +0 and keeps its other bits.
                        ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R4);
                        ctx.R0 = 2u;
                        ctx.R0 = ctx.R0 | ctx.R1;
                        NTRModern.ARM9.Memory.Write8(ctx.R4, (byte)ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014784u, true);
                        goto L42;
                    }
                }
            }
        L37:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014752u, 3, true);
            // FUN_02030C80 gets the current entry, and its return value is added to R7 at L38 to
            // reach the next entry.
            uint t_020707c0 = ctx.R7;
            uint u_020707c0 = 0u;
            uint result_020707c2 = t_020707c0 + u_020707c0;
            ctx.N = (int)result_020707c2 < 0;
            ctx.Z = result_020707c2 == 0u;
            ctx.C = result_020707c2 < t_020707c0;
            ctx.V = (int)((t_020707c0 ^ result_020707c2) & (u_020707c0 ^ result_020707c2)) < 0;
            ctx.R0 = result_020707c2;
            // The false state flag here and at the FUN_020321E0 call differs from the true given
            // at the other direct calls; at indirect calls this argument is bit 0 of the target
            // address.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33754240u, false);
            ctx.R14 = 34014763u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014762u);
            Funcs.FUN_02030C80(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014762u))
                return;
        L38:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014752u, 1, true);
            ctx.R7 = ctx.R7 + ctx.R0;
        L39:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014752u, 5, true);
            // Loop test: kind 7 ends the scan with R0 = 0 at L40; any other kind sets R0 = 1 so
            // that L41 re-enters the body at L36.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 16u);
            ctx.R0 = ctx.R0 << 1;
            ctx.R0 = ctx.R0 >> 29;
            uint result_020707d8 = ctx.R0 - 7u;
            ctx.Z = result_020707d8 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014778u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014752u, 2, true);
                ctx.R0 = 1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014780u, true);
                goto L41;
            }
        L40:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014752u, 1, true);
            ctx.R0 = 0u;
        L41:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014752u, 2, true);
            uint t_020707ec = ctx.R0;
            ctx.Z = t_020707ec == 0u;
            // R0 carries the continue decision: nonzero loops back to L36 to test the entry now in
            // R7, zero ends the scan for this record.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014714u, true);
                goto L36;
            }
        L42:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014784u, 3, true);
            // Next record; the index lives at SP+24 across the body, which overwrites R4, R7 and
            // R0..R3.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
            ctx.R0 = ctx.R0 + 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
        L43:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014784u, 4, true);
            // Unsigned test idx >= record count from SP+12; while idx is lower, control goes back
            // to L21.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
            uint t_0207080c = ctx.R1;
            uint u_0207080c = ctx.R0;
            ctx.C = t_0207080c >= u_0207080c;
            if (ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014800u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014784u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014526u, true);
                goto L21;
            }
        L44:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014784u, 1, true);
            // Next element; the outer loop re-tests at L45 against the count cached at SP+32.
            ctx.R6 = ctx.R6 + 1u;
        L45:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014784u, 3, true);
            // Outer loop test against the cached count; once R6 reaches it, control falls through
            // to the second scan at L46.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
            uint t_02070824 = ctx.R6;
            uint u_02070824 = ctx.R0;
            ctx.C = t_02070824 >= u_02070824;
            if (ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014810u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014784u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014466u, true);
                goto L19;
            }
        L46:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014784u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014816u, 3, true);
            // Second scan from the same chain start, with R6 = 1 and R7 = 0 as the continue and
            // stop values used by the loop test at L51.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24u);
            ctx.R7 = 0u;
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12u);
            ctx.R6 = 1u;
            ctx.R4 = ctx.R4 + 164u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014856u, true);
            goto L51;
        L47:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014816u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34014822u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34014822u);
            // Only kind-6 entries are handed to FUN_020321E0; other kinds are stepped over at L49.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            ctx.R0 = ctx.R0 << 1;
            ctx.R0 = ctx.R0 >> 29;
            uint result_02070852 = ctx.R0 - 6u;
            ctx.Z = result_02070852 == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014848u, true);
                goto L49;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014816u, 5, true);
            // FUN_020321E0 gets the pointer at offset 12 of the object R5+24 points to, and the
            // kind-6 entry address.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24u);
            uint t_0207085e = ctx.R4;
            uint u_0207085e = 0u;
            uint result_02070860 = t_0207085e + u_0207085e;
            ctx.N = (int)result_02070860 < 0;
            ctx.Z = result_02070860 == 0u;
            ctx.C = result_02070860 < t_0207085e;
            ctx.V = (int)((t_0207085e ^ result_02070860) & (u_0207085e ^ result_02070860)) < 0;
            ctx.R1 = result_02070860;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33759712u, false);
            ctx.R14 = 34014843u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014842u);
            Funcs.FUN_020321E0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014842u))
                return;
        L48:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014816u, 3, true);
            // After the call the scan pointer is reset to the chain start, and L49 then advances
            // it by the size FUN_02030C80 reports for that first entry, so scanning resumes from
            // the second entry.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24u);
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12u);
            ctx.R4 = ctx.R4 + 164u;
        L49:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014848u, 3, true);
            uint t_0207087c = ctx.R4;
            uint u_0207087c = 0u;
            uint result_0207087c = t_0207087c + u_0207087c;
            ctx.N = (int)result_0207087c < 0;
            ctx.Z = result_0207087c == 0u;
            ctx.C = result_0207087c < t_0207087c;
            ctx.V = (int)((t_0207087c ^ result_0207087c) & (u_0207087c ^ result_0207087c)) < 0;
            ctx.R0 = result_0207087c;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33754240u, false);
            ctx.R14 = 34014855u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014854u);
            Funcs.FUN_02030C80(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014854u))
                return;
        L50:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014848u, 1, true);
            ctx.R4 = ctx.R4 + ctx.R0;
        L51:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014848u, 5, true);
            // Loop test as in the first scan: kind 7 stops with R0 = R7 = 0, anything else
            // continues with R0 = R6 = 1.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            ctx.R0 = ctx.R0 << 1;
            ctx.R0 = ctx.R0 >> 29;
            uint result_0207089c = ctx.R0 - 7u;
            ctx.Z = result_0207089c == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014870u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014848u, 2, true);
                ctx.R0 = ctx.R6;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014872u, true);
                goto L53;
            }
        L52:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014848u, 1, true);
            ctx.R0 = ctx.R7;
        L53:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014848u, 2, true);
            uint t_020708b0 = ctx.R0;
            ctx.Z = t_020708b0 == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014822u, true);
                goto L47;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014848u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014880u, 2, true);
            // R2 = 1 when the incoming R1 saved at SP+8 was 0, else 0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            ctx.R2 = 1u;
            uint t_020708c4 = ctx.R0;
            ctx.Z = t_020708c4 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014886u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014880u, 1, true);
                ctx.R2 = 0u;
            }
        L54:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014880u, 12, true);
            // Rewrites bit 1 of the word at R5+28 from R2 and keeps all other bits: the AND-NOT
            // with 2 clears bit 1, and the shifts move R2's bit 0 to bit 1. R2 = 1 gives
            // 0x80000000 >> 30 = 2, so bit 1 is set; R2 = 0 leaves it clear.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28u);
            ctx.R0 = 2u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R2 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 30;
            ctx.R0 = ctx.R0 | ctx.R1;
            // The word at R5+64 is an optional function address; zero skips the call and goes to
            // L57.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 64u);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 28u, ctx.R0);
            uint t_020708fc = ctx.R2;
            ctx.Z = t_020708fc == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014926u, true);
                goto L57;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014880u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014912u, 2, true);
            // Calls the R5+64 function with R0 = R5 and R1 = 0, resolving the address at run time
            // through LookupFunc.
            uint t_02070904 = ctx.R5;
            uint u_02070904 = 0u;
            uint result_02070912 = t_02070904 + u_02070904;
            ctx.C = result_02070912 < t_02070904;
            ctx.V = (int)((t_02070904 ^ result_02070912) & (u_02070904 ^ result_02070912)) < 0;
            ctx.R0 = result_02070912;
            uint result_02070914 = 0u;
            ctx.N = (int)result_02070914 < 0;
            ctx.Z = result_02070914 == 0u;
            ctx.R1 = result_02070914;
            uint t_02070914 = ctx.R2;
            ctx.R14 = 34014917u;
            // JumpCycles gets bit 0 of the target as its state flag, and R14 is set to the same
            // value before and after the charge. These indirect calls have no
            // PushActiveCall/PopActiveCall bracket, but the unwind check still names this call
            // site.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t_02070914, (t_02070914 & 1u) != 0u);
            ctx.R14 = 34014917u;
            LibRecomp.ARM9.Recomp.LookupFunc(t_02070914)(ctx);
            // The site passed to TryResumeAt, 34014916, is also the resume and switch value that
            // leads to L55.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014916u))
                return;
        L55:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014912u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014926u, true);
            goto L57;
        L56:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014912u, 4, true);
            // Reached only when the second FUN_0202D504 call returned 0: sets bit 1 of the word at
            // R5+28 without touching other bits.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28u);
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 28u, ctx.R0);
        L57:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014912u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014944u, 3, true);
            // Clears bit 0 and then ORs 1 back in, so the net effect is that bit 0 of the word at
            // R5+28 is set: 0x6 becomes 0x7.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28u);
            ctx.R0 = 1u;
            ctx.R2 = ctx.R2 & ~ctx.R0;
            ctx.R0 = ctx.R2;
            ctx.R1 = 1u;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 28u, ctx.R0);
            // FUN_020247D8(R5, 1, 0). R4 is zeroed here, passed as the 0 argument to FUN_020712A4
            // or FUN_0202988C, and the L64 loop starts from this R4 without resetting it.
            uint t_0207094e = ctx.R5;
            uint u_0207094e = 0u;
            uint result_0207094e = t_0207094e + u_0207094e;
            ctx.C = result_0207094e < t_0207094e;
            ctx.V = (int)((t_0207094e ^ result_0207094e) & (u_0207094e ^ result_0207094e)) < 0;
            ctx.R0 = result_0207094e;
            ctx.R2 = 0u;
            uint result_02070958 = 0u;
            ctx.N = (int)result_02070958 < 0;
            ctx.Z = result_02070958 == 0u;
            ctx.R4 = result_02070958;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703896u, true);
            ctx.R14 = 34014951u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014950u);
            Funcs.FUN_020247D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014950u))
                return;
        L58:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014944u, 4, true);
            // Bit 1 of the word at R5+28, shifted left 30 and right 31, chooses the ending: set
            // calls FUN_020712A4(R5, 0) and leaves through L71 with no FUN_0202988C calls, clear
            // takes the L60 path.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28u);
            ctx.R0 = ctx.R0 << 30;
            uint result_02070968 = ctx.R0 >> 31;
            ctx.Z = result_02070968 == 0u;
            ctx.R0 = result_02070968;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014968u, true);
                goto L60;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014944u, 4, true);
            ctx.R0 = ctx.R5;
            uint t_02070980 = ctx.R4;
            uint u_02070980 = 0u;
            uint result_02070980 = t_02070980 + u_02070980;
            ctx.N = (int)result_02070980 < 0;
            ctx.Z = result_02070980 == 0u;
            ctx.C = result_02070980 < t_02070980;
            ctx.V = (int)((t_02070980 ^ result_02070980) & (u_02070980 ^ result_02070980)) < 0;
            ctx.R1 = result_02070980;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34017956u, true);
            ctx.R14 = 34014967u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014966u);
            Funcs.FUN_020712A4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014966u))
                return;
        L59:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014944u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34015080u, true);
            goto L71;
        L60:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014944u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34014976u, 2, true);
            // FUN_0202988C gets a constant in R0, 61 << 4 = 976 in R1 and 0 in R2; its result is
            // kept in R7 and passed as R2 to the final FUN_0202988C call.
            ctx.R1 = 61u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34015092u);
            ctx.R0 = 34611228u;
            ctx.R1 = ctx.R1 << 4;
            uint t_020709ad = ctx.R4;
            uint u_020709ad = 0u;
            uint result_020709af = t_020709ad + u_020709ad;
            ctx.N = (int)result_020709af < 0;
            ctx.Z = result_020709af == 0u;
            ctx.C = result_020709af < t_020709ad;
            ctx.V = (int)((t_020709ad ^ result_020709af) & (u_020709ad ^ result_020709af)) < 0;
            ctx.R2 = result_020709af;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33724556u, true);
            ctx.R14 = 34014981u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34014980u);
            Funcs.FUN_0202988C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34014980u))
                return;
        L61:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014976u, 4, true);
            // R6 caches the element count, read once, as the bound of the L64 loop.
            ctx.R7 = ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34015008u, true);
            goto L64;
        L62:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014976u, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34014988u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34014988u);
            // FUN_02033A48(element R4, 3) for every element, with the element address
            // header+4+R4*420 recomputed from a fresh R5+40 load each time.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
            ctx.R1 = ctx.R0 + 4u;
            ctx.R0 = 105u;
            ctx.R0 = ctx.R0 << 2;
            uint result_020709d8 = ctx.R4 * ctx.R0;
            ctx.R0 = result_020709d8;
            uint t_020709da = ctx.R1;
            uint u_020709da = ctx.R0;
            uint result_020709dc = t_020709da + u_020709da;
            ctx.C = result_020709dc < t_020709da;
            ctx.V = (int)((t_020709da ^ result_020709dc) & (u_020709da ^ result_020709dc)) < 0;
            ctx.R0 = result_020709dc;
            uint result_020709e0 = 3u;
            ctx.N = (int)result_020709e0 < 0;
            ctx.Z = result_020709e0 == 0u;
            ctx.R1 = result_020709e0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33765960u, true);
            ctx.R14 = 34015007u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34015006u);
            Funcs.FUN_02033A48(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34015006u))
                return;
        L63:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34014976u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
        L64:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34015008u, 2, true);
            // Loops while R4 < count, unsigned; a count of 0 goes straight to L66.
            uint t_020709f6 = ctx.R4;
            uint u_020709f6 = ctx.R6;
            uint result_020709f8 = t_020709f6 - u_020709f6;
            ctx.C = t_020709f6 >= u_020709f6;
            ctx.V = (int)((t_020709f6 ^ u_020709f6) & (t_020709f6 ^ result_020709f8)) < 0;
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34014988u, true);
                goto L62;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34015008u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34015018u, true);
            goto L66;
        L65:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34015008u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34015014u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34015014u);
            // FUN_020249A8 is called with no argument set up here, once per round of the wait at
            // L66, after events have had a chance to run.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34015019u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34015018u);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34015018u))
                return;
        L66:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34015008u, 4, true);
            // Waits on bit 1 of the word at R5+28: while it reads 0 the method calls FUN_020249A8
            // and tests again. The loop has no count limit; it ends only when the bit reads 1.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28u);
            ctx.R0 = ctx.R0 << 30;
            uint result_02070a10 = ctx.R0 >> 31;
            ctx.N = (int)result_02070a10 < 0;
            ctx.Z = result_02070a10 == 0u;
            ctx.C = (ctx.R0 & 0x40000000u) != 0u;
            ctx.R0 = result_02070a10;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34015014u, true);
                goto L65;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34015008u, 3, true);
            // Same optional R5+64 function as after the scans, now called with R0 = R5 and R1 = 1.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 64u);
            uint t_02070a20 = ctx.R2;
            ctx.Z = t_02070a20 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34015038u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34015008u, 3, true);
                uint t_02070a26 = ctx.R5;
                uint u_02070a26 = 0u;
                uint result_02070a26 = t_02070a26 + u_02070a26;
                ctx.C = result_02070a26 < t_02070a26;
                ctx.V = (int)((t_02070a26 ^ result_02070a26) & (u_02070a26 ^ result_02070a26)) < 0;
                ctx.R0 = result_02070a26;
                uint t_02070a28 = 1u;
                ctx.N = (int)t_02070a28 < 0;
                ctx.Z = t_02070a28 == 0u;
                ctx.R1 = t_02070a28;
                uint t_02070a2a = ctx.R2;
                ctx.R14 = 34015039u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t_02070a2a, (t_02070a2a & 1u) != 0u);
                ctx.R14 = 34015039u;
                LibRecomp.ARM9.Recomp.LookupFunc(t_02070a2a)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34015038u))
                    return;
            }
        L67:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34015008u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34015040u, 3, true);
            // Last pass over the elements, with R4 from 0 and the count read once into R6.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
            ctx.R4 = 0u;
            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34015066u, true);
            goto L70;
        L68:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34015040u, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34015046u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34015046u);
            // For element E = header+4+R4*420, loads the word at E, then the word 24 bytes into
            // what it points to, and calls that address with R0 = E. The target is resolved by
            // LookupFunc at run time, so each element supplies its own routine.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
            ctx.R1 = ctx.R0 + 4u;
            ctx.R0 = 105u;
            ctx.R0 = ctx.R0 << 2;
            uint result_02070a50 = ctx.R4 * ctx.R0;
            ctx.R0 = result_02070a50;
            uint t_02070a52 = ctx.R1;
            uint u_02070a52 = ctx.R0;
            uint result_02070a56 = t_02070a52 + u_02070a52;
            ctx.N = (int)result_02070a56 < 0;
            ctx.Z = result_02070a56 == 0u;
            ctx.C = result_02070a56 < t_02070a52;
            ctx.V = (int)((t_02070a52 ^ result_02070a56) & (u_02070a52 ^ result_02070a56)) < 0;
            ctx.R0 = result_02070a56;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 24u);
            uint t_02070a64 = ctx.R1;
            ctx.R14 = 34015065u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t_02070a64, (t_02070a64 & 1u) != 0u);
            ctx.R14 = 34015065u;
            LibRecomp.ARM9.Recomp.LookupFunc(t_02070a64)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34015064u))
                return;
        L69:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34015040u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
        L70:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34015040u, 2, true);
            uint t_02070a74 = ctx.R4;
            uint u_02070a74 = ctx.R6;
            // R4 < count, unsigned, repeats; a count of 0 skips the calls.
            ctx.C = t_02070a74 >= u_02070a74;
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34015046u, true);
                goto L68;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34015040u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34015072u, 4, true);
            // Final FUN_0202988C with the same R0 constant as at L60, R1 = 990 charged as a
            // literal-word read, and R2 = the value the first FUN_0202988C call returned.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34015092u);
            ctx.R0 = 34611228u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34015096u);
            ctx.R1 = 990u;
            uint t_02070a89 = ctx.R7;
            uint u_02070a89 = 0u;
            uint result_02070a8b = t_02070a89 + u_02070a89;
            ctx.N = (int)result_02070a8b < 0;
            ctx.Z = result_02070a8b == 0u;
            ctx.C = result_02070a8b < t_02070a89;
            ctx.V = (int)((t_02070a89 ^ result_02070a8b) & (u_02070a89 ^ result_02070a8b)) < 0;
            ctx.R2 = result_02070a8b;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33724556u, true);
            ctx.R14 = 34015081u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34015080u);
            Funcs.FUN_0202988C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34015080u))
                return;
        L71:;
            // One extra cycle is charged on top of the two fetches; the FUN_020712A4 ending and
            // the FUN_0202988C ending both meet here.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34015072u, 2, true);
            // Drops the 420 bytes of locals so R13 again points at the saved R4.
            ctx.R13 = ctx.R13 + 420u;
            uint t_02070aa2 = ctx.R13;
            uint t_02070aa4 = t_02070aa2;
            // Pops R4..R7 and the saved return address in push order; the return address is kept
            // as a branch target rather than written to a register.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(t_02070aa4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(t_02070aa4 + 4u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(t_02070aa4 + 8u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(t_02070aa4 + 12u);
            uint __target_02070aa4 = NTRModern.ARM9.Memory.Read32(t_02070aa4 + 16u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t_02070aa4, 5, false);
            // R13 ends 20 bytes higher, back at its value on entry.
            ctx.R13 = t_02070aa2 + 20u;
            // The branch is charged with bit 0 of the popped address as the state flag.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__target_02070aa4, (__target_02070aa4 & 1u) != 0u);
            // The usual case: the popped address equals the caller's R14 ignoring bit 0, so the
            // method returns through ret.
            if ((__target_02070aa4 & 0xFFFFFFFEu) == returnOverride) goto ret;
            // A popped address that names one of this method's labels continues there as a branch
            // inside the same call; bit 0 is masked off before matching.
            switch (__target_02070aa4 & 0xFFFFFFFEu)
            {
            case 34014274u:
                goto L0;
            case 34014290u:
                goto L2;
            case 34014298u:
                goto L3;
            case 34014376u:
                goto L10;
            case 34014382u:
                goto L11;
            case 34014416u:
                goto L14;
            case 34014466u:
                goto L19;
            case 34014486u:
                goto L20;
            case 34014526u:
                goto L21;
            case 34014586u:
                goto L25;
            case 34014604u:
                goto L27;
            case 34014662u:
                goto L30;
            case 34014670u:
                goto L32;
            case 34014674u:
                goto L33;
            case 34014714u:
                goto L36;
            case 34014756u:
                goto L37;
            case 34014764u:
                goto L39;
            case 34014778u:
                goto L40;
            case 34014780u:
                goto L41;
            case 34014784u:
                goto L42;
            case 34014790u:
                goto L43;
            case 34014800u:
                goto L44;
            case 34014802u:
                goto L45;
            case 34014810u:
                goto L46;
            case 34014822u:
                goto L47;
            case 34014848u:
                goto L49;
            case 34014856u:
                goto L51;
            case 34014870u:
                goto L52;
            case 34014872u:
                goto L53;
            case 34014886u:
                goto L54;
            case 34014916u:
                goto L55;
            case 34014918u:
                goto L56;
            case 34014926u:
                goto L57;
            case 34014968u:
                goto L60;
            case 34014988u:
                goto L62;
            case 34015008u:
                goto L64;
            case 34015014u:
                goto L65;
            case 34015018u:
                goto L66;
            case 34015038u:
                goto L67;
            case 34015046u:
                goto L68;
            case 34015064u:
                goto L69;
            case 34015066u:
                goto L70;
            case 34015080u:
                goto L71;
            }
            // Any other address from entryAddress+2 up to but not including entryAddress+852 lies
            // inside this method without being a label, so JumpError is thrown. The unsigned
            // subtraction makes addresses below entryAddress+2 wrap to large values and fail the
            // test.
            if ((__target_02070aa4 & 0xFFFFFFFEu) - 34014250u < 850u)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02070428", 34015082u, __target_02070aa4);
            // The target lies outside the method: IndirectJump runs it, and TailJump is given R14
            // as it stands at that moment together with returnOverride.
            uint returnAddress_02070aa4 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __target_02070aa4);
            LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddress_02070aa4, returnOverride);
        ret:;
            // Sets CPSR bit 5, the T bit, from bit 0 of the return address as it stands at this
            // point and keeps every other CPSR bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target_02070aa4 & 1u) << 5), 0xFF);
        }
    }
}
