/*
 * Four routines run ARM9 code at fixed addresses on a shared RecompContext: they keep registers
 * and flags in ctx, reach memory through NTRModern.ARM9.Memory and LibRecomp loads, and add each
 * block's cost to Scheduler.Cycles. FUN_020051A8 saves registers and calls FUN_020050BC and
 * FUN_02005158. When its fourth argument is nonzero, it then polls a word until bit 31 clears and
 * calls FUN_01FF96C0. FUN_020051FC and FUN_02005210 fill a state record at R0 from R1 and a loaded
 * word. FUN_02005234 reads that record's offsets 0, 4, 11 and 12, expands run-length coded input
 * from R1 through the pointer at offset 0, and writes the record back. Every function returns by
 * matching the return address against as_sp, the caller's R14 captured at entry, and three of them
 * can be entered mid-body through pending-resume labels.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9
{

    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// 0x020051a8
            /// </summary>
            public static void FUN_020051A8(RecompContext ctx)
            {
                 // as_sp keeps the caller's return address with bit 0 cleared, and the epilogue
                 // compares the popped return address against it to tell a plain return from a
                 // jump elsewhere. NoteEntry gets 33575336, which is 0x020051A8, this function's
                 // address.
                 LibRecomp.ARM9.Recomp.NoteEntry(33575336);uint as_sp = ctx.R14 & 0xFFFFFFFE;
                // When a resume is pending at one of the four label addresses, control jumps
                // straight to that label and skips the register save. Otherwise the block's fetch
                // cost is added to Cycles, and once Cycles reaches NextEvent, HandleEvents runs
                // before any instruction of the block.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) { if (LibRecomp.ARM9.Recomp.TakePendingResume(33575354)) goto L0; if (LibRecomp.ARM9.Recomp.TakePendingResume(33575368)) goto L1; if (LibRecomp.ARM9.Recomp.TakePendingResume(33575386)) goto L2; if (LibRecomp.ARM9.Recomp.TakePendingResume(33575408)) goto L3; } NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575328, 9, true);   LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33575336); if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33575336); }/* stmdb r13!, {r3, r4, r5, r6, r7, r14} */
                // _rv is the stack pointer before the push; the six registers go to _rv - 24
                // upward, lowest register at the lowest address, so R3 sits at the new stack top
                // and R14 at offset 20, the layout the epilogue reads back.
                uint _rv = ctx.R13;
                uint _rn = _rv - 24;
                NTRModern.ARM9.Memory.Write32(_rn, ctx.R3);
                NTRModern.ARM9.Memory.Write32(_rn + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_rn + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(_rn + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32(_rn + 16, ctx.R7);
                // After the six stores, the value SequentialSaving returns for the six-word run is
                // taken back off Cycles.
                NTRModern.ARM9.Memory.Write32(_rn + 20, ctx.R14);  NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_rn, 6, true);
                // R13 moves down only after all stores, matching stmdb write-back.
                ctx.R13 = _rv - 24;
                /* mov r6, r1 */
                ctx.R6 = ctx.R1;
                /* mvn r1, #0 */
                ctx.R1 = 0;
                // Zeroing then inverting gives R1 = 0xFFFFFFFF as the second argument to
                // FUN_020050BC; the caller's R1 is kept in R6.
                ctx.R1 = ~(ctx.R1);
                /* mov r5, r0 */
                ctx.R5 = ctx.R0;
                /* mov r7, r2 */
                ctx.R7 = ctx.R2;
                /* adds r4, r3, #0 */
                uint _a1 = ctx.R3;
                uint _b1 = 0;
                uint _r1 = _a1 + _b1;
                // Adding zero leaves the value unchanged, so C and V always come out false and
                // only N and Z depend on R3; R3 = 0 gives Z true and N false.
                ctx.N = (int)(_r1) < 0;
                ctx.Z = _r1 == 0;
                ctx.C = _r1 < _a1;
                ctx.V = (int)((_a1 ^ _r1) & (_b1 ^ _r1)) < 0;
                // R4 keeps the incoming R3, which later decides whether the polling loop and
                // FUN_01FF96C0 run at all.
                ctx.R4 = _r1;
                /* bl 0x020050bc */  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575100, true); ctx.R14 = 33575355; LibRecomp.ARM9.Recomp.PushActiveCall(33575354); Funcs.FUN_020050BC(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33575354)) { return; }
