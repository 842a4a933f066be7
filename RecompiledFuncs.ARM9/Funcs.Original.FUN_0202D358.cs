/*
 * Locates a 32-byte slot and returns its address in R0. R0 points to a structure whose first word
 * is an index, and the slot sits at R0+4+index*32. R1 is a byte string. If its first byte is 47 or
 * 37, or its second byte is 58, it goes to FUN_0202D204 together with the slot start. Otherwise
 * the slot start is passed to FUN_0200FD20, whose R0 result is added to the slot start. A 47 byte
 * is written there unless the byte before it is already 47, and the resulting position goes to
 * FUN_0202D204. FUN_0202D2EC then processes the slot, and the slot address is recomputed.
 */
using System;
using System.Numerics;
using LibRecomp;
using NTRModern.ARM9;
using CPU = NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202D358(RecompContext ctx)
        {
            NoteEntry(0x0202D358);

            // Kept with the Thumb bit cleared so the final pop can tell a normal return from a
            // jump back into this method.
            uint __returnAddress = ctx.R14 & 0xFFFFFFFE;
            // A pending resume re-enters at the block after the matching call or branch target,
            // reusing the frame pushed earlier.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0202D372U)) goto block_1;
                if (TakePendingResume(0x0202D37CU)) goto block_2;
                if (TakePendingResume(0x0202D38AU)) goto block_3;
                if (TakePendingResume(0x0202D39CU)) goto block_4;
                if (TakePendingResume(0x0202D3A2U)) goto block_5;
                if (TakePendingResume(0x0202D3AEU)) goto block_6;
            }
            CPU.Cycles += FetchCycles(0x0202D340, 4, true) + FetchCycles(0x0202D360, 3, true);

            NoteBlock(ctx, 0x0202D358);
            // Scheduled events run only once the cycle counter reaches the next deadline.
            if (CPU.Cycles >= CPU.NextEvent) HandleEvents(ctx, 0x0202D358);

            // push {r3, r4, r5, r6, r7, lr}
            uint sp = ctx.R13;
            // Six words are stored below SP in the layout that the pop at block_6 reads back.
            uint __base = sp - 24;
            Write32(__base, ctx.R3);
            Write32(__base + 4, ctx.R4);
            Write32(__base + 8, ctx.R5);
            Write32(__base + 12, ctx.R6);
            Write32(__base + 16, ctx.R7);
            Write32(__base + 20, ctx.R14);
            CPU.Cycles -= SequentialSaving(__base, 6, true);
            // From here on, R5 holds the structure pointer and R6 holds the byte string, both kept
            // across all three calls.
            ctx.R13 = sp - 24;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // mov r6, r1
            ctx.R6 = ctx.R1;
            // movs r0, #0
            ctx.R0 = 0;
            // ldrsb r0, [r6, r0]
            ctx.R0 = (uint)(sbyte)Read8(ctx.R6 + ctx.R0);
            // cmp r0, #47
            uint __sub_ret_32_34 = ctx.R0 - 47;
            ctx.Z = __sub_ret_32_34 == 0;
            // A first byte of 47 takes the path that ignores the slot's current position.
            if (ctx.Z)
            {
                CPU.Cycles += JumpCycles(0x0202D372, true);
                goto block_1;
            }
            CPU.Cycles += FetchCycles(0x0202D360, 2, true);
            // cmp r0, #37
            uint __sub_ret_35 = ctx.R0 - 37;
            // A first byte of 37 takes the same path as 47.
            ctx.Z = __sub_ret_35 == 0;
            if (ctx.Z)
            {
                CPU.Cycles += JumpCycles(0x0202D372, true);
                goto block_1;
            }
            // R7 = 1 serves as the index for the second byte. In block_3 it is also the base of
            // the offset -1.
            CPU.Cycles += FetchCycles(0x0202D360, 4, true);
            // movs r7, #1
            ctx.R7 = 1;
            // ldrsb r0, [r6, r7]
            ctx.R0 = (uint)(sbyte)Read8(ctx.R6 + ctx.R7);
            // cmp r0, #0x3a
            uint __sub_ret_36 = ctx.R0 - 58;
            ctx.Z = __sub_ret_36 == 0;
            // A second byte other than 58 leads to the appending path in block_2. A 58 falls into
            // block_1.
            if (!ctx.Z)
            {
                CPU.Cycles += JumpCycles(0x0202D37C, true);
                goto block_2;
            }
        block_1:
            CPU.Cycles += FetchCycles(0x0202D360, 5, true);
            // ldr r0, [r5]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            // adds r1, r5, #4
            ctx.R1 = ctx.R5 + 4;
            // lsls r0, r0, #5
            ctx.R0 = ctx.R0 << 5;
            // adds r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;
            CPU.Cycles += JumpCycles(0x0202D39C, true);
            goto block_4;

        block_2:
            CPU.Cycles += FetchCycles(0x0202D360, 2, true) + FetchCycles(0x0202D380, 5, true);
            // ldr r0, [r5]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            // adds r1, r5, #4
            ctx.R1 = ctx.R5 + 4;
            // lsls r0, r0, #5
            ctx.R0 = ctx.R0 << 5;
            // adds r4, r1, r0
            ctx.R4 = ctx.R1 + ctx.R0;
            // adds r0, r4, #0
            uint __b = ctx.R4;
            uint __b_1 = 0u;
            uint __add_ret_10 = __b + __b_1;
            ctx.N = (int)__add_ret_10 < 0;
            ctx.Z = __add_ret_10 == 0;
            ctx.C = __add_ret_10 < __b;
            ctx.V = (int)((__b ^ __add_ret_10) & (__b_1 ^ __add_ret_10)) < 0;
            ctx.R0 = __add_ret_10;
            // bl FUN_0200fd20
            CPU.Cycles += JumpCycles(0x0200FD20, true);
            // The return address has bit 0 set for a return to Thumb code at 0x0202D38A.
            ctx.R14 = 0x0202D38B;
            PushActiveCall(0x0202D38A);
            Funcs.FUN_0200FD20(ctx);
            PopActiveCall();
            // Continues here after an unwind only if TryResumeAt accepts this address. Otherwise
            // the method returns.
            if (IsUnwinding && !TryResumeAt(0x0202D38A)) return;

        block_3:
            CPU.Cycles += FetchCycles(0x0202D380, 6, true);
            // adds r1, r4, r0
            ctx.R1 = ctx.R4 + ctx.R0;
            // subs r2, r7, #2
            ctx.R2 = ctx.R7 - 2;
            // ldrsb r2, [r1, r2]
            ctx.R2 = (uint)(sbyte)Read8(ctx.R1 + ctx.R2);
            // mov r0, r1
            ctx.R0 = ctx.R1;
            // cmp r2, #0x2f
            uint __sub_ret_20 = ctx.R2 - 47;
            ctx.Z = __sub_ret_20 == 0;
            // If that byte is already 47, R0 = R1 and nothing is written.
            if (ctx.Z)
            {
                CPU.Cycles += JumpCycles(0x0202D39C, true);
                goto block_4;
            }
            // Otherwise a 47 is stored at R1, and R0 moves one past it.
            CPU.Cycles += FetchCycles(0x0202D380, 3, true);
            // movs r2, #0x2f
            ctx.R2 = 47;
            // adds r0, r1, #1
            ctx.R0 = ctx.R1 + 1;
            // strb r2, [r1]
            Write8(ctx.R1, (byte)ctx.R2);
        block_4:
            CPU.Cycles += FetchCycles(0x0202D380, 2, true) + FetchCycles(0x0202D3A0, 1, true);
            // adds r1, r6, #0
            uint __b_11 = ctx.R6;
            uint __b_12 = 0u;
            uint __add_ret_13 = __b_11 + __b_12;
            ctx.N = (int)__add_ret_13 < 0;
            ctx.Z = __add_ret_13 == 0;
            ctx.C = __add_ret_13 < __b_11;
            ctx.V = (int)((__b_11 ^ __add_ret_13) & (__b_12 ^ __add_ret_13)) < 0;
            ctx.R1 = __add_ret_13;
            // bl FUN_0202d204
            CPU.Cycles += JumpCycles(0x0202D204, true);
            ctx.R14 = 0x0202D3A3;
            PushActiveCall(0x0202D3A2);
            Funcs.FUN_0202D204(ctx);
            PopActiveCall();
            // Continues after an unwind only if TryResumeAt accepts this address.
            if (IsUnwinding && !TryResumeAt(0x0202D3A2)) return;

        block_5:
            CPU.Cycles += FetchCycles(0x0202D3A0, 6, true);
            // ldr r0, [r5]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            // adds r1, r5, #4
            ctx.R1 = ctx.R5 + 4;
            // lsls r0, r0, #5
            ctx.R0 = ctx.R0 << 5;
            // adds r0, r1, r0
            uint __b_21 = ctx.R1;
            uint __b_22 = ctx.R0;
            uint __add_ret_23 = __b_21 + __b_22;
            ctx.N = (int)__add_ret_23 < 0;
            ctx.Z = __add_ret_23 == 0;
            ctx.C = __add_ret_23 < __b_21;
            ctx.V = (int)((__b_21 ^ __add_ret_23) & (__b_22 ^ __add_ret_23)) < 0;
            ctx.R0 = __add_ret_23;
            // bl FUN_0202d2ec
            CPU.Cycles += JumpCycles(0x0202D2EC, true);
            ctx.R14 = 0x0202D3AF;
            PushActiveCall(0x0202D3AE);
            Funcs.FUN_0202D2EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202D3AE)) return;

        block_6:
            CPU.Cycles += 1 + FetchCycles(0x0202D3A0, 5, true);
            // ldr r0, [r5]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            // adds r1, r5, #4
            ctx.R1 = ctx.R5 + 4;
            // lsls r0, r0, #5
            ctx.R0 = ctx.R0 << 5;
            // adds r0, r1, r0
            uint __b_31 = ctx.R1;
            uint __b_32 = ctx.R0;
            uint __add_ret_33 = __b_31 + __b_32;
            ctx.N = (int)__add_ret_33 < 0;
            ctx.Z = __add_ret_33 == 0;
            ctx.C = __add_ret_33 < __b_31;
            ctx.V = (int)((__b_31 ^ __add_ret_33) & (__b_32 ^ __add_ret_33)) < 0;
            ctx.R0 = __add_ret_33;
            // pop {r3, r4, r5, r6, r7, pc}
            uint __ptr = ctx.R13;
            // The pop restores R3–R7 from the prologue's six words. The sixth word becomes the
            // return target, with bit 0 giving the instruction state.
            ctx.R3 = Read32(__ptr);
            ctx.R4 = Read32(__ptr + 4);
            ctx.R5 = Read32(__ptr + 8);
            ctx.R6 = Read32(__ptr + 12);
            ctx.R7 = Read32(__ptr + 16);
            uint __ret = Read32(__ptr + 20);
            CPU.Cycles -= SequentialSaving(__ptr, 6, false);
            ctx.R13 = __ptr + 24;
            CPU.Cycles += JumpCycles(__ret, (__ret & 1) != 0);
            // The usual case: the popped address equals the address this method was called with.
            if ((__ret & ~1u) == __returnAddress) goto _return;
            // Only the three in-method branch targets are valid re-entry points. Other addresses
            // inside the method raise JumpError below.
            switch (__ret & ~1u)
            {
                case 0x0202D372: goto block_1;
                case 0x0202D37C: goto block_2;
                case 0x0202D39C: goto block_4;
            }
            if ((__ret & ~1u) >= 0x0202D35A && (__ret & ~1u) <= 0x0202D3B7) throw JumpError("FUN_0202D358", 0x0202D3B6, __ret);
            // An address outside the method is run through IndirectJump and finished by TailJump
            // against the original return address.
            var __tcret = ctx.R14;
            IndirectJump(ctx, __ret);
            TailJump(ctx, __tcret, __returnAddress);

            _return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ret & 1u) << 5), 0xFF);

            return;
        }
    }
}
