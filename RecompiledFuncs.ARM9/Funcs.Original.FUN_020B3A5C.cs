/*
 * Runs one ARM9 Thumb routine on the shared RecompContext registers and emulated memory, charging
 * its cycle cost to Scheduler.Cycles as it goes. It takes an index in R0 and a bit mask in R1. It
 * sets up two stack blocks and loads several values through helper calls. It then walks a 27-entry
 * table, handling at most four entries whose mask bit matches R1, and moves a running position in
 * R4 by 24 for each one. It tears the two blocks down again before returning. Each call site has a
 * label so a pending resume can re-enter the body at that point.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Emulates the routine at 0x020B3A5C with ARM calling rules: R0 is the index, R1 is the
        /// mask, R14 is the return address, and R4–R7 plus R13 come back restored.
        /// </summary>
        public static void FUN_020B3A5C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B3A5C);
            // The entry return address with the Thumb bit cleared; the epilogue compares the
            // popped return address against it to tell a plain return from a jump elsewhere.
            uint __FUNC_RET = ctx.R14 & ~1u;
            // When a resume is pending, this jumps to the label whose address TakePendingResume
            // accepts, skipping the prologue and every step before that call site.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B3A6E)) goto _resume_0x020B3A6E;
                if (Recomp.TakePendingResume(0x020B3A76)) goto _resume_0x020B3A76;
                if (Recomp.TakePendingResume(0x020B3A82)) goto _resume_0x020B3A82;
                if (Recomp.TakePendingResume(0x020B3A88)) goto _resume_0x020B3A88;
                if (Recomp.TakePendingResume(0x020B3A96)) goto _resume_0x020B3A96;
                if (Recomp.TakePendingResume(0x020B3AAE)) goto _resume_0x020B3AAE;
                if (Recomp.TakePendingResume(0x020B3AD2)) goto _resume_0x020B3AD2;
                if (Recomp.TakePendingResume(0x020B3AEA)) goto _resume_0x020B3AEA;
                if (Recomp.TakePendingResume(0x020B3AF0)) goto _resume_0x020B3AF0;
                if (Recomp.TakePendingResume(0x020B3B0A)) goto _resume_0x020B3B0A;
                if (Recomp.TakePendingResume(0x020B3B38)) goto _resume_0x020B3B38;
                if (Recomp.TakePendingResume(0x020B3B40)) goto _resume_0x020B3B40;
                if (Recomp.TakePendingResume(0x020B3B46)) goto _resume_0x020B3B46;
                if (Recomp.TakePendingResume(0x020B3B88)) goto _resume_0x020B3B88;
                if (Recomp.TakePendingResume(0x020B3B8A)) goto _resume_0x020B3B8A;
                if (Recomp.TakePendingResume(0x020B3B90)) goto _resume_0x020B3B90;
                if (Recomp.TakePendingResume(0x020B3B9A)) goto _resume_0x020B3B9A;
                if (Recomp.TakePendingResume(0x020B3B9C)) goto _resume_0x020B3B9C;
                if (Recomp.TakePendingResume(0x020B3BA4)) goto _resume_0x020B3BA4;
                if (Recomp.TakePendingResume(0x020B3BA6)) goto _resume_0x020B3BA6;
                if (Recomp.TakePendingResume(0x020B3BB0)) goto _resume_0x020B3BB0;
                if (Recomp.TakePendingResume(0x020B3BB6)) goto _resume_0x020B3BB6;
                if (Recomp.TakePendingResume(0x020B3BBC)) goto _resume_0x020B3BBC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3A40, 2) + CPUTiming.FetchCycles(0x020B3A60, 7);
            Recomp.NoteBlock(ctx, 0x020B3A5C);
            // Events due by now run before the body touches any state, so they see the registers
            // as the caller left them.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B3A5C);
            uint sp = ctx.R13;
            // Pushes R4–R7 and R14 as five words (0x14 bytes) below the incoming stack pointer,
            // lowest register at the lowest address, as a Thumb push does; the epilogue pops them
            // in the same layout.
            uint addr_24C208DB0 = sp - 0x14u;
            Memory.Write32(addr_24C208DB0, ctx.R4);
            Memory.Write32(addr_24C208DB0 + 4u, ctx.R5);
            Memory.Write32(addr_24C208DB0 + 8u, ctx.R6);
            Memory.Write32(addr_24C208DB0 + 12u, ctx.R7);
            Memory.Write32(addr_24C208DB0 + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_24C208DB0, 5, true);
            ctx.R13 = sp - 0x14u;
            // Reserves 0x54 bytes of locals. Offsets 0x00–0x14 hold outgoing stack arguments, 0x18
            // the mask, 0x1C the index parity, 0x20 a handle, and 0x24–0x30 loaded values. 0x34
            // and 0x38 hold constants, 0x3C–0x47 and 0x48–0x53 are two blocks, and 0x28 is the
            // counter.
            ctx.R13 = ctx.R13 - 0x54u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B3BC0);
            ctx.R4 = 0x210B394u;
            ctx.R5 = ctx.R0;
            // The mask argument is kept in the frame because R1 is overwritten before the loop
            // reads it.
            Memory.Write32(ctx.R13 + 0x18u, ctx.R1);
            ctx.R0 = ctx.R13 + 0x48u;
            // Copies R4 into R1 through an add of zero so the flags match a flag-setting move: N
            // and Z come from the value, and C and V always end up false.
            uint op_left_1 = ctx.R4; uint op_right_1 = 0u; uint op_sum_1 = op_left_1 + op_right_1; ctx.N = (int)op_sum_1 < 0; ctx.Z = op_sum_1 == 0; ctx.C = op_sum_1 < op_left_1; ctx.V = (int)((op_left_1 ^ op_sum_1) & (op_right_1 ^ op_sum_1)) < 0; ctx.R1 = op_sum_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058088);
            ctx.R14 = 0x020B3A6F;
            Recomp.PushActiveCall(0x020B3A6E);
            Funcs.FUN_02058088(ctx);
            Recomp.PopActiveCall();
            // After the callee returns, an unwind that TryResumeAt declines for this address
            // leaves the function at once, without the epilogue, so the stack frame is not popped
            // here.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3A6E)) return;
            _resume_0x020B3A6E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3A60, 4);
            ctx.R6 = ctx.R13 + 0x3Cu;
            uint op_left_2 = ctx.R6; uint op_right_2 = 0u; uint op_sum_2 = op_left_2 + op_right_2; ctx.N = (int)op_sum_2 < 0; ctx.Z = op_sum_2 == 0; ctx.C = op_sum_2 < op_left_2; ctx.V = (int)((op_left_2 ^ op_sum_2) & (op_right_2 ^ op_sum_2)) < 0; ctx.R0 = op_sum_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4A58);
            ctx.R14 = 0x020B3A77;
            Recomp.PushActiveCall(0x020B3A76);
            Funcs.FUN_020B4A58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3A76)) return;
            _resume_0x020B3A76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3A60, 5) + CPUTiming.FetchCycles(0x020B3A80, 1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B3BC4);
            ctx.R0 = 0x210B32Cu;
            ctx.R1 = ctx.R4;
            // The word 0x210B32C replaces offset 0 of the block at sp+0x3C after FUN_020B4A58 has
            // run on it and before FUN_020B3878 receives the block with R4.
            Memory.Write32(ctx.R13 + 0x3Cu, ctx.R0);
            uint op_left_3 = ctx.R6; uint op_right_3 = 0u; uint op_sum_3 = op_left_3 + op_right_3; ctx.N = (int)op_sum_3 < 0; ctx.Z = op_sum_3 == 0; ctx.C = op_sum_3 < op_left_3; ctx.V = (int)((op_left_3 ^ op_sum_3) & (op_right_3 ^ op_sum_3)) < 0; ctx.R0 = op_sum_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3878);
            ctx.R14 = 0x020B3A83;
            Recomp.PushActiveCall(0x020B3A82);
            Funcs.FUN_020B3878(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3A82)) return;
            _resume_0x020B3A82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3A80, 3);
            uint ctx31 = 2;
            ctx.N = (int)ctx31 < 0; ctx.Z = ctx31 == 0u;
            ctx.R0 = ctx31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059D88);
            ctx.R14 = 0x020B3A89;
            Recomp.PushActiveCall(0x020B3A88);
            Funcs.FUN_02059D88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3A88)) return;
            _resume_0x020B3A88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3A80, 7);
            // The value FUN_02059D88 returns in R0 is used as an address; the word at offset 8 is
            // kept at sp+0x24 and passed as the first argument in later calls.
            ctx.R0 = Loads.Word(ctx.R0 + 0x8u);
            Memory.Write32(ctx.R13 + 0x24u, ctx.R0);
            // sp+0x44 lies 8 bytes into the block at sp+0x3C, so this follows a pointer set up by
            // the earlier calls on that block.
            ctx.R0 = Loads.Word(ctx.R13 + 0x44u);
            ctx.R0 = Loads.Word(ctx.R0 + 0x14u);
            Memory.Write32(ctx.R13 + 0x30u, ctx.R0);
            // FUN_02001E34 receives in R0 the word just loaded from offset 0x14; its result is
            // kept at sp+0x2C.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02001E34);
            ctx.R14 = 0x020B3A97;
            Recomp.PushActiveCall(0x020B3A96);
            Funcs.FUN_02001E34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3A96)) return;
            _resume_0x020B3A96:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3A80, 5) + CPUTiming.FetchCycles(0x020B3AA0, 6);
            Memory.Write32(ctx.R13 + 0x2Cu, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B3BC8);
            ctx.R0 = 0x20F0AE8u;
            // R5 still holds the index argument, doubled here to index two tables of signed
            // halfwords: one for the starting position in R4 and one for the value in R7.
            ctx.R1 = ctx.R5 << 1;
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B3BCC);
            ctx.R0 = 0x20F0B08u;
            ctx.R7 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            ctx.R1 = 1u;
            ctx.R0 = ctx.R5;
            uint op_left_4 = ctx.R0;
            uint op_right_4 = ctx.R1;
            uint ctxand4 = op_left_4 & op_right_4;
            ctx.Z = ctxand4 == 0u;
            ctx.R0 = ctxand4;
            // The low bit of the index is kept at sp+0x1C; it picks the starting offset now and
            // the step direction inside the loop.
            Memory.Write32(ctx.R13 + 0x1Cu, ctx.R0);
            // An even index keeps R1 = 1 and an odd index sets R1 = 0, so R4 gains 0x48 (72) only
            // for even indexes. For example, with halfword h, index 2 gives R4 = h + 72 and index
            // 3 gives R4 = h.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3AAE);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3AA0, 1);
                ctx.R1 = 0u;
            }
            _resume_0x020B3AAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3AA0, 6);
            ctx.R0 = 0x48u;
            uint ctxmul5 = ctx.R1 * ctx.R0;
            ctx.R0 = ctxmul5;
            ctx.R4 = ctx.R4 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 0x1Cu);
            uint op_sum_5 = ctx.R0;
            ctx.Z = op_sum_5 == 0u;
            // Both branches build the same arguments: R2 = h and the first stack word = h + 0x60.
            // The even path subtracts its extra 0x48 back from R2 and adds only 0x18 to reach
            // 0x60. Only R4 afterwards differs between the two.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3AD2);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3AA0, 3) + CPUTiming.FetchCycles(0x020B3AC0, 9);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x60u;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R7;
                ctx.R0 = ctx.R0 + 0x10u;
                Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x24u);
                ctx.R1 = 32u;
                ctx.R2 = ctx.R4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3AEA);
                goto _resume_0x020B3AEA;
            }
            _resume_0x020B3AD2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3AC0, 7) + CPUTiming.FetchCycles(0x020B3AE0, 5);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x18u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 + 0x10u;
            Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
            ctx.R2 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13 + 0x24u);
            ctx.R1 = 32u;
            ctx.R2 = ctx.R2 - 0x48u;
            _resume_0x020B3AEA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3AE0, 3);
            // R3 = R7 completes four register arguments for FUN_0202AEC8, together with three
            // stack words: h + 0x60, R7 + 0x10 and 0.
            uint op_left_6 = ctx.R7; uint op_right_6 = 0u; uint op_sum_6 = op_left_6 + op_right_6; ctx.N = (int)op_sum_6 < 0; ctx.Z = op_sum_6 == 0; ctx.C = op_sum_6 < op_left_6; ctx.V = (int)((op_left_6 ^ op_sum_6) & (op_right_6 ^ op_sum_6)) < 0; ctx.R3 = op_sum_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AEC8);
            ctx.R14 = 0x020B3AF1;
            Recomp.PushActiveCall(0x020B3AF0);
            Funcs.FUN_0202AEC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3AF0)) return;
            _resume_0x020B3AF0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3AE0, 8) + CPUTiming.FetchCycles(0x020B3B00, 5);
            // Sets up the loop state: the counter at sp+0x28 = 0. sp+0x34 gets 0 − 32 + 8 = −24
            // (0xFFFFFFE8), and sp+0x38 gets ~31 + 31 = −1 (0xFFFFFFFF).
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 0x28u, ctx.R0);
            ctx.R0 = ctx.R0 - 32u;
            Memory.Write32(ctx.R13 + 0x34u, ctx.R0);
            ctx.R0 = ctx.R0 + 8u;
            Memory.Write32(ctx.R13 + 0x34u, ctx.R0);
            ctx.R0 = 31u;
            ctx.R0 = ~ctx.R0;
            Memory.Write32(ctx.R13 + 0x38u, ctx.R0);
            ctx.R0 = ctx.R0 + 31u;
            // R5 is reused as the table index from 0. The index argument is no longer needed
            // because its parity is saved at sp+0x1C.
            ctx.R5 = 0u;
            Memory.Write32(ctx.R13 + 0x38u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3BA6);
            goto _resume_0x020B3BA6;
            // Loop body. Events are polled on each pass, so a long scan still lets the scheduler
            // run.
            _resume_0x020B3B0A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3B00, 6);
            Recomp.NoteBlock(ctx, 0x020B3B0A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B3B0A);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B3BD0);
            ctx.R0 = 0x2107618u;
            ctx.R1 = ctx.R5 << 2;
            // Entry R5 takes part only if its word in the table at 0x2107618 shares at least one
            // set bit with the mask argument; otherwise only the index advances.
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 0x18u);
            uint op_left_7 = ctx.R0;
            uint op_right_7 = ctx.R1;
            uint ctxand7 = op_left_7 & op_right_7;
            ctx.Z = ctxand7 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3BA4);
                goto _resume_0x020B3BA4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3B00, 5) + CPUTiming.FetchCycles(0x020B3B20, 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B3BD4);
            ctx.R0 = 0x20F0B58u;
            ctx.R1 = ctx.R5 << 1;
            // R6 points at two-byte record R5 of the table at 0x20F0B58. Byte 0 is read as signed
            // and byte 1 as unsigned; a byte 0 equal to the −1 kept at sp+0x38 skips the record.
            ctx.R6 = ctx.R0 + ctx.R1;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 0x38u);
            uint op_diff_8 = ctx.R1 - ctx.R0; ctx.Z = op_diff_8 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3BA4);
                goto _resume_0x020B3BA4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3B20, 10);
            ctx.R3 = Memory.Read8(ctx.R6 + 1u);
            ctx.R0 = ctx.R13 + 0x48u;
            // Builds FUN_0205815C(sp+0x48, 0x5000400 + (b1 + 2) × 32, b1 × 16, 16) from record
            // byte b1; for b1 = 3 that is 0x50004A0, 48 and 16.
            ctx.R1 = ctx.R3 + 2u;
            ctx.R2 = ctx.R1 << 5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B3BD8);
            ctx.R1 = 0x5000400u;
            uint op_a_9 = ctx.R2; uint op_b_9 = ctx.R1; uint op_sum_9 = op_a_9 + op_b_9; ctx.V = (int)((op_a_9 ^ op_sum_9) & (op_b_9 ^ op_sum_9)) < 0; ctx.R1 = op_sum_9;
            uint op_shl_10 = ctx.R3 << 4;
            ctx.C = (ctx.R3 & 0x10000000u) != 0;
            ctx.R2 = op_shl_10;
            uint ctx31_10 = 0x10u;
            ctx.N = (int)ctx31_10 < 0; ctx.Z = ctx31_10 == 0u;
            ctx.R3 = ctx31_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205815C);
            ctx.R14 = 0x020B3B39;
            Recomp.PushActiveCall(0x020B3B38);
            Funcs.FUN_0205815C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3B38)) return;
            _resume_0x020B3B38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3B20, 4);
            ctx.R0 = 31u;
            // ~31 gives R0 = −32 (0xFFFFFFE0) as the argument to FUN_02026998. Its result is saved
            // at sp+0x20 and also passed on in R0 to FUN_02026E04.
            uint ctx31_11 = ~ctx.R0;
            ctx.N = (int)ctx31_11 < 0; ctx.Z = ctx31_11 == 0u;
            ctx.R0 = ctx31_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998);
            ctx.R14 = 0x020B3B41;
            Recomp.PushActiveCall(0x020B3B40);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3B40)) return;
            _resume_0x020B3B40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3B40, 3);
            uint op_a_12 = ctx.R0;
            Memory.Write32(ctx.R13 + 0x20u, op_a_12);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04);
            ctx.R14 = 0x020B3B47;
            Recomp.PushActiveCall(0x020B3B46);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3B46)) return;
            _resume_0x020B3B46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3B40, 7);
            ctx.R1 = 32u;
            // Writes 32 and then 1 into the first two words at the address FUN_02026E04 returned.
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0 + 0x4u, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 0x20u);
            // A zero handle at sp+0x20 skips the FUN_02059E2C call and goes straight to
            // FUN_02059FEC, which then receives 0.
            uint op_left_13 = ctx.R0; uint op_right_13 = 0u; uint op_diff_13 = op_left_13 - op_right_13; ctx.N = (int)op_diff_13 < 0; ctx.Z = op_diff_13 == 0; ctx.C = op_left_13 >= op_right_13; ctx.V = (int)((op_left_13 ^ op_right_13) & (op_left_13 ^ op_diff_13)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3B8A);
                goto _resume_0x020B3B8A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3B40, 6) + CPUTiming.FetchCycles(0x020B3B60, 16) + CPUTiming.FetchCycles(0x020B3B80, 4);
            ctx.R0 = 0u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R0);
            ctx.R0 = 6u;
            Memory.Write32(ctx.R13, ctx.R7);
            // The second stack argument is the word at sp+0x30 plus b0 × 6 × 32 = b0 × 192, with
            // b0 the signed record byte; b0 = 2 adds 384, and a negative b0 subtracts.
            uint op_left_14 = ctx.R1; uint op_right_14 = ctx.R0; uint ctxmul14 = op_left_14 * op_right_14; ctx.R0 = ctxmul14;
            ctx.R1 = ctx.R0 << 5;
            ctx.R0 = Loads.Word(ctx.R13 + 0x30u);
            ctx.R2 = Loads.Word(ctx.R13 + 0x2Cu);
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
            ctx.R0 = 3u;
            Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
            ctx.R0 = 2u;
            Memory.Write32(ctx.R13 + 0xCu, ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R6 + 1u);
            ctx.R1 = Loads.Word(ctx.R13 + 0x24u);
            ctx.R3 = ctx.R4;
            uint op_left_15 = ctx.R0; uint op_right_15 = 2u; uint op_sum_15 = op_left_15 + op_right_15; ctx.V = (int)((op_left_15 ^ op_sum_15) & (op_right_15 ^ op_sum_15)) < 0; ctx.R0 = op_sum_15;
            // Shifting left 20 and right 16 keeps (b1 + 2) × 16 limited to 16 bits; since b1 is at
            // most 255, this equals (b1 + 2) × 16, e.g. 80 for b1 = 3.
            ctx.R0 = ctx.R0 << 20;
            uint ctxlsr15 = ctx.R0 >> 16;
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = ctxlsr15;
            Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
            uint ctx31_15 = 1u;
            ctx.N = (int)ctx31_15 < 0; ctx.Z = ctx31_15 == 0u;
            ctx.R0 = ctx31_15;
            Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 0x20u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059E2C);
            ctx.R14 = 0x020B3B89;
            Recomp.PushActiveCall(0x020B3B88);
            Funcs.FUN_02059E2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3B88)) return;
            _resume_0x020B3B88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3B80, 1);
            // The result of FUN_02059E2C replaces the handle, so FUN_02059FEC receives that result
            // rather than the one from FUN_02026998.
            Memory.Write32(ctx.R13 + 0x20u, ctx.R0);
            _resume_0x020B3B8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3B80, 3);
            ctx.R0 = Loads.Word(ctx.R13 + 0x20u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059FEC);
            ctx.R14 = 0x020B3B91;
            Recomp.PushActiveCall(0x020B3B90);
            Funcs.FUN_02059FEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3B90)) return;
            _resume_0x020B3B90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3B80, 3);
            ctx.R0 = Loads.Word(ctx.R13 + 0x1Cu);
            uint op_sum_16 = ctx.R0;
            ctx.Z = op_sum_16 == 0u;
            // The step after each handled entry is +24 for an odd index and −24 (from sp+0x34) for
            // an even one. An even index starts at h + 72 and moves down to h after three entries;
            // an odd index starts at h and moves up.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3B9A);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3B80, 2);
                ctx.R0 = 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3B9C);
                goto _resume_0x020B3B9C;
            }
            _resume_0x020B3B9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3B80, 1);
            ctx.R0 = Loads.Word(ctx.R13 + 0x34u);
            _resume_0x020B3B9C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3B80, 2) + CPUTiming.FetchCycles(0x020B3BA0, 2);
            // Only records that pass both the mask and the −1 test reach this point, so the
            // counter at sp+0x28 counts handled entries, not scanned ones.
            ctx.R4 = ctx.R4 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 0x28u);
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R13 + 0x28u, ctx.R0);
            _resume_0x020B3BA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3BA0, 1);
            // Every record, skipped or handled, advances the index by one.
            ctx.R5 = ctx.R5 + 1u;
            _resume_0x020B3BA6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3BA0, 2);
            // The loop stops once the index reaches 27 or the counter reaches 4 (both compared as
            // signed), so at most four entries are handled per call.
            uint op_left_17 = ctx.R5; uint op_right_17 = 27u; uint op_diff_17 = op_left_17 - op_right_17; ctx.N = (int)op_diff_17 < 0; ctx.Z = op_diff_17 == 0; ctx.C = op_left_17 >= op_right_17; ctx.V = (int)((op_left_17 ^ op_right_17) & (op_left_17 ^ op_diff_17)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3BB0);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3BA0, 3);
                ctx.R0 = Loads.Word(ctx.R13 + 0x28u);
                uint op_left_18 = ctx.R0; uint op_right_18 = 4u; uint op_diff_18 = op_left_18 - op_right_18; ctx.N = (int)op_diff_18 < 0; ctx.Z = op_diff_18 == 0; ctx.C = op_left_18 >= op_right_18; ctx.V = (int)((op_left_18 ^ op_right_18) & (op_left_18 ^ op_diff_18)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3B0A);
                    goto _resume_0x020B3B0A;
                }
            }
            _resume_0x020B3BB0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3BA0, 3);
            // Teardown runs in reverse of setup: FUN_020B4A68 receives the block at sp+0x3C, then
            // FUN_02026730 receives the block at sp+0x48.
            ctx.R0 = ctx.R13 + 0x3Cu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4A68);
            ctx.R14 = 0x020B3BB7;
            Recomp.PushActiveCall(0x020B3BB6);
            Funcs.FUN_020B4A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3BB6)) return;
            _resume_0x020B3BB6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3BA0, 3);
            ctx.R0 = ctx.R13 + 0x48u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026730);
            ctx.R14 = 0x020B3BBD;
            Recomp.PushActiveCall(0x020B3BBC);
            Funcs.FUN_02026730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3BBC)) return;
            _resume_0x020B3BBC:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B3BA0, 2);
            // Frees the 0x54 bytes of locals, reloads R4–R7 from the pushed words, and takes the
            // saved R14 as the return target before dropping the last 0x14 bytes.
            ctx.R13 = ctx.R13 + 0x54u;
            uint addr_24C208F70 = ctx.R13;
            ctx.R4 = Memory.Read32(addr_24C208F70);
            ctx.R5 = Memory.Read32(addr_24C208F70 + 4u);
            ctx.R6 = Memory.Read32(addr_24C208F70 + 8u);
            ctx.R7 = Memory.Read32(addr_24C208F70 + 12u);
            uint __non_arm_target = Memory.Read32(addr_24C208F70 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_24C208F70, 5, false);
            ctx.R13 = ctx.R13 + 0x14u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__non_arm_target, (__non_arm_target & 1u) != 0);
            // A popped address other than the entry return address is either a label inside this
            // function, reached by goto, or an outside target.
            if ((__non_arm_target & ~1u) != __FUNC_RET)
            {
                uint __local_target = __non_arm_target & ~1u;
                if (__local_target <= 0x020B3B8Au)
                {
                    if (__local_target <= 0x020B3AD2u)
                    {
                        if (__local_target == 0x020B3AAEu) goto _resume_0x020B3AAE;
                        if (__local_target == 0x020B3AD2u) goto _resume_0x020B3AD2;
                    }
                    else
                    {
                        if (__local_target == 0x020B3AEAu) goto _resume_0x020B3AEA;
                        if (__local_target == 0x020B3B0Au) goto _resume_0x020B3B0A;
                        if (__local_target == 0x020B3B8Au) goto _resume_0x020B3B8A;
                    }
                }
                else if (__local_target <= 0x020B3B9Cu)
                {
                    if (__local_target == 0x020B3B9Au) goto _resume_0x020B3B9A;
                    if (__local_target == 0x020B3B9Cu) goto _resume_0x020B3B9C;
                }
                else
                {
                    if (__local_target == 0x020B3BA4u) goto _resume_0x020B3BA4;
                    if (__local_target == 0x020B3BA6u) goto _resume_0x020B3BA6;
                    if (__local_target == 0x020B3BB0u) goto _resume_0x020B3BB0;
                }
                // Any other address from 0x020B3A5E up to just below 0x020B3BDC lies inside this
                // routine but has no label, so it throws; the unsigned subtraction wraps addresses
                // below the start so they fail the range test.
                if (((__non_arm_target & ~1u) - 0x020B3A5Eu) < 0x17Eu) throw Recomp.JumpError("FUN_020B3A5C", 0x020B3BBEu, __non_arm_target);
                // Outside targets run through IndirectJump, and TailJump then continues from the
                // R14 saved before that jump, relative to the entry return address.
                uint __ret = ctx.R14;
                Recomp.IndirectJump(ctx, __non_arm_target);
                Recomp.TailJump(ctx, __ret, __FUNC_RET);
            }
            // CPSR bit 5 is the Thumb state bit. Only that bit changes, taken from bit 0 of the
            // return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__non_arm_target & 1u) << 5), 0xFF);
        }
    }

}
