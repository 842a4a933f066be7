/*
 * Three ARM9 Thumb routines that run against a shared register context, add instruction timings to
 * the scheduler's cycle count and handle pending events once that count reaches the next event
 * time. FUN_020CB4F4 saves r3-r6 and the return address and reserves a 516-byte stack frame. It
 * calls FUN_02032D04 twice, with selectors 1 and 2, and then calls FUN_020CB5B8 with the word read
 * from 0x0219C0D0, the constant 0x1004 and the low half of the first result. That call's zero or
 * nonzero answer, and then the second result, pick one of three call chains. Two of the chains
 * pass a 256-byte stack buffer through three calls and then to FUN_020CA1A8. FUN_020CB5C4 copies
 * the word at offset 0x28 of r0 into a slot that the caller names, and each call in FUN_020CB4F4
 * is wrapped in active-call bookkeeping and an unwind check.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in r0 and keeps it in r5 for the whole body, because every call
        /// replaces r0. The frame from the new sp holds a word at sp+0 that FUN_020CB5C4 fills, a
        /// 256-byte buffer at sp+4 and another at sp+0x104: 0x1FC + 8 = 0x204 = 516 = 4 + 256 +
        /// 256. The exit reloads r3-r6 from the saved slots, so callers get those registers back
        /// with their entry values.
        /// </summary>
        public static void FUN_020CB4F4(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020CB4F4u);
            // Caller's return address with the Thumb bit cleared, captured before any call
            // overwrites r14; the exit compares the popped address with it to tell a plain return
            // from a jump elsewhere.
            uint r14_as = ctx.R14 & ~1u;
            // Resume in the middle of the function after an unwind.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Each candidate is either an address just after a call or a branch target. The
                // first one TakePendingResume accepts picks the label, and if none matches, the
                // body runs from the start.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB502u)) goto L_020CB502;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB50Cu)) goto L_020CB50C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB51Cu)) goto L_020CB51C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB52Au)) goto L_020CB52A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB530u)) goto L_020CB530;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB53Au)) goto L_020CB53A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB53Eu)) goto L_020CB53E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB542u)) goto L_020CB542;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB544u)) goto L_020CB544;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB54Au)) goto L_020CB54A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB556u)) goto L_020CB556;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB55Eu)) goto L_020CB55E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB568u)) goto L_020CB568;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB56Au)) goto L_020CB56A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB574u)) goto L_020CB574;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB57Au)) goto L_020CB57A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB584u)) goto L_020CB584;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB58Au)) goto L_020CB58A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020CB590u)) goto L_020CB590;
            }
            // Charges the fetch of the entry instructions and then checks for due events before
            // the frame is built, so event handling sees the registers as they were at entry.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB4E0u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB500u, 1, true); // push {r3-r6,r14}
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020CB4F4u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CB4F4u);
            {
                // Five words go below sp with the lowest register at the lowest address, so r3
                // lands at sp-20 and the return address at sp-4; the pop at the end reads them
                // back in the same order.
                uint pushPos = ctx.R13 - 20;
                NTRModern.ARM9.Memory.Write32(pushPos, ctx.R3);
                NTRModern.ARM9.Memory.Write32(pushPos + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(pushPos + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(pushPos + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32(pushPos + 16, ctx.R14);
                // The saving for a burst of five sequential stores is taken back off the count.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushPos, 5, true);
            }
            // sp drops by 20 for the saved registers and then by 516 for locals; the exit adds the
            // same 516 back before popping, so the two amounts must stay equal.
            ctx.R13 -= 20;
            ctx.R13 -= 508; // sub r13, r13, #0x1fc
            ctx.R13 -= 8; // sub r13, r13, #0x8
            {
                // Adding zero copies r0 and can neither carry nor overflow, so C and V always end
                // false here.
                uint imm = 0; uint res = ctx.R0 + imm;
                ctx.C = res < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ res) & (imm ^ res)) < 0;
                ctx.R5 = res; // adds r5, r0, #0x0
            }
            {
                uint res = 1;
                ctx.N = (int)res < 0; ctx.Z = res == 0;
                ctx.R1 = res; // mov r1, #0x1
            }
            // The return address in r14 has bit 0 set to mark Thumb state, and PushActiveCall and
            // PopActiveCall wrap the call with the address where execution continues.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x020CB502u | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020CB502u);
            Funcs.FUN_02032D04(ctx); // bl func_02032D04
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress and does not resume at this return address, the method
            // stops here, leaving the rest of the body, epilogue included, undone.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CB502u)) return;
        L_020CB502:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB500u, 5, true);
            // r4 keeps the selector-1 result; it later becomes the third argument of FUN_020CB5B8
            // and of FUN_0200FBC4 on the upper-buffer path.
            ctx.R4 = ctx.R0; // mov r4, r0
            {
                // r0 is set again from r5 because the first call's result replaced the argument.
                uint imm = 0; uint res = ctx.R5 + imm;
                ctx.C = res < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ res) & (imm ^ res)) < 0;
                ctx.R0 = res; // adds r0, r5, #0x0
            }
            {
                uint res = 2;
                ctx.N = (int)res < 0; ctx.Z = res == 0;
                ctx.R1 = res; // mov r1, #0x2
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x020CB50Cu | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020CB50Cu);
            Funcs.FUN_02032D04(ctx); // bl func_02032D04
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CB50Cu)) return;
        L_020CB50C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB500u, 8, true);
            {
                // r6 takes the selector-2 result, which decides the branch at 0x020CB54A when
                // FUN_020CB5B8 returns nonzero.
                uint imm = 0; uint res = ctx.R0 + imm;
                ctx.V = (int)((ctx.R0 ^ res) & (imm ^ res)) < 0;
                ctx.R6 = res;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CB598u);
            // r0 ends up as the word stored at 0x0219C0D0, not the address itself, once the load
            // below runs.
            ctx.R0 = 0x0219C0D0u;
            // A left shift by 16 followed by a right shift by 16 keeps only the low 16 bits: r4 =
            // 0x12345678 gives r2 = 0x00005678.
            ctx.R2 = ctx.R4 << 16; // lsl r2, r4, #0x10
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0); // ldr r0, [r0]
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CB59Cu);
            ctx.R1 = 0x1004u;
            {
                uint res = ctx.R2 >> 16;
                ctx.N = (int)res < 0; ctx.Z = res == 0;
                // Carry is the last bit shifted out, bit 15 of the shifted value, which the left
                // shift has already zeroed, so C always ends false.
                ctx.C = (ctx.R2 & 0x8000u) != 0u;
                ctx.R2 = res; // lsr r2, r2, #0x10
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CB5B8u, true);
            ctx.R14 = 0x020CB51Cu | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020CB51Cu);
            // FUN_020CB5B8 passes r0 + 0x10 on to another routine, and the value left in r0 on
            // return chooses the path below.
            Funcs.FUN_020CB5B8(ctx); // bl func_020CB5B8
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CB51Cu)) return;
        L_020CB51C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB500u, 2, true); // cmp r0, #0x0
            {
                // Comparing with zero sets Z only when r0 is zero; C always ends true and V false.
                uint imm = 0; uint res = ctx.R0 - imm;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = ctx.R0 >= imm;
                ctx.V = (int)((ctx.R0 ^ imm) & (ctx.R0 ^ res)) < 0;
            }
            // A nonzero result goes to the path that reads a word through FUN_020CB5C4; zero falls
            // through to the buffer at sp+0x104.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CB544u, true); // bne #0x20cb544
                goto L_020CB544;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB520u, 5, true);
            // r6 is reused as the address of the upper 256-byte buffer, since this path never
            // tests the selector-2 result.
            ctx.R6 = ctx.R13 + 0x104; // add r6, r13, #0x104
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CB5A0u);
            ctx.R1 = 0x0210DBCBu;
            {
                uint imm = 0; uint res = ctx.R6 + imm;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < ctx.R6;
                ctx.V = (int)((ctx.R6 ^ res) & (imm ^ res)) < 0;
                // The same buffer address goes to FUN_0200FD34 here and to FUN_0200FD20 next, so
                // both calls act on the same buffer.
                ctx.R0 = res; // add r0, r6, #0x0
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FD34u, true);
            ctx.R14 = 0x020CB52Au | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020CB52Au);
            Funcs.FUN_0200FD34(ctx); // bl func_0200FD34
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CB52Au)) return;
        L_020CB52A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB520u, 3, true);
            {
                uint imm = 0; uint res = ctx.R6 + imm;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < ctx.R6;
                ctx.V = (int)((ctx.R6 ^ res) & (imm ^ res)) < 0;
                ctx.R0 = res; // add r0, r6, #0x0
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FD20u, true);
            ctx.R14 = 0x020CB530u | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020CB530u);
            Funcs.FUN_0200FD20(ctx); // bl func_0200FD20
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CB530u)) return;
        L_020CB530:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB520u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CB5A4u);
            ctx.R1 = 0x0210DBE1u;
            // FUN_0200FD20's result is used as a byte offset into the buffer: a result of 10 gives
            // r0 = sp+0x104+10, so FUN_0200FBC4 gets a pointer that many bytes in, a fixed address
            // in r1 and the selector-1 result in r2.
            ctx.R0 = ctx.R6 + ctx.R0; // add r0, r6, r0
            {
                uint imm = 0; uint res = ctx.R4 + imm;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ res) & (imm ^ res)) < 0;
                ctx.R2 = res; // add r2, r4, #0x0
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FBC4u, true);
            ctx.R14 = 0x020CB53Au | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020CB53Au);
            Funcs.FUN_0200FBC4(ctx); // bl func_0200FBC4
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CB53Au)) return;
        L_020CB53A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB520u, 2, true);
            // FUN_020CA1A8 gets the saved argument in r0 and the buffer in r1; the lower-buffer
            // path joins here with its own buffer.
            ctx.R0 = ctx.R5; // mov r0, r5
            {
                uint imm = 0; uint res = ctx.R6 + imm;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < ctx.R6;
                ctx.V = (int)((ctx.R6 ^ res) & (imm ^ res)) < 0;
                ctx.R1 = res; // add r1, r6, #0x0
            }
        // As a branch target this starts a new block, so it notes the block and checks for due
        // events before the call.
        L_020CB53E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB520u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB540u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020CB53Eu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CB53Eu);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CA1A8u, true);
            ctx.R14 = 0x020CB542u | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020CB542u);
            Funcs.FUN_020CA1A8(ctx); // bl func_020CA1A8
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CB542u)) return;
        L_020CB542:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB540u, 1, true);
            // After FUN_020CA1A8 both buffer paths skip the word-slot path and go straight to the
            // epilogue.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CB590u, true); // b #0x20cb590
            goto L_020CB590;
        L_020CB544:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB540u, 3, true);
            // With r1 = sp, FUN_020CB5C4 stores the word at offset 0x28 of the nonzero r0 from
            // FUN_020CB5B8 into the slot at sp+0.
            ctx.R1 = ctx.R13; // mov r1, r13
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CB5C4u, true);
            ctx.R14 = 0x020CB54Au | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020CB54Au);
            Funcs.FUN_020CB5C4(ctx); // bl func_020CB5C4
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CB54Au)) return;
        L_020CB54A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB540u, 2, true); // cmp r6, #0x0
            {
                uint imm = 0; uint res = ctx.R6 - imm;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = ctx.R6 >= imm;
                ctx.V = (int)((ctx.R6 ^ imm) & (ctx.R6 ^ res)) < 0;
            }
            // A nonzero selector-2 result takes the lower-buffer path at 0x020CB56A; zero runs
            // three calls on the saved word and then FUN_020CA26C.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CB56Au, true); // bne #0x20cb56a
                goto L_020CB56A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB540u, 4, true);
            // r0 is reloaded from sp+0 before each of the next three calls, since any call may
            // change r0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13); // ldr r0, [r13]
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CB5A8u);
            // FUN_020C0B0C gets the saved word and the fixed address 0x0219C9AC.
            ctx.R1 = 0x0219C9ACu;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C0B0Cu, true);
            ctx.R14 = 0x020CB556u | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020CB556u);
            Funcs.FUN_020C0B0C(ctx); // bl func_020C0B0C
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CB556u)) return;
        L_020CB556:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB540u, 4, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13); // ldr r0, [r13]
            {
                // FUN_020C0A34 gets the same word with r1 = 4.
                uint res = 4;
                ctx.N = (int)res < 0; ctx.Z = res == 0;
                ctx.R1 = res; // mov r1, #0x4
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C0A34u, true);
            ctx.R14 = 0x020CB55Eu | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020CB55Eu);
            Funcs.FUN_020C0A34(ctx); // bl func_020C0A34
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CB55Eu)) return;
        L_020CB55E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB540u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB560u, 4, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13); // ldr r0, [r13]
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CB5ACu);
            ctx.R1 = 0x020F8FFCu;
            {
                // FUN_0205D78C gets the word, a fixed address in r1 and zero in r2.
                uint res = 0;
                ctx.N = (int)res < 0; ctx.Z = res == 0;
                ctx.R2 = res; // mov r2, #0x0
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205D78Cu, true);
            ctx.R14 = 0x020CB568u | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020CB568u);
            Funcs.FUN_0205D78C(ctx); // bl func_0205D78C
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CB568u)) return;
        L_020CB568:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB560u, 1, true);
            // This path skips the buffer tail and goes to the FUN_020CA26C call.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CB58Au, true); // b #0x20cb58a
            goto L_020CB58A;
        L_020CB56A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB560u, 5, true);
            // r4 changes from the selector-1 result to the lower buffer at sp+4, whose 256 bytes
            // end at sp+0x104 where the other buffer starts.
            ctx.R4 = ctx.R13 + 4; // add r4, r13, #0x4
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CB5B0u);
            ctx.R1 = 0x0210D9F7u;
            {
                uint imm = 0; uint res = ctx.R4 + imm;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ res) & (imm ^ res)) < 0;
                ctx.R0 = res; // add r0, r4, #0x0
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FD34u, true);
            ctx.R14 = 0x020CB574u | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020CB574u);
            Funcs.FUN_0200FD34(ctx); // bl func_0200FD34
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CB574u)) return;
        L_020CB574:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB560u, 3, true);
            {
                uint imm = 0; uint res = ctx.R4 + imm;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ res) & (imm ^ res)) < 0;
                ctx.R0 = res; // add r0, r4, #0x0
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FD20u, true);
            ctx.R14 = 0x020CB57Au | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020CB57Au);
            Funcs.FUN_0200FD20(ctx); // bl func_0200FD20
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CB57Au)) return;
        L_020CB57A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB560u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB580u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CB5B4u);
            ctx.R1 = 0x0210DBF5u;
            // This is the same offset step as on the upper path, but r2 passes the selector-2
            // result from r6, which is nonzero here.
            ctx.R0 = ctx.R4 + ctx.R0; // add r0, r4, r0
            {
                uint imm = 0; uint res = ctx.R6 + imm;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < ctx.R6;
                ctx.V = (int)((ctx.R6 ^ res) & (imm ^ res)) < 0;
                ctx.R2 = res; // add r2, r6, #0x0
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FBC4u, true);
            ctx.R14 = 0x020CB584u | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020CB584u);
            Funcs.FUN_0200FBC4(ctx); // bl func_0200FBC4
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CB584u)) return;
        L_020CB584:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB580u, 3, true);
            ctx.R0 = ctx.R5; // mov r0, r5
            {
                uint imm = 0; uint res = ctx.R4 + imm;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ res) & (imm ^ res)) < 0;
                ctx.R1 = res; // add r1, r4, #0x0
            }
            // Goes back to the shared FUN_020CA1A8 call with r1 pointing at the lower buffer.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CB53Eu, true); // b #0x20cb53e
            goto L_020CB53E;
        L_020CB58A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB580u, 3, true);
            {
                // Reached only from the word-slot path with a zero selector-2 result; FUN_020CA26C
                // gets the saved argument, and control then falls into the epilogue.
                uint imm = 0; uint res = ctx.R5 + imm;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ res) & (imm ^ res)) < 0;
                ctx.R0 = res; // add r0, r5, #0x0
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CA26Cu, true);
            ctx.R14 = 0x020CB590u | 1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020CB590u);
            Funcs.FUN_020CA26C(ctx); // bl func_020CA26C
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020CB590u)) return;
        L_020CB590:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB580u, 3, true); // add r13, r13, #0x1fc
            ctx.R13 += 508; // add r13, r13, #0x1fc
            ctx.R13 += 8; // add r13, r13, #0x8
            uint memPos = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(memPos);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(memPos + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(memPos + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(memPos + 12);
            // The saved r14 is read as the next program counter rather than restored to r14; its
            // bit 0 picks the state for the jump cost and the CPSR write.
            uint popPc = NTRModern.ARM9.Memory.Read32(memPos + 16);
            // The same sequential-access saving as the push, here for five reads.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(memPos, 5, false);
            // sp ends 20 above memPos, which is its value on entry.
            ctx.R13 = memPos + 20; // pop {r3-r6,pc}
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popPc, (popPc & 1) != 0u);
            // In the usual case the popped address is the caller's own return address, so the
            // method just returns.
            if ((popPc & ~1u) == r14_as) goto L_return;
            // A popped address equal to a branch target inside this method continues there, as if
            // the pop were a jump.
            switch (popPc & ~1u)
            {
                case 0x020CB53Eu: goto L_020CB53E;
                case 0x020CB544u: goto L_020CB544;
                case 0x020CB56Au: goto L_020CB56A;
                case 0x020CB58Au: goto L_020CB58A;
                case 0x020CB590u: goto L_020CB590;
            }
            // Any other address inside this method's code has no label to land on and raises a
            // jump error naming the pop at 0x020CB594.
            if ((popPc & ~1u) >= 0x020CB4F6u && (popPc & ~1u) < 0x020CB5B8u)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CB4F4", 0x020CB594u, popPc);
            // Otherwise control leaves for another routine: IndirectJump runs code at popPc, and
            // TailJump gets the r14 from before that jump together with the entry return address.
            uint prevR14_020CB594u = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, popPc);
            LibRecomp.ARM9.Recomp.TailJump(ctx, prevR14_020CB594u, r14_as);
        // The CPSR T bit (bit 5) is set from bit 0 of the return address. For example, the return
        // address = 0x02001235 leaves the caller in Thumb state.
        L_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPc & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Adds 0x10 to r0 and hands control to the Thumb routine at 0x020BDC98 through bx r3. It
        /// leaves r1, r2 and r14 as the caller set them, so r14 still holds the caller's return
        /// address when that routine starts.
        /// </summary>
        public static void FUN_020CB5B8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020CB5B8u);
            // The entry return address without the Thumb bit, compared against the jump target
            // below.
            uint r14_as = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB5A0u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020CB5B8u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CB5B8u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020CB5C0u);
            // The target of bx r3; bit 0 set means the jump enters Thumb state.
            ctx.R3 = 0x020BDC99u;
            {
                uint imm = 0x10; uint res = ctx.R0 + imm;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ res) & (imm ^ res)) < 0;
                ctx.R0 = res; // add r0, r0, #0x10
            }
            uint popPc;
            {
                popPc = ctx.R3;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popPc, (popPc & 1) != 0u);
                // Taken unless the fixed target equals the caller's return address, in which case
                // the bx acts as a plain return.
                if ((popPc & ~1u) != r14_as) // bx r3
                {
                    // A target inside this method after its entry has no label, so it raises a
                    // jump error.
                    if ((popPc & ~1u) >= 0x020CB5BAu && (popPc & ~1u) < 0x020CB5C4u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CB5B8", 0x020CB5BCu, popPc);
                    uint prevR14_020CB5BCu = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popPc);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, prevR14_020CB5BCu, r14_as);
                }
            }
            // Bit 0 of 0x020BDC99 is 1, so the result is (CPSR & ~0x20) | (1 << 5) and T is set.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPc & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// A leaf routine with no stack frame: it reads the word at r0 + 0x28, stores it at the
        /// address in r1, leaves that word in r0 and returns through bx r14.
        /// </summary>
        public static void FUN_020CB5C4(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020CB5C4u);
            uint r14_as = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020CB5C0u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020CB5C4u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CB5C4u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x28); // ldr r0, [r0, #0x28]
            // r1 must hold a writable address; FUN_020CB4F4 passes sp, so the word lands in its
            // slot at sp+0.
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0); // str r0, [r1]
            {
                uint popPc = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popPc, (popPc & 1) != 0u);
                // A normal return matches the entry value, and anything else is handled as a jump
                // to another routine.
                if ((popPc & ~1u) != r14_as) // bx r14
                {
                    if ((popPc & ~1u) >= 0x020CB5C6u && (popPc & ~1u) < 0x020CB5CAu)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CB5C4", 0x020CB5C8u, popPc);
                    uint prevR14_020CB5C8u = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popPc);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, prevR14_020CB5C8u, r14_as);
                }
            }
            // T comes from bit 0 of r14; FUN_020CB4F4 calls with that bit set, so on return it
            // stays in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