// Resume point after FUN_020050BC returns; a pending resume at 33575354 lands here too.
L0:

                /* mov r3, #1 */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575328, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33575360, 4, true);
                // Shifted left by 24 below, this gives FUN_02005158 0x01000000 as its fourth
                // argument, with R0, R1 and R2 taken from the caller's R0, R1 and R3.
                ctx.R3 = 1;
                /* mov r0, r5 */
                ctx.R0 = ctx.R5;
                /* mov r1, r6 */
                ctx.R1 = ctx.R6;
                /* adds r2, r4, #0 */
                uint _a4 = ctx.R4;
                uint _b4 = 0;
                uint _r4 = _a4 + _b4;
                // Only V is computed here because the lsl that follows overwrites N, Z and C
                // before any flag is read.
                ctx.V = (int)((_a4 ^ _r4) & (_b4 ^ _r4)) < 0;
                ctx.R2 = _r4;
                /* lsl r3, r3, #24 */
                uint _s4 = ctx.R3 << 24;
                ctx.N = (int)(_s4) < 0;
                ctx.Z = _s4 == 0;
                // C takes the last bit shifted out, bit 8 of the old R3; with R3 = 1 that bit is
                // 0, so C is false, and the result 0x01000000 leaves N and Z false as well.
                ctx.C = (ctx.R3 & 0x100) != 0;
                ctx.R3 = _s4;
                /* bl 0x02005158 */  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575256, true); ctx.R14 = 33575369; LibRecomp.ARM9.Recomp.PushActiveCall(33575368); Funcs.FUN_02005158(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33575368)) { return; }
// Resume point after FUN_02005158 returns.
L1:

                /* cmp r4, #0 */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575360, 2, true);
                // R4 still holds the caller's R3; zero there skips the wait loop and the final
                // call and goes straight to the epilogue.
                uint _c6 = ctx.R4;
                uint _c7 = 0;
                uint _c8 = _c6 - _c7;
                ctx.N = (int)(_c8) < 0;
                ctx.Z = _c8 == 0;
                ctx.C = _c6 >= _c7;
                ctx.V = (int)((_c6 ^ _c7) & (_c6 ^ _c8)) < 0;
                /* beq 0x020051fc */
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575408, true);
                    goto L3;
                }
                /* add r0, r5, r5, lsl #1 */  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575360, 7, true);
                // With the two steps below, R0 becomes (R5 * 3 + 2) * 4, that is R5 * 12 + 8; for
                // R5 = 1 this is 20, so the polled address is 0x040000B0 + 20 = 0x040000C4.
                ctx.R0 = ctx.R5 << 1;
                ctx.R0 = ctx.R5 + ctx.R0;
                /* add r0, r0, #2 */
                ctx.R0 = ctx.R0 + 2;
                /* mov r1, #1 */
                ctx.R1 = 1;
                /* ldr r2, [pc, #56] */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33575412);
                // The pc-relative load is charged through ReadWordCycles at 33575412 while its
                // value is given as a constant; R1 becomes the mask 0x80000000 below.
                ctx.R2 = 0x040000B0;
                /* lsl r0, r0, #2 */
                ctx.R0 = ctx.R0 << 2;
                /* lsl r1, r1, #31 */
                ctx.R1 = ctx.R1 << 31;
