/*
 * Runs one ARM routine against a RecompContext, keeping registers and flags in ctx, memory in
 * Memory and elapsed cycles in the scheduler. It builds a 480-byte stack frame and prepares the
 * buffer at sp+12 and the structure at sp+36 through a chain of calls. It then adjusts flag bits
 * in that frame and takes one of two setup paths chosen by the incoming R0. Next it writes a block
 * of words at a fixed address and loops, calling FUN_020249A8 on each pass and reading a halfword
 * at another fixed address to step an index through 0..2, until bit 0 of that halfword is seen
 * with bits 6 and 7 clear. After the teardown calls it returns the index in R0, and every call
 * site can be re-entered through the pending-resume labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its input in ctx.R0 and leaves its result in ctx.R0; R3 through R7 and R13 are
            /// restored before it returns, and the R14 seen on entry, with bit 0 cleared, is the
            /// address the epilogue expects to return to.
            /// </summary>
            public static void FUN_02074BB0(RecompContext ctx)
            {
                // Records entry at 34032560, which is 0x02074BB0 (the number in the method name)
                // written in decimal; the call-site and label numbers below are addresses in the
                // same space.
                Recomp.NoteEntry(34032560);
                // Under ARM interworking, bit 0 of R14 only marks the instruction set of the
                // return target, so it is masked off here to give a plain address; the epilogue
                // compares the popped return address against this value.
                uint returnAddress = ctx.R14 & 4294967294u;
                // When the runtime re-enters this method to continue an interrupted call, the
                // pending call-site address is matched against each call site in turn, and a match
                // jumps to the label just after that call, skipping the prologue and all work
                // already done.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34032576))
                        goto L0;
                    if (Recomp.TakePendingResume(34032582))
                        goto L1;
                    if (Recomp.TakePendingResume(34032596))
                        goto L2;
                    if (Recomp.TakePendingResume(34032606))
                        goto L3;
                    if (Recomp.TakePendingResume(34032610))
                        goto L4;
                    if (Recomp.TakePendingResume(34032614))
                        goto L5;
                    if (Recomp.TakePendingResume(34032626))
                        goto L6;
                    if (Recomp.TakePendingResume(34032638))
                        goto L7;
                    if (Recomp.TakePendingResume(34032646))
                        goto L8;
                    if (Recomp.TakePendingResume(34032654))
                        goto L9;
                    if (Recomp.TakePendingResume(34032674))
                        goto L10;
                    if (Recomp.TakePendingResume(34032714))
                        goto L11;
                    if (Recomp.TakePendingResume(34032718))
                        goto L12;
                    if (Recomp.TakePendingResume(34032724))
                        goto L13;
                    if (Recomp.TakePendingResume(34032730))
                        goto L14;
                    if (Recomp.TakePendingResume(34032736))
                        goto L15;
                    if (Recomp.TakePendingResume(34032752))
                        goto L16;
                    if (Recomp.TakePendingResume(34032772))
                        goto L17;
                    if (Recomp.TakePendingResume(34032776))
                        goto L18;
                    if (Recomp.TakePendingResume(34032806))
                        goto L19;
                    if (Recomp.TakePendingResume(34032816))
                        goto L20;
                    if (Recomp.TakePendingResume(34032842))
                        goto L21;
                    if (Recomp.TakePendingResume(34032846))
                        goto L22;
                    if (Recomp.TakePendingResume(34032852))
                        goto L23;
                    if (Recomp.TakePendingResume(34032862))
                        goto L24;
                    if (Recomp.TakePendingResume(34032882))
                        goto L25;
                    if (Recomp.TakePendingResume(34032892))
                        goto L26;
                    if (Recomp.TakePendingResume(34032916))
                        goto L27;
                    if (Recomp.TakePendingResume(34032920))
                        goto L28;
                    if (Recomp.TakePendingResume(34032922))
                        goto L29;
                    if (Recomp.TakePendingResume(34032938))
                        goto L30;
                    if (Recomp.TakePendingResume(34032942))
                        goto L31;
                    if (Recomp.TakePendingResume(34032968))
                        goto L32;
                    if (Recomp.TakePendingResume(34032978))
                        goto L33;
                    if (Recomp.TakePendingResume(34033012))
                        goto L34;
                    if (Recomp.TakePendingResume(34033032))
                        goto L35;
                    if (Recomp.TakePendingResume(34033042))
                        goto L36;
                    if (Recomp.TakePendingResume(34033064))
                        goto L37;
                    if (Recomp.TakePendingResume(34033068))
                        goto L38;
                    if (Recomp.TakePendingResume(34033096))
                        goto L39;
                    if (Recomp.TakePendingResume(34033100))
                        goto L40;
                    if (Recomp.TakePendingResume(34033116))
                        goto L41;
                    if (Recomp.TakePendingResume(34033120))
                        goto L42;
                    if (Recomp.TakePendingResume(34033134))
                        goto L43;
                    if (Recomp.TakePendingResume(34033162))
                        goto L44;
                    if (Recomp.TakePendingResume(34033164))
                        goto L45;
                    if (Recomp.TakePendingResume(34033174))
                        goto L46;
                    if (Recomp.TakePendingResume(34033180))
                        goto L47;
                    if (Recomp.TakePendingResume(34033190))
                        goto L48;
                    if (Recomp.TakePendingResume(34033200))
                        goto L49;
                    if (Recomp.TakePendingResume(34033210))
                        goto L50;
                    if (Recomp.TakePendingResume(34033216))
                        goto L51;
                    if (Recomp.TakePendingResume(34033222))
                        goto L52;
                    if (Recomp.TakePendingResume(34033228))
                        goto L53;
                }
                // Charges the fetch cost of the first instructions and marks the block; if the
                // cycle count has reached the next scheduled event, the due events are handled
                // before the prologue runs.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032544, 8, true);
                Recomp.NoteBlock(ctx, 34032560);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34032560);
                }
                // Pushes R3–R7 and R14 as one 24-byte block below the current stack pointer,
                // lowest register at the lowest address, so the epilogue can read them back in the
                // same order; the SequentialSaving amount for the six consecutive words is taken
                // back off the cycle count.
                uint savedSp = ctx.R13;
                uint pushBase = savedSp - 24;
                Memory.Write32(pushBase, ctx.R3);
                Memory.Write32(pushBase + 4, ctx.R4);
                Memory.Write32(pushBase + 8, ctx.R5);
                Memory.Write32(pushBase + 12, ctx.R6);
                Memory.Write32(pushBase + 16, ctx.R7);
                Memory.Write32(pushBase + 20, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
                // The frame is 24 bytes of saved registers plus 456 bytes of locals, 480 in all,
                // and every local below is addressed as an offset from this new R13.
                ctx.R13 = savedSp - 24;
                ctx.R13 = ctx.R13 - 456;
                // R4 holds sp+36, the base of a structure that later code reaches as R4+40, R4+60
                // and R4+62. R7 keeps the incoming R0, because R0 is reused for every call
                // argument and the input is tested only after the setup calls.
                ctx.R4 = ctx.R13 + 36;
                ctx.R7 = ctx.R0;
                // Adding zero copies R4 into R0 as the first argument and sets C and V as an ARM
                // add would; with zero added, both always come out false.
                uint lhs1 = ctx.R4;
                uint rhs1 = 0;
                uint res1 = lhs1 + rhs1;
                ctx.C = res1 < lhs1;
                ctx.V = (int)((lhs1 ^ res1) & (rhs1 ^ res1)) < 0;
                ctx.R0 = res1;
                // Moving the immediate 0 into R5 also sets N and Z from it; R5 stays 0 through the
                // setup and becomes the starting index of the selection loop, which is also the
                // value returned.
                uint val1 = 0;
                ctx.N = (int)val1 < 0;
                ctx.Z = val1 == 0;
                ctx.R5 = val1;
                // Each call follows one pattern: charge the jump cost to the callee's address, put
                // the call-site address plus one into R14 so its interworking bit is set, record
                // the call site as active while the callee runs, then pop it.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33749500u, true);
                ctx.R14 = 34032577u;
                Recomp.PushActiveCall(34032576u);
                Funcs.FUN_0202F9FC(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind and this call site does not accept the resume,
                // the method returns at once with its frame still on the emulated stack; a later
                // entry with a pending resume for 34032576 comes back in at L0.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032576)) return;
                L0: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032576, 3, true);
                // Passes the buffer at sp+12, which lies 24 bytes below the structure at sp+36, to
                // FUN_020339D8; the same buffer is later given to FUN_0202E420, FUN_020339F4 and
                // FUN_02023118.
                ctx.R0 = ctx.R13 + 12;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33765848, true);
                ctx.R14 = 34032583u;
                Recomp.PushActiveCall(34032582u);
                Funcs.FUN_020339D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032582)) return;
                L1: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032576, 7, true);
                // Arguments 0, 0, 1 and 16 go in R0–R3, and R6 is set to 1 by a flag-setting move;
                // that 1 is what R6 keeps at L9 when bit 5 of the word at sp+452 is set.
                ctx.R0 = 0;
                ctx.R1 = 0;
                ctx.R2 = 1;
                ctx.R3 = 16;
                uint val2 = 1;
                ctx.N = (int)val2 < 0;
                ctx.Z = val2 == 0;
                ctx.R6 = val2;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34393248u, true);
                ctx.R14 = 34032597u;
                Recomp.PushActiveCall(34032596u);
                Funcs.FUN_020CCCA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032596)) return;
                L2: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032576, 5, true);
                // FUN_02024700 gets (0, 3, 0) here; the same function is called again with (8, 3,
                // 0) in the teardown.
                ctx.R0 = 0;
                ctx.R1 = 3;
                uint val3 = 0;
                ctx.N = (int)val3 < 0;
                ctx.Z = val3 == 0;
                ctx.R2 = val3;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33703680u, true);
                ctx.R14 = 34032607u;
                Recomp.PushActiveCall(34032606u);
                Funcs.FUN_02024700(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032606)) return;
                // Fetch costs are charged per 32-byte-aligned base address (34032576 and 34032608
                // are 32 apart), so instructions on both sides of that boundary add a term each.
                // FUN_02058268 and then FUN_020593CC receive whatever R0–R3 hold after the
                // previous call.
                L3: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34032576, 1, true) +
                    CPUTiming.FetchCycles(34032608, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33915496u, true);
                ctx.R14 = 34032611u;
                Recomp.PushActiveCall(34032610u);
                Funcs.FUN_02058268(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032610)) return;
                L4: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032608, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33919948u, true);
                ctx.R14 = 34032615u;
                Recomp.PushActiveCall(34032614u);
                Funcs.FUN_020593CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032614)) return;
                L5: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34032608, 6, true) +
                    CPUTiming.ReadWordCycles(34033236);
                // The cost of reading a word at 34033236, just past the routine's last instruction
                // at 34033232, is charged while the value is set inline. The call is
                // FUN_0202E420(34612096, sp+12, 0, 0), and its R0 result is saved at sp+8 and
                // passed again to FUN_0202F410 at L14.
                ctx.R0 = 34612096;
                ctx.R1 = ctx.R13 + 12;
                ctx.R2 = 0;
                uint val4 = 0;
                ctx.N = (int)val4 < 0;
                ctx.Z = val4 == 0;
                ctx.R3 = val4;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33743904u, true);
                ctx.R14 = 34032627u;
                Recomp.PushActiveCall(34032626u);
                Funcs.FUN_0202E420(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032626)) return;
                L6: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032608, 6, true);
                // Storing and at once reloading sp+8 leaves the result both in the frame for L14
                // and in R1 as the second argument of FUN_0202FB38.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                // FUN_0202FB38 gets (sp+36, the FUN_0202E420 result, 0), with C and V cleared by
                // the add of zero and N and Z set by the move of 0.
                uint lhs2 = ctx.R4;
                uint rhs2 = 0;
                uint res2 = lhs2 + rhs2;
                ctx.C = res2 < lhs2;
                ctx.V = (int)((lhs2 ^ res2) & (rhs2 ^ res2)) < 0;
                ctx.R0 = res2;
                uint val5 = 0;
                ctx.N = (int)val5 < 0;
                ctx.Z = val5 == 0;
                ctx.R2 = val5;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33749816u, true);
                ctx.R14 = 34032639u;
                Recomp.PushActiveCall(34032638u);
                Funcs.FUN_0202FB38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032638)) return;
                L7: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34032608, 1, true) +
                    CPUTiming.FetchCycles(34032640, 3, true);
                // FUN_02033A48 gets (sp+36, 3) here, and FUN_020339F4 then gets (sp+12, 0).
                uint lhs3 = ctx.R4;
                uint rhs3 = 0;
                uint res3 = lhs3 + rhs3;
                ctx.C = res3 < lhs3;
                ctx.V = (int)((lhs3 ^ res3) & (rhs3 ^ res3)) < 0;
                ctx.R0 = res3;
                uint val6 = 3;
                ctx.N = (int)val6 < 0;
                ctx.Z = val6 == 0;
                ctx.R1 = val6;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33765960u, true);
                ctx.R14 = 34032647u;
                Recomp.PushActiveCall(34032646u);
                Funcs.FUN_02033A48(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032646)) return;
                L8: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032640, 4, true);
                ctx.R0 = ctx.R13 + 12;
                uint val7 = 0;
                ctx.N = (int)val7 < 0;
                ctx.Z = val7 == 0;
                ctx.R1 = val7;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33765876u, true);
                ctx.R14 = 34032655u;
                Recomp.PushActiveCall(34032654u);
                Funcs.FUN_020339F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032654)) return;
                L9: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032640, 9, true);
                // Clears bit 0 of the word at sp+356 and writes it back, while R0 is loaded with
                // the word at sp+452 for the bit-5 test that follows.
                ctx.R1 = Loads.Word(ctx.R13 + 356);
                ctx.R0 = 1;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 452);
                Memory.Write32(ctx.R13 + 356, ctx.R1);
                // Shifting left 26 and then right 31 isolates bit 5. For a word of 0x20 the steps
                // give 0x80000000 and then 1, so R0 - 1 is zero and Z is set.
                ctx.R0 = ctx.R0 << 26;
                ctx.R0 = ctx.R0 >> 31;
                uint val8 = ctx.R0 - 1;
                ctx.Z = val8 == 0;
                // With bit 5 set, R6 keeps its 1 from before FUN_020CCCA0; with it clear, R6 takes
                // R5's 0, so R6 now mirrors bit 5.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032674u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032672, 1, true);
                    ctx.R6 = ctx.R5;
                }
                L10: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032672, 3, true);
                ctx.R4 = ctx.R13 + 36;
                // When R6 is 0, L12 and L13 clear both bit 5 and bit 6 of the word at sp+452.
                // Otherwise bit 5 is set, and bit 6 depends on bit 4 of the halfword at offset 10
                // of the object whose address is at sp+184 and on the word at offset 12 of the
                // object whose address is at sp+192.
                uint lhs4 = ctx.R6;
                uint rhs4 = 0;
                uint res4 = lhs4 - rhs4;
                ctx.Z = res4 == 0;
                ctx.C = lhs4 >= rhs4;
                ctx.V = (int)((lhs4 ^ rhs4) & (lhs4 ^ res4)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032718u, true);
                    goto L12;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032672, 9, true);
                // R0 keeps the word with bit 5 (32) set; it is stored now and, if both later tests
                // pass, stored again with bit 6 (64) added.
                ctx.R1 = Loads.Word(ctx.R13 + 452);
                ctx.R0 = 32;
                ctx.R0 = ctx.R0 | ctx.R1;
                ctx.R1 = Loads.Word(ctx.R13 + 184);
                Memory.Write32(ctx.R13 + 452, ctx.R0);
                ctx.R2 = Loads.Halfword(ctx.R1 + 10);
                ctx.R1 = 16;
                uint val9 = ctx.R1 & ctx.R2;
                ctx.Z = val9 == 0;
                uint lhs5;
                uint rhs5;
                uint res5;
                uint val10;
                // With bit 4 clear, control goes to L11, which reloads the stored word (bit 5 set)
                // and falls into L13 to clear bit 6.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032714u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles +=
                        CPUTiming.FetchCycles(34032672, 3, true) +
                        CPUTiming.FetchCycles(34032704, 1, true);
                    ctx.R1 = Loads.Word(ctx.R13 + 192);
                    ctx.R1 = Loads.Word(ctx.R1 + 12);
                    lhs5 = ctx.R1;
                    rhs5 = 0;
                    res5 = lhs5 - rhs5;
                    ctx.Z = res5 == 0;
                    ctx.C = lhs5 >= rhs5;
                    ctx.V = (int)((lhs5 ^ rhs5) & (lhs5 ^ res5)) < 0;
                    // A zero word at offset 12 takes the same L11 path; only a nonzero word sets
                    // bit 6 and skips L11–L13 by jumping straight to L14.
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032714u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032704, 4, true);
                        ctx.R1 = 64;
                        val10 = ctx.R0 | ctx.R1;
                        ctx.N = (int)val10 < 0;
                        ctx.Z = val10 == 0;
                        ctx.R0 = val10;
                        Memory.Write32(ctx.R13 + 452, ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032730u, true);
                        goto L14;
                    }
                }
                L11: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032704, 2, true);
                ctx.R1 = Loads.Word(ctx.R13 + 452);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032724u, true);
                goto L13;
                // Reached only when R6 is 0: bit 5 is cleared here and bit 6 in L13, so both end
                // up clear.
                L12: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032704, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 452);
                ctx.R0 = 32;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                // Shared by L11 and L12, this clears bit 6 (64) and writes the word back to
                // sp+452. For example, a word of 0x60 reaching L12 becomes 0x40 after 32 is
                // cleared and 0 after 64 is cleared.
                L13: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032704, 3, true);
                ctx.R0 = 64;
                uint val11 = ctx.R1 & ~ctx.R0;
                ctx.N = (int)val11 < 0;
                ctx.Z = val11 == 0;
                ctx.R1 = val11;
                Memory.Write32(ctx.R13 + 452, ctx.R1);
                L14: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032704, 3, true);
                // FUN_0202F410 gets the value saved at sp+8 after the FUN_0202E420 call.
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33747984u, true);
                ctx.R14 = 34032737u;
                Recomp.PushActiveCall(34032736u);
                Funcs.FUN_0202F410(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032736)) return;
                L15: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032736, 8, true);
                // Calls FUN_01FF8764 with R0 = sp+388, R1 = 4096 (1 shifted left 12), R2 =
                // 4294963200 and R3 = 410. The carry for that shift is bit 20 of the source, the
                // last bit shifted out, which is 0 for a source of 1; R6 keeps sp+388 for the
                // stores after the call.
                ctx.R6 = ctx.R13 + 388;
                ctx.R1 = 1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34033240);
                ctx.R2 = 4294963200u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34033244);
                ctx.R3 = 410;
                uint lhs6 = ctx.R6;
                uint rhs6 = 0;
                uint res6 = lhs6 + rhs6;
                ctx.V = (int)((lhs6 ^ res6) & (rhs6 ^ res6)) < 0;
                ctx.R0 = res6;
                uint val12 = ctx.R1 << 12;
                ctx.N = (int)val12 < 0;
                ctx.Z = val12 == 0;
                ctx.C = (ctx.R1 & 1048576) != 0;
                ctx.R1 = val12;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 34032753u;
                Recomp.PushActiveCall(34032752u);
                Funcs.FUN_01FF8764(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032752)) return;
                L16: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34032736, 8, true) +
                    CPUTiming.FetchCycles(34032768, 2, true);
                // Writes 524288 (1 shifted left 19) at sp+424, 393216 (6 shifted left 16) at
                // sp+428 and 4096 (1 shifted left 12) at sp+432, all relative to R6 = sp+388.
                ctx.R0 = 1;
                ctx.R0 = ctx.R0 << 19;
                Memory.Write32(ctx.R6 + 36, ctx.R0);
                ctx.R0 = 6;
                ctx.R0 = ctx.R0 << 16;
                Memory.Write32(ctx.R6 + 40, ctx.R0);
                ctx.R0 = 1;
                uint val13 = ctx.R0 << 12;
                ctx.C = (ctx.R0 & 1048576) != 0;
                ctx.R0 = val13;
                Memory.Write32(ctx.R6 + 44, ctx.R0);
                // R6 becomes a countdown of 2; if the callee leaves R6 unchanged, the loop below
                // runs twice: 2 → call → 1 (loop again) → call → 0 (fall out).
                uint val14 = 2;
                ctx.N = (int)val14 < 0;
                ctx.Z = val14 == 0;
                ctx.R6 = val14;
                L17: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032768, 2, true);
                // Each loop head marks a block and polls the scheduler, so events that fall due
                // while the loop waits are handled inside the loop rather than only at entry.
                Recomp.NoteBlock(ctx, 34032772);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34032772);
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 34032777u;
                Recomp.PushActiveCall(34032776u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032776)) return;
                L18: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032768, 3, true);
                ctx.R6 = ctx.R6 - 1;
                uint lhs7 = ctx.R6;
                uint rhs7 = 0;
                uint res7 = lhs7 - rhs7;
                ctx.N = (int)res7 < 0;
                ctx.Z = res7 == 0;
                ctx.C = lhs7 >= rhs7;
                ctx.V = (int)((lhs7 ^ rhs7) & (lhs7 ^ res7)) < 0;
                // Signed greater-than (Z clear and N equal to V): the loop repeats while R6 > 0
                // after the decrement.
                if (!ctx.Z && (ctx.N == ctx.V))
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032772u, true);
                    goto L17;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032768, 2, true);
                // Only here is the incoming R0, saved in R7, tested: a nonzero value jumps to L29,
                // and zero runs the block from here through L28.
                uint lhs8 = ctx.R7;
                uint rhs8 = 0;
                uint res8 = lhs8 - rhs8;
                ctx.Z = res8 == 0;
                ctx.V = (int)((lhs8 ^ rhs8) & (lhs8 ^ res8)) < 0;
                if (ctx.Z == false)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032922u, true);
                    goto L29;
                }
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34032768, 7, true) +
                    CPUTiming.FetchCycles(34032800, 3, true);
                // Calls FUN_020302FC with R0 = sp+60, R1 = 0, R2 = 0, R3 = 4096 and two stack
                // arguments, 0 at sp and 1 at sp+4; the same setup with R1 = 1 is repeated at L24
                // and L34.
                ctx.R7 = 0;
                ctx.R6 = 1;
                Memory.Write32(ctx.R13, ctx.R7);
                ctx.R0 = ctx.R13 + 60;
                ctx.R1 = 0;
                ctx.R2 = 0;
                uint val15 = ctx.R6 << 12;
                ctx.N = (int)val15 < 0;
                ctx.Z = val15 == 0;
                ctx.C = (ctx.R6 & 1048576) != 0;
                ctx.R3 = val15;
                Memory.Write32(ctx.R13 + 4, ctx.R6);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
                ctx.R14 = 34032807u;
                Recomp.PushActiveCall(34032806u);
                Funcs.FUN_020302FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032806)) return;
                L19: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34032800, 4, true) +
                    CPUTiming.ReadWordCycles(34033248u);
                // Reads the word at 34611816 + 12; if it is zero, R6 is reset from 1 to R7's 0, so
                // R6 records whether that word is nonzero.
                ctx.R0 = 34611816;
                ctx.R0 = Loads.Word(ctx.R0 + 12);
                uint lhs9 = ctx.R0;
                uint rhs9 = 0;
                uint res9 = lhs9 - rhs9;
                ctx.Z = res9 == 0;
                ctx.V = (int)((lhs9 ^ rhs9) & (lhs9 ^ res9)) < 0;
                uint lhs10;
                uint rhs10;
                uint res10;
                if (ctx.Z == false)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032816u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032800, 1, true);
                    lhs10 = ctx.R7;
                    rhs10 = 0;
                    res10 = lhs10 + rhs10;
                    ctx.V = (int)((lhs10 ^ res10) & (rhs10 ^ res10)) < 0;
                    ctx.R6 = res10;
                }
                L20: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34032800, 8, true) +
                    CPUTiming.FetchCycles(34032832, 5, true);
                // Rewrites bit 2 of the halfword at sp+96 (R4+60) with bit 0 of R6. For R6 = 1 the
                // shifts give 1, then 0x80000000, then 4, which is ORed in after bit 2 is cleared;
                // for R6 = 0 the bit stays clear. The carry set alongside is bit 28, the last bit
                // shifted out by the right shift of 29.
                ctx.R0 = Loads.Halfword(ctx.R4 + 60);
                ctx.R1 = 4;
                ctx.R0 = ctx.R0 & ~ctx.R1;
                ctx.R1 = ctx.R6 << 16;
                ctx.R1 = ctx.R1 >> 16;
                ctx.R1 = ctx.R1 << 31;
                uint val16 = ctx.R1 >> 29;
                ctx.C = (ctx.R1 & 268435456) != 0;
                ctx.R1 = val16;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R4 + 60, (ushort)ctx.R0);
                // FUN_02024758 gets (8, 1); this path calls it again with (8, 2) at L37, while the
                // nonzero-R0 path calls it once with (8, 3).
                ctx.R0 = 8;
                uint val17 = 1;
                ctx.N = (int)val17 < 0;
                ctx.Z = val17 == 0;
                ctx.R1 = val17;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33703768u, true);
                ctx.R14 = 34032843u;
                Recomp.PushActiveCall(34032842u);
                Funcs.FUN_02024758(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032842)) return;
                L21: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34032832, 2, true) +
                    CPUTiming.ReadWordCycles(34033252u);
                // R6 now holds the fixed address 34771354, whose halfword is read here and again
                // in the selection loop; R7 holds sp+60 as the argument for FUN_0203356C.
                ctx.R6 = 34771354;
                ctx.R7 = ctx.R13 + 60;
                L22: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032832, 3, true);
                Recomp.NoteBlock(ctx, 34032846);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34032846);
                }
                // Adding zero copies R7 into R0 and sets all four flags from it before
                // FUN_0203356C is called; only the callee's result decides the next step.
                uint lhs11 = ctx.R7;
                uint rhs11 = 0;
                uint res11 = lhs11 + rhs11;
                ctx.N = (int)res11 < 0;
                ctx.Z = res11 == 0;
                ctx.C = res11 < lhs11;
                ctx.V = (int)((lhs11 ^ res11) & (rhs11 ^ res11)) < 0;
                ctx.R0 = res11;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33764716u, true);
                ctx.R14 = 34032853u;
                Recomp.PushActiveCall(34032852u);
                Funcs.FUN_0203356C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032852)) return;
                L23: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032832, 2, true);
                uint lhs12 = ctx.R0;
                uint rhs12 = 0;
                uint res12 = lhs12 - rhs12;
                ctx.Z = res12 == 0;
                ctx.V = (int)((lhs12 ^ rhs12) & (lhs12 ^ res12)) < 0;
                uint lhs13;
                uint rhs13;
                uint res13;
                // A nonzero result from FUN_0203356C ends the wait at L24. Otherwise the halfword
                // at 34771354 is read: zero means call FUN_020249A8 and retry from L22, and
                // nonzero also ends the wait.
                if (ctx.Z == false)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032862u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032832, 3, true);
                    ctx.R0 = Loads.Halfword(ctx.R6);
                    lhs13 = ctx.R0;
                    rhs13 = 0;
                    res13 = lhs13 - rhs13;
                    ctx.N = (int)res13 < 0;
                    ctx.Z = res13 == 0;
                    ctx.C = lhs13 >= rhs13;
                    ctx.V = (int)((lhs13 ^ rhs13) & (lhs13 ^ res13)) < 0;
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032916u, true);
                        goto L27;
                    }
                }
                L24: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34032832, 1, true) +
                    CPUTiming.FetchCycles(34032864, 9, true);
                // Same FUN_020302FC setup as the first call except that R1 = 1.
                ctx.R7 = 0;
                ctx.R6 = 1;
                Memory.Write32(ctx.R13, ctx.R7);
                ctx.R0 = ctx.R13 + 60;
                ctx.R1 = 1;
                ctx.R2 = 0;
                uint val18 = ctx.R6 << 12;
                ctx.N = (int)val18 < 0;
                ctx.Z = val18 == 0;
                ctx.C = (ctx.R6 & 1048576) != 0;
                ctx.R3 = val18;
                Memory.Write32(ctx.R13 + 4, ctx.R6);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
                ctx.R14 = 34032883u;
                Recomp.PushActiveCall(34032882u);
                Funcs.FUN_020302FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032882)) return;
                L25: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34032864, 4, true) +
                    CPUTiming.ReadWordCycles(34033248u);
                // Here the word at 34611816 + 32 decides R6, and bit 2 of the halfword at sp+96 is
                // rewritten from it in the same way as at L20.
                ctx.R0 = 34611816;
                ctx.R0 = Loads.Word(ctx.R0 + 32);
                uint lhs14 = ctx.R0;
                uint rhs14 = 0;
                uint res14 = lhs14 - rhs14;
                ctx.Z = res14 == 0;
                ctx.V = (int)((lhs14 ^ rhs14) & (lhs14 ^ res14)) < 0;
                uint lhs15;
                uint rhs15;
                uint res15;
                if (ctx.Z == false)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032892u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032864, 1, true);
                    lhs15 = ctx.R7;
                    rhs15 = 0;
                    res15 = lhs15 + rhs15;
                    ctx.V = (int)((lhs15 ^ res15) & (rhs15 ^ res15)) < 0;
                    ctx.R6 = res15;
                }
                L26: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34032864, 2, true) +
                    CPUTiming.FetchCycles(34032896, 10, true);
                ctx.R0 = Loads.Halfword(ctx.R4 + 60);
                ctx.R1 = 4;
                ctx.R0 = ctx.R0 & ~ctx.R1;
                ctx.R1 = ctx.R6 << 16;
                ctx.R1 = ctx.R1 >> 16;
                ctx.R1 = ctx.R1 << 31;
                uint val19 = ctx.R1 >> 29;
                ctx.C = (ctx.R1 & 268435456) != 0;
                ctx.R1 = val19;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R4 + 60, (ushort)ctx.R0);
                // Sets up the (8, 2) arguments and jumps to the shared FUN_02024758 call at L37.
                ctx.R0 = 8;
                uint val20 = 2;
                ctx.N = (int)val20 < 0;
                ctx.Z = val20 == 0;
                ctx.R1 = val20;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033064u, true);
                goto L37;
                // Body of the wait loop for a zero result and a zero halfword: call FUN_020249A8,
                // then jump back to the loop head at L22.
                L27: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032896, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 34032921u;
                Recomp.PushActiveCall(34032920u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032920)) return;
                L28: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032896, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032846u, true);
                goto L22;
                L29: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34032896, 3, true) +
                    CPUTiming.FetchCycles(34032928, 2, true);
                // Nonzero-R0 path: reads the halfword at offset 414 of the object whose address is
                // stored at sp+64. If it equals 1, the word at sp+104 is zeroed and the bit-by-bit
                // loop below is skipped.
                ctx.R1 = Loads.Word(ctx.R13 + 64);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34033256u);
                ctx.R0 = 414;
                ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R0);
                uint lhs16 = ctx.R0;
                uint rhs16 = 1;
                uint res16 = lhs16 - rhs16;
                ctx.Z = res16 == 0;
                ctx.V = (int)((lhs16 ^ rhs16) & (lhs16 ^ res16)) < 0;
                if (ctx.Z == false)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032938u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032928, 3, true);
                    ctx.R0 = 0;
                    Memory.Write32(ctx.R13 + 104, ctx.R0);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032978u, true);
                    goto L33;
                }
                L30: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032928, 2, true);
                // R6 is the bit index, running 0..4, and R7 is the constant 1 that each mask is
                // built from.
                ctx.R6 = 0;
                ctx.R7 = 1;
                L31: 
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34032928, 6, true);
                Recomp.NoteBlock(ctx, 34032942);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34032942);
                }
                // Loads the signed halfword at sp+98 (R4+62) and tests bit R6 of it with the mask
                // 1 << R6. Shifter.LSL takes only the low 8 bits of R6, as a register-specified
                // ARM shift does.
                ctx.R0 = 62;
                ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                uint lhs17 = ctx.R7;
                uint rhs17 = 0;
                uint res17 = lhs17 + rhs17;
                ctx.C = res17 < lhs17;
                ctx.R0 = res17;
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R6 & 255);
                uint val21 = ctx.R0 & ctx.R1;
                ctx.Z = val21 == 0;
                uint lhs18;
                uint rhs18;
                uint res18;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032968u, true);
                }
                else
                {
                    // For each set bit i, FUN_0201C300 gets R0 = (word at sp+64) + 164 and R1 =
                    // the word at R4 + 40 + 4*i. For example, bit 3 set reads the word at
                    // sp+36+40+12 = sp+88.
                    NTRModern.ARM9.Scheduler.Cycles +=
                        CPUTiming.FetchCycles(34032928, 3, true) +
                        CPUTiming.FetchCycles(34032960, 4, true);
                    ctx.R1 = ctx.R6 << 2;
                    ctx.R0 = Loads.Word(ctx.R13 + 64);
                    ctx.R1 = ctx.R4 + ctx.R1;
                    ctx.R1 = Loads.Word(ctx.R1 + 40);
                    lhs18 = ctx.R0;
                    rhs18 = 164;
                    res18 = lhs18 + rhs18;
                    ctx.N = (int)res18 < 0;
                    ctx.Z = res18 == 0;
                    ctx.C = res18 < lhs18;
                    ctx.V = (int)((lhs18 ^ res18) & (rhs18 ^ res18)) < 0;
                    ctx.R0 = res18;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33669888u, true);
                    ctx.R14 = 34032969u;
                    Recomp.PushActiveCall(34032968u);
                    Funcs.FUN_0201C300(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34032968)) return;
                }
                L32: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032960, 3, true);
                // Unsigned compare with 5: carry clear means R6 < 5, so indices 0 through 4 are
                // visited, five passes in all. After the last pass the halfword at sp+98 is set to
                // 0.
                ctx.R6 = ctx.R6 + 1;
                uint lhs19 = ctx.R6;
                uint rhs19 = 5;
                uint res19 = lhs19 - rhs19;
                ctx.C = lhs19 >= rhs19;
                ctx.V = (int)((lhs19 ^ rhs19) & (lhs19 ^ res19)) < 0;
                if (!ctx.C)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34032942u, true);
                    goto L31;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032960, 2, true);
                ctx.R0 = 0;
                Memory.Write16(ctx.R4 + 62, (ushort)ctx.R0);
                L33: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34032960, 7, true) +
                    CPUTiming.FetchCycles(34032992, 6, true);
                // Clears bit 0 of the halfword at sp+96, then sets bit 3 (8) in a second
                // read-modify-write of the same halfword.
                ctx.R1 = Loads.Halfword(ctx.R4 + 60);
                ctx.R0 = 1;
                ctx.R2 = 1;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                Memory.Write16(ctx.R4 + 60, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R4 + 60);
                ctx.R0 = 8;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R4 + 60, (ushort)ctx.R0);
                // If bit 0 of the signed halfword at sp+98 is set, writes the halfword 1 at offset
                // 412 (103 shifted left 2) of the object at sp+64. After the L30 loop that
                // halfword has already been zeroed, so only the path that skipped the loop can
                // reach the store.
                ctx.R0 = 62;
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                uint val22 = ctx.R0 & ctx.R2;
                ctx.Z = val22 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033012u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34032992, 4, true);
                    ctx.R0 = 103;
                    ctx.R1 = Loads.Word(ctx.R13 + 64);
                    ctx.R0 = ctx.R0 << 2;
                    Memory.Write16(ctx.R1 + ctx.R0, (ushort)ctx.R2);
                }
                L34: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34032992, 6, true) +
                    CPUTiming.FetchCycles(34033024, 4, true);
                // Last FUN_020302FC call, again with R1 = 1; this time the word at 34611816 + 4
                // decides R6 and so bit 2 of the halfword at sp+96.
                ctx.R7 = 0;
                ctx.R6 = 1;
                Memory.Write32(ctx.R13, ctx.R7);
                ctx.R0 = ctx.R13 + 60;
                ctx.R1 = 1;
                ctx.R2 = 0;
                uint val23 = ctx.R6 << 12;
                ctx.N = (int)val23 < 0;
                ctx.Z = val23 == 0;
                ctx.C = (ctx.R6 & 1048576) != 0;
                ctx.R3 = val23;
                Memory.Write32(ctx.R13 + 4, ctx.R6);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
                ctx.R14 = 34033033u;
                Recomp.PushActiveCall(34033032u);
                Funcs.FUN_020302FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033032)) return;
                L35: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34033024, 4, true) +
                    CPUTiming.ReadWordCycles(34033248u);
                ctx.R0 = 34611816;
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                uint lhs20 = ctx.R0;
                uint rhs20 = 0;
                uint res20 = lhs20 - rhs20;
                ctx.Z = res20 == 0;
                ctx.V = (int)((lhs20 ^ rhs20) & (lhs20 ^ res20)) < 0;
                uint lhs21;
                uint rhs21;
                uint res21;
                if (ctx.Z == false)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033042u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033024, 1, true);
                    lhs21 = ctx.R7;
                    rhs21 = 0;
                    res21 = lhs21 + rhs21;
                    ctx.V = (int)((lhs21 ^ res21) & (rhs21 ^ res21)) < 0;
                    ctx.R6 = res21;
                }
                L36: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34033024, 7, true) +
                    CPUTiming.FetchCycles(34033056, 4, true);
                ctx.R0 = Loads.Halfword(ctx.R4 + 60);
                ctx.R1 = 4;
                ctx.R0 = ctx.R0 & ~ctx.R1;
                ctx.R1 = ctx.R6 << 16;
                ctx.R1 = ctx.R1 >> 16;
                ctx.R1 = ctx.R1 << 31;
                uint val24 = ctx.R1 >> 29;
                ctx.C = (ctx.R1 & 268435456) != 0;
                ctx.R1 = val24;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R4 + 60, (ushort)ctx.R0);
                // Sets up the (8, 3) arguments and falls into the shared FUN_02024758 call at L37.
                ctx.R0 = 8;
                uint val25 = 3;
                ctx.N = (int)val25 < 0;
                ctx.Z = val25 == 0;
                ctx.R1 = val25;
                L37: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033056, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33703768u, true);
                ctx.R14 = 34033069u;
                Recomp.PushActiveCall(34033068u);
                Funcs.FUN_02024758(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033068)) return;
                L38: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34033056, 10, true) +
                    CPUTiming.FetchCycles(34033088, 4, true) +
                    CPUTiming.ReadWordCycles(34033260u);
                // Writes a block of words at offsets from the fixed address 35250752: 1 at +28 and
                // +32, 0 at +36 and +48, 58 at +40, 67 at +44 and 3 at +52. Within the loop only
                // +44 is rewritten, and +28 is zeroed after the loop.
                ctx.R6 = 35250752;
                ctx.R0 = 1;
                Memory.Write32(ctx.R6 + 28, ctx.R0);
                Memory.Write32(ctx.R6 + 32, ctx.R0);
                ctx.R4 = 0;
                Memory.Write32(ctx.R6 + 36, ctx.R4);
                ctx.R0 = 3;
                Memory.Write32(ctx.R6 + 52, ctx.R0);
                ctx.R0 = 58;
                Memory.Write32(ctx.R6 + 40, ctx.R0);
                uint val26 = 67;
                ctx.N = (int)val26 < 0;
                ctx.Z = val26 == 0;
                ctx.R0 = val26;
                Memory.Write32(ctx.R6 + 44, ctx.R0);
                // R7 becomes the base address 34495072 of a word table indexed by R5, and R4 = 0
                // means that no step is pending.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34033264u);
                ctx.R7 = 34495072;
                Memory.Write32(ctx.R6 + 48, ctx.R4);
                // Selection loop: each pass calls FUN_020249A8 and then reads the halfword at
                // 34771354. Bit 6 steps R5 down and bit 7 steps it up, either one setting R4 to 1;
                // with both clear, bit 0 ends the loop, and anything else simply repeats.
                L39: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033088, 2, true);
                Recomp.NoteBlock(ctx, 34033096);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34033096);
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 34033101u;
                Recomp.PushActiveCall(34033100u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033100)) return;
                L40: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34033088, 7, true) +
                    CPUTiming.ReadWordCycles(34033252u);
                // The AND with 64 followed by shifts of 16 keeps the result a zero-extended
                // halfword; only whether it is zero matters, and R0 still holds the full halfword
                // for the tests at L42 and L43.
                ctx.R0 = 34771354;
                ctx.R1 = 64;
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R1 = ctx.R1 << 16;
                uint val27 = ctx.R1 >> 16;
                ctx.Z = val27 == 0;
                ctx.R1 = val27;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033120u, true);
                    goto L42;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033088, 1, true);
                // Bit 6 set: R5 goes down by one, and L45 wraps it back into range.
                ctx.R5 = ctx.R5 - 1;
                L41: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033088, 2, true);
                Recomp.NoteBlock(ctx, 34033116);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34033116);
                }
                // R4 = 1 marks that R5 changed, so L45 goes on to wrap it and load the matching
                // table entry.
                ctx.R4 = 1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033164u, true);
                goto L45;
                L42: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033120, 5, true);
                ctx.R1 = 128;
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R1 = ctx.R1 << 16;
                uint val28 = ctx.R1 >> 16;
                ctx.Z = val28 == 0;
                ctx.R1 = val28;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033134u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033120, 2, true);
                    // Bit 7 set and bit 6 clear: R5 goes up by one.
                    ctx.R5 = ctx.R5 + 1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033116u, true);
                    goto L41;
                }
                L43: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033120, 5, true);
                // Bit 0 with bits 6 and 7 clear leaves the loop. R4 is reset to 0, FUN_020CCAA0
                // gets (39, 0, 0, 16) plus 0 at sp as a stack argument, and R6 is set back to
                // sp+36 for the teardown calls. The carry taken from bit 15 is the last bit
                // shifted out by the right shift of 16.
                ctx.R1 = 1;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                uint val29 = ctx.R0 >> 16;
                ctx.Z = val29 == 0;
                ctx.C = (ctx.R0 & 32768) != 0;
                ctx.R0 = val29;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033164u, true);
                    goto L45;
                }
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34033120, 4, true) +
                    CPUTiming.FetchCycles(34033152, 5, true);
                ctx.R4 = 0;
                ctx.R0 = 39;
                ctx.R1 = 0;
                ctx.R2 = 0;
                uint val30 = 16;
                ctx.N = (int)val30 < 0;
                ctx.Z = val30 == 0;
                ctx.R3 = val30;
                ctx.R6 = ctx.R13 + 36;
                Memory.Write32(ctx.R13, ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
                ctx.R14 = 34033163u;
                Recomp.PushActiveCall(34033162u);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033162)) return;
                // After FUN_020CCAA0 the loop is left for good by jumping to the teardown at L48.
                L44: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033152, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033190u, true);
                goto L48;
                L45: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033152, 2, true);
                // R4 = 0 means no step was taken on this pass, so control goes straight back to
                // L39.
                uint lhs22 = ctx.R4;
                uint rhs22 = 0;
                uint res22 = lhs22 - rhs22;
                ctx.N = (int)res22 < 0;
                ctx.Z = res22 == 0;
                ctx.C = lhs22 >= rhs22;
                ctx.V = (int)((lhs22 ^ rhs22) & (lhs22 ^ res22)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033096u, true);
                    goto L39;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033152, 2, true);
                // Wraps R5 into 0..2: a negative R5 becomes 2, and then anything above 2 becomes
                // 0. For example, 0 stepped down gives -1, which becomes 2, and 2 stepped up gives
                // 3, which becomes 0.
                uint lhs23 = ctx.R5;
                uint rhs23 = 0;
                uint res23 = lhs23 - rhs23;
                ctx.N = (int)res23 < 0;
                ctx.V = (int)((lhs23 ^ rhs23) & (lhs23 ^ res23)) < 0;
                // Comparing with 0 never overflows, so N == V holds exactly when R5 is
                // non-negative.
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033174u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033152, 1, true);
                    ctx.R5 = 2;
                }
                L46: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033152, 2, true);
                uint lhs24 = ctx.R5;
                uint rhs24 = 2;
                uint res24 = lhs24 - rhs24;
                ctx.N = (int)res24 < 0;
                ctx.Z = res24 == 0;
                ctx.V = (int)((lhs24 ^ rhs24) & (lhs24 ^ res24)) < 0;
                // Signed less-or-equal: an R5 of at most 2 keeps its value.
                if (ctx.Z || (ctx.N != ctx.V))
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033180u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033152, 1, true);
                    ctx.R5 = 0;
                }
                L47: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34033152, 2, true) +
                    CPUTiming.FetchCycles(34033184, 3, true);
                // Loads table entry R5 (the word at 34495072 + 4*R5) and stores it at 35250752 +
                // 44, since R6 still holds 35250752 inside the loop; R4 goes back to 0 before the
                // next pass. The carry set alongside is bit 30, the last bit shifted out by the
                // left shift of 2.
                uint val31 = ctx.R5 << 2;
                ctx.C = (ctx.R5 & 1073741824) != 0;
                ctx.R0 = val31;
                ctx.R0 = Loads.Word(ctx.R7 + ctx.R0);
                uint val32 = 0;
                ctx.N = (int)val32 < 0;
                ctx.Z = val32 == 0;
                ctx.R4 = val32;
                Memory.Write32(ctx.R6 + 44, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033096u, true);
                goto L39;
                L48: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033184, 5, true);
                // Teardown: FUN_02024700 gets (8, 3, 0), with R4's 0 as the third argument.
                ctx.R0 = 8;
                ctx.R1 = 3;
                uint lhs25 = ctx.R4;
                uint rhs25 = 0;
                uint res25 = lhs25 + rhs25;
                ctx.N = (int)res25 < 0;
                ctx.Z = res25 == 0;
                ctx.C = res25 < lhs25;
                ctx.V = (int)((lhs25 ^ res25) & (rhs25 ^ res25)) < 0;
                ctx.R2 = res25;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33703680u, true);
                ctx.R14 = 34033201u;
                Recomp.PushActiveCall(34033200u);
                Funcs.FUN_02024700(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033200)) return;
                L49: 
                NTRModern.ARM9.Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34033184, 5, true) +
                    CPUTiming.ReadWordCycles(34033260u);
                // The word at 35250752 + 28, set to 1 before the loop, is cleared with R4's 0.
                ctx.R0 = 35250752;
                Memory.Write32(ctx.R0 + 28, ctx.R4);
                // FUN_0202FAE4 gets the structure at sp+36; after it, FUN_02058F78 gets 1,
                // FUN_02023118 gets the buffer at sp+12, and FUN_0202FA5C gets sp+36 again.
                uint lhs26 = ctx.R6;
                uint rhs26 = 0;
                uint res26 = lhs26 + rhs26;
                ctx.N = (int)res26 < 0;
                ctx.Z = res26 == 0;
                ctx.C = res26 < lhs26;
                ctx.V = (int)((lhs26 ^ res26) & (rhs26 ^ res26)) < 0;
                ctx.R0 = res26;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33749732u, true);
                ctx.R14 = 34033211u;
                Recomp.PushActiveCall(34033210u);
                Funcs.FUN_0202FAE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033210)) return;
                L50: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033184, 3, true);
                uint val33 = 1;
                ctx.N = (int)val33 < 0;
                ctx.Z = val33 == 0;
                ctx.R0 = val33;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33918840u, true);
                ctx.R14 = 34033217u;
                Recomp.PushActiveCall(34033216u);
                Funcs.FUN_02058F78(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033216)) return;
                L51: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033216, 3, true);
                ctx.R0 = ctx.R13 + 12;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33698072u, true);
                ctx.R14 = 34033223u;
                Recomp.PushActiveCall(34033222u);
                Funcs.FUN_02023118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033222)) return;
                L52: 
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34033216, 3, true);
                uint lhs27 = ctx.R6;
                uint rhs27 = 0;
                uint res27 = lhs27 + rhs27;
                ctx.N = (int)res27 < 0;
                ctx.Z = res27 == 0;
                ctx.C = res27 < lhs27;
                ctx.V = (int)((lhs27 ^ res27) & (rhs27 ^ res27)) < 0;
                ctx.R0 = res27;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33749596u, true);
                ctx.R14 = 34033229u;
                Recomp.PushActiveCall(34033228u);
                Funcs.FUN_0202FA5C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033228)) return;
                L53: 
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34033216, 3, true);
                // The final index in R5 (0, 1 or 2) is copied into R0 as the return value before
                // R5 itself is restored from the frame.
                uint lhs28 = ctx.R5;
                uint rhs28 = 0;
                uint res28 = lhs28 + rhs28;
                ctx.N = (int)res28 < 0;
                ctx.Z = res28 == 0;
                ctx.C = res28 < lhs28;
                ctx.V = (int)((lhs28 ^ res28) & (rhs28 ^ res28)) < 0;
                ctx.R0 = res28;
                // Drops the 456 bytes of locals and reads back the six words pushed at entry in
                // the same order; the saved R14 goes into popReturn rather than into a register.
                ctx.R13 = ctx.R13 + 456;
                uint restoredSp = ctx.R13;
                uint popBase = restoredSp;
                ctx.R3 = Memory.Read32(popBase);
                ctx.R4 = Memory.Read32(popBase + 4);
                ctx.R5 = Memory.Read32(popBase + 8);
                ctx.R6 = Memory.Read32(popBase + 12);
                ctx.R7 = Memory.Read32(popBase + 16);
                uint popReturn = Memory.Read32(popBase + 20);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
                ctx.R13 = restoredSp + 24;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(popReturn, (popReturn & 1) != 0);
                // Normally the popped address matches the R14 seen on entry and the method simply
                // returns. A different address is treated as a branch: labels of this method are
                // entered directly, an address inside the method's range that is not a label
                // raises a jump error, and any other address is handed to the runtime as an
                // indirect jump followed by a tail jump toward the entry return address.
                if ((popReturn & 4294967294u) != returnAddress)
                {
                    switch (popReturn & 4294967294u)
                    {
                        case 34032674: goto L10;
                        case 34032714: goto L11;
                        case 34032718: goto L12;
                        case 34032724: goto L13;
                        case 34032730: goto L14;
                        case 34032772: goto L17;
                        case 34032816: goto L20;
                        case 34032846: goto L22;
                        case 34032862: goto L24;
                        case 34032892: goto L26;
                        case 34032916: goto L27;
                        case 34032922: goto L29;
                        case 34032938: goto L30;
                        case 34032942: goto L31;
                        case 34032968: goto L32;
                        case 34032978: goto L33;
                        case 34033012: goto L34;
                        case 34033042: goto L36;
                        case 34033064: goto L37;
                        case 34033096: goto L39;
                        case 34033116: goto L41;
                        case 34033120: goto L42;
                        case 34033134: goto L43;
                        case 34033164: goto L45;
                        case 34033174: goto L46;
                        case 34033180: goto L47;
                        case 34033190: goto L48;
                        default:
                            // Unsigned subtraction makes this a single range test: an address
                            // below 34032562 wraps to a huge value and fails, so only 34032562 up
                            // to 34033267 count as inside this routine. For example, 34033232
                            // gives 670, which is below 706.
                            if ((popReturn & 4294967294u) - 34032562 < 706)
                                throw Recomp.JumpError("FUN_02074BB0", 34033232, popReturn);
                            uint linkRegister = ctx.R14;
                            Recomp.IndirectJump(ctx, popReturn);
                            Recomp.TailJump(ctx, linkRegister, returnAddress);
                            break;
                    }
                }
                // This copies bit 0 of the return address into CPSR bit 5 (mask 4294967263 clears
                // only the value 32) and leaves the other bits unchanged. An odd return address
                // therefore sets that bit and an even one clears it.
                ctx.WriteCPSR(ctx.CPSR & 4294967263 | ((popReturn & 1) << 5), 255);
            }
        }
    }
}
