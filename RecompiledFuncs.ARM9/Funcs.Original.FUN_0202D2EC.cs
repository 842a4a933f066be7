/*
 * Cleans up, in place, the byte string whose address arrives in R0. It first scans for the first
 * byte equal to 47 and returns at once if a zero byte comes first. After that byte it walks the
 * rest with R5 as the cursor, R6 fixed at the byte just past that first 47, and R4 marking where
 * the current run begins. At the pairs 46,47 and 46,46 it calls FUN_0200FD34 with two addresses.
 * After a 46,46 call the cursor and R4 restart from R6. R3–R7 and LR are pushed on entry, and the
 * single pop at block_11 restores them and handles the return.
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
        public static void FUN_0202D2EC(RecompContext ctx)
        {
            NoteEntry(0x0202D2EC);

            // Kept with the Thumb bit cleared so the final pop can tell a normal return to the
            // caller from a jump back into this method's own blocks.
            uint __returnAddress = ctx.R14 & 0xFFFFFFFE;
            // A pending resume re-enters at the block after the matching address, skipping the
            // prologue so the stack frame pushed earlier is reused.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0202D2F2U)) goto block_1;
                if (TakePendingResume(0x0202D2F4U)) goto block_2;
                if (TakePendingResume(0x0202D2FEU)) goto block_3;
                if (TakePendingResume(0x0202D30CU)) goto block_4;
                if (TakePendingResume(0x0202D32EU)) goto block_5;
                if (TakePendingResume(0x0202D330U)) goto block_6;
                if (TakePendingResume(0x0202D338U)) goto block_7;
                if (TakePendingResume(0x0202D33EU)) goto block_8;
                if (TakePendingResume(0x0202D34CU)) goto block_9;
                if (TakePendingResume(0x0202D34EU)) goto block_10;
                if (TakePendingResume(0x0202D356U)) goto block_11;
            }
            // Fetch cost for the three instructions up to the first branch. Each block adds its
            // own count the same way.
            CPU.Cycles += FetchCycles(0x0202D2E0, 3, true);

            NoteBlock(ctx, 0x0202D2EC);
            // Scheduled events run only when the cycle counter has reached the next deadline,
            // checked at entry and at the two loop heads.
            if (CPU.Cycles >= CPU.NextEvent) HandleEvents(ctx, 0x0202D2EC);

            // push {r3, r4, r5, r6, r7, lr}
            uint sp = ctx.R13;
            // Six words go below SP, lowest register at the lowest address. The pop at block_11
            // reads them back in the same layout, so the two must change together.
            uint __base = sp - 24;
            Write32(__base, ctx.R3);
            Write32(__base + 4, ctx.R4);
            Write32(__base + 8, ctx.R5);
            Write32(__base + 12, ctx.R6);
            Write32(__base + 16, ctx.R7);
            Write32(__base + 20, ctx.R14);
            // The bulk store is charged less than six separate accesses, so the saving is
            // subtracted.
            CPU.Cycles -= SequentialSaving(__base, 6, true);
            ctx.R13 = sp - 24;
            // movs r1, #0
            ctx.R1 = 0;
            // R1 is zero from here through the first scan, so each load reads the byte at R0
            // itself.
            CPU.Cycles += JumpCycles(0x0202D2F4, true);
            goto block_2;

        block_1:
            CPU.Cycles += FetchCycles(0x0202D2E0, 1, true);
            // Loop head of the first scan: R0 advances one byte per pass until block_2 sees a zero
            // byte or 47.
            NoteBlock(ctx, 0x0202D2F2);
            if (CPU.Cycles >= CPU.NextEvent) HandleEvents(ctx, 0x0202D2F2);

            // adds r0, #1
            ctx.R0 = ctx.R0 + 1;
        block_2:
            CPU.Cycles += FetchCycles(0x0202D2E0, 3, true);

            // ldrsb r2, [r0, r1]
            ctx.R2 = (uint)(sbyte)Read8(ctx.R0 + ctx.R1);
            // cmp r2, #0
            uint __cmp_ret = ctx.R2;
            // A zero byte ends the scan with R2 = 0, which block_3 then treats as "no 47 found".
            ctx.Z = __cmp_ret == 0;
            if (ctx.Z)
            {
                CPU.Cycles += JumpCycles(0x0202D2FE, true);
                goto block_3;
            }
            CPU.Cycles += FetchCycles(0x0202D2E0, 2, true);
            // cmp r2, #47
            uint __sub_ret = ctx.R2 - 47;
            // Any byte other than 47 loops back to advance R0. A 47 falls through to block_3 with
            // R2 = 47.
            ctx.Z = __sub_ret == 0;
            if (!ctx.Z)
            {
                CPU.Cycles += JumpCycles(0x0202D2F2, true);
                goto block_1;
            }
        // R2 is either 0 or 47 here, and the full flag set is written so the flags match the
        // compare.
        block_3:
            CPU.Cycles += FetchCycles(0x0202D2E0, 1, true) + FetchCycles(0x0202D300, 1, true);
            // cmp r2, #47
            uint __b_32_43 = ctx.R2;
            uint __b_32_44 = 47;
            uint __sub_ret_32_45 = __b_32_43 - __b_32_44;
            ctx.N = (int)__sub_ret_32_45 < 0;
            ctx.Z = __sub_ret_32_45 == 0;
            ctx.C = __b_32_43 >= __b_32_44;
            ctx.V = (int)((__b_32_43 ^ __b_32_44) & (__b_32_43 ^ __sub_ret_32_45)) < 0;
            // R2 = 0 means the string held no 47, so the method returns with R0 still pointing at
            // the terminating zero byte.
            if (!ctx.Z)
            {
                CPU.Cycles += JumpCycles(0x0202D356, true);
                goto block_11;
            }
            // R4, R5 and R6 all start at the byte after the first 47. R7 = 1 is the index used for
            // the look-ahead load in block_4.
            CPU.Cycles += FetchCycles(0x0202D300, 5, true);
            // add r4, r0, #1
            ctx.R4 = ctx.R0 + 1;
            // mov r5, r4
            ctx.R5 = ctx.R4;
            // mov r6, r4
            ctx.R6 = ctx.R4;
            // movs r7, #1
            ctx.R7 = 1;
            CPU.Cycles += JumpCycles(0x0202D34E, true);
            goto block_10;

        block_4:
            CPU.Cycles += FetchCycles(0x0202D300, 2, true);
            // Loop head of the main walk: R1 holds the byte at R5, loaded in block_10.
            NoteBlock(ctx, 0x0202D30C);
            if (CPU.Cycles >= CPU.NextEvent) HandleEvents(ctx, 0x0202D30C);

            // cmp r1, #46
            uint __sub_ret_32_48 = ctx.R1 - 46;
            ctx.Z = __sub_ret_32_48 == 0;
            // Only a 46 at the cursor needs the look-ahead. Other bytes go to block_8.
            if (!ctx.Z)
            {
                CPU.Cycles += JumpCycles(0x0202D33E, true);
                goto block_8;
            }
            CPU.Cycles += FetchCycles(0x0202D300, 8, true) + FetchCycles(0x0202D320, 1, true);
            // ldrsb r0, [r5, r7]
            ctx.R0 = (uint)(sbyte)Read8(ctx.R5 + ctx.R7);
            // Subtracting 46 and keeping the low 8 bits maps the next byte to 0 for 46 and 1 for
            // 47. For example, 48 gives 2 and 45 gives 255.
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 - 46;
            ctx.R2 = ctx.R2 << 24;
            ctx.R2 = (uint)((int)ctx.R2 >> 24);
            ctx.R2 = ctx.R2 << 24;
            ctx.R2 = ctx.R2 >> 24;
            // cmp r2, #1
            uint __cmp_ret_33 = ctx.R2;
            uint __cmp_1_33 = 1;
            uint __sub_ret_34 = __cmp_ret_33 - __cmp_1_33;
            ctx.Z = __sub_ret_34 == 0;
            // The unsigned higher-than-1 test (bhi) sends every next byte except 46 and 47 to
            // block_8, leaving the 46 at the cursor as ordinary data.
            ctx.C = __cmp_ret_33 >= __cmp_1_33;
            // bhi
            if (ctx.C && !ctx.Z)
            {
                CPU.Cycles += JumpCycles(0x0202D33E, true);
                goto block_8;
            }
            CPU.Cycles += FetchCycles(0x0202D320, 2, true);
            // cmp r0, #47
            uint __sub_ret_42 = ctx.R0 - 47;
            // Next byte 46 (the pair 46,46) goes to block_6. Next byte 47 (the pair 46,47) falls
            // through.
            ctx.Z = __sub_ret_42 == 0;
            if (!ctx.Z)
            {
                CPU.Cycles += JumpCycles(0x0202D330, true);
                goto block_6;
            }
            // For 46,47 at R5, FUN_0200FD34 gets R0 = R5 and R1 = R5+2, the address just past the
            // pair.
            CPU.Cycles += FetchCycles(0x0202D320, 4, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // adds r1, r5, #2
            uint __adds_b_45 = ctx.R5;
            uint __adds_b_46 = 2;
            uint __adds_sum_48 = __adds_b_45 + __adds_b_46;
            ctx.N = (int)__adds_sum_48 < 0;
            ctx.Z = __adds_sum_48 == 0;
            ctx.C = __adds_sum_48 < __adds_b_45;
            ctx.V = (int)((__adds_b_45 ^ __adds_sum_48) & (__adds_b_46 ^ __adds_sum_48)) < 0;
            ctx.R1 = __adds_sum_48;
            // bl FUN_0200fd34
            CPU.Cycles += JumpCycles(0x0200FD34, true);
            // The return address carries bit 0 set, marking a return to Thumb code at 0x0202D32E.
            ctx.R14 = 0x0202D32F;
            PushActiveCall(0x0202D32E);
            Funcs.FUN_0200FD34(ctx);
            PopActiveCall();
            // If the callee started an unwind, execution continues here only when TryResumeAt
            // accepts this address. Otherwise the method returns immediately.
            if (IsUnwinding && !TryResumeAt(0x0202D32E)) return;
        block_5:
            CPU.Cycles += FetchCycles(0x0202D320, 1, true);
            CPU.Cycles += JumpCycles(0x0202D34E, true);
            goto block_10;

        block_6:
            CPU.Cycles += FetchCycles(0x0202D320, 4, true);
            // mov r0, r4
            ctx.R0 = ctx.R4;
            // adds r1, r5, #3
            uint __adds_b_53 = ctx.R5;
            uint __adds_b_54 = 3;
            uint __adds_sum_56 = __adds_b_53 + __adds_b_54;
            ctx.N = (int)__adds_sum_56 < 0;
            ctx.Z = __adds_sum_56 == 0;
            ctx.C = __adds_sum_56 < __adds_b_53;
            ctx.V = (int)((__adds_b_53 ^ __adds_sum_56) & (__adds_b_54 ^ __adds_sum_56)) < 0;
            ctx.R1 = __adds_sum_56;
            // bl FUN_0200fd34
            CPU.Cycles += JumpCycles(0x0200FD34, true);
            ctx.R14 = 0x0202D339;
            PushActiveCall(0x0202D338);
            Funcs.FUN_0200FD34(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202D338)) return;
        block_7:
            CPU.Cycles += FetchCycles(0x0202D320, 3, true);
            // mov r4, r6
            ctx.R4 = ctx.R6;
            // mov r5, r6
            ctx.R5 = ctx.R6;
            CPU.Cycles += JumpCycles(0x0202D34E, true);
            goto block_10;

        block_8:
            CPU.Cycles += FetchCycles(0x0202D320, 1, true) + FetchCycles(0x0202D340, 1, true);
            // cmp r1, #47
            uint __sub_ret_35 = ctx.R1 - 47;
            ctx.Z = __sub_ret_35 == 0;
            if (!ctx.Z)
            {
                CPU.Cycles += JumpCycles(0x0202D34C, true);
                goto block_9;
            }
            // The byte after the 47 is loaded through index 1. If it is 46, R4 keeps its old
            // value.
            CPU.Cycles += FetchCycles(0x0202D340, 4, true);
            // movs r0, #1
            ctx.R0 = 1;
            // ldrsb r0, [r5, r0]
            ctx.R0 = (uint)(sbyte)Read8(ctx.R5 + ctx.R0);
            // cmp r0, #46
            uint __sub_ret_37 = ctx.R0 - 46;
            ctx.Z = __sub_ret_37 == 0;
            if (ctx.Z)
            {
                CPU.Cycles += JumpCycles(0x0202D34C, true);
                goto block_9;
            }
            // R4 moves to the byte after this 47 only when that byte is not 46.
            CPU.Cycles += FetchCycles(0x0202D340, 1, true);
            // adds r4, r5, #1
            ctx.R4 = ctx.R5 + 1;
        block_9:
            CPU.Cycles += FetchCycles(0x0202D340, 1, true);

            // adds r5, #1
            ctx.R5 = ctx.R5 + 1;
        // Every path of the main walk passes through here. A zero byte at R5 ends the walk, and R0
        // is 0 on that exit.
        block_10:
            CPU.Cycles += FetchCycles(0x0202D340, 4, true);

            // movs r0, #0
            ctx.R0 = 0;
            // ldrsb r1, [r5, r0]
            ctx.R1 = (uint)(sbyte)Read8(ctx.R5 + ctx.R0);
            // cmp r1, #0
            uint __cmp_ret_55 = ctx.R1;
            uint __cmp_1_49 = 0u;
            uint __sub_ret_51 = __cmp_ret_55 - __cmp_1_49;
            ctx.N = (int)__sub_ret_51 < 0;
            ctx.Z = __sub_ret_51 == 0;
            ctx.C = __cmp_ret_55 >= __cmp_1_49;
            ctx.V = (int)((__cmp_ret_55 ^ __cmp_1_49) & (__cmp_ret_55 ^ __sub_ret_51)) < 0;
            // A nonzero byte (R1) continues the walk in block_4.
            if (!ctx.Z)
            {
                CPU.Cycles += JumpCycles(0x0202D30C, true);
                goto block_4;
            }
        block_11:
            CPU.Cycles += 1 + FetchCycles(0x0202D340, 1, true);

            // pop {r3, r4, r5, r6, r7, pc}
            uint __ptr = ctx.R13;
            ctx.R3 = Read32(__ptr);
            ctx.R4 = Read32(__ptr + 4);
            ctx.R5 = Read32(__ptr + 8);
            ctx.R6 = Read32(__ptr + 12);
            ctx.R7 = Read32(__ptr + 16);
            // The return target is the LR value saved in the prologue. Bit 0 selects Thumb or ARM
            // state on return.
            uint __ret = Read32(__ptr + 20);
            CPU.Cycles -= SequentialSaving(__ptr, 6, false);
            ctx.R13 = __ptr + 24;
            CPU.Cycles += JumpCycles(__ret, (__ret & 1) != 0);
            // The usual case: the popped address is the one this method was called with.
            if ((__ret & ~1u) == __returnAddress) goto _return;
            // The popped address can also name one of this method's own branch targets, and then
            // execution continues in that block.
            switch (__ret & ~1u)
            {
                case 0x0202D2F2: goto block_1;
                case 0x0202D2F4: goto block_2;
                case 0x0202D2FE: goto block_3;
                case 0x0202D30C: goto block_4;
                case 0x0202D330: goto block_6;
                case 0x0202D33E: goto block_8;
                case 0x0202D34C: goto block_9;
                case 0x0202D34E: goto block_10;
                case 0x0202D356: goto block_11;
            }
            // Any other address inside this method's range cannot be entered at an instruction
            // boundary here, so it raises JumpError.
            if ((__ret & ~1u) >= 0x0202D2EE && (__ret & ~1u) <= 0x0202D357) throw JumpError("FUN_0202D2EC", 0x0202D356, __ret);
            // An address outside this method is run through IndirectJump, then finished by
            // TailJump against the original return address.
            var __tcret = ctx.R14;
            IndirectJump(ctx, __ret);
            TailJump(ctx, __tcret, __returnAddress);

            _return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ret & 1u) << 5), 0xFF);

            return;
        }
    }
}
