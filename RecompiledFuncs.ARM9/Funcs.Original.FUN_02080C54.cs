/*
 * Runs one translated Thumb routine against the emulated ARM9 registers in ctx and emulated
 * memory, charging estimated cycles to the scheduler as it goes. It picks an element of stride 598
 * from R1 and a 20-byte entry inside it from R0, then passes a halfword from that entry through a
 * chain of callees using stack buffers. Bytes from a result buffer and from the entry itself
 * choose one of four paths. One path writes R0 into global tables and ends with FUN_02079D04; the
 * other three call FUN_020789B8 and FUN_0205CEA8 with different R1 codes, then FUN_02080C2C. Each
 * call site registers itself on the active-call list so an unwind can stop here and later resume
 * at the matching label.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs arrive in ctx.R0–R3. R0 selects the 20-byte entry and R1 the element based at
        /// 35265420. R2 is kept in R7 for the final call, and R3 is parked at the bottom of the
        /// frame for FUN_02079D04. R3–R7 are restored on exit, while R0–R2 and the flags are left
        /// as the callees and branches set them.
        /// </summary>
        public static void FUN_02080C54(RecompContext ctx)
        {
            Recomp.NoteEntry(34081876);
            // _fnStart holds the caller's return address without its Thumb bit, so the epilogue
            // can recognise a plain return.
            uint _fnStart = ctx.R14 & ~1u;
            // When an unwind is being resumed, the pending target is matched against each call
            // site and branch target in turn, and control jumps straight to its label. This skips
            // the prologue and its cycle charges, so R4–R7 and SP must already hold this frame's
            // values.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34081918u))
                    goto L0;
                if (Recomp.TakePendingResume(34081928u))
                    goto L1;
                if (Recomp.TakePendingResume(34081934u))
                    goto L2;
                if (Recomp.TakePendingResume(34081942u))
                    goto L3;
                if (Recomp.TakePendingResume(34081950u))
                    goto L4;
                if (Recomp.TakePendingResume(34081978u))
                    goto L5;
                if (Recomp.TakePendingResume(34082012u))
                    goto L6;
                if (Recomp.TakePendingResume(34082022u))
                    goto L7;
                if (Recomp.TakePendingResume(34082024u))
                    goto L8;
                if (Recomp.TakePendingResume(34082028u))
                    goto L9;
                if (Recomp.TakePendingResume(34082036u))
                    goto L10;
                if (Recomp.TakePendingResume(34082040u))
                    goto L11;
                if (Recomp.TakePendingResume(34082046u))
                    goto L12;
                if (Recomp.TakePendingResume(34082050u))
                    goto L13;
                if (Recomp.TakePendingResume(34082054u))
                    goto L14;
                if (Recomp.TakePendingResume(34082058u))
                    goto L15;
                if (Recomp.TakePendingResume(34082064u))
                    goto L16;
            }

            // Charges the instruction fetches of the first straight-line block up front, then lets
            // the scheduler run any due events before the body touches memory.
            Scheduler.Cycles += CPUTiming.FetchCycles(34081856u, 6, true) + CPUTiming.FetchCycles(34081888u, 15, true);
            Recomp.NoteBlock(ctx, 34081876u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34081876u);
            }

            // Emulates a push of R3–R7 and LR: six words are stored upward from SP−24, with LR in
            // the highest slot, which is where the epilogue reads the return address.
            uint _casc0_sp_old = ctx.R13;
            uint _casc0_sp_new = _casc0_sp_old - 24u;
            Write32(_casc0_sp_new, ctx.R3);
            Write32(_casc0_sp_new + 4u, ctx.R4);
            Write32(_casc0_sp_new + 8u, ctx.R5);
            Write32(_casc0_sp_new + 12u, ctx.R6);
            Write32(_casc0_sp_new + 16u, ctx.R7);
            Write32(_casc0_sp_new + 20u, ctx.R14);
            // Takes back the sequential-access saving for the six consecutive stores from the
            // cycles already charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_casc0_sp_new, 6, true);
            ctx.R13 = _casc0_sp_old - 24u;
            // Reserves an 80-byte local frame. [SP] holds the caller's R3 and [SP+4] a computed
            // pointer, while SP+8, SP+24, SP+44 and SP+64 serve as buffers handed to callees.
            ctx.R13 -= 80u;
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34082068);
            ctx.R0 = 598u;
            ctx.R7 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34082072);
            ctx.R2 = 35265420u;
            // R6 = 35265420 + R1*598 and R4 = R5*20, both as signed 32-bit products that wrap on
            // overflow; for R1 = 1 and R0 = 2 this gives R6 = 35266018 and R4 = 40.
            uint _mul1 = (uint)((int)ctx.R1 * (int)ctx.R0);
            ctx.R0 = _mul1;
            ctx.R6 = (uint)((int)ctx.R2 + (int)ctx.R0);
            ctx.R0 = 20u;
            ctx.R4 = ctx.R5;
            uint _mul2 = (uint)((int)ctx.R0 * (int)ctx.R4);
            ctx.R4 = _mul2;
            ctx.R0 = (uint)(int)ctx.R6;
            // [SP+4] first receives R6 and is then overwritten with R6+20; the add also sets N, Z,
            // C and V as an ARM ADDS would.
            Write32(ctx.R13 + 4u, ctx.R0);
            uint _add1 = ctx.R0;
            uint _add1_sum = _add1 + 20u;
            ctx.N = (int)(int)_add1_sum < 0;
            ctx.Z = _add1_sum == 0;
            ctx.C = _add1_sum < _add1;
            ctx.V = (int)(((_add1 ^ _add1_sum) & (20u ^ _add1_sum)) & 0x80000000u) != 0;
            ctx.R0 = _add1_sum;
            Write32(ctx.R13 + 4u, ctx.R0);
            // The halfword is read from R6+20+R4, which with the numbers above is 35266078. R0
            // points at the SP+64 buffer, and R3 goes to [SP] so L6 can later pass it on as R2.
            ctx.R1 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R13 + 64u;
            ctx.R1 = Halfword(ctx.R1 + ctx.R4);
            Write32(ctx.R13, ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
            // LR gets the address after the call with bit 0 set, marking a Thumb return. After the
            // callee returns, an unwind that is not targeting this site returns at once and leaves
            // the frame on the emulated stack.
            ctx.R14 = 34081919u;
            Recomp.PushActiveCall(34081918u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34081918u))
                return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34081888u, 1, true) + CPUTiming.FetchCycles(34081920u, 4, true);
            // The same entry halfword is reloaded through [SP+4] because R1 is not kept across the
            // call; this time the SP+8 buffer is passed in R0.
            ctx.R1 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R13 + 8u;
            ctx.R1 = Halfword(ctx.R1 + ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
            ctx.R14 = 34081929u;
            Recomp.PushActiveCall(34081928u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34081928u))
                return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34081920u, 3, true);
            // The SP+8 buffer goes to FUN_020750A0, whose R0 result becomes R1 for FUN_02025A28,
            // called with R0 = 10.
            ctx.R0 = ctx.R13 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34033824, true);
            ctx.R14 = 34081935u;
            Recomp.PushActiveCall(34081934u);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34081934u))
                return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34081920u, 4, true);
            // Copying R0 to R1 with an add of 0 updates C and V as ADDS would, both ending false,
            // while N and Z come from the following move of 10.
            uint _add2 = ctx.R0;
            uint _add2_sum = _add2 + 0u;
            ctx.C = _add2_sum < _add2;
            ctx.V = (int)(((_add2 ^ _add2_sum) & (0u ^ _add2_sum)) & 0x80000000u) != 0;
            ctx.R1 = _add2_sum;
            uint _mov1 = 10u;
            ctx.N = (int)(int)_mov1 < 0;
            ctx.Z = _mov1 == 0;
            ctx.R0 = _mov1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            ctx.R14 = 34081943u;
            Recomp.PushActiveCall(34081942u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34081942u))
                return;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34081920u, 4, true);
            // FUN_02075EAC receives the SP+44 buffer in R0 and the SP+64 buffer in R1; byte 14 of
            // the SP+44 buffer then picks the path below.
            ctx.R0 = ctx.R13 + 44u;
            ctx.R1 = ctx.R13 + 64u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34037420, true);
            ctx.R14 = 34081951u;
            Recomp.PushActiveCall(34081950u);
            Funcs.FUN_02075EAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34081950u))
                return;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34081920u, 1, true) + CPUTiming.FetchCycles(34081952u, 3, true);
            // If byte 14 of the SP+44 buffer equals 12, control goes straight to L12.
            ctx.R0 = ctx.R13 + 44u;
            ctx.R0 = Read8(ctx.R0 + 14u);
            uint _flagres3 = ctx.R0;
            uint _flagsrc4 = 12u;
            uint _flagres5 = (uint)((int)_flagres3 - (int)_flagsrc4);
            ctx.N = (int)(int)_flagres5 < 0;
            ctx.Z = _flagres5 == 0;
            ctx.C = _flagres3 >= _flagsrc4;
            ctx.V = (int)(((_flagres3 ^ _flagsrc4) & (_flagres3 ^ _flagres5)) & 0x80000000u) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34082046, true);
                goto L12;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34081952u, 4, true);
            // Otherwise R1 = R6+R4 addresses the entry, and an unsigned byte at +26 of 100 or more
            // goes to L10.
            ctx.R1 = ctx.R6 + ctx.R4;
            ctx.R0 = Read8(ctx.R1 + 26u);
            uint _flagres6 = ctx.R0;
            uint _flagsrc7 = 100u;
            uint _flagres8 = (uint)((int)_flagres6 - (int)_flagsrc7);
            ctx.N = (int)(int)_flagres8 < 0;
            ctx.Z = _flagres8 == 0;
            ctx.C = _flagres6 >= _flagsrc7;
            ctx.V = (int)(((_flagres6 ^ _flagsrc7) & (_flagres6 ^ _flagres8)) & 0x80000000u) != 0;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34082036, true);
                goto L10;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34081952u, 3, true);
            // A nonzero byte at +28 goes to L5. When it is zero, the halfword at +34 decides:
            // nonzero goes to L8 and zero falls through into L5. Only C is computed for the +28
            // test because only C is read.
            ctx.R0 = Read8(ctx.R1 + 28u);
            uint _flagres9 = ctx.R0;
            uint _flagsrc10 = 1u;
            ctx.C = _flagres9 >= _flagsrc10;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34081978, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34081952u, 3, true);
                ctx.R0 = Halfword(ctx.R1 + 34u);
                uint _flagres11 = ctx.R0;
                uint _flagsrc12 = 0u;
                uint _flagres13 = (uint)((int)_flagres11 - (int)_flagsrc12);
                ctx.N = (int)(int)_flagres13 < 0;
                ctx.Z = _flagres13 == 0;
                ctx.C = _flagres11 >= _flagsrc12;
                ctx.V = (int)(((_flagres11 ^ _flagsrc12) & (_flagres11 ^ _flagres13)) & 0x80000000u) != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34082024, true);
                    goto L8;
                }
            }
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34081952u, 3, true) + CPUTiming.FetchCycles(34081984u, 14, true);
            // L5 indexes a 176-byte-stride table by the word at 35282096. With that word = 3, R2 =
            // 528, and the halfwords at 35282710+528 and 35282712+528 receive the low 16 bits of
            // the original R0 and zero. The low byte of the original R0 also goes to R6+590.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34082076);
            ctx.R0 = (uint)35282096u;
            ctx.R4 = ctx.R13 + 24u;
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = 176u;
            ctx.R2 = ctx.R1;
            uint _mul14 = (uint)((int)ctx.R0 * (int)ctx.R2);
            ctx.R2 = _mul14;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34082080);
            ctx.R0 = (uint)35282710u;
            ctx.R1 = 0u;
            Write16(ctx.R0 + ctx.R2, (ushort)ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34082084);
            ctx.R0 = (uint)35282712u;
            Write16(ctx.R0 + ctx.R2, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34082088);
            ctx.R0 = 590u;
            ctx.R1 = ctx.R13 + 64u;
            Write8(ctx.R6 + ctx.R0, (byte)ctx.R5);
            // R4 now points at the SP+24 buffer, replacing the entry offset; that buffer and SP+64
            // are passed to FUN_02075EAC.
            uint _add3 = ctx.R4;
            uint _add3_sum = _add3 + 0u;
            ctx.N = (int)(int)_add3_sum < 0;
            ctx.Z = _add3_sum == 0;
            ctx.C = _add3_sum < _add3;
            ctx.V = (int)(((_add3 ^ _add3_sum) & (0u ^ _add3_sum)) & 0x80000000u) != 0;
            ctx.R0 = _add3_sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(34037420, true);
            ctx.R14 = 34082013u;
            Recomp.PushActiveCall(34082012u);
            Funcs.FUN_02075EAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34082012u))
                return;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34081984u, 2, true) + CPUTiming.FetchCycles(34082016u, 3, true);
            // FUN_02079D04 gets R0 = 2, R1 = byte 12 of the SP+24 buffer and R2 = the caller's
            // original R3 from [SP]. This path then skips FUN_0205CEA8 and FUN_02080C2C and goes
            // straight to the epilogue.
            ctx.R1 = Read8(ctx.R4 + 12u);
            ctx.R2 = Word(ctx.R13);
            uint _mov2 = 2u;
            ctx.N = (int)(int)_mov2 < 0;
            ctx.Z = _mov2 == 0;
            ctx.R0 = _mov2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34053380, true);
            ctx.R14 = 34082023u;
            Recomp.PushActiveCall(34082022u);
            Funcs.FUN_02079D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34082022u))
                return;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34082016u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34082064, true);
            goto L16;
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34082016u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34048440, true);
            ctx.R14 = 34082029u;
            Recomp.PushActiveCall(34082028u);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34082028u))
                return;
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34082016u, 4, true);
            ctx.R1 = 70u;
            ctx.R0 = 0u;
            // 70 shifted left by 2 is 280. The carry takes bit 30 of 70, the last bit shifted out,
            // which is 0.
            uint _lsl15 = ctx.R1 << (int)2;
            ctx.N = (int)(int)_lsl15 < 0;
            ctx.Z = _lsl15 == 0;
            ctx.C = (ctx.R1 & 1073741824u) != 0 ? true : false;
            ctx.R1 = _lsl15;
            Scheduler.Cycles += CPUTiming.JumpCycles(34082054, true);
            goto L14;
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34082016u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34048440, true);
            ctx.R14 = 34082041u;
            Recomp.PushActiveCall(34082040u);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34082040u))
                return;
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34082016u, 3, true);
            uint _mov3 = 0u;
            ctx.N = (int)(int)_mov3 < 0;
            ctx.Z = _mov3 == 0;
            ctx.R0 = _mov3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34082092);
            // 281 is loaded as a literal word, hence the extra word-read charge just above.
            ctx.R1 = 281u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34082054, true);
            goto L14;
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34082016u, 1, true) + CPUTiming.FetchCycles(34082048u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34048440, true);
            ctx.R14 = 34082051u;
            Recomp.PushActiveCall(34082050u);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34082050u))
                return;
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34082048u, 2, true);
            ctx.R0 = 0u;
            uint _mov4 = 69u;
            ctx.N = (int)(int)_mov4 < 0;
            ctx.Z = _mov4 == 0;
            ctx.R1 = _mov4;
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34082048u, 2, true);
            // FUN_0205CEA8 is reached only from L8, L10 and L12, with R0 = 0 and the R1 code
            // chosen on that path.
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 34082059u;
            Recomp.PushActiveCall(34082058u);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34082058u))
                return;
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34082048u, 3, true);
            // R7, the caller's original R2, is moved to R0 with ADDS flags as the argument for
            // FUN_02080C2C.
            uint _add4 = ctx.R7;
            uint _add4_sum = _add4 + 0u;
            ctx.N = (int)(int)_add4_sum < 0;
            ctx.Z = _add4_sum == 0;
            ctx.C = _add4_sum < _add4;
            ctx.V = (int)(((_add4 ^ _add4_sum) & (0u ^ _add4_sum)) & 0x80000000u) != 0;
            ctx.R0 = _add4_sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(34081836, true);
            ctx.R14 = 34082065u;
            Recomp.PushActiveCall(34082064u);
            Funcs.FUN_02080C2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34082064u))
                return;
        L16:
            uint _casc17_ret;
            do
            {
                // Releases the 80-byte frame, restores R3–R7, takes the return address from the
                // highest slot and lifts SP past the 24-byte save area. The charge includes one
                // extra internal cycle.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34082048u, 2, true);
                ctx.R13 = ctx.R13 + 80u;
                uint _casc17_sp_old = ctx.R13;
                uint _casc17_sp = _casc17_sp_old;
                ctx.R3 = Read32(_casc17_sp);
                ctx.R4 = Read32(_casc17_sp + 4u);
                ctx.R5 = Read32(_casc17_sp + 8u);
                ctx.R6 = Read32(_casc17_sp + 12u);
                ctx.R7 = Read32(_casc17_sp + 16u);
                _casc17_ret = Read32(_casc17_sp + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_casc17_sp, 6, false);
                ctx.R13 = _casc17_sp_old + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_casc17_ret, (_casc17_ret & 1u) != 0);
                // A popped address equal to the caller's LR is an ordinary return. An address
                // equal to one of this function's branch targets continues at that label; any
                // other address is handled by the default case.
                if ((_casc17_ret & ~1u) == _fnStart)
                    goto L17;
                switch (_casc17_ret & ~1u)
                {
                    case 34081978:
                        goto L5;
                    case 34082024:
                        goto L8;
                    case 34082036:
                        goto L10;
                    case 34082046:
                        goto L12;
                    case 34082054:
                        goto L14;
                    case 34082064:
                        goto L16;
                    default:
                        // In unsigned arithmetic, (x − 34081878) < 218 selects 34081878 through
                        // 34082095 and throws for an unknown address there. Lower addresses wrap
                        // to large values and skip the throw.
                        if ((_casc17_ret & ~1u) - 34081878u < 218u)
                            throw Recomp.JumpError("FUN_02080C54", 34082066u, _casc17_ret);
                        // R14 is captured before the indirect jump so TailJump can continue with
                        // the caller's link register and this function's start address.
                        uint _casc17_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _casc17_ret);
                        Recomp.TailJump(ctx, _casc17_lr, _fnStart);
                        break;
                }
            }
            while (false);
        L17:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_casc17_ret & 1u) << 5), 0xFF);
            return;
        }
    }
}
