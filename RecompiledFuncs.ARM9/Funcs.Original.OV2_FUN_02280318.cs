/*
 * Runs the ARM9 Thumb routine at 0x02280318 against the emulated context ctx, charging fetch, load
 * and branch cycles to Scheduler and calling other routines through Funcs. The incoming R0 is kept
 * in R5 as the base of a structure it updates, and R1 is kept in R4 as a record it reads bytes and
 * words from; R2 is kept in R6 and passed on to a call. It passes a buffer on its stack to two
 * calls, then passes the second call's result to two more. It walks a five-bit mask, calling
 * FUN_0201C300 for each set bit, then adjusts flag fields and copies three words from the record
 * into the structure. Each call site has a label, so a pending resume or an unwind can re-enter
 * just after that call. The final pop then chooses between a normal return, a jump inside the
 * routine and an indirect jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its arguments in ctx.R0–R3 and returns through the popped LR, with R3–R7 and SP
        /// restored first.
        /// </summary>
        public static void OV2_FUN_02280318(RecompContext ctx)
        {
            Recomp.NoteEntry(36176664); // 0x02280318
            // Bit 0 of LR carries the Thumb state, so it is masked off to get the address that the
            // final pop compares its target against.
            uint _returnAddress = ctx.R14 & 4294967294;
            // Each resume address matches a call site below, so control re-enters just after that
            // call and skips the prologue and the steps already done.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(36176684)) goto Label_0;
                if (Recomp.TakePendingResume(36176686)) goto Label_1;
                if (Recomp.TakePendingResume(36176694)) goto Label_2;
                if (Recomp.TakePendingResume(36176708)) goto Label_3;
                if (Recomp.TakePendingResume(36176720)) goto Label_4;
                if (Recomp.TakePendingResume(36176726)) goto Label_5;
                if (Recomp.TakePendingResume(36176752)) goto Label_6;
                if (Recomp.TakePendingResume(36176760)) goto Label_7;
                if (Recomp.TakePendingResume(36176786)) goto Label_8;
                if (Recomp.TakePendingResume(36176790)) goto Label_9;
                if (Recomp.TakePendingResume(36176816)) goto Label_10;
                if (Recomp.TakePendingResume(36176826)) goto Label_11;
                if (Recomp.TakePendingResume(36176864)) goto Label_12;
                if (Recomp.TakePendingResume(36176882)) goto Label_13;
                if (Recomp.TakePendingResume(36176902)) goto Label_14;
            }
            // Fetch cycles for the first block are charged before the event check, so HandleEvents
            // sees them.
            Scheduler.Cycles += CPUTiming.FetchCycles(36176640, 4, true) + CPUTiming.FetchCycles(36176672, 4, true);
            Recomp.NoteBlock(ctx, 36176664);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36176664);
            uint r13_1 = ctx.R13;
            // Six registers are pushed as 24 bytes: R3–R7 and LR. The pop at the end reads them
            // back in the same order, and LR's slot becomes the jump target.
            uint r13_2 = r13_1 - 24;
            Memory.Write32(r13_2, ctx.R3);
            Memory.Write32(r13_2 + 4, ctx.R4);
            Memory.Write32(r13_2 + 8, ctx.R5);
            Memory.Write32(r13_2 + 12, ctx.R6);
            Memory.Write32(r13_2 + 16, ctx.R7);
            Memory.Write32(r13_2 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2, 6, true); // Push
            ctx.R13 = r13_1 - 24;
            // A further 40 bytes are reserved. SP+0 and SP+4 later hold stack arguments, and SP+8
            // is the buffer handed to the first two calls; the matching +40 must come before the
            // pop.
            ctx.R13 = ctx.R13 - 40;
            // The incoming arguments move into registers that survive the calls: R0 goes to R5, R1
            // to R4 and R2 to R6.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R6 = ctx.R2;
            {
                // R3 is compared with 45. When they are equal, R1 gets 36190488; otherwise R1 gets
                // 36190506 at Label_0. Only Z is set, because only the branch reads it.
                uint lhs = ctx.R3;
                uint rhs = 45;
                uint value = lhs - rhs;
                ctx.Z = value == 0;
            }
            // This is set before the branch, so both paths pass SP+8 as R0.
            ctx.R0 = ctx.R13 + 8;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36176684, true);
                goto Label_0;
            }
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(36176672, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36176920);
                ctx.R1 = 36190488;
                Scheduler.Cycles += CPUTiming.JumpCycles(36176686, true);
            }
            goto Label_1;
            Label_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176672, 1, true) + CPUTiming.ReadWordCycles(36176924);
            ctx.R1 = 36190506;
            Label_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176672, 4, true);
            // The third argument is the record address plus 16; for example, R4 = 0x1000 gives R2
            // = 0x1010.
            ctx.R2 = ctx.R4;
            {
                uint lhs = ctx.R2;
                uint rhs = 16u;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R2 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884, true);
            // LR gets the resume address with bit 0 set, which marks a Thumb return;
            // PushActiveCall records the same address without that bit.
            ctx.R14 = 36176695;
            Recomp.PushActiveCall(36176694); /* 0x02280336 */
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that cannot resume here, this routine returns at
            // once and leaves its stack frame to the unwind.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36176694)) return;
            Label_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176672, 5, true) + CPUTiming.FetchCycles(36176704, 2, true);
            // The second call takes the same SP+8 buffer, R6 (the incoming R2) as R1, and zeros in
            // R2 and R3. R7 is also cleared here and stays 0 for the stack argument stored later.
            ctx.R0 = ctx.R13 + 8;
            {
                uint lhs = ctx.R6;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R1 = result;
            }
            ctx.R2 = 0u;
            ctx.R3 = 0u;
            ctx.R7 = 0u;
            ctx.N = (ctx.R7 & 0x80000000) != 0;
            ctx.Z = ctx.R7 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743904, true);
            ctx.R14 = 36176709;
            Recomp.PushActiveCall(36176708); /* 0x02280344 */
            Funcs.FUN_0202E420(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36176708)) return;
            Label_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176704, 6, true);
            // The value the second call returns in R0 is kept in R6. It is passed as R1 to the
            // next call and as R0 to the call after that.
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.R5;
            {
                uint lhs = ctx.R6;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R1 = result;
            }
            ctx.R2 = 0u;
            {
                uint value = ctx.R2;
                ctx.N = (int)value < 0;
                ctx.Z = (value == 0);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33749816, true);
            ctx.R14 = 36176721;
            Recomp.PushActiveCall(36176720); /* 0x02280350 */
            Funcs.FUN_0202FB38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36176720)) return;
            Label_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176704, 3, true);
            ctx.R0 = ctx.R6;
            {
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33747984, true);
            ctx.R14 = 36176727;
            Recomp.PushActiveCall(36176726); /* 0x02280356 */
            Funcs.FUN_0202F410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36176726)) return;
            Label_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176704, 3, true);
            // A zero first byte in the record skips both the FUN_020302FC call and the
            // FUN_02033A48 call.
            ctx.R0 = Memory.Read8(ctx.R4);
            {
                uint value = ctx.R0;
                ctx.Z = value == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36176760, true);
                goto Label_7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36176704, 2, true) + CPUTiming.FetchCycles(36176736, 8, true);
            ctx.R0 = ctx.R5;
            // FUN_020302FC gets two stack arguments: 0 at SP and 1 at SP+4. R0 is the structure
            // plus 24, R1 and R2 are 0, and R3 becomes 1 << 12 = 4096.
            Memory.Write32(ctx.R13, ctx.R7);
            ctx.R3 = 1u;
            Memory.Write32(ctx.R13 + 4, ctx.R3);
            ctx.R0 = ctx.R0 + 24;
            ctx.R1 = ctx.R7;
            {
                uint lhs = ctx.R7;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R2 = result;
            }
            {
                uint value = ctx.R3 << 12;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = (ctx.R3 & 0x100000) != 0;
                ctx.R3 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33751804, true);
            ctx.R14 = 36176753;
            Recomp.PushActiveCall(36176752); /* 0x02280370 */
            Funcs.FUN_020302FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36176752)) return;
            Label_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176736, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            // FUN_02033A48 receives the structure in R0 and 3 in R1.
            ctx.R1 = 3u;
            {
                uint value = ctx.R1;
                ctx.N = (int)value < 0;
                ctx.Z = (value == 0);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33765960, true);
            ctx.R14 = 36176761;
            Recomp.PushActiveCall(36176760); /* 0x02280378 */
            Funcs.FUN_02033A48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36176760)) return;
            Label_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176736, 4, true) + CPUTiming.FetchCycles(36176768, 1, true);
            // The byte at record offset 1 is sign-extended and compared with R0 = 1 − 2 =
            // 0xFFFFFFFF, which is -1. A byte of 0xFF therefore matches; any other value jumps to
            // Label_12 and skips the mask work.
            ctx.R0 = 1u;
            ctx.R1 = (uint)((int)(sbyte)Memory.Read8(ctx.R4 + ctx.R0));
            ctx.R0 = ctx.R0 - 2u;
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint result = lhs - rhs;
                ctx.Z = result == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36176864, true);
                goto Label_12;
            }
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(36176768, 5, true);
                // With that byte at -1, the code follows the structure's word at offset 28 and
                // reads the halfword 414 bytes past it. A value of 1 clears the word at structure
                // offset 68 and skips the loop to Label_11; any other value runs the loop.
                ctx.R1 = Loads.Word(ctx.R5 + 28);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36176928);
                ctx.R0 = 414u;
                ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R0);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 1u;
                    uint result = lhs - rhs;
                    ctx.Z = result == 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36176786, true);
                    goto Label_8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36176768, 3, true);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R5 + 68, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(36176826, true);
                goto Label_11;
            }
            Label_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176768, 2, true);
            // The loop counter R6 runs from 0 to 4. R7 stays 1 and is shifted left by R6 to form
            // the test bit.
            ctx.R6 = 0u;
            ctx.R7 = 1u;
            Label_9:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36176768, 5, true) + CPUTiming.FetchCycles(36176800, 1, true);
            Recomp.NoteBlock(ctx, 36176790);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36176790);
            ctx.R0 = 62u;
            // The mask is the signed halfword at structure offset 62. For example, a mask of
            // 0b00101 calls FUN_0201C300 for R6 = 0 and R6 = 2 only.
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R0 = ctx.R7;
            {
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.R0 = result;
            }
            {
                uint rs = ctx.R6;
                ctx.R0 = Shifter.LSL(ctx.R0, rs & 0xFF);
            }
            {
                uint value = ctx.R0 & ctx.R1;
                ctx.Z = value == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36176816, true);
                goto Label_10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36176800, 7, true);
            // For a set bit, R0 is the word at structure offset 28 plus 164. R1 is the word at
            // structure offset 40 + 4*R6, so R6 = 2 reads offset 48.
            ctx.R1 = ctx.R6 << 2;
            ctx.R0 = Loads.Word(ctx.R5 + 28);
            ctx.R1 = ctx.R5 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R1 + 40);
            {
                uint lhs = ctx.R0;
                uint rhs = 164u;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33669888, true);
            ctx.R14 = 36176817;
            Recomp.PushActiveCall(36176816); /* 0x022803B0 */
            Funcs.FUN_0201C300(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36176816)) return;
            Label_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176800, 3, true);
            // This is an unsigned compare: carry is set once R6 reaches 5, which ends the loop.
            ctx.R6 = ctx.R6 + 1;
            {
                uint lhs = ctx.R6;
                uint rhs = 5u;
                ctx.C = lhs >= rhs;
            }
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36176790, true);
                goto Label_9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36176800, 2, true);
            // After the loop the mask halfword is cleared. On this path, therefore, the bit 0 test
            // at Label_11 fails and the write there is skipped.
            ctx.R0 = 0u;
            Memory.Write16(ctx.R5 + 62, (ushort)ctx.R0);
            Label_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176800, 3, true) + CPUTiming.FetchCycles(36176832, 12, true);
            // The halfword at structure offset 24 + 36 = 60 has bit 0 cleared and bit 3 set, each
            // in its own read-modify-write. For example, 0x0003 becomes 0x000A.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 24;
            ctx.R2 = Loads.Halfword(ctx.R0 + 36);
            ctx.R1 = 1u;
            ctx.R2 = ctx.R2 & (~ctx.R1);
            Memory.Write16(ctx.R0 + 36, (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword(ctx.R0 + 36);
            ctx.R1 = 8u;
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write16(ctx.R0 + 36, (ushort)ctx.R1);
            ctx.R0 = 62u;
            // If bit 0 of the mask at offset 62 is set, R2 (1) is written as a halfword at 103 <<
            // 2 = 412 bytes past the pointer at structure offset 28.
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R2 = 1u;
            {
                uint value = ctx.R0 & ctx.R2;
                ctx.Z = (value == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36176864, true);
                goto Label_12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36176832, 4, true);
            ctx.R0 = 103u;
            ctx.R1 = Loads.Word(ctx.R5 + 28);
            ctx.R0 = ctx.R0 << 2;
            Memory.Write16(ctx.R1 + ctx.R0, (ushort)ctx.R2);
            Label_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176864, 3, true);
            // When the byte at record offset 2 is zero, bit 3 is set in the word at structure
            // offset 26 << 4 = 416.
            ctx.R0 = Memory.Read8(ctx.R4 + 2);
            {
                uint value = ctx.R0;
                ctx.Z = value == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36176882, true);
                goto Label_13;
            }
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(36176864, 6, true);
                ctx.R1 = 26u;
                ctx.R1 = ctx.R1 << 4;
                ctx.R2 = Loads.Word(ctx.R5 + ctx.R1);
                ctx.R0 = 8u;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
            }
            Label_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176864, 7, true) + CPUTiming.FetchCycles(36176896, 3, true);
            // R5 is advanced by 22 << 4 = 352 and passed as R0. R1 and R3 get 1 << 12 = 4096, and
            // R2 gets 4294963200, which is -4096 as a signed value. The offsets written after the
            // call are relative to this advanced R5.
            ctx.R0 = 22u;
            ctx.R0 = ctx.R0 << 4;
            ctx.R1 = 1u;
            ctx.R5 = ctx.R5 + ctx.R0;
            ctx.R1 = ctx.R1 << 12;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36176932);
            ctx.R2 = 4294963200;
            ctx.R0 = ctx.R5;
            {
                uint lhs = ctx.R1;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R3 = result;
            }
            // This call is charged a fixed 2 cycles rather than a JumpCycles lookup.
            Scheduler.Cycles += 2;
            ctx.R14 = 36176903;
            Recomp.PushActiveCall(36176902); /* 0x02280406 */
            Funcs.FUN_01FF8764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36176902)) return;
            Label_14:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36176896, 8, true);
            // The words at record offsets 4, 8 and 12 are copied to structure offsets 352 + 36 =
            // 388, 392 and 396.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            Memory.Write32(ctx.R5 + 36, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            Memory.Write32(ctx.R5 + 40, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 12);
            Memory.Write32(ctx.R5 + 44, ctx.R0);
            // This releases the 40-byte area, so SP points at the pushed registers again.
            ctx.R13 = ctx.R13 + 40;
            uint target;
            {
                uint index = ctx.R13;
                ctx.R3 = Memory.Read32(index);
                ctx.R4 = Memory.Read32(index + 4);
                ctx.R5 = Memory.Read32(index + 8);
                ctx.R6 = Memory.Read32(index + 12);
                ctx.R7 = Memory.Read32(index + 16);
                // The slot pushed from LR becomes the jump target, and R3–R7 get back their entry
                // values.
                target = Memory.Read32(index + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(index, 6, false); // Pop
                ctx.R13 = index + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target equal to the caller's return address falls through to the normal return
                // below; any other value is dispatched.
                if ((target & ~1U) != _returnAddress) // Do not jump to _returnAddress
                {
                    uint jumpTarget = target & ~1U;
                    // Targets that land on labels in this routine continue there, so a changed
                    // saved LR can lead back into the body.
                    switch (jumpTarget)
                    {
                        case 36176684: goto Label_0;
                        case 36176686: goto Label_1;
                        case 36176760: goto Label_7;
                        case 36176786: goto Label_8;
                        case 36176790: goto Label_9;
                        case 36176816: goto Label_10;
                        case 36176826: goto Label_11;
                        case 36176864: goto Label_12;
                        case 36176882: goto Label_13;
                    }
                    // The unsigned subtraction makes this a range test. Targets from 36176666 to
                    // 36176935 lie inside this routine but match no label, so they raise a
                    // JumpError; lower addresses wrap to large values and pass the test.
                    if (jumpTarget - 36176666 < 270)
                        throw Recomp.JumpError("OV2_FUN_02280318", 36176916, target);
                    // Otherwise execution continues at the outside target. TailJump then receives
                    // the LR read before that jump, together with this routine's return address.
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, lr, _returnAddress);
                }
            }
            // On a normal return, bit 5 (the Thumb state) of CPSR is taken from bit 0 of the return
            // address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((target & 1) << 5), 0xFF);
        }
    }
}
