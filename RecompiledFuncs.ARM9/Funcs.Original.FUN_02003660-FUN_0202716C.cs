/*
 * Emulated ARM9 routines that charge cycles to the scheduler, poll pending events at block starts,
 * and end by returning through the link register or by handing off through IndirectJump and
 * TailJump. Three of them share one register-context block addressed by R0. FUN_0200368C fills a
 * fresh block so execution can start at an entry address on a given stack. FUN_020036F8 captures
 * the caller's live registers into a block, and FUN_02003744 loads a block and resumes it through
 * ReturnFromException. The block holds a status word at +0, R0–R14 at +4..+60, a resume address
 * plus 4 at +64 and an R13 value at +68; the other routines decrement a counter, store one word,
 * return, or tail-jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns in R0 the counter word at 0x2113a88 and stores it back decremented, between
        /// calls to FUN_02004984 and FUN_02004998. A zero counter is left unchanged and 0 is
        /// returned. Example: a stored 5 becomes 4 and R0 = 5.
        /// </summary>
        public static void FUN_02003660(RecompContext ctx)
        {
            Recomp.NoteEntry(33568352u);
            uint returnAddress = ctx.R14 & ~1u;
            // When an unwind is being resumed, jump straight to the label after the call that was
            // in progress, so the prologue and earlier calls are not repeated.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2003666u)) goto L0x2003666;
                if (Recomp.TakePendingResume(0x2003676u)) goto L0x2003676;
                if (Recomp.TakePendingResume(0x200367au)) goto L0x200367a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003660u, 3, true); Recomp.NoteBlock(ctx, 0x2003660u);
            // Once the cycle count reaches the next event time, pending scheduler events run
            // before the block's work; each block start repeats this check.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2003660u);
            uint stackTop = ctx.R13;
            uint frame = stackTop - 8;
            // Push R4 and LR as push {r4, lr}: R4 carries the result across the second call, and
            // the saved LR becomes the target taken at the pop.
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
            ctx.R13 = stackTop - 8; // push	{r4, lr}
            // LR gets the odd address 0x2003667, so the callee returns in Thumb state to the label
            // right after this call.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004984u, false); ctx.R14 = 0x2003667u;
            Recomp.PushActiveCall(0x2003666u);
            // PushActiveCall/PopActiveCall bracket the call site; if an unwind is under way and
            // cannot resume here, this function exits at once.
            FUN_02004984(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2003666u)) return;
        L0x2003666:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003660u, 5, true); Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2003680u);
            // Base of the variable block; the counter read next is the word at +4.
            ctx.R1 = 0x2113a84u;
            ctx.R4 = 0x0U; // mov	r4, #0
            ctx.R3 = Loads.Word(ctx.R1 + 4);
            { uint lhs = ctx.R3; uint rhs = 0; uint result = lhs - rhs; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0; } // cmp	r3, #0
            // A zero counter skips the decrement, leaving R4 = 0 as the result.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2003676u, true); goto L0x2003676; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003660u, 3, true); ctx.R2 = ctx.R3 - 1;
            // Store counter minus 1; the following add of 0 acts as a flag-setting move that puts
            // the old value in R4.
            Memory.Write32(ctx.R1 + 4, ctx.R2);
            { uint lhs = ctx.R3; uint rhs = 0; uint result = lhs + rhs; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < lhs; ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0; ctx.R4 = result; }
        L0x2003676:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003660u, 2, true); Scheduler.Cycles += CPUTiming.JumpCycles(0x2004998u, false); ctx.R14 = 0x200367bu;
            Recomp.PushActiveCall(0x200367au);
            // R4 must come back intact from this call, since it is copied into R0 as the return
            // value.
            FUN_02004998(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200367au)) return;
        L0x200367a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2003660u, 2, true);
            { uint lhs = ctx.R4; uint rhs = 0; uint result = lhs + rhs; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < lhs; ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0; ctx.R0 = result; }
            { uint savedTop = ctx.R13; uint savedFrame = savedTop; // pop	{r4, lr}
            // The popped target normally equals the caller's LR. 0x2003676 loops back into this
            // body, and other addresses in 0x2003662–0x2003683 raise JumpError; unsigned
            // subtraction makes lower addresses wrap and fail that test. Anything else runs as an
            // indirect jump followed by a tail return, and CPSR bit 5 is then set from bit 0 of
            // the target.
            ctx.R4 = Memory.Read32(savedFrame); uint target = Memory.Read32(savedFrame + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 2, false); ctx.R13 = savedTop + 8; Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0); if ((target & ~1U) != returnAddress) { if ((target & ~1U) == 0x2003676u) goto L0x2003676; if ((target & ~1U) - 0x02003662U < 34U) throw Recomp.JumpError("FUN_02003660", 0x200367cu, target); uint linkRegister = ctx.R14;             Recomp.IndirectJump(ctx, target);             Recomp.TailJump(ctx, linkRegister, returnAddress); } ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((target & 1U) << 5), 255);}
        }

        /// <summary>
        /// Stores R1 at R0 + 180 and returns with R0 advanced to that address and flags set from
        /// the add. Example: R0 = 0x02100000 stores to and returns 0x021000B4.
        /// </summary>
        public static void FUN_02003684(RecompContext ctx)
        {
            Recomp.NoteEntry(33568388u);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003680u, 3, true); Recomp.NoteBlock(ctx, 0x2003684u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2003684u);
            { uint lhs = ctx.R0; uint rhs = 180; uint result = lhs + rhs; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < lhs; ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0; ctx.R0 = result; } // add	r0, r0, #180; 0x000000b4
            Memory.Write32(ctx.R0, ctx.R1); // str	r1, [r0, #+0]
            // Return through LR; a target in 0x2003686–0x2003689 raises JumpError, and any other
            // mismatch goes through IndirectJump and TailJump.
            uint target = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0); if ((target & ~1U) != returnAddress) { if ((target & ~1U) - 0x02003686U < 4U) throw Recomp.JumpError("FUN_02003684", 0x2003688u, target); uint linkRegister = ctx.R14;             Recomp.IndirectJump(ctx, target);             Recomp.TailJump(ctx, linkRegister, returnAddress); } ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1U) << 5), 255); // bx	lr
        }

        /// <summary>
        /// Prepares the context block at R0 for a fresh start, with R1 the entry address and R2 the
        /// stack top. FUN_02003744 resumes at word +64 minus 4, so storing R1 + 4 makes execution
        /// begin exactly at R1.
        /// </summary>
        public static void FUN_0200368C(RecompContext ctx)
        {
            Recomp.NoteEntry(33568396u);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003680u, 5, false) + CPUTiming.FetchCycles(0x20036a0u, 8, false) + CPUTiming.FetchCycles(0x20036c0u, 8, false) + CPUTiming.FetchCycles(0x20036e0u, 6, false); Recomp.NoteBlock(ctx, 0x200368cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200368cu);
            ctx.R1 = ctx.R1 + 4;
            Memory.Write32(ctx.R0 + 64, ctx.R1);
            // +68 keeps R2 unchanged; FUN_02003744 loads it into R13 after writing 211 to the
            // status register.
            Memory.Write32(ctx.R0 + 68, ctx.R2);
            // The R13 slot at +56 is R2 minus 64, with 4 more subtracted when bit 2 is set, which
            // clears that bit. Example: R2 = 0x02100104 gives 0x021000C4, then 0x021000C0.
            ctx.R2 = ctx.R2 - 64;
            { uint masked = ctx.R2 & 4; ctx.Z = masked == 0; }
            if (!ctx.Z) { ctx.R2 = ctx.R2 - 4; }
            Memory.Write32(ctx.R0 + 56, ctx.R2);
            { uint masked = ctx.R1 & 1; ctx.N = (int)masked < 0; ctx.Z = masked == 0; ctx.R1 = masked; }
            if (!ctx.Z) { ctx.R1 = 63; }
            if (ctx.Z) { ctx.R1 = 31; }
            Memory.Write32(ctx.R0, ctx.R1);
            // Zero R0–R12 (+4..+52) and the saved R14 (+60), so started code begins with cleared
            // registers and LR 0.
            ctx.R1 = 0x0U;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            Memory.Write32(ctx.R0 + 12, ctx.R1);
            Memory.Write32(ctx.R0 + 16, ctx.R1);
            Memory.Write32(ctx.R0 + 20, ctx.R1);
            Memory.Write32(ctx.R0 + 24, ctx.R1);
            Memory.Write32(ctx.R0 + 28, ctx.R1);
            Memory.Write32(ctx.R0 + 32, ctx.R1);
            Memory.Write32(ctx.R0 + 36, ctx.R1);
            Memory.Write32(ctx.R0 + 40, ctx.R1);
            Memory.Write32(ctx.R0 + 44, ctx.R1);
            Memory.Write32(ctx.R0 + 48, ctx.R1);
            Memory.Write32(ctx.R0 + 52, ctx.R1);
            Memory.Write32(ctx.R0 + 60, ctx.R1);
            // Return through LR; targets inside this routine's own range 0x200368E–0x20036F7 raise
            // JumpError.
            uint target = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0); if ((target & ~1U) != returnAddress) { if ((target & ~1U) - 0x0200368eU < 106U) throw Recomp.JumpError("FUN_0200368C", 0x20036f4u, target); uint linkRegister = ctx.R14;             Recomp.IndirectJump(ctx, target);             Recomp.TailJump(ctx, linkRegister, returnAddress); } ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1U) << 5), 255);
        }

        /// <summary>
        /// Saves the caller's state into the block at R0 and returns 0. A later resume of that
        /// block through FUN_02003744 returns to the same caller again with R0 = 1. The saved
        /// resume value 0x2003740 minus 4 is FUN_0200373C, a plain return through the restored LR.
        /// </summary>
        public static void FUN_020036F8(RecompContext ctx)
        {
            Recomp.NoteEntry(33568504u);
            uint returnAddress = ctx.R14 & ~1u;
            // A resumed unwind skips the prologue and the call, continuing after the call to
            // 0x2008130.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x2003708u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20036e0u, 2, false) + CPUTiming.FetchCycles(0x2003700u, 2, false); Recomp.NoteBlock(ctx, 0x20036f8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20036f8u);
                uint stackTop = ctx.R13;
                uint frame = stackTop - 8;
                // R0 is pushed so the block pointer survives the call; the callee receives block +
                // 72 instead.
                Memory.Write32(frame, ctx.R0);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = stackTop - 8;
                ctx.R0 = ctx.R0 + 72;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2003740u); ctx.R1 = 0x2008130u;
                // The callee address is a loaded value, so it is dispatched through LookupFunc
                // rather than called directly.
                uint callee = ctx.R1; ctx.R14 = 0x2003708u; Scheduler.Cycles += CPUTiming.JumpCycles(callee, (callee & 1) != 0);
                Recomp.LookupFunc(callee).Invoke(ctx); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2003708u)) return;
            }
        L0x2003708:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2003700u, 6, false) + CPUTiming.FetchCycles(0x2003720u, 8, false);
            { uint savedTop = ctx.R13; uint savedFrame = savedTop;
            ctx.R0 = Memory.Read32(savedFrame);
            ctx.R14 = Memory.Read32(savedFrame + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 2, false); ctx.R13 = savedTop + 8; }
            ctx.R1 = ctx.R0;
            // Store the current CPSR at +0 and step R1 to +4, the start of the register area.
            ctx.R2 = ctx.CPSR;
            uint next = ctx.R1 + 4;
            Memory.Write32(ctx.R1, ctx.R2);
            ctx.R1 = next;
            // Write 211 to the status register so the R13 stored at +68 is the one in effect under
            // that setting, then restore CPSR from R2. Each status change ends a block, hence the
            // extra NoteBlock/HandleEvents pairs.
            ctx.R0 = 211;
            ctx.WriteCPSR(ctx.R0, 1);
            Recomp.NoteBlock(ctx, 0x2003720u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2003720u);
            Memory.Write32(ctx.R1 + 64, ctx.R13);
            ctx.WriteCPSR(ctx.R2, 1);
            Recomp.NoteBlock(ctx, 0x2003728u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2003728u);
            // R0 is set to 1 before the dump, so +4 holds 1 for a resumed return; +8 holds the
            // block+4 pointer and +60 the caller's LR.
            ctx.R0 = 1;
            uint contextBase = ctx.R1;
            Memory.Write32(contextBase, ctx.R0);
            Memory.Write32(contextBase + 4, ctx.R1);
            Memory.Write32(contextBase + 8, ctx.R2);
            Memory.Write32(contextBase + 12, ctx.R3);
            Memory.Write32(contextBase + 16, ctx.R4);
            Memory.Write32(contextBase + 20, ctx.R5);
            Memory.Write32(contextBase + 24, ctx.R6);
            Memory.Write32(contextBase + 28, ctx.R7);
            Memory.Write32(contextBase + 32, ctx.R8);
            Memory.Write32(contextBase + 36, ctx.R9);
            Memory.Write32(contextBase + 40, ctx.R10);
            Memory.Write32(contextBase + 44, ctx.R11);
            Memory.Write32(contextBase + 48, ctx.R12);
            Memory.Write32(contextBase + 52, ctx.R13);
            Memory.Write32(contextBase + 56, ctx.R14);
            // Credit back cycles for transferring the 15 words as one sequential burst.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(contextBase, 15, true);
            // +64 = 0x2003740; FUN_02003744 resumes at this value minus 4.
            ctx.R0 = 0x2003740u;
            Memory.Write32(ctx.R1 + 60, ctx.R0);
            // The direct path returns 0, which tells the caller it has not come back through a
            // resume.
            ctx.R0 = 0;
            // 0x2003708 re-enters after the call, and other targets in 0x20036FA–0x2003743 raise
            // JumpError.
            uint target = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0); if ((target & ~1U) != returnAddress) { if ((target & ~1U) == 0x2003708u) goto L0x2003708; if ((target & ~1U) - 0x020036faU < 74U) throw Recomp.JumpError("FUN_020036F8", 0x200373cu, target); uint linkRegister = ctx.R14;             Recomp.IndirectJump(ctx, target);             Recomp.TailJump(ctx, linkRegister, returnAddress); } ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1U) << 5), 255);
        }

        /// <summary>
        /// Only returns through LR; it is the resume point of blocks saved by FUN_020036F8, reached
        /// with R0 = 1 and the saved LR.
        /// </summary>
        public static void FUN_0200373C(RecompContext ctx)
        {
            Recomp.NoteEntry(33568572u);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003720u, 1, false); Recomp.NoteBlock(ctx, 0x200373cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200373cu);
            uint target = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0); if ((target & ~1U) != returnAddress) { if ((target & ~1U) - 0x200373eU < 2U) throw Recomp.JumpError("FUN_0200373C", 0x200373cu, target); uint linkRegister = ctx.R14;             Recomp.IndirectJump(ctx, target);             Recomp.TailJump(ctx, linkRegister, returnAddress); } ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1U) << 5), 255); // mov	pc, lr
        }

        /// <summary>
        /// Loads the context block at R0 and transfers control to it, capturing no return address
        /// and ending in ReturnFromException instead of a return.
        /// </summary>
        public static void FUN_02003744(RecompContext ctx)
        {
            Recomp.NoteEntry(33568580u);
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x2003754u))
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003740u, 4, false); Recomp.NoteBlock(ctx, 0x2003744u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2003744u);
            uint stackTop = ctx.R13;
            uint frame = stackTop - 8;
            Memory.Write32(frame, ctx.R0);
            Memory.Write32(frame + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
            ctx.R13 = stackTop - 8;
            // The callee at 0x2008170 receives block + 72, the same area FUN_020036F8 passes to
            // 0x2008130.
            ctx.R0 = ctx.R0 + 72;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2003784u); ctx.R1 = 0x2008170u;
            uint callee = ctx.R1; ctx.R14 = 0x2003754u; Scheduler.Cycles += CPUTiming.JumpCycles(callee, (callee & 1) != 0);
            Recomp.LookupFunc(callee).Invoke(ctx); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2003754u)) return;
            }
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x2003740u, 3, false) + CPUTiming.FetchCycles(0x2003760u, 8, false) + CPUTiming.FetchCycles(0x2003780u, 1, false);
            uint savedTop = ctx.R13;
            uint savedFrame = savedTop;
            // Recover the block pointer; the popped LR is overwritten by the block's values below.
            ctx.R0 = Memory.Read32(savedFrame);
            ctx.R14 = Memory.Read32(savedFrame + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 2, false); ctx.R13 = savedTop + 8;
            ctx.R1 = ctx.CPSR;
            // Clear the low five bits and OR in 211, so the R13 load below targets the register
            // FUN_020036F8 saved at +68 under 211.
            ctx.R1 = ctx.R1 & ~31u; // bic	r1, r1, #31
            ctx.R1 = ctx.R1 | 211; // orr	r1, r1, #211; 0x000000d3
            ctx.WriteCPSR(ctx.R1, 1);
            Recomp.NoteBlock(ctx, 0x2003768u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2003768u);
            uint next = ctx.R0 + 4;
            uint previous = ctx.R0;
            ctx.R0 = next;
            // Word +0 becomes the SPSR, which is copied into CPSR at the final jump.
            ctx.R1 = Loads.Word(previous);
            ctx.WriteSPSR(ctx.R1, 15);
            ctx.R13 = Loads.Word(ctx.R0 + 64); // ldr	r13, [r0, #+64]
            // LR takes word +64, the resume address plus 4.
            ctx.R14 = Loads.Word(ctx.R0 + 60); // ldr	lr, [r0, #+60]
            uint contextBase = ctx.R0;
            ctx.R0 = Memory.Read32(contextBase + 0); // ldr	r0, [r0, #+0]
            ctx.R1 = Memory.Read32(contextBase + 4); // ldr	r1, [r0, #+4]
            ctx.R2 = Memory.Read32(contextBase + 8); // ldr	r2, [r0, #+8]
            ctx.R3 = Memory.Read32(contextBase + 12); // ldr	r3, [r0, #+12]
            ctx.R4 = Memory.Read32(contextBase + 16); // ldr	r4, [r0, #+16]
            ctx.R5 = Memory.Read32(contextBase + 20); // ldr	r5, [r0, #+20]
            ctx.R6 = Memory.Read32(contextBase + 24); // ldr	r6, [r0, #+24]
            ctx.R7 = Memory.Read32(contextBase + 28); // ldr	r7, [r0, #+28]
            // R8–R14 are written through WriteUserRegister, unlike R0–R7, which are assigned
            // directly.
            ctx.WriteUserRegister(8, Memory.Read32(contextBase + 32)); // ldr	r8, [r0, #+32]
            ctx.WriteUserRegister(9, Memory.Read32(contextBase + 36)); // ldr	r9, [r0, #+36]
            ctx.WriteUserRegister(10, Memory.Read32(contextBase + 40)); // ldr	r10, [r0, #+40]
            ctx.WriteUserRegister(11, Memory.Read32(contextBase + 44)); // ldr	r11, [r0, #+44]
            ctx.WriteUserRegister(12, Memory.Read32(contextBase + 48)); // ldr	r12, [r0, #+48]
            ctx.WriteUserRegister(13, Memory.Read32(contextBase + 52));
            ctx.WriteUserRegister(14, Memory.Read32(contextBase + 56)); Scheduler.Cycles -= CPUTiming.SequentialSaving(contextBase, 15, false);
            // Resume at +64 minus 4: the entry address for a block from FUN_0200368C, or
            // FUN_0200373C for one from FUN_020036F8.
            uint resumeAddress = ctx.R14 - 4;
            // CPSR takes the saved status before the jump, so the T bit used for jump timing is
            // the resumed code's.
            ctx.WriteCPSR(ctx.SPSR, 9); Scheduler.Cycles += CPUTiming.JumpCycles(resumeAddress, (ctx.CPSR & 0x00000020U) != 0);
            Recomp.ReturnFromException(ctx, resumeAddress);
        }

        /// <summary>
        /// Tail-calls 0x2027118 in Thumb state, selected by the odd literal 0x2027119, passing
        /// R0–R2 and LR through unchanged. When that target differs from the return address, it
        /// runs through IndirectJump and TailJump.
        /// </summary>
        public static void FUN_0202716C(RecompContext ctx)
        {
            Recomp.NoteEntry(33714540u);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2027160u, 2, true); Recomp.NoteBlock(ctx, 0x202716cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x202716cu);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2027170u); ctx.R3 = 0x2027119u;
            // Targets in 0x202716E–0x2027173 would land inside this stub and raise JumpError.
            uint target = ctx.R3; Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0); if ((target & ~1U) != returnAddress) { if ((target & ~1U) - 0x202716eU < 6U) throw Recomp.JumpError("FUN_0202716C", 0x202716eu, target); uint linkRegister = ctx.R14;             Recomp.IndirectJump(ctx, target);             Recomp.TailJump(ctx, linkRegister, returnAddress); } ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1U) << 5), 255); // bx	r3
        }
    }
}