// Polling loop: the word at R0 + R2 is re-read until bit 31 is clear, with no iteration limit in
// this code.
L2:
                /* ldr r3, [r0, r2] */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575360, 3, true);
                // NoteBlock and the event check run on every pass, so scheduled events keep
                // advancing while the loop waits; a pending resume at 33575386 re-enters here.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33575386); if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33575386); }
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R2);
                /* tst r3, r1 */
                uint _d5 = ctx.R3 & ctx.R1;
                // tst only sets Z; N and C keep their earlier values.
                ctx.Z = _d5 == 0;
                /* bne 0x02005178 */
                if (!ctx.Z)
                {
                    // Bit 31 still set: charge the backward branch and read again.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575386, true);
                    goto L2;
                }
                // Loop left with bit 31 clear. The zero stored next lands at R13, the slot that
                // held the saved R3, so it is what the epilogue reloads into R3 unless the callee
                // writes that slot.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575392, 8, true);
                /* mov r0, #0 */
                ctx.R0 = 0;
                /* str r0, [r13] */
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                /* ldr r3, [pc, #56] */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33575416);
                // Fourth argument for FUN_01FF96C0, charged as a pc-relative read at 33575416; R0,
                // R1 and R2 become the caller's R0, R1 and R2 from R5, R6 and R7.
                ctx.R3 = 0xAF000001;
                /* mov r0, r5 */
                ctx.R0 = ctx.R5;
                /* mov r1, r6 */
                ctx.R1 = ctx.R6;
                /* adds r2, r7, #0 */
                uint _c9 = ctx.R7;
                uint _da = 0;
                uint _ca = _c9 + _da;
                // Adding zero again: R2 gets R7 unchanged, C and V come out false, N and Z follow
                // R7.
                ctx.N = (int)(_ca) < 0;
                ctx.Z = _ca == 0;
                ctx.C = _ca < _c9;
                ctx.V = (int)((_c9 ^ _ca) & (_da ^ _ca)) < 0;
                ctx.R2 = _ca;
                /* bl 0x01ff96c0 */  NTRModern.ARM9.Scheduler.Cycles += 2;
                // This call charges a flat 2 cycles instead of JumpCycles; R14 gets the next
                // address with bit 0 set, while the active-call record and the resume check use
                // the even address 33575408.
                ctx.R14 = 33575409;
                LibRecomp.ARM9.Recomp.PushActiveCall(33575408); Funcs.FUN_01FF96C0(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33575408)) { return; }
