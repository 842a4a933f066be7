/*
 * Runs a guest Thumb routine that takes one argument in R0, keeps it in R4 and on the stack, calls
 * FUN_020A532C and then FUN_0205D684, and uses the second result as an index into a signed byte
 * table at 35256324. A negative table entry skips straight to a final FUN_020A4490(argument, 0)
 * call. Otherwise the entry selects a block at 35265420 + entry × 598, and FUN_020A4490(argument,
 * 1) is called first if FUN_020870E4 reports nonzero for that entry. Slots 4 to 8 of the block, 20
 * bytes apart, are then scanned; each slot with a nonzero halfword is run through FUN_02035AE4,
 * FUN_02075D5C and FUN_02075EAC using two stack buffers. A result halfword in 103..106 ends the
 * scan with FUN_020A4490(argument, 1); both exits set R4 to 1, which the epilogue copies into R0.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203B4A0(RecompContext ctx)
        {
            // Records entry at the function's guest address, 33797280 (0x0203B4A0, matching the
            // name).
            Recomp.NoteEntry(33797280u);
            // Caller's return address with the Thumb bit cleared; the epilogue compares the popped
            // PC against it to tell an ordinary return from a jump elsewhere.
            uint __retMask = ctx.R14 & ~1u;
            // When a resume is pending, each call site's address is offered to TakePendingResume
            // in turn, and the first one it accepts jumps to the label just after that call,
            // skipping the prologue and leaving R13 as it stands.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33797290u)) goto L0;
                if (Recomp.TakePendingResume(33797304u)) goto L1;
                if (Recomp.TakePendingResume(33797318u)) goto L2;
                if (Recomp.TakePendingResume(33797330u)) goto L3;
                if (Recomp.TakePendingResume(33797346u)) goto L4;
                if (Recomp.TakePendingResume(33797364u)) goto L5;
                if (Recomp.TakePendingResume(33797370u)) goto L6;
                if (Recomp.TakePendingResume(33797382u)) goto L7;
                if (Recomp.TakePendingResume(33797402u)) goto L8;
                if (Recomp.TakePendingResume(33797404u)) goto L9;
                if (Recomp.TakePendingResume(33797406u)) goto L10;
                if (Recomp.TakePendingResume(33797410u)) goto L11;
                if (Recomp.TakePendingResume(33797418u)) goto L12;
                if (Recomp.TakePendingResume(33797420u)) goto L13;
            }
            // Charges the fetch cost of the first block's five instructions, then services any
            // scheduler events that are due before the block runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(33797280u, 5, true);
            Recomp.NoteBlock(ctx, 33797280u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33797280u);
            // push {r4, r5, r6, r7, lr}
            uint __sp0 = ctx.R13;
            // Push layout is R4..R7 at sp-20..sp-8 and R14 at sp-4, lowest register at the lowest
            // address; the sequential-access saving for the five consecutive words is then
            // subtracted from the cycle count.
            uint __addr0 = __sp0 - 20u;
            Memory.Write32(__addr0, ctx.R4);
            Memory.Write32(__addr0 + 4u, ctx.R5);
            Memory.Write32(__addr0 + 8u, ctx.R6);
            Memory.Write32(__addr0 + 12u, ctx.R7);
            Memory.Write32(__addr0 + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr0, 5, true);
            // With the 52-byte reservation below, the frame holds the FUN_020A532C result at
            // [sp+0] and [sp+8], the argument at [sp+4] and [sp+12], and buffers at [sp+16] and
            // [sp+32] that are passed to the later calls.
            ctx.R13 = (__sp0 - 20u);
            // sub sp, #52
            ctx.R13 = (ctx.R13 - 52u);
            // add r4, r0, #0
            uint _s1_a = ctx.R0, _s1_b = 0u, _s1_r = _s1_a + _s1_b;
            // Thumb ADD with an immediate sets all four flags; adding 0 leaves C and V false, and
            // N and Z follow the argument value.
            ctx.N = (int)_s1_r < 0;
            ctx.Z = _s1_r == 0u;
            ctx.C = _s1_r < _s1_a;
            ctx.V = (((int)((_s1_a ^ _s1_r) & (_s1_b ^ _s1_r)) < 0));
            ctx.R4 = _s1_r;
            // bl FUN_020A532C
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            // The return link is the address after the BL with bit 0 set for Thumb: 33797290 | 1 =
            // 33797291. The unmarked address is pushed as the active call and is also the resume
            // point that leads to L0.
            ctx.R14 = 33797291u;
            Recomp.PushActiveCall(33797290u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // While the callee is unwinding, return unless TryResumeAt accepts this call site, in
            // which case execution continues at L0.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797290u)) return;
L0:
            // str r0, [sp, #8]
            Scheduler.Cycles += CPUTiming.FetchCycles(33797280u, 7, true);
            // [sp+4] is the slot reloaded later as R0 for both FUN_020A4490 calls that pass the
            // argument.
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // str r0, [sp, #0]
            Memory.Write32(ctx.R13, ctx.R0);
            // mov r0, #0
            uint _s3 = 0u;
            // MOV with an immediate sets only N and Z; C and V keep their earlier values.
            ctx.N = (int)_s3 < 0;
            ctx.Z = _s3 == 0u;
            ctx.R0 = _s3;
            // str r4, [sp, #12]
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            // str r4, [sp, #4]
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            // bl FUN_0205D684
            Scheduler.Cycles += CPUTiming.JumpCycles(33937028u, true);
            // FUN_0205D684 is called with R0 = 0, and its result becomes the byte index into the
            // table at 35256324.
            ctx.R14 = 33797305u;
            Recomp.PushActiveCall(33797304u);
            Funcs.FUN_0205D684(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797304u)) return;
L1:
            // ldr r1, [pc, #28]
            Scheduler.Cycles += CPUTiming.FetchCycles(33797280u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33797428u);
            // The literal-pool load is resolved to its constant, and only its read timing is still
            // charged.
            ctx.R1 = 35256324u;
            // ldrsb r5, [r1, r0]
            ctx.R5 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            // Implied compare of R5 with 0. With b = 0, V is always false, so the BLT branches
            // exactly when R5 is negative. Example: a table byte 0xFF sign-extends to 0xFFFFFFFF,
            // N is set, and control goes to L11.
            uint _s4_a = ctx.R5, _s4_b = 0u, _s4_r = _s4_a - _s4_b;
            ctx.N = (int)_s4_r < 0;
            ctx.C = _s4_a >= _s4_b;
            ctx.V = ((((int)(_s4_a ^ _s4_b) & (int)(_s4_a ^ _s4_r)) < 0));

            // blt 0x0203b522
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797410u, true);
                goto L11;
            }
            // add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33797312u, 3, true);
            // Copies the entry into R0 as the argument for FUN_020870E4, while R5 keeps it for the
            // block offset computed at L3.
            uint _s5_a = ctx.R5, _s5_b = 0u, _s5_r = _s5_a + _s5_b;
            ctx.N = (int)_s5_r < 0;
            ctx.Z = _s5_r == 0u;
            ctx.C = _s5_r < _s5_a;
            ctx.V = (((int)((_s5_a ^ _s5_r) & (_s5_b ^ _s5_r)) < 0));
            ctx.R0 = _s5_r;
            // bl FUN_020870E4
            Scheduler.Cycles += CPUTiming.JumpCycles(34107620u, true);
            ctx.R14 = 33797319u;
            Recomp.PushActiveCall(33797318u);
            Funcs.FUN_020870E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797318u)) return;
L2:
            // cmp r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33797312u, 2, true);
            // Only Z is produced because BEQ is the only reader before the flags are overwritten.
            uint _s6_a = ctx.R0, _s6_b = 0u, _s6_r = _s6_a - _s6_b;
            ctx.Z = _s6_r == 0u;

            // beq 0x0203b4d2
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797330u, true);
                goto L3;
            }
            // add r0, r4, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33797312u, 4, true);
            uint _s7_a = ctx.R4, _s7_b = 0u, _s7_r = _s7_a + _s7_b;
            ctx.C = _s7_r < _s7_a;
            ctx.V = ((((int)(_s7_a ^ _s7_r) & (int)(_s7_b ^ _s7_r)) < 0));
            ctx.R0 = _s7_r;
            // mov r1, #1
            uint _s8 = 1u;
            ctx.N = (int)_s8 < 0;
            ctx.Z = _s8 == 0u;
            ctx.R1 = _s8;
            // bl FUN_020A4490
            Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
            // FUN_020A4490 gets (argument, 1) only when FUN_020870E4 returned nonzero; in either
            // case control continues to the slot scan at L3.
            ctx.R14 = 33797331u;
            Recomp.PushActiveCall(33797330u);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797330u)) return;
L3:
            // ldr r1, [pc, #152]
            Scheduler.Cycles += CPUTiming.FetchCycles(33797312u, 7, true) + CPUTiming.FetchCycles(33797344u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33797432u);
            // Block base is R5 = 35265420 + entry × 598. Example: entry 2 gives 35265420 + 1196 =
            // 35266616.
            ctx.R0 = 598u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33797436u);
            ctx.R1 = 35265420u;
            // mul r0, r5
            uint _s9_a = ctx.R5, _s9_b = ctx.R0;
            uint _s9_r = _s9_a * _s9_b;
            // R4 then counts slots from 4, R6 keeps the frame pointer for the later [sp+42] read,
            // and R7 holds the 20-byte slot stride.
            ctx.R0 = _s9_r;
            // mov r4, #4
            ctx.R4 = 4u;
            // add r5, r1, r0
            ctx.R5 = ctx.R1 + ctx.R0;
            // add r6, sp, #0
            ctx.R6 = ctx.R13;
            // mov r7, #20
            ctx.R7 = 20u;
            // b 0x0203b51e
            Scheduler.Cycles += CPUTiming.JumpCycles(33797406u, true);
            // Enters the loop at its test, so slot 4 is checked against the bound before the first
            // pass through the body.
            goto L10;
L4:
            // mov r0, r4
            Scheduler.Cycles += CPUTiming.FetchCycles(33797344u, 6, true);
            // The loop head is its own block, so the cycle check and event servicing happen on
            // every iteration.
            Recomp.NoteBlock(ctx, 33797346u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33797346u);
            ctx.R0 = ctx.R4;
            // mul r0, r7
            uint _s10_a = ctx.R7, _s10_b = ctx.R0;
            // The slot address is R5 + R4 × 20, and its halfword at +20 is tested. For R4 = 4, the
            // read is at R5 + 100.
            uint _s10_r = _s10_a * _s10_b;
            ctx.R0 = _s10_r;
            // add r0, r5, r0
            ctx.R0 = ctx.R5 + ctx.R0;
            // ldrh r1, [r0, #0x14]
            ctx.R1 = Loads.Halfword(ctx.R0 + 20u);
            // Implied compare with 0; a zero halfword skips the slot and goes to L9.
            uint _s11_a = ctx.R1, _s11_b = 0u, _s11_r = _s11_a - _s11_b;
            ctx.N = (int)_s11_r < 0;
            ctx.Z = _s11_r == 0u;
            ctx.C = _s11_a >= _s11_b;
            ctx.V = ((((int)(_s11_a ^ _s11_b) & (int)(_s11_a ^ _s11_r)) < 0));

            // beq 0x0203b51c
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797404u, true);
                goto L9;
            }
            // add r0, sp, #16
            Scheduler.Cycles += CPUTiming.FetchCycles(33797344u, 3, true);
            // The same [sp+16] buffer is passed first to FUN_02035AE4 and then to FUN_02075D5C; a
            // zero result from the second call skips the slot.
            ctx.R0 = ctx.R13 + 16u;
            // bl FUN_02035ae4
            Scheduler.Cycles += CPUTiming.JumpCycles(33774308u, true);
            ctx.R14 = 33797365u;
            Recomp.PushActiveCall(33797364u);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797364u)) return;
L5:
            // add r0, sp, #16
            Scheduler.Cycles += CPUTiming.FetchCycles(33797344u, 3, true);
            ctx.R0 = ctx.R13 + 16u;
            // bl FUN_02075d5c
            Scheduler.Cycles += CPUTiming.JumpCycles(34037084u, true);
            ctx.R14 = 33797371u;
            Recomp.PushActiveCall(33797370u);
            Funcs.FUN_02075D5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797370u)) return;
L6:
            // cmp r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33797344u, 2, true);
            uint _s12_a = ctx.R0, _s12_b = 0u, _s12_r = _s12_a - _s12_b;
            ctx.N = (int)_s12_r < 0;
            ctx.Z = _s12_r == 0u;
            ctx.C = _s12_a >= _s12_b;
            ctx.V = ((((int)(_s12_a ^ _s12_b) & (int)(_s12_a ^ _s12_r)) < 0));

            // beq 0x0203b51c
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797404u, true);
                goto L9;
            }
            // add r0, sp, #32
            Scheduler.Cycles += CPUTiming.FetchCycles(33797344u, 1, true) + CPUTiming.FetchCycles(33797376u, 3, true);
            // FUN_02075EAC receives R0 = sp+32 and R1 = sp+16; the halfword checked next, at R6 +
            // 42 = sp+42, is offset 10 inside the sp+32 buffer.
            ctx.R0 = ctx.R13 + 32u;
            // add r1, sp, #16
            ctx.R1 = ctx.R13 + 16u;
            // bl FUN_02075eac
            Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
            ctx.R14 = 33797383u;
            Recomp.PushActiveCall(33797382u);
            Funcs.FUN_02075EAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797382u)) return;
L7:
            // ldrh r0, [r6, #0x2a]
            Scheduler.Cycles += CPUTiming.FetchCycles(33797376u, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R6 + 42u);
            // Implied compare with 103: BCC skips values below 103 and the BHI below skips values
            // above 106, so only 103..106 fall through. Example: for 105, the subtraction of 106
            // borrows, C is clear, and BHI is not taken.
            uint _s13_a = ctx.R0, _s13_b = 103u;
            ctx.C = _s13_a >= _s13_b;

            // bcc 0x0203b51c
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797404u, true);
                goto L9;
            }
            // cmp r0, #106
            Scheduler.Cycles += CPUTiming.FetchCycles(33797376u, 2, true);
            uint _s14_a = ctx.R0, _s14_b = 106u, _s14_r = _s14_a - _s14_b;
            ctx.Z = _s14_r == 0u;
            ctx.C = _s14_a >= _s14_b;
            ctx.V = ((((int)(_s14_a ^ _s14_b) & (int)(_s14_a ^ _s14_r)) < 0));

            // bhi 0x0203b51c
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797404u, true);
                goto L9;
            }
            // ldr r0, [sp, #4]
            Scheduler.Cycles += CPUTiming.FetchCycles(33797376u, 5, true);
            // On a match, the argument is reloaded from [sp+4] and passed with 1 to FUN_020A4490.
            // R4 is set to 1 before the call and becomes the return value at L13.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            // mov r1, #1
            ctx.R1 = 1u;
            // mov r4, #1
            uint _s15 = 1u;
            ctx.N = (int)_s15 < 0;
            ctx.Z = _s15 == 0u;
            ctx.R4 = _s15;
            // bl FUN_020A4490
            Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
            ctx.R14 = 33797403u;
            Recomp.PushActiveCall(33797402u);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797402u)) return;
L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797376u, 1, true);
            // b 0x0203b52c
            Scheduler.Cycles += CPUTiming.JumpCycles(33797420u, true);
            goto L13;
L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797376u, 1, true);
            // add r4, r4, #1
            uint _s16_a = ctx.R4, _s16_b = 1u, _s16_r = _s16_a + _s16_b;
            // No flags are written here; the L10 compare overwrites N, C and V before they are
            // read.
            ctx.R4 = _s16_r;
L10:
            // cmp r4, #9
            Scheduler.Cycles += CPUTiming.FetchCycles(33797376u, 1, true) + CPUTiming.FetchCycles(33797408u, 1, true);
            // BLT repeats while R4 < 9, so slots 4 through 8 are scanned, five in all. Z is not
            // computed because BLT reads only N and V.
            uint _s17_a = ctx.R4, _s17_b = 9u, _s17_r = _s17_a - _s17_b;
            ctx.N = (int)_s17_r < 0;
            ctx.C = _s17_a >= _s17_b;
            ctx.V = ((((int)(_s17_a ^ _s17_b) & (int)(_s17_a ^ _s17_r)) < 0));

            // blt 0x0203b4e2
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797346u, true);
                goto L4;
            }
L11:
            // ldr r0, [sp, #4]
            Scheduler.Cycles += CPUTiming.FetchCycles(33797408u, 4, true);
            // Reached after a scan with no match, or directly when the table entry was negative.
            // FUN_020A4490 then gets the saved argument and 0.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            // mov r1, #0
            uint _s18 = 0u;
            ctx.N = (int)_s18 < 0;
            ctx.Z = _s18 == 0u;
            ctx.R1 = _s18;
            // bl FUN_020A4490
            Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
            ctx.R14 = 33797419u;
            Recomp.PushActiveCall(33797418u);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797418u)) return;
L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797408u, 1, true);
            // mov r4, #1
            ctx.R4 = 1u;
L13:
            // mov r0, r4
            // add sp, #52
            // pop {r4, r5, r6, r7, pc}
            uint __pc0, __pc1;
            // The epilogue runs inside a do/while(false) block. It copies R4 into R0, drops the
            // 52-byte frame, pops R4..R7 and the return PC, and releases the 20-byte register
            // area.
            do
            {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33797408u, 3, true);
            uint _s19_a = ctx.R4, _s19_b = 0u, _s19_r = _s19_a + _s19_b;
            ctx.N = (int)_s19_r < 0;
            ctx.Z = _s19_r == 0u;
            ctx.C = _s19_r < _s19_a;
            ctx.V = (((int)((_s19_a ^ _s19_r) & (_s19_b ^ _s19_r)) < 0));
            ctx.R0 = _s19_r;
            ctx.R13 = ctx.R13 + 52u;
            uint __sp1 = ctx.R13;
            uint __quad1 = __sp1;
            ctx.R4 = Memory.Read32(__quad1);
            ctx.R5 = Memory.Read32(__quad1 + 4u);
            ctx.R6 = Memory.Read32(__quad1 + 8u);
            ctx.R7 = Memory.Read32(__quad1 + 12u);
            __pc0 = Memory.Read32(__quad1 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__quad1, 5, false);
            ctx.R13 = __sp1 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__pc0, (__pc0 & 1u) != 0u);
            // A popped PC equal to the caller's return address is a normal return. Bit 0 of that
            // address sets the Thumb bit (CPSR bit 5) before leaving.
            if ((__pc0 & ~1u) == __retMask) { ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__pc0 & 1u) << 5), 255u); return; }
            // A popped PC that lands on one of this function's labels re-enters the function
            // there. An address inside the function's range that is not on a label raises a jump
            // error; any other address is dispatched as an indirect jump, followed by TailJump
            // with the link saved beforehand.
            switch (__pc0 & ~1u)
            {
                case 33797330u: goto L3;
                case 33797346u: goto L4;
                case 33797404u: goto L9;
                case 33797406u: goto L10;
                case 33797410u: goto L11;
                case 33797420u: goto L13;
                default: break;
            }
            if ((__pc0 & ~1u) >= 33797282u && (__pc0 & ~1u) < 33797440u) throw Recomp.JumpError("FUN_0203B4A0", 33797424u, __pc0);
            __pc1 = ctx.R14;
            Recomp.IndirectJump(ctx, __pc0);
            Recomp.TailJump(ctx, __pc1, __retMask);
            } while (false);
__per_func_exit:
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__pc0 & 1u) << 5), 255u);
        }
    }
}
}
