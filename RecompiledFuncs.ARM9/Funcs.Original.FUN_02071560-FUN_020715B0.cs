/*
 * Three ARM9 routines that work on a RecompContext register file and the shared Memory and
 * Scheduler state, adding fetch and jump cycles as they run. The first two run the same loop at
 * different addresses. Each saves r3–r7 and lr, calls FUN_02026E04, and walks from the argument
 * address in steps read from the returned record, calling a function found through the first word
 * of each element. Each then calls FUN_02026CE8. The third passes two words, reached through its
 * second and third arguments, to FUN_020185E8 together with signed halfwords from its first
 * argument, and stores each result times its halfword back. Each routine can be re-entered
 * mid-body through its pending-resume checks, and all three end by returning through the saved lr
 * or dispatching on it.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Counted loop. The pointer in r0 is kept in r7 and passed to FUN_02026E04, whose r0
        /// result gives a step at offset 0 and a count at offset 4. Starting at the passed pointer,
        /// each element's first word is read as a table, and the function in that table's first
        /// slot is called with r0 set to the element. The pointer then advances by the step.
        /// Afterwards r0 is set from r7 for FUN_02026CE8.
        /// </summary>
        public static void FUN_02071560(RecompContext ctx)
        {
            NoteEntry(0x2071560);
            // _tailTarget is the caller's return address with the Thumb bit cleared; the epilogue
            // compares the popped lr with it to tell an ordinary return from a jump elsewhere.
            uint _tailTarget = ctx.R14 & 0xFFFFFFFEu; uint _retSlot;
            uint _resumeTarget = 0U;
            // When an unwound call chain is being resumed, TakePendingResume claims one of this
            // routine's resume addresses and control goes to the matching label. The prologue is
            // then skipped, so the epilogue reads the saved registers from whatever ctx.R13 holds
            // at that point.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (TakePendingResume(0x2071568U))
                {
                    goto resume_2071568;
                }
                else if (TakePendingResume(0x2071570U))
                {
                    goto resume_2071570;
                }
                else if (TakePendingResume(0x2071578U))
                {
                    goto resume_2071578;
                }
                else if (TakePendingResume(0x207157CU))
                {
                    goto resume_207157c;
                }
                else if (TakePendingResume(0x2071586U))
                {
                    goto resume_2071586;
                }
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2071560U, 4, true);
            NoteBlock(ctx, 0x2071560U);
            // Pending scheduler events are handled at the start of each block once Cycles reaches
            // NextEvent, before the block's own work.
            if (Scheduler.Cycles>=Scheduler.NextEvent) HandleEvents(ctx, 0x2071560U);
            // Push of r3–r7 and lr: six words, with r3 at the lowest address and lr at offset
            // 0x14. r13 is lowered by 0x18 only after all the writes, and the epilogue reads back
            // from the same offsets.
            uint r13_0008 = ctx.R13;
            uint r13_0008р = r13_0008 - 0x18;
            Write32(r13_0008р, ctx.R3);
            Write32(r13_0008р+0x4, ctx.R4);
            Write32(r13_0008р+0x8, ctx.R5);
            Write32(r13_0008р+0xc, ctx.R6);
            Write32(r13_0008р+0x10, ctx.R7);
            Write32(r13_0008р+0x14, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_0008р, 6, true);
            ctx.R13 = r13_0008 - 0x18;
            // Adding zero copies r0 to r7 while setting flags: N and Z follow the value, and C and
            // V always come out false because the sum equals the input.
            uint r0_0001 = ctx.R0; uint r0_0001х=0x0; uint r0 = r0_0001 + r0_0001х;
            ctx.N = (int)r0 < 0; ctx.Z = r0==0; ctx.C = r0 < r0_0001; ctx.V =(int)((r0_0001 ^ r0)&(r0_0001х ^ r0)) < 0;
            ctx.R7 = r0;
            // The return address 0x2071569 has bit 0 set for a Thumb return, while the resume
            // label uses the even 0x2071568. If the call unwinds and this routine cannot resume
            // there, it returns at once without popping its frame.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026E04U, true); ctx.R14 = 0x2071569U; PushActiveCall(_resumeTarget = 0x2071568U); Funcs.FUN_02026E04(ctx); PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(_resumeTarget)) return;;
            resume_2071568:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2071560U, 4, true);
            // r4 starts at the incoming argument, not at the pointer FUN_02026E04 returned; only
            // the step and count come from that returned pointer.
            ctx.R4 = ctx.R7;
            ctx.R6 = Word(ctx.R0);
            ctx.R5 = Word(ctx.R0+0x4);
            // The loop is entered at its test, so a count of zero makes no indirect call.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x207157CU, true); goto resume_207157c;//; resume at flat pc
            resume_2071570:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2071560U, 4, true);
            NoteBlock(ctx, 0x2071570U);
            if (Scheduler.Cycles>=Scheduler.NextEvent) HandleEvents(ctx, 0x2071570U);
            // Loop body: r0 is set to the current element, whose first word points to a table; the
            // first word of that table is the callee.
            uint r4_0014 = ctx.R4; uint r4_0014х=0x0; uint r4 = r4_0014 + r4_0014х;
            ctx.N = (int)r4 < 0; ctx.Z = r4==0; ctx.C = r4 < r4_0014; ctx.V =(int)((r4_0014 ^ r4)&(r4_0014х ^ r4)) < 0;
            ctx.R0 = r4;
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1);
            uint r1_0002 = ctx.R1;
            // LookupFunc resolves the loaded address at run time. Bit 0 of that address sets the
            // state JumpCycles charges for, and 0x2071579 is the odd Thumb form of the resume
            // label.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r1_0002, (r1_0002&1)!=0); ctx.R14 = 0x2071579U;
            // This call is not wrapped in PushActiveCall and PopActiveCall, and _resumeTarget is
            // assigned only when unwinding is seen.
            LibRecomp.ARM9.Recomp.LookupFunc(r1_0002)(ctx); if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(_resumeTarget = 0x2071578U)) return;;
            resume_2071578:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2071560U, 2, true);
            // Example: a base of 0x2100000, a step of 0x20 and a count of 3 give calls for
            // 0x2100000, 0x2100020 and 0x2100040, after which r5 reaches 0.
            ctx.R4 = ctx.R4 + ctx.R6;
            // The decrement leaves the flags alone; the test at the next label sets Z from r5.
            ctx.R5 = ctx.R5 - 0x1;
            resume_207157c:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2071560U, 2, true);
            // get flags
            uint r5_0006 = ctx.R5;
            ctx.Z = r5_0006==0;
            // A nonzero r5 goes back to the loop body; zero falls through to the final call.
            if (!ctx.Z) { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2071570U, true); goto resume_2071570; }//; resume at flat pc
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2071580U, 3, true);
            uint r7_0000 = ctx.R7; uint r7_0000х=0x0; uint r7 = r7_0000 + r7_0000х;
            ctx.N = (int)r7 < 0; ctx.Z = r7==0; ctx.C = r7 < r7_0000; ctx.V =(int)((r7_0000 ^ r7)&(r7_0000х ^ r7)) < 0;
            ctx.R0 = r7;
            // r0 is set from r7, which took the incoming r0 at entry, before FUN_02026CE8 is
            // called.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026CE8U, true); ctx.R14 = 0x2071587U; PushActiveCall(_resumeTarget = 0x2071586U); Funcs.FUN_02026CE8(ctx); PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(_resumeTarget)) return;;
            resume_2071586:;
            Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2071580U, 1, true);
            // Pop: r3–r7 come back from the frame, the saved lr goes to a local, and r13 rises by
            // 0x18.
            uint r13_0000 = ctx.R13;
            ctx.R3 = Read32(r13_0000+0x0);
            ctx.R4 = Read32(r13_0000+0x4);
            ctx.R5 = Read32(r13_0000+0x8);
            ctx.R6 = Read32(r13_0000+0xc);
            ctx.R7 = Read32(r13_0000+0x10);
            uint r13_0000р = Read32(r13_0000+0x14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_0000, 6, false);
            ctx.R13 = r13_0000+0x18;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r13_0000р, (r13_0000р&1)!=0);
            // A popped address that, with the Thumb bit cleared, equals the entry lr is the
            // ordinary return; any other value is dispatched below.
            if ((r13_0000р&~1U) != _tailTarget) {
                //// [FUN_02071560::flat_jump_internal] flat switch dispatch_rt
                switch (r13_0000р&~1U) {
                    // Targets that land on one of this routine's own labels continue inside it.
                    case 0x2071570U: goto resume_2071570;
                    case 0x2071578U: goto resume_2071578;
                    case 0x207157CU: goto resume_207157c;
                }
                //// flat jump
                if (((r13_0000р&~1U) - 0x2071562U) <= 0x25U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02071560", 0x2071586U, r13_0000р);
                // Before this line, targets inside the body that are not labels throw JumpError.
                // Subtracting 0x2071562 wraps lower addresses to large unsigned values, so one
                // comparison catches only 0x2071562 through 0x2071587. The entry 0x2071560 itself
                // gives 0xFFFFFFFE and is not caught. Outside targets jump indirectly, then
                // TailJump continues with the entry r14 slot and _tailTarget.
                _retSlot = ctx.R14/*entry r14 slot*/;LibRecomp.ARM9.Recomp.IndirectJump(ctx, r13_0000р); LibRecomp.ARM9.Recomp.TailJump(ctx, _retSlot, _tailTarget);
            }
            // CPSR bit 5 (0x20) is replaced by bit 0 of the return address, so the instruction set
            // on return follows that bit.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (r13_0000р & 0x1U) << 5, 0xFF);// switch to THUMB (BX the return address tail)
            return;
        }

        /// <summary>
        /// Same loop as FUN_02071560, at 0x2071588: FUN_02026E04, a counted walk calling through
        /// each element's table, then FUN_02026CE8, with its resume labels and return dispatch
        /// moved to this routine's addresses.
        /// </summary>
        public static void FUN_02071588(RecompContext ctx)
        {
            NoteEntry(0x2071588);
            uint _tailTarget = ctx.R14 & 0xFFFFFFFEu; uint _retSlot;
            uint _resumeTarget = 0U;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (TakePendingResume(0x2071590U))
                {
                    goto resume_2071590;
                }
                else if (TakePendingResume(0x2071598U))
                {
                    goto resume_2071598;
                }
                else if (TakePendingResume(0x20715A0U))
                {
                    goto resume_20715a0;
                }
                else if (TakePendingResume(0x20715A4U))
                {
                    goto resume_20715a4;
                }
                else if (TakePendingResume(0x20715AEU))
                {
                    goto resume_20715ae;
                }
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2071580U, 4, true);
            NoteBlock(ctx, 0x2071588U);
            if (Scheduler.Cycles>=Scheduler.NextEvent) HandleEvents(ctx, 0x2071588U);
            uint r13_0008 = ctx.R13;
            uint r13_0008р = r13_0008 - 0x18;
            Write32(r13_0008р, ctx.R3);
            Write32(r13_0008р+0x4, ctx.R4);
            Write32(r13_0008р+0x8, ctx.R5);
            Write32(r13_0008р+0xc, ctx.R6);
            Write32(r13_0008р+0x10, ctx.R7);
            Write32(r13_0008р+0x14, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_0008р, 6, true);
            ctx.R13 = r13_0008 - 0x18;
            uint r0_0001 = ctx.R0; uint r0_0001х=0x0; uint r0 = r0_0001 + r0_0001х;
            ctx.N = (int)r0 < 0; ctx.Z = r0==0; ctx.C = r0 < r0_0001; ctx.V =(int)((r0_0001 ^ r0)&(r0_0001х ^ r0)) < 0;
            ctx.R7 = r0;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026E04U, true); ctx.R14 = 0x2071591U; PushActiveCall(_resumeTarget = 0x2071590U); Funcs.FUN_02026E04(ctx); PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(_resumeTarget)) return;;
            resume_2071590:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2071580U, 4, true);
            ctx.R4 = ctx.R7;
            ctx.R6 = Word(ctx.R0);
            ctx.R5 = Word(ctx.R0+0x4);
            // As in the first loop, entry goes straight to the count test at 0x20715A4, so a zero
            // count skips the body.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20715A4U, true); goto resume_20715a4;//; resume at flat pc
            resume_2071598:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2071580U, 4, true);
            NoteBlock(ctx, 0x2071598U);
            if (Scheduler.Cycles>=Scheduler.NextEvent) HandleEvents(ctx, 0x2071598U);
            uint r4_0014 = ctx.R4; uint r4_0014х=0x0; uint r4 = r4_0014 + r4_0014х;
            ctx.N = (int)r4 < 0; ctx.Z = r4==0; ctx.C = r4 < r4_0014; ctx.V =(int)((r4_0014 ^ r4)&(r4_0014х ^ r4)) < 0;
            ctx.R0 = r4;
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1);
            uint r1_0002 = ctx.R1;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r1_0002, (r1_0002&1)!=0); ctx.R14 = 0x20715A1U;
            // The indirect callee returns to 0x20715A1, the odd form of the resume label
            // 0x20715A0.
            LibRecomp.ARM9.Recomp.LookupFunc(r1_0002)(ctx); if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(_resumeTarget = 0x20715A0U)) return;;
            resume_20715a0:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20715A0U, 2, true);
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 = ctx.R5 - 0x1;
            resume_20715a4:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20715A0U, 2, true);
            // get flags
            uint r5_0006 = ctx.R5;
            ctx.Z = r5_0006==0;
            if (!ctx.Z) { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2071598U, true); goto resume_2071598; }//; resume at flat pc
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20715A0U, 3, true);
            uint r7_0000 = ctx.R7; uint r7_0000х=0x0; uint r7 = r7_0000 + r7_0000х;
            ctx.N = (int)r7 < 0; ctx.Z = r7==0; ctx.C = r7 < r7_0000; ctx.V =(int)((r7_0000 ^ r7)&(r7_0000х ^ r7)) < 0;
            ctx.R0 = r7;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2026CE8U, true); ctx.R14 = 0x20715AFU; PushActiveCall(_resumeTarget = 0x20715AEU); Funcs.FUN_02026CE8(ctx); PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(_resumeTarget)) return;;
            resume_20715ae:;
            Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20715A0U, 1, true);
            uint r13_0000 = ctx.R13;
            ctx.R3 = Read32(r13_0000+0x0);
            ctx.R4 = Read32(r13_0000+0x4);
            ctx.R5 = Read32(r13_0000+0x8);
            ctx.R6 = Read32(r13_0000+0xc);
            ctx.R7 = Read32(r13_0000+0x10);
            uint r13_0000р = Read32(r13_0000+0x14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_0000, 6, false);
            ctx.R13 = r13_0000+0x18;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r13_0000р, (r13_0000р&1)!=0);
            if ((r13_0000р&~1U) != _tailTarget) {
                //// [FUN_02071588::flat_jump_internal] flat switch dispatch_rt
                switch (r13_0000р&~1U) {
                    case 0x2071598U: goto resume_2071598;
                    case 0x20715A0U: goto resume_20715a0;
                    case 0x20715A4U: goto resume_20715a4;
                }
                //// flat jump
                if (((r13_0000р&~1U) - 0x207158AU) <= 0x25U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02071588", 0x20715AEU, r13_0000р);
                // Here the JumpError range is 0x207158A through 0x20715AF; the unsigned
                // subtraction wraps lower addresses, so the entry 0x2071588 is not caught.
                _retSlot = ctx.R14/*entry r14 slot*/;LibRecomp.ARM9.Recomp.IndirectJump(ctx, r13_0000р); LibRecomp.ARM9.Recomp.TailJump(ctx, _retSlot, _tailTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (r13_0000р & 0x1U) << 5, 0xFF);// switch to THUMB (BX the return address tail)
            return;
        }

        /// <summary>
        /// Takes a record pointer in r0 and two word pointers in r1 and r2. For each pointer, the
        /// word it addresses goes to FUN_020185E8 in r0, with a signed halfword from the record in
        /// r1. The r0 result times that halfword is written back through the pointer. Offset 8
        /// pairs with r1's word, and offset 0xA pairs with r2's.
        /// </summary>
        public static void FUN_020715B0(RecompContext ctx)
        {
            NoteEntry(0x20715B0);
            uint _tailTarget = ctx.R14 & 0xFFFFFFFEu; uint _retSlot;
            uint _resumeTarget = 0U;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (TakePendingResume(0x20715C4U))
                {
                    goto resume_20715c4;
                }
                else if (TakePendingResume(0x20715D4U))
                {
                    goto resume_20715d4;
                }
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20715A0U, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20715C0U, 2, true);
            NoteBlock(ctx, 0x20715B0U);
            if (Scheduler.Cycles>=Scheduler.NextEvent) HandleEvents(ctx, 0x20715B0U);
            uint r13_0008 = ctx.R13;
            uint r13_0008р = r13_0008 - 0x18;
            Write32(r13_0008р, ctx.R3);
            Write32(r13_0008р+0x4, ctx.R4);
            Write32(r13_0008р+0x8, ctx.R5);
            Write32(r13_0008р+0xc, ctx.R6);
            Write32(r13_0008р+0x10, ctx.R7);
            Write32(r13_0008р+0x14, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_0008р, 6, true);
            ctx.R13 = r13_0008 - 0x18;
            // r5 keeps the record, r4 the first word pointer and r6 the second, because each is
            // read again after a call.
            ctx.R5 = ctx.R0;
            ctx.R0 = 0x8U;
            // SignedHalfword sign-extends, so a halfword 0xFFFE at offset 8 gives r7 = 0xFFFFFFFE,
            // that is -2.
            ctx.R7 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R4 = ctx.R1;
            ctx.R0 = Word(ctx.R4);
            ctx.R1 = ctx.R7;
            uint r2_0001 = ctx.R2; uint r2_0001х=0x0; uint r2 = r2_0001 + r2_0001х;
            ctx.N = (int)r2 < 0; ctx.Z = r2==0; ctx.C = r2 < r2_0001; ctx.V =(int)((r2_0001 ^ r2)&(r2_0001х ^ r2)) < 0;
            ctx.R6 = r2;
            // JumpCycles gets false here, whereas the indirect calls pass bit 0 of their target.
            // 0x20185E8 is even, while the return address 0x20715C5 is odd for a Thumb return.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20185E8U, false); ctx.R14 = 0x20715C5U; PushActiveCall(_resumeTarget = 0x20715C4U); Funcs.FUN_020185E8(ctx); PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(_resumeTarget)) return;;
            resume_20715c4:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20715C0U, 8, true);
            // The 32-bit multiply keeps the low word: with r7 = -2 and a result of 5, 0xFFFFFFF6
            // (-10) is stored through r4.
            uint r0 = ctx.R7 * ctx.R0;
            ctx.R0 = r0;
            Write32(ctx.R4, ctx.R0);
            ctx.R0 = 0xaU;
            // The second pass uses the halfword at offset 0xA and the pointer kept in r6. r4 is
            // reused for the halfword because the first pointer has already been written.
            ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R0 = Word(ctx.R6);
            uint r4_0002 = ctx.R4; uint r4_0002_imm=0x0; uint r1 = r4_0002 + r4_0002_imm;
            ctx.N = (int)r1 < 0; ctx.Z = r1==0; ctx.C = r1 < r4_0002; ctx.V =(int)((r4_0002 ^ r1)&(r4_0002_imm ^ r1)) < 0;
            ctx.R1 = r1;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20185E8U, false); ctx.R14 = 0x20715D5U; PushActiveCall(_resumeTarget = 0x20715D4U); Funcs.FUN_020185E8(ctx); PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(_resumeTarget)) return;;
            resume_20715d4:;
            Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20715C0U, 3, true);
            uint r0_0008 = ctx.R4 * ctx.R0;
            ctx.R0 = r0_0008;
            // Only N and Z are updated by this multiply; C and V keep their earlier values.
            ctx.N = (int)r0_0008 < 0; ctx.Z = r0_0008==0;
            Write32(ctx.R6, ctx.R0);
            uint r13_0000 = ctx.R13;
            ctx.R3 = Read32(r13_0000+0x0);
            ctx.R4 = Read32(r13_0000+0x4);
            ctx.R5 = Read32(r13_0000+0x8);
            ctx.R6 = Read32(r13_0000+0xc);
            ctx.R7 = Read32(r13_0000+0x10);
            uint r13_0000р = Read32(r13_0000+0x14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_0000, 6, false);
            ctx.R13 = r13_0000+0x18;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r13_0000р, (r13_0000р&1)!=0);
            // There are no internal labels to dispatch to here. A return address other than the
            // entry lr throws JumpError if it falls in 0x20715B2 through 0x20715D9; otherwise it
            // jumps indirectly and tail-returns.
            if ((r13_0000р&~1U) != _tailTarget) {
                //// flat jump
                if (((r13_0000р&~1U) - 0x20715B2U) <= 0x27U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020715B0", 0x20715D8U, r13_0000р);
                _retSlot = ctx.R14/*entry r14 slot*/;LibRecomp.ARM9.Recomp.IndirectJump(ctx, r13_0000р); LibRecomp.ARM9.Recomp.TailJump(ctx, _retSlot, _tailTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (r13_0000р & 0x1U) << 5, 0xFF);// switch to THUMB (BX the return address tail)
            return;
        }
    }
}