// Epilogue, also reached from the R4 == 0 branch and from a pending resume at 33575408.
L3:

                uint _ro;
                // do/while(false) lets an ordinary return break to the CPSR update, while label
                // matches leave by goto.
                do {
                    /* ldmia r13!, {r3, r4, r5, r6, r7, r14} */  NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33575392, 1, true);
                    uint _rl = ctx.R13;
                    uint _rm = _rl;
                    // Registers come back from the same six slots the prologue wrote; the saved
                    // R14 goes into _ro and ctx.R14 is left as it is.
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(_rm);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(_rm + 4);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(_rm + 8);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(_rm + 12);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(_rm + 16);
                    _ro = NTRModern.ARM9.Memory.Read32(_rm + 20);  NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_rm, 6, false);
                    // R13 returns to its entry value, undoing the 24-byte push.
                    ctx.R13 = _rl + 24;
                    /* bx r14 */
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_ro, (_ro & 1) != 0);
                    // A target equal to as_sp is the ordinary return; targets 33575386 and
                    // 33575408 re-enter the poll loop or this epilogue within the same call.
                    if ((_ro & ~1u) == as_sp) break; switch (_ro & ~1u) { case 33575386: goto L2; case 33575408: goto L3; }
                    // Any other target from 33575338 up to 33575419 raises JumpError; 33575338 +
                    // 82 = 33575420 is 0x020051FC, where the next function starts.
                    if ((_ro & ~1u) - 33575338u < 82u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_020051A8", 33575408, _ro); }
                    /* unknown indirect target */
                    { uint _ir = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, _ro); LibRecomp.ARM9.Recomp.TailJump(ctx, _ir, as_sp); }
                } while (false);
                // CPSR bit 5 (the Thumb bit) is cleared and then set from bit 0 of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_ro & 1) << 5), 255);
            }
            /// <summary>
            /// 0x020051fc
            /// </summary>
            public static void FUN_020051FC(RecompContext ctx)
            {
                 // Leaf routine with no stack use and no resume labels; the costs of both fetch
                 // groups are charged once at entry, before the event check.
                 LibRecomp.ARM9.Recomp.NoteEntry(33575420);uint as_sp = ctx.R14 & 0xFFFFFFFE;/* str r1, [r0] */  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575392, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33575424, 8, true);   LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33575420); if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33575420); }
                // Offset 0 gets R1 unchanged; offset 4 gets the word at R2 shifted right by 8.
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                /* ldr r1, [r2] */
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                /* lsrs r1, r1, #8 */
                uint _dp = ctx.R1 >> 8;
                // The last bit shifted out by lsrs #8 is bit 7, so C copies bit 7 of the loaded
                // word; for 0x00001234, offset 4 gets 0x12 and C is false since 0x34 has bit 7
                // clear.
                ctx.C = (ctx.R1 & 0x80) != 0;
                ctx.R1 = _dp;
                /* str r1, [r0, #4] */
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R1);
                /* movs r1, #0 */
                uint _dq = 0;
                // movs #0 makes N false and Z true and leaves C from the lsrs.
                ctx.N = (int)(_dq) < 0;
                ctx.Z = _dq == 0;
                // The four stores that follow clear bytes 8 through 13; offsets 11 and 12 are
                // where FUN_02005234 reads its control byte and block count, so a record set up
                // here starts with both at zero.
                ctx.R1 = _dq;
                /* strb r1, [r0, #11] */
                NTRModern.ARM9.Memory.Write8(ctx.R0 + 11, (byte)ctx.R1);
                /* strh r1, [r0, #12] */
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 12, (ushort)ctx.R1);
                /* strh r1, [r0, #8] */
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 8, (ushort)ctx.R1);
                /* strb r1, [r0, #10] */
                NTRModern.ARM9.Memory.Write8(ctx.R0 + 10, (byte)ctx.R1);
                /* bx r14 */  uint _ps = ctx.R14; NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_ps, (_ps & 1) != 0); if ((_ps & ~1u) != as_sp) { if ((_ps & ~1u) - 33575422u < 18u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_020051FC", 33575438, _ps); } uint _ir = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, _ps); LibRecomp.ARM9.Recomp.TailJump(ctx, _ir, as_sp); }
                // Reached after a return to as_sp or after the indirect-jump path; targets
                // 33575422 through 33575439 raise JumpError instead.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
            }
            /// <summary>
            /// 0x02005210
            /// </summary>
            public static void FUN_02005210(RecompContext ctx)
            {
                 LibRecomp.ARM9.Recomp.NoteEntry(33575440);uint as_sp = ctx.R14 & 0xFFFFFFFE;
                // A pending resume at 33575472 (0x02005230) skips the whole setup and goes to the
                // store at offset 18 with whatever R0 and R3 hold; otherwise the block is charged
                // and events checked first.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(33575472)) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575424, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33575456, 7, true);   LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33575440); if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33575440); }/* ldr r2, [r2] */
                // R2 is replaced by the word it points to. Offset 0 gets R1, offset 4 gets that
                // word shifted right by 8, offset 17 gets 3, and bytes 8 to 16 are cleared by the
                // stores that follow.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                /* mov r3, #0 */
                ctx.R3 = 0;
                /* str r1, [r0] */
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                /* lsr r1, r2, #8 */
                ctx.R1 = ctx.R2 >> 8;
                /* str r1, [r0, #4] */
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R1);
                /* mov r1, #3 */
                ctx.R1 = 3;
                /* strb r1, [r0, #17] */
                NTRModern.ARM9.Memory.Write8(ctx.R0 + 17, (byte)ctx.R1);
                /* lsl r1, r2, #28 */
                ctx.R1 = ctx.R2 << 28;
                /* strb r3, [r0, #15] */
                NTRModern.ARM9.Memory.Write8(ctx.R0 + 15, (byte)ctx.R3);
                /* strb r3, [r0, #16] */
                NTRModern.ARM9.Memory.Write8(ctx.R0 + 16, (byte)ctx.R3);
                /* str r3, [r0, #8] */
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 8, ctx.R3);
                /* strh r3, [r0, #12] */
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 12, (ushort)ctx.R3);
                /* strb r3, [r0, #14] */
                NTRModern.ARM9.Memory.Write8(ctx.R0 + 14, (byte)ctx.R3);
                /* lsrs r1, r1, #28 */
                uint _dr = ctx.R1 >> 28;
                // Shifting left then right by 28 keeps only the low four bits; for a loaded word
                // 0x00000305, offset 4 gets 3 and R1 becomes 5.
                ctx.N = (int)(_dr) < 0;
                ctx.Z = _dr == 0;
                // C is bit 27 of the shifted value, the last bit lsrs #28 moves out, which is bit
                // 3 of the loaded word.
                ctx.C = (ctx.R1 & 0x8000000) != 0;
                ctx.R1 = _dr;
                /* beq 0x02005230 */
                if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575472, true); } else {
                // Nonzero low nibble: R3 becomes 1; a zero nibble leaves R3 at the 0 set in the
                // setup.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575456, 1, true);
                /* movs r3, #1 */
                uint _ds = 1;
                ctx.N = (int)(_ds) < 0;
                ctx.Z = _ds == 0;
                ctx.R3 = _ds;
                }
                }
                // while(true) repeats the final store when the return target is 33575472, the
                // address of that store; every other outcome reaches break.
                while (true) {
                    /* strb r3, [r0, #18] */  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575456, 2, true);
                    // Offset 18 gets R3: 1 when the loaded word's low four bits are nonzero, else
                    // 0.
                    NTRModern.ARM9.Memory.Write8(ctx.R0 + 18, (byte)ctx.R3);
                    /* bx r14 */
                    uint _bx = ctx.R14; NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_bx, (_bx & 1) != 0); if ((_bx & ~1u) != as_sp) { if ((_bx & ~1u) == 33575472) continue; if ((_bx & ~1u) - 33575442u < 34u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_02005210", 33575474, _bx); } uint _ir = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, _bx); LibRecomp.ARM9.Recomp.TailJump(ctx, _ir, as_sp); }
                    // Targets from 33575442 to 33575475 other than 33575472 raise JumpError before
                    // this point.
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
            }
            /// <summary>
            /// 0x02005234
            /// </summary>
            public static void FUN_02005234(RecompContext ctx)
            {
                 // On entry R0 points at the state record, R1 at the input bytes, and R2 holds how
                 // many input bytes may be consumed; R0 returns the remaining output count.
                 LibRecomp.ARM9.Recomp.NoteEntry(33575476);uint as_sp = ctx.R14 & 0xFFFFFFFE;
                // A pending resume at any of the six label addresses jumps into the loop and skips
                // both the push and the state load; otherwise the entry block is charged and
                // events checked first.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) { if (LibRecomp.ARM9.Recomp.TakePendingResume(33575496)) goto L0; if (LibRecomp.ARM9.Recomp.TakePendingResume(33575512)) goto L1; if (LibRecomp.ARM9.Recomp.TakePendingResume(33575552)) goto L2; if (LibRecomp.ARM9.Recomp.TakePendingResume(33575564)) goto L3; if (LibRecomp.ARM9.Recomp.TakePendingResume(33575592)) goto L4; if (LibRecomp.ARM9.Recomp.TakePendingResume(33575620)) goto L5; } NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575456, 3, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33575488, 2, false);   LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33575476); if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33575476); }/* stmdb r13!, {r4, r5, r6, r7, r8} */
                uint _rv = ctx.R13;
                // R4 to R8 are saved at R13 - 20 in ascending order and restored from the same
                // slots at L5.
                uint _rn = _rv - 20;
                NTRModern.ARM9.Memory.Write32(_rn, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_rn + 4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(_rn + 8, ctx.R6);
                NTRModern.ARM9.Memory.Write32(_rn + 12, ctx.R7);
                NTRModern.ARM9.Memory.Write32(_rn + 16, ctx.R8);  NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_rn, 5, true);
                // Next the state is loaded: R3 is the write pointer from offset 0, R4 the
                // remaining output count from offset 4, R5 the control byte from offset 11 and R6
                // the bytes left in the current block from offset 12.
                ctx.R13 = _rv - 20;
                /* ldr r3, [r0] */
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                /* ldr r4, [r0, #4] */
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4);
                /* ldrb r5, [r0, #11] */
                ctx.R5 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 11);
                /* ldrh r6, [r0, #12] */
                ctx.R6 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 12);
