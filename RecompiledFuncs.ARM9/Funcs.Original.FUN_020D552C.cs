/*
 * Runs a long fixed series of calls to other routines on an emulated ARM register context, with
 * timed wait loops and polling loops between them, and later calls several of the same routines
 * again with other arguments. Each step adds its cost to the shared Cycles counter, and loop heads
 * call Recomp.HandleEvents once Cycles reaches NextEvent. A memory block whose address is kept in
 * R4 receives call results at offsets 20, 68 and 76, and its offset 72 is polled until it reads
 * zero. Execution can stop mid-way while the runtime unwinds and later re-enter at a label, so
 * labels, resume numbers and call-site numbers must stay matched.
 */
using LibRecomp.ARM9;
using LibRecomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.CP15;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads and writes only the register fields, flags and CPSR of ctx, plus emulated memory.
        /// On a normal run it returns with R3 to R7 and R13 restored from the frame it built, and
        /// with the Thumb bit of CPSR taken from the saved return address. R0 to R2 hold whatever
        /// the last calls and steps left in them.
        /// </summary>
        public static void FUN_020D552C(RecompContext ctx)
        {
            // Reports entry under the same number that the first NoteBlock and HandleEvents calls
            // below use for this routine's first block.
            Recomp.NoteEntry(34428204);
            // Captured before anything else because every call site below overwrites ctx.R14. On a
            // resumed entry this is taken from whatever R14 holds at that moment. It is compared
            // at the end with the word popped from the stack to decide between a plain return and
            // a dispatched jump.
            uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
            // Checked first so that an ordinary call skips the whole chain below. When a resume is
            // pending, each TakePendingResume test is tried in turn and the first that returns
            // true jumps to its label. The prologue, including the register push and stack
            // adjustment, is then skipped, so the stack frame and registers must already be as
            // they were at that point. If no number matches, execution falls through to the normal
            // start.
            if (Recomp.HasPendingResume)
            {
                // Each number tested here is the one passed to PushActiveCall and TryResumeAt at
                // the matching call site, so adding, removing or moving a call means updating all
                // three places and the label together.
                if (Recomp.TakePendingResume(34428216))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34428226))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(34428230))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(34428236))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(34428242))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(34428248))
                {
                    goto L5;
                }
                if (Recomp.TakePendingResume(34428254))
                {
                    goto L6;
                }
                if (Recomp.TakePendingResume(34428262))
                {
                    goto L7;
                }
                if (Recomp.TakePendingResume(34428278))
                {
                    goto L8;
                }
                if (Recomp.TakePendingResume(34428288))
                {
                    goto L9;
                }
                if (Recomp.TakePendingResume(34428298))
                {
                    goto L10;
                }
                if (Recomp.TakePendingResume(34428306))
                {
                    goto L11;
                }
                if (Recomp.TakePendingResume(34428312))
                {
                    goto L12;
                }
                if (Recomp.TakePendingResume(34428320))
                {
                    goto L13;
                }
                if (Recomp.TakePendingResume(34428332))
                {
                    goto L14;
                }
                if (Recomp.TakePendingResume(34428340))
                {
                    goto L15;
                }
                if (Recomp.TakePendingResume(34428348))
                {
                    goto L16;
                }
                if (Recomp.TakePendingResume(34428356))
                {
                    goto L17;
                }
                if (Recomp.TakePendingResume(34428364))
                {
                    goto L18;
                }
                if (Recomp.TakePendingResume(34428370))
                {
                    goto L19;
                }
                if (Recomp.TakePendingResume(34428376))
                {
                    goto L20;
                }
                // Not every resumable point is a call return. This number is the head of a copy
                // loop that has its own NoteBlock, and plain branch targets such as the ones for
                // L28, L43 and L53 are listed as well.
                if (Recomp.TakePendingResume(34428382))
                {
                    goto L21;
                }
                if (Recomp.TakePendingResume(34428396))
                {
                    goto L22;
                }
                if (Recomp.TakePendingResume(34428400))
                {
                    goto L23;
                }
                if (Recomp.TakePendingResume(34428412))
                {
                    goto L24;
                }
                if (Recomp.TakePendingResume(34428418))
                {
                    goto L25;
                }
                if (Recomp.TakePendingResume(34428424))
                {
                    goto L26;
                }
                if (Recomp.TakePendingResume(34428442))
                {
                    goto L27;
                }
                if (Recomp.TakePendingResume(34428444))
                {
                    goto L28;
                }
                if (Recomp.TakePendingResume(34428454))
                {
                    goto L29;
                }
                if (Recomp.TakePendingResume(34428464))
                {
                    goto L30;
                }
                if (Recomp.TakePendingResume(34428474))
                {
                    goto L31;
                }
                if (Recomp.TakePendingResume(34428476))
                {
                    goto L32;
                }
                if (Recomp.TakePendingResume(34428480))
                {
                    goto L33;
                }
                if (Recomp.TakePendingResume(34428496))
                {
                    goto L34;
                }
                if (Recomp.TakePendingResume(34428502))
                {
                    goto L35;
                }
                if (Recomp.TakePendingResume(34428520))
                {
                    goto L36;
                }
                if (Recomp.TakePendingResume(34428544))
                {
                    goto L37;
                }
                if (Recomp.TakePendingResume(34428552))
                {
                    goto L38;
                }
                if (Recomp.TakePendingResume(34428574))
                {
                    goto L39;
                }
                if (Recomp.TakePendingResume(34428582))
                {
                    goto L40;
                }
                if (Recomp.TakePendingResume(34428588))
                {
                    goto L41;
                }
                if (Recomp.TakePendingResume(34428604))
                {
                    goto L42;
                }
                if (Recomp.TakePendingResume(34428606))
                {
                    goto L43;
                }
                if (Recomp.TakePendingResume(34428610))
                {
                    goto L44;
                }
                if (Recomp.TakePendingResume(34428618))
                {
                    goto L45;
                }
                if (Recomp.TakePendingResume(34428622))
                {
                    goto L46;
                }
                if (Recomp.TakePendingResume(34428638))
                {
                    goto L47;
                }
                if (Recomp.TakePendingResume(34428640))
                {
                    goto L48;
                }
                if (Recomp.TakePendingResume(34428644))
                {
                    goto L49;
                }
                if (Recomp.TakePendingResume(34428658))
                {
                    goto L50;
                }
                if (Recomp.TakePendingResume(34428664))
                {
                    goto L51;
                }
                if (Recomp.TakePendingResume(34428684))
                {
                    goto L52;
                }
                if (Recomp.TakePendingResume(34428686))
                {
                    goto L53;
                }
                if (Recomp.TakePendingResume(34428690))
                {
                    goto L54;
                }
                if (Recomp.TakePendingResume(34428694))
                {
                    goto L55;
                }
                if (Recomp.TakePendingResume(34428708))
                {
                    goto L56;
                }
                if (Recomp.TakePendingResume(34428712))
                {
                    goto L57;
                }
                if (Recomp.TakePendingResume(34428716))
                {
                    goto L58;
                }
                if (Recomp.TakePendingResume(34428728))
                {
                    goto L59;
                }
                if (Recomp.TakePendingResume(34428742))
                {
                    goto L60;
                }
                if (Recomp.TakePendingResume(34428746))
                {
                    goto L61;
                }
                if (Recomp.TakePendingResume(34428750))
                {
                    goto L62;
                }
                if (Recomp.TakePendingResume(34428766))
                {
                    goto L63;
                }
                if (Recomp.TakePendingResume(34428768))
                {
                    goto L64;
                }
                if (Recomp.TakePendingResume(34428772))
                {
                    goto L65;
                }
                if (Recomp.TakePendingResume(34428784))
                {
                    goto L66;
                }
                if (Recomp.TakePendingResume(34428790))
                {
                    goto L67;
                }
                if (Recomp.TakePendingResume(34428794))
                {
                    goto L68;
                }
                if (Recomp.TakePendingResume(34428806))
                {
                    goto L69;
                }
                if (Recomp.TakePendingResume(34428812))
                {
                    goto L70;
                }
                if (Recomp.TakePendingResume(34428818))
                {
                    goto L71;
                }
                if (Recomp.TakePendingResume(34428824))
                {
                    goto L72;
                }
                if (Recomp.TakePendingResume(34428832))
                {
                    goto L73;
                }
                if (Recomp.TakePendingResume(34428836))
                {
                    goto L74;
                }
                if (Recomp.TakePendingResume(34428850))
                {
                    goto L75;
                }
                if (Recomp.TakePendingResume(34428860))
                {
                    goto L76;
                }
                if (Recomp.TakePendingResume(34428866))
                {
                    goto L77;
                }
            }
            // Every block charges instruction fetch time before doing any work. The last argument
            // is true in every FetchCycles call in this routine.
            Cycles += CPUTiming.FetchCycles(34428192u, 6, true);
            Recomp.NoteBlock(ctx, 34428204);
            // Scheduler events are serviced only at block heads like this one, so a long block
            // runs to its end before any pending event is handled.
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34428204);
            }
            // Pushes six registers as one block below the current R13. The lowest-numbered
            // register goes to the lowest address, so R3 lands at R13-24 and the return address
            // R14 at R13-4. This is the layout the epilogue reads back in the same order.
            uint _reg_r13_541 = ctx.R13;
            uint _ea_542 = ((_reg_r13_541) - (24));
            Write32(_ea_542, ctx.R3);
            Write32((_ea_542 + 4), ctx.R4);
            Write32((_ea_542 + 8), ctx.R5);
            Write32((_ea_542 + 12), ctx.R6);
            Write32((_ea_542 + 16), ctx.R7);
            Write32((_ea_542 + 20), ctx.R14);
            // Six consecutive stores cost less than six separate ones, so the saving for a
            // sequential run is subtracted after the per-word charges.
            Cycles -= CPUTiming.SequentialSaving(_ea_542, 6, true);
            // The stack pointer is lowered after the stores, using the value read before them, and
            // is then lowered again by 232 bytes of local space. The whole frame is 256 bytes, and
            // the epilogue must undo both steps in the reverse order.
            ctx.R13 = _reg_r13_541 - 24;
            ctx.R13 = ctx.R13 - 232;
            // Setting a register to a constant also sets N and Z from that value, as an ARM move
            // with flags does. For 1, N and Z are both false. The same pattern repeats before many
            // calls below.
            uint _res = 1;
            ctx.N = (int)(_res) < 0;
            ctx.Z = (_res == 0);
            ctx.R0 = _res;
            // The cost of a word read at this address is charged, but the value lands in R4 as a
            // constant rather than through a memory read. R4 then keeps this base address until
            // the final teardown overwrites it.
            Cycles += CPUTiming.ReadWordCycles(34428872u);
            ctx.R4 = 36154744u;
            Cycles += CPUTiming.JumpCycles(33703816u, true);
            // R14 gets the resume number plus one. Bit 0 of a return address is the Thumb marker
            // that the final CPSR write copies into bit 5.
            ctx.R14 = 34428217;
            // PushActiveCall and PopActiveCall bracket the call with the same number used by
            // TryResumeAt and the resume chain, so an unwinding runtime can tell which call was in
            // progress.
            Recomp.PushActiveCall(34428216);
            Funcs.FUN_02024788(ctx);
            Recomp.PopActiveCall();
            // After a call returns, an unwind in progress either stops here, returning at once
            // without restoring the frame, or TryResumeAt accepts this point and execution
            // continues at the next label as if the call had returned normally.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428216))
            {
                return;
            }
            // Arguments 8, 3 and 0 go to FUN_02024700. Near the end of the routine the same
            // function is called again with 120, 3 and 0.
            L0:
            Cycles += CPUTiming.FetchCycles(34428192u, 4, true) + CPUTiming.FetchCycles(34428224u, 1, true);
            ctx.R0 = 8;
            ctx.R1 = 3;
            uint _res_303 = 0;
            ctx.N = (int)(_res_303) < 0;
            ctx.Z = (_res_303 == 0);
            ctx.R2 = _res_303;
            Cycles += CPUTiming.JumpCycles(33703680u, true);
            ctx.R14 = 34428227;
            Recomp.PushActiveCall(34428226);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428226))
            {
                return;
            }
            L1:
            Cycles += CPUTiming.FetchCycles(34428224u, 2, true);
            Cycles += CPUTiming.JumpCycles(33915496u, true);
            ctx.R14 = 34428231;
            Recomp.PushActiveCall(34428230);
            Funcs.FUN_02058268(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428230))
            {
                return;
            }
            // FUN_0205ED20 gets 0 here. The teardown later calls FUN_0205ED48 with R0 = 0 and R1 =
            // 1.
            L2:
            Cycles += CPUTiming.FetchCycles(34428224u, 3, true);
            uint _res_330 = 0;
            ctx.N = (int)(_res_330) < 0;
            ctx.Z = (_res_330 == 0);
            ctx.R0 = _res_330;
            Cycles += CPUTiming.JumpCycles(33942816u, true);
            ctx.R14 = 34428237;
            Recomp.PushActiveCall(34428236);
            Funcs.FUN_0205ED20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428236))
            {
                return;
            }
            // FUN_0206C278 gets 1 here. The teardown calls FUN_0206C248 with 1.
            L3:
            Cycles += CPUTiming.FetchCycles(34428224u, 3, true);
            uint _res_336 = 1;
            ctx.N = (int)(_res_336) < 0;
            ctx.Z = (_res_336 == 0);
            ctx.R0 = _res_336;
            Cycles += CPUTiming.JumpCycles(33997432u, true);
            ctx.R14 = 34428243;
            Recomp.PushActiveCall(34428242);
            Funcs.FUN_0206C278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428242))
            {
                return;
            }
            // FUN_0205E780 is called with 4 here and with 1 in the teardown sequence.
            L4:
            Cycles += CPUTiming.FetchCycles(34428224u, 3, true);
            uint _res_342 = 4;
            ctx.N = (int)(_res_342) < 0;
            ctx.Z = (_res_342 == 0);
            ctx.R0 = _res_342;
            Cycles += CPUTiming.JumpCycles(33941376u, true);
            ctx.R14 = 34428249;
            Recomp.PushActiveCall(34428248);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428248))
            {
                return;
            }
            // FUN_02026F60 gets 1 here and 0 in the teardown sequence.
            L5:
            Cycles += CPUTiming.FetchCycles(34428224u, 3, true);
            uint _res_347 = 1;
            ctx.N = (int)(_res_347) < 0;
            ctx.Z = (_res_347 == 0);
            ctx.R0 = _res_347;
            Cycles += CPUTiming.JumpCycles(33714016u, true);
            ctx.R14 = 34428255;
            Recomp.PushActiveCall(34428254);
            Funcs.FUN_02026F60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428254))
            {
                return;
            }
            // R0 points at the 8-byte local area at R13+16, and R1 is 8. The same area is passed
            // to FUN_02068590 at L9.
            L6:
            Cycles += CPUTiming.FetchCycles(34428224u, 1, true) + CPUTiming.FetchCycles(34428256u, 3, true);
            ctx.R0 = ctx.R13 + 16;
            uint _res_354 = 8;
            ctx.N = (int)(_res_354) < 0;
            ctx.Z = (_res_354 == 0);
            ctx.R1 = _res_354;
            Cycles += CPUTiming.JumpCycles(33660176u, true);
            ctx.R14 = 34428263;
            Recomp.PushActiveCall(34428262);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428262))
            {
                return;
            }
            // Two words are read from offsets 28 and 32 of a fixed address and stored in the same
            // order at R13+8 and R13+12. The 8-byte pair at R13+8 is the buffer passed to the
            // second FUN_02068590 call at L10.
            L7:
            Cycles += CPUTiming.FetchCycles(34428256u, 8, true);
            Cycles += CPUTiming.ReadWordCycles(34428876u);
            ctx.R0 = 34577304u;
            ctx.R1 = Loads.Word(ctx.R0 + 28);
            ctx.R0 = Loads.Word(ctx.R0 + 32);
            Write32(ctx.R13 + 12, ctx.R0);
            uint _res_361 = 1;
            ctx.N = (int)(_res_361) < 0;
            ctx.Z = (_res_361 == 0);
            ctx.R0 = _res_361;
            Write32(ctx.R13 + 8, ctx.R1);
            Cycles += CPUTiming.JumpCycles(33718788u, false);
            ctx.R14 = 34428279;
            Recomp.PushActiveCall(34428278);
            Funcs.FUN_02028204(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428278))
            {
                return;
            }
            // Adding zero copies R0 into R5 and updates C and V the way an ARM add does. R5 keeps
            // the first FUN_02028204 result for L9. R7 = 2 is set here for use at L14.
            L8:
            Cycles += CPUTiming.FetchCycles(34428256u, 5, true);
            uint _reg_r0_366 = ctx.R0;
            uint _reg_r1_367 = 0;
            uint _res_368 = _reg_r0_366 + _reg_r1_367;
            // C is the unsigned carry out, detected by the sum wrapping below the first operand. V
            // is signed overflow: both operands have a sign that differs from the result's sign.
            // With a zero operand, C and V are always false.
            ctx.C = _res_368 < _reg_r0_366;
            ctx.V = (int)((_reg_r0_366 ^ _res_368) & (_reg_r1_367 ^ _res_368)) < 0;
            ctx.R5 = _res_368;
            ctx.R0 = 2;
            uint _res_369 = 2;
            ctx.N = (int)(_res_369) < 0;
            ctx.Z = (_res_369 == 0);
            ctx.R7 = _res_369;
            Cycles += CPUTiming.JumpCycles(33718788u, false);
            ctx.R14 = 34428289;
            Recomp.PushActiveCall(34428288);
            Funcs.FUN_02028204(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428288))
            {
                return;
            }
            // R6 keeps the result of the FUN_02028204 call with argument 2. FUN_02068590 is then
            // called with the first result in R0 and R13+16 in R1.
            L9:
            Cycles += CPUTiming.FetchCycles(34428288u, 5, true);
            ctx.R6 = ctx.R0;
            uint _reg_r5_374 = ctx.R5;
            uint _reg_r1_375 = 0;
            uint _res_376 = _reg_r5_374 + _reg_r1_375;
            ctx.N = (int)(_res_376) < 0;
            ctx.Z = (_res_376 == 0);
            ctx.C = _res_376 < _reg_r5_374;
            // This is the same add-with-zero copy, but it also sets N and Z from the copied value.
            ctx.V = (int)((_reg_r5_374 ^ _res_376) & (_reg_r1_375 ^ _res_376)) < 0;
            ctx.R0 = _res_376;
            ctx.R1 = ctx.R13 + 16;
            Cycles += CPUTiming.JumpCycles(33981840u, true);
            ctx.R14 = 34428299;
            Recomp.PushActiveCall(34428298);
            Funcs.FUN_02068590(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428298))
            {
                return;
            }
            // Same routine as at L9, now with the second FUN_02028204 result and the pair copied
            // to R13+8 at L7.
            L10:
            Cycles += CPUTiming.FetchCycles(34428288u, 4, true);
            uint _reg_r6_379 = ctx.R6;
            uint _reg_r1_380 = 0;
            uint _res_381 = _reg_r6_379 + _reg_r1_380;
            ctx.N = (int)(_res_381) < 0;
            ctx.Z = (_res_381 == 0);
            ctx.C = _res_381 < _reg_r6_379;
            ctx.V = (int)((_reg_r6_379 ^ _res_381) & (_reg_r1_380 ^ _res_381)) < 0;
            ctx.R0 = _res_381;
            ctx.R1 = ctx.R13 + 8;
            Cycles += CPUTiming.JumpCycles(33981840u, true);
            ctx.R14 = 34428307;
            Recomp.PushActiveCall(34428306);
            Funcs.FUN_02068590(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428306))
            {
                return;
            }
            L11:
            Cycles += CPUTiming.FetchCycles(34428288u, 3, true);
            uint _res_382 = 0;
            ctx.N = (int)(_res_382) < 0;
            ctx.Z = (_res_382 == 0);
            ctx.R0 = _res_382;
            Cycles += CPUTiming.JumpCycles(33714120u, true);
            ctx.R14 = 34428313;
            Recomp.PushActiveCall(34428312);
            Funcs.FUN_02026FC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428312))
            {
                return;
            }
            // R0 is loaded from offset 44 of another fixed address and passed straight to
            // FUN_0203C118.
            L12:
            Cycles += CPUTiming.FetchCycles(34428288u, 4, true);
            Cycles += CPUTiming.ReadWordCycles(34428880u);
            ctx.R0 = 34741492u;
            ctx.R0 = Loads.Word(ctx.R0 + 44);
            Cycles += CPUTiming.JumpCycles(33800472u, true);
            ctx.R14 = 34428321;
            Recomp.PushActiveCall(34428320);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428320))
            {
                return;
            }
            // R5 now holds R13+72, the start of a local area that L13 to L15 hand to three
            // routines in turn. R1 and R2 are 34680958 and 0 for the first of them.
            L13:
            Cycles += CPUTiming.FetchCycles(34428320u, 6, true);
            ctx.R5 = ctx.R13 + 72;
            Cycles += CPUTiming.ReadWordCycles(34428884u);
            ctx.R1 = 34680958;
            uint _reg_r5_389 = ctx.R5;
            uint _reg_r2_390 = 0;
            uint _res_391 = _reg_r5_389 + _reg_r2_390;
            ctx.C = _res_391 < _reg_r5_389;
            ctx.V = (int)((_reg_r5_389 ^ _res_391) & (_reg_r2_390 ^ _res_391)) < 0;
            ctx.R0 = _res_391;
            uint _res_392 = 0;
            ctx.N = (int)(_res_392) < 0;
            ctx.Z = (_res_392 == 0);
            ctx.R2 = _res_392;
            Cycles += CPUTiming.JumpCycles(33742876u, true);
            ctx.R14 = 34428333;
            Recomp.PushActiveCall(34428332);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428332))
            {
                return;
            }
            // R1 = R7 - 3. If R7 still holds the 2 set at L8, R1 is 0xFFFFFFFF: N is set, and C is
            // clear because 2 < 3. The FUN_0202DD10 result becomes R7 at L15.
            L14:
            Cycles += CPUTiming.FetchCycles(34428320u, 4, true);
            ctx.R0 = ctx.R5;
            uint _reg_r7_394 = ctx.R7;
            uint _reg_r1_395 = 3;
            uint _res_396 = _reg_r7_394 - _reg_r1_395;
            ctx.N = (int)(_res_396) < 0;
            ctx.Z = (_res_396 == 0);
            // For a subtraction, C means no borrow, so it is set when the first operand is at
            // least the second, unsigned. V is set when the operands' signs differ and the
            // result's sign differs from the first operand's.
            ctx.C = _reg_r7_394 >= _reg_r1_395;
            ctx.V = (int)((_reg_r7_394 ^ _reg_r1_395) & (_reg_r7_394 ^ _res_396)) < 0;
            ctx.R1 = _res_396;
            Cycles += CPUTiming.JumpCycles(33742096u, true);
            ctx.R14 = 34428341;
            Recomp.PushActiveCall(34428340);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428340))
            {
                return;
            }
            // R7 keeps the FUN_0202DD10 result. L36 stores it at offset 28 of the block it fills,
            // and L37 later overwrites R7.
            L15:
            Cycles += CPUTiming.FetchCycles(34428320u, 4, true);
            ctx.R7 = ctx.R0;
            uint _reg_r5_399 = ctx.R5;
            uint _reg_r1_400 = 0;
            uint _res_401 = _reg_r5_399 + _reg_r1_400;
            ctx.N = (int)(_res_401) < 0;
            ctx.Z = (_res_401 == 0);
            ctx.C = _res_401 < _reg_r5_399;
            ctx.V = (int)((_reg_r5_399 ^ _res_401) & (_reg_r1_400 ^ _res_401)) < 0;
            ctx.R0 = _res_401;
            Cycles += CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 34428349;
            Recomp.PushActiveCall(34428348);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428348))
            {
                return;
            }
            // FUN_020D5508 gets 0 and 0. Its result decides at L17 whether FUN_020339D8 runs.
            L16:
            Cycles += CPUTiming.FetchCycles(34428320u, 2, true) + CPUTiming.FetchCycles(34428352u, 2, true);
            ctx.R0 = 0;
            uint _res_404 = 0;
            ctx.N = (int)(_res_404) < 0;
            ctx.Z = (_res_404 == 0);
            ctx.R1 = _res_404;
            Cycles += CPUTiming.JumpCycles(34428168u, true);
            ctx.R14 = 34428357;
            Recomp.PushActiveCall(34428356);
            Funcs.FUN_020D5508(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428356))
            {
                return;
            }
            L17:
            Cycles += CPUTiming.FetchCycles(34428352u, 2, true);
            uint _reg_r0_405 = ctx.R0;
            uint _reg_r1_406 = 0;
            uint _res_407 = _reg_r0_405 - _reg_r1_406;
            ctx.N = (int)(_res_407) < 0;
            ctx.Z = (_res_407 == 0);
            ctx.C = _reg_r0_405 >= _reg_r1_406;
            ctx.V = (int)((_reg_r0_405 ^ _reg_r1_406) & (_reg_r0_405 ^ _res_407)) < 0;
            // When the FUN_020D5508 result is zero, the call is skipped and that zero is what gets
            // stored at R4+20 on the merged path at L18. Otherwise FUN_020339D8's result is stored
            // there.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34428364u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34428352u, 2, true);
                Cycles += CPUTiming.JumpCycles(33765848u, true);
                ctx.R14 = 34428365;
                Recomp.PushActiveCall(34428364);
                Funcs.FUN_020339D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428364))
                {
                    return;
                }
            }
            L18:
            Cycles += CPUTiming.FetchCycles(34428352u, 3, true);
            // Offset 20 of the R4 block is read back at L28 for FUN_020339F4 and at L66 for
            // FUN_020D5494, and is cleared at L68.
            Write32(ctx.R4 + 20, ctx.R0);
            Cycles += CPUTiming.JumpCycles(33990072u, true);
            ctx.R14 = 34428371;
            Recomp.PushActiveCall(34428370);
            Funcs.FUN_0206A5B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428370))
            {
                return;
            }
            L19:
            Cycles += CPUTiming.FetchCycles(34428352u, 3, true);
            // Offset 68 of the R4 block keeps the FUN_0206A5B8 result until L68 writes zero over
            // it.
            Write32(ctx.R4 + 68, ctx.R0);
            Cycles += CPUTiming.JumpCycles(34421156u, true);
            ctx.R14 = 34428377;
            Recomp.PushActiveCall(34428376);
            Funcs.FUN_020D39A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428376))
            {
                return;
            }
            L20:
            Cycles += CPUTiming.FetchCycles(34428352u, 3, true);
            // This sets up a three-pass copy: R5 walks a fixed source table and R3 walks the local
            // area at R13+48, moving 8 bytes per pass for 24 bytes in all.
            Cycles += CPUTiming.ReadWordCycles(34428888u);
            ctx.R5 = 34577580u;
            ctx.R3 = ctx.R13 + 48;
            ctx.R2 = 3;
            L21:
            Cycles += 1 + CPUTiming.FetchCycles(34428352u, 1, true) + CPUTiming.FetchCycles(34428384u, 3, true);
            Recomp.NoteBlock(ctx, 34428382);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34428382);
            }
            uint _reg_r5_410 = ctx.R5;
            uint _ea_411 = _reg_r5_410;
            // Two words are read from R5, and R5 then moves past them. The store below does the
            // same with R3, so source and destination stay in lockstep.
            ctx.R0 = Read32(_ea_411);
            ctx.R1 = Read32((_ea_411 + 4));
            Cycles -= CPUTiming.SequentialSaving(_ea_411, 2, false);
            ctx.R5 = _reg_r5_410 + 8;
            uint _reg_r3_414 = ctx.R3;
            uint _ea_415 = _reg_r3_414;
            Write32(_ea_415, ctx.R0);
            Write32((_ea_415 + 4), ctx.R1);
            Cycles -= CPUTiming.SequentialSaving(_ea_415, 2, true);
            ctx.R3 = _reg_r3_414 + 8;
            uint _reg_r2_418 = ctx.R2;
            uint _reg_r1_419 = 1;
            uint _res_420 = _reg_r2_418 - _reg_r1_419;
            ctx.N = (int)(_res_420) < 0;
            ctx.Z = (_res_420 == 0);
            ctx.C = _reg_r2_418 >= _reg_r1_419;
            ctx.V = (int)((_reg_r2_418 ^ _reg_r1_419) & (_reg_r2_418 ^ _res_420)) < 0;
            // R2 counts the passes down: 3, 2, 1. After the third pass it becomes 0, Z is set, and
            // the branch back is not taken.
            ctx.R2 = _res_420;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34428382u, true);
                goto L21;
            }
            Cycles += CPUTiming.FetchCycles(34428384u, 3, true);
            // The 24 bytes just copied to R13+48 are passed by address to FUN_020D4DD8.
            ctx.R0 = ctx.R13 + 48;
            Cycles += CPUTiming.JumpCycles(34426328u, true);
            ctx.R14 = 34428397;
            Recomp.PushActiveCall(34428396);
            Funcs.FUN_020D4DD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428396))
            {
                return;
            }
            L22:
            Cycles += CPUTiming.FetchCycles(34428384u, 2, true);
            Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34428401;
            Recomp.PushActiveCall(34428400);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428400))
            {
                return;
            }
            // R2 gets a fixed value whose read cost is charged from 34428892, the same address and
            // value used for the second FUN_020D3CC4 call after L46. R0 is 1 here and 0 there, and
            // R1 is 12 in both. R6 = 1 is kept for the store at L26.
            L23:
            Cycles += CPUTiming.FetchCycles(34428384u, 6, true);
            Cycles += CPUTiming.ReadWordCycles(34428892u);
            ctx.R2 = 4294180864;
            ctx.R0 = 1;
            ctx.R1 = 12;
            uint _res_429 = 1;
            ctx.N = (int)(_res_429) < 0;
            ctx.Z = (_res_429 == 0);
            ctx.R6 = _res_429;
            Cycles += CPUTiming.JumpCycles(34421956u, true);
            ctx.R14 = 34428413;
            Recomp.PushActiveCall(34428412);
            Funcs.FUN_020D3CC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428412))
            {
                return;
            }
            L24:
            Cycles += CPUTiming.FetchCycles(34428384u, 2, true) + CPUTiming.FetchCycles(34428416u, 1, true);
            Cycles += CPUTiming.ReadWordCycles(34428896u);
            // As a signed value this is -428. The same magnitude, 107 << 2 = 428, is written into
            // the block returned by FUN_02026E04 at L26.
            ctx.R0 = 4294966868;
            Cycles += CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 34428419;
            Recomp.PushActiveCall(34428418);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428418))
            {
                return;
            }
            L25:
            Cycles += CPUTiming.FetchCycles(34428416u, 3, true);
            uint _reg_r0_437 = ctx.R0;
            uint _reg_r1_438 = 0;
            uint _res_439 = _reg_r0_437 + _reg_r1_438;
            ctx.N = (int)(_res_439) < 0;
            ctx.Z = (_res_439 == 0);
            ctx.C = _res_439 < _reg_r0_437;
            ctx.V = (int)((_reg_r0_437 ^ _res_439) & (_reg_r1_438 ^ _res_439)) < 0;
            // R5 keeps the FUN_02026998 result, and L26 tests it for zero after FUN_02026E04 has
            // returned.
            ctx.R5 = _res_439;
            Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 34428425;
            Recomp.PushActiveCall(34428424);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428424))
            {
                return;
            }
            L26:
            Cycles += CPUTiming.FetchCycles(34428416u, 6, true);
            ctx.R1 = 107u;
            // 107 shifted left by 2 is 428. It is stored at offset 0 of the pointer FUN_02026E04
            // returned in R0, and R6 (1) is stored at offset 4.
            ctx.R1 = ctx.R1 << 2;
            Write32(ctx.R0 + 0, ctx.R1);
            Write32((ctx.R0 + 4), ctx.R6);
            uint _reg_r5_442 = ctx.R5;
            uint _reg_r0_443 = 0;
            uint _res_444 = _reg_r5_442 - _reg_r0_443;
            ctx.Z = (_res_444 == 0);
            ctx.C = _reg_r5_442 >= _reg_r0_443;
            ctx.V = (int)((_reg_r5_442 ^ _reg_r0_443) & (_reg_r5_442 ^ _res_444)) < 0;
            // Z here comes from R5 alone. If the FUN_02026998 result was zero, FUN_020D5404 is
            // skipped and 0 goes to R4+76 at L28.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34428444u, true);
                goto L28;
            }
            Cycles += CPUTiming.FetchCycles(34428416u, 3, true);
            uint _reg_r5_445 = ctx.R5;
            uint _reg_r1_446 = 0;
            uint _res_447 = _reg_r5_445 + _reg_r1_446;
            ctx.N = (int)(_res_447) < 0;
            ctx.Z = (_res_447 == 0);
            ctx.C = _res_447 < _reg_r5_445;
            ctx.V = (int)((_reg_r5_445 ^ _res_447) & (_reg_r1_446 ^ _res_447)) < 0;
            ctx.R0 = _res_447;
            // FUN_020D5404 receives the nonzero FUN_02026998 result. Its own result replaces R5 at
            // L27 and is what L28 stores.
            Cycles += CPUTiming.JumpCycles(34427908u, true);
            ctx.R14 = 34428443;
            Recomp.PushActiveCall(34428442);
            Funcs.FUN_020D5404(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428442))
            {
                return;
            }
            L27:
            Cycles += CPUTiming.FetchCycles(34428416u, 1, true);
            uint _reg_r0_448 = ctx.R0;
            uint _reg_r1_449 = 0;
            uint _res_450 = _reg_r0_448 + _reg_r1_449;
            ctx.C = _res_450 < _reg_r0_448;
            ctx.V = (int)((_reg_r0_448 ^ _res_450) & (_reg_r1_449 ^ _res_450)) < 0;
            ctx.R5 = _res_450;
            L28:
            Cycles += CPUTiming.FetchCycles(34428416u, 2, true) + CPUTiming.FetchCycles(34428448u, 3, true);
            // Offset 76 of the R4 block keeps R5 until teardown, when L65 passes it to
            // FUN_020D54BC and L68 clears it. FUN_020339F4 then gets the word at offset 20 and 1.
            Write32(ctx.R4 + 76, ctx.R5);
            ctx.R0 = Loads.Word(ctx.R4 + 20);
            uint _res_452 = 1;
            ctx.N = (int)(_res_452) < 0;
            ctx.Z = (_res_452 == 0);
            ctx.R1 = _res_452;
            Cycles += CPUTiming.JumpCycles(33765876u, true);
            ctx.R14 = 34428455;
            Recomp.PushActiveCall(34428454);
            Funcs.FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428454))
            {
                return;
            }
            L29:
            Cycles += CPUTiming.FetchCycles(34428448u, 5, true);
            Cycles += CPUTiming.ReadWordCycles(34428900u);
            // R0 is a fixed value with its read cost charged from 34428900, and R1 is 23 and R2 is
            // 0. L74 uses the same R0 and R1 for FUN_02001890 again, with a different R2.
            ctx.R0 = 67108944;
            ctx.R1 = 23;
            uint _res_456 = 0;
            ctx.N = (int)(_res_456) < 0;
            ctx.Z = (_res_456 == 0);
            ctx.R2 = _res_456;
            Cycles += CPUTiming.JumpCycles(33560720u, true);
            ctx.R14 = 34428465;
            Recomp.PushActiveCall(34428464);
            Funcs.FUN_02001890(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428464))
            {
                return;
            }
            // R0 = 120 and R1 = 3 go to FUN_02024758. R5 is set to 120 at the same time and
            // becomes the wait count at L31.
            L30:
            Cycles += CPUTiming.FetchCycles(34428448u, 5, true);
            ctx.R0 = 120u;
            ctx.R1 = 3;
            uint _res_459 = 120;
            ctx.N = (int)(_res_459) < 0;
            ctx.Z = (_res_459 == 0);
            ctx.R5 = _res_459;
            Cycles += CPUTiming.JumpCycles(33703768u, true);
            ctx.R14 = 34428475;
            Recomp.PushActiveCall(34428474);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428474))
            {
                return;
            }
            L31:
            Cycles += CPUTiming.FetchCycles(34428448u, 1, true);
            uint _reg_r5_464 = ctx.R5;
            uint _reg_r1_465 = 180u;
            // If the call left R5 at 120, adding 180 gives 300, the number of passes the wait loop
            // from L32 makes.
            uint _res_466 = _reg_r5_464 + _reg_r1_465;
            ctx.N = (int)(_res_466) < 0;
            ctx.Z = (_res_466 == 0);
            ctx.C = _res_466 < _reg_r5_464;
            ctx.V = (int)((_reg_r5_464 ^ _res_466) & (_reg_r1_465 ^ _res_466)) < 0;
            ctx.R5 = _res_466;
            L32:
            Cycles += CPUTiming.FetchCycles(34428448u, 2, true);
            Recomp.NoteBlock(ctx, 34428476);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34428476);
            }
            Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34428481;
            Recomp.PushActiveCall(34428480);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428480))
            {
                return;
            }
            L33:
            Cycles += CPUTiming.FetchCycles(34428480u, 3, true);
            uint _reg_r5_470 = ctx.R5 - 1u;
            ctx.R5 = _reg_r5_470;
            uint _reg_r0_471 = 0;
            uint _res_472 = _reg_r5_470 - _reg_r0_471;
            ctx.N = (int)(_res_472) < 0;
            ctx.Z = (_res_472 == 0);
            ctx.C = _reg_r5_470 >= _reg_r0_471;
            ctx.V = (int)((_reg_r5_470 ^ _reg_r0_471) & (_reg_r5_470 ^ _res_472)) < 0;
            // Not Z and N equal to V is the signed greater-than test. The loop repeats while the
            // decremented R5 is still above zero. Starting from 300, R5 reaches 0 after the 300th
            // call and the loop ends.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34428476u, true);
                goto L32;
            }
            Cycles += CPUTiming.FetchCycles(34428480u, 5, true);
            // R0 = 0 - 40 = 0xFFFFFFD8, which is -40 as a signed value. C is clear because 0 < 40.
            // R6 = 0 is kept for the stores at L36.
            ctx.R0 = 0;
            uint _reg_r0_473 = ctx.R0;
            uint _reg_r1_474 = (40 & 255);
            uint _res_475 = _reg_r0_473 - _reg_r1_474;
            ctx.C = _reg_r0_473 >= _reg_r1_474;
            ctx.V = (int)((_reg_r0_473 ^ _reg_r1_474) & (_reg_r0_473 ^ _res_475)) < 0;
            ctx.R0 = _res_475;
            uint _res_476 = 0;
            ctx.N = (int)(_res_476) < 0;
            ctx.Z = (_res_476 == 0);
            ctx.R6 = _res_476;
            Cycles += CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 34428497;
            Recomp.PushActiveCall(34428496);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428496))
            {
                return;
            }
            L34:
            Cycles += CPUTiming.FetchCycles(34428480u, 3, true);
            uint _reg_r0_477 = ctx.R0;
            uint _reg_r1_478 = 0;
            uint _res_479 = _reg_r0_477 + _reg_r1_478;
            ctx.N = (int)(_res_479) < 0;
            ctx.Z = (_res_479 == 0);
            ctx.C = _res_479 < _reg_r0_477;
            ctx.V = (int)((_reg_r0_477 ^ _res_479) & (_reg_r1_478 ^ _res_479)) < 0;
            ctx.R5 = _res_479;
            Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 34428503;
            Recomp.PushActiveCall(34428502);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428502))
            {
                return;
            }
            // FUN_02026E04's returned pointer receives 40 at offset 0 and 1 at offset 4. This
            // mirrors the 428 and R6 pair written at L26.
            L35:
            Cycles += CPUTiming.FetchCycles(34428480u, 5, true) + CPUTiming.FetchCycles(34428512u, 1, true);
            ctx.R1 = 40u;
            Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            Write32((ctx.R0 + 4), ctx.R1);
            uint _reg_r5_481 = ctx.R5;
            ctx.Z = (_reg_r5_481 == 0);
            // If the FUN_02026998 result in R5 is zero, the block fill and FUN_020247D8 are
            // skipped, and L37 stores 0 at R13+4, so the loop from L38 never runs.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34428544u, true);
                goto L37;
            }
            Cycles += CPUTiming.FetchCycles(34428512u, 3, true);
            uint _reg_r5_482 = ctx.R5;
            uint _reg_r1_483 = 0;
            uint _res_484 = _reg_r5_482 + _reg_r1_483;
            ctx.N = (int)(_res_484) < 0;
            ctx.Z = (_res_484 == 0);
            ctx.C = _res_484 < _reg_r5_482;
            ctx.V = (int)((_reg_r5_482 ^ _res_484) & (_reg_r1_483 ^ _res_484)) < 0;
            ctx.R0 = _res_484;
            // R5 is copied to R0 for FUN_02025094, but the result is not taken into R5. The fields
            // written at L36 go through the R5 value from before the call.
            Cycles += CPUTiming.JumpCycles(33706132u, true);
            ctx.R14 = 34428521;
            Recomp.PushActiveCall(34428520);
            Funcs.FUN_02025094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428520))
            {
                return;
            }
            L36:
            Cycles += CPUTiming.FetchCycles(34428512u, 12, true);
            Cycles += CPUTiming.ReadWordCycles(34428904u);
            ctx.R0 = 34681204u;
            ctx.R1 = 1;
            // The block at R5 gets a fixed value at offset 0, the address R13+4 at offset 24, the
            // L15 result R7 at offset 28, and R6 (0) at offsets 32 and 36.
            Write32(ctx.R5 + 0, ctx.R0);
            ctx.R0 = ctx.R13 + 4;
            // This is the address of the same stack word that L37 fills and L44 polls. Anything
            // writing zero through offset 24 of this block can end the loop from L38.
            Write32((ctx.R5 + 24), ctx.R0);
            Write32((ctx.R5 + 28), ctx.R7);
            Write32((ctx.R5 + 36), ctx.R6);
            ctx.R0 = ctx.R5;
            uint _reg_r2_485 = ctx.R6;
            uint _reg_r0_486 = 0;
            uint _res_487 = _reg_r2_485 + _reg_r0_486;
            ctx.N = (int)(_res_487) < 0;
            ctx.Z = (_res_487 == 0);
            ctx.C = _res_487 < _reg_r2_485;
            ctx.V = (int)((_reg_r2_485 ^ _res_487) & (_reg_r0_486 ^ _res_487)) < 0;
            // R2 is R6, which is 0. FUN_020247D8 therefore gets the block in R0, 1 in R1 and 0 in
            // R2.
            ctx.R2 = _res_487;
            Write32((ctx.R5 + 32), ctx.R6);
            Cycles += CPUTiming.JumpCycles(33703896u, true);
            ctx.R14 = 34428545;
            Recomp.PushActiveCall(34428544);
            Funcs.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428544))
            {
                return;
            }
            L37:
            Cycles += CPUTiming.FetchCycles(34428544u, 4, true);
            // R13+4 holds the block pointer, or 0 when none was made. R5 = 1 arms the one-time
            // step in the loop from L38, and R7 = 1 replaces the L15 result as the value passed to
            // FUN_020D16B0 and stored at L41.
            Write32(ctx.R13 + 4, ctx.R5);
            ctx.R5 = 1;
            ctx.R7 = ctx.R5;
            Cycles += CPUTiming.JumpCycles(34428610u, true);
            goto L44;
            L38:
            Cycles += CPUTiming.FetchCycles(34428544u, 3, true);
            Recomp.NoteBlock(ctx, 34428552);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34428552);
            }
            // R6 counts the passes of this loop, starting from the 0 set before L34, if the calls
            // in between leave R6 unchanged.
            uint _reg_r6_488 = ctx.R6;
            uint _reg_r1_489 = 1;
            uint _res_490 = _reg_r6_488 + _reg_r1_489;
            ctx.R6 = _res_490;
            uint _reg_r5_491 = ctx.R5;
            uint _reg_r0_492 = 0;
            uint _res_493 = _reg_r5_491 - _reg_r0_492;
            ctx.N = (int)(_res_493) < 0;
            ctx.Z = (_res_493 == 0);
            ctx.C = _reg_r5_491 >= _reg_r0_492;
            ctx.V = (int)((_reg_r5_491 ^ _reg_r0_492) & (_reg_r5_491 ^ _res_493)) < 0;
            // R5 is cleared at L42 once the one-time step has run, so later passes skip straight
            // to L43.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34428606u, true);
                goto L43;
            }
            Cycles += CPUTiming.FetchCycles(34428544u, 4, true);
            // (10 & 255) << 6 = 640. The one-time step waits until the pass counter R6 reaches
            // 640.
            ctx.R0 = ((10 & 255) << 6);
            uint _reg_r1_494 = ctx.R6;
            uint _reg_r0_495 = ctx.R0;
            uint _res_496 = _reg_r1_494 - _reg_r0_495;
            ctx.N = (int)(_res_496) < 0;
            ctx.Z = (_res_496 == 0);
            ctx.C = _reg_r1_494 >= _reg_r0_495;
            ctx.V = (int)((_reg_r1_494 ^ _reg_r0_495) & (_reg_r1_494 ^ _res_496)) < 0;
            // C clear means R6 < 640 unsigned, so the step is postponed. At pass 640, R6 = 640
            // gives C set and the step runs, if R6 is left unchanged by the calls in between.
            if (!ctx.C)
            {
                Cycles += CPUTiming.JumpCycles(34428606u, true);
                goto L43;
            }
            Cycles += CPUTiming.FetchCycles(34428544u, 4, true);
            uint _reg_r1_497 = ctx.R7;
            uint _reg_r0_498 = 0;
            uint _res_499 = _reg_r1_497 + _reg_r0_498;
            ctx.C = _res_499 < _reg_r1_497;
            ctx.V = (int)((_reg_r1_497 ^ _res_499) & (_reg_r0_498 ^ _res_499)) < 0;
            ctx.R0 = _res_499;
            uint _res_500 = 8;
            ctx.N = (int)(_res_500) < 0;
            ctx.Z = (_res_500 == 0);
            ctx.R1 = _res_500;
            // FUN_020D16B0 gets R7 (1) and 8. The same routine is called with 0 and 8 after L55.
            Cycles += CPUTiming.JumpCycles(34412208u, true);
            ctx.R14 = 34428575;
            Recomp.PushActiveCall(34428574);
            Funcs.FUN_020D16B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428574))
            {
                return;
            }
            L39:
            Cycles += CPUTiming.FetchCycles(34428544u, 1, true) + CPUTiming.FetchCycles(34428576u, 3, true);
            // ~71 is 0xFFFFFFB8, which is -72 as a signed value. L41 writes 72 into the block
            // FUN_02026E04 returns, matching the -428 and 428 and the -40 and 40 pairs earlier.
            ctx.R0 = 71;
            uint _res_501 = ~ctx.R0;
            ctx.N = (int)(_res_501) < 0;
            ctx.Z = (_res_501 == 0);
            ctx.R0 = _res_501;
            Cycles += CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 34428583;
            Recomp.PushActiveCall(34428582);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428582))
            {
                return;
            }
            L40:
            Cycles += CPUTiming.FetchCycles(34428576u, 3, true);
            uint _reg_r0_502 = ctx.R0;
            uint _reg_r1_503 = 0;
            uint _res_504 = _reg_r0_502 + _reg_r1_503;
            ctx.N = (int)(_res_504) < 0;
            ctx.Z = (_res_504 == 0);
            ctx.C = _res_504 < _reg_r0_502;
            ctx.V = (int)((_reg_r0_502 ^ _res_504) & (_reg_r1_503 ^ _res_504)) < 0;
            ctx.R5 = _res_504;
            Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 34428589;
            Recomp.PushActiveCall(34428588);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428588))
            {
                return;
            }
            L41:
            Cycles += CPUTiming.FetchCycles(34428576u, 5, true);
            ctx.R1 = 72u;
            // The returned pointer gets 72 at offset 0 and R7 (1) at offset 4.
            Write32(ctx.R0 + 0, ctx.R1);
            Write32((ctx.R0 + 4), ctx.R7);
            uint _reg_r5_506 = ctx.R5;
            uint _reg_r0_507 = 0;
            uint _res_508 = _reg_r5_506 - _reg_r0_507;
            ctx.Z = (_res_508 == 0);
            ctx.C = _reg_r5_506 >= _reg_r0_507;
            ctx.V = (int)((_reg_r5_506 ^ _reg_r0_507) & (_reg_r5_506 ^ _res_508)) < 0;
            // When FUN_02026998 returned zero, FUN_020D43C4 is skipped, but R5 is still cleared at
            // L42 on both paths.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34428604u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(34428576u, 3, true);
                uint _reg_r5_509 = ctx.R5;
                uint _reg_r1_510 = 0;
                uint _res_511 = _reg_r5_509 + _reg_r1_510;
                ctx.N = (int)(_res_511) < 0;
                ctx.Z = (_res_511 == 0);
                ctx.C = _res_511 < _reg_r5_509;
                ctx.V = (int)((_reg_r5_509 ^ _res_511) & (_reg_r1_510 ^ _res_511)) < 0;
                ctx.R0 = _res_511;
                Cycles += CPUTiming.JumpCycles(34423748u, true);
                ctx.R14 = 34428605;
                Recomp.PushActiveCall(34428604);
                Funcs.FUN_020D43C4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428604))
                {
                    return;
                }
            }
            L42:
            Cycles += CPUTiming.FetchCycles(34428576u, 1, true);
            uint _res_512 = 0;
            ctx.N = (int)(_res_512) < 0;
            ctx.Z = (_res_512 == 0);
            // R5 = 0 ends the one-time step, so it runs at most once per entry into this loop.
            ctx.R5 = _res_512;
            L43:
            Cycles += CPUTiming.FetchCycles(34428576u, 1, true) + CPUTiming.FetchCycles(34428608u, 1, true);
            Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34428611;
            Recomp.PushActiveCall(34428610);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428610))
            {
                return;
            }
            L44:
            Cycles += CPUTiming.FetchCycles(34428608u, 3, true);
            // The loop from L38 continues while the word at R13+4 is nonzero. Its address was
            // stored at offset 24 of the block filled at L36.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            uint _reg_r0_513 = ctx.R0;
            ctx.Z = (_reg_r0_513 == 0);
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34428552u, true);
                goto L38;
            }
            // Once R13+4 is zero, control jumps to the test at L46, so FUN_020249A8 in L45 is not
            // called before the first check.
            Cycles += CPUTiming.FetchCycles(34428608u, 1, true);
            Cycles += CPUTiming.JumpCycles(34428622u, true);
            goto L46;
            L45:
            Cycles += CPUTiming.FetchCycles(34428608u, 2, true);
            Recomp.NoteBlock(ctx, 34428618);
            if (Cycles >= NextEvent)
            {
                // The same wait pattern polls offset 72 of the R4 block, calling FUN_020249A8 once
                // per pass until the word there reads zero. L63 to L65 repeat it near the end.
                Recomp.HandleEvents(ctx, 34428618);
            }
            Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34428623;
            Recomp.PushActiveCall(34428622);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428622))
            {
                return;
            }
            L46:
            Cycles += CPUTiming.FetchCycles(34428608u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 72);
            uint _reg_r0_516 = ctx.R0;
            uint _reg_r1_517 = 0;
            uint _res_518 = _reg_r0_516 - _reg_r1_517;
            ctx.N = (int)(_res_518) < 0;
            ctx.Z = (_res_518 == 0);
            ctx.C = _reg_r0_516 >= _reg_r1_517;
            ctx.V = (int)((_reg_r0_516 ^ _reg_r1_517) & (_reg_r0_516 ^ _res_518)) < 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34428618u, true);
                goto L45;
            }
            Cycles += CPUTiming.FetchCycles(34428608u, 5, true);
            Cycles += CPUTiming.ReadWordCycles(34428892u);
            // This is the same fixed R2 value and R1 = 12 as the call after L23, but with R0 = 0
            // in place of 1.
            ctx.R2 = 4294180864;
            ctx.R0 = 0;
            uint _res_527 = 12;
            ctx.N = (int)(_res_527) < 0;
            ctx.Z = (_res_527 == 0);
            ctx.R1 = _res_527;
            Cycles += CPUTiming.JumpCycles(34421956u, true);
            ctx.R14 = 34428639;
            Recomp.PushActiveCall(34428638);
            Funcs.FUN_020D3CC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428638))
            {
                return;
            }
            L47:
            Cycles += CPUTiming.FetchCycles(34428608u, 1, true);
            // A 180-pass wait follows, built the same way as the 300-pass one from L32.
            uint _res_528 = 180u;
            ctx.N = (int)(_res_528) < 0;
            ctx.Z = (_res_528 == 0);
            ctx.R5 = _res_528;
            L48:
            Cycles += CPUTiming.FetchCycles(34428640u, 2, true);
            Recomp.NoteBlock(ctx, 34428640);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34428640);
            }
            Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34428645;
            Recomp.PushActiveCall(34428644);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428644))
            {
                return;
            }
            L49:
            Cycles += CPUTiming.FetchCycles(34428640u, 3, true);
            uint _reg_r5_533 = ctx.R5 - 1;
            ctx.R5 = _reg_r5_533;
            uint _reg_r0_534 = 0;
            uint _res_535 = _reg_r5_533 - _reg_r0_534;
            ctx.N = (int)(_res_535) < 0;
            ctx.Z = (_res_535 == 0);
            ctx.C = _reg_r5_533 >= _reg_r0_534;
            ctx.V = (int)((_reg_r5_533 ^ _reg_r0_534) & (_reg_r5_533 ^ _res_535)) < 0;
            // This is the same signed greater-than exit as at L33. Starting at 180, the loop makes
            // 180 calls to FUN_020249A8.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34428640u, true);
                goto L48;
            }
            Cycles += CPUTiming.FetchCycles(34428640u, 4, true);
            // ~39 is 0xFFFFFFD8, which is -40 as a signed value and the same value produced by 0 -
            // 40 before L34. L51 again writes 40 and 1 into the FUN_02026E04 result.
            ctx.R0 = 39;
            uint _res_536 = ~ctx.R0;
            ctx.N = (int)(_res_536) < 0;
            ctx.Z = (_res_536 == 0);
            ctx.R0 = _res_536;
            Cycles += CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 34428659;
            Recomp.PushActiveCall(34428658);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428658))
            {
                return;
            }
            L50:
            Cycles += CPUTiming.FetchCycles(34428640u, 3, true);
            uint _reg_r0_537 = ctx.R0;
            uint _reg_r1_538 = 0;
            uint _res_539 = _reg_r0_537 + _reg_r1_538;
            ctx.N = (int)(_res_539) < 0;
            ctx.Z = (_res_539 == 0);
            ctx.C = _res_539 < _reg_r0_537;
            ctx.V = (int)((_reg_r0_537 ^ _res_539) & (_reg_r1_538 ^ _res_539)) < 0;
            ctx.R5 = _res_539;
            Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 34428665;
            Recomp.PushActiveCall(34428664);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428664))
            {
                return;
            }
            L51:
            Cycles += CPUTiming.FetchCycles(34428640u, 4, true) + CPUTiming.FetchCycles(34428672u, 2, true);
            ctx.R1 = 40u;
            Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            Write32((ctx.R0 + 4), ctx.R1);
            uint _reg_r5_540 = ctx.R5;
            ctx.Z = (_reg_r5_540 == 0);
            // A zero FUN_02026998 result skips FUN_020D4D18, and 0 is stored at R13+0, so the wait
            // from L54 ends at its first test.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34428686u, true);
                goto L53;
            }
            Cycles += CPUTiming.FetchCycles(34428672u, 4, true);
            uint _reg_r5_541 = ctx.R5;
            uint _reg_r1_542 = 0;
            uint _res_543 = _reg_r5_541 + _reg_r1_542;
            ctx.N = (int)(_res_543) < 0;
            ctx.Z = (_res_543 == 0);
            ctx.C = _res_543 < _reg_r5_541;
            ctx.V = (int)((_reg_r5_541 ^ _res_543) & (_reg_r1_542 ^ _res_543)) < 0;
            ctx.R0 = _res_543;
            // R1 is R13, the address of the very word that L53 fills with the result. FUN_020D4D18
            // gets the nonzero FUN_02026998 result in R0 and that address in R1.
            ctx.R1 = ctx.R13;
            Cycles += CPUTiming.JumpCycles(34426136u, true);
            ctx.R14 = 34428685;
            Recomp.PushActiveCall(34428684);
            Funcs.FUN_020D4D18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428684))
            {
                return;
            }
            L52:
            Cycles += CPUTiming.FetchCycles(34428672u, 1, true);
            ctx.R5 = ctx.R0;
            L53:
            Cycles += CPUTiming.FetchCycles(34428672u, 2, true);
            // R13+0 holds the FUN_020D4D18 result or zero. The loop from L54 calls FUN_020249A8
            // until the word at this slot reads zero.
            Write32(ctx.R13 + 0, ctx.R5);
            Cycles += CPUTiming.JumpCycles(34428694u, true);
            goto L55;
            L54:
            Cycles += CPUTiming.FetchCycles(34428672u, 2, true);
            Recomp.NoteBlock(ctx, 34428690);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34428690);
            }
            Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34428695;
            Recomp.PushActiveCall(34428694);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428694))
            {
                return;
            }
            L55:
            Cycles += CPUTiming.FetchCycles(34428672u, 3, true);
            // The slot is re-read from memory on each pass rather than held in a register, so a
            // write by other code to R13+0 is seen on the next check.
            ctx.R0 = Loads.Word(ctx.R13 + 0);
            uint _reg_r0_544 = ctx.R0;
            uint _reg_r1_545 = 0;
            uint _res_546 = _reg_r0_544 - _reg_r1_545;
            ctx.N = (int)(_res_546) < 0;
            ctx.Z = (_res_546 == 0);
            ctx.C = _reg_r0_544 >= _reg_r1_545;
            ctx.V = (int)((_reg_r0_544 ^ _reg_r1_545) & (_reg_r0_544 ^ _res_546)) < 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34428690u, true);
                goto L54;
            }
            Cycles += CPUTiming.FetchCycles(34428672u, 2, true) + CPUTiming.FetchCycles(34428704u, 2, true);
            // FUN_020D16B0 gets 0 and 8. Earlier, inside the loop from L38, it got R7 and 8.
            ctx.R0 = 0;
            uint _res_553 = 8;
            ctx.N = (int)(_res_553) < 0;
            ctx.Z = (_res_553 == 0);
            ctx.R1 = _res_553;
            Cycles += CPUTiming.JumpCycles(34412208u, true);
            ctx.R14 = 34428709;
            Recomp.PushActiveCall(34428708);
            Funcs.FUN_020D16B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428708))
            {
                return;
            }
            L56:
            Cycles += CPUTiming.FetchCycles(34428704u, 2, true);
            // 75 << 2 = 300, giving another 300-pass wait.
            ctx.R5 = 75;
            uint _res_554 = ctx.R5 << 2;
            ctx.N = (int)(_res_554) < 0;
            ctx.Z = (_res_554 == 0);
            // For a left shift by 2, C takes bit 30 of the value before the shift, the last bit
            // shifted out. For 75 that bit is 0, so C is cleared.
            ctx.C = (ctx.R5 & (1u <<  30)) != 0;
            ctx.R5 = _res_554;
            L57:
            Cycles += CPUTiming.FetchCycles(34428704u, 2, true);
            Recomp.NoteBlock(ctx, 34428712);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34428712);
            }
            Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34428717;
            Recomp.PushActiveCall(34428716);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428716))
            {
                return;
            }
            L58:
            Cycles += CPUTiming.FetchCycles(34428704u, 3, true);
            uint _reg_r5_558 = ctx.R5 - 1;
            ctx.R5 = _reg_r5_558;
            uint _reg_r0_559 = 0;
            uint _res_560 = _reg_r5_558 - _reg_r0_559;
            ctx.N = (int)(_res_560) < 0;
            ctx.Z = (_res_560 == 0);
            ctx.C = _reg_r5_558 >= _reg_r0_559;
            ctx.V = (int)((_reg_r5_558 ^ _reg_r0_559) & (_reg_r5_558 ^ _res_560)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34428712u, true);
                goto L57;
            }
            Cycles += CPUTiming.FetchCycles(34428704u, 3, true);
            // This is a second three-pass 8-byte copy, now into R13+24. Its source starts 24 bytes
            // after the table copied at L20, so the two 24-byte tables sit back to back.
            Cycles += CPUTiming.ReadWordCycles(34428908u);
            ctx.R5 = 34577604u;
            ctx.R3 = ctx.R13 + 24;
            ctx.R2 = 3;
            L59:
            Cycles += 1 + CPUTiming.FetchCycles(34428704u, 4, true);
            Recomp.NoteBlock(ctx, 34428728);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34428728);
            }
            uint _reg_r5_564 = ctx.R5;
            uint _ea_565 = _reg_r5_564;
            ctx.R0 = Read32(_ea_565);
            ctx.R1 = Read32((_ea_565 + 4));
            Cycles -= CPUTiming.SequentialSaving(_ea_565, 2, false);
            ctx.R5 = _reg_r5_564 + 8;
            uint _reg_r3_568 = ctx.R3;
            uint _ea_569 = _reg_r3_568;
            Write32(_ea_569, ctx.R0);
            Write32((_ea_569 + 4), ctx.R1);
            Cycles -= CPUTiming.SequentialSaving(_ea_569, 2, true);
            ctx.R3 = _reg_r3_568 + 8;
            uint _reg_r2_572 = ctx.R2;
            uint _reg_r1_573 = 1;
            uint _res_574 = _reg_r2_572 - _reg_r1_573;
            ctx.N = (int)(_res_574) < 0;
            ctx.Z = (_res_574 == 0);
            ctx.C = _reg_r2_572 >= _reg_r1_573;
            ctx.V = (int)((_reg_r2_572 ^ _reg_r1_573) & (_reg_r2_572 ^ _res_574)) < 0;
            ctx.R2 = _res_574;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34428728u, true);
                goto L59;
            }
            Cycles += CPUTiming.FetchCycles(34428736u, 3, true);
            // The new 24-byte copy at R13+24 goes to FUN_020D4DD8, the same routine that received
            // the first copy at R13+48.
            ctx.R0 = ctx.R13 + 24;
            Cycles += CPUTiming.JumpCycles(34426328u, true);
            ctx.R14 = 34428743;
            Recomp.PushActiveCall(34428742);
            Funcs.FUN_020D4DD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428742))
            {
                return;
            }
            L60:
            Cycles += CPUTiming.FetchCycles(34428736u, 2, true);
            // Another 300 passes of FUN_020249A8, set up the same way as at L56.
            ctx.R5 = 75;
            uint _res_575 = ctx.R5 << 2;
            ctx.N = (int)(_res_575) < 0;
            ctx.Z = (_res_575 == 0);
            ctx.C = (ctx.R5 & (1u <<  30)) != 0;
            ctx.R5 = _res_575;
            L61:
            Cycles += CPUTiming.FetchCycles(34428736u, 2, true);
            Recomp.NoteBlock(ctx, 34428746);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34428746);
            }
            Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34428751;
            Recomp.PushActiveCall(34428750);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428750))
            {
                return;
            }
            L62:
            Cycles += CPUTiming.FetchCycles(34428736u, 3, true);
            uint _reg_r5_579 = ctx.R5 - 1;
            ctx.R5 = _reg_r5_579;
            uint _reg_r0_580 = 0;
            uint _res_581 = _reg_r5_579 - _reg_r0_580;
            ctx.N = (int)(_res_581) < 0;
            ctx.Z = (_res_581 == 0);
            ctx.C = _reg_r5_579 >= _reg_r0_580;
            ctx.V = (int)((_reg_r5_579 ^ _reg_r0_580) & (_reg_r5_579 ^ _res_581)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(34428746u, true);
                goto L61;
            }
            Cycles += CPUTiming.FetchCycles(34428736u, 5, true);
            // FUN_02024700 is called again, now with 120, 3 and 0 where the earlier call at L0 had
            // 8, 3 and 0.
            ctx.R0 = 120u;
            ctx.R1 = 3;
            uint _res_582 = 0;
            ctx.N = (int)(_res_582) < 0;
            ctx.Z = (_res_582 == 0);
            ctx.R2 = _res_582;
            Cycles += CPUTiming.JumpCycles(33703680u, true);
            ctx.R14 = 34428767;
            Recomp.PushActiveCall(34428766);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428766))
            {
                return;
            }
            L63:
            Cycles += CPUTiming.FetchCycles(34428736u, 1, true);
            // The jump goes to the test at L65 first, so no FUN_020249A8 call happens if offset 72
            // already reads zero.
            Cycles += CPUTiming.JumpCycles(34428772u, true);
            goto L65;
            L64:
            Cycles += CPUTiming.FetchCycles(34428768u, 2, true);
            Recomp.NoteBlock(ctx, 34428768);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 34428768);
            }
            Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34428773;
            Recomp.PushActiveCall(34428772);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428772))
            {
                return;
            }
            L65:
            Cycles += CPUTiming.FetchCycles(34428768u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 72);
            uint _reg_r0_583 = ctx.R0;
            uint _reg_r1_584 = 0;
            uint _res_585 = _reg_r0_583 - _reg_r1_584;
            ctx.N = (int)(_res_585) < 0;
            ctx.Z = (_res_585 == 0);
            ctx.C = _reg_r0_583 >= _reg_r1_584;
            ctx.V = (int)((_reg_r0_583 ^ _reg_r1_584) & (_reg_r0_583 ^ _res_585)) < 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(34428768u, true);
                goto L64;
            }
            Cycles += CPUTiming.FetchCycles(34428768u, 3, true);
            // The values stored at offsets 76 and 20 of the R4 block are passed back, in that
            // order, to FUN_020D54BC and FUN_020D5494.
            ctx.R0 = Loads.Word(ctx.R4 + 76);
            Cycles += CPUTiming.JumpCycles(34428092u, true);
            ctx.R14 = 34428785;
            Recomp.PushActiveCall(34428784);
            Funcs.FUN_020D54BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428784))
            {
                return;
            }
            L66:
            Cycles += CPUTiming.FetchCycles(34428768u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 20);
            Cycles += CPUTiming.JumpCycles(34428052u, true);
            ctx.R14 = 34428791;
            Recomp.PushActiveCall(34428790);
            Funcs.FUN_020D5494(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428790))
            {
                return;
            }
            L67:
            Cycles += CPUTiming.FetchCycles(34428768u, 2, true);
            Cycles += CPUTiming.JumpCycles(33990104u, true);
            ctx.R14 = 34428795;
            Recomp.PushActiveCall(34428794);
            Funcs.FUN_0206A5D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428794))
            {
                return;
            }
            L68:
            Cycles += CPUTiming.FetchCycles(34428768u, 3, true) + CPUTiming.FetchCycles(34428800u, 3, true);
            // A single zero clears offsets 76, 20 and 68 of the R4 block, the three slots filled
            // during setup, after they have been handed to the calls above.
            uint _res_594 = 0;
            ctx.N = (int)(_res_594) < 0;
            ctx.Z = (_res_594 == 0);
            ctx.R0 = _res_594;
            Write32(ctx.R4 + 76, ctx.R0);
            Write32((ctx.R4 + 20), ctx.R0);
            Write32((ctx.R4 + 68), ctx.R0);
            // The calls from here to L73 pair with the setup at L1 to L5, in reverse order and
            // mostly with different arguments. FUN_02058268 at L73 is the same call as at L1.
            Cycles += CPUTiming.JumpCycles(34421264u, true);
            ctx.R14 = 34428807;
            Recomp.PushActiveCall(34428806);
            Funcs.FUN_020D3A10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428806))
            {
                return;
            }
            L69:
            Cycles += CPUTiming.FetchCycles(34428800u, 3, true);
            uint _res_595 = 0;
            ctx.N = (int)(_res_595) < 0;
            ctx.Z = (_res_595 == 0);
            ctx.R0 = _res_595;
            Cycles += CPUTiming.JumpCycles(33714016u, true);
            ctx.R14 = 34428813;
            Recomp.PushActiveCall(34428812);
            Funcs.FUN_02026F60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428812))
            {
                return;
            }
            L70:
            Cycles += CPUTiming.FetchCycles(34428800u, 3, true);
            uint _res_596 = 1;
            ctx.N = (int)(_res_596) < 0;
            ctx.Z = (_res_596 == 0);
            ctx.R0 = _res_596;
            Cycles += CPUTiming.JumpCycles(33941376u, true);
            ctx.R14 = 34428819;
            Recomp.PushActiveCall(34428818);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428818))
            {
                return;
            }
            L71:
            Cycles += CPUTiming.FetchCycles(34428800u, 3, true);
            uint _res_597 = 1;
            ctx.N = (int)(_res_597) < 0;
            ctx.Z = (_res_597 == 0);
            ctx.R0 = _res_597;
            Cycles += CPUTiming.JumpCycles(33997384u, true);
            ctx.R14 = 34428825;
            Recomp.PushActiveCall(34428824);
            Funcs.FUN_0206C248(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428824))
            {
                return;
            }
            L72:
            Cycles += CPUTiming.FetchCycles(34428800u, 4, true);
            ctx.R0 = 0;
            uint _res_598 = 1;
            ctx.N = (int)(_res_598) < 0;
            ctx.Z = (_res_598 == 0);
            ctx.R1 = _res_598;
            Cycles += CPUTiming.JumpCycles(33942856u, true);
            ctx.R14 = 34428833;
            Recomp.PushActiveCall(34428832);
            Funcs.FUN_0205ED48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428832))
            {
                return;
            }
            L73:
            Cycles += CPUTiming.FetchCycles(34428832u, 2, true);
            Cycles += CPUTiming.JumpCycles(33915496u, true);
            ctx.R14 = 34428837;
            Recomp.PushActiveCall(34428836);
            Funcs.FUN_02058268(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428836))
            {
                return;
            }
            L74:
            Cycles += CPUTiming.FetchCycles(34428832u, 7, true);
            Cycles += CPUTiming.ReadWordCycles(34428900u);
            // R4 is overwritten here. The base address it held is not used again, and the epilogue
            // restores R4 from the stack.
            ctx.R4 = 67108944;
            ctx.R2 = 23;
            ctx.R0 = ctx.R4;
            ctx.R1 = 23;
            uint _reg_r2_602 = ctx.R2;
            // R2 = 23 - 39 = 0xFFFFFFF0, which is -16 as a signed value: N is set and C is clear.
            // FUN_02001890 gets the same R0 and R1 as at L29, with this R2 in place of 0.
            uint _reg_r1_603 = (39 & 255);
            uint _res_604 = _reg_r2_602 - _reg_r1_603;
            ctx.N = (int)(_res_604) < 0;
            ctx.Z = (_res_604 == 0);
            ctx.C = _reg_r2_602 >= _reg_r1_603;
            ctx.V = (int)((_reg_r2_602 ^ _reg_r1_603) & (_reg_r2_602 ^ _res_604)) < 0;
            ctx.R2 = _res_604;
            Cycles += CPUTiming.JumpCycles(33560720u, true);
            ctx.R14 = 34428851;
            Recomp.PushActiveCall(34428850);
            Funcs.FUN_02001890(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428850))
            {
                return;
            }
            L75:
            Cycles += CPUTiming.FetchCycles(34428832u, 5, true);
            // R0 is the FUN_02001890 address argument plus 28, and R1 is 0, for FUN_02001850.
            ctx.R4 = ctx.R4 + 28;
            uint _reg_r4_605 = ctx.R4;
            uint _reg_r0_606 = 0;
            uint _res_607 = _reg_r4_605 + _reg_r0_606;
            ctx.C = _res_607 < _reg_r4_605;
            ctx.V = (int)((_reg_r4_605 ^ _res_607) & (_reg_r0_606 ^ _res_607)) < 0;
            ctx.R0 = _res_607;
            uint _res_608 = 0;
            ctx.N = (int)(_res_608) < 0;
            ctx.Z = (_res_608 == 0);
            ctx.R1 = _res_608;
            Cycles += CPUTiming.JumpCycles(33560656u, true);
            ctx.R14 = 34428861;
            Recomp.PushActiveCall(34428860);
            Funcs.FUN_02001850(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428860))
            {
                return;
            }
            L76:
            Cycles += CPUTiming.FetchCycles(34428832u, 2, true) + CPUTiming.FetchCycles(34428864u, 1, true);
            uint _res_611 = 0;
            ctx.N = (int)(_res_611) < 0;
            ctx.Z = (_res_611 == 0);
            ctx.R0 = _res_611;
            // FUN_02024788 gets 0, where the first call of the routine gave it 1.
            Cycles += CPUTiming.JumpCycles(33703816u, true);
            ctx.R14 = 34428867;
            Recomp.PushActiveCall(34428866);
            Funcs.FUN_02024788(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34428866))
            {
                return;
            }
            L77:
            Cycles += 1 + CPUTiming.FetchCycles(34428864u, 2, true);
            ctx.R13 = ctx.R13 + 232;
            uint _reg_r13_612 = ctx.R13;
            uint _ea_613 = _reg_r13_612;
            ctx.R3 = Read32(_ea_613);
            ctx.R4 = Read32((_ea_613 + 4));
            ctx.R5 = Read32((_ea_613 + 8));
            ctx.R6 = Read32((_ea_613 + 12));
            ctx.R7 = Read32((_ea_613 + 16));
            // The saved return address goes into a local rather than into ctx.R14, so ctx.R14
            // still holds its current value during the checks below.
            uint _reg_r14_623 = Read32((_ea_613 + 20));
            Cycles -= CPUTiming.SequentialSaving(_ea_613, 6, false);
            // R13 ends 256 bytes above its low point, back at the value it had on entry.
            ctx.R13 = _reg_r13_612 + 24;
            // The jump cost depends on bit 0 of the target, the same Thumb marker used for the
            // CPSR write.
            Cycles += CPUTiming.JumpCycles(_reg_r14_623, (_reg_r14_623 & 1u) != 0);
            // On a normal run the popped word is the R14 value pushed at entry, and its masked
            // form equals returnAddr, so no jump is dispatched. A different value means the stack
            // word changed, and it is treated as a jump target.
            if ((_reg_r14_623 & 0xFFFFFFFEu) != returnAddr)
            {
                uint __jump_target = _reg_r14_623 & 0xFFFFFFFEu;
                // A target that is one of this routine's own labels continues inside the routine
                // with the current registers. These cases cover the branch targets and loop heads
                // that are not call returns.
                switch (__jump_target)
                {
                    case 34428364u:
                        goto L18;
                    case 34428382u:
                        goto L21;
                    case 34428444u:
                        goto L28;
                    case 34428476u:
                        goto L32;
                    case 34428544u:
                        goto L37;
                    case 34428552u:
                        goto L38;
                    case 34428604u:
                        goto L42;
                    case 34428606u:
                        goto L43;
                    case 34428610u:
                        goto L44;
                    case 34428618u:
                        goto L45;
                    case 34428622u:
                        goto L46;
                    case 34428640u:
                        goto L48;
                    case 34428686u:
                        goto L53;
                    case 34428690u:
                        goto L54;
                    case 34428694u:
                        goto L55;
                    case 34428712u:
                        goto L57;
                    case 34428728u:
                        goto L59;
                    case 34428746u:
                        goto L61;
                    case 34428768u:
                        goto L64;
                    case 34428772u:
                        goto L65;
                }
                // The unsigned subtraction makes this a single range test: targets below 34428206
                // wrap to large values and fail it. For example, 34428300 - 34428206 = 94 < 706
                // throws, while 34428100 wraps and goes on to IndirectJump.
                if ((_reg_r14_623 & 0xFFFFFFFEu) - 34428206u < 706u)
                {
                    throw Recomp.JumpError("FUN_020D552C", 34428868u, _reg_r14_623);
                }
                // ctx.R14 is saved before IndirectJump runs, and TailJump receives both that value
                // and the return address captured at entry.
                uint __scall_returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _reg_r14_623);
                Recomp.TailJump(ctx, __scall_returnAddr, returnAddr);
            }
            // CPSR bit 5 is the ARM Thumb-state bit. It is set from bit 0 of the return address,
            // and every other bit is kept under the 0xFF mask.
            ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~0x20)) | ((_reg_r14_623 & 1u) << 5), 0xFF);
        }
    }
}
