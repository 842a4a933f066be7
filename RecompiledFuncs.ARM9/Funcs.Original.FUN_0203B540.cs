/*
 * Runs a guest Thumb routine that saves its R0 argument and the FUN_020A532C result on the stack,
 * then visits indices 0, 1 and 2. For each index it reads a signed byte from the table at
 * 35256324, the same table FUN_0203B4A0 reads. Unless the byte is -1, it calls FUN_020603E8 with
 * R0 = 505, an ID counting up from 1000, an address inside a 320-byte-stride record at 35244460,
 * and R3 = 1. After the loop, FUN_020A4490 is called with the saved argument and 0, and the
 * routine returns 1 in R0.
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
        public static void FUN_0203B540(RecompContext ctx)
        {
            Recomp.NoteEntry(33797440u);
            // Caller's return address without the Thumb bit; the epilogue compares the popped PC
            // with it to recognise a plain return.
            uint __retMask = ctx.R14 & ~1u;
            // A pending resume jumps to the label after whichever call site TakePendingResume
            // accepts first, bypassing the prologue and the loop setup.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33797450u)) goto L0;
                if (Recomp.TakePendingResume(33797468u)) goto L1;
                if (Recomp.TakePendingResume(33797500u)) goto L2;
                if (Recomp.TakePendingResume(33797502u)) goto L3;
                if (Recomp.TakePendingResume(33797516u)) goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33797440u, 5, true);
            Recomp.NoteBlock(ctx, 33797440u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33797440u);
            // push {r3, r4, r5, r6, r7, lr}
            uint __sp0 = ctx.R13;
            // Push layout is R3..R7 at sp-24..sp-8 and R14 at sp-4; the 16-byte reservation below
            // sits under them for the four stack slots.
            uint __addr0 = __sp0 - 24u;
            Memory.Write32(__addr0, ctx.R3);
            Memory.Write32(__addr0 + 4u, ctx.R4);
            Memory.Write32(__addr0 + 8u, ctx.R5);
            Memory.Write32(__addr0 + 12u, ctx.R6);
            Memory.Write32(__addr0 + 16u, ctx.R7);
            Memory.Write32(__addr0 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr0, 6, true);
            ctx.R13 = (__sp0 - 24u);
            // sub sp, #16
            ctx.R13 = (ctx.R13 - 16u);
            // add r4, r0, #0
            uint _s1_a = ctx.R0, _s1_b = 0u, _s1_r = _s1_a + _s1_b;
            ctx.N = (int)_s1_r < 0;
            ctx.Z = _s1_r == 0u;
            ctx.C = _s1_r < _s1_a;
            ctx.V = (((int)((_s1_a ^ _s1_r) & (_s1_b ^ _s1_r)) < 0));
            ctx.R4 = _s1_r;
            // bl FUN_020A532C
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            // Return link is 33797450 | 1 = 33797451, marking a Thumb return; the unmarked address
            // is the active-call and resume key for L0.
            ctx.R14 = 33797451u;
            Recomp.PushActiveCall(33797450u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797450u)) return;
L0:
            // mov r5, #250
            Scheduler.Cycles += CPUTiming.FetchCycles(33797440u, 9, true);
            // R7 and R6 receive the record base and the byte table from literal-pool reads whose
            // timing is still charged. R5 starts at 250 and becomes 1000 after the shift below.
            ctx.R5 = 250u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33797524u);
            ctx.R7 = 35244460u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33797528u);
            ctx.R6 = 35256324u;
            // str r0, [sp, #8]
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // str r4, [sp, #12]
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            // str r4, [sp, #4]
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            // str r0, [sp, #0]
            Memory.Write32(ctx.R13, ctx.R0);
            // lsl r5, r5, #2
            uint _s2_a = ctx.R5, _s2_sh = 2u;
            // Shift amounts of 32 or more yield 0, as ARM LSL defines; with the constant 2, the
            // shift gives 250 × 4 = 1000.
            uint _s2_r = (_s2_sh < 32) ? _s2_a << (int)_s2_sh : 0u;
            ctx.R5 = _s2_r;
            // mov r4, #0
            ctx.R4 = 0u;
L1:
            // ldrsb r1, [r6, r4]
            Scheduler.Cycles += CPUTiming.FetchCycles(33797440u, 2, true) + CPUTiming.FetchCycles(33797472u, 3, true);
            // The loop head is its own block, so events are serviced on every iteration.
            Recomp.NoteBlock(ctx, 33797468u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33797468u);
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R4);
            // mov r0, #0
            ctx.R0 = 0u;
            // mvn r0, r0
            ctx.R0 = ~ctx.R0;
            // Compares the sign-extended byte with ~0 = 0xFFFFFFFF, so only an entry of -1 (byte
            // 0xFF) skips the call and leaves R5 unchanged. Only Z is produced because BEQ reads
            // nothing else.
            uint _s3_a = ctx.R1, _s3_b = ctx.R0, _s3_r = _s3_a - _s3_b;
            ctx.Z = _s3_r == 0u;

            // beq 0x0203b57e
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797502u, true);
                goto L3;
            }
            // lsl r2, r4, #2
            Scheduler.Cycles += CPUTiming.FetchCycles(33797472u, 11, true);
            // R2 = R7 + R4 × 5 × 64 + 0x44 + 0x30 = R7 + R4 × 320 + 116. Example: for R4 = 2, 2 ×
            // 4 = 8, + 2 = 10, << 6 = 640, so R2 = 35244460 + 640 + 116 = 35245216.
            uint _s4_a = ctx.R4, _s4_sh = 2u;
            uint _s4_r = (_s4_sh < 32) ? _s4_a << (int)_s4_sh : 0u;
            ctx.R2 = _s4_r;
            // add r2, r4, r2
            uint _s5_a = ctx.R4, _s5_b = ctx.R2;
            uint _s5_r = _s5_a + _s5_b;
            ctx.R2 = _s5_r;
            // lsl r2, r2, #6
            uint _s6_a = ctx.R2, _s6_sh = 6u;
            uint _s6_r = (_s6_sh < 32) ? _s6_a << (int)_s6_sh : 0u;
            ctx.R2 = _s6_r;
            // add r2, r7, r2
            uint _s7_a = ctx.R7, _s7_b = ctx.R2;
            uint _s7_r = _s7_a + _s7_b;
            ctx.R2 = _s7_r;
            // add r2, #0x44
            uint _s8_a = ctx.R2, _s8_b = 68u;
            uint _s8_r = _s8_a + _s8_b;
            ctx.R2 = _s8_r;
            // ldr r0, [pc, #124]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33797532u);
            // R0 = 505 from the literal pool, and R1 takes the current ID from R5.
            ctx.R0 = 505u;
            // mov r1, r5
            ctx.R1 = ctx.R5;
            // add r2, #0x30
            uint _s10_a = ctx.R2, _s10_b = 48u;
            uint _s10_r = _s10_a + _s10_b;
            ctx.C = _s10_r < _s10_a;
            ctx.V = (((int)((_s10_a ^ _s10_r) & (_s10_b ^ _s10_r)) < 0));
            ctx.R2 = _s10_r;
            // mov r3, #1
            uint _s11 = 1u;
            ctx.N = (int)_s11 < 0;
            ctx.Z = _s11 == 0u;
            ctx.R3 = _s11;
            // bl FUN_020603E8
            Scheduler.Cycles += CPUTiming.JumpCycles(33948648u, true);
            ctx.R14 = 33797501u;
            Recomp.PushActiveCall(33797500u);
            Funcs.FUN_020603E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797500u)) return;
L2:
            // add r5, r5, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33797472u, 1, true);
            // The ID advances only after a call, so entries that are not skipped get consecutive
            // IDs. With table entries (5, -1, 7), the calls get 1000 and 1001.
            uint _s12_a = ctx.R5, _s12_b = 1u, _s12_r = _s12_a + _s12_b;
            ctx.R5 = _s12_r;
L3:
            // add r4, r4, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33797472u, 1, true) + CPUTiming.FetchCycles(33797504u, 2, true);
            // BLT repeats while R4 < 3, so indices 0, 1 and 2 are each visited once.
            uint _s13_a = ctx.R4, _s13_b = 1u, _s13_r = _s13_a + _s13_b;
            ctx.R4 = _s13_r;
            // cmp r4, #3
            uint _s14_a = ctx.R4, _s14_b = 3u, _s14_r = _s14_a - _s14_b;
            ctx.N = (int)_s14_r < 0;
            ctx.C = _s14_a >= _s14_b;
            ctx.V = ((((int)(_s14_a ^ _s14_b) & (int)(_s14_a ^ _s14_r)) < 0));

            // blt 0x0203b55c
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797468u, true);
                goto L1;
            }
            // ldr r0, [sp, #4]
            Scheduler.Cycles += CPUTiming.FetchCycles(33797504u, 4, true);
            // Once the loop ends, FUN_020A4490 receives the argument saved at [sp+4] and 0.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            // mov r1, #0
            uint _s15 = 0u;
            ctx.N = (int)_s15 < 0;
            ctx.Z = _s15 == 0u;
            ctx.R1 = _s15;
            // bl FUN_020A4490
            Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
            ctx.R14 = 33797517u;
            Recomp.PushActiveCall(33797516u);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797516u)) return;
L4:
            // mov r0, #1
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33797504u, 3, true);
            // The return value is the constant 1, whatever the calls returned.
            uint _s16 = 1u;
            ctx.N = (int)_s16 < 0;
            ctx.Z = _s16 == 0u;
            ctx.R0 = _s16;
            // add sp, #16
            ctx.R13 = ctx.R13 + 16u;
            // pop {r3, r4, r5, r6, r7, pc}
            uint __sp1 = ctx.R13;
            uint __quad1 = __sp1;
            ctx.R3 = Memory.Read32(__quad1);
            ctx.R4 = Memory.Read32(__quad1 + 4u);
            ctx.R5 = Memory.Read32(__quad1 + 8u);
            ctx.R6 = Memory.Read32(__quad1 + 12u);
            ctx.R7 = Memory.Read32(__quad1 + 16u);
            uint __pc0 = Memory.Read32(__quad1 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__quad1, 6, false);
            ctx.R13 = __sp1 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__pc0, (__pc0 & 1u) != 0u);
            // Any other popped PC re-enters this function at L1 or L3 if it matches one of them,
            // raises a jump error if it falls elsewhere inside the function, or is dispatched as
            // an indirect jump followed by TailJump.
            if ((__pc0 & ~1u) != __retMask)
            {
            switch (__pc0 & ~1u)
            {
                case 33797468u: goto L1;
                case 33797502u: goto L3;
                default: break;
            }
            if ((__pc0 & ~1u) >= 33797442u && (__pc0 & ~1u) < 33797536u) throw Recomp.JumpError("FUN_0203B540", 33797520u, __pc0);
            uint __pc1 = ctx.R14;
            Recomp.IndirectJump(ctx, __pc0);
            Recomp.TailJump(ctx, __pc1, __retMask);
            }
            // On exit, CPSR bit 5 (Thumb state) is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__pc0 & 1u) << 5), 255u);
        }
    }
}
}