// Top of the decode loop, re-entered after each new control byte.
L0:

                /* cmp r4, #0 */  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575488, 2, false);   LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33575496); if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33575496); }
                // R4 is compared as signed, so ble goes to the save point when the count is zero
                // or negative.
                uint _dt = ctx.R4;
                uint _du = 0;
                uint _ct = _dt - _du;
                ctx.N = (int)(_ct) < 0;
                ctx.Z = _ct == 0;
                ctx.C = _dt >= _du;
                ctx.V = (int)((_dt ^ _du) & (_dt ^ _ct)) < 0;
                /* ble 0x020052c4 */
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575620, false);
                    goto L5;
                }
                // Bit 7 of the control byte picks the mode: when set, one value byte is repeated
                // R6 times (L2); when clear, R6 bytes are copied one by one (L1).
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575488, 2, false);
                /* tst r5, #128 */
                uint _dv = ctx.R5 & 128;
                ctx.Z = _dv == 0;
                /* bne 0x02005280 */
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575552, false);
                    goto L2;
                }
// Literal copy: each pass moves one input byte to the output and decrements R6, R4 and R2, ending
// when R6 is no longer positive (new control byte) or R2 reaches zero (save and return).
L1:

                /* cmp r6, #0 */  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575488, 2, false);   LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33575512); if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33575512); }
                uint _dw = ctx.R6;
                uint _dx = 0;
                uint _cu = _dw - _dx;
                ctx.N = (int)(_cu) < 0;
                ctx.Z = _cu == 0;
                ctx.V = (int)((_dw ^ _dx) & (_dw ^ _cu)) < 0;
                /* ble 0x020052a8 */
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575592, false);
                    goto L4;
                }
                /* ldrb r7, [r1], #1 */  NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33575520, 7, false);
                // Post-increment load: R1 advances, and the byte comes from the old address.
                uint _dy = ctx.R1 + 1u;
                uint _dz = ctx.R1;
                ctx.R1 = _dy;
                ctx.R7 = NTRModern.ARM9.Memory.Read8(_dz);
                /* sub r6, r6, #1 */  ctx.R6 = ctx.R6 - 1;
                /* sub r4, r4, #1 */  ctx.R4 = ctx.R4 - 1;
                /* ldrb r8, [r3] */  uint _do = ctx.R3;
                uint _cv = NTRModern.ARM9.Memory.Read8(_do);
                /* strb r7, [r3] */
                NTRModern.ARM9.Memory.Write8(_do, (byte)ctx.R7);
                ctx.R8 = _cv;
                /* add r3, r3, #1 */  ctx.R3 = ctx.R3 + 1;

                /* subs r2, r2, #1 */
                uint _dp = ctx.R2;
                // R2 counts input bytes still allowed; at zero the state is saved with R6 kept, so
                // a later call can continue the same literal block.
                uint _dq = 1;
                uint _cw = _dp - _dq;
                ctx.N = (int)(_cw) < 0;
                ctx.Z = _cw == 0;
                ctx.C = _dp >= _dq;
                ctx.V = (int)((_dp ^ _dq) & (_dp ^ _cw)) < 0;
                ctx.R2 = _cw;
                /* beq 0x020052c4 */
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575620, false);
                    goto L5;
                }
                // Input remains: charge the backward branch and copy the next literal.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575520, 1, false);
                /* b 0x02005258 */  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575512, false);
                goto L1;
