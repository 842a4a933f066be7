/*
 * Two Thumb routines run against a RecompContext register file and emulated memory, and each may
 * clear or set bit 3 of a 16-bit field in an object reached from its argument. Each builds a
 * 16-byte stack buffer holding the result of FUN_020A532C and the caller's R0, each stored twice.
 * It passes the buffer's address to FUN_02032D04 with small selectors (0 and 1, and 2 in the first
 * routine), then uses the answers to look up an object through FUN_0203611C or FUN_020BDC98 and to
 * choose the bit value. Time is charged into the shared Cycles counter per block and per branch,
 * and each call site has a label, so a pending resume can enter a body at the instruction after
 * that call. On the normal path both routines return 0 in R0.
 */
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address range: 0x02038be0 - 0x02038c60
        public static void FUN_02038BE0(RecompContext ctx)
        {
            // Entry bookkeeping runs on every call, including resumed ones, before any
            // pending-resume dispatch.
            NoteEntry(0x02038be0);
            // Bit 0 of the link register only marks Thumb state, so it is masked off. At the end
            // the popped PC is compared with this value to recognise a plain return to the caller.
            var return_target = ctx.R14 & ~1U;
            // When a resume is pending, control jumps straight to the label for the recorded
            // address and skips the push and stack adjustment, so they are not repeated. Only the
            // addresses listed here can be resumed.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02038bea)) goto L_02038bea;
                if (TakePendingResume(0x02038bfc)) goto L_02038bfc;
                if (TakePendingResume(0x02038c08)) goto L_02038c08;
                if (TakePendingResume(0x02038c12)) goto L_02038c12;
                if (TakePendingResume(0x02038c18)) goto L_02038c18;
                if (TakePendingResume(0x02038c20)) goto L_02038c20;
                if (TakePendingResume(0x02038c3a)) goto L_02038c3a;
                if (TakePendingResume(0x02038c3c)) goto L_02038c3c;
                if (TakePendingResume(0x02038c3e)) goto L_02038c3e;
                if (TakePendingResume(0x02038c54)) goto L_02038c54;
            }
            // Charges fetch time for the first block, which is 5 instructions starting at
            // 0x02038be0.
            Cycles += FetchCycles(0x02038be0, 5, true);
            NoteBlock(ctx, 0x02038be0);
            // If the counter has reached the next scheduled event, the scheduler runs before any
            // register or memory change.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02038be0);
            // push {r3, r4, r5, r6, r7, lr}
            {
                // Registers are stored in ascending order from SP-24 with LR at the highest
                // address, as a full-descending push. Subtracting SequentialSaving accounts for
                // the six words going out as one sequential burst.
                uint _sp = ctx.R13;
                uint _addr = _sp - 24;
                Write32(_addr, ctx.R3);
                Write32(_addr + 4, ctx.R4);
                Write32(_addr + 8, ctx.R5);
                Write32(_addr + 12, ctx.R6);
                Write32(_addr + 16, ctx.R7);
                Write32(_addr + 20, ctx.R14);
                Cycles -= SequentialSaving(_addr, 6, true);
                ctx.R13 = _sp - 24;
            }
            // sub sp, #0x10
            ctx.R13 = ctx.R13 - 16;
            // adds r4, r0, #0
            {
                // R4 keeps the incoming R0, the caller's argument, until the first query call. No
                // instruction in this method reads these flags before they are written again.
                uint _l = ctx.R0;
                uint _r = 0;
                uint __result = _l + _r;
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < _l;
                ctx.V = (int)((_l ^ __result) & (_r ^ __result)) < 0;
                ctx.R4 = __result;
            }
            // bl FUN_020a532c
            Cycles += JumpCycles(0x020a532c, true);
            // LR gets the address of the next instruction with bit 0 set, so the callee returns in
            // Thumb state. PushActiveCall records the same site for unwinding.
            ctx.R14 = 0x02038beb;
            PushActiveCall(0x02038bea);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            // If the scheduler is unwinding after the callee and this site is not the one being
            // resumed, the method returns at once and leaves the rest of its body unrun.
            if (IsUnwinding && !TryResumeAt(0x02038bea)) return;
          L_02038bea:
            Cycles += FetchCycles(0x02038be0, 9, true);
            // mov r7, sp
            ctx.R7 = ctx.R13;
            // str r0, [sp, #8]
            Write32(ctx.R13 + 8, ctx.R0);
            // str r0, [sp]
            Write32(ctx.R13, ctx.R0);
            // add r0, r7, #0
            {
                // R7 is the base of the 16-byte buffer: [SP] and [SP+8] hold the FUN_020A532C
                // result, and [SP+4] and [SP+12] hold the argument, which is stored just below. R0
                // points at the buffer and R1 = 0 is the selector for the first query.
                uint _l = ctx.R7;
                uint _r = 0;
                uint __result = _l + _r;
                ctx.C = __result < _l;
                ctx.V = (int)((_l ^ __result) & (_r ^ __result)) < 0;
                ctx.R0 = __result;
            }
            // movs r1, #0
            {
                uint _v = 0;
                ctx.N = (int)(_v) < 0;
                ctx.Z = _v == 0;
                ctx.R1 = _v;
            }
            // str r4, [sp, #0xc]
            Write32(ctx.R13 + 12, ctx.R4);
            // str r4, [sp, #4]
            Write32(ctx.R13 + 4, ctx.R4);
            // bl FUN_02032d04
            Cycles += JumpCycles(0x02032d04, true);
            // The return address for the second FUN_02032D04 call site; the selector-0 answer
            // arrives in R0.
            ctx.R14 = 0x02038bfd;
            PushActiveCall(0x02038bfc);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02038bfc)) return;
          L_02038bfc:
            Cycles += FetchCycles(0x02038be0, 2, true) + FetchCycles(0x02038c00, 4, true);
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // add r0, r7, #0
            {
                // R4 now holds the selector-0 answer, and the argument remains only in the buffer.
                // R7 still addresses the buffer because it is callee-saved under the ARM calling
                // convention.
                uint _l = ctx.R7;
                uint _r = 0;
                uint __result = _l + _r;
                ctx.C = __result < _l;
                ctx.V = (int)((_l ^ __result) & (_r ^ __result)) < 0;
                ctx.R0 = __result;
            }
            // mov r1, #1
            ctx.R1 = 1;
            // movs r5, #1
            {
                // R5 starts at 1 and becomes the bit value written later. It is cleared only when
                // the selector-2 query returns 0.
                uint _v = 1;
                ctx.N = (int)(_v) < 0;
                ctx.Z = _v == 0;
                ctx.R5 = _v;
            }
            // bl FUN_02032d04
            Cycles += JumpCycles(0x02032d04, true);
            ctx.R14 = 0x02038c09;
            PushActiveCall(0x02038c08);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02038c08)) return;
          L_02038c08:
            Cycles += FetchCycles(0x02038c00, 5, true);
            // mov r6, r0
            ctx.R6 = ctx.R0;
            // add r0, r7, #0
            {
                // Third query on the same buffer, with selector 2 in R1. R6 keeps the selector-1
                // answer for FUN_0203611C.
                uint _l = ctx.R7;
                uint _r = 0;
                uint __result = _l + _r;
                ctx.C = __result < _l;
                ctx.V = (int)((_l ^ __result) & (_r ^ __result)) < 0;
                ctx.R0 = __result;
            }
            // movs r1, #2
            {
                uint _v = 2;
                ctx.N = (int)(_v) < 0;
                ctx.Z = _v == 0;
                ctx.R1 = _v;
            }
            // bl FUN_02032d04
            Cycles += JumpCycles(0x02032d04, true);
            ctx.R14 = 0x02038c13;
            PushActiveCall(0x02038c12);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02038c12)) return;
          L_02038c12:
            Cycles += FetchCycles(0x02038c00, 2, true);
            // cmp r0, #0
            ctx.Z = ctx.R0 == 0;
            // bne _02038c18
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x02038c18, true);
            }
            else
            {
                // A zero from selector 2 clears R5, so bit 3 will be written as 0. Any non-zero
                // answer keeps R5 = 1.
                Cycles += FetchCycles(0x02038c00, 1, true);
                // mov r5, #0
                ctx.R5 = 0;
            }
          // Both paths merge here with R5 equal to 0 or 1.
          L_02038c18:
            Cycles += FetchCycles(0x02038c00, 4, true);
            // mov r0, r4
            ctx.R0 = ctx.R4;
            // adds r1, r6, #0
            {
                // FUN_0203611C receives the selector-0 answer in R0 and the selector-1 answer in
                // R1. Its result is used as an object pointer at 0x02038c3e.
                uint _l = ctx.R6;
                uint _r = 0;
                uint __result = _l + _r;
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < _l;
                ctx.V = (int)((_l ^ __result) & (_r ^ __result)) < 0;
                ctx.R1 = __result;
            }
            // bl FUN_0203611c
            Cycles += JumpCycles(0x0203611c, true);
            ctx.R14 = 0x02038c21;
            PushActiveCall(0x02038c20);
            Funcs.FUN_0203611C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02038c20)) return;
          L_02038c20:
            Cycles += FetchCycles(0x02038c20, 2, true);
            // cmp r0, #0
            {
                uint _l = ctx.R0;
                uint _r = 0;
                uint __result = _l - _r;
                ctx.Z = __result == 0;
                ctx.C = _l >= _r;
                ctx.V = (int)((_l ^ _r) & (_l ^ __result)) < 0;
            }
            // beq _02038c54
            if (ctx.Z)
            {
                // A zero lookup result skips the field update and goes straight to the exit, which
                // still returns 0.
                Cycles += JumpCycles(0x02038c54, true);
                goto L_02038c54;
            }
            // The update runs only when the selector-0 answer in R4 is 0x100 (1 << 8), 0x101 or
            // 0x1004. For example, R4 = 0x102 fails all three compares and jumps to the exit.
            Cycles += FetchCycles(0x02038c20, 4, true);
            // mov r1, #1
            ctx.R1 = 1;
            // lsl r1, r1, #8
            ctx.R1 = ctx.R1 << 8;
            // cmp r4, r1
            {
                uint _l = ctx.R4;
                uint _r = ctx.R1;
                uint __result = _l - _r;
                ctx.Z = __result == 0;
            }
            // beq _02038c3a
            if (ctx.Z)
            {
                // R4 equals 0x100: control falls into the stub at 0x02038c3a, which branches on to
                // the shared update.
                Cycles += JumpCycles(0x02038c3a, true);
            }
            else
            {
                // Builds 0x101 by adding 1 to the 0x100 already in R1.
                Cycles += FetchCycles(0x02038c20, 3, true);
                // add r1, r1, #1
                ctx.R1 = ctx.R1 + 1U;
                // cmp r4, r1
                {
                    uint _l = ctx.R4;
                    uint _r = ctx.R1;
                    uint __result = _l - _r;
                    ctx.Z = __result == 0;
                }
                // beq _02038c3e
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x02038c3e, true);
                    goto L_02038c3e;
                }
                Cycles += FetchCycles(0x02038c20, 3, true);
                // ldr r1, =0x1004
                Cycles += ReadWordCycles(0x02038c5c);
                // The literal-pool read is only charged as cycles, and the constant is loaded
                // directly.
                ctx.R1 = 4100U;
                // cmp r4, r1
                {
                    uint _l = ctx.R4;
                    uint _r = ctx.R1;
                    uint __result = _l - _r;
                    ctx.Z = __result == 0;
                    ctx.C = _l >= _r;
                    ctx.V = (int)((_l ^ _r) & (_l ^ __result)) < 0;
                }
                // beq _02038c3c
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x02038c3c, true);
                    goto L_02038c3c;
                }
                Cycles += FetchCycles(0x02038c20, 1, true);
                // b _02038c54
                Cycles += JumpCycles(0x02038c54, true);
                goto L_02038c54;
            }
          // Two-step branch stubs. Each adds a fetch and a jump before reaching the shared update
          // at 0x02038c3e.
          L_02038c3a:
            Cycles += FetchCycles(0x02038c20, 1, true);
            // b _02038c3e
            Cycles += JumpCycles(0x02038c3e, true);
            goto L_02038c3e;
          L_02038c3c:
            Cycles += FetchCycles(0x02038c20, 1, true);
            Cycles += JumpCycles(0x02038c3e, true);
          L_02038c3e:
            Cycles += FetchCycles(0x02038c20, 1, true) + FetchCycles(0x02038c40, 10, true);
            // ldr r0, [r0, #0x28]
            ctx.R0 = Word((ctx.R0 + 40));
            // mov r1, #8
            ctx.R1 = 8;
            // add r0, #0x44
            {
                // R0 becomes Word(lookup + 40) + 68. The halfword edited next is therefore 72
                // bytes past the pointer stored at offset 40 of the looked-up object.
                uint _l = ctx.R0;
                uint _r = 68;
                uint __result = _l + _r;
                ctx.V = (int)((_l ^ __result) & (_r ^ __result)) < 0;
                ctx.R0 = __result;
            }
            // ldrh r2, [r0, #4]
            ctx.R2 = Halfword((ctx.R0 + 4));
            // bic r2, r1
            ctx.R2 = ctx.R2 & ~ctx.R1;
            // lsl r1, r5, #0x10
            ctx.R1 = ctx.R5 << 16;
            // lsr r1, r1, #0x10
            ctx.R1 = ctx.R1 >> 16;
            // lsl r1, r1, #0x1f
            ctx.R1 = ctx.R1 << 31;
            // lsr r1, r1, #0x1c
            uint _tmp_0237 = ctx.R1 >> 28;
            // The shift chain turns R5 into (R5 & 1) << 3: it keeps the low 16 bits, moves bit 0
            // up to bit 31, then down to bit 3. R5 = 1 gives 8 and R5 = 0 gives 0. Carry takes bit
            // 27, the last bit shifted out by lsr #28.
            ctx.C = (ctx.R1 & 0x8000000) != 0;
            ctx.R1 = _tmp_0237;
            // orr r1, r2
            ctx.R1 = ctx.R1 | ctx.R2;
            // strh r1, [r0, #4]
            Write16(ctx.R0 + 4, (ushort)ctx.R1);
          // Common exit for every normal path, including a zero lookup and an unmatched R4. It
          // returns 0 in R0 and releases the 16-byte buffer.
          L_02038c54:
            Cycles += 1 + FetchCycles(0x02038c40, 3, true);
            // movs r0, #0
            {
                uint _v = 0;
                ctx.N = (int)(_v) < 0;
                ctx.Z = _v == 0;
                ctx.R0 = _v;
            }
            // add sp, #0x10
            ctx.R13 = ctx.R13 + 16;
            // pop {r3, r4, r5, r6, r7, pc}
            uint _v_post;
            {
                // Restores R3–R7 from the prologue's frame and reads the saved LR into _v_post as
                // the new PC, instead of branching directly.
                uint _base = ctx.R13;
                uint _addr = _base;
                ctx.R3 = Read32(_addr);
                ctx.R4 = Read32(_addr + 4);
                ctx.R5 = Read32(_addr + 8);
                ctx.R6 = Read32(_addr + 12);
                ctx.R7 = Read32(_addr + 16);
                _v_post = Read32(_addr + 20);
                Cycles -= SequentialSaving(_addr, 6, false);
                ctx.R13 = _base + 24;
            }
            // The cost of the jump depends on whether bit 0 of the popped value selects Thumb
            // state.
            Cycles += JumpCycles(_v_post, (_v_post & 1) != 0);
            // A popped PC equal to the entry LR is an ordinary return. Addresses of labels inside
            // this method continue there, and any other address inside the method's range raises
            // JumpError. Anything outside the range goes through IndirectJump and then TailJump
            // toward return_target.
            if ((_v_post & ~1U) == return_target) goto _fn_return;
            switch (_v_post & ~1U)
            {
                case 0x02038c18: goto L_02038c18;
                case 0x02038c3a: goto L_02038c3a;
                case 0x02038c3c: goto L_02038c3c;
                case 0x02038c3e: goto L_02038c3e;
                case 0x02038c54: goto L_02038c54;
            }
            if ((_v_post & ~1U) is >= 0x02038be2 and < 0x02038c60) throw JumpError("FUN_02038BE0", 0x02038c58, _v_post);
            // LR is captured before IndirectJump, so TailJump receives the value it had at this
            // point.
            var _return_addr_3301 = ctx.R14;
            IndirectJump(ctx, _v_post);
            TailJump(ctx, _return_addr_3301, return_target);
          _fn_return:;
            // Bit 5 of CPSR (Thumb state) is taken from bit 0 of the return address, and the other
            // bits are kept from the current CPSR.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_v_post & 1U) << 5), 0xFF);
        }

        // Address range: 0x02038c60 - 0x02038cc4
        public static void FUN_02038C60(RecompContext ctx)
        {
            // Uses the same entry, resume and call-site scheme as FUN_02038BE0. Its resume points
            // sit after each of its four calls and at its two branch targets.
            NoteEntry(0x02038c60);
            var return_target = ctx.R14 & ~1U;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02038c6a)) goto L_02038c6a;
                if (TakePendingResume(0x02038c7e)) goto L_02038c7e;
                if (TakePendingResume(0x02038c8e)) goto L_02038c8e;
                if (TakePendingResume(0x02038c9e)) goto L_02038c9e;
                if (TakePendingResume(0x02038ca4)) goto L_02038ca4;
                if (TakePendingResume(0x02038cb6)) goto L_02038cb6;
            }
            Cycles += FetchCycles(0x02038c60, 5, true);
            NoteBlock(ctx, 0x02038c60);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02038c60);
            // push {r4, r5, r6, lr}
            {
                // Saves R4–R6 and LR as a 16-byte block below SP. The next step reserves another
                // 16 bytes for the query buffer.
                uint _sp = ctx.R13;
                uint _addr = _sp - 16;
                Write32(_addr, ctx.R4);
                Write32(_addr + 4, ctx.R5);
                Write32(_addr + 8, ctx.R6);
                Write32(_addr + 12, ctx.R14);
                Cycles -= SequentialSaving(_addr, 4, true);
                ctx.R13 = _sp - 16;
            }
            // sub sp, #0x10
            ctx.R13 = ctx.R13 - 16;
            // adds r4, r0, #0
            {
                // R4 keeps the caller's argument until it is stored into the buffer at SP+4 and
                // SP+12.
                uint _l = ctx.R0;
                uint _r = 0;
                uint __result = _l + _r;
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < _l;
                ctx.V = (int)((_l ^ __result) & (_r ^ __result)) < 0;
                ctx.R4 = __result;
            }
            // bl FUN_020a532c
            Cycles += JumpCycles(0x020a532c, true);
            ctx.R14 = 0x02038c6b;
            PushActiveCall(0x02038c6a);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02038c6a)) return;
          L_02038c6a:
            Cycles += FetchCycles(0x02038c60, 10, true);
            // mov r5, sp
            ctx.R5 = ctx.R13;
            // str r0, [sp, #8]
            Write32(ctx.R13 + 8, ctx.R0);
            // str r0, [sp]
            Write32(ctx.R13, ctx.R0);
            // add r0, r5, #0
            {
                // R5 is the buffer base here, with the same layout as in FUN_02038BE0. R6 = 0 is
                // kept as the value copied into R5 when the selector-1 query fails.
                uint _l = ctx.R5;
                uint _r = 0;
                uint __result = _l + _r;
                ctx.C = __result < _l;
                ctx.V = (int)((_l ^ __result) & (_r ^ __result)) < 0;
                ctx.R0 = __result;
            }
            // mov r1, #0
            ctx.R1 = 0;
            // str r4, [sp, #0xc]
            Write32(ctx.R13 + 12, ctx.R4);
            // str r4, [sp, #4]
            Write32(ctx.R13 + 4, ctx.R4);
            // movs r6, #0
            {
                uint _v = 0;
                ctx.N = (int)(_v) < 0;
                ctx.Z = _v == 0;
                ctx.R6 = _v;
            }
            // bl FUN_02032d04
            Cycles += JumpCycles(0x02032d04, true);
            ctx.R14 = 0x02038c7f;
            PushActiveCall(0x02038c7e);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02038c7e)) return;
          L_02038c7e:
            Cycles += FetchCycles(0x02038c60, 1, true) + FetchCycles(0x02038c80, 7, true);
            // lsl r0, r0, #0x10
            ctx.R0 = ctx.R0 << 16;
            // lsr r2, r0, #0x10
            ctx.R2 = ctx.R0 >> 16;
            // ldr r0, =0x0219c0d0
            Cycles += ReadWordCycles(0x02038cbc);
            // R2 gets the low 16 bits of the selector-0 answer; for example, 0x00012345 becomes
            // 0x2345. R0 will be the word stored at 0x0219c0d0 plus 16, and R1 is 0x1004. Together
            // these form the three arguments for FUN_020BDC98.
            ctx.R0 = 35242192U;
            // ldr r1, =0x1004
            Cycles += ReadWordCycles(0x02038cc0);
            ctx.R1 = 4100U;
            // ldr r0, [r0]
            ctx.R0 = Word(ctx.R0);
            // adds r0, #0x10
            {
                uint _l = ctx.R0;
                uint _r = 16;
                uint __result = _l + _r;
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < _l;
                ctx.V = (int)((_l ^ __result) & (_r ^ __result)) < 0;
                ctx.R0 = __result;
            }
            // bl FUN_020bdc98
            Cycles += JumpCycles(0x020bdc98, true);
            ctx.R14 = 0x02038c8f;
            PushActiveCall(0x02038c8e);
            Funcs.FUN_020BDC98(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02038c8e)) return;
          L_02038c8e:
            Cycles += FetchCycles(0x02038c80, 2, true);
            // cmp r0, #0
            {
                uint _l = ctx.R0;
                uint _r = 0;
                uint __result = _l - _r;
                ctx.Z = __result == 0;
                ctx.C = _l >= _r;
                ctx.V = (int)((_l ^ _r) & (_l ^ __result)) < 0;
            }
            // beq _02038cb6
            if (ctx.Z)
            {
                // A zero result skips the update and exits, still returning 0.
                Cycles += JumpCycles(0x02038cb6, true);
                goto L_02038cb6;
            }
            // The argument in R4 is replaced by the word at offset 40 of the returned object. The
            // halfword edited later sits 30 bytes past that pointer.
            Cycles += FetchCycles(0x02038c80, 6, true);
            // ldr r4, [r0, #0x28]
            ctx.R4 = Word((ctx.R0 + 40));
            // add r0, r5, #0
            {
                // R5 must be read as the buffer base before the next instruction turns it into the
                // flag value 1. Swapping these steps would pass 1 as the buffer address.
                uint _l = ctx.R5;
                uint _r = 0;
                uint __result = _l + _r;
                ctx.C = __result < _l;
                ctx.V = (int)((_l ^ __result) & (_r ^ __result)) < 0;
                ctx.R0 = __result;
            }
            // mov r1, #1
            ctx.R1 = 1;
            // movs r5, #1
            {
                uint _v = 1;
                ctx.N = (int)(_v) < 0;
                ctx.Z = _v == 0;
                ctx.R5 = _v;
            }
            // bl FUN_02032d04
            Cycles += JumpCycles(0x02032d04, true);
            ctx.R14 = 0x02038c9f;
            PushActiveCall(0x02038c9e);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02038c9e)) return;
          L_02038c9e:
            Cycles += FetchCycles(0x02038c80, 1, true) + FetchCycles(0x02038ca0, 1, true);
            // cmp r0, #0
            {
                uint _l = ctx.R0;
                uint _r = 0;
                uint __result = _l - _r;
                ctx.Z = __result == 0;
                ctx.V = (int)((_l ^ _r) & (_l ^ __result)) < 0;
            }
            // bne _02038ca4
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x02038ca4, true);
            }
            else
            {
                // A selector-1 answer of 0 copies R6 (0) into R5, so bit 3 is written as 0.
                // Otherwise R5 stays 1.
                Cycles += FetchCycles(0x02038ca0, 1, true);
                // add r5, r6, #0
                {
                    uint _l = ctx.R6;
                    uint _r = 0;
                    uint __result = _l + _r;
                    ctx.V = (int)((_l ^ __result) & (_r ^ __result)) < 0;
                    ctx.R5 = __result;
                }
            }
          // Unlike the first routine, no check on the selector-0 answer gates this update; a
          // non-zero result from FUN_020BDC98 is enough.
          L_02038ca4:
            Cycles += FetchCycles(0x02038ca0, 9, true);
            // ldrh r1, [r4, #0x1e]
            ctx.R1 = Halfword((ctx.R4 + 30));
            // mov r0, #8
            ctx.R0 = 8;
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // lsl r0, r5, #0x10
            ctx.R0 = ctx.R5 << 16;
            // lsr r0, r0, #0x10
            ctx.R0 = ctx.R0 >> 16;
            // lsl r0, r0, #0x1f
            ctx.R0 = ctx.R0 << 31;
            // lsr r0, r0, #0x1c
            uint _tmp_02396 = ctx.R0 >> 28;
            // Uses the same (R5 & 1) << 3 chain as the first routine, then merges the result into
            // the halfword at R4 + 30 after clearing bit 3, so the other bits keep their values.
            // For example, 0x002C with R5 = 0 becomes 0x0024.
            ctx.C = (ctx.R0 & 0x8000000) != 0;
            ctx.R0 = _tmp_02396;
            // orr r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;
            // strh r0, [r4, #0x1e]
            Write16(ctx.R4 + 30, (ushort)ctx.R0);
          // Common exit: every normal path returns 0 in R0 and releases the buffer.
          L_02038cb6:
            Cycles += 1 + FetchCycles(0x02038ca0, 3, true);
            // movs r0, #0
            {
                uint _v = 0;
                ctx.N = (int)(_v) < 0;
                ctx.Z = _v == 0;
                ctx.R0 = _v;
            }
            // add sp, #0x10
            ctx.R13 = ctx.R13 + 16;
            // pop {r4, r5, r6, pc}
            uint _v_post;
            {
                // Restores R4–R6 and takes the saved LR as the new PC in _v_post.
                uint _base = ctx.R13;
                uint _addr = _base;
                ctx.R4 = Read32(_addr);
                ctx.R5 = Read32(_addr + 4);
                ctx.R6 = Read32(_addr + 8);
                _v_post = Read32(_addr + 12);
                Cycles -= SequentialSaving(_addr, 4, false);
                ctx.R13 = _base + 16;
            }
            Cycles += JumpCycles(_v_post, (_v_post & 1) != 0);
            // Return handling matches the first routine. Only 0x02038ca4 and 0x02038cb6 are
            // internal continuation targets, and other addresses from 0x02038c62 to 0x02038cc3
            // raise JumpError.
            if ((_v_post & ~1U) == return_target) goto _fn_return;
            switch (_v_post & ~1U)
            {
                case 0x02038ca4: goto L_02038ca4;
                case 0x02038cb6: goto L_02038cb6;
            }
            if ((_v_post & ~1U) is >= 0x02038c62 and < 0x02038cc4) throw JumpError("FUN_02038C60", 0x02038cba, _v_post);
            var _return_addr_3307 = ctx.R14;
            IndirectJump(ctx, _v_post);
            TailJump(ctx, _return_addr_3307, return_target);
          _fn_return:;
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_v_post & 1U) << 5), 0xFF);
        }
    }
}
