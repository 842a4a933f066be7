/*
 * Runs one ARM9 routine against the register context ctx and emulated memory, charging scheduler
 * cycles as it goes. It keeps its first argument, calls FUN_020A532C, then reloads a word it
 * stored on the stack and branches three ways: 4 and 5 lead to queries through FUN_02032DFC, and
 * any other value returns 0. Depending on the query results it either fills one of three 256-byte
 * stack buffers with FUN_0200FD34, FUN_0200FD20 and FUN_0200FBC4 and hands the buffer to
 * FUN_020A5B64, whose R0 becomes the result, or runs FUN_02032F88, FUN_020B2694 and FUN_02032D04
 * in turn, ending in FUN_02062650, and returns 0. Each call is bracketed by PushActiveCall and
 * PopActiveCall and followed by an unwind check, and the labels double as resume points so a
 * pending resume can re-enter mid-body. The epilogue restores R3-R7 and then returns, branches
 * locally, throws or jumps out, depending on the popped link value.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its argument in R0 and returns its result in R0. R3-R7 and the stack pointer
            /// hold their entry values again at a normal return. R14 must hold the caller's return
            /// address on entry, because the epilogue compares the popped link with it.
            /// </summary>
            public static void FUN_020397D8(LibRecomp.RecompContext ctx)
            {
                // 33789912 is 0x020397D8 in decimal, the same address that NoteBlock and
                // HandleEvents receive below.
                LibRecomp.ARM9.Recomp.NoteEntry(33789912);
                // _tl is read before any code changes R14. With bit 0 (the Thumb bit) cleared, it
                // is what the epilogue compares against to tell a normal return apart from a jump
                // elsewhere.
                uint _tl = ctx.R14 & ~1u;
                // When a resume is pending, each TakePendingResume tests one address in this
                // routine. Some are return sites after a call, with the same value given to
                // PushActiveCall; others are branch targets, such as 33789970 for L3. The first
                // match jumps straight to its label and skips the prologue, so the emulated stack
                // frame and registers must already be as that label expects. If nothing matches,
                // execution starts from the top.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33789924)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33789938)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33789956)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33789970)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33789976)) goto L4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33789988)) goto L5;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33789996)) goto L6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790004)) goto L7;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790012)) goto L8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790026)) goto L9;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790042)) goto L10;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790048)) goto L11;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790054)) goto L12;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790064)) goto L13;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790076)) goto L14;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790080)) goto L15;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790086)) goto L16;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790090)) goto L17;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790094)) goto L18;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790102)) goto L19;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790104)) goto L20;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790116)) goto L21;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790124)) goto L22;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790136)) goto L23;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790144)) goto L24;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790152)) goto L25;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790158)) goto L26;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790162)) goto L27;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790176)) goto L28;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33790178)) goto L29;
                }
                // Fetch costs are charged by 32-byte-aligned region: each FetchCycles call names
                // an aligned address and an instruction count, and a block that crosses a
                // boundary, as here, adds two terms. If the running total has reached NextEvent,
                // scheduler events are handled before the body goes on.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020397C0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020397E0, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020397D8);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020397D8);
                // Pushes R3-R7 and R14. The 24 bytes hold six words, with the lowest register at
                // the lowest address, matching the six loads in the epilogue.
                ctx.R13 = (uint)((int)(ctx.R13 - 24u));
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13), ctx.R3);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 4), ctx.R4);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 8), ctx.R5);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 12), ctx.R6);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 16), ctx.R7);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 20), ctx.R14);
                // The six stores count as one sequential burst, so SequentialSaving is subtracted
                // from the charged cycles. The epilogue does the same for its six loads.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 6, true);
                // Reserves 808 bytes of locals (508 + 300). Offsets used below: sp+0, sp+8 and
                // sp+16 are 8-byte pairs read back after their address goes to FUN_02032F88, and
                // sp+24 to sp+39 hold four words. Buffers of 256 bytes start at sp+40, sp+296 and
                // sp+552, the last one ending exactly at 808. The epilogue must release the same
                // amount before it pops.
                ctx.R13 = (uint)((int)(ctx.R13 - 508u));
                ctx.R13 = (uint)((int)(ctx.R13 - 300u));
                {
                    // Copies the first argument from R0 into R5 through an add of zero, which also
                    // sets N, Z, C and V. No branch tests those flags before the next call. R5
                    // carries this value only as far as the stores at sp+28 and sp+36.
                    uint b_local = ctx.R0;
                    uint a_local = 0u;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R5 = result_local;
                }
                // Every call follows this pattern. Charge the branch cost, then set R14 to the
                // return site with bit 0 set for Thumb state (33789925 = 33789924 + 1). Record the
                // site with PushActiveCall, call, and pop. Finally, stop if an unwind is in
                // progress.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34231084u, true);
                ctx.R14 = (33789925u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33789924);
                Funcs.FUN_020A532C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If an unwind is running and TryResumeAt does not accept this return site, the
                // method returns at once. It skips the epilogue, so the frame and saved registers
                // stay on the emulated stack. Otherwise execution goes on at L0.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33789924)) return;
                L0:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020397E0, 7, true);
                // The FUN_020A532C result goes to sp+24 and sp+32, and the first argument goes to
                // sp+28 and sp+36. R4 becomes sp+24, the base of this 16-byte block, and keeps
                // that value until a buffer path replaces it. R0 still holds the FUN_020A532C
                // result when FUN_02034900 is called.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 24), ctx.R0);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 32), ctx.R0);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 36), ctx.R5);
                ctx.R4 = ctx.R13 + 24u;
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 28), ctx.R5);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33769728u, true);
                ctx.R14 = (33789939u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33789938);
                Funcs.FUN_02034900(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33789938)) return;
                L1:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020397E0, 4, true);
                // Reloads the word at sp+24, subtracts 1 and compares with 3, which tests for a
                // word of 4. For example, 4 gives 3, Z is set and execution falls through. A word
                // of 5 gives 4 and goes to L8. A word of 0 wraps to 0xFFFFFFFF and also goes to
                // L8.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
                ctx.R0 = (uint)((int)(ctx.R0 - 1u));
                {
                    uint a_local = ctx.R0;
                    uint b_local = 3u;
                    uint result_local = (uint)(a_local - b_local);
                    ctx.Z = (result_local == 0u);
                }
                // Only a taken branch adds its jump cost; case 4 falls through without it.
                if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33790012u, true); goto L8; }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020397E0, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039800, 2, true);
                {
                    // Case 4 calls FUN_02032DFC with the block address sp+24 in R0 and 1 in R1. R6
                    // also gets 1 and is passed later as R2 to FUN_02032F88 on this path.
                    uint a_local = ctx.R4;
                    uint b_local = 0u;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R0 = result_local;
                    ctx.R1 = 1u;
                }
                {
                    uint b_local = 1u;
                    uint result_local = b_local;
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.R6 = result_local;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762812u, true);
                ctx.R14 = (33789957u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33789956);
                Funcs.FUN_02032DFC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33789956)) return;
                L2:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039800, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33790184u);
                // The FUN_02032DFC result is compared with 134217984. If equal, control goes to L3
                // and the sequence ending in FUN_02062650. Otherwise, control takes the buffer
                // path.
                ctx.R1 = (uint)(134217984u);
                {
                    uint a_local = ctx.R0;
                    uint b_local = ctx.R1;
                    uint result_local = (uint)(a_local - b_local);
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.C = (a_local >= b_local);
                    ctx.V = (((int)((a_local ^ b_local) & (a_local ^ result_local)) < 0));
                }
                if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33789970u, true); goto L3; }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039800, 4, true);
                // R4 now points at the buffer at sp+40, so the later calls at L14, L15 and L18
                // work on that buffer rather than on the sp+24 block. Control joins L14 with R0
                // equal to R4 and R1 = 34587110.
                ctx.R4 = ctx.R13 + 40u;
                {
                    uint a_local = ctx.R4;
                    uint b_local = 0u;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R0 = result_local;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33790188u);
                    ctx.R1 = 34587110u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33790076u, true);
                    goto L14;
                }
// Reached when the word was 4 and FUN_02032DFC returned 134217984. R4 is still sp+24 and R6 is 1
// here. Both the resume table at entry and the epilogue's local jump list name this label's
// address, 33789970.
L3:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039800, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33790192u);
                ctx.R0 = 34808888u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34285044u, true);
                ctx.R14 = (33789977u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33789976);
                Funcs.FUN_020B25F4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33789976)) return;
                L4:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039800, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039820, 2, true);
                // R5 = sp, and FUN_02032F88 receives (sp, sp+24, 1). The words at sp and sp+4 are
                // then loaded into R1 and R2 for FUN_020B2694.
                ctx.R5 = ctx.R13;
                {
                    ctx.R0 = ctx.R5;
                    ctx.R1 = ctx.R4;
                    uint a_local_1 = ctx.R6;
                    uint b_local_1 = 0u;
                    uint result_local_1 = (uint)(a_local_1 + b_local_1);
                    ctx.N = ((int)result_local_1 < 0);
                    ctx.Z = (result_local_1 == 0u);
                    ctx.C = (result_local_1 < a_local_1);
                    ctx.V = (((int)((a_local_1 ^ result_local_1) & (b_local_1 ^ result_local_1)) < 0));
                    ctx.R2 = result_local_1;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33763208u, true);
                ctx.R14 = (33789989u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33789988);
                Funcs.FUN_02032F88(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33789988)) return;
                L5:;
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039820, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33790196u);
                ctx.R0 = 34808900u;
                {
                    // Two sequential loads from R5, then R5 += 8, with the same burst discount as
                    // the prologue. On this path the advanced R5 is not read again before L7
                    // overwrites it.
                    uint addr_local = ctx.R5;
                    uint tmp_local = addr_local;
                    ctx.R1 = NTRModern.ARM9.Memory.Read32((uint)(tmp_local));
                    ctx.R2 = NTRModern.ARM9.Memory.Read32((uint)(tmp_local + 4));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp_local, 2, false);
                    ctx.R5 = (uint)((int)(addr_local + 8));
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34285204u, true);
                ctx.R14 = (33789997u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33789996);
                Funcs.FUN_020B2694(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33789996)) return;
                L6:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039820, 4, true);
                {
                    // FUN_02032D04 is called twice on the sp+24 block. The first call passes R1 =
                    // 0 and its result is kept in R5; the second, at L26, passes R1 = 2. Both
                    // results feed FUN_02062650.
                    uint b_local = ctx.R4;
                    uint a_local = 0u;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R0 = result_local;
                }
                {
                    uint b_local = 0u;
                    uint result_local = b_local;
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.R1 = result_local;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = (33790005u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790004);
                Funcs.FUN_02032D04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790004)) return;
                L7:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039820, 4, true);
                // R5 keeps the first FUN_02032D04 result across the next call. This relies on R5
                // being callee-saved under the ARM procedure call standard.
                ctx.R5 = ctx.R0;
                {
                    uint b_local = ctx.R4;
                    uint a_local = 0u;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R0 = result_local;
                }
                {
                    uint b_local = 2u;
                    uint result_local = b_local;
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.R1 = result_local;
                }
                // Jumps to the shared call at L26 instead of repeating it. The case-5 path reaches
                // the same code by falling through from L25 with R1 = 3.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33790158u, true);
                goto L26;
// R0 still holds the word minus 1. A value of 4 (a word of 5) continues. Anything else goes to
// L28, and the routine returns 0 with no further calls.
L8:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039820, 2, true);
                {
                    uint a_local = ctx.R0;
                    uint b_local = 4u;
                    uint result_local = (uint)(a_local - b_local);
                    ctx.Z = (result_local == 0u);
                    ctx.C = (a_local >= b_local);
                    ctx.V = (((int)((a_local ^ b_local) & (a_local ^ result_local)) < 0));
                }
                if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33790176u, true); goto L28; }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039840, 5, true);
                {
                    // Case 5 makes the same FUN_02032DFC(sp+24, 1) call as case 4, but keeps the 1
                    // in R7. That leaves R6 free for the second query, with 2, at L12.
                    uint a_local = ctx.R4;
                    uint b_local = 0u;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R0 = result_local;
                    ctx.R1 = 1u;
                }
                {
                    uint b_local = 1u;
                    uint result_local = b_local;
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.R7 = result_local;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762812u, true);
                ctx.R14 = (33790027u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790026);
                Funcs.FUN_02032DFC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790026)) return;
                L9:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039840, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33790200u);
                // The result is compared with 167772192. If equal, control goes to L12 for a
                // second FUN_02032DFC query. Otherwise, the buffer at sp+296 is filled.
                ctx.R1 = (uint)(167772192u);
                {
                    uint a_local = ctx.R0;
                    uint b_local = ctx.R1;
                    uint result_local = (uint)(a_local - b_local);
                    ctx.Z = (result_local == 0u);
                }
                if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33790054u, true); goto L12; }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039840, 5, true);
                // R4 = sp+296. FUN_0200FD34 is called with the buffer and the constant 34586962,
                // then FUN_0200FD20 with the buffer alone.
                ctx.R4 = ctx.R13 + 296u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33790204u);
                ctx.R1 = 34586962u;
                {
                    uint a_local = ctx.R4;
                    uint b_local = 0u;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R0 = result_local;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33619252u, true);
                ctx.R14 = (33790043u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790042);
                Funcs.FUN_0200FD34(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790042)) return;
                L10:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039840, 3, true);
                {
                    uint a_local = ctx.R4;
                    uint b_local = 0u;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R0 = result_local;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33619232u, true);
                ctx.R14 = (33790049u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790048);
                Funcs.FUN_0200FD20(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790048)) return;
                L11:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039860, 3, true);
                {
                    // The FUN_0200FD20 result is added to the buffer address, and FUN_0200FBC4 at
                    // L17 receives that pointer with R1 = 34587006. For example, a result of 12
                    // gives R0 = sp+308.
                    uint b_local = ctx.R4;
                    uint a_local = ctx.R0;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R0 = result_local;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33790208u);
                    ctx.R1 = 34587006u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33790090u, true);
                    goto L17;
                }
// Second query: FUN_02032DFC(sp+24, 2). The 2 is also kept in R6 for the FUN_02032F88 call at L22.
L12:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039860, 5, true);
                {
                    uint a_local = ctx.R4;
                    uint b_local = 0u;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R0 = result_local;
                    ctx.R1 = 2u;
                }
                {
                    uint b_local = 2u;
                    uint result_local = b_local;
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.R6 = result_local;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762812u, true);
                ctx.R14 = (33790065u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790064);
                Funcs.FUN_02032DFC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790064)) return;
                L13:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039860, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33790184u);
                // If the result equals 134217984, control goes to L20. Otherwise, R4 moves to the
                // last buffer at sp+552, 256 bytes up to the end of the frame, and R1 = 34587035
                // before falling through into L14.
                ctx.R1 = (uint)(134217984u);
                {
                    uint a_local = ctx.R0;
                    uint b_local = ctx.R1;
                    uint result_local = (uint)(a_local - b_local);
                    ctx.Z = (result_local == 0u);
                }
                if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33790104u, true); goto L20; }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039860, 3, true);
                ctx.R4 = ctx.R13 + 552u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33790212u);
                ctx.R1 = 34587035u;
                {
                    uint a_local = ctx.R4;
                    uint b_local = 0u;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R0 = result_local;
                }
// Shared by the sp+40 and sp+552 buffers. R0 and R1 arrive set by the branch that led here. R4
// must equal R0, because L15 passes R4 again and L16 adds to it.
L14:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039860, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33619252u, true);
                ctx.R14 = (33790081u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790080);
                Funcs.FUN_0200FD34(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790080)) return;
                L15:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039880, 3, true);
                {
                    uint a_local = ctx.R4;
                    uint b_local = 0u;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R0 = result_local;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33619232u, true);
                ctx.R14 = (33790087u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790086);
                Funcs.FUN_0200FD20(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790086)) return;
                L16:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039880, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33790216u);
                // This is the same pointer step as after L11, R0 = R4 + the FUN_0200FD20 result.
                // The difference is that R1 is 34587081 instead of 34587006.
                ctx.R1 = 34587081u;
                {
                    uint b_local = ctx.R4;
                    uint a_local = ctx.R0;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R0 = result_local;
                }
// The sp+296 path joins here. FUN_0200FBC4 receives R0 = buffer plus the FUN_0200FD20 result, and
// the constant in R1.
L17:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039880, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33618884u, true);
                ctx.R14 = (33790095u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790094);
                Funcs.FUN_0200FBC4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790094)) return;
                L18:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039880, 4, true);
                // FUN_020A5B64 receives the first argument, saved at sp+28, in R0 and the buffer
                // base R4 in R1. Nothing changes R0 after it returns, so its result becomes this
                // routine's return value through L19 and L29.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
                {
                    uint b_local = ctx.R4;
                    uint a_local = 0u;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R1 = result_local;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34233188u, true);
                ctx.R14 = (33790103u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790102);
                Funcs.FUN_020A5B64(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790102)) return;
                L19:;
                // Jumping to L29 skips L28, which would zero R0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039880, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33790178u, true);
                goto L29;
// Reached when the word was 5, FUN_02032DFC(sp+24, 1) returned 167772192 and FUN_02032DFC(sp+24,
// 2) returned 134217984. R4 is still sp+24. First comes FUN_02032F88(sp+8, sp+24, R7 = 1),
// followed by FUN_020B2694 with the words at sp+8 and sp+12.
L20:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02039880, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020398A0, 2, true);
                ctx.R5 = ctx.R13 + 8u;
                {
                    ctx.R0 = ctx.R5;
                    ctx.R1 = ctx.R4;
                    uint a_local_1 = ctx.R7;
                    uint b_local_1 = 0u;
                    uint result_local_1 = (uint)(a_local_1 + b_local_1);
                    ctx.N = ((int)result_local_1 < 0);
                    ctx.Z = (result_local_1 == 0u);
                    ctx.C = (result_local_1 < a_local_1);
                    ctx.V = (((int)((a_local_1 ^ result_local_1) & (b_local_1 ^ result_local_1)) < 0));
                    ctx.R2 = result_local_1;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33763208u, true);
                ctx.R14 = (33790117u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790116);
                Funcs.FUN_02032F88(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790116)) return;
                L21:;
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020398A0, 4, true);
                // This call uses 34808888, and the second round at L23 uses 34808900. The case-4
                // path uses the same two constants, but there 34808888 goes to FUN_020B25F4
                // instead.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33790192u);
                ctx.R0 = 34808888u;
                {
                    uint addr_local = ctx.R5;
                    uint tmp_local = addr_local;
                    ctx.R1 = NTRModern.ARM9.Memory.Read32((uint)(tmp_local));
                    ctx.R2 = NTRModern.ARM9.Memory.Read32((uint)(tmp_local + 4));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp_local, 2, false);
                    ctx.R5 = (uint)((int)(addr_local + 8));
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34285204u, true);
                ctx.R14 = (33790125u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790124);
                Funcs.FUN_020B2694(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790124)) return;
                L22:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020398A0, 6, true);
                // R5 is set to sp+16 explicitly; the previous load's writeback had already left it
                // at sp+8 + 8. FUN_02032F88 now receives (sp+16, sp+24, R6 = 2).
                ctx.R5 = ctx.R13 + 16u;
                {
                    ctx.R0 = ctx.R5;
                    ctx.R1 = ctx.R4;
                    uint a_local_1 = ctx.R6;
                    uint b_local_1 = 0u;
                    uint result_local_1 = (uint)(a_local_1 + b_local_1);
                    ctx.N = ((int)result_local_1 < 0);
                    ctx.Z = (result_local_1 == 0u);
                    ctx.C = (result_local_1 < a_local_1);
                    ctx.V = (((int)((a_local_1 ^ result_local_1) & (b_local_1 ^ result_local_1)) < 0));
                    ctx.R2 = result_local_1;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33763208u, true);
                ctx.R14 = (33790137u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790136);
                Funcs.FUN_02032F88(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790136)) return;
                L23:;
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020398A0, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33790196u);
                ctx.R0 = 34808900u;
                {
                    uint addr_local = ctx.R5;
                    uint tmp_local = addr_local;
                    ctx.R1 = NTRModern.ARM9.Memory.Read32((uint)(tmp_local));
                    ctx.R2 = NTRModern.ARM9.Memory.Read32((uint)(tmp_local + 4));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp_local, 2, false);
                    ctx.R5 = (uint)((int)(addr_local + 8));
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34285204u, true);
                ctx.R14 = (33790145u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790144);
                Funcs.FUN_020B2694(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790144)) return;
                L24:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020398C0, 4, true);
                {
                    uint b_local = ctx.R4;
                    uint a_local = 0u;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R0 = result_local;
                }
                {
                    uint b_local = 0u;
                    uint result_local = b_local;
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.R1 = result_local;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = (33790153u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790152);
                Funcs.FUN_02032D04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790152)) return;
                L25:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020398C0, 3, true);
                ctx.R5 = ctx.R0;
                {
                    uint b_local = ctx.R4;
                    uint a_local = 0u;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.C = (result_local < a_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R0 = result_local;
                }
                {
                    uint b_local = 3u;
                    uint result_local = b_local;
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.R1 = result_local;
                }
// Common tail of both paths that do not use a buffer. On entry R0 = sp+24, R1 is 2 or 3, and R5
// holds the earlier FUN_02032D04 result.
L26:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020398C0, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = (33790163u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790162);
                Funcs.FUN_02032D04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790162)) return;
                L27:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020398C0, 7, true);
                // Shifting left and then right by 16 zero-extends the low halfword of the second
                // FUN_02032D04 result into R2. For example, 0x12345678 becomes 0x00005678. The
                // carry copies bit 15 of the left-shifted value, which is always 0.
                ctx.R2 = ctx.R0;
                {
                    ctx.R2 = ctx.R2 << 16;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33790220u);
                // FUN_02062650 receives R0 = the saved first FUN_02032D04 result, R1 = the
                // constant 33789069, and R2 = the halfword.
                ctx.R1 = (33789069u);
                {
                    uint b_local = ctx.R5;
                    uint a_local = 0u;
                    uint result_local = (uint)(a_local + b_local);
                    ctx.V = (((int)((a_local ^ result_local) & (b_local ^ result_local)) < 0));
                    ctx.R0 = result_local;
                }
                {
                    uint b_local = ctx.R2 >> 16;
                    uint result_local = b_local;
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.C = ((ctx.R2 & 32768u) != 0u);
                    ctx.R2 = result_local;
                }
                // Whatever FUN_02062650 leaves in R0 is discarded, because L28 sets R0 to 0 right
                // after.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33957456u, true);
                ctx.R14 = (33790177u);
                LibRecomp.ARM9.Recomp.PushActiveCall(33790176);
                Funcs.FUN_02062650(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33790176)) return;
// R0 = 0 is the result for any word other than 4 or 5, and also after FUN_02062650.
L28:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020398E0, 1, true);
                {
                    uint b_local = 0u;
                    uint result_local = b_local;
                    ctx.N = ((int)result_local < 0);
                    ctx.Z = (result_local == 0u);
                    ctx.R0 = result_local;
                }
L29:;
                // Releases the 808-byte frame, then reads R3-R7 and the saved R14 back from the
                // six words stored at entry. The popped link is kept in _tmp rather than written
                // to any register.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020398E0, 3, true);
                ctx.R13 = (uint)((int)(ctx.R13 + 508u));
                ctx.R13 = (uint)((int)(ctx.R13 + 300u));
                var addr = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(addr + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(addr + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(addr + 16);
                var _tmp = NTRModern.ARM9.Memory.Read32(addr + 20);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, false);
                // Adding 24 returns the stack pointer to its value at entry.
                ctx.R13 = (uint)(ctx.R13 + 24u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_tmp, (_tmp & 1) != 0u);
                // A popped address equal to the caller's return address, with the Thumb bit
                // ignored, is a normal return. In that case only the Thumb state is updated at
                // L30.
                if ((_tmp & ~1u) == _tl) goto L30;
                // Otherwise the target is matched against this routine's branch labels, so a link
                // pointing back inside the routine continues locally.
                var _target = _tmp & ~1u;
                if (_target == 33790158) goto L26;
                if (_target == 33789970) goto L3;
                if (_target == 33790012) goto L8;
                if (_target == 33790176) goto L28;
                if (_target == 33790104) goto L20;
                if (_target == 33790054) goto L12;
                if (_target == 33790178) goto L29;
                if (_target == 33790090) goto L17;
                if (_target == 33790076) goto L14;
                // Unsigned subtraction makes this a range test: a target from 33789914 to 33790223
                // that matched no label throws JumpError. Lower targets wrap to large values and
                // pass. For example, 33789914 gives 0 and throws, while 33789910 wraps to
                // 0xFFFFFFFC and does not.
                if ((_target - 33789914) < 310) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020397D8", 33790182u, _tmp);
                // Any other target leaves the routine. R14 is read before IndirectJump runs, and
                // both that value and _tl are passed to TailJump afterwards.
                var _rt = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _tmp);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _rt, _tl);
L30:;
                // Bit 5 of CPSR is the Thumb state bit; it is set from bit 0 of the popped LR.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_tmp & 1u) << 5), 255);
            }
        }
    }
}