// Repeat mode: if R6 is positive, one value byte is read and written R6 times; otherwise a new
// control byte is read at L4.
L2:

                /* cmp r6, #0 */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575552, 2, false);
                uint _cx = ctx.R6;
                uint _cy = 0;
                uint _cz = _cx - _cy;
                ctx.N = (int)(_cz) < 0;
                ctx.Z = _cz == 0;
                ctx.V = (int)((_cx ^ _cy) & (_cx ^ _cz)) < 0;
                /* ble 0x020052a8 */
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575592, false);
                    goto L4;
                }
                /* ldrb r7, [r1], #1 */  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575552, 1, false);
                // Post-increment again: R7 gets the value byte and R1 moves past it.
                uint _eg = ctx.R1 + 1u;
                uint _eh = ctx.R1;
                ctx.R1 = _eg;
                ctx.R7 = NTRModern.ARM9.Memory.Read8(_eh);
// Fill loop, also a resume point: R7 goes to successive output bytes with R4 decremented each
// time, and the whole run is written without consuming further input.
L3:

                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33575552, 5, false);  LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33575564); if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33575564); }
                /* sub r4, r4, #1 */
                ctx.R4 = ctx.R4 - 1;
                /* ldrb r8, [r3] */
                uint _ei = ctx.R3;
                uint _cr = NTRModern.ARM9.Memory.Read8(_ei);
                /* strb r7, [r3] */
                NTRModern.ARM9.Memory.Write8(_ei, (byte)ctx.R7);
                ctx.R8 = _cr;
                /* add r3, r3, #1 */  ctx.R3 = ctx.R3 + 1;
                /* subs r6, r6, #1 */  uint _cs = ctx.R6;
                // subs with bgt keeps looping while R6 stays above zero as a signed value.
                uint _ck = 1;
                uint _cl = _cs - _ck;
                ctx.N = (int)(_cl) < 0;
                ctx.Z = _cl == 0;
                ctx.V = (int)((_cs ^ _ck) & (_cs ^ _cl)) < 0;
                ctx.R6 = _cl;
                /* bgt 0x0200528c */
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575564, false);
                    goto L3;
                }
                // Run finished: the single value byte counts once against R2.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575584, 2, false);
                /* subs r2, r2, #1 */
                uint _cm = ctx.R2;
                uint _cn = 1;
                uint _cp = _cm - _cn;
                ctx.N = (int)(_cp) < 0;
                ctx.Z = _cp == 0;
                ctx.C = _cm >= _cn;
                ctx.V = (int)((_cm ^ _cn) & (_cm ^ _cp)) < 0;
                ctx.R2 = _cp;
                /* beq 0x020052c4 */
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575620, false);
                    goto L5;
                }
