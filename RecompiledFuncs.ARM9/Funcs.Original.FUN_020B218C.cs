/*
 * Runs one guest routine on the shared register context, taking the context's first argument
 * register R0 as a handle held in R5 for the whole routine. On entry it saves R1–R7 and the return
 * address on the guest stack. It makes two calls that share two stack slots, then calls a third
 * routine whose R0 result picks one of two paths. When R0 is zero, it makes one more call and
 * returns that call's R0. Otherwise it runs a setup chain and then a loop that repeats while the
 * last call returns nonzero, and finally returns 1 in R0. The Recomp resume and unwind hooks let
 * each call site be re-entered at the label that follows it.
 */
#pragma warning disable CS1591
#nullable enable
using LibRecomp; using LibRecomp.ARM9; using NTRModern.ARM9; using static LibRecomp.ARM9.Loads; using static LibRecomp.ARM9.Stores;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Reads R0, R13 and R14 from ctx on entry. It leaves its result in R0 and puts back
            /// R1–R7 and R13 before it leaves. Flags and R0 are changed along the way.
            /// </summary>
            public static void FUN_020B218C(RecompContext ctx)
            {
                // Records entry under this routine's own value before any pending resume is
                // handled, so the entry is noted on every call, including resumes.
                Recomp.NoteEntry(34283916);
                // Bit 0 of the caller's return address is cleared so that it can be compared with
                // the return address popped at either exit, whatever its Thumb bit. A match means
                // a plain return to the caller.
                uint unwindMask = ctx.R14 & 0xFFFFFFFE;
                // During a resume, each value is tested in turn. The first value that
                // TakePendingResume accepts jumps straight to its label and skips the prologue.
                // Each value equals the one later passed to PushActiveCall and TryResumeAt for the
                // call that comes just before that label.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34283930))
                    {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume(34283940))
                    {
                        goto L1;
                    }
                    if (Recomp.TakePendingResume(34283948))
                    {
                        goto L2;
                    }
                    if (Recomp.TakePendingResume(34283960))
                    {
                        goto L3;
                    }
                    if (Recomp.TakePendingResume(34283962))
                    {
                        goto L4;
                    }
                    if (Recomp.TakePendingResume(34283970))
                    {
                        goto L5;
                    }
                    if (Recomp.TakePendingResume(34283980))
                    {
                        goto L6;
                    }
                    if (Recomp.TakePendingResume(34283990))
                    {
                        goto L7;
                    }
                    if (Recomp.TakePendingResume(34283998))
                    {
                        goto L8;
                    }
                    if (Recomp.TakePendingResume(34284008))
                    {
                        goto L9;
                    }
                    if (Recomp.TakePendingResume(34284016))
                    {
                        goto L10;
                    }
                    if (Recomp.TakePendingResume(34284026))
                    {
                        goto L11;
                    }
                    if (Recomp.TakePendingResume(34284034))
                    {
                        goto L12;
                    }
                    if (Recomp.TakePendingResume(34284042))
                    {
                        goto L13;
                    }
                    if (Recomp.TakePendingResume(34284044))
                    {
                        goto L14;
                    }
                }
                // Charges the entry block's fetch cycles before the event check, so that a pending
                // event sees the time of the whole block.
                Scheduler.Cycles += CPUTiming.FetchCycles(34283904, 7, true);
                Recomp.NoteBlock(ctx, 34283916);
                // Events run only once the cycle count has reached the scheduler's next event.
                // This check runs at entry and at the top of each loop pass (L10).
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34283916);
                }
                {
                    // Pushes eight words in a full-descending layout. R1 goes to the new R13, R2
                    // to R13+4, and so on up to R14 at R13+28. Both exits pop this same layout, so
                    // the two must stay in step.
                    uint rn = ctx.R13;
                    ctx.R13 = rn - 32;
                    Memory.Write32(rn - 32, ctx.R1); Memory.Write32(rn - 28, ctx.R2); Memory.Write32(rn - 24, ctx.R3); Memory.Write32(rn - 20, ctx.R4);
                    Memory.Write32(rn - 16, ctx.R5); Memory.Write32(rn - 12, ctx.R6); Memory.Write32(rn - 8, ctx.R7); Memory.Write32(rn - 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(rn - 32, 8, true);
                }
                uint nc1 = ctx.R0;
                uint nc2 = 0;
                uint nc0 = nc1 + nc2;
                // Adding zero can never carry or overflow. C and V therefore always end up false
                // here. For example, R0 = 5 gives 5 + 0 = 5, which is not below 5, and the XOR
                // terms are both 0.
                ctx.C = nc0 < nc1;
                ctx.V = (int)((nc1 ^ nc0) & (nc2 ^ nc0)) < 0;
                // R5 keeps the incoming R0 for the whole routine. Every later call gets its R0
                // reloaded from R5, because the calls return their results in R0.
                ctx.R5 = nc0;
                // mov32 r1,2
                ctx.R1 = 2;
                // addiu r2,r13,4
                ctx.R2 = ctx.R13 + 4;
                // R4 = 2 is kept for the call at L4. On the path that falls through to L4 after
                // the check at L2, R4 still holds this 2.
                uint nc3 = 2;
                ctx.N = (int)nc3 < 0;
                ctx.Z = nc3 == 0;
                ctx.R4 = nc3;
                // The return address in R14 is the resume value plus 1, so its bit 0 is set. The
                // pop at either exit turns that bit into CPSR bit 5.
                Scheduler.Cycles += CPUTiming.JumpCycles(34230580, true);
                ctx.R14 = 34283931;
                // Marks this call site as active while the callee runs. If unwinding starts inside
                // the callee, TryResumeAt with the same value decides whether execution goes on at
                // L0 here or this routine returns at once.
                Recomp.PushActiveCall(34283930);
                FUN_020A5134(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34283930))
                    return;
                // The second call uses R1 = 3 and points R2 at the stack slot at R13. The first
                // call pointed R2 at R13+4. L6, L7 and L12 read these two slots back.
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34283904, 3, true) + CPUTiming.FetchCycles(34283936, 2, true);
                uint nc4 = ctx.R5;
                uint nc5 = 0;
                uint nc6 = nc4 + nc5;
                ctx.C = nc6 < nc4;
                ctx.V = (int)((nc4 ^ nc6) & (nc5 ^ nc6)) < 0;
                ctx.R0 = nc6;
                uint nc7 = 3;
                ctx.N = (int)nc7 < 0;
                ctx.Z = nc7 == 0;
                ctx.R1 = nc7;
                // addu r2,r13,r0
                ctx.R2 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34230580, true);
                ctx.R14 = 34283941;
                Recomp.PushActiveCall(34283940);
                FUN_020A5134(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34283940))
                    return;
                // Calls FUN_020A51B0 with the handle and R1 = 3. The R0 it returns chooses the
                // path at L2.
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34283936, 4, true);
                // addu r0,r5,r0
                uint nc11 = ctx.R5;
                uint nc12 = 0;
                uint nc13 = nc11 + nc12;
                ctx.C = nc13 < nc11;
                ctx.V = (int)((nc11 ^ nc13) & (nc12 ^ nc13)) < 0;
                ctx.R0 = nc13;
                uint nc14 = 3;
                ctx.N = (int)nc14 < 0;
                ctx.Z = nc14 == 0;
                ctx.R1 = nc14;
                Scheduler.Cycles += CPUTiming.JumpCycles(34230704, true);
                ctx.R14 = 34283949;
                Recomp.PushActiveCall(34283948);
                FUN_020A51B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34283948))
                    return;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34283936, 2, true);
                // A nonzero R0 goes to L4 and the longer path. A zero R0 takes the short exit
                // below.
                ctx.Z = ctx.R0 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34283962, true);
                    goto L4;
                }
                // Also charges a word-read cost for loading the constant that is placed in R1
                // next.
                Scheduler.Cycles += CPUTiming.FetchCycles(34283936, 4, true) + CPUTiming.ReadWordCycles(34284052);
                ctx.R1 = 34647984;
                // addu r0,r5,r0
                uint nc15 = ctx.R5;
                uint nc16 = 0;
                uint nc17 = nc15 + nc16;
                ctx.N = (int)nc17 < 0;
                ctx.Z = nc17 == 0;
                ctx.C = nc17 < nc15;
                ctx.V = (int)((nc15 ^ nc17) & (nc16 ^ nc17)) < 0;
                ctx.R0 = nc17;
                // The R0 that FUN_020A5B64 returns is left in place through the pop at L3. It
                // becomes this routine's result on the short path.
                Scheduler.Cycles += CPUTiming.JumpCycles(34233188, true);
                ctx.R14 = 34283961;
                Recomp.PushActiveCall(34283960);
                FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34283960))
                    return;
                L3:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34283936, 1, true);
                // addiu r13,r13,32
                {
                    // The epilogue pops R1–R7 from the stack. R0 is not in the popped set, so the
                    // callee's R0 passes through unchanged to the caller.
                    uint rn = ctx.R13;
                    ctx.R1 = Memory.Read32((uint)(rn));
                    ctx.R2 = Memory.Read32((uint)(rn + 4));
                    ctx.R3 = Memory.Read32((uint)(rn + 8));
                    ctx.R4 = Memory.Read32((uint)(rn + 12));
                    ctx.R5 = Memory.Read32((uint)(rn + 16));
                    ctx.R6 = Memory.Read32((uint)(rn + 20));
                    ctx.R7 = Memory.Read32((uint)(rn + 24));
                    // This is the word saved from R14 at entry. It goes to rjump, not to a
                    // register, and chooses where control goes next.
                    uint rjump = Memory.Read32((uint)(rn + 28));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(rn, 8, false);
                    ctx.R13 = rn + 32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(rjump, (rjump & 1) != 0);
                    // A popped address equal to the caller's return address is a normal return.
                    // The only remaining work is to set the Thumb bit in CPSR.
                    if ((rjump & 0xFFFFFFFE) == unwindMask)
                        goto IndirectReturn;
                    // A popped address that equals one of the three internal labels that have
                    // matching cases continues inside this routine.
                    switch (rjump & 0xFFFFFFFE)
                    {
                        case 34283962: goto L4;
                        case 34284016: goto L10;
                        case 34284044: goto L14;
                    }
                    // Unsigned subtraction makes this a single range test. Any address below
                    // 34283918 wraps to a huge value, so only addresses from 34283918 up to
                    // 34283918 + 137 throw. These are addresses inside this routine that have no
                    // label case.
                    if ((rjump & 0xFFFFFFFE) - 34283918 < 138)
                        throw Recomp.JumpError("FUN_020B218C", 34283960, rjump);
                    // Any other address is dispatched through IndirectJump. TailJump is then given
                    // the R14 as it was before the jump, together with unwindMask, before the code
                    // falls to IndirectReturn.
                    uint rsave = ctx.R14;
                    Recomp.IndirectJump(ctx, rjump);
                    Recomp.TailJump(ctx, rsave, unwindMask);
                    IndirectReturn: ;
                    // Bit 5 (32) of CPSR is the Thumb state bit. It is rewritten from bit 0 of the
                    // popped return address.
                    ctx.WriteCPSR(ctx.CPSR & ~32u | ((rjump & 1) << 5), 0xFF);
                    return;
                }
                // Entered when the check at L2 found a nonzero R0, or from the pop switch.
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34283936, 3, true) + CPUTiming.FetchCycles(34283968, 1, true);
                // addu r0,r5,r0
                ctx.R0 = ctx.R5;
                // Moving R4 through an add of zero updates all four flags: N and Z follow R4,
                // while C and V are cleared.
                uint nc18 = ctx.R4;
                uint nc19 = 0;
                uint nc20 = nc18 + nc19;
                ctx.N = (int)nc20 < 0;
                ctx.Z = nc20 == 0;
                ctx.C = nc20 < nc18;
                ctx.V = (int)((nc18 ^ nc20) & (nc19 ^ nc20)) < 0;
                ctx.R1 = nc20;
                Scheduler.Cycles += CPUTiming.JumpCycles(34230704, true);
                ctx.R14 = 34283971;
                Recomp.PushActiveCall(34283970);
                FUN_020A51B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34283970))
                    return;
                L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(34283968, 5, true);
                // The result of FUN_020A51B0 is kept in R4. Both the R1 argument here and R2 at L6
                // use R4 + 1. For example, R4 = 7 gives 8 in both.
                ctx.R4 = ctx.R0;
                // addu r0,r5,r0
                ctx.R0 = ctx.R5;
                uint nc21 = ctx.R4;
                uint nc22 = 1;
                uint nc23 = nc21 + nc22;
                ctx.N = (int)nc23 < 0;
                ctx.Z = nc23 == 0;
                ctx.C = nc23 < nc21;
                ctx.V = (int)((nc21 ^ nc23) & (nc22 ^ nc23)) < 0;
                ctx.R1 = nc23;
                Scheduler.Cycles += CPUTiming.JumpCycles(34233920, true);
                ctx.R14 = 34283981;
                Recomp.PushActiveCall(34283980);
                FUN_020A5E40(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34283980))
                    return;
                L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34283968, 5, true);
                // Reads the slot at R13+4 that was passed to the first call as its R2.
                ctx.R1 = Word(ctx.R13 + 4);
                // addiu r2,r4,1
                ctx.R2 = ctx.R4 + 1;
                uint nc24 = ctx.R0;
                uint nc25 = 0;
                uint nc26 = nc24 + nc25;
                ctx.N = (int)nc26 < 0;
                ctx.Z = nc26 == 0;
                ctx.C = nc26 < nc24;
                ctx.V = (int)((nc24 ^ nc26) & (nc25 ^ nc26)) < 0;
                // The result of FUN_020A5E40 stays in R0 as the next call's first argument, and a
                // copy goes to R6. The copy is needed because FUN_0200E468 may change R0 before L7
                // uses the value again.
                ctx.R6 = nc26;
                Scheduler.Cycles += CPUTiming.JumpCycles(33612904, true);
                ctx.R14 = 34283991;
                Recomp.PushActiveCall(34283990);
                FUN_0200E468(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34283990))
                    return;
                L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(34283968, 4, true);
                // Reads the slot at R13 that was passed to the second call as its R2.
                ctx.R1 = Word(ctx.R13);
                // addu r0,r6,r0
                uint nc27 = ctx.R6;
                uint nc28 = 0;
                uint nc29 = nc27 + nc28;
                ctx.N = (int)nc29 < 0;
                ctx.Z = nc29 == 0;
                ctx.C = nc29 < nc27;
                ctx.V = (int)((nc27 ^ nc29) & (nc28 ^ nc29)) < 0;
                // R0 is set back to the FUN_020A5E40 result that was saved in R6.
                ctx.R0 = nc29;
                Scheduler.Cycles += CPUTiming.JumpCycles(33619688, true);
                ctx.R14 = 34283999;
                Recomp.PushActiveCall(34283998);
                FUN_0200FEE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34283998))
                    return;
                L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34283968, 1, true) + CPUTiming.FetchCycles(34284000, 4, true);
                // The result of FUN_0200FEE8 goes to R4. After the setup call below, R4 decides
                // whether the loop runs at all.
                ctx.R4 = ctx.R0;
                // addu r0,r5,r0
                uint nc30 = ctx.R5;
                uint nc31 = 0;
                uint nc32 = nc30 + nc31;
                ctx.C = nc32 < nc30;
                ctx.V = (int)((nc30 ^ nc32) & (nc31 ^ nc32)) < 0;
                ctx.R0 = nc32;
                uint nc33 = 0;
                ctx.N = (int)nc33 < 0;
                ctx.Z = nc33 == 0;
                // Calls FUN_020A4594 with the handle and R1 = 0. Its own R0 result is not read
                // afterwards.
                ctx.R1 = nc33;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227604, true);
                ctx.R14 = 34284009;
                Recomp.PushActiveCall(34284008);
                FUN_020A4594(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34284008))
                    return;
                L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(34284000, 4, true);
                // mov32 r7,-1
                ctx.R7 = 0;
                // The complement of 0 gives R7 = 0xFFFFFFFF, which is −1. R6 = R7 − 1 gives
                // 0xFFFFFFFE, which is −2. The loop passes these as arguments without reloading
                // them.
                ctx.R7 = ~ctx.R7;
                ctx.R6 = ctx.R7 - 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34284044, true);
                // Jumps to the test at L14 first, so the loop body runs only when R4 is nonzero.
                goto L14;
                // Loop head. It is reached from the test at L14 when R4 is nonzero, or from the
                // pop switch.
                L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(34284000, 5, true);
                // Checks for events on every pass, so a long loop still lets scheduled events run.
                Recomp.NoteBlock(ctx, 34284016);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34284016);
                }
                // addu r0,r5,r0
                ctx.R0 = ctx.R5;
                // addu r1,r4,r0
                ctx.R1 = ctx.R4;
                // Calls FUN_020A4458 with the handle, the current R4 and −1 from R7. R4 is the
                // value most recently returned by FUN_0200FEE8.
                uint nc34 = ctx.R7;
                uint nc35 = 0;
                uint nc36 = nc34 + nc35;
                ctx.N = (int)nc36 < 0;
                ctx.Z = nc36 == 0;
                ctx.C = nc36 < nc34;
                ctx.V = (int)((nc34 ^ nc36) & (nc35 ^ nc36)) < 0;
                ctx.R2 = nc36;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227288, true);
                ctx.R14 = 34284027;
                Recomp.PushActiveCall(34284026);
                FUN_020A4458(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34284026))
                    return;
                L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(34284000, 3, true) + CPUTiming.FetchCycles(34284032, 1, true);
                // addu r0,r5,r0
                ctx.R0 = ctx.R5;
                // Calls FUN_020A47A8 with the handle and −2 from R6.
                uint nc37 = ctx.R6;
                uint nc38 = 0;
                uint nc39 = nc37 + nc38;
                ctx.N = (int)nc39 < 0;
                ctx.Z = nc39 == 0;
                ctx.C = nc39 < nc37;
                ctx.V = (int)((nc37 ^ nc39) & (nc38 ^ nc39)) < 0;
                ctx.R1 = nc39;
                Scheduler.Cycles += CPUTiming.JumpCycles(34228136, true);
                ctx.R14 = 34284035;
                Recomp.PushActiveCall(34284034);
                FUN_020A47A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34284034))
                    return;
                L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(34284032, 4, true);
                // Reloads the slot at R13 and passes 0 in R0, where the call at L7 passed the
                // saved FUN_020A5E40 result.
                ctx.R1 = Word(ctx.R13);
                // addu r0,r0,r0
                uint nc40 = 0;
                ctx.N = (int)nc40 < 0;
                ctx.Z = nc40 == 0;
                ctx.R0 = nc40;
                Scheduler.Cycles += CPUTiming.JumpCycles(33619688, true);
                ctx.R14 = 34284043;
                Recomp.PushActiveCall(34284042);
                FUN_0200FEE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34284042))
                    return;
                L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(34284032, 1, true);
                // The new FUN_0200FEE8 result becomes R4, which the test at L14 uses next.
                ctx.R4 = ctx.R0;
                L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(34284032, 2, true);
                // Compares R4 with 0. Because x ≥ 0 always holds for unsigned x, C ends up true
                // and V false. Only Z is used, and it keeps the loop running while R4 is nonzero.
                uint nc41 = ctx.R4;
                uint nc42 = 0;
                uint nc43 = nc41 - nc42;
                ctx.Z = nc43 == 0;
                ctx.C = nc41 >= nc42;
                ctx.V = (int)((nc41 ^ nc42) & (nc41 ^ nc43)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34284016, true);
                    goto L10;
                }
                // This is the loop exit, and the result is 1 in R0. The pop below leaves R0
                // untouched.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34284032, 2, true);
                uint nc44 = 1;
                ctx.N = (int)nc44 < 0;
                ctx.Z = nc44 == 0;
                ctx.R0 = nc44;
                // addiu r13,r13,32
                {
                    // The pop works like the one at L3. Only the value passed to JumpError for an
                    // address out of range differs.
                    uint rn = ctx.R13;
                    ctx.R1 = Memory.Read32((uint)(rn));
                    ctx.R2 = Memory.Read32((uint)(rn + 4));
                    ctx.R3 = Memory.Read32((uint)(rn + 8));
                    ctx.R4 = Memory.Read32((uint)(rn + 12));
                    ctx.R5 = Memory.Read32((uint)(rn + 16));
                    ctx.R6 = Memory.Read32((uint)(rn + 20));
                    ctx.R7 = Memory.Read32((uint)(rn + 24));
                    uint rjump = Memory.Read32((uint)(rn + 28));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(rn, 8, false);
                    ctx.R13 = rn + 32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(rjump, (rjump & 1) != 0);
                    // A match with the caller's return address returns with the Thumb bit set. The
                    // three internal labels continue the routine. Any other address outside the
                    // range is dispatched indirectly.
                    if ((rjump & 0xFFFFFFFE) == unwindMask)
                        goto IndirectReturn;
                    switch (rjump & 0xFFFFFFFE)
                    {
                        case 34283962: goto L4;
                        case 34284016: goto L10;
                        case 34284044: goto L14;
                    }
                    if ((rjump & 0xFFFFFFFE) - 34283918 < 138)
                        throw Recomp.JumpError("FUN_020B218C", 34284050, rjump);
                    uint rsave = ctx.R14;
                    Recomp.IndirectJump(ctx, rjump);
                    Recomp.TailJump(ctx, rsave, unwindMask);
                    IndirectReturn: ;
                    ctx.WriteCPSR(ctx.CPSR & ~32u | ((rjump & 1) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
#pragma warning restore CS1591
