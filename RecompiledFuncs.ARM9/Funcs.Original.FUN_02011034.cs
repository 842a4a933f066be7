/*
 * Formats the integer in R0 as 16-bit characters, writing backwards from the end of a buffer whose
 * end address is passed in R1. It returns in R0 the address of the first character, or 0 if the
 * result would be longer than the limit. The selector halfword (from the upper half of R3) picks
 * base 8, 10 or 16; values 100 and 105 are base 10 with a sign. Flag bytes taken from R2 and two
 * caller stack words control a prefix, zero padding and a leading sign or space character. The
 * body is a translated Thumb routine: registers live in ctx, the frame lives in emulated memory,
 * every step charges cycles to the Scheduler, and any call or event point can be resumed through
 * the __resume labels.
 */
using System.Numerics;
using System.Buffers.Binary;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs are in ctx.R0 to ctx.R3 plus two words on the emulated stack, and the result
        /// comes back in ctx.R0. Control leaves through one of three Thumb-style exits, each
        /// popping the saved return address into R3 and jumping to it.
        /// </summary>
        public static void FUN_02011034(RecompContext ctx)
        {
            // Records entry at this function's own address before anything else runs, so the
            // runtime sees it even when execution is resumed partway through.
            Recomp.NoteEntry(33624116U);
            // Keeps the caller's return address without its Thumb bit. Each exit compares the
            // popped address with this value to tell a plain return from any other jump.
            uint _unwind_ret = ctx.R14 & 0xFFFFFFFEU;
            // While the runtime is resuming an interrupted call chain, it jumps straight to the
            // label recorded for this frame and skips the prologue. Registers and emulated memory
            // already hold that point's state.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33624192U)) goto __resume_33624192;
                if (Recomp.TakePendingResume(33624204U)) goto __resume_33624204;
                if (Recomp.TakePendingResume(33624220U)) goto __resume_33624220;
                if (Recomp.TakePendingResume(33624226U)) goto __resume_33624226;
                if (Recomp.TakePendingResume(33624234U)) goto __resume_33624234;
                if (Recomp.TakePendingResume(33624250U)) goto __resume_33624250;
                if (Recomp.TakePendingResume(33624268U)) goto __resume_33624268;
                if (Recomp.TakePendingResume(33624274U)) goto __resume_33624274;
                if (Recomp.TakePendingResume(33624278U)) goto __resume_33624278;
                if (Recomp.TakePendingResume(33624282U)) goto __resume_33624282;
                if (Recomp.TakePendingResume(33624284U)) goto __resume_33624284;
                if (Recomp.TakePendingResume(33624290U)) goto __resume_33624290;
                if (Recomp.TakePendingResume(33624298U)) goto __resume_33624298;
                if (Recomp.TakePendingResume(33624308U)) goto __resume_33624308;
                if (Recomp.TakePendingResume(33624318U)) goto __resume_33624318;
                if (Recomp.TakePendingResume(33624328U)) goto __resume_33624328;
                if (Recomp.TakePendingResume(33624330U)) goto __resume_33624330;
                if (Recomp.TakePendingResume(33624366U)) goto __resume_33624366;
                if (Recomp.TakePendingResume(33624390U)) goto __resume_33624390;
                if (Recomp.TakePendingResume(33624396U)) goto __resume_33624396;
                if (Recomp.TakePendingResume(33624414U)) goto __resume_33624414;
                if (Recomp.TakePendingResume(33624446U)) goto __resume_33624446;
                if (Recomp.TakePendingResume(33624454U)) goto __resume_33624454;
                if (Recomp.TakePendingResume(33624466U)) goto __resume_33624466;
                if (Recomp.TakePendingResume(33624490U)) goto __resume_33624490;
                if (Recomp.TakePendingResume(33624502U)) goto __resume_33624502;
                if (Recomp.TakePendingResume(33624514U)) goto __resume_33624514;
                if (Recomp.TakePendingResume(33624522U)) goto __resume_33624522;
                if (Recomp.TakePendingResume(33624524U)) goto __resume_33624524;
            }
            // Charges the fetch cost of the prologue instructions to the scheduler before any of
            // them take effect.
            Scheduler.Cycles += CPUTiming.FetchCycles(33624096U, 6, true) + CPUTiming.FetchCycles(33624128U, 16, true) + CPUTiming.FetchCycles(33624160U, 7, true);
            Recomp.NoteBlock(ctx, 33624116U);
            // Runs due scheduler events before touching memory, so timed hardware state stays
            // ordered with the code.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33624116U);
            // Pushes the argument registers R0 to R3 below the stack pointer. The code later reads
            // single bytes and halfwords of R2 and R3 back from this 16-byte area.
            uint _t1 = ctx.R13;
            uint _a2 = _t1 - 16;
            Memory.Write32(_a2, ctx.R0);
            Memory.Write32(_a2 + 4, ctx.R1);
            Memory.Write32(_a2 + 8, ctx.R2);
            Memory.Write32(_a2 + 12, ctx.R3);
            // A multi-register store costs less than separate writes, so the saved cycles are
            // taken back off the fetch charge.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a2, 4, true);
            ctx.R13 = _t1 - 16;
            // Saves R3 to R7 and the return address. The epilogues pop R3 to R7 first and then pop
            // the saved return address into R3.
            uint _t3 = ctx.R13;
            uint _a4 = _t3 - 24;
            Memory.Write32(_a4, ctx.R3);
            Memory.Write32(_a4 + 4, ctx.R4);
            Memory.Write32(_a4 + 8, ctx.R5);
            Memory.Write32(_a4 + 12, ctx.R6);
            Memory.Write32(_a4 + 16, ctx.R7);
            Memory.Write32(_a4 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a4, 6, true);
            ctx.R13 = _t3 - 24;
            // Reserves 32 bytes of locals at SP+0 to SP+31. The saved registers follow at SP+32 to
            // SP+55, the argument copies at SP+56 to SP+71, and the caller's stack arguments at
            // SP+72 and SP+76.
            ctx.R13 -= 32U;
            ctx.R6 = ctx.R0;
            // The caller's second stack word goes into local +20, which holds the minimum digit
            // count unless the low flag byte equals 2.
            ctx.R0 = Loads.Word((ctx.R13 + 76U));
            ctx.R4 = ctx.R1;
            Memory.Write32((ctx.R13 + 20U), ctx.R0);
            // SP+67 is the top byte of the saved R2 (bits 24 to 31, read little-endian). Stored at
            // local +4, it turns on the base-8 leading zero and the base-16 two-character prefix.
            ctx.R0 = (ctx.R13 + 64U);
            ctx.R0 += 3U;
            ctx.R0 = Memory.Read8(ctx.R0);
            // R4 is the write cursor. It starts one halfword below the buffer end and only ever
            // moves downward.
            ctx.R4 -= 2U;
            // Local +0 keeps the buffer end so the length check can measure how far R4 has moved.
            Memory.Write32((ctx.R13 + 0U), ctx.R1);
            Memory.Write32((ctx.R13 + 4U), ctx.R0);
            // SP+70 is the upper halfword of the saved R3. Stored at local +8, it is the selector
            // that every later base and letter decision reads.
            ctx.R0 = (ctx.R13 + 68U);
            ctx.R0 += 2U;
            ctx.R0 = Loads.Halfword(ctx.R0);
            Memory.Write32((ctx.R13 + 8U), ctx.R0);
            // R7 counts the characters written. It includes the extra base-8 zero but not the
            // terminator, the prefix or the sign.
            ctx.R7 = 0U;
            // The caller's first stack word is kept at local +12. It replaces local +20 when the
            // low flag byte is 2.
            ctx.R0 = Loads.Word((ctx.R13 + 72U));
            Memory.Write32((ctx.R13 + 12U), ctx.R0);
            // SP+65 is bits 8 to 15 of the saved R2. Stored at local +16, a value of 1 or 2
            // selects a leading 43 or 32, but L10 clears it for the unsigned bases.
            ctx.R0 = (ctx.R13 + 64U);
            ctx.R0 += 1U;
            ctx.R0 = Memory.Read8(ctx.R0);
            Memory.Write32((ctx.R13 + 16U), ctx.R0);
            // Local +24 is the negative flag. L6 sets it only for a negative signed value, and L24
            // reads it to add the 45 character.
            ctx.R0 = 0U;
            Memory.Write32((ctx.R13 + 24U), ctx.R0);
            // Writes the zero terminator at end-2. The string therefore ends just before the
            // address passed in R1.
            Memory.Write16(ctx.R4, (ushort)(ctx.R0));
            // A zero value still goes through digit generation if local +20 is nonzero, or if the
            // top flag byte is set and the selector is 111. Otherwise the function returns at once
            // with R4 pointing at the terminator.
            ctx.Z = ctx.R6 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624204U, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624160U, 3, true);
            ctx.R0 = Loads.Word((ctx.R13 + 20U));
            ctx.Z = ctx.R0 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624204U, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624160U, 3, true);
            // A zero value with no minimum count and a clear top flag byte yields an empty string.
            ctx.R0 = Loads.Word((ctx.R13 + 4U));
            ctx.Z = ctx.R0 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624192U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33624160U, 3, true);
                // A zero value with selector 111 and the flag byte set still goes on to produce
                // digits.
                ctx.R0 = Loads.Word((ctx.R13 + 8U));
                {
                    uint _u5 = ctx.R0 - 111U;
                    ctx.Z = _u5 == 0U;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33624204U, true);
                    goto L1;
                }
            }
            // Empty-result exit. It returns the cursor, which still points at the terminator, so
            // the caller gets a zero-length string.
            __resume_33624192:
            L0:
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33624192U, 6, true);
            ctx.R13 += 32U;
            // This copies R4 with flag-setting semantics. Adding zero can neither carry nor
            // overflow, so C and V always end up clear here.
            ctx.R0 = ctx.R4 + 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ ctx.R0) & (0U ^ ctx.R0)) < 0;
            // Pops R3 to R7 as one five-word load. The value popped into R3 is overwritten at once
            // by the next pop.
            uint _t6 = ctx.R13;
            uint _a7 = _t6;
            ctx.R3 = Memory.Read32(_a7);
            ctx.R4 = Memory.Read32(_a7 + 4);
            ctx.R5 = Memory.Read32(_a7 + 8);
            ctx.R6 = Memory.Read32(_a7 + 12);
            ctx.R7 = Memory.Read32(_a7 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a7, 5, false);
            ctx.R13 = _t6 + 20;
            // Pops the saved return address into R3, then adds 16 to drop the argument copies the
            // prologue pushed.
            uint _t8 = ctx.R13;
            uint _a9 = _t8;
            ctx.R3 = Memory.Read32(_a9);
            ctx.R13 = _t8 + 4;
            ctx.R13 += 16U;
            uint _t12 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t12, (_t12 & 1U) != 0);
            // A popped address other than the entry's return address is treated as an indirect
            // branch. Targets inside this function go to their labels.
            if ((_t12 & 0xFFFFFFFEU) != _unwind_ret)
            {
                switch (_t12 & 0xFFFFFFFEU)
                {
                    case 33624192U: goto L0;
                    case 33624204U: goto L1;
                    case 33624220U: goto L2;
                    case 33624226U: goto L3;
                    case 33624234U: goto L4;
                    case 33624250U: goto L5;
                    case 33624268U: goto L6;
                    case 33624274U: goto L7;
                    case 33624278U: goto L8;
                    case 33624282U: goto L9;
                    case 33624284U: goto L10;
                    case 33624290U: goto L11;
                    case 33624318U: goto L14;
                    case 33624328U: goto L15;
                    case 33624330U: goto L16;
                    case 33624366U: goto L17;
                    case 33624390U: goto L18;
                    case 33624396U: goto L19;
                    case 33624414U: goto L20;
                    case 33624446U: goto L21;
                    case 33624454U: goto L22;
                    case 33624466U: goto L23;
                    case 33624490U: goto L24;
                    case 33624502U: goto L25;
                    case 33624514U: goto L26;
                    case 33624522U: goto L27;
                    case 33624524U: goto L28;
                }
                // An address from 33624118 to 33624539 lies inside this function but matches no
                // label, so it cannot be continued here and raises a jump error.
                if (((_t12 & 0xFFFFFFFEU) - 33624118U) <= 0x1A5U) throw Recomp.JumpError("FUN_02011034", 33624202U, _t12);
                // Any other target runs as a separate routine, and control then continues to the
                // original return address via TailJump.
                uint _lr13 = ctx.R14;
                Recomp.IndirectJump(ctx, _t12);
                Recomp.TailJump(ctx, _lr13, _unwind_ret);
            }
            // Bit 5 of CPSR is the Thumb bit. It is set from the low bit of the popped
            // return address so the caller resumes in the state it called from.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((_t12 & 1U) << 5), 255);
            return;
            __resume_33624204:
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624192U, 3, true);
            ctx.R0 = Loads.Word((ctx.R13 + 8U));
            {
                uint _n14 = ctx.R0;
                uint _i15 = 105U;
                uint _r16 = _n14 - _i15;
                ctx.N = (int)_r16 < 0;
                ctx.Z = _r16 == 0;
                ctx.V = (int)((_n14 ^ _i15) & (_n14 ^ _r16)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624226U, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624192U, 1, true);
            // After the greater-than test failed, N==V here means the selector equals 105.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624250U, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624192U, 2, true);
            {
                uint _n17 = ctx.R0;
                uint _i18 = 88U;
                uint _r19 = _n17 - _i18;
                ctx.N = (int)_r19 < 0;
                ctx.Z = _r19 == 0;
                ctx.V = (int)((_n17 ^ _i18) & (_n17 ^ _r19)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624220U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33624192U, 1, true);
                // The selector is at most 88 here. 88 selects base 16, and anything smaller
                // reaches the digit loop without a base being set.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33624282U, true);
                    goto L9;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33624192U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33624290U, true);
                goto L11;
            }
            __resume_33624220:
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624192U, 2, true);
            {
                uint _n20 = ctx.R0;
                uint _i21 = 100U;
                uint _r22 = _n20 - _i21;
                ctx.Z = _r22 == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624250U, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624224U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624290U, true);
            goto L11;
            __resume_33624226:
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624224U, 2, true);
            {
                uint _n23 = ctx.R0;
                uint _i24 = 111U;
                uint _r25 = _n23 - _i24;
                ctx.N = (int)_r25 < 0;
                ctx.Z = _r25 == 0;
                ctx.V = (int)((_n23 ^ _i24) & (_n23 ^ _r25)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624234U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33624224U, 1, true);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33624274U, true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33624224U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33624290U, true);
                goto L11;
            }
            __resume_33624234:
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624224U, 2, true);
            {
                uint _n26 = ctx.R0;
                uint _i27 = 120U;
                uint _r28 = _n26 - _i27;
                ctx.N = (int)_r28 < 0;
                ctx.Z = _r28 == 0;
                ctx.V = (int)((_n26 ^ _i27) & (_n26 ^ _r28)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624290U, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624224U, 2, true);
            {
                uint _n29 = ctx.R0;
                uint _i30 = 117U;
                uint _r31 = _n29 - _i30;
                ctx.N = (int)_r31 < 0;
                ctx.Z = _r31 == 0;
                ctx.V = (int)((_n29 ^ _i30) & (_n29 ^ _r31)) < 0;
            }
            // A selector from 112 to 116 is below 117 and leaves without choosing a base.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624290U, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624224U, 1, true);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624278U, true);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624224U, 2, true);
            {
                uint _n32 = ctx.R0;
                uint _i33 = 120U;
                uint _r34 = _n32 - _i33;
                ctx.Z = _r34 == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624282U, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624224U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624290U, true);
            goto L11;
            __resume_33624250:
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624224U, 3, true) + CPUTiming.FetchCycles(33624256U, 1, true);
            ctx.R0 = 10U;
            Memory.Write32((ctx.R13 + 28U), ctx.R0);
            {
                uint _n70 = ctx.R6;
                uint _i71 = 0U;
                uint _r72 = _n70 - _i71;
                ctx.N = (int)_r72 < 0;
                ctx.V = (int)((_n70 ^ _i71) & (_n70 ^ _r72)) < 0;
            }
            // A signed compare with zero. Non-negative values go straight to the digit loop with
            // the negative flag still clear.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624290U, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624256U, 4, true);
            // 2 shifted left by 30 gives 0x80000000. That value is its own two's-complement
            // negation, so negating is skipped and R6 keeps that bit pattern.
            ctx.R0 = 2U;
            ctx.R0 <<= 30;
            {
                uint _u73 = ctx.R6 - ctx.R0;
                ctx.Z = _u73 == 0U;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624268U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33624256U, 1, true);
                // Negates the value so digit generation works on its magnitude. For example, -42
                // becomes 42, and the sign is added later from local +24.
                ctx.R6 = 0U - ctx.R6;
            }
            __resume_33624268:
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624256U, 3, true);
            // Marks the value negative so L24 places a 45 character before the digits.
            ctx.R0 = 1U;
            Memory.Write32((ctx.R13 + 24U), ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33624290U, true);
            goto L11;
            __resume_33624274:
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624256U, 2, true);
            // Base 8 for selector 111.
            ctx.R0 = 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33624284U, true);
            goto L10;
            __resume_33624278:
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624256U, 2, true);
            // Base 10 for selector 117.
            ctx.R0 = 10U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33624284U, true);
            goto L10;
            __resume_33624282:
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624256U, 1, true);
            // Base 16 for selectors 88 and 120.
            ctx.R0 = 16U;
            __resume_33624284:
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624256U, 2, true) + CPUTiming.FetchCycles(33624288U, 1, true);
            // Stores the base in local +28, which the loop passes as R1 to each call. It also
            // zeroes local +16, so unsigned bases never get the 43 or 32 leader.
            Memory.Write32((ctx.R13 + 28U), ctx.R0);
            ctx.R0 = 0U;
            Memory.Write32((ctx.R13 + 16U), ctx.R0);
            __resume_33624290:
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624288U, 4, true);
            Recomp.NoteBlock(ctx, 33624290U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33624290U);
            // First call, with the value in R0 and the base in R1. Only its R1 result is kept, and
            // it becomes this round's digit in R5.
            ctx.R1 = Loads.Word((ctx.R13 + 28U));
            ctx.R0 = ctx.R6 + 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R6;
            ctx.V = (int)((ctx.R6 ^ ctx.R0) & (0U ^ ctx.R0)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654772U, false);
            ctx.R14 = 33624299U;
            Recomp.PushActiveCall(33624298U);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this call site is not where it resumes, the frame is
            // abandoned. The emulated stack still holds this function's frame for the resumed
            // path.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33624298U)) return;
            __resume_33624298:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624288U, 5, true);
            // R5 is copied out before R1 is reloaded for the second call.
            ctx.R5 = ctx.R1;
            ctx.R1 = Loads.Word((ctx.R13 + 28U));
            ctx.R0 = ctx.R6 + 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R6;
            ctx.V = (int)((ctx.R6 ^ ctx.R0) & (0U ^ ctx.R0)) < 0;
            // Second call with the same arguments. Its R0 result replaces the value in R6, and the
            // loop ends when that result is zero.
            Scheduler.Cycles += CPUTiming.JumpCycles(33654772U, false);
            ctx.R14 = 33624309U;
            Recomp.PushActiveCall(33624308U);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33624308U)) return;
            __resume_33624308:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624288U, 3, true);
            ctx.R6 = ctx.R0;
            {
                uint _n35 = ctx.R5;
                uint _i36 = 10U;
                uint _r37 = _n35 - _i36;
                ctx.N = (int)_r37 < 0;
                ctx.V = (int)((_n35 ^ _i36) & (_n35 ^ _r37)) < 0;
            }
            // A signed compare. Digit values of 10 and above take the letter offsets instead of
            // 48.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624318U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33624288U, 2, true);
                // Digit values 0 to 9 get 48 added. For example, 7 becomes 55.
                ctx.R5 += 48U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33624330U, true);
                goto L16;
            }
            __resume_33624318:
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624288U, 1, true) + CPUTiming.FetchCycles(33624320U, 2, true);
            // Selector 120 adds 87 and any other selector adds 55. For example, digit value 11
            // becomes 98 with selector 120 and 66 with selector 88.
            ctx.R0 = Loads.Word((ctx.R13 + 8U));
            {
                uint _u38 = ctx.R0 - 120U;
                ctx.Z = _u38 == 0U;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624328U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33624320U, 2, true);
                ctx.R5 += 87U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33624330U, true);
                goto L16;
            }
            __resume_33624328:
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624320U, 1, true);
            ctx.R5 += 55U;
            __resume_33624330:
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624320U, 5, true);
            // Moves the cursor down before storing, so digits run from least significant at the
            // end back to most significant.
            ctx.R4 -= 2U;
            ctx.R7 += 1U;
            Memory.Write16(ctx.R4, (ushort)(ctx.R5));
            // The loop is do-while: at least one digit is written. It repeats while the value
            // returned by the second call is nonzero.
            ctx.Z = ctx.R6 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624290U, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624320U, 3, true);
            // In base 8 with the top flag byte set, a leading 48 is added unless the first digit
            // written is already 48.
            ctx.R0 = Loads.Word((ctx.R13 + 28U));
            {
                uint _u39 = ctx.R0 - 8U;
                ctx.Z = _u39 == 0U;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624366U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33624320U, 3, true);
                ctx.R0 = Loads.Word((ctx.R13 + 4U));
                ctx.Z = ctx.R0 == 0U;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33624366U, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33624352U, 3, true);
                    // R4 points at the most recently written, most significant digit.
                    ctx.R0 = Loads.Halfword(ctx.R4);
                    {
                        uint _u40 = ctx.R0 - 48U;
                        ctx.Z = _u40 == 0U;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33624366U, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33624352U, 4, true);
                        ctx.R4 -= 2U;
                        ctx.R0 = 48U;
                        Memory.Write16(ctx.R4, (ushort)(ctx.R0));
                        // The extra zero counts toward R7, so it reduces the zero padding added
                        // later.
                        ctx.R7 += 1U;
                    }
                }
            }
            __resume_33624366:
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624352U, 4, true);
            // SP+64 is the low byte of the saved R2. When it equals 2, the minimum count comes
            // from the caller's first stack word instead of the second.
            ctx.R0 = (ctx.R13 + 64U);
            ctx.R0 = Memory.Read8(ctx.R0);
            {
                uint _u41 = ctx.R0 - 2U;
                ctx.Z = _u41 == 0U;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624414U, true);
                goto L20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624352U, 5, true);
            // Replaces local +20 with that word and then shrinks it to leave room for leaders. The
            // next steps subtract 1 for a sign or flag leader and 2 for a base-16 prefix.
            ctx.R0 = Loads.Word((ctx.R13 + 12U));
            Memory.Write32((ctx.R13 + 20U), ctx.R0);
            // A negative value always takes one character, and otherwise a nonzero local +16 does.
            // That local is nonzero only on the signed path, and only if the flag byte was set.
            ctx.R0 = Loads.Word((ctx.R13 + 24U));
            ctx.Z = ctx.R0 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624390U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33624384U, 3, true);
                ctx.R0 = Loads.Word((ctx.R13 + 16U));
                ctx.Z = ctx.R0 == 0U;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33624396U, true);
                    goto L19;
                }
            }
            __resume_33624390:
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624384U, 3, true);
            ctx.R0 = Loads.Word((ctx.R13 + 20U));
            ctx.R0 -= 1U;
            Memory.Write32((ctx.R13 + 20U), ctx.R0);
            __resume_33624396:
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624384U, 3, true);
            // The base-16 prefix is written only when the top flag byte is set, so only then does
            // it use up two places of the count.
            ctx.R0 = Loads.Word((ctx.R13 + 28U));
            {
                uint _u42 = ctx.R0 - 16U;
                ctx.Z = _u42 == 0U;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624414U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33624384U, 3, true);
                ctx.R0 = Loads.Word((ctx.R13 + 4U));
                ctx.Z = ctx.R0 == 0U;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33624414U, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33624384U, 3, true);
                    ctx.R0 = Loads.Word((ctx.R13 + 20U));
                    ctx.R0 -= 2U;
                    Memory.Write32((ctx.R13 + 20U), ctx.R0);
                }
            }
            __resume_33624414:
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624384U, 1, true) + CPUTiming.FetchCycles(33624416U, 9, true);
            // Counts halfwords from the cursor to the buffer end, including the terminator. Adding
            // the sign bit before the arithmetic shift rounds toward zero; for example, 12 bytes
            // give 6.
            ctx.R0 = Loads.Word((ctx.R13 + 0U));
            ctx.R1 = ctx.R0 - ctx.R4;
            ctx.R0 = ctx.R1 >> 31;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = (uint)((int)ctx.R0 >> 1);
            ctx.R0 = Loads.Word((ctx.R13 + 20U));
            // Adds the minimum count as an upper estimate of the final length. Padding and leaders
            // are not counted separately.
            ctx.R1 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33624536U);
            // 509 is loaded from the literal pool, which is why a word-read cost is charged just
            // before it.
            ctx.R0 = 509U;
            {
                uint _u43 = ctx.R1;
                uint _i44 = ctx.R0;
                uint _r45 = _u43 - _i44;
                ctx.N = (int)_r45 < 0;
                ctx.Z = _r45 == 0;
                ctx.C = _u43 >= _i44;
                ctx.V = (int)((_u43 ^ _i44) & (_u43 ^ _r45)) < 0;
            }
            // Continues only when the estimate is at most 509, by signed compare. Otherwise the
            // function returns 0 and the characters already written stay in the buffer.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624446U, true);
            }
            else
            {
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33624416U, 6, true);
                ctx.R13 += 32U;
                // Exit with a zero result. The pop and jump sequence is the same as at L0.
                ctx.R0 = 0U;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                uint _t46 = ctx.R13;
                uint _a47 = _t46;
                ctx.R3 = Memory.Read32(_a47);
                ctx.R4 = Memory.Read32(_a47 + 4);
                ctx.R5 = Memory.Read32(_a47 + 8);
                ctx.R6 = Memory.Read32(_a47 + 12);
                ctx.R7 = Memory.Read32(_a47 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_a47, 5, false);
                ctx.R13 = _t46 + 20;
                uint _t48 = ctx.R13;
                uint _a49 = _t48;
                ctx.R3 = Memory.Read32(_a49);
                ctx.R13 = _t48 + 4;
                ctx.R13 += 16U;
                uint _t52 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t52, (_t52 & 1U) != 0);
                if ((_t52 & 0xFFFFFFFEU) != _unwind_ret)
                {
                    switch (_t52 & 0xFFFFFFFEU)
                    {
                        case 33624192U: goto L0;
                        case 33624204U: goto L1;
                        case 33624220U: goto L2;
                        case 33624226U: goto L3;
                        case 33624234U: goto L4;
                        case 33624250U: goto L5;
                        case 33624268U: goto L6;
                        case 33624274U: goto L7;
                        case 33624278U: goto L8;
                        case 33624282U: goto L9;
                        case 33624284U: goto L10;
                        case 33624290U: goto L11;
                        case 33624318U: goto L14;
                        case 33624328U: goto L15;
                        case 33624330U: goto L16;
                        case 33624366U: goto L17;
                        case 33624390U: goto L18;
                        case 33624396U: goto L19;
                        case 33624414U: goto L20;
                        case 33624446U: goto L21;
                        case 33624454U: goto L22;
                        case 33624466U: goto L23;
                        case 33624490U: goto L24;
                        case 33624502U: goto L25;
                        case 33624514U: goto L26;
                        case 33624522U: goto L27;
                        case 33624524U: goto L28;
                    }
                    if (((_t52 & 0xFFFFFFFEU) - 33624118U) <= 0x1A5U) throw Recomp.JumpError("FUN_02011034", 33624444U, _t52);
                    uint _lr53 = ctx.R14;
                    Recomp.IndirectJump(ctx, _t52);
                    Recomp.TailJump(ctx, _lr53, _unwind_ret);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((_t52 & 1U) << 5), 255);
                return;
            }
            __resume_33624446:
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624416U, 1, true) + CPUTiming.FetchCycles(33624448U, 2, true);
            // Zero padding. It runs only when fewer characters than the minimum count have been
            // written so far.
            ctx.R0 = Loads.Word((ctx.R13 + 20U));
            {
                uint _n54 = ctx.R7;
                uint _i55 = ctx.R0;
                uint _r56 = _n54 - _i55;
                ctx.N = (int)_r56 < 0;
                ctx.V = (int)((_n54 ^ _i55) & (_n54 ^ _r56)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624466U, true);
                goto L23;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624448U, 1, true);
            // The pad character 48 stays in R1 for every pass of the loop.
            ctx.R1 = 48U;
            __resume_33624454:
            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624448U, 6, true);
            // The padding loop gets its own event check, since the count comes from caller data.
            Recomp.NoteBlock(ctx, 33624454U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33624454U);
            ctx.R0 = Loads.Word((ctx.R13 + 20U));
            ctx.R4 -= 2U;
            ctx.R7 += 1U;
            // Each pass writes one 48 and increments R7. For example, R7 = 2 with a minimum of 5
            // adds three 48 characters.
            Memory.Write16(ctx.R4, (ushort)(ctx.R1));
            {
                uint _n57 = ctx.R7;
                uint _i58 = ctx.R0;
                uint _r59 = _n57 - _i58;
                ctx.N = (int)_r59 < 0;
                ctx.V = (int)((_n57 ^ _i58) & (_n57 ^ _r59)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624454U, true);
                goto L22;
            }
            __resume_33624466:
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624448U, 3, true);
            // Base-16 prefix. If the top flag byte is set, the selector halfword is written below
            // the digits and a 48 below that, so reading forward gives 48 and then the selector.
            ctx.R0 = Loads.Word((ctx.R13 + 28U));
            {
                uint _u60 = ctx.R0 - 16U;
                ctx.Z = _u60 == 0U;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624490U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33624448U, 3, true);
                ctx.R0 = Loads.Word((ctx.R13 + 4U));
                ctx.Z = ctx.R0 == 0U;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33624490U, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33624448U, 1, true) + CPUTiming.FetchCycles(33624480U, 5, true);
                    // The selector is written at R4-2 and the 48 at R4-4, and R4 then moves down
                    // by 4 to the 48.
                    ctx.R0 = Loads.Word((ctx.R13 + 8U));
                    ctx.R1 = ctx.R4 - 2U;
                    Memory.Write16(ctx.R1, (ushort)(ctx.R0));
                    ctx.R4 -= 4U;
                    ctx.R0 = 48U;
                    Memory.Write16(ctx.R4, (ushort)(ctx.R0));
                }
            }
            __resume_33624490:
            L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624480U, 3, true);
            // Sign and leader stage: at most one extra character goes before the prefix. Negative
            // values take 45, then flag byte 1 takes 43, then flag byte 2 takes 32.
            ctx.R0 = Loads.Word((ctx.R13 + 24U));
            ctx.Z = ctx.R0 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624502U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33624480U, 3, true);
                ctx.R4 -= 2U;
                // Each branch lowers R4 and loads a character, then L27 stores it.
                ctx.R0 = 45U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33624522U, true);
                goto L27;
            }
            __resume_33624502:
            L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624480U, 3, true);
            // The local +16 value loaded here stays in R0 for the test at L26.
            ctx.R0 = Loads.Word((ctx.R13 + 16U));
            {
                uint _u61 = ctx.R0 - 1U;
                ctx.Z = _u61 == 0U;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624514U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33624480U, 2, true) + CPUTiming.FetchCycles(33624512U, 1, true);
                ctx.R4 -= 2U;
                ctx.R0 = 43U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33624522U, true);
                goto L27;
            }
            __resume_33624514:
            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624512U, 2, true);
            {
                // R0 still holds local +16 from L25. A value other than 1 or 2 adds nothing.
                uint _u62 = ctx.R0 - 2U;
                ctx.Z = _u62 == 0U;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33624524U, true);
                goto L28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33624512U, 2, true);
            ctx.R4 -= 2U;
            ctx.R0 = 32U;
            __resume_33624522:
            L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(33624512U, 1, true);
            // Shared store for the single leader character chosen above.
            Memory.Write16(ctx.R4, (ushort)(ctx.R0));
            __resume_33624524:
            L28:
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33624512U, 6, true);
            // Normal result: R0 is the address of the first character, with the terminator at the
            // buffer end minus 2.
            ctx.R0 = ctx.R4 + 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ ctx.R0) & (0U ^ ctx.R0)) < 0;
            // Frees the 32 local bytes before popping the saved registers in the same order as the
            // other exits.
            ctx.R13 += 32U;
            uint _t63 = ctx.R13;
            uint _a64 = _t63;
            ctx.R3 = Memory.Read32(_a64);
            ctx.R4 = Memory.Read32(_a64 + 4);
            ctx.R5 = Memory.Read32(_a64 + 8);
            ctx.R6 = Memory.Read32(_a64 + 12);
            ctx.R7 = Memory.Read32(_a64 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a64, 5, false);
            ctx.R13 = _t63 + 20;
            uint _t65 = ctx.R13;
            uint _a66 = _t65;
            ctx.R3 = Memory.Read32(_a66);
            ctx.R13 = _t65 + 4;
            ctx.R13 += 16U;
            uint _t69 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t69, (_t69 & 1U) != 0);
            if ((_t69 & 0xFFFFFFFEU) != _unwind_ret)
            {
                switch (_t69 & 0xFFFFFFFEU)
                {
                    case 33624192U: goto L0;
                    case 33624204U: goto L1;
                    case 33624220U: goto L2;
                    case 33624226U: goto L3;
                    case 33624234U: goto L4;
                    case 33624250U: goto L5;
                    case 33624268U: goto L6;
                    case 33624274U: goto L7;
                    case 33624278U: goto L8;
                    case 33624282U: goto L9;
                    case 33624284U: goto L10;
                    case 33624290U: goto L11;
                    case 33624318U: goto L14;
                    case 33624328U: goto L15;
                    case 33624330U: goto L16;
                    case 33624366U: goto L17;
                    case 33624390U: goto L18;
                    case 33624396U: goto L19;
                    case 33624414U: goto L20;
                    case 33624446U: goto L21;
                    case 33624454U: goto L22;
                    case 33624466U: goto L23;
                    case 33624490U: goto L24;
                    case 33624502U: goto L25;
                    case 33624514U: goto L26;
                    case 33624522U: goto L27;
                    case 33624524U: goto L28;
                }
                if (((_t69 & 0xFFFFFFFEU) - 33624118U) <= 0x1A5U) throw Recomp.JumpError("FUN_02011034", 33624534U, _t69);
                uint _lr67 = ctx.R14;
                Recomp.IndirectJump(ctx, _t69);
                Recomp.TailJump(ctx, _lr67, _unwind_ret);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((_t69 & 1U) << 5), 255);
            return;
        }
    }
}