// Reads the next control byte and derives the block length: 0x05 has bit 7 clear, so R6 = 5 + 1 =
// 6 literal bytes; 0x85 has bit 7 set, so R6 = 5 + 2 + 1 = 8 repeats.
L4:

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575584, 6, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33575616, 1, false);
                /* ldrb r5, [r1], #1 */  uint _ca = ctx.R1 + 1u;
                uint _cb = ctx.R1;
                ctx.R1 = _ca;
                ctx.R5 = NTRModern.ARM9.Memory.Read8(_cb);
                /* and r6, r5, #127 */  ctx.R6 = ctx.R5 & 127;
                /* tst r5, #128 */  uint _da = ctx.R5 & 128;
                // tst sets only Z, and addne acts on that Z.
                ctx.Z = _da == 0;
                /* addne r6, r6, #2 */  if (!ctx.Z) { ctx.R6 = ctx.R6 + 2; }
                /* add r6, r6, #1 */  ctx.R6 = ctx.R6 + 1;
                /* subs r2, r2, #1 */  uint _db = ctx.R2;
                // The control byte uses one input byte; with input left, control returns to L0 to
                // check R4 and the new mode.
                uint _dc = 1;
                uint _dd = _db - _dc;
                ctx.N = (int)(_dd) < 0;
                ctx.Z = _dd == 0;
                ctx.C = _db >= _dc;
                ctx.V = (int)((_db ^ _dc) & (_db ^ _dd)) < 0;
                ctx.R2 = _dd;
                /* bne 0x02005248 */
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575496, false);
                    goto L0;
                }
// Save point, reached when output or input runs out or on resume at 33575620; R3, R4, R5 and R6 go
// back to the offsets they came from so a later call continues from here.
L5:

                do {
                    /* str r3, [r0] */    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33575616, 7, false);
                    NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R3);
                    /* str r4, [r0, #4] */
                    NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R4);
                    /* strb r5, [r0, #11] */
                    NTRModern.ARM9.Memory.Write8(ctx.R0 + 11, (byte)ctx.R5);
                    /* strh r6, [r0, #12] */
                    NTRModern.ARM9.Memory.Write16(ctx.R0 + 12, (ushort)ctx.R6);
                    /* mov r0, r4 */
                    ctx.R0 = ctx.R4;
                    /* ldmia r13!, {r4, r5, r6, r7, r8} */  uint _di = ctx.R13;
                    // R4, the remaining output count, was copied into R0 as the return value
                    // before R4 is reloaded from the stack.
                    uint _dj = _di;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(_dj);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(_dj + 4);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(_dj + 8);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(_dj + 12);
                    ctx.R8 = NTRModern.ARM9.Memory.Read32(_dj + 16);  NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_dj, 5, false);
                    // R13 returns to its entry value, undoing the 20-byte push.
                    ctx.R13 = _di + 20;
                    /* bx r14 */
                    uint _he = ctx.R14;
                    // R14 was not pushed, so the return target comes straight from ctx.R14.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_he, (_he & 1) != 0);
                    // A label address re-enters that point of the decoder within the same call.
                    if ((_he & ~1u) == as_sp) break; switch (_he & ~1u) { case 33575496: goto L0; case 33575512: goto L1; case 33575552: goto L2; case 33575564: goto L3; case 33575592: goto L4; case 33575620: goto L5; }
                    // 33575478 + 170 = 33575648, so any other target inside this function raises
                    // JumpError rather than taking the indirect-jump path.
                    if ((_he & ~1u) - 33575478u < 170u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_02005234", 33575644, _he); }
                    /* unknown indirect target */
                    { uint _ir = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, _he); LibRecomp.ARM9.Recomp.TailJump(ctx, _ir, as_sp); }
                } while (false);
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
            }
        }
    }

}
