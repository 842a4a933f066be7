/*
 * Runs one guest routine against shared emulated state: the registers and flags in ctx, guest
 * memory through Memory and Loads, and the cycle count in Scheduler. It saves R1–R7 and LR in a
 * 32-byte stack frame and makes a fixed series of calls with constant arguments. It then seeds a
 * word local at SP+4 from the word at 0x219C1F8 and runs four loops; each loop passes that local's
 * address to FUN_0206279C and steps the local by a fixed amount. Every call is wrapped by
 * PushActiveCall/PopActiveCall and can leave Recomp unwinding, and re-entry with a pending resume
 * jumps straight to the label after that call. The epilogue pops the frame and either returns to
 * the caller captured as the sentinel or dispatches the popped address as a jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Entry point for the routine at 0x02062678; all argument passing and results go
            /// through ctx registers and guest memory, never through C# parameters or return
            /// values.
            /// </summary>
            public static void FUN_02062678(RecompContext ctx) // entry 0x02062678
            {
                Recomp.NoteEntry(33957496u);
                // The caller's return address with bit 0 cleared; the epilogue compares the popped
                // return address against it, ignoring the mode bit, to tell a plain return from a
                // jump elsewhere.
                uint sentinel = ctx.R14 & 0xFFFFFFFEu;
                // Only set when this routine is being re-entered to continue after an earlier
                // call; otherwise execution starts at the prologue below.
                if (Recomp.HasPendingResume)
                {
                    // Each resume address is the one passed to PushActiveCall for a call in the
                    // body, and each leads to the label just after that call; the first address
                    // that TakePendingResume accepts wins.
                    if (Recomp.TakePendingResume(33957516u))
                        goto L_0206268c;
                    if (Recomp.TakePendingResume(33957522u))
                        goto L_02062692;
                    if (Recomp.TakePendingResume(33957532u))
                        goto L_0206269c;
                    if (Recomp.TakePendingResume(33957554u))
                        goto L_020626b2;
                    if (Recomp.TakePendingResume(33957564u))
                        goto L_020626bc;
                    if (Recomp.TakePendingResume(33957578u))
                        goto L_020626ca;
                    if (Recomp.TakePendingResume(33957586u))
                        goto L_020626d2;
                    if (Recomp.TakePendingResume(33957596u))
                        goto L_020626dc;
                    if (Recomp.TakePendingResume(33957604u))
                        goto L_020626e4;
                    if (Recomp.TakePendingResume(33957620u))
                        goto L_020626f4;
                    if (Recomp.TakePendingResume(33957628u))
                        goto L_020626fc;
                    if (Recomp.TakePendingResume(33957632u))
                        goto L_02062700;
                    if (Recomp.TakePendingResume(33957638u))
                        goto L_02062706;
                    if (Recomp.TakePendingResume(33957660u))
                        goto L_0206271c;
                    if (Recomp.TakePendingResume(33957668u))
                        goto L_02062724;
                    if (Recomp.TakePendingResume(33957672u))
                        goto L_02062728;
                    if (Recomp.TakePendingResume(33957678u))
                        goto L_0206272e;
                    if (Recomp.TakePendingResume(33957700u))
                        goto L_02062744;
                    if (Recomp.TakePendingResume(33957708u))
                        goto L_0206274c;
                    if (Recomp.TakePendingResume(33957712u))
                        goto L_02062750;
                    if (Recomp.TakePendingResume(33957718u))
                        goto L_02062756;
                    if (Recomp.TakePendingResume(33957732u))
                        goto L_02062764;
                    if (Recomp.TakePendingResume(33957742u))
                        goto L_0206276c;
                    if (Recomp.TakePendingResume(33957750u))
                        goto L_02062774;
                    if (Recomp.TakePendingResume(33957760u))
                        goto L_0206277c;
                    if (Recomp.TakePendingResume(33957770u))
                        goto L_02062784;

                }

                // Fetch cycles for the first block are charged before events are checked, so a due
                // event is handled before any register or memory is touched.
                Scheduler.Cycles += CPUTiming.FetchCycles(33957472u, 4, true) + CPUTiming.FetchCycles(33957504u, 6, true);
                Recomp.NoteBlock(ctx, 33957496u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33957496u);
                }
                uint stackPointer = ctx.R13; // SP (unified R13).
                // The frame is 8 words: R1 at the lowest address, up to LR at pushBase+28; the pop
                // at the end reads the same offsets back.
                uint pushBase = stackPointer - 32u;
                Memory.Write32(pushBase, ctx.R1);
                Memory.Write32(pushBase + 4u, ctx.R2);
                Memory.Write32(pushBase + 8u, ctx.R3);
                Memory.Write32(pushBase + 12u, ctx.R4);
                Memory.Write32(pushBase + 16u, ctx.R5);
                Memory.Write32(pushBase + 20u, ctx.R6);
                Memory.Write32(pushBase + 24u, ctx.R7);
                Memory.Write32(pushBase + 28u, ctx.R14);
                // The cycle count is reduced by SequentialSaving for the 8 consecutive word writes
                // starting at pushBase, after they have been charged through the fetch and write
                // path.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 8, true);
                // SP is lowered only after all 8 writes, so every slot is addressed from pushBase
                // rather than from the moving register.
                ctx.R13 = stackPointer - 32u; // SP := R13.
                ctx.R0 = 0u; // MOV d.
                // The word at SP is the slot that held the saved R1; it is set to 0 here and is
                // still a live stack word when the pop at the end loads it into R1.
                Memory.Write32(ctx.R13, ctx.R0);
                // Arguments for FUN_020CCAA0: R0=62, R1=0, R2=0, R3=16; R4 also gets 16 and keeps
                // it, since R4 later becomes 16+244=260.
                ctx.R0 = 62u; // MOV d.
                ctx.R1 = 0u; // MOV d.
                ctx.R2 = 0u; // MOV d.
                ctx.R3 = 16u; // MOV d.
                uint movValue1 = 16u; // MOV d.
                // Moves that set flags also write N and Z into ctx as guest state; with 16, both
                // become false.
                ctx.N = (int)(movValue1) < 0;
                ctx.Z = movValue1 == 0u;
                ctx.R4 = movValue1; // MOV d.
                // Branch cycles are charged at the callee's entry address before control is handed
                // over.
                Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
                // The return address has bit 0 set, so a later return through it selects the Thumb
                // mode bit, matching how the epilogue treats bit 0.
                ctx.R14 = 33957517u; // LR := 0x0206268D (return address).
                // The call's own address is pushed so that unwinding and resuming can name this
                // exact call site.
                Recomp.PushActiveCall(33957516u);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                // The method returns only while unwinding and when TryResumeAt does not claim this
                // call site; in every other case it falls through to the label after the call.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957516u))
                {
                    return;
                }
            // First of the resume labels; each one charges the fetch cycles for the instructions
            // that follow it.
            L_0206268c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957504u, 3, true);
                uint movValue2 = 1u; // MOV d.
                ctx.N = (int)(movValue2) < 0;
                ctx.Z = movValue2 == 0u;
                ctx.R0 = movValue2; // MOV d.
                Scheduler.Cycles += CPUTiming.JumpCycles(34393420u, true);
                ctx.R14 = 33957523u; // LR := 0x02062693 (return address).
                Recomp.PushActiveCall(33957522u);
                Funcs.FUN_020CCD4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957522u))
                {
                    return;
                }
            L_02062692:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957504u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33957772u); // LDR =0x219C078.
                ctx.R6 = 35242104u; // LDR p.
                uint movValue3 = 0u; // MOVS i.
                ctx.N = (int)(movValue3) < 0;
                ctx.Z = movValue3 == 0u;
                ctx.R1 = movValue3; // MOVS i.
                // R6 holds the base 0x219C078 across the later calls; the word at base+100 is
                // reloaded from memory each time it is needed.
                ctx.R0 = Loads.Word(ctx.R6 + 100u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33771184u, true);
                ctx.R14 = 33957533u; // LR := 0x0206269D (return address).
                Recomp.PushActiveCall(33957532u);
                Funcs.FUN_02034EB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957532u))
                {
                    return;
                }
            L_0206269c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957504u, 2, true) + CPUTiming.FetchCycles(33957536u, 9, true);
                // R0 becomes 1+255=256 and R4 becomes 16+244=260, the two offsets used from the
                // pointer loaded into R5.
                ctx.R0 = 1u; // MOV d.
                ctx.R5 = Loads.Word(ctx.R6 + 100u);
                ctx.R0 = ctx.R0 + 255u; // ADD d.
                ctx.R4 = ctx.R4 + 244u; // ADD d.
                // Reads the word at R5+256; the value is written to 0x219C1F8 a few lines below.
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33957776u); // LDR =0x219C1F8.
                ctx.R7 = 35242488u; // LDR p.
                // R1 = R5+260 is the second argument to FUN_0203C018; the flags from this add are
                // stored but replaced before any branch reads them.
                uint addLeft1 = ctx.R5;
                uint addRight1 = ctx.R4;
                uint addSum1 = addLeft1 + addRight1;
                ctx.N = (int)(addSum1) < 0;
                ctx.Z = addSum1 == 0u;
                ctx.C = addSum1 < addLeft1;
                // Signed overflow on add: set only when both operands differ in sign from the sum,
                // e.g. 0x7FFFFFFF+1 gives 0x80000000 with V set.
                ctx.V = (int)((addLeft1 ^ addSum1) & (addRight1 ^ addSum1)) < 0;
                ctx.R1 = addSum1; // ADD d.
                // The word at 0x219C1F8 is read back after the next two calls to seed the loop
                // local at SP+4.
                Memory.Write32(ctx.R7, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33957780u); // LDR =0x219C1FC.
                ctx.R0 = 35242492u; // LDR p.
                Scheduler.Cycles += CPUTiming.JumpCycles(33800216u, true);
                ctx.R14 = 33957555u; // LR := 0x020626B3 (return address).
                Recomp.PushActiveCall(33957554u);
                Funcs.FUN_0203C018(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957554u))
                {
                    return;
                }
            L_020626b2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957536u, 5, true);
                // R5 becomes pointer+244; it is passed in R1 with R0=0x219C204 to FUN_02029164.
                ctx.R5 = ctx.R5 + 244u; // ADD d.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33957784u); // LDR =0x219C204.
                ctx.R0 = 35242500u; // LDR p.
                uint addLeft2 = ctx.R5;
                uint addRight2 = 0u;
                uint addSum2 = addLeft2 + addRight2;
                ctx.N = (int)(addSum2) < 0;
                ctx.Z = addSum2 == 0u;
                ctx.C = addSum2 < addLeft2;
                ctx.V = (int)((addLeft2 ^ addSum2) & (addRight2 ^ addSum2)) < 0;
                ctx.R1 = addSum2; // ADD d.
                Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
                ctx.R14 = 33957565u; // LR := 0x020626BD (return address).
                Recomp.PushActiveCall(33957564u);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957564u))
                {
                    return;
                }
            L_020626bc:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957536u, 2, true) + CPUTiming.FetchCycles(33957568u, 5, true);
                // Reads back the word stored at 0x219C1F8 (R7 still holds that address) as the
                // starting value of the local.
                ctx.R0 = Loads.Word(ctx.R7);
                ctx.R1 = 1u; // MOV d.
                // The local lives at SP+4, the slot that held the saved R2, so its final value is
                // what the pop loads into R2.
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                // Two calls to FUN_02024700 with (2, 1, 1) alternate with two calls to
                // FUN_02024758 with (2, 1).
                ctx.R0 = 2u; // MOV d.
                uint movValue4 = 1u; // MOV d.
                ctx.N = (int)(movValue4) < 0;
                ctx.Z = movValue4 == 0u;
                ctx.R2 = movValue4; // MOV d.
                Scheduler.Cycles += CPUTiming.JumpCycles(33703680u, true);
                ctx.R14 = 33957579u; // LR := 0x020626CB (return address).
                Recomp.PushActiveCall(33957578u);
                Funcs.FUN_02024700(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957578u))
                {
                    return;
                }
            L_020626ca:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957568u, 4, true);
                ctx.R0 = 2u; // MOV d.
                uint movValue5 = 1u; // MOV d.
                ctx.N = (int)(movValue5) < 0;
                ctx.Z = movValue5 == 0u;
                ctx.R1 = movValue5; // MOV d.
                Scheduler.Cycles += CPUTiming.JumpCycles(33703768u, true);
                ctx.R14 = 33957587u; // LR := 0x020626D3 (return address).
                Recomp.PushActiveCall(33957586u);
                Funcs.FUN_02024758(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957586u))
                {
                    return;
                }
            L_020626d2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957568u, 5, true);
                ctx.R0 = 2u; // MOV d.
                ctx.R1 = 1u; // MOV d.
                uint movValue6 = 1u; // MOV d.
                ctx.N = (int)(movValue6) < 0;
                ctx.Z = movValue6 == 0u;
                ctx.R2 = movValue6; // MOV d.
                Scheduler.Cycles += CPUTiming.JumpCycles(33703680u, true);
                ctx.R14 = 33957597u; // LR := 0x020626DD (return address).
                Recomp.PushActiveCall(33957596u);
                Funcs.FUN_02024700(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957596u))
                {
                    return;
                }
            L_020626dc:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957568u, 2, true) + CPUTiming.FetchCycles(33957600u, 2, true);
                ctx.R0 = 2u; // MOV d.
                uint movValue7 = 1u; // MOV d.
                ctx.N = (int)(movValue7) < 0;
                ctx.Z = movValue7 == 0u;
                ctx.R1 = movValue7; // MOV d.
                Scheduler.Cycles += CPUTiming.JumpCycles(33703768u, true);
                ctx.R14 = 33957605u; // LR := 0x020626E5 (return address).
                Recomp.PushActiveCall(33957604u);
                Funcs.FUN_02024758(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957604u))
                {
                    return;
                }
            L_020626e4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957600u, 8, true);
                // Setup for the first loop: R4 = local+20480 (5<<12) is the end bound, R5 = 8192
                // (2<<12) is the step, R7 = SP+4 is the local's address.
                ctx.R0 = 5u; // MOV d.
                ctx.R5 = 2u; // MOV d.
                ctx.R1 = Loads.Word(ctx.R13 + 4u);
                ctx.R0 = ctx.R0 << 12;
                ctx.R4 = ctx.R1 + ctx.R0;
                ctx.R7 = ctx.R13 + 4u; // ADD sp.
                ctx.R5 = ctx.R5 << 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(33957638u, true);
                // The loop is entered at its test, so the body runs only while the bound check
                // passes.
                goto L_02062706;
            // Body of the first loop; NoteBlock and the event check run on every pass, so events
            // can fire between iterations.
            L_020626f4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957600u, 4, true);
                Recomp.NoteBlock(ctx, 33957620u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33957620u);
                }
                // R0 = word at base+100 and R1 = address of the local are the two arguments to
                // FUN_0206279C.
                ctx.R0 = Loads.Word(ctx.R6 + 100u);
                uint addLeft3 = ctx.R7;
                uint addRight3 = 0u;
                uint addSum3 = addLeft3 + addRight3;
                ctx.N = (int)(addSum3) < 0;
                ctx.Z = addSum3 == 0u;
                ctx.C = addSum3 < addLeft3;
                ctx.V = (int)((addLeft3 ^ addSum3) & (addRight3 ^ addSum3)) < 0;
                ctx.R1 = addSum3; // ADD d.
                Scheduler.Cycles += CPUTiming.JumpCycles(33957788u, true);
                ctx.R14 = 33957629u; // LR := 0x020626FD (return address).
                Recomp.PushActiveCall(33957628u);
                Funcs.FUN_0206279C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957628u))
                {
                    return;
                }
            L_020626fc:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957600u, 2, true);
                // FUN_020249A8 is called with whatever registers FUN_0206279C left behind; no
                // arguments are set here.
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 33957633u; // LR := 0x02062701 (return address).
                Recomp.PushActiveCall(33957632u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957632u))
                {
                    return;
                }
            L_02062700:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957632u, 3, true);
                // The local grows by 8192 and the new value stays in R1 for the test below.
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                ctx.R1 = ctx.R0 + ctx.R5;
                Memory.Write32(ctx.R13 + 4u, ctx.R1);
            L_02062706:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957632u, 2, true);
                // Signed less-than (N != V): the loop repeats while local < start+20480. Starting
                // from s, passes leave s+8192, s+16384, s+24576, so the body runs 3 times and
                // exits at s+24576, barring signed overflow.
                uint cmpLeft1 = ctx.R1;
                uint cmpRight1 = ctx.R4;
                uint cmpDiff1 = cmpLeft1 - cmpRight1;
                ctx.N = (int)(cmpDiff1) < 0;
                // Subtraction overflow is set when the operands differ in sign and the result's
                // sign differs from the left operand, e.g. 0x80000000−1.
                ctx.V = (int)((cmpLeft1 ^ cmpRight1) & (cmpLeft1 ^ cmpDiff1)) < 0;
                if ((ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33957620u, true);
                    goto L_020626f4;
                }
                // Setup for the second loop: R5 = local − 61440 (15<<12) is the lower bound, R6 =
                // 6144 (6<<10) is the step, and R4 takes over the base 0x219C078 because R6 now
                // holds the step.
                Scheduler.Cycles += CPUTiming.FetchCycles(33957632u, 9, true);
                ctx.R0 = 15u; // MOV d.
                ctx.R0 = ctx.R0 << 12;
                ctx.R6 = 6u; // MOV d.
                ctx.R5 = ctx.R1 - ctx.R0;
                ctx.R7 = ctx.R13 + 4u; // ADD sp.
                ctx.R1 = Loads.Word(ctx.R13 + 4u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33957772u); // LDR =0x219C078.
                ctx.R4 = 35242104u; // LDR p.
                ctx.R6 = ctx.R6 << 10;
                Scheduler.Cycles += CPUTiming.JumpCycles(33957678u, true);
                // This loop also starts at its test; with local L, the bound is L−61440.
                goto L_0206272e;
            L_0206271c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957632u, 2, true) + CPUTiming.FetchCycles(33957664u, 2, true);
                Recomp.NoteBlock(ctx, 33957660u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33957660u);
                }
                // Same call pair as the first loop, with the base now in R4.
                ctx.R0 = Loads.Word(ctx.R4 + 100u);
                uint addLeft4 = ctx.R7;
                uint addRight4 = 0u;
                uint addSum4 = addLeft4 + addRight4;
                ctx.N = (int)(addSum4) < 0;
                ctx.Z = addSum4 == 0u;
                ctx.C = addSum4 < addLeft4;
                ctx.V = (int)((addLeft4 ^ addSum4) & (addRight4 ^ addSum4)) < 0;
                ctx.R1 = addSum4; // ADD d.
                Scheduler.Cycles += CPUTiming.JumpCycles(33957788u, true);
                ctx.R14 = 33957669u; // LR := 0x02062725 (return address).
                Recomp.PushActiveCall(33957668u);
                Funcs.FUN_0206279C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957668u))
                {
                    return;
                }
            L_02062724:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957664u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 33957673u; // LR := 0x02062729 (return address).
                Recomp.PushActiveCall(33957672u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957672u))
                {
                    return;
                }
            L_02062728:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957664u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                // The local shrinks by 6144 each pass; R1 carries the new value into the test.
                ctx.R1 = ctx.R0 - ctx.R6;
                Memory.Write32(ctx.R13 + 4u, ctx.R1);
            L_0206272e:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957664u, 2, true);
                uint cmpLeft2 = ctx.R1;
                uint cmpRight2 = ctx.R5;
                uint cmpDiff2 = cmpLeft2 - cmpRight2;
                ctx.N = (int)(cmpDiff2) < 0;
                ctx.Z = cmpDiff2 == 0u;
                ctx.V = (int)((cmpLeft2 ^ cmpRight2) & (cmpLeft2 ^ cmpDiff2)) < 0;
                // Signed greater-than (Z clear and N == V): from L the passes step L−6144 up to
                // L−61440, which equals the bound exactly after 10 passes (61440 = 10×6144), so Z
                // ends the loop.
                if ((!ctx.Z && ctx.N == ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33957660u, true);
                    goto L_0206271c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33957664u, 7, true) + CPUTiming.FetchCycles(33957696u, 2, true);
                // Setup for the third loop: R5 = local + 81920 (5<<14) is the upper bound, R6 =
                // 8192 (2<<12) is the step.
                ctx.R0 = 5u; // MOV d.
                ctx.R0 = ctx.R0 << 14;
                ctx.R6 = 2u; // MOV d.
                ctx.R5 = ctx.R1 + ctx.R0;
                ctx.R7 = ctx.R13 + 4u; // ADD sp.
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33957772u); // LDR =0x219C078.
                ctx.R4 = 35242104u; // LDR p.
                ctx.R6 = ctx.R6 << 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(33957718u, true);
                // Entered at the test; here the current local is in R0, not R1.
                goto L_02062756;
            L_02062744:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957696u, 4, true);
                Recomp.NoteBlock(ctx, 33957700u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33957700u);
                }
                ctx.R0 = Loads.Word(ctx.R4 + 100u);
                uint addLeft5 = ctx.R7;
                uint addRight5 = 0u;
                uint addSum5 = addLeft5 + addRight5;
                ctx.N = (int)(addSum5) < 0;
                ctx.Z = addSum5 == 0u;
                ctx.C = addSum5 < addLeft5;
                ctx.V = (int)((addLeft5 ^ addSum5) & (addRight5 ^ addSum5)) < 0;
                ctx.R1 = addSum5; // ADD d.
                Scheduler.Cycles += CPUTiming.JumpCycles(33957788u, true);
                ctx.R14 = 33957709u; // LR := 0x0206274D (return address).
                Recomp.PushActiveCall(33957708u);
                Funcs.FUN_0206279C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957708u))
                {
                    return;
                }
            L_0206274c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957696u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 33957713u; // LR := 0x02062751 (return address).
                Recomp.PushActiveCall(33957712u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957712u))
                {
                    return;
                }
            L_02062750:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957696u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                // The local grows by 8192; the sum stays in R0, which is why this loop's test
                // reads R0.
                ctx.R0 = ctx.R0 + ctx.R6;
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
            L_02062756:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957696u, 2, true);
                // Signed less-than again: from M, 10 passes of 8192 reach M+81920 exactly, and the
                // loop stops there. Overall, starting from s the local is now s+24576−61440+81920
                // = s+45056.
                uint cmpLeft3 = ctx.R0;
                uint cmpRight3 = ctx.R5;
                uint cmpDiff3 = cmpLeft3 - cmpRight3;
                ctx.N = (int)(cmpDiff3) < 0;
                ctx.C = cmpLeft3 >= cmpRight3;
                ctx.V = (int)((cmpLeft3 ^ cmpRight3) & (cmpLeft3 ^ cmpDiff3)) < 0;
                if ((ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33957700u, true);
                    goto L_02062744;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33957696u, 3, true) + CPUTiming.FetchCycles(33957728u, 2, true);
                // FUN_02024610 is called with (30, 3, 1) between the third and fourth loops.
                ctx.R0 = 30u; // MOV d.
                ctx.R1 = 3u; // MOV d.
                uint movValue8 = 1u; // MOV d.
                ctx.N = (int)(movValue8) < 0;
                ctx.Z = movValue8 == 0u;
                ctx.R2 = movValue8; // MOV d.
                Scheduler.Cycles += CPUTiming.JumpCycles(33703440u, true);
                ctx.R14 = 33957733u; // LR := 0x02062765 (return address).
                Recomp.PushActiveCall(33957732u);
                Funcs.FUN_02024610(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957732u))
                {
                    return;
                }
            L_02062764:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957728u, 5, true);
                // Setup for the fourth loop: R6 = 12288 (3<<12) is the step, R5 = 0 is a pass
                // counter, R7 = address of the local.
                ctx.R6 = 3u; // MOV d.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33957772u); // LDR =0x219C078.
                ctx.R4 = 35242104u; // LDR p.
                ctx.R5 = 0u; // MOV d.
                ctx.R7 = ctx.R13 + 4u; // ADD sp.
                ctx.R6 = ctx.R6 << 12;
            // Unlike the first three loops, this body runs before the test, so it always executes
            // at least once.
            L_0206276c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957728u, 4, true);
                Recomp.NoteBlock(ctx, 33957742u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33957742u);
                }
                ctx.R0 = Loads.Word(ctx.R4 + 100u);
                uint addLeft6 = ctx.R7;
                uint addRight6 = 0u;
                uint addSum6 = addLeft6 + addRight6;
                ctx.N = (int)(addSum6) < 0;
                ctx.Z = addSum6 == 0u;
                ctx.C = addSum6 < addLeft6;
                ctx.V = (int)((addLeft6 ^ addSum6) & (addRight6 ^ addSum6)) < 0;
                ctx.R1 = addSum6; // ADD d.
                Scheduler.Cycles += CPUTiming.JumpCycles(33957788u, true);
                ctx.R14 = 33957751u; // LR := 0x02062777 (return address).
                Recomp.PushActiveCall(33957750u);
                Funcs.FUN_0206279C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957750u))
                {
                    return;
                }
            L_02062774:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957728u, 5, true);
                // The local is lowered by 12288 and stored before FUN_020249A8 is called, so that
                // call receives the new value in R0; in the earlier loops the step came after that
                // call.
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                uint subLeft = ctx.R0;
                uint subRight = ctx.R6;
                uint subDiff = subLeft - subRight;
                ctx.N = (int)(subDiff) < 0;
                ctx.Z = subDiff == 0u;
                ctx.C = subLeft >= subRight;
                ctx.V = (int)((subLeft ^ subRight) & (subLeft ^ subDiff)) < 0;
                ctx.R0 = subDiff; // SUB d.
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 33957761u; // LR := 0x02062781 (return address).
                Recomp.PushActiveCall(33957760u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957760u))
                {
                    return;
                }
            L_0206277c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33957760u, 3, true);
                // The counter goes 1..30; the body runs 30 times and lowers the local by 30×12288
                // = 368640 in total.
                ctx.R5 = ctx.R5 + 1u; // ADD d.
                uint cmpLeft4 = ctx.R5;
                uint cmpRight4 = 30u;
                uint cmpDiff4 = cmpLeft4 - cmpRight4;
                ctx.N = (int)(cmpDiff4) < 0;
                ctx.Z = cmpDiff4 == 0u;
                ctx.C = cmpLeft4 >= cmpRight4;
                ctx.V = (int)((cmpLeft4 ^ cmpRight4) & (cmpLeft4 ^ cmpDiff4)) < 0;
                // Signed less-than against 30: the loop repeats while the counter is below 30.
                if ((ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33957742u, true);
                    goto L_0206276c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33957760u, 2, true);
                // Last call, FUN_0208883C, with the registers the final loop pass left behind.
                Scheduler.Cycles += CPUTiming.JumpCycles(34113596u, true);
                ctx.R14 = 33957771u; // LR := 0x0206278B (return address).
                Recomp.PushActiveCall(33957770u);
                Funcs.FUN_0208883C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33957770u))
                {
                    return;
                }
            L_02062784:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33957760u, 1, true);
                uint stackBefore = ctx.R13;
                uint popBase = stackBefore;
                // The frame is popped from the same offsets it was pushed to; R1 and R2 get the
                // current contents of SP and SP+4, which were rewritten in the body.
                ctx.R1 = Memory.Read32(popBase);
                ctx.R2 = Memory.Read32(popBase + 4u);
                ctx.R3 = Memory.Read32(popBase + 8u);
                ctx.R4 = Memory.Read32(popBase + 12u);
                ctx.R5 = Memory.Read32(popBase + 16u);
                ctx.R6 = Memory.Read32(popBase + 20u);
                ctx.R7 = Memory.Read32(popBase + 24u);
                // The saved LR slot is loaded as a jump target rather than into ctx.R14.
                uint returnAddress = Memory.Read32(popBase + 28u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 8, false);
                // SP is restored to its value on entry, 32 bytes above the frame.
                ctx.R13 = stackBefore + 32u;
                // Branch cycles use bit 0 of the target to choose the mode passed to JumpCycles.
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                // Equal to the sentinel means a plain return to the caller; any other target is
                // handled as a jump.
                if ((returnAddress & 0xFFFFFFFEu) != sentinel)
                {
                    // Targets that are branch labels inside this routine continue here directly
                    // instead of leaving the method.
                    switch (returnAddress & 0xFFFFFFFEu)
                    {
                        case 33957620u: goto L_020626f4;
                        case 33957638u: goto L_02062706;
                        case 33957660u: goto L_0206271c;
                        case 33957678u: goto L_0206272e;
                        case 33957700u: goto L_02062744;
                        case 33957718u: goto L_02062756;
                        case 33957742u: goto L_0206276c;
                    }

                    // Any other target within the 290 bytes starting at 33957498 falls inside this
                    // routine's code but is not a listed label, so it raises JumpError naming the
                    // final call site.
                    if ((returnAddress & 0xFFFFFFFEu) >= 33957498u && (returnAddress & 0xFFFFFFFEu) - 33957498u < 290u)
                        throw Recomp.JumpError("FUN_02062678", 33957770u, returnAddress);

                    // R14 is captured before IndirectJump so TailJump receives the value from
                    // before the jump, along with the sentinel.
                    uint returnLink = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, returnLink, sentinel);
                }

                // On a plain return, CPSR bit 5 (the Thumb state bit) is set from bit 0 of the
                // return address and all other bits are kept; a return address with bit 0 clear
                // clears it.
                ctx.WriteCPSR((ctx.CPSR & (~0x00000020u)) | ((returnAddress & 1u) << 5), 0xFFu);
                return;
            }
        }
    }
}
