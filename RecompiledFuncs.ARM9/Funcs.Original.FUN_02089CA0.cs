/*
 * Runs a routine on the shared register context and emulated memory, adding CPU cycles to the
 * scheduler as each block runs. Entry R0 is a base pointer, entry R1 an index and entry R2 an
 * amount to add. A signed byte at 0x021A5C98+2 either sends control through a jump table that must
 * lead straight to the exit, or on to a byte lookup indexed by the word at 0x021A5C98+0x64. That
 * lookup picks one of two paths. The first adds the amount to a stored byte, caps it at 100,
 * compares what FUN_02089B88 returns for the old and new values, and may call FUN_02087204, write
 * a status code at R6+0x14 and call FUN_020874EC. The second sets a one-shot flag byte and calls
 * FUN_02087204. Blocks are joined by goto labels, so a run that was cut short can re-enter at any
 * call's return point through the pending-resume checks at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_02089ca0
        public static void FUN_02089CA0(RecompContext ctx)
        {
            NoteEntry(0x02089CA0u);
            // Bit 0 of R14 only marks a Thumb return. It is cleared here so each epilogue can
            // compare the popped return address with it and tell a plain return from a jump
            // elsewhere.
            uint saved_returnAddress = (ctx.R14 & 0xFFFFFFFEu);
            // Each TakePendingResume argument is a code address written in decimal. For example,
            // 34118858 is 0x02089CCA (L0) and 34118938 is 0x02089D1A, the point just after the
            // first FUN_02089B88 call. A match jumps straight to that label and skips the prologue
            // and entry cycle charges.
            if (HasPendingResume)
            {
                if (TakePendingResume(34118858u))
                    goto l_L0;
                if (TakePendingResume(34118896u))
                    goto l_L1;
                if (TakePendingResume(34118930u))
                    goto l_L2;
                if (TakePendingResume(34118938u))
                    goto l_L3;
                if (TakePendingResume(34118946u))
                    goto l_L4;
                if (TakePendingResume(34118962u))
                    goto l_L5;
                if (TakePendingResume(34118984u))
                    goto l_L6;
                if (TakePendingResume(34118992u))
                    goto l_L7;
                if (TakePendingResume(34118996u))
                    goto l_L8;
                if (TakePendingResume(34119018u))
                    goto l_L9;
                if (TakePendingResume(34119036u))
                    goto l_L10;
                if (TakePendingResume(34119038u))
                    goto l_L11;
                if (TakePendingResume(34119040u))
                    goto l_L12;
                if (TakePendingResume(34119042u))
                    goto l_L13;
                if (TakePendingResume(34119050u))
                    goto l_L14;
                if (TakePendingResume(34119052u))
                    goto l_L15;
                if (TakePendingResume(34119088u))
                    goto l_L16;
            }
            // Charges the first block's fetch cycles, then lets the scheduler run any event that
            // is now due before the body reads or writes memory.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089CA0u, 10, true);
            NoteBlock(ctx, 0x02089CA0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02089CA0u);
            // Prologue: pushes R1-R7 and R14 into eight words below SP, so slot 0 holds R1 and
            // slot 0x1C holds the return address. Slots 0 and 4 are reused later as locals, and
            // the epilogue reloads them into R1 and R2.
            uint __sp_before = ctx.R13;
            uint __sp = __sp_before - 0x20u;
            Memory.Write32(__sp + 0x0u, ctx.R1);
            Memory.Write32(__sp + 0x4u, ctx.R2);
            Memory.Write32(__sp + 0x8u, ctx.R3);
            Memory.Write32(__sp + 0xCu, ctx.R4);
            Memory.Write32(__sp + 0x10u, ctx.R5);
            Memory.Write32(__sp + 0x14u, ctx.R6);
            Memory.Write32(__sp + 0x18u, ctx.R7);
            Memory.Write32(__sp + 0x1Cu, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 8, true);
            ctx.R13 = __sp;
            // Entry R0 moves to R6 as the base for the halfword written at +0x14. Entry R1 moves
            // to R4 as the index tested for zero at L6 and L9. Entry R2 moves to R1 as the amount
            // added at L1.
            ctx.R6 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R1 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DB4u);
            ctx.R0 = 0x021A5C98u;
            ctx.R2 = 0x2u;
            // The byte at 0x021A5C98+2 is sign-extended, so a stored 0xFF reads as -1.
            ctx.R0 = (uint)(sbyte)Memory.Read8((uint)((int)(ctx.R0 + ctx.R2)));
            // Subtracting 10 and then testing unsigned-higher than 4 (C set and Z clear) leaves
            // only bytes 10 to 14 on the table path. For example, 12 gives 2 and uses the table; 9
            // wraps to 0xFFFFFFFF and 15 gives 5, and both go to L0.
            ctx.R0 = ctx.R0 - 10;
            uint temp_r0_123 = ctx.R0;
            uint sub_imult = 4u;
            uint temp_21 = temp_r0_123 - sub_imult;
            ctx.Z = temp_21 == 0;
            ctx.C = temp_r0_123 >= sub_imult;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089CCAu, true);
                goto l_L0;
            }
            // Jump table: R0 doubled, plus 0x02089CBA+6, addresses a halfword entry. For R0 = 2
            // the entry is read from 0x02089CC4. Only V is updated by the doubling.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089CA0u, 6, true);
            {
                uint a = ctx.R0;
                uint b = ctx.R0;
                uint result = a + b;
                ctx.V = ((a ^ result) & (b ^ result)) >= 0x80000000;
                ctx.R0 = result;
            }
            ctx.R0 = ctx.R0 + 0x02089CBAu;
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x6u);
            ctx.R0 = ctx.R0 << 16;
            // Shifting left by 16 and then arithmetically right by 16 sign-extends the halfword. C
            // takes bit 15 of the shifted value, which is the last bit an arithmetic shift right
            // by 16 moves out.
            uint temp_r0_1242 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)temp_r0_1242 < 0;
            ctx.Z = temp_r0_1242 == 0;
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = temp_r0_1242;
            // The target is 0x02089CC2 plus the signed entry. Only 0x02089DB0 (the L16 exit) is
            // accepted; any other target throws SwitchError.
            uint temp_r15_to_1489 = 0x02089CC2u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_r15_to_1489, true);
            if ((temp_r15_to_1489 & ~1u) == 0x02089DB0u)
            {
                goto l_L16;
            }
            throw SwitchError("FUN_02089CA0", 0x02089CBEu, temp_r15_to_1489);
            l_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089CC0u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DB4u);
            ctx.R0 = 0x021A5C98u;
            ctx.R2 = 0xB0u;
            ctx.R0 = Loads.Word(ctx.R0 + 0x64u); 
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DB8u);
            ctx.R3 = 0x021A5EF5u;
            {
                uint a = ctx.R0;
                uint b = ctx.R2;
                ctx.R2 = a * b;
            }
            // Reads the byte at 0x021A5EF5 plus that offset. Any value above 4 (unsigned) skips
            // all remaining work and goes to the exit.
            ctx.R3 = Memory.Read8((uint)((int)(ctx.R3 + ctx.R2)));
            uint temp_r3_183;
            temp_r3_183 = ctx.R3;
            uint cmp_imm_2427 = 0x4u;
            uint temp_29 = temp_r3_183 - cmp_imm_2427;
            ctx.N = (int)temp_29 < 0;
            ctx.Z = temp_29 == 0;
            ctx.C = temp_r3_183 >= cmp_imm_2427;
            ctx.V = ((temp_r3_183 ^ cmp_imm_2427) & (temp_r3_183 ^ temp_29)) >= 0x80000000;
            if ((ctx.C && !ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089DB0u, true);
                goto l_L16;
            }
            // Second jump table, with the same shape as the first: the entry at 0x02089CE6 + 2*R3
            // holds a signed offset from 0x02089CE8. Only L1, L15 and the exit are accepted as
            // targets.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089CC0u, 3, true) + CPUTiming.FetchCycles(0x02089CE0u, 3, true);
            {
                uint a = ctx.R3;
                uint b = ctx.R3;
                uint result = a + b;
                ctx.V = ((a ^ result) & (b ^ result)) >= 0x80000000;
                ctx.R3 = result;
            }
            ctx.R3 = ctx.R3 + 0x02089CE0u;
            ctx.R3 = Loads.Halfword(ctx.R3 + 0x6u);
            ctx.R3 = ctx.R3 << 16;
            uint temp_r1_1214 = (uint)((int)ctx.R3 >> 16);
            ctx.N = (int)temp_r1_1214 < 0;
            ctx.Z = temp_r1_1214 == 0;
            ctx.C = (ctx.R3 & 0x8000u) != 0;
            ctx.R3 = temp_r1_1214;
            uint temp_r15_to_1494 = 0x02089CE8u + ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_r15_to_1494, true);
            switch (temp_r15_to_1494 & ~1u)
            {
                case 0x02089CF0:
                    goto l_L1;
                case 0x02089D8C:
                    goto l_L15;
                case 0x02089DB0:
                    goto l_L16;
                default:
                    throw SwitchError("FUN_02089CA0", 0x02089CE4u, temp_r15_to_1494);
            }
            l_L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089CE0u, 8, true) + CPUTiming.FetchCycles(0x02089D00u, 7, true);
            ctx.R0 = 0x14u;
            ctx.R5 = ctx.R4;
            {
                uint a = ctx.R0;
                uint b = ctx.R5;
                ctx.R5 = a * b;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DBCu);
            ctx.R0 = 0x021A5EEAu;
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DC0u);
            ctx.R0 = 0x256u;
            ctx.R7 = ctx.R2;
            {
                uint a = ctx.R0;
                uint b = ctx.R7;
                ctx.R7 = a * b;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DC4u);
            ctx.R0 = 0x021A1BA6u;
            ctx.R2 = ctx.R0 + ctx.R7;
            // R0 keeps the old byte for the first FUN_02089B88 call. R1 becomes the old byte plus
            // the entry R2 amount and is spilled to stack slot 0, replacing the saved R1.
            ctx.R0 = Memory.Read8((uint)((int)(ctx.R2 + ctx.R5)));
            ctx.R1 = ctx.R0 + ctx.R1;
            Memory.Write32((uint)ctx.R13, ctx.R1); 
            uint temp_r1_1408;
            temp_r1_1408 = ctx.R1;
            // Signed compare against 100: a sum of 100 or less keeps its value, and a larger one
            // is replaced by 100 in both R1 and slot 0. For example, 90 + 25 = 115 becomes 100.
            uint cmp_imm_2428 = 0x64u;
            uint temp_23 = temp_r1_1408 - cmp_imm_2428;
            ctx.N = (int)temp_23 < 0;
            ctx.Z = temp_23 == 0;
            ctx.C = temp_r1_1408 >= cmp_imm_2428;
            ctx.V = ((temp_r1_1408 ^ cmp_imm_2428) & (temp_r1_1408 ^ temp_23)) >= 0x80000000;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089D12u, true);
                goto l_L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D00u, 2, true);
            ctx.R1 = 0x64u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Memory.Write32((uint)ctx.R13, ctx.R1); 
            l_L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D00u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13);
            Memory.Write8(ctx.R2 + ctx.R5, (byte)ctx.R1); 
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02089B88u, true);
            ctx.R14 = 0x02089D1Bu;
            // PushActiveCall and PopActiveCall bracket the call. If an unwind is under way and
            // TryResumeAt does not take this return address, the method returns at once and skips
            // the rest of its body, including the epilogue.
            PushActiveCall(0x02089D1Au);
            Funcs.FUN_02089B88(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02089D1Au))
            {
                return;
            }
            l_L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D00u, 3, true) + CPUTiming.FetchCycles(0x02089D20u, 1, true);
            Memory.Write32((uint)ctx.R13 + 0x4u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02089B88u, true);
            ctx.R14 = 0x02089D23u;
            PushActiveCall(0x02089D22u);
            Funcs.FUN_02089B88(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02089D22u))
            {
                return;
            }
            l_L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D20u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 0x4u);
            uint temp_r1_1406;
            temp_r1_1406 = ctx.R1;
            uint temp_r0_129;
            temp_r0_129 = ctx.R0;
            uint sub_reg_1122 = temp_r0_129;
            uint temp_22 = temp_r1_1406 - sub_reg_1122;
            ctx.N = (int)temp_22 < 0;
            ctx.Z = temp_22 == 0;
            ctx.C = temp_r1_1406 >= sub_reg_1122;
            ctx.V = ((temp_r1_1406 ^ sub_reg_1122) & (temp_r1_1406 ^ temp_22)) >= 0x80000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089DB0u, true);
                goto l_L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D20u, 2, true);
            // Only Z is taken from this decrement. R0 itself stays unchanged for the compare with
            // 2 that follows.
            uint temp_r0_dec = ctx.R0 - 0x1u;
            ctx.Z = temp_r0_dec == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089D32u, true);
                goto l_L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D20u, 2, true);
            uint temp_r0_139;
            temp_r0_139 = ctx.R0;
            uint cmp_imm_2429 = 0x2u;
            uint temp_24 = temp_r0_139 - cmp_imm_2429;
            ctx.N = (int)temp_24 < 0;
            ctx.Z = temp_24 == 0;
            ctx.C = temp_r0_139 >= cmp_imm_2429;
            ctx.V = ((temp_r0_139 ^ cmp_imm_2429) & (temp_r0_139 ^ temp_24)) >= 0x80000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089D54u, true);
                goto l_L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D20u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02089D82u, true);
            goto l_L13;
            l_L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D20u, 7, true) + CPUTiming.FetchCycles(0x02089D40u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DC8u);
            ctx.R0 = 0x021A1BA0u;
            ctx.R2 = 0x23u;
            {
                uint a = ctx.R0;
                uint b = ctx.R7;
                uint result = a + b;
                ctx.C = result < a;
                ctx.V = ((a ^ result) & (b ^ result)) >= 0x80000000;
                ctx.R0 = result;
            }
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DCCu);
            ctx.R0 = 0x021A5D18u;
            Memory.Write16((uint)ctx.R0 + 0x20u, (ushort)ctx.R1); 
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DB4u);
            ctx.R0 = 0x021A5C98u;
            uint __temp_xfer_1120 = 0x0;
            ctx.N = (int)__temp_xfer_1120 < 0;
            ctx.Z = __temp_xfer_1120 == 0;
            ctx.R1 = __temp_xfer_1120;
            ctx.R0 = Loads.Word(ctx.R0 + 0x64u); 
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087204u, true);
            ctx.R14 = 0x02089D49u;
            PushActiveCall(0x02089D48u);
            Funcs.FUN_02087204(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02089D48u))
            {
                return;
            }
            l_L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D40u, 2, true);
            uint temp_r0_140;
            temp_r0_140 = ctx.R4;
            uint cmp_imm_2430 = 0x0u;
            uint temp_25 = temp_r0_140 - cmp_imm_2430;
            ctx.Z = temp_25 == 0;
            ctx.C = temp_r0_140 >= cmp_imm_2430;
            ctx.V = ((temp_r0_140 ^ cmp_imm_2430) & (temp_r0_140 ^ temp_25)) >= 0x80000000;
            if ((!ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089D50u, true);
                goto l_L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D40u, 2, true);
            ctx.R0 = 0x4u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02089D80u, true);
            goto l_L12;
            l_L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D40u, 2, true);
            ctx.R0 = 0x2u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02089D80u, true);
            goto l_L12;
            l_L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D40u, 6, true) + CPUTiming.FetchCycles(0x02089D60u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DC8u);
            ctx.R0 = 0x021A1BA0u;
            ctx.R2 = 0x24u;
            {
                uint a = ctx.R0;
                uint b = ctx.R7;
                uint result = a + b;
                ctx.C = result < a;
                ctx.V = ((a ^ result) & (b ^ result)) >= 0x80000000;
                ctx.R0 = result;
            }
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DCCu);
            ctx.R0 = 0x021A5D18u;
            Memory.Write16((uint)ctx.R0 + 0x20u, (ushort)ctx.R1); 
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DB4u);
            ctx.R0 = 0x021A5C98u;
            uint __temp_xfer_1118 = 0x0;
            ctx.N = (int)__temp_xfer_1118 < 0;
            ctx.Z = __temp_xfer_1118 == 0;
            ctx.R1 = __temp_xfer_1118;
            ctx.R0 = Loads.Word(ctx.R0 + 0x64u); 
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087204u, true);
            ctx.R14 = 0x02089D6Bu;
            PushActiveCall(0x02089D6Au);
            Funcs.FUN_02087204(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02089D6Au))
            {
                return;
            }
            l_L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D60u, 2, true);
            uint temp_r0_141;
            temp_r0_141 = ctx.R4;
            uint cmp_imm_2431 = 0x0u;
            uint temp_26 = temp_r0_141 - cmp_imm_2431;
            ctx.Z = temp_26 == 0;
            ctx.C = temp_r0_141 >= cmp_imm_2431;
            ctx.V = ((temp_r0_141 ^ cmp_imm_2431) & (temp_r0_141 ^ temp_26)) >= 0x80000000;
            if ((!ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089D7Eu, true);
                goto l_L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D60u, 7, true);
            ctx.R0 = 0x5u;
            Memory.Write16((uint)ctx.R6 + 0x14u, (ushort)ctx.R0); 
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DB4u);
            ctx.R0 = 0x021A5C98u;
            uint __temp_xfer_1116 = 0x2Du;
            ctx.N = (int)__temp_xfer_1116 < 0;
            ctx.Z = __temp_xfer_1116 == 0;
            ctx.R1 = __temp_xfer_1116;
            ctx.R0 = Loads.Word(ctx.R0 + 0x64u); 
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208736Cu, true);
            ctx.R14 = 0x02089D7Du;
            PushActiveCall(0x02089D7Cu);
            Funcs.FUN_0208736C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02089D7Cu))
            {
                return;
            }
            l_L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D60u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02089D82u, true);
            goto l_L13;
            l_L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D60u, 1, true);
            ctx.R0 = 0x3u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            l_L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D80u, 1, true);
            Memory.Write16((uint)ctx.R6 + 0x14u, (ushort)ctx.R0); 
            l_L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D80u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DB4u);
            ctx.R0 = 0x021A5C98u;
            ctx.R0 = Loads.Word(ctx.R0 + 0x64u); 
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020874ECu, true);
            ctx.R14 = 0x02089D8Bu;
            PushActiveCall(0x02089D8Au);
            Funcs.FUN_020874EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02089D8Au))
            {
                return;
            }
            l_L14:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02089D80u, 1, true);
            uint temp_r13_1488;
            temp_r13_1488 = ctx.R13;
            uint load_mem_base_1303;
            load_mem_base_1303 = (uint)temp_r13_1488;
            ctx.R1 = Memory.Read32(load_mem_base_1303);
            ctx.R2 = Memory.Read32((uint)load_mem_base_1303 + 4);
            ctx.R3 = Memory.Read32((uint)load_mem_base_1303 + 8);
            ctx.R4 = Memory.Read32((uint)load_mem_base_1303 + 12);
            ctx.R5 = Memory.Read32((uint)load_mem_base_1303 + 16);
            ctx.R6 = Memory.Read32((uint)load_mem_base_1303 + 20);
            ctx.R7 = Memory.Read32((uint)load_mem_base_1303 + 24);
            uint temp_r15_1303 = Memory.Read32((uint)load_mem_base_1303 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)load_mem_base_1303, 8, false);
            ctx.R13 = (uint)temp_r13_1488 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_r15_1303, (temp_r15_1303 & 1) != 0);
            // A popped address equal to the entry return address is a plain return. Any other
            // address is matched against this routine's labels. An address from 0x02089CA2 to
            // 0x02089DD7 that is not a label throws JumpError; the unsigned subtraction makes
            // lower addresses wrap, so they fall outside that range. Anything else goes through
            // IndirectJump and then TailJump.
            if ((temp_r15_1303 & 0xFFFFFFFE) != saved_returnAddress)
            {
                switch (temp_r15_1303 & 0xFFFFFFFE)
                {
                    case 0x02089CCA:
                        goto l_L0;
                    case 0x02089CF0:
                        goto l_L1;
                    case 0x02089D12:
                        goto l_L2;
                    case 0x02089D32:
                        goto l_L5;
                    case 0x02089D50:
                        goto l_L7;
                    case 0x02089D54:
                        goto l_L8;
                    case 0x02089D7E:
                        goto l_L11;
                    case 0x02089D80:
                        goto l_L12;
                    case 0x02089D82:
                        goto l_L13;
                    case 0x02089D8C:
                        goto l_L15;
                    case 0x02089DB0:
                        goto l_L16;
                }
                if (((temp_r15_1303 & 0xFFFFFFFE) - 0x02089CA2u) < 0x136u)
                {
                    throw JumpError("FUN_02089CA0", 0x02089D8Au, temp_r15_1303);
                }
                uint __func_return = ctx.R14;
                IndirectJump(ctx, temp_r15_1303);
                TailJump(ctx, __func_return, saved_returnAddress);
            }
            // Copies bit 0 of the return address into the CPSR T bit (0x20), so the caller
            // continues in the matching Thumb or ARM state.
            ctx.WriteCPSR(((ctx.CPSR & ~((uint)0x20)) | ((temp_r15_1303 & (uint)1) << 5)), 0xFF); return;
            l_L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D80u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DD0u);
            ctx.R1 = 0x021A5F7Cu;
            ctx.R1 = ctx.R1 + ctx.R2;
            ctx.R3 = Memory.Read8((uint)((int)(ctx.R1 + ctx.R4)));
            uint temp_r3_197;
            temp_r3_197 = ctx.R3;
            uint cmp_imm_2432 = 0x0u;
            uint temp_27 = temp_r3_197 - cmp_imm_2432;
            ctx.N = (int)temp_27 < 0;
            ctx.Z = temp_27 == 0;
            ctx.C = temp_r3_197 >= cmp_imm_2432;
            ctx.V = ((temp_r3_197 ^ cmp_imm_2432) & (temp_r3_197 ^ temp_27)) >= 0x80000000;
            if ((!ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089DB0u, true);
                goto l_L16;
            }
            // Reads the byte at 0x021A5F5A + R2 + R4*6; for R4 = 3 that is 18 bytes past
            // 0x021A5F5A+R2. A value of 0xFE also exits, without setting the flag.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089D80u, 5, true) + CPUTiming.FetchCycles(0x02089DA0u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089DD4u);
            ctx.R5 = 0x021A5F5Au;
            ctx.R3 = 0x6u;
            {
                uint a = ctx.R4;
                uint b = ctx.R3;
                ctx.R3 = a * b;
            }
            ctx.R2 = ctx.R5 + ctx.R2;
            ctx.R2 = Memory.Read8((uint)((int)(ctx.R3 + ctx.R2)));
            uint temp_r2_186;
            temp_r2_186 = ctx.R2;
            uint cmp_imm_2433 = 0xFEu;
            uint temp_28 = temp_r2_186 - cmp_imm_2433;
            ctx.N = (int)temp_28 < 0;
            ctx.Z = temp_28 == 0;
            ctx.C = temp_r2_186 >= cmp_imm_2433;
            ctx.V = ((temp_r2_186 ^ cmp_imm_2433) & (temp_r2_186 ^ temp_28)) >= 0x80000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02089DB0u, true);
                goto l_L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02089DA0u, 6, true);
            // Sets the flag, then calls FUN_02087204 with R1 = 0 and R2 = 0x25. R0 still holds the
            // word loaded at L0, because nothing on this path changes it.
            ctx.R2 = 0x1u;
            Memory.Write8((uint)ctx.R1 + ctx.R4, (byte)ctx.R2); 
            ctx.R1 = 0x0u;
            ctx.R2 = 0x25u;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087204u, true);
            ctx.R14 = 0x02089DB1u;
            PushActiveCall(0x02089DB0u);
            Funcs.FUN_02087204(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02089DB0u))
            {
                return;
            }
            l_L16:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02089DA0u, 1, true);
            uint temp_r13_1489;
            temp_r13_1489 = ctx.R13;
            uint load_mem_base_1304;
            load_mem_base_1304 = (uint)temp_r13_1489;
            ctx.R1 = Memory.Read32(load_mem_base_1304);
            ctx.R2 = Memory.Read32((uint)load_mem_base_1304 + 4);
            ctx.R3 = Memory.Read32((uint)load_mem_base_1304 + 8);
            ctx.R4 = Memory.Read32((uint)load_mem_base_1304 + 12);
            ctx.R5 = Memory.Read32((uint)load_mem_base_1304 + 16);
            ctx.R6 = Memory.Read32((uint)load_mem_base_1304 + 20);
            ctx.R7 = Memory.Read32((uint)load_mem_base_1304 + 24);
            uint temp_r15_1304 = Memory.Read32((uint)load_mem_base_1304 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)load_mem_base_1304, 8, false);
            ctx.R13 = (uint)temp_r13_1489 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_r15_1304, (temp_r15_1304 & 1) != 0);
            if ((temp_r15_1304 & 0xFFFFFFFE) != saved_returnAddress)
            {
                switch (temp_r15_1304 & 0xFFFFFFFE)
                {
                    case 0x02089CCA:
                        goto l_L0;
                    case 0x02089CF0:
                        goto l_L1;
                    case 0x02089D12:
                        goto l_L2;
                    case 0x02089D32:
                        goto l_L5;
                    case 0x02089D50:
                        goto l_L7;
                    case 0x02089D54:
                        goto l_L8;
                    case 0x02089D7E:
                        goto l_L11;
                    case 0x02089D80:
                        goto l_L12;
                    case 0x02089D82:
                        goto l_L13;
                    case 0x02089D8C:
                        goto l_L15;
                    case 0x02089DB0:
                        goto l_L16;
                }
                if (((temp_r15_1304 & 0xFFFFFFFE) - 0x02089CA2u) < 0x136u)
                {
                    throw JumpError("FUN_02089CA0", 0x02089DB0u, temp_r15_1304);
                }
                uint __func_return = ctx.R14;
                IndirectJump(ctx, temp_r15_1304);
                TailJump(ctx, __func_return, saved_returnAddress);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~((uint)0x20)) | ((temp_r15_1304 & (uint)1) << 5)), 0xFF);
        }
    }
}
