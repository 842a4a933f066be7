/*
 * Runs the ARM9 Thumb routine entered at 0x02038474 on the RecompContext registers and emulated
 * memory, and adds the cost of each fetch, literal load, branch and multi-word transfer to
 * Scheduler.Cycles. It saves R3-R7 and the link and reserves 0x108 bytes of locals, where it keeps
 * the incoming R0. It then chains helper calls and virtual calls on objects reached through
 * 0x0219c9ac and 0x0219c0d0, steered by a status block, flag bits at 0x0212919c and halfword
 * tables in code memory. Call sites double as resume labels, so a pending resume or an unwind can
 * enter or leave the body there. The epilogue returns R4 in R0.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;

#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable IDE0060 // Unused parameter
#pragma warning disable CA1822 // Mark members as static
#pragma warning disable CS8981 // lowercase type names for matching C names

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// The routine keeps every value it needs across calls in R4-R7 or in the local frame
        /// addressed from R13, because each callee is handed the same ctx. R0-R3 are loaded afresh
        /// before each call.
        /// </summary>
        public static void FUN_02038474(RecompContext ctx) {
            // NoteEntry runs before the resume check, so a resumed run is recorded as an entry to
            // 0x02038474 just as a fresh call is.
            NoteEntry(0x02038474);

            // r14 holds the caller's return address with bit 0 cleared, so the epilogue can tell a
            // plain return from a pop into another address. Bit 0 only marks Thumb state and would
            // spoil that comparison. It is captured before the resume dispatch, so a resumed run
            // compares against whatever ctx.R14 holds on re-entry.
            uint r14 = ctx.R14;
            r14 = r14 & 0xfffffffeU;
            // retLink stays 0 until an exit path assigns it, and _L_return uses only its bit 0.
            uint retLink = 0;

            // When a resume is pending, each TakePendingResume call tests one label address, and
            // the first that accepts jumps straight into the body. The jump skips the entry cycle
            // charge, the six pushes and both stack adjustments, so the body relies on ctx.R13 and
            // the saved frame still holding what the interrupted run left there. The labels are
            // listed in address order and include the point just after each call.
            if (HasPendingResume) {
                if (TakePendingResume(0x0203847e)) goto _L_0203847e;
                if (TakePendingResume(0x0203849a)) goto _L_0203849a;
                if (TakePendingResume(0x020384a2)) goto _L_020384a2;
                if (TakePendingResume(0x020384a6)) goto _L_020384a6;
                if (TakePendingResume(0x020384ae)) goto _L_020384ae;
                if (TakePendingResume(0x020384b8)) goto _L_020384b8;
                if (TakePendingResume(0x020384d2)) goto _L_020384d2;
                if (TakePendingResume(0x020384dc)) goto _L_020384dc;
                if (TakePendingResume(0x020384e8)) goto _L_020384e8;
                if (TakePendingResume(0x020384f4)) goto _L_020384f4;
                if (TakePendingResume(0x020384fc)) goto _L_020384fc;
                if (TakePendingResume(0x02038502)) goto _L_02038502;
                if (TakePendingResume(0x02038504)) goto _L_02038504;
                if (TakePendingResume(0x02038512)) goto _L_02038512;
                if (TakePendingResume(0x0203851e)) goto _L_0203851e;
                if (TakePendingResume(0x0203852a)) goto _L_0203852a;
                if (TakePendingResume(0x02038536)) goto _L_02038536;
                if (TakePendingResume(0x02038548)) goto _L_02038548;
                if (TakePendingResume(0x02038552)) goto _L_02038552;
                if (TakePendingResume(0x0203856c)) goto _L_0203856c;
                if (TakePendingResume(0x0203857c)) goto _L_0203857c;
                if (TakePendingResume(0x0203858c)) goto _L_0203858c;
                if (TakePendingResume(0x0203859a)) goto _L_0203859a;
                if (TakePendingResume(0x020385a4)) goto _L_020385a4;
                if (TakePendingResume(0x020385aa)) goto _L_020385aa;
                if (TakePendingResume(0x020385cc)) goto _L_020385cc;
                if (TakePendingResume(0x020385dc)) goto _L_020385dc;
                if (TakePendingResume(0x020385ea)) goto _L_020385ea;
                if (TakePendingResume(0x02038602)) goto _L_02038602;
                if (TakePendingResume(0x02038606)) goto _L_02038606;
                if (TakePendingResume(0x0203860e)) goto _L_0203860e;
                if (TakePendingResume(0x0203861a)) goto _L_0203861a;
                if (TakePendingResume(0x02038624)) goto _L_02038624;
                if (TakePendingResume(0x02038632)) goto _L_02038632;
                if (TakePendingResume(0x0203863e)) goto _L_0203863e;
                if (TakePendingResume(0x0203864a)) goto _L_0203864a;
                if (TakePendingResume(0x02038654)) goto _L_02038654;
                if (TakePendingResume(0x02038678)) goto _L_02038678;
                if (TakePendingResume(0x0203867a)) goto _L_0203867a;
                if (TakePendingResume(0x02038680)) goto _L_02038680;
                if (TakePendingResume(0x02038684)) goto _L_02038684;
                if (TakePendingResume(0x0203868a)) goto _L_0203868a;
                if (TakePendingResume(0x02038690)) goto _L_02038690;
                if (TakePendingResume(0x02038694)) goto _L_02038694;
                if (TakePendingResume(0x02038698)) goto _L_02038698;
                if (TakePendingResume(0x0203869c)) goto _L_0203869c;
                if (TakePendingResume(0x020386a0)) goto _L_020386a0;
                if (TakePendingResume(0x020386b0)) goto _L_020386b0;
                if (TakePendingResume(0x020386ba)) goto _L_020386ba;
                if (TakePendingResume(0x020386cc)) goto _L_020386cc;
                if (TakePendingResume(0x020386ce)) goto _L_020386ce;
                if (TakePendingResume(0x0203870e)) goto _L_0203870e;
                if (TakePendingResume(0x0203871e)) goto _L_0203871e;
                if (TakePendingResume(0x0203872c)) goto _L_0203872c;
                if (TakePendingResume(0x02038732)) goto _L_02038732;
                if (TakePendingResume(0x0203873c)) goto _L_0203873c;
                if (TakePendingResume(0x02038770)) goto _L_02038770;
                if (TakePendingResume(0x02038782)) goto _L_02038782;
                if (TakePendingResume(0x02038784)) goto _L_02038784;
                if (TakePendingResume(0x0203878c)) goto _L_0203878c;
                if (TakePendingResume(0x0203879e)) goto _L_0203879e;
                if (TakePendingResume(0x020387a0)) goto _L_020387a0;
                if (TakePendingResume(0x020387a8)) goto _L_020387a8;
                if (TakePendingResume(0x020387b4)) goto _L_020387b4;
                if (TakePendingResume(0x020387be)) goto _L_020387be;
                if (TakePendingResume(0x020387c4)) goto _L_020387c4;
                if (TakePendingResume(0x020387d0)) goto _L_020387d0;
                if (TakePendingResume(0x020387e4)) goto _L_020387e4;
                if (TakePendingResume(0x020387f0)) goto _L_020387f0;
                if (TakePendingResume(0x020387fa)) goto _L_020387fa;
                if (TakePendingResume(0x02038802)) goto _L_02038802;
                if (TakePendingResume(0x0203880e)) goto _L_0203880e;
                if (TakePendingResume(0x0203881a)) goto _L_0203881a;
                if (TakePendingResume(0x02038826)) goto _L_02038826;
                if (TakePendingResume(0x0203882e)) goto _L_0203882e;
                if (TakePendingResume(0x02038834)) goto _L_02038834;
                if (TakePendingResume(0x0203883a)) goto _L_0203883a;
                if (TakePendingResume(0x02038840)) goto _L_02038840;
                if (TakePendingResume(0x02038842)) goto _L_02038842;
                if (TakePendingResume(0x0203884a)) goto _L_0203884a;
                if (TakePendingResume(0x0203885c)) goto _L_0203885c;
                if (TakePendingResume(0x02038860)) goto _L_02038860;
                if (TakePendingResume(0x02038864)) goto _L_02038864;
                if (TakePendingResume(0x02038866)) goto _L_02038866;
                if (TakePendingResume(0x02038870)) goto _L_02038870;
                if (TakePendingResume(0x0203887c)) goto _L_0203887c;
                if (TakePendingResume(0x0203889a)) goto _L_0203889a;
                if (TakePendingResume(0x0203889c)) goto _L_0203889c;
                if (TakePendingResume(0x020388a6)) goto _L_020388a6;
                if (TakePendingResume(0x020388ac)) goto _L_020388ac;
                if (TakePendingResume(0x020388b4)) goto _L_020388b4;
                if (TakePendingResume(0x020388b6)) goto _L_020388b6;
                if (TakePendingResume(0x020388d4)) goto _L_020388d4;
                if (TakePendingResume(0x020388dc)) goto _L_020388dc;
                if (TakePendingResume(0x020388f0)) goto _L_020388f0;
                if (TakePendingResume(0x02038902)) goto _L_02038902;
                if (TakePendingResume(0x0203890c)) goto _L_0203890c;
                if (TakePendingResume(0x0203891e)) goto _L_0203891e;
                if (TakePendingResume(0x0203892a)) goto _L_0203892a;
                if (TakePendingResume(0x02038938)) goto _L_02038938;
                if (TakePendingResume(0x0203895e)) goto _L_0203895e;
                if (TakePendingResume(0x02038972)) goto _L_02038972;
                if (TakePendingResume(0x02038976)) goto _L_02038976;
                if (TakePendingResume(0x02038990)) goto _L_02038990;
                if (TakePendingResume(0x0203899e)) goto _L_0203899e;
                if (TakePendingResume(0x020389a4)) goto _L_020389a4;
                if (TakePendingResume(0x020389ae)) goto _L_020389ae;
            }

            // Charges the fetch of the first block, records the block, and lets pending scheduler
            // events run once Cycles reaches NextEvent. Each FetchCycles call in this method takes
            // a 32-byte-aligned address and an instruction count. A block that crosses an aligned
            // boundary is therefore charged as two calls added together, as at the next resume
            // label.
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038460u, 5, true );
            NoteBlock(ctx, 0x02038474);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x02038474);

            // The frame lies six words below the incoming stack pointer: R3 at frame, then R4 to
            // R7, then the return address at frame+0x14. The epilogue reads them back from the
            // same offsets after it releases the 0x108-byte local area.
            uint sp = ctx.R13;
            uint frame = sp - 0x18;

            Write32(frame, ctx.R3);
            Write32(frame + 0x4, ctx.R4);
            Write32(frame + 0x8, ctx.R5);
            Write32(frame + 0xc, ctx.R6);
            Write32(frame + 0x10, ctx.R7);
            Write32(frame + 0x14, ctx.R14);

            // The six stores are charged as one burst: SequentialSaving for their base and count
            // is taken off Cycles. Each later multi-word load or store gets the same correction.
            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving( frame, 6, true );

            // Two steps: first the six pushed words, then 0x108 bytes of locals. Every local below
            // is addressed from the lowered R13, and the epilogue adds 0x108 and then 0x18 back in
            // reverse order.
            ctx.R13 = sp - 0x18;
            ctx.R13 = ctx.R13 - 0x108;

            // Adding zero copies the argument into R4 and sets N and Z from it, while C and V end
            // clear, as a flag-setting move does. The same add-zero pattern recurs below for plain
            // register copies, so ctx flags stay in step with the guest even where no branch reads
            // them.
            uint lhs1 = ctx.R0;
            uint rhs1 = 0u;
            uint res1 = lhs1 + rhs1;

            ctx.N = (int)res1 < 0;
            ctx.Z = res1 == 0;
            ctx.C = res1 < lhs1;
            ctx.V = (int)((lhs1 ^ res1) & (rhs1 ^ res1)) < 0;

            ctx.R4 = res1;

            // Direct calls all follow one pattern. The branch is charged, R14 gets the return
            // label's address with bit 0 set (0x0203847e gives 0x0203847f), the call site is
            // registered with PushActiveCall, the callee runs, the call site is unregistered, and
            // then the unwind check runs.
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020a532cu, true );

            ctx.R14 = 0x0203847fu;
            PushActiveCall(0x0203847e);

            Funcs.FUN_020A532C(ctx);

            PopActiveCall();

            // If an unwind is in progress when the callee comes back, TryResumeAt decides whether
            // it stops at this call's return label. If it does not, the method returns at once,
            // skipping the epilogue. Each later call site repeats this check with its own label.
            if (IsUnwinding && !TryResumeAt(0x0203847e)) return;

            _L_0203847e:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038460u, 1, true ) + FetchCycles( 0x02038480u, 8, true );

            // The callee's result goes to sp+0x34 and sp+0x2c and the incoming argument to sp+0x38
            // and sp+0x30, so sp+0x2c..0x38 holds the pair twice. sp+0x30 is what both exits pass
            // to FUN_020A4490, and sp+0x2c is the address given to FUN_02032D04 at each of its
            // calls.
            Write32(ctx.R13 + 0x34, ctx.R0);
            Write32(ctx.R13 + 0x2c, ctx.R0);

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038750u );

            // Literal-pool values appear as constants, and ReadWordCycles charges the load from
            // the pool address. The word at 0x0219c0d0 is a pointer. Its field at +0xc becomes R4,
            // which stays unchanged until it is the first argument of FUN_02031160, FUN_02031064
            // and FUN_02031B20.
            ctx.R0 = 0x0219c0d0u;

            Write32(ctx.R13 + 0x38, ctx.R4);

            ctx.R0 = Word(ctx.R0);

            Write32(ctx.R13 + 0x30, ctx.R4);

            ctx.R4 = Word(ctx.R0 + 0xc);

            uint lhs2 = ctx.R4;
            uint rhs2 = 0u;
            uint res2 = lhs2 - rhs2;

            ctx.Z = res2 == 0;
            ctx.C = lhs2 >= rhs2;
            ctx.V = (int)((lhs2 ^ rhs2) & (lhs2 ^ res2)) < 0;

            // A null R4 goes straight to the exit at 0x0203849a. Otherwise the word 0x75 << 6 =
            // 0x1d40 bytes into that object decides: a nonzero word continues at 0x020384a6 and a
            // zero word also falls into the exit.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203849au, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038480u, 5, true );

                ctx.R0 = 0x75u;
                ctx.R0 = ctx.R0 << 0x6;
                ctx.R0 = Word(ctx.R4 + ctx.R0);

                uint lhs3 = ctx.R0;
                uint rhs3 = 0u;
                uint res3 = lhs3 - rhs3;

                ctx.Z = res3 == 0;
                ctx.C = lhs3 >= rhs3;
                ctx.V = (int)((lhs3 ^ rhs3) & (lhs3 ^ res3)) < 0;

                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020384a6u, true );

                    goto _L_020384a6;
                }
            }

            // Shared exit, reached from the checks above and from two later branches taken when R5
            // is nonzero. It calls FUN_020A4490 with the saved argument and 0, then returns with
            // R4 = 1. It notes its block and polls events because jumps from elsewhere land here.
            _L_0203849a:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038480u, 3, true ) + FetchCycles( 0x020384a0u, 1, true );
            NoteBlock(ctx, 0x0203849a);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x0203849a);

            // R0 was overwritten since entry, so the argument is reloaded from its saved slot.
            ctx.R0 = Word(ctx.R13 + 0x30);

            uint imm1 = 0;
            ctx.N = (int)imm1 < 0;
            ctx.Z = imm1 == 0;
            ctx.R1 = imm1;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020a4490u, true );

            ctx.R14 = 0x020384a3u;
            PushActiveCall(0x020384a2);

            Funcs.FUN_020A4490(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020384a2)) return;

            _L_020384a2:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020384a0u, 2, true );

            // R4 is the value the epilogue moves into R0, so this exit returns 1.
            ctx.R4 = 1;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020389aeu, true );

            goto _L_020389ae;

            // Main path. R5 starts at 0 and becomes 1 only on the branch where the second call
            // through slot +0x20 below returns zero. FUN_020281F0's result is kept at sp+0x8 for
            // three later uses: a stack argument to FUN_020389F4, the guard and R0 for
            // FUN_02038B10, and R1 for FUN_020BE0C8.
            _L_020384a6:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020384a0u, 4, true );

            ctx.R0 = 0;

            uint imm2 = 0;

            ctx.N = (int)imm2 < 0;
            ctx.Z = imm2 == 0;
            ctx.R5 = imm2;

            // The second JumpCycles argument tells it whether the target runs in Thumb state. The
            // indirect calls below derive it from bit 0 of the target. It is false for
            // FUN_020281F0, FUN_02029164, FUN_02031160, FUN_02031064, FUN_02031B20, FUN_020290C0
            // and FUN_02030C2C.
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020281f0u, false );

            ctx.R14 = 0x020384afu;
            PushActiveCall(0x020384ae);

            Funcs.FUN_020281F0(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020384ae)) return;

            _L_020384ae:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020384a0u, 5, true );

            Write32(ctx.R13 + 0x8, ctx.R0);

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            // Indirect call through the object at 0x0219c9ac. Its first word points to a table of
            // code addresses, and the entry at +0x20 is called with R0 still holding the object.
            // LookupFunc maps the address to a method. Unlike direct calls, these calls are not
            // bracketed by PushActiveCall and PopActiveCall, but they still get the unwind check.
            ctx.R0 = 0x0219c9acu;
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 0x20);

            uint target1 = ctx.R1;

            ctx.R14 = 0x020384b9u;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( target1, (target1 & 0x1) != 0 );
            ctx.R14 = 0x020384b9u;

            LookupFunc(target1).Invoke(ctx);

            if (IsUnwinding && !TryResumeAt(0x020384b8)) return;

            _L_020384b8:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020384a0u, 2, true );

            uint test1 = ctx.R0;
            ctx.Z = test1 == 0;

            // A zero result skips the FUN_020389F4, FUN_02029164, FUN_02031160 and FUN_02032B68
            // sequence and goes to 0x02038504 with R5 still 0.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038504u, true );

                goto _L_02038504;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020384a0u, 2, true ) + FetchCycles( 0x020384c0u, 9, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038758u );

            // Arguments for FUN_020389F4: R0 = sp+0x84, R1 = 0x0219c9ac + 0x44, R2 = the word at
            // 0x020fb0d4 + 0x48, R3 = R5 = 0, and the saved FUN_020281F0 result as the fifth
            // argument at [sp]. R4 overwrites that same word at 0x020fb0d4 + 0x48 at 0x02038972.
            ctx.R2 = 0x020fb0d4u;
            ctx.R0 = Word(ctx.R13 + 0x8);

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R1 = 0x0219c9acu;
            ctx.R6 = ctx.R13 + 0x84;

            Write32(ctx.R13, ctx.R0);

            ctx.R2 = Word(ctx.R2 + 0x48);
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R1 + 0x44;

            uint lhs4 = ctx.R5;
            uint rhs4 = 0u;
            uint res4 = lhs4 + rhs4;

            ctx.N = (int)res4 < 0;
            ctx.Z = res4 == 0;
            ctx.C = res4 < lhs4;
            ctx.V = (int)((lhs4 ^ res4) & (rhs4 ^ res4)) < 0;

            ctx.R3 = res4;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020389f4u, true );

            ctx.R14 = 0x020384d3u;
            PushActiveCall(0x020384d2);

            Funcs.FUN_020389F4(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020384d2)) return;

            _L_020384d2:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020384c0u, 5, true );

            // R5 is reused to hold the address sp+0x3c, a local block that FUN_02029164 receives
            // together with sp+0x84, the area given to FUN_020389F4. sp+0x3c then goes as R1 to
            // FUN_02031160 and FUN_02032B68.
            ctx.R5 = ctx.R13 + 0x3c;
            ctx.R0 = ctx.R5;

            uint lhs5 = ctx.R6;
            uint rhs5 = 0u;
            uint res5 = lhs5 + rhs5;

            ctx.N = (int)res5 < 0;
            ctx.Z = res5 == 0;
            ctx.C = res5 < lhs5;
            ctx.V = (int)((lhs5 ^ res5) & (rhs5 ^ res5)) < 0;

            ctx.R1 = res5;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02029164u, false );

            ctx.R14 = 0x020384ddu;
            PushActiveCall(0x020384dc);

            Funcs.FUN_02029164(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020384dc)) return;

            _L_020384dc:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020384c0u, 2, true ) + FetchCycles( 0x020384e0u, 4, true );

            ctx.R2 = 2;
            ctx.R0 = ctx.R4;

            uint lhs6 = ctx.R5;
            uint rhs6 = 0u;
            uint res6 = lhs6 + rhs6;

            ctx.V = (int)((lhs6 ^ res6) & (rhs6 ^ res6)) < 0;

            ctx.R1 = res6;

            // LSL #10 of 2 gives R2 = 0x800. The carry is the last bit shifted out, bit 32 - 10 =
            // 22 of the old R2, hence the 0x400000 mask. V comes from the add-zero copy above and
            // the shift leaves it alone.
            uint shifted1 = ctx.R2 << 0xa;

            ctx.N = (int)shifted1 < 0;
            ctx.Z = shifted1 == 0;
            ctx.C = (ctx.R2 & 0x400000) != 0;

            ctx.R2 = shifted1;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02031160u, false );

            ctx.R14 = 0x020384e9u;
            PushActiveCall(0x020384e8);

            Funcs.FUN_02031160(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020384e8)) return;

            _L_020384e8:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020384e0u, 6, true );

            // FUN_02031160's result becomes the third argument of FUN_02032B68. Its first two
            // arguments are 0x0219c9ac + 0x44 and sp+0x3c.
            ctx.R2 = ctx.R0;

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R0 = 0x0219c9acu;
            ctx.R1 = ctx.R5;

            uint lhs7 = ctx.R0;
            uint rhs7 = 0x44;
            uint res7 = lhs7 + rhs7;

            ctx.N = (int)res7 < 0;
            ctx.Z = res7 == 0;
            ctx.C = res7 < lhs7;
            ctx.V = (int)((lhs7 ^ res7) & (rhs7 ^ res7)) < 0;

            ctx.R0 = res7;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02032b68u, true );

            ctx.R14 = 0x020384f5u;
            PushActiveCall(0x020384f4);

            Funcs.FUN_02032B68(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020384f4)) return;

            _L_020384f4:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020384e0u, 4, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R0 = 0x0219c9acu;
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 0x20);

            // Second call through slot +0x20 of the same object. A nonzero result ends the routine
            // through 0x020389a4, which calls FUN_020A4490 with 1. A zero result sets R5 to 1 and
            // falls into 0x02038504.
            uint target2 = ctx.R1;

            ctx.R14 = 0x020384fdu;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( target2, (target2 & 0x1) != 0 );
            ctx.R14 = 0x020384fdu;

            LookupFunc(target2).Invoke(ctx);

            if (IsUnwinding && !TryResumeAt(0x020384fc)) return;

            _L_020384fc:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020384e0u, 2, true );

            uint lhs8 = ctx.R0;
            uint rhs8 = 0u;
            uint res8 = lhs8 - rhs8;

            ctx.Z = res8 == 0;
            ctx.C = lhs8 >= rhs8;
            ctx.V = (int)((lhs8 ^ rhs8) & (lhs8 ^ res8)) < 0;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038502u, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038500u, 1, true );
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020389a4u, true );

                goto _L_020389a4;
            }

            _L_02038502:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038500u, 1, true );

            ctx.R5 = 1;

            // Both outcomes of the first slot +0x20 call join here. R5 is 0 if that call returned
            // zero and 1 if the second call returned zero. FUN_02029164 gets sp+0x3c together with
            // 0x0219c9ac + 0x74, that is, 0x44 + 0x30.
            _L_02038504:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038500u, 7, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R1 = 0x0219c9acu;
            ctx.R6 = ctx.R13 + 0x3c;
            ctx.R1 = ctx.R1 + 0x44;
            ctx.R0 = ctx.R6;

            uint lhs9 = ctx.R1;
            uint rhs9 = 0x30;
            uint res9 = lhs9 + rhs9;

            ctx.N = (int)res9 < 0;
            ctx.Z = res9 == 0;
            ctx.C = res9 < lhs9;
            ctx.V = (int)((lhs9 ^ res9) & (rhs9 ^ res9)) < 0;

            ctx.R1 = res9;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02029164u, false );

            ctx.R14 = 0x02038513u;
            PushActiveCall(0x02038512);

            Funcs.FUN_02029164(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x02038512)) return;

            _L_02038512:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038500u, 6, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x0203875cu );

            // FUN_02031064 gets R4, sp+0x3c, 0xb33 and sp+0x20. The status block is then read
            // around sp+0x1c, and its halfword at offset 4 is the word whose address went in R3.
            // The same constant 0xb33 is later the signed threshold for FUN_0200DFC0's result.
            ctx.R2 = 0xb33u;
            ctx.R0 = ctx.R4;

            uint lhs10 = ctx.R6;
            uint rhs10 = 0u;
            uint res10 = lhs10 + rhs10;

            ctx.N = (int)res10 < 0;
            ctx.Z = res10 == 0;
            ctx.C = res10 < lhs10;
            ctx.V = (int)((lhs10 ^ res10) & (rhs10 ^ res10)) < 0;

            ctx.R1 = res10;
            ctx.R3 = ctx.R13 + 0x20;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02031064u, false );

            ctx.R14 = 0x0203851fu;
            PushActiveCall(0x0203851e);

            Funcs.FUN_02031064(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x0203851e)) return;

            _L_0203851e:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038500u, 1, true ) + FetchCycles( 0x02038520u, 4, true );

            // The halfword at sp+0x20 picks the path: 0x8040 continues at 0x0203852a, and any
            // other value goes to 0x0203889c.
            ctx.R6 = ctx.R13 + 0x1c;
            ctx.R1 = Halfword(ctx.R6 + 4);

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038760u );

            ctx.R0 = 0x8040;

            uint diff1 = ctx.R1 - ctx.R0;

            ctx.Z = diff1 == 0;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203852au, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038520u, 1, true );
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203889cu, true );

                goto _L_0203889c;
            }

            _L_0203852a:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038520u, 6, true );

            // FUN_02031B20 gets R4, the byte at sp+0x23 (offset 7 from sp+0x1c), sp+0x1c and
            // sp+0x24. Afterwards the byte at sp+0x1c and the sign of the word at sp+0x24 choose
            // R4.
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R6 + 7);

            uint lhs11 = ctx.R4;
            uint rhs11 = 0u;
            uint res11 = lhs11 + rhs11;

            ctx.N = (int)res11 < 0;
            ctx.Z = res11 == 0;
            ctx.C = res11 < lhs11;
            ctx.V = (int)((lhs11 ^ res11) & (rhs11 ^ res11)) < 0;

            ctx.R0 = res11;
            ctx.R2 = ctx.R13 + 0x1c;
            ctx.R3 = ctx.R13 + 0x24;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02031b20u, false );

            ctx.R14 = 0x02038537u;
            PushActiveCall(0x02038536);

            Funcs.FUN_02031B20(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x02038536)) return;

            _L_02038536:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038520u, 3, true );

            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R6);

            uint diff2 = ctx.R0 - 1;

            ctx.Z = diff2 == 0;

            // R4 gets a code from two tests. A byte of 1 at sp+0x1c gives 3 if [sp+0x24] is
            // negative and 1 otherwise; any other byte gives 2 if negative and 0 otherwise. For
            // example, byte 1 with [sp+0x24] = -8 leaves R4 = 3, and byte 0 with +8 leaves R4 = 0.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038548u, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038520u, 2, true ) + FetchCycles( 0x02038540u, 2, true );

                ctx.R0 = Word(ctx.R13 + 0x24);
                ctx.R4 = 3;

                uint lhs12 = ctx.R0;
                uint rhs12 = 0u;
                uint res12 = lhs12 - rhs12;

                ctx.N = (int)res12 < 0;
                ctx.V = (int)((lhs12 ^ rhs12) & (lhs12 ^ res12)) < 0;

                // Subtracting 0 leaves V clear, so N != V is just a signed test for a negative
                // word.
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038552u, true );

                    goto _L_02038552;
                }

                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038540u, 2, true );

                ctx.R4 = 1;

                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038552u, true );

                goto _L_02038552;
            }

            _L_02038548:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038540u, 4, true );

            ctx.R0 = Word(ctx.R13 + 0x24);
            ctx.R4 = 2;

            uint lhs13 = ctx.R0;
            uint rhs13 = 0u;
            uint res13 = lhs13 - rhs13;

            ctx.N = (int)res13 < 0;
            ctx.V = (int)((lhs13 ^ rhs13) & (lhs13 ^ res13)) < 0;

            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038552u, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038540u, 1, true );
                ctx.R4 = 0;
            }

            // R6 starts at 0xffffffff and R7 copies the code in R4. The halfword at 0x0212919c is
            // tested for bits 0x20, 0x10, 0x40 and 0x80 in that order, and the first set bit
            // replaces both R7 and R6 with 1, 3, 2 or 0. For example, 0x30 gives 1, because 0x20
            // is tested before 0x10. If no bit is set, R7 keeps the code and R6 stays -1.
            _L_02038552:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038540u, 7, true ) + FetchCycles( 0x02038560u, 3, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038764u );

            ctx.R0 = 0x0212919cu;
            ctx.R6 = 0;

            ctx.R0 = Halfword(ctx.R0);

            ctx.R1 = 0x20;

            uint lhs14 = ctx.R4;
            uint rhs14 = 0u;
            uint res14 = lhs14 + rhs14;

            ctx.V = (int)((lhs14 ^ res14) & (rhs14 ^ res14)) < 0;

            ctx.R7 = res14;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 0x10;
            ctx.R6 = ~ctx.R6;

            // The masked value is shifted left and then right by 16, which zero-extends it to 16
            // bits. With a mask below 0x100 the value is unchanged, and Z records whether the bit
            // was set. C takes bit 15 of the left-shifted value, the last bit a right shift by 16
            // pushes out.
            uint shifted2 = ctx.R1 >> 0x10;

            ctx.Z = shifted2 == 0;
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = shifted2;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203856cu, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038560u, 3, true );

                ctx.R7 = 1;
                ctx.R6 = 1;

                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203859au, true );

                goto _L_0203859a;
            }

            _L_0203856c:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038560u, 5, true );

            ctx.R1 = 0x10;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 0x10;

            uint shifted3 = ctx.R1 >> 0x10;

            ctx.Z = shifted3 == 0;
            ctx.C = (ctx.R1 & 0x8000) != 0;

            ctx.R1 = shifted3;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203857cu, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038560u, 3, true );

                ctx.R7 = 3;
                ctx.R6 = 3;

                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203859au, true );

                goto _L_0203859a;
            }

            _L_0203857c:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038560u, 2, true ) + FetchCycles( 0x02038580u, 3, true );

            ctx.R1 = 0x40;

            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 0x10;

            uint shifted4 = ctx.R1 >> 0x10;

            ctx.Z = shifted4 == 0;
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = shifted4;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203858cu, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038580u, 3, true );

                ctx.R7 = 2;
                ctx.R6 = 2;

                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203859au, true );

                goto _L_0203859a;
            }

            _L_0203858c:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038580u, 5, true );

            ctx.R1 = 0x80;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 0x10;

            uint shifted5 = ctx.R0 >> 0x10;

            ctx.Z = shifted5 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = shifted5;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203859au, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038580u, 2, true );

                ctx.R7 = 0;
                ctx.R6 = 0;
            }

            // FUN_02032D04 is asked about sp+0x2c with R1 = 0, and R5 becomes 1 only if it returns
            // exactly 1. From here on R5 decides whether FUN_02032ADC and the FUN_02032B14 call at
            // 0x020385ea run.
            _L_0203859a:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038580u, 3, true ) + FetchCycles( 0x020385a0u, 2, true );

            ctx.R0 = ctx.R13 + 0x2c;
            ctx.R1 = 0;

            uint imm3 = 0;
            ctx.N = (int)imm3 < 0;
            ctx.Z = imm3 == 0;
            ctx.R5 = imm3;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02032d04u, true );

            ctx.R14 = 0x020385a5u;
            PushActiveCall(0x020385a4);

            Funcs.FUN_02032D04(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020385a4)) return;

            _L_020385a4:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020385a0u, 2, true );

            uint diff3 = ctx.R0 - 1;
            ctx.Z = diff3 == 0;

            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020385aau, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020385a0u, 1, true );
                ctx.R5 = 1;
            }

            // Three locals start at zero. sp+0xc and sp+0x10 later receive the amount taken from
            // or added to the block at sp+0x3c, and sp+0x14 becomes 1 once R4 passes the table
            // dispatch. The loop over records reads all three again.
            _L_020385aa:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020385a0u, 7, true );

            ctx.R0 = 0;
            Write32(ctx.R13 + 0xc, ctx.R0);
            ctx.R0 = 0;
            Write32(ctx.R13 + 0x10, ctx.R0);
            Write32(ctx.R13 + 0x14, ctx.R0);

            uint lhs15 = ctx.R4;
            uint rhs15 = 3u;
            uint res15 = lhs15 - rhs15;

            ctx.Z = res15 == 0;
            ctx.C = lhs15 >= rhs15;

            // Codes above 3 go straight to 0x02038624, since carry set with Z clear is an unsigned
            // greater-than. For 0..3 the code indexes a halfword table in code memory at
            // 0x020385c4 + 2 * R4. Each entry is sign-extended and added to 0x020385c6.
            if (ctx.C && !ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038624u, true );

                goto _L_02038624;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020385a0u, 4, true ) + FetchCycles( 0x020385c0u, 2, true );

            ctx.R0 = ctx.R4 + ctx.R4;
            ctx.R0 = ctx.R0 + 0x020385beu;
            ctx.R0 = Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 0x10;
            ctx.R0 = (uint)((int)ctx.R0 >> 0x10);

            uint target3 = 0x020385c6u + ctx.R0;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( target3, true );

            // 0x020385cc is the only destination accepted here. A code whose table entry sums to
            // any other address throws SwitchError, which names this routine and the branch
            // address 0x020385c2.
            if ((target3 & 0xfffffffeU) != 0x020385ccu) throw SwitchError("FUN_02038474", 0x020385c2u, target3);

            // sp+0x14 is set to 1 here. If R7 still equals R4, FUN_02032D04 is asked about sp+0x2c
            // with [sp+0xc], which is still 0. A negative answer skips to 0x02038606; otherwise
            // FUN_02032B14 gets 0x0219c9ac + 0x44, R1 = 0 and R2 = 0.
            _L_020385cc:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020385c0u, 4, true );

            ctx.R0 = 1;
            Write32(ctx.R13 + 0x14, ctx.R0);

            uint lhs16 = ctx.R7;
            uint rhs16 = ctx.R4;
            uint res16 = lhs16 - rhs16;

            ctx.N = (int)res16 < 0;
            ctx.Z = res16 == 0;
            ctx.C = lhs16 >= rhs16;
            ctx.V = (int)((lhs16 ^ rhs16) & (lhs16 ^ res16)) < 0;

            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020385eau, true );

                goto _L_020385ea;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020385c0u, 4, true );

            ctx.R1 = Word(ctx.R13 + 0xc);
            ctx.R0 = ctx.R13 + 0x2c;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02032d04u, true );

            ctx.R14 = 0x020385ddu;
            PushActiveCall(0x020385dc);

            Funcs.FUN_02032D04(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020385dc)) return;

            _L_020385dc:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020385c0u, 2, true );

            uint lhs17 = ctx.R0;
            uint rhs17 = 0u;
            uint res17 = lhs17 - rhs17;

            ctx.N = (int)res17 < 0;
            ctx.V = (int)((lhs17 ^ rhs17) & (lhs17 ^ res17)) < 0;

            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038606u, true );

                goto _L_02038606;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020385e0u, 5, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R0 = 0x0219c9acu;
            ctx.R1 = Word(ctx.R13 + 0xc);
            ctx.R0 = ctx.R0 + 0x44;

            uint lhs18 = ctx.R1;
            uint rhs18 = 0u;
            uint res18 = lhs18 + rhs18;

            ctx.N = (int)res18 < 0;
            ctx.Z = res18 == 0;
            ctx.C = res18 < lhs18;
            ctx.V = (int)((lhs18 ^ res18) & (rhs18 ^ res18)) < 0;

            ctx.R2 = res18;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038602u, true );

            goto _L_02038602;

            // When R7 differs from R4, the signed word at sp+0x24 is divided by 4, rounding toward
            // zero. Adding 3 first, only for negative values, does the rounding. For -5: -5 >> 1 =
            // -3, whose top two bits shifted down by 30 give 3; then -5 + 3 = -2, and -2 >> 2 =
            // -1. For +5 the correction is 0, and 5 >> 2 = 1.
            _L_020385ea:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020385e0u, 8, true );

            ctx.R0 = Word(ctx.R13 + 0x24);
            ctx.R1 = (uint)((int)ctx.R0 >> 1);
            ctx.R1 = ctx.R1 >> 30;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = (uint)((int)ctx.R1 >> 2);

            Write32(ctx.R13 + 0x24, ctx.R0);

            uint test2 = ctx.R5;
            ctx.Z = test2 == 0;

            // When R5 is set, FUN_02032B14 is skipped. Otherwise it gets 0x0219c9ac + 0x44, R1 =
            // [sp+0x14] (now 1) and R2 = [sp+0xc] (still 0).
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038606u, true );

                goto _L_02038606;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020385e0u, 3, true ) + FetchCycles( 0x02038600u, 1, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R0 = 0x0219c9acu;
            ctx.R1 = Word(ctx.R13 + 0x14);
            ctx.R2 = Word(ctx.R13 + 0xc);

            uint lhs19 = ctx.R0;
            uint rhs19 = 0x44;
            uint res19 = lhs19 + rhs19;

            ctx.N = (int)res19 < 0;
            ctx.Z = res19 == 0;
            ctx.C = res19 < lhs19;
            ctx.V = (int)((lhs19 ^ res19) & (rhs19 ^ res19)) < 0;

            ctx.R0 = res19;

            // Both branches that call FUN_02032B14 meet here with R0-R2 already loaded.
            _L_02038602:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038600u, 2, true );

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02032b14u, true );

            ctx.R14 = 0x02038607u;
            PushActiveCall(0x02038606);

            Funcs.FUN_02032B14(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x02038606)) return;

            // The code now picks which word of the block at sp+0x3c absorbs [sp+0x24]. For R4 = 2
            // or 0, the value is added to the word at sp+0x44 and kept at sp+0x10; any other R4
            // subtracts it from the word at sp+0x3c and keeps it at sp+0xc. For example, R4 = 1,
            // [sp+0x24] = 6 and [sp+0x3c] = 100 leave 94 there and 6 at sp+0xc.
            _L_02038606:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038600u, 2, true );

            uint diff4 = ctx.R4 - 2;
            ctx.Z = diff4 == 0;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203860eu, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038600u, 2, true );

                uint test3 = ctx.R4;
                ctx.Z = test3 == 0;

                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203861au, true );

                    goto _L_0203861a;
                }
            }

            _L_0203860e:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038600u, 6, true );

            ctx.R0 = Word(ctx.R13 + 0x24);
            ctx.R1 = Word(ctx.R13 + 0x44);

            Write32(ctx.R13 + 0x10, ctx.R0);

            ctx.R0 = ctx.R1 + ctx.R0;

            Write32(ctx.R13 + 0x44, ctx.R0);

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038624u, true );

            goto _L_02038624;

            _L_0203861a:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038600u, 3, true ) + FetchCycles( 0x02038620u, 2, true );

            ctx.R0 = Word(ctx.R13 + 0x24);
            ctx.R1 = Word(ctx.R13 + 0x3c);

            Write32(ctx.R13 + 0xc, ctx.R0);

            ctx.R0 = ctx.R1 - ctx.R0;

            Write32(ctx.R13 + 0x3c, ctx.R0);

            // Unless R5 is set, FUN_02032ADC gets 0x0219c9ac + 0x44 and the final code in R7.
            _L_02038624:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038620u, 2, true );

            uint test4 = ctx.R5;
            ctx.Z = test4 == 0;

            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038632u, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038620u, 5, true );

                NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

                ctx.R0 = 0x0219c9acu;
                ctx.R1 = ctx.R7;

                uint lhs20 = ctx.R0;
                uint rhs20 = 0x44;
                uint res20 = lhs20 + rhs20;

                ctx.N = (int)res20 < 0;
                ctx.Z = res20 == 0;
                ctx.C = res20 < lhs20;
                ctx.V = (int)((lhs20 ^ res20) & (rhs20 ^ res20)) < 0;

                ctx.R0 = res20;

                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02032adcu, true );

                ctx.R14 = 0x02038633u;
                PushActiveCall(0x02038632);

                Funcs.FUN_02032ADC(ctx);

                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x02038632)) return;
            }

            // The adjusted block at sp+0x3c goes to two virtual calls: slot +0x18 of the object at
            // 0x0219c9ac, then slot +0x10 of the object whose address is stored at 0x0219c0d0. R5
            // keeps sp+0x3c because R1 has to be reloaded for the second call.
            _L_02038632:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038620u, 6, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R0 = 0x0219c9acu;
            ctx.R5 = ctx.R13 + 0x3c;
            ctx.R2 = Word(ctx.R0);

            uint lhs21 = ctx.R5;
            uint rhs21 = 0u;
            uint res21 = lhs21 + rhs21;

            ctx.N = (int)res21 < 0;
            ctx.Z = res21 == 0;
            ctx.C = res21 < lhs21;
            ctx.V = (int)((lhs21 ^ res21) & (rhs21 ^ res21)) < 0;

            ctx.R1 = res21;
            ctx.R2 = Word(ctx.R2 + 0x18);

            uint target4 = ctx.R2;

            ctx.R14 = 0x0203863fu;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( target4, (target4 & 0x1) != 0 );
            ctx.R14 = 0x0203863fu;

            LookupFunc(target4).Invoke(ctx);

            if (IsUnwinding && !TryResumeAt(0x0203863e)) return;

            _L_0203863e:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038620u, 1, true ) + FetchCycles( 0x02038640u, 5, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038750u );

            ctx.R0 = 0x0219c0d0u;

            uint lhs22 = ctx.R5;
            uint rhs22 = 0u;
            uint res22 = lhs22 + rhs22;

            ctx.N = (int)res22 < 0;
            ctx.Z = res22 == 0;
            ctx.C = res22 < lhs22;
            ctx.V = (int)((lhs22 ^ res22) & (rhs22 ^ res22)) < 0;

            ctx.R1 = res22;
            ctx.R0 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R2 + 0x10);

            uint target5 = ctx.R2;

            ctx.R14 = 0x0203864bu;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( target5, (target5 & 0x1) != 0 );
            ctx.R14 = 0x0203864bu;

            LookupFunc(target5).Invoke(ctx);

            if (IsUnwinding && !TryResumeAt(0x0203864a)) return;

            // FUN_020290C0 gets 0x0219c9ac + 0x5c (0x44 + 0x18). That is where the three words at
            // +0x5c, +0x60 and +0x64 begin, which the switch below may overwrite.
            _L_0203864a:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038640u, 5, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R0 = 0x0219c9acu;
            ctx.R0 = ctx.R0 + 0x44;

            uint lhs23 = ctx.R0;
            uint rhs23 = 0x18;
            uint res23 = lhs23 + rhs23;

            ctx.N = (int)res23 < 0;
            ctx.Z = res23 == 0;
            ctx.C = res23 < lhs23;
            ctx.V = (int)((lhs23 ^ res23) & (rhs23 ^ res23)) < 0;

            ctx.R0 = res23;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020290c0u, false );

            ctx.R14 = 0x02038655u;
            PushActiveCall(0x02038654);

            Funcs.FUN_020290C0(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x02038654)) return;

            _L_02038654:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038640u, 4, true );

            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0;

            uint lhs24 = ctx.R4;
            uint rhs24 = ctx.R0;
            uint res24 = lhs24 - rhs24;

            ctx.Z = res24 == 0;
            ctx.C = lhs24 >= rhs24;
            ctx.V = (int)((lhs24 ^ rhs24) & (lhs24 ^ res24)) < 0;

            // R4 = 0xffffffff skips both the switch and the FUN_02038B10 call, while codes above 5
            // (unsigned) skip only the switch.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020386b0u, true );

                goto _L_020386b0;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038640u, 2, true );

            uint lhs25 = ctx.R4;
            uint rhs25 = 5u;
            uint res25 = lhs25 - rhs25;

            ctx.Z = res25 == 0;
            ctx.C = lhs25 >= rhs25;

            if (ctx.C && !ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020386a0u, true );

                goto _L_020386a0;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038660u, 6, true );

            // A second halfword table, at 0x0203866c + 2 * R4, is read the same way: each entry is
            // sign-extended and added to 0x0203866e. A sum that matches none of the six cases
            // throws SwitchError with the branch address 0x0203866a.
            ctx.R0 = ctx.R4 + ctx.R4;
            ctx.R0 = ctx.R0 + 0x02038666u;
            ctx.R0 = Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 0x10;
            ctx.R0 = (uint)((int)ctx.R0 >> 0x10);

            uint target6 = 0x0203866eu + ctx.R0;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( target6, true );

            switch (target6 & 0xfffffffeU) {
                case 0x02038678u: goto _L_02038678;
                case 0x02038680u: goto _L_02038680;
                case 0x0203868au: goto _L_0203868a;
                case 0x02038690u: goto _L_02038690;
                case 0x02038694u: goto _L_02038694;
                case 0x02038698u: goto _L_02038698;
            }

            throw SwitchError("FUN_02038474", 0x0203866au, target6);

            // The six targets form pairs. 0x02038678 and 0x0203868a store +[sp+0x24] and
            // -[sp+0x24] at +0x64; 0x02038690 and 0x02038680 store them at +0x5c; 0x02038694 and
            // 0x02038698 store them at +0x60. The shared tails at 0x0203867a, 0x02038684 and
            // 0x0203869c do the stores, and the first two also note their block because other
            // targets jump into them.
            _L_02038678:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038660u, 1, true );

            ctx.R1 = Word(ctx.R13 + 0x24);

            _L_0203867a:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038660u, 3, true );
            NoteBlock(ctx, 0x0203867a);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x0203867a);

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R0 = 0x0219c9acu;

            Write32(ctx.R0 + 0x64, ctx.R1);

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020386a0u, true );

            goto _L_020386a0;

            _L_02038680:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038680u, 2, true );

            ctx.R0 = Word(ctx.R13 + 0x24);
            // 0 - value negates in 32-bit two's complement, so [sp+0x24] = 6 stores 0xfffffffa.
            ctx.R1 = 0u - ctx.R0;

            _L_02038684:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038680u, 3, true );
            NoteBlock(ctx, 0x02038684);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x02038684);

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R0 = 0x0219c9acu;

            Write32(ctx.R0 + 0x5c, ctx.R1);

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020386a0u, true );

            goto _L_020386a0;

            _L_0203868a:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038680u, 3, true );

            ctx.R0 = Word(ctx.R13 + 0x24);
            ctx.R1 = 0u - ctx.R0;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203867au, true );

            goto _L_0203867a;

            _L_02038690:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038680u, 2, true );

            ctx.R1 = Word(ctx.R13 + 0x24);

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038684u, true );

            goto _L_02038684;

            _L_02038694:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038680u, 2, true );

            ctx.R1 = Word(ctx.R13 + 0x24);

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203869cu, true );

            goto _L_0203869c;

            _L_02038698:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038680u, 2, true );

            ctx.R0 = Word(ctx.R13 + 0x24);
            ctx.R1 = 0u - ctx.R0;

            _L_0203869c:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038680u, 2, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R0 = 0x0219c9acu;

            Write32(ctx.R0 + 0x60, ctx.R1);

            // A nonzero FUN_020281F0 result, kept at sp+0x8, goes back as R0 to FUN_02038B10
            // together with 0x0219c9ac + 0x5c. A zero result skips the call.
            _L_020386a0:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020386a0u, 3, true );

            ctx.R0 = Word(ctx.R13 + 0x8);

            uint lhs26 = ctx.R0;
            uint rhs26 = 0u;
            uint res26 = lhs26 - rhs26;

            ctx.Z = res26 == 0;
            ctx.C = lhs26 >= rhs26;
            ctx.V = (int)((lhs26 ^ rhs26) & (lhs26 ^ res26)) < 0;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020386b0u, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020386a0u, 5, true );

                NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

                ctx.R1 = 0x0219c9acu;
                ctx.R1 = ctx.R1 + 0x44;

                uint lhs27 = ctx.R1;
                uint rhs27 = 0x18;
                uint res27 = lhs27 + rhs27;

                ctx.N = (int)res27 < 0;
                ctx.Z = res27 == 0;
                ctx.C = res27 < lhs27;
                ctx.V = (int)((lhs27 ^ res27) & (rhs27 ^ res27)) < 0;

                ctx.R1 = res27;

                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038b10u, true );

                ctx.R14 = 0x020386b1u;
                PushActiveCall(0x020386b0);

                Funcs.FUN_02038B10(ctx);

                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x020386b0)) return;
            }

            // R5 is zeroed before FUN_02032D04(sp+0x2c, 0) so that R5 - 1 gives the 0xffffffff the
            // result is compared with. Only a result of -1 enters the updates of the records from
            // 0x0219c9ac onward; any other result goes to 0x02038732.
            _L_020386b0:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020386a0u, 5, true );

            ctx.R0 = ctx.R13 + 0x2c;
            ctx.R5 = 0;

            uint imm4 = 0;
            ctx.N = (int)imm4 < 0;
            ctx.Z = imm4 == 0;
            ctx.R1 = imm4;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02032d04u, true );

            ctx.R14 = 0x020386bbu;
            PushActiveCall(0x020386ba);

            Funcs.FUN_02032D04(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020386ba)) return;

            _L_020386ba:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020386a0u, 3, true );

            ctx.R1 = ctx.R5 - 1;

            uint lhs28 = ctx.R0;
            uint rhs28 = ctx.R1;
            uint res28 = lhs28 - rhs28;

            ctx.Z = res28 == 0;
            ctx.C = lhs28 >= rhs28;
            ctx.V = (int)((lhs28 ^ rhs28) & (lhs28 ^ res28)) < 0;

            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038732u, true );

                goto _L_02038732;
            }

            // FUN_02032B14 gets 0x0219c9ac + 0x44, [sp+0x14] and 0 for the record at 0x0219c9ac
            // itself before the loop starts with R5 = 1.
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020386c0u, 6, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R0 = 0x0219c9acu;
            ctx.R1 = Word(ctx.R13 + 0x14);
            ctx.R0 = ctx.R0 + 0x44;

            uint lhs29 = ctx.R5;
            uint rhs29 = 0u;
            uint res29 = lhs29 + rhs29;

            ctx.N = (int)res29 < 0;
            ctx.Z = res29 == 0;
            ctx.C = res29 < lhs29;
            ctx.V = (int)((lhs29 ^ res29) & (rhs29 ^ res29)) < 0;

            ctx.R2 = res29;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02032b14u, true );

            ctx.R14 = 0x020386cdu;
            PushActiveCall(0x020386cc);

            Funcs.FUN_02032B14(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020386cc)) return;

            _L_020386cc:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020386c0u, 1, true );

            ctx.R5 = 1;

            // Loop over R5 = 1, 2, 3, with an event poll on every pass. A negative signed byte at
            // 0x0219f7f4 + R5 skips that index. Because of the sign extension, any byte from 0x80
            // to 0xff counts as negative.
            _L_020386ce:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020386c0u, 4, true );
            NoteBlock(ctx, 0x020386ce);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020386ce);

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038768u );

            ctx.R0 = 0x0219f7f4u;
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R5);

            uint lhs30 = ctx.R0;
            uint rhs30 = 0u;
            uint res30 = lhs30 - rhs30;

            ctx.N = (int)res30 < 0;
            ctx.V = (int)((lhs30 ^ rhs30) & (lhs30 ^ res30)) < 0;

            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203872cu, true );

                goto _L_0203872c;
            }

            // The fixed 1L is an extra cycle on top of the fetch cost of this long block.
            NTRModern.ARM9.Scheduler.Cycles += 1L + FetchCycles( 0x020386c0u, 5, true ) + FetchCycles( 0x020386e0u, 16, true ) + FetchCycles( 0x02038700u, 7, true );

            // R0 = (R5 * 4 + R5) << 6 = R5 * 0x140, the stride between records starting at
            // 0x0219c9ac; R5 = 2 gives 0x280. The offset is parked at sp+0x18 because the calls
            // below reuse R0-R3.
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R0 << 6;

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R1 = 0x0219c9acu;
            ctx.R2 = ctx.R13 + 0x48;
            ctx.R3 = ctx.R1 + ctx.R0;
            ctx.R3 = ctx.R3 + 0x74;

            Write32(ctx.R13 + 0x18, ctx.R0);

            // Three words from record + 0x74 are copied to sp+0x48: two as a burst, the third
            // singly. The first is then reduced by [sp+0xc] and the third increased by [sp+0x10],
            // the same adjustments made to the block at sp+0x3c earlier.
            uint copySrc = ctx.R3;

            ctx.R0 = NTRModern.ARM9.Memory.Read32(copySrc);
            ctx.R1 = NTRModern.ARM9.Memory.Read32(copySrc + 0x4);

            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving( copySrc, 2, false );

            ctx.R3 = copySrc + 0x8;
            ctx.R12 = ctx.R2;

            uint copyDst = ctx.R2;

            Write32(copyDst, ctx.R0);
            Write32(copyDst + 0x4, ctx.R1);

            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving( copyDst, 2, true );

            ctx.R2 = copyDst + 0x8;
            ctx.R0 = Word(ctx.R3);

            Write32(ctx.R2, ctx.R0);

            ctx.R1 = Word(ctx.R13 + 0x48);
            ctx.R0 = Word(ctx.R13 + 0xc);
            ctx.R0 = ctx.R1 - ctx.R0;

            Write32(ctx.R13 + 0x48, ctx.R0);

            ctx.R1 = Word(ctx.R13 + 0x50);
            ctx.R0 = Word(ctx.R13 + 0x10);
            ctx.R0 = ctx.R1 + ctx.R0;

            Write32(ctx.R13 + 0x50, ctx.R0);

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R1 = 0x0219c9acu;
            ctx.R0 = Word(ctx.R13 + 0x18);

            uint lhs31 = ctx.R1;
            uint rhs31 = ctx.R0;
            uint res31 = lhs31 + rhs31;

            ctx.N = (int)res31 < 0;
            ctx.Z = res31 == 0;
            ctx.C = res31 < lhs31;
            ctx.V = (int)((lhs31 ^ res31) & (rhs31 ^ res31)) < 0;

            ctx.R0 = res31;
            // Record R5 is used as an object. Its first word leads to a table whose slot +0x18 is
            // called with R0 = record and R1 = sp+0x48, held in R12 since the copy. FUN_02032B14
            // then gets record + 0x44, [sp+0x14] and 0, and FUN_02032ADC gets record + 0x44 and
            // R7.
            ctx.R2 = Word(ctx.R0);
            ctx.R1 = ctx.R12;
            ctx.R2 = Word(ctx.R2 + 0x18);

            uint target7 = ctx.R2;

            ctx.R14 = 0x0203870fu;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( target7, (target7 & 0x1) != 0 );
            ctx.R14 = 0x0203870fu;

            LookupFunc(target7).Invoke(ctx);

            if (IsUnwinding && !TryResumeAt(0x0203870e)) return;

            _L_0203870e:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038700u, 8, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R1 = 0x0219c9acu;
            ctx.R0 = Word(ctx.R13 + 0x18);
            ctx.R2 = 0;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = Word(ctx.R13 + 0x14);

            uint lhs32 = ctx.R0;
            uint rhs32 = 0x44;
            uint res32 = lhs32 + rhs32;

            ctx.N = (int)res32 < 0;
            ctx.Z = res32 == 0;
            ctx.C = res32 < lhs32;
            ctx.V = (int)((lhs32 ^ res32) & (rhs32 ^ res32)) < 0;

            ctx.R0 = res32;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02032b14u, true );

            ctx.R14 = 0x0203871fu;
            PushActiveCall(0x0203871e);

            Funcs.FUN_02032B14(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x0203871e)) return;

            _L_0203871e:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038700u, 1, true ) + FetchCycles( 0x02038720u, 6, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R1 = 0x0219c9acu;
            ctx.R0 = Word(ctx.R13 + 0x18);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R0 + 0x44;

            uint lhs33 = ctx.R7;
            uint rhs33 = 0u;
            uint res33 = lhs33 + rhs33;

            ctx.N = (int)res33 < 0;
            ctx.Z = res33 == 0;
            ctx.C = res33 < lhs33;
            ctx.V = (int)((lhs33 ^ res33) & (rhs33 ^ res33)) < 0;

            ctx.R1 = res33;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02032adcu, true );

            ctx.R14 = 0x0203872du;
            PushActiveCall(0x0203872c);

            Funcs.FUN_02032ADC(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x0203872c)) return;

            _L_0203872c:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038720u, 3, true );

            // The compare is signed and the loop repeats while R5 < 4, so after index 3 control
            // goes on to 0x02038732.
            ctx.R5 = ctx.R5 + 1;

            uint lhs34 = ctx.R5;
            uint rhs34 = 4u;
            uint res34 = lhs34 - rhs34;

            ctx.N = (int)res34 < 0;
            ctx.C = lhs34 >= rhs34;
            ctx.V = (int)((lhs34 ^ rhs34) & (lhs34 ^ res34)) < 0;

            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020386ceu, true );

                goto _L_020386ce;
            }

            // R7 is reset to 0 and FUN_02032D04(sp+0x2c, 0) is asked again. A negative answer
            // skips the whole section up to 0x020388b6.
            _L_02038732:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038720u, 5, true );

            ctx.R0 = ctx.R13 + 0x2c;
            ctx.R1 = 0;

            uint imm5 = 0;
            ctx.N = (int)imm5 < 0;
            ctx.Z = imm5 == 0;
            ctx.R7 = imm5;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02032d04u, true );

            ctx.R14 = 0x0203873du;
            PushActiveCall(0x0203873c);

            Funcs.FUN_02032D04(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x0203873c)) return;

            _L_0203873c:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038720u, 2, true );

            uint lhs35 = ctx.R0;
            uint rhs35 = 0u;
            uint res35 = lhs35 - rhs35;

            ctx.N = (int)res35 < 0;
            ctx.V = (int)((lhs35 ^ rhs35) & (lhs35 ^ res35)) < 0;

            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038782u, true );

                goto _L_02038782;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038740u, 6, true );

            // 0x4a << 2 = 0x128, so R5 loads the word at 0x0219c9ac + 0x128. A null there skips to
            // 0x020388b6.
            ctx.R1 = 0x4a;

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x02038754u );

            ctx.R0 = 0x0219c9acu;
            ctx.R1 = ctx.R1 << 2;
            ctx.R5 = Word(ctx.R0 + ctx.R1);

            uint test5 = ctx.R5;
            ctx.Z = test5 == 0;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038782u, true );

                goto _L_02038782;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038740u, 2, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x0203876cu );

            ctx.R0 = 0x02132418u;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038770u, true );

            _L_02038770:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038760u, 4, true );

            // The record's first word is compared with the word last stored at 0x02132418 + 4
            // (written at 0x020387c4). A match skips the record, so once its word is stored the
            // same record is not handled again on the next pass.
            ctx.R1 = Word(ctx.R5);
            ctx.R0 = Word(ctx.R0 + 4);

            uint diff5 = ctx.R1 - ctx.R0;
            ctx.Z = diff5 == 0;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038782u, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038760u, 4, true ) + FetchCycles( 0x02038780u, 1, true );

                // 1 << 12 = 0x1000. Only a halfword of exactly 0x1000 at R5 + 2 continues to
                // 0x02038784; any other value ends at 0x020388b6.
                ctx.R1 = Halfword(ctx.R5 + 2);
                ctx.R0 = 1;
                ctx.R0 = ctx.R0 << 12;

                uint diff6 = ctx.R1 - ctx.R0;
                ctx.Z = diff6 == 0;

                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038784u, true );

                    goto _L_02038784;
                }
            }

            _L_02038782:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038780u, 1, true );
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020388b6u, true );

            goto _L_020388b6;

            // FUN_02032D04 is now asked with R1 = R7 = 0. A nonzero answer together with a
            // halfword at R5 of 0x1c, 0x1d or 0x1e sets R7 to 1; anything else leaves R7 at 0.
            _L_02038784:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038780u, 4, true );

            ctx.R0 = ctx.R13 + 0x2c;

            uint lhs36 = ctx.R7;
            uint rhs36 = 0u;
            uint res36 = lhs36 + rhs36;

            ctx.N = (int)res36 < 0;
            ctx.Z = res36 == 0;
            ctx.C = res36 < lhs36;
            ctx.V = (int)((lhs36 ^ res36) & (rhs36 ^ res36)) < 0;

            ctx.R1 = res36;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02032d04u, true );

            ctx.R14 = 0x0203878du;
            PushActiveCall(0x0203878c);

            Funcs.FUN_02032D04(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x0203878c)) return;

            _L_0203878c:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038780u, 2, true );

            uint test6 = ctx.R0;
            ctx.Z = test6 == 0;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020387a0u, true );

                goto _L_020387a0;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038780u, 3, true );

            ctx.R0 = Halfword(ctx.R5);

            uint diff7 = ctx.R0 - 0x1c;
            ctx.Z = diff7 == 0;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203879eu, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038780u, 2, true );

                uint diff8 = ctx.R0 - 0x1d;
                ctx.Z = diff8 == 0;

                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203879eu, true );
                }
                else {
                    NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038780u, 2, true );

                    uint diff9 = ctx.R0 - 0x1e;
                    ctx.Z = diff9 == 0;

                    if (!ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020387a0u, true );

                        goto _L_020387a0;
                    }
                }
            }

            _L_0203879e:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038780u, 1, true );

            ctx.R7 = 1;

            _L_020387a0:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020387a0u, 2, true );

            uint lhs37 = ctx.R7;
            uint rhs37 = 0u;
            uint res37 = lhs37 - rhs37;

            ctx.N = (int)res37 < 0;
            ctx.Z = res37 == 0;
            ctx.C = lhs37 >= rhs37;
            ctx.V = (int)((lhs37 ^ rhs37) & (lhs37 ^ res37)) < 0;

            // R7 = 0 builds locals at sp+0x54 and sp+0x60 and continues below, and R7 = 1 goes to
            // 0x02038842.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038842u, true );

                goto _L_02038842;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020387a0u, 2, true );
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020b2ee0u, true );

            ctx.R14 = 0x020387a9u;
            PushActiveCall(0x020387a8);

            Funcs.FUN_020B2EE0(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020387a8)) return;

            _L_020387a8:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020387a0u, 6, true );

            // FUN_020B2EE0's result becomes R1 for FUN_020B2B28(sp+0x54, result, 0x020fc0ac).
            // sp+0x54 is then R1 for FUN_020B2B28(sp+0x60, sp+0x54, 0x020fc0b0). Both paths out of
            // this section later pass sp+0x60 and then sp+0x54 to FUN_020B2560.
            ctx.R7 = ctx.R13 + 0x54;
            ctx.R1 = ctx.R0;

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389b4u );

            ctx.R2 = 0x020fc0acu;

            uint lhs38 = ctx.R7;
            uint rhs38 = 0u;
            uint res38 = lhs38 + rhs38;

            ctx.N = (int)res38 < 0;
            ctx.Z = res38 == 0;
            ctx.C = res38 < lhs38;
            ctx.V = (int)((lhs38 ^ res38) & (rhs38 ^ res38)) < 0;

            ctx.R0 = res38;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020b2b28u, true );

            ctx.R14 = 0x020387b5u;
            PushActiveCall(0x020387b4);

            Funcs.FUN_020B2B28(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020387b4)) return;

            _L_020387b4:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020387a0u, 5, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389b8u );

            ctx.R2 = 0x020fc0b0u;
            ctx.R0 = ctx.R13 + 0x60;

            uint lhs39 = ctx.R7;
            uint rhs39 = 0u;
            uint res39 = lhs39 + rhs39;

            ctx.N = (int)res39 < 0;
            ctx.Z = res39 == 0;
            ctx.C = res39 < lhs39;
            ctx.V = (int)((lhs39 ^ res39) & (rhs39 ^ res39)) < 0;

            ctx.R1 = res39;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020b2b28u, true );

            ctx.R14 = 0x020387bfu;
            PushActiveCall(0x020387be);

            Funcs.FUN_020B2B28(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020387be)) return;

            _L_020387be:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020387a0u, 1, true ) + FetchCycles( 0x020387c0u, 2, true );

            ctx.R0 = ctx.R13 + 0x60;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020b27d8u, true );

            ctx.R14 = 0x020387c5u;
            PushActiveCall(0x020387c4);

            Funcs.FUN_020B27D8(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020387c4)) return;

            _L_020387c4:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020387c0u, 6, true );

            // The record's first word is stored at 0x02132418 + 4 between the two
            // FUN_020B27D8(sp+0x60) calls. That stored word is what the check at 0x02038770
            // compares with. Only the second call's result branches: zero continues to
            // FUN_02038B3C, and nonzero skips to the FUN_020B2560 calls at 0x02038834.
            ctx.R1 = Word(ctx.R5);

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389bcu );

            ctx.R0 = 0x02132418u;

            Write32(ctx.R0 + 4, ctx.R1);

            ctx.R0 = ctx.R13 + 0x60;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020b27d8u, true );

            ctx.R14 = 0x020387d1u;
            PushActiveCall(0x020387d0);

            Funcs.FUN_020B27D8(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020387d0)) return;

            _L_020387d0:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020387c0u, 2, true );

            uint lhs40 = ctx.R0;
            uint rhs40 = 0u;
            uint res40 = lhs40 - rhs40;

            ctx.N = (int)res40 < 0;
            ctx.Z = res40 == 0;
            ctx.C = lhs40 >= rhs40;
            ctx.V = (int)((lhs40 ^ rhs40) & (lhs40 ^ res40)) < 0;

            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038834u, true );

                goto _L_02038834;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020387c0u, 6, true ) + FetchCycles( 0x020387e0u, 2, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389c0u );

            // FUN_02038B3C gets sp+0x90, the word stored at 0x021a77f0, sp+0x54 and sp+0x60. After
            // it returns, [sp+0x90] is R0 for each of the next four calls.
            ctx.R1 = 0x021a77f0u;
            ctx.R6 = ctx.R13 + 0x90;
            ctx.R1 = Word(ctx.R1);
            ctx.R0 = ctx.R6;

            uint lhs41 = ctx.R7;
            uint rhs41 = 0u;
            uint res41 = lhs41 + rhs41;

            ctx.N = (int)res41 < 0;
            ctx.Z = res41 == 0;
            ctx.C = res41 < lhs41;
            ctx.V = (int)((lhs41 ^ res41) & (rhs41 ^ res41)) < 0;

            ctx.R2 = res41;
            ctx.R3 = ctx.R13 + 0x60;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038b3cu, true );

            ctx.R14 = 0x020387e5u;
            PushActiveCall(0x020387e4);

            Funcs.FUN_02038B3C(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020387e4)) return;

            _L_020387e4:
            NTRModern.ARM9.Scheduler.Cycles += 1L + FetchCycles( 0x020387e0u, 6, true );

            // Word pairs are loaded as bursts, first sp+0xa4 and sp+0xa8, then sp+0x98 and
            // sp+0x9c. Each pair goes into FUN_020A5B2C with [sp+0x90]. R3 is left just past each
            // pair, as the guest load-multiple writes back.
            ctx.R3 = ctx.R13 + 0xa4;
            ctx.R0 = Word(ctx.R13 + 0x90);

            uint loadBase1 = ctx.R3;

            ctx.R1 = NTRModern.ARM9.Memory.Read32(loadBase1);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(loadBase1 + 0x4);

            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving( loadBase1, 2, false );

            ctx.R3 = loadBase1 + 0x8;
            // R5 narrows to the record's first halfword, which FUN_020A4490 gets later as R1. The
            // record pointer is not needed after this.
            ctx.R5 = Halfword(ctx.R5);

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020a5b2cu, true );

            ctx.R14 = 0x020387f1u;
            PushActiveCall(0x020387f0);

            Funcs.FUN_020A5B2C(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020387f0)) return;

            _L_020387f0:
            NTRModern.ARM9.Scheduler.Cycles += 1L + FetchCycles( 0x020387e0u, 5, true );

            ctx.R3 = ctx.R13 + 0x98;
            ctx.R0 = Word(ctx.R13 + 0x90);

            uint loadBase2 = ctx.R3;

            ctx.R1 = NTRModern.ARM9.Memory.Read32(loadBase2);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(loadBase2 + 0x4);

            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving( loadBase2, 2, false );

            ctx.R3 = loadBase2 + 0x8;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020a5b2cu, true );

            ctx.R14 = 0x020387fbu;
            PushActiveCall(0x020387fa);

            Funcs.FUN_020A5B2C(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020387fa)) return;

            _L_020387fa:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020387e0u, 3, true ) + FetchCycles( 0x02038800u, 1, true );

            ctx.R0 = Word(ctx.R13 + 0x90);

            uint lhs42 = ctx.R5;
            uint rhs42 = 0u;
            uint res42 = lhs42 + rhs42;

            ctx.N = (int)res42 < 0;
            ctx.Z = res42 == 0;
            ctx.C = res42 < lhs42;
            ctx.V = (int)((lhs42 ^ res42) & (rhs42 ^ res42)) < 0;

            ctx.R1 = res42;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020a4490u, true );

            ctx.R14 = 0x02038803u;
            PushActiveCall(0x02038802);

            Funcs.FUN_020A4490(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x02038802)) return;

            _L_02038802:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038800u, 6, true );

            // FUN_020A5BA0 gets [sp+0x90], 2, 1 and 1.
            ctx.R0 = Word(ctx.R13 + 0x90);
            ctx.R1 = 2;
            ctx.R2 = 1;

            uint imm6 = 1;
            ctx.N = (int)imm6 < 0;
            ctx.Z = imm6 == 0;
            ctx.R3 = imm6;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020a5ba0u, true );

            ctx.R14 = 0x0203880fu;
            PushActiveCall(0x0203880e);

            Funcs.FUN_020A5BA0(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x0203880e)) return;

            _L_0203880e:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038800u, 2, true );

            uint lhs43 = ctx.R0;
            uint rhs43 = 0u;
            uint res43 = lhs43 - rhs43;

            ctx.N = (int)res43 < 0;
            ctx.Z = res43 == 0;
            ctx.C = lhs43 >= rhs43;
            ctx.V = (int)((lhs43 ^ rhs43) & (lhs43 ^ res43)) < 0;

            // N == V after comparing with 0 means the result is not negative, so only a negative
            // result calls FUN_020B2CBC(sp+0x28, 0x020fc464).
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203881au, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038800u, 4, true );

                NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389c4u );

                ctx.R1 = 0x020fc464u;
                ctx.R0 = ctx.R13 + 0x28;

                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020b2cbcu, true );

                ctx.R14 = 0x0203881bu;
                PushActiveCall(0x0203881a);

                Funcs.FUN_020B2CBC(ctx);

                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x0203881a)) return;
            }

            _L_0203881a:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038800u, 3, true ) + FetchCycles( 0x02038820u, 3, true );

            // R5 takes [sp+0x90] because R0 is needed for FUN_02019D10(sp+0x1d, 1), sp+0x1d being
            // offset 1 of the status block at sp+0x1c. FUN_020A5368 then gets that word and 2, and
            // FUN_02038B5C gets sp+0x90.
            ctx.R0 = ctx.R13 + 0x1c;
            ctx.R5 = Word(ctx.R6);

            uint lhs44 = ctx.R0;
            uint rhs44 = 1u;
            uint res44 = lhs44 + rhs44;

            ctx.C = res44 < lhs44;
            ctx.V = (int)((lhs44 ^ res44) & (rhs44 ^ res44)) < 0;

            ctx.R0 = res44;

            uint imm7 = 1;
            ctx.N = (int)imm7 < 0;
            ctx.Z = imm7 == 0;
            ctx.R1 = imm7;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02019d10u, true );

            ctx.R14 = 0x02038827u;
            PushActiveCall(0x02038826);

            Funcs.FUN_02019D10(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x02038826)) return;

            _L_02038826:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038820u, 4, true );

            uint lhs45 = ctx.R5;
            uint rhs45 = 0u;
            uint res45 = lhs45 + rhs45;

            ctx.C = res45 < lhs45;
            ctx.V = (int)((lhs45 ^ res45) & (rhs45 ^ res45)) < 0;

            ctx.R0 = res45;

            uint imm8 = 2;
            ctx.N = (int)imm8 < 0;
            ctx.Z = imm8 == 0;
            ctx.R1 = imm8;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020a5368u, true );

            ctx.R14 = 0x0203882fu;
            PushActiveCall(0x0203882e);

            Funcs.FUN_020A5368(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x0203882e)) return;

            _L_0203882e:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038820u, 3, true );

            ctx.R0 = ctx.R13 + 0x90;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038b5cu, true );

            ctx.R14 = 0x02038835u;
            PushActiveCall(0x02038834);

            Funcs.FUN_02038B5C(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x02038834)) return;

            _L_02038834:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038820u, 3, true );

            ctx.R0 = ctx.R13 + 0x60;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020b2560u, true );

            ctx.R14 = 0x0203883bu;
            PushActiveCall(0x0203883a);

            Funcs.FUN_020B2560(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x0203883a)) return;

            _L_0203883a:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038820u, 3, true );

            ctx.R0 = ctx.R13 + 0x54;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020b2560u, true );

            ctx.R14 = 0x02038841u;
            PushActiveCall(0x02038840);

            Funcs.FUN_020B2560(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x02038840)) return;

            _L_02038840:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038840u, 1, true );
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020388b6u, true );

            goto _L_020388b6;

            // On the R7 = 1 path, only R6 codes 0 and 2 from the flag bits at 0x0212919c continue.
            // Codes 1 and 3 and the default -1 skip to 0x020388b6.
            _L_02038842:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038840u, 2, true );

            uint test7 = ctx.R6;
            ctx.Z = test7 == 0;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203884au, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038840u, 2, true );

                uint diff10 = ctx.R6 - 2;
                ctx.Z = diff10 == 0;

                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020388b6u, true );

                    goto _L_020388b6;
                }
            }

            _L_0203884a:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038840u, 4, true );

            // R2 is chosen from the record's first halfword: 0x1c gives 0x33, 0x1d gives 0x35,
            // 0x1e gives 0x37, and any other value leaves 0.
            ctx.R0 = Halfword(ctx.R5);
            ctx.R2 = 0;

            uint diff11 = ctx.R0 - 0x1c;
            ctx.Z = diff11 == 0;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203885cu, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038840u, 2, true );

                uint diff12 = ctx.R0 - 0x1d;
                ctx.Z = diff12 == 0;

                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038860u, true );

                    goto _L_02038860;
                }

                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038840u, 2, true );

                uint diff13 = ctx.R0 - 0x1e;
                ctx.Z = diff13 == 0;

                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038864u, true );

                    goto _L_02038864;
                }

                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038840u, 1, true );
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038866u, true );

                goto _L_02038866;
            }

            _L_0203885c:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038840u, 2, true );

            ctx.R2 = 0x33;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038866u, true );

            goto _L_02038866;

            _L_02038860:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038860u, 2, true );

            ctx.R2 = 0x35;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038866u, true );

            goto _L_02038866;

            _L_02038864:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038860u, 1, true );

            ctx.R2 = 0x37;

            _L_02038866:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038860u, 2, true );

            uint lhs46 = ctx.R6;
            uint rhs46 = 0u;
            uint res46 = lhs46 - rhs46;

            ctx.N = (int)res46 < 0;
            ctx.Z = res46 == 0;
            ctx.C = lhs46 >= rhs46;
            ctx.V = (int)((lhs46 ^ rhs46) & (lhs46 ^ res46)) < 0;

            // For R6 = 0 the value goes up by one and is cut to 16 bits, so 0x33 becomes 0x34 and
            // 0 becomes 1. For R6 = 2 it is passed unchanged.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038870u, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038860u, 3, true );

                uint lhs47 = ctx.R2;
                uint rhs47 = 1u;
                uint res47 = lhs47 + rhs47;

                ctx.V = (int)((lhs47 ^ res47) & (rhs47 ^ res47)) < 0;

                ctx.R0 = res47;
                ctx.R0 = ctx.R0 << 0x10;

                uint shifted6 = ctx.R0 >> 0x10;

                ctx.N = (int)shifted6 < 0;
                ctx.Z = shifted6 == 0;
                ctx.C = (ctx.R0 & 0x8000) != 0;
                ctx.R2 = shifted6;
            }

            _L_02038870:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038860u, 6, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389c8u );

            ctx.R0 = 0x0219c0d0u;

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389ccu );

            // FUN_02030C2C gets the object pointer at [[0x0219c0d0] + 0xc], the same one R4 held
            // at the start, along with 0x1010 and the value in R2. A null result skips to
            // 0x020388b6.
            ctx.R1 = 0x1010;
            ctx.R0 = Word(ctx.R0);
            ctx.R0 = Word(ctx.R0 + 0xc);

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02030c2cu, false );

            ctx.R14 = 0x0203887du;
            PushActiveCall(0x0203887c);

            Funcs.FUN_02030C2C(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x0203887c)) return;

            _L_0203887c:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038860u, 2, true );

            uint lhs48 = ctx.R0;
            uint rhs48 = 0u;
            uint res48 = lhs48 - rhs48;

            ctx.Z = res48 == 0;
            ctx.C = lhs48 >= rhs48;
            ctx.V = (int)((lhs48 ^ rhs48) & (lhs48 ^ res48)) < 0;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020388b6u, true );

                goto _L_020388b6;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038880u, 13, true );

            // Words +4, +8 and +0xc of the returned record are copied to sp+0x6c..0x74.
            // FUN_02032954 then gets sp+0x6c, 0, 0xf and 1, with another 1 at [sp] as the stack
            // argument.
            ctx.R1 = Word(ctx.R0 + 4);
            ctx.R3 = 1;

            Write32(ctx.R13 + 0x6c, ctx.R1);

            ctx.R1 = Word(ctx.R0 + 8);
            ctx.R2 = 0xf;

            Write32(ctx.R13 + 0x70, ctx.R1);

            ctx.R0 = Word(ctx.R0 + 0xc);

            uint imm9 = 0;
            ctx.N = (int)imm9 < 0;
            ctx.Z = imm9 == 0;
            ctx.R1 = imm9;

            Write32(ctx.R13 + 0x74, ctx.R0);

            ctx.R0 = ctx.R13 + 0x6c;

            Write32(ctx.R13, ctx.R3);

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02032954u, true );

            ctx.R14 = 0x0203889bu;
            PushActiveCall(0x0203889a);

            Funcs.FUN_02032954(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x0203889a)) return;

            _L_0203889a:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038880u, 1, true );
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020388b6u, true );

            goto _L_020388b6;

            // Reached when the status halfword at sp+0x20 is not 0x8040. After
            // FUN_020290C0(0x0219c9ac + 0x5c), R5 = 1 (set when the second slot +0x20 call
            // returned zero) leaves through 0x0203849a. R5 = 0 calls slot +0x1c of the object at
            // 0x0219c9ac and takes its result as the new R4.
            _L_0203889c:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038880u, 2, true ) + FetchCycles( 0x020388a0u, 3, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389d0u );

            ctx.R0 = 0x0219c9acu;
            ctx.R0 = ctx.R0 + 0x44;

            uint lhs49 = ctx.R0;
            uint rhs49 = 0x18;
            uint res49 = lhs49 + rhs49;

            ctx.N = (int)res49 < 0;
            ctx.Z = res49 == 0;
            ctx.C = res49 < lhs49;
            ctx.V = (int)((lhs49 ^ res49) & (rhs49 ^ res49)) < 0;

            ctx.R0 = res49;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020290c0u, false );

            ctx.R14 = 0x020388a7u;
            PushActiveCall(0x020388a6);

            Funcs.FUN_020290C0(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020388a6)) return;

            _L_020388a6:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020388a0u, 2, true );

            uint lhs50 = ctx.R5;
            uint rhs50 = 0u;
            uint res50 = lhs50 - rhs50;

            ctx.N = (int)res50 < 0;
            ctx.Z = res50 == 0;
            ctx.C = lhs50 >= rhs50;
            ctx.V = (int)((lhs50 ^ rhs50) & (lhs50 ^ res50)) < 0;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020388acu, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020388a0u, 1, true );
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203849au, true );

                goto _L_0203849a;
            }

            _L_020388ac:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020388a0u, 4, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389d0u );

            ctx.R0 = 0x0219c9acu;
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 0x1c);

            uint target8 = ctx.R1;

            ctx.R14 = 0x020388b5u;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( target8, (target8 & 0x1) != 0 );
            ctx.R14 = 0x020388b5u;

            LookupFunc(target8).Invoke(ctx);

            if (IsUnwinding && !TryResumeAt(0x020388b4)) return;

            _L_020388b4:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020388a0u, 1, true );

            ctx.R4 = ctx.R0;

            // R6 = 0xffffffff here. If R4 equals it, the routine ends through 0x020389a4; any
            // other R4 goes as R2 to FUN_020BE0C8 below. R5 is reset to 0 so it can serve as a
            // flag again.
            _L_020388b6:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020388a0u, 4, true );

            ctx.R6 = 0;
            ctx.R6 = ~ctx.R6;

            uint lhs51 = ctx.R4;
            uint rhs51 = ctx.R6;
            uint res51 = lhs51 - rhs51;

            ctx.Z = res51 == 0;
            ctx.C = lhs51 >= rhs51;
            ctx.V = (int)((lhs51 ^ rhs51) & (lhs51 ^ res51)) < 0;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020389a4u, true );

                goto _L_020389a4;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020388a0u, 1, true ) + FetchCycles( 0x020388c0u, 10, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389d0u );

            ctx.R1 = 0x0219c9acu;
            ctx.R7 = ctx.R13 + 0xac;
            ctx.R3 = 1;
            ctx.R5 = 0;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R1 + 0x44;

            uint lhs52 = ctx.R6;
            uint rhs52 = 0u;
            uint res52 = lhs52 + rhs52;

            ctx.V = (int)((lhs52 ^ res52) & (rhs52 ^ res52)) < 0;

            ctx.R2 = res52;

            // R3 = 1 << 12 = 0x1000 is the fourth argument of FUN_020389F4, with R0 = sp+0xac, R1
            // = 0x0219c9ac + 0x44, R2 = -1 and 0 at [sp]. The carry mask 0x100000 is bit 20, the
            // last bit that LSL #12 shifts out.
            uint shifted7 = ctx.R3 << 12;

            ctx.N = (int)shifted7 < 0;
            ctx.Z = shifted7 == 0;
            ctx.C = (ctx.R3 & 0x100000) != 0;
            ctx.R3 = shifted7;

            Write32(ctx.R13, ctx.R5);

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020389f4u, true );

            ctx.R14 = 0x020388d5u;
            PushActiveCall(0x020388d4);

            Funcs.FUN_020389F4(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020388d4)) return;

            _L_020388d4:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020388c0u, 4, true );

            ctx.R0 = ctx.R13 + 0x78;

            uint lhs53 = ctx.R7;
            uint rhs53 = 0u;
            uint res53 = lhs53 + rhs53;

            ctx.N = (int)res53 < 0;
            ctx.Z = res53 == 0;
            ctx.C = res53 < lhs53;
            ctx.V = (int)((lhs53 ^ res53) & (rhs53 ^ res53)) < 0;

            ctx.R1 = res53;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02029164u, false );

            ctx.R14 = 0x020388ddu;
            PushActiveCall(0x020388dc);

            Funcs.FUN_02029164(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020388dc)) return;

            _L_020388dc:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020388c0u, 2, true ) + FetchCycles( 0x020388e0u, 8, true );

            ctx.R0 = ctx.R13 + 0xb8;

            Write32(ctx.R13, ctx.R0);

            // FUN_020BE0C8 takes six arguments: R0 = 0x0219c9ac, R1 = [sp+0x8], R2 = R4, R3 =
            // sp+0x78, [sp] = sp+0xb8 and [sp+4] = 0xffffffff >> 1 = 0x7fffffff. The shift is
            // logical, so the top bit clears. A nonzero result ends the routine through
            // 0x020389a4.
            ctx.R0 = ctx.R6 >> 1;

            Write32(ctx.R13 + 4, ctx.R0);

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389d0u );

            ctx.R0 = 0x0219c9acu;
            ctx.R1 = Word(ctx.R13 + 0x8);

            uint lhs54 = ctx.R4;
            uint rhs54 = 0u;
            uint res54 = lhs54 + rhs54;

            ctx.N = (int)res54 < 0;
            ctx.Z = res54 == 0;
            ctx.C = res54 < lhs54;
            ctx.V = (int)((lhs54 ^ res54) & (rhs54 ^ res54)) < 0;

            ctx.R2 = res54;
            ctx.R3 = ctx.R13 + 0x78;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020be0c8u, true );

            ctx.R14 = 0x020388f1u;
            PushActiveCall(0x020388f0);

            Funcs.FUN_020BE0C8(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020388f0)) return;

            _L_020388f0:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020388e0u, 2, true );

            uint lhs55 = ctx.R0;
            uint rhs55 = 0u;
            uint res55 = lhs55 - rhs55;

            ctx.Z = res55 == 0;
            ctx.C = lhs55 >= rhs55;
            ctx.V = (int)((lhs55 ^ rhs55) & (lhs55 ^ res55)) < 0;

            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020389a4u, true );

                goto _L_020389a4;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020388e0u, 6, true ) + FetchCycles( 0x02038900u, 1, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389d0u );

            // R7 = sp+0x3c, and FUN_02029164 gets it with 0x0219c9ac + 0x74 again. Then R6 =
            // [sp+0xc0], offset 8 of the sp+0xb8 area, and FUN_0200DFC0 gets [sp+0x7c] - R6, where
            // [sp+0x7c] is offset 4 of sp+0x78.
            ctx.R1 = 0x0219c9acu;
            ctx.R7 = ctx.R13 + 0x3c;
            ctx.R1 = ctx.R1 + 0x44;
            ctx.R0 = ctx.R7;

            uint lhs56 = ctx.R1;
            uint rhs56 = 0x30;
            uint res56 = lhs56 + rhs56;

            ctx.N = (int)res56 < 0;
            ctx.Z = res56 == 0;
            ctx.C = res56 < lhs56;
            ctx.V = (int)((lhs56 ^ res56) & (rhs56 ^ res56)) < 0;

            ctx.R1 = res56;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02029164u, false );

            ctx.R14 = 0x02038903u;
            PushActiveCall(0x02038902);

            Funcs.FUN_02029164(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x02038902)) return;

            _L_02038902:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038900u, 5, true );

            ctx.R6 = Word(ctx.R13 + 0xc0);
            ctx.R0 = Word(ctx.R13 + 0x7c);

            uint lhs57 = ctx.R0;
            uint rhs57 = ctx.R6;
            uint res57 = lhs57 - rhs57;

            ctx.N = (int)res57 < 0;
            ctx.Z = res57 == 0;
            ctx.C = lhs57 >= rhs57;
            ctx.V = (int)((lhs57 ^ rhs57) & (lhs57 ^ res57)) < 0;

            ctx.R0 = res57;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0200dfc0u, true );

            ctx.R14 = 0x0203890du;
            PushActiveCall(0x0203890c);

            Funcs.FUN_0200DFC0(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x0203890c)) return;

            _L_0203890c:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038900u, 3, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389d4u );

            ctx.R1 = 0xb33u;

            uint lhs58 = ctx.R0;
            uint rhs58 = ctx.R1;
            uint res58 = lhs58 - rhs58;

            ctx.N = (int)res58 < 0;
            ctx.V = (int)((lhs58 ^ rhs58) & (lhs58 ^ res58)) < 0;

            // A FUN_0200DFC0 result of 0xb33 or more (signed) goes to 0x02038938. A smaller result
            // puts R6 into the block's second word (sp+0x40), and the block then passes through
            // the same two virtual calls as at 0x02038632.
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038938u, true );

                goto _L_02038938;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038900u, 6, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389d0u );

            ctx.R0 = 0x0219c9acu;

            Write32(ctx.R13 + 0x40, ctx.R6);

            ctx.R2 = Word(ctx.R0);

            uint lhs59 = ctx.R7;
            uint rhs59 = 0u;
            uint res59 = lhs59 + rhs59;

            ctx.N = (int)res59 < 0;
            ctx.Z = res59 == 0;
            ctx.C = res59 < lhs59;
            ctx.V = (int)((lhs59 ^ res59) & (rhs59 ^ res59)) < 0;

            ctx.R1 = res59;
            ctx.R2 = Word(ctx.R2 + 0x18);

            uint target9 = ctx.R2;

            ctx.R14 = 0x0203891fu;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( target9, (target9 & 0x1) != 0 );
            ctx.R14 = 0x0203891fu;

            LookupFunc(target9).Invoke(ctx);

            if (IsUnwinding && !TryResumeAt(0x0203891e)) return;

            _L_0203891e:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038900u, 1, true ) + FetchCycles( 0x02038920u, 5, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389c8u );

            ctx.R0 = 0x0219c0d0u;

            uint lhs60 = ctx.R7;
            uint rhs60 = 0u;
            uint res60 = lhs60 + rhs60;

            ctx.N = (int)res60 < 0;
            ctx.Z = res60 == 0;
            ctx.C = res60 < lhs60;
            ctx.V = (int)((lhs60 ^ res60) & (rhs60 ^ res60)) < 0;

            ctx.R1 = res60;
            ctx.R0 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R2 + 0x10);

            uint target10 = ctx.R2;

            ctx.R14 = 0x0203892bu;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( target10, (target10 & 0x1) != 0 );
            ctx.R14 = 0x0203892bu;

            LookupFunc(target10).Invoke(ctx);

            if (IsUnwinding && !TryResumeAt(0x0203892a)) return;

            _L_0203892a:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038920u, 5, true );

            // A status halfword of 0x8001 at sp+0x20 sets R5, which later sends 0x0203899e back to
            // the exit at 0x0203849a instead of 0x020389a4.
            ctx.R0 = ctx.R13 + 0x1c;
            ctx.R1 = Halfword(ctx.R0 + 4);

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389d8u );

            ctx.R0 = 0x8001;

            uint diff14 = ctx.R1 - ctx.R0;
            ctx.Z = diff14 == 0;

            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038976u, true );

                goto _L_02038976;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038920u, 2, true );

            ctx.R5 = 1;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02038976u, true );

            goto _L_02038976;

            // Bit 0 of the halfword at 0x0219c9ac + 0x48 is isolated by shifting left 31 and back.
            // If it is clear, it gets set and FUN_02029164 receives 0x0219c9ac + 0x50 and
            // 0x0219c9ac + 0x74.
            _L_02038938:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038920u, 4, true ) + FetchCycles( 0x02038940u, 2, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389d0u );

            ctx.R0 = 0x0219c9acu;
            ctx.R0 = ctx.R0 + 0x48;
            ctx.R0 = Halfword(ctx.R0);
            ctx.R0 = ctx.R0 << 0x1f;

            uint shifted8 = ctx.R0 >> 0x1f;

            ctx.Z = shifted8 == 0;
            ctx.R0 = shifted8;

            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203895eu, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038940u, 13, true );

                NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389d0u );

                ctx.R1 = 0x0219c9acu;
                ctx.R0 = 1;
                ctx.R1 = ctx.R1 + 0x44;

                // Clearing bit 0 and then or-ing in 1 sets it whatever its old value. The other
                // bits are kept, and only 16 bits are stored back.
                ctx.R2 = Halfword(ctx.R1 + 4);
                ctx.R2 = ctx.R2 & ~ctx.R0;

                ctx.R0 = 1;
                ctx.R0 = ctx.R0 | ctx.R2;

                Write16(ctx.R1 + 4, (ushort)(ctx.R0));

                ctx.R0 = ctx.R1;

                ctx.R0 = ctx.R0 + 0xc;

                uint lhs61 = ctx.R1;
                uint rhs61 = 0x30;
                uint res61 = lhs61 + rhs61;

                ctx.N = (int)res61 < 0;
                ctx.Z = res61 == 0;
                ctx.C = res61 < lhs61;
                ctx.V = (int)((lhs61 ^ res61) & (rhs61 ^ res61)) < 0;

                ctx.R1 = res61;

                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02029164u, false );

                ctx.R14 = 0x0203895fu;
                PushActiveCall(0x0203895e);

                Funcs.FUN_02029164(ctx);

                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x0203895e)) return;
            }

            // Both outcomes of the bit test zero the word at +0x4c, pass +0x80 and +0x68 to
            // FUN_02029164, and store R4 at 0x020fb0d4 + 0x48, the word that was read for
            // FUN_020389F4 near the start.
            _L_0203895e:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038940u, 1, true ) + FetchCycles( 0x02038960u, 9, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389d0u );

            ctx.R0 = 0x0219c9acu;
            ctx.R1 = 0;

            Write32(ctx.R0 + 0x4c, ctx.R1);

            ctx.R1 = ctx.R0;

            ctx.R1 = ctx.R1 + 0x44;

            ctx.R0 = ctx.R1;

            ctx.R0 = ctx.R0 + 0x3c;

            uint lhs62 = ctx.R1;
            uint rhs62 = 0x24;
            uint res62 = lhs62 + rhs62;

            ctx.N = (int)res62 < 0;
            ctx.Z = res62 == 0;
            ctx.C = res62 < lhs62;
            ctx.V = (int)((lhs62 ^ res62) & (rhs62 ^ res62)) < 0;

            ctx.R1 = res62;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x02029164u, false );

            ctx.R14 = 0x02038973u;
            PushActiveCall(0x02038972);

            Funcs.FUN_02029164(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x02038972)) return;

            _L_02038972:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038960u, 2, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389dcu );

            ctx.R0 = 0x020fb0d4u;

            Write32(ctx.R0 + 0x48, ctx.R4);

            // Both branches meet here. The word at sp+0x40 is stored at 0x0219c9ac + 0x90. On the
            // path through 0x02038938 that word was not replaced with R6.
            _L_02038976:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038960u, 5, true ) + FetchCycles( 0x02038980u, 8, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389d0u );

            ctx.R0 = 0x0219c9acu;
            ctx.R1 = Word(ctx.R13 + 0x40);
            ctx.R0 = ctx.R0 + 0x90u;

            Write32(ctx.R0, ctx.R1);

            // 0x41 << 2 = 0x104. FUN_01FF9A60 gets sp+0xb8, 0x0219c9ac + 0x104 and 0x14, and then
            // sp+0xb8, 0x0219c9ac + 0x118 and 0x14. Together the two calls cover adjacent
            // 0x14-byte spans that end at +0x12c.
            ctx.R4 = 0x41;
            ctx.R6 = ctx.R13 + 0xb8;

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389d0u );

            ctx.R1 = 0x0219c9acu;
            ctx.R4 = ctx.R4 << 2;
            ctx.R0 = ctx.R6;

            uint lhs63 = ctx.R1;
            uint rhs63 = ctx.R4;
            uint res63 = lhs63 + rhs63;

            ctx.C = res63 < lhs63;
            ctx.V = (int)((lhs63 ^ res63) & (rhs63 ^ res63)) < 0;

            ctx.R1 = res63;

            uint imm10 = 0x14;

            ctx.N = (int)imm10 < 0;
            ctx.Z = imm10 == 0;
            ctx.R2 = imm10;

            // This call is charged a flat 2 cycles instead of going through JumpCycles.
            NTRModern.ARM9.Scheduler.Cycles += 2L;

            ctx.R14 = 0x02038991u;
            PushActiveCall(0x02038990);

            Funcs.FUN_01FF9A60(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x02038990)) return;

            _L_02038990:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038980u, 7, true );

            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles( 0x020389d0u );

            ctx.R1 = 0x0219c9acu;
            ctx.R4 = ctx.R4 + 0x14;
            ctx.R0 = ctx.R6;

            uint lhs64 = ctx.R1;
            uint rhs64 = ctx.R4;
            uint res64 = lhs64 + rhs64;

            ctx.C = res64 < lhs64;
            ctx.V = (int)((lhs64 ^ res64) & (rhs64 ^ res64)) < 0;

            ctx.R1 = res64;

            uint imm11 = 0x14;

            ctx.N = (int)imm11 < 0;
            ctx.Z = imm11 == 0;
            ctx.R2 = imm11;

            NTRModern.ARM9.Scheduler.Cycles += 2L;

            ctx.R14 = 0x0203899fu;
            PushActiveCall(0x0203899e);

            Funcs.FUN_01FF9A60(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x0203899e)) return;

            _L_0203899e:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x02038980u, 1, true ) + FetchCycles( 0x020389a0u, 1, true );

            // R5 = 1, from status 0x8001, leaves through 0x0203849a, which passes 0 to
            // FUN_020A4490. Otherwise 0x020389a4 passes 1.
            uint lhs65 = ctx.R5;
            uint rhs65 = 0u;
            uint res65 = lhs65 - rhs65;

            ctx.Z = res65 == 0;
            ctx.C = lhs65 >= rhs65;
            ctx.V = (int)((lhs65 ^ rhs65) & (lhs65 ^ res65)) < 0;

            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020389a4u, true );
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020389a0u, 1, true );
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x0203849au, true );

                goto _L_0203849a;
            }

            // Second exit. FUN_020A4490 gets the saved argument from sp+0x30 and 1, and R4 is set
            // to 1 for the return.
            _L_020389a4:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles( 0x020389a0u, 5, true );

            ctx.R0 = Word(ctx.R13 + 0x30);
            ctx.R1 = 1;

            uint imm12 = 1;
            ctx.N = (int)imm12 < 0;
            ctx.Z = imm12 == 0;

            ctx.R4 = imm12;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( 0x020a4490u, true );

            ctx.R14 = 0x020389afu;
            PushActiveCall(0x020389ae);

            Funcs.FUN_020A4490(ctx);

            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020389ae)) return;

            // Epilogue: R0 takes R4 with the flags a flag-setting move would give. The 0x108-byte
            // locals are then released and the six saved words read back, the last into retAddr
            // rather than a register.
            _L_020389ae:
            do {
            NTRModern.ARM9.Scheduler.Cycles += 1L + FetchCycles( 0x020389a0u, 3, true );

            uint lhs66 = ctx.R4;
            uint rhs66 = 0;
            uint res66 = lhs66 + rhs66;

            ctx.N = (int)res66 < 0;
            ctx.Z = res66 == 0;
            ctx.C = res66 < lhs66;
            ctx.V = (int)((lhs66 ^ res66) & (rhs66 ^ res66)) < 0;

            ctx.R0 = res66;
            ctx.R13 = ctx.R13 + 0x108;

            uint stackTop = ctx.R13;

            ctx.R3 = NTRModern.ARM9.Memory.Read32(stackTop);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(stackTop + 0x4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(stackTop + 0x8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(stackTop + 0xc);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(stackTop + 0x10);
            uint retAddr = NTRModern.ARM9.Memory.Read32(stackTop + 0x14);

            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving( stackTop, 6, false );

            ctx.R13 = stackTop + 0x18;

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles( retAddr, (retAddr & 0x01) != 0 );

            // A return address equal to the entry R14, bit 0 ignored, is an ordinary return. Any
            // other address that matches a label here continues inside this routine; a saved word
            // of 0x020389af, for example, resumes at 0x020389ae.
            if ((retAddr & 0xfffffffe) == r14) { retLink = retAddr; goto _L_return; }

            switch (retAddr & 0xfffffffeU) {
                case 0x0203849au: goto _L_0203849a;
                case 0x020384a6u: goto _L_020384a6;
                case 0x020384b8u: goto _L_020384b8;
                case 0x020384fcu: goto _L_020384fc;
                case 0x02038502u: goto _L_02038502;
                case 0x02038504u: goto _L_02038504;
                case 0x0203852au: goto _L_0203852a;
                case 0x02038548u: goto _L_02038548;
                case 0x02038552u: goto _L_02038552;
                case 0x0203856cu: goto _L_0203856c;
                case 0x0203857cu: goto _L_0203857c;
                case 0x0203858cu: goto _L_0203858c;
                case 0x0203859au: goto _L_0203859a;
                case 0x020385aau: goto _L_020385aa;
                case 0x020385ccu: goto _L_020385cc;
                case 0x020385eau: goto _L_020385ea;
                case 0x02038602u: goto _L_02038602;
                case 0x02038606u: goto _L_02038606;
                case 0x0203860eu: goto _L_0203860e;
                case 0x0203861au: goto _L_0203861a;
                case 0x02038624u: goto _L_02038624;
                case 0x02038632u: goto _L_02038632;
                case 0x0203863eu: goto _L_0203863e;
                case 0x0203864au: goto _L_0203864a;
                case 0x02038678u: goto _L_02038678;
                case 0x0203867au: goto _L_0203867a;
                case 0x02038680u: goto _L_02038680;
                case 0x02038684u: goto _L_02038684;
                case 0x0203868au: goto _L_0203868a;
                case 0x02038690u: goto _L_02038690;
                case 0x02038694u: goto _L_02038694;
                case 0x02038698u: goto _L_02038698;
                case 0x0203869cu: goto _L_0203869c;
                case 0x020386a0u: goto _L_020386a0;
                case 0x020386b0u: goto _L_020386b0;
                case 0x020386ceu: goto _L_020386ce;
                case 0x0203870eu: goto _L_0203870e;
                case 0x0203872cu: goto _L_0203872c;
                case 0x02038732u: goto _L_02038732;
                case 0x02038770u: goto _L_02038770;
                case 0x02038782u: goto _L_02038782;
                case 0x02038784u: goto _L_02038784;
                case 0x0203879eu: goto _L_0203879e;
                case 0x020387a0u: goto _L_020387a0;
                case 0x0203881au: goto _L_0203881a;
                case 0x02038834u: goto _L_02038834;
                case 0x02038842u: goto _L_02038842;
                case 0x0203884au: goto _L_0203884a;
                case 0x0203885cu: goto _L_0203885c;
                case 0x02038860u: goto _L_02038860;
                case 0x02038864u: goto _L_02038864;
                case 0x02038866u: goto _L_02038866;
                case 0x02038870u: goto _L_02038870;
                case 0x0203889cu: goto _L_0203889c;
                case 0x020388acu: goto _L_020388ac;
                case 0x020388b4u: goto _L_020388b4;
                case 0x020388b6u: goto _L_020388b6;
                case 0x0203891eu: goto _L_0203891e;
                case 0x0203892au: goto _L_0203892a;
                case 0x02038938u: goto _L_02038938;
                case 0x0203895eu: goto _L_0203895e;
                case 0x02038976u: goto _L_02038976;
                case 0x020389a4u: goto _L_020389a4;
                case 0x020389aeu: goto _L_020389ae;
            }

            // Subtracting the start lets one unsigned test cover both ends. Addresses from
            // 0x02038476 up to 0x020389df lie inside the routine but match no label, so they throw
            // JumpError; an address below the start wraps to a huge value and passes the test.
            if ((retAddr & 0xfffffffeU) - 0x02038476u < 0x56au) throw JumpError("FUN_02038474", 0x020389b2u, retAddr);
            // An address outside the routine goes to IndirectJump, then to TailJump with the R14
            // read before that call and the entry link. retLink then takes ctx.R14 for the CPSR
            // update.
            uint to = ctx.R14;
            IndirectJump(ctx, retAddr);
            TailJump(ctx, to, r14);
            retLink = ctx.R14;
            } while (false);

        // Bit 0 of the return address selects the instruction set. The mask 0xffffffdf clears CPSR
        // bit 5, the Thumb bit, and the shift copies bit 0 of the return address into it, so an
        // odd return address continues in Thumb state.
        _L_return:
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((retLink & 0x00000001) << 5), 0xff);
        }
    }
}
