/*
 * Two Thumb routines that index a table of 112-byte records at 0x021A0BCC by R0 and a byte array
 * with a 14-byte stride at 0x020E6D4D by R1. Both then work on the record byte at offset 59 plus
 * 2*R2. FUN_0207C294 decrements that byte in place when the gate byte is nonzero. FUN_0207C2C0
 * returns the byte in R0, or returns 1 when the gate byte is zero. Each routine pushes its frame
 * to emulated memory through M, adds timing to S.Cycles, and at exit pops a return address that
 * decides between a normal return, re-running the pop block, a JumpError, or an indirect tail
 * jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using S = NTRModern.ARM9.Scheduler;
using M = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // ============================================================
        // FUN_0207c294
        // ============================================================
        public static void FUN_0207C294(RecompContext ctx)
        {
            NoteEntry(0x0207C294);
            // The return address with its Thumb bit cleared; the pop at the end compares its
            // target against this to tell a plain return from other jumps.
            uint ret_lr = ctx.R14 & ~0x1u;
            // When a resume is pending for the pop block at 0x0207C2BE, the whole body is skipped
            // and execution continues straight at the pop, with registers and stack as they stand.
            if (!(HasPendingResume && TakePendingResume(0x0207C2BE)))
            {
                // Block 0x0207c294
                S.Cycles += CPUTiming.FetchCycles(0x0207C280, 6, thumb: true) + CPUTiming.FetchCycles(0x0207C2A0, 5, thumb: true);
                NoteBlock(ctx, 0x0207C294);
                // Events are serviced only at block entry, once accumulated cycles reach the
                // scheduler's next event time.
                if (S.Cycles >= S.NextEvent) HandleEvents(ctx, 0x0207C294);
                // 0x0207c294: PUSH {r3, r4, r5, lr}
                uint sp_56 = ctx.R13;
                uint sp_57 = sp_56 - 16;
                M.Write32(sp_57, ctx.R3);
                M.Write32(sp_57 + 4, ctx.R4);
                M.Write32(sp_57 + 8, ctx.R5);
                M.Write32(sp_57 + 12, ctx.R14);
                S.Cycles -= CPUTiming.SequentialSaving(sp_57, 4, true);
                ctx.R13 = sp_56 - 16;
                // 0x0207c296: mov r3, #112
                ctx.R3 = 112;
                // 0x0207c298: mul r3, r0
                uint r3_57 = ctx.R0 * ctx.R3;
                ctx.R3 = r3_57;
                // 0x0207c29a: mov r0, #14
                ctx.R0 = 14;
                // 0x0207c29c: mov r5, r1
                ctx.R5 = ctx.R1;
                // 0x0207c29e: mul r5, r0
                uint result_56 = ctx.R0 * ctx.R5;
                ctx.R5 = result_56;
                S.Cycles += CPUTiming.ReadWordCycles(0x0207C2B8);
                // 0x0207c2a0: ldr r0, =0x020e6d4d
                ctx.R0 = 0x020E6D4Du;
                S.Cycles += CPUTiming.ReadWordCycles(0x0207C2BC);
                // 0x0207c2a2: ldr r4, =0x021a0bcc
                ctx.R4 = 0x021A0BCCu;
                // 0x0207c2a4: ldrb r0, [r0, r5]
                uint imm_ea = ctx.R0 + ctx.R5;
                // Reads the gate byte at 0x020E6D4D + R1*14; for R1=3 that is 0x020E6D77.
                uint val_28 = M.Read8(imm_ea);
                ctx.R0 = val_28;
                // cmp r0, #0
                uint cmp_28 = val_28 - 0u;
                ctx.N = (int)cmp_28 < 0;
                ctx.Z = cmp_28 == 0u;
                ctx.C = true;
                ctx.V = false;
                // A zero gate byte skips the decrement and goes straight to the pop; only Z
                // decides the branch.
                if (ctx.Z)
                {
                    S.Cycles += CPUTiming.JumpCycles(0x0207C2BE, true);
                }
                else
                {
                    S.Cycles += CPUTiming.FetchCycles(0x0207C2A0, 6, thumb: true);
                    // 0x0207c2ac: add r3, r4, r3
                    uint result_57 = ctx.R4 + ctx.R3;
                    ctx.R3 = result_57;
                    // 0x0207c2ae: add r3, #59
                    uint result_58 = ctx.R3 + 59;
                    ctx.R3 = result_58;
                    // lsl r1, r2, #1
                    uint r1_54 = ctx.R2 << 1;
                    ctx.R1 = r1_54;
                    // ldrb r0, [r3, r1]
                    uint imm_ea_1 = ctx.R3 + r1_54;
                    uint val_29 = M.Read8(imm_ea_1);
                    ctx.R0 = val_29;
                    // sub r0, r0, #1
                    uint result_59 = val_29 - 1;
                    ctx.N = (int)result_59 < 0;
                    ctx.Z = result_59 == 0u;
                    ctx.C = val_29 >= 1u;
                    ctx.V = (int)((val_29 ^ 1u) & (val_29 ^ result_59)) < 0;
                    ctx.R0 = result_59;
                    // strb r0, [r3, r1]
                    M.Write8(ctx.R3 + r1_54, (byte)ctx.R0);
                }
            }
            // The pop block is a loop, so a return into this same block re-runs it via continue
            // instead of leaving the function.
            while (true)
            {
                // Block 0x0207c2be
                S.Cycles += 1L + CPUTiming.FetchCycles(0x0207C2A0, 1, thumb: true);
                // 0x0207c2be: pop {r3, r4, r5, pc}
                uint sp_58 = ctx.R13;
                uint sp_59 = sp_58;
                // Restores the registers pushed at entry and releases the 16-byte frame.
                ctx.R3 = M.Read32(sp_59);
                ctx.R4 = M.Read32(sp_59 + 4);
                ctx.R5 = M.Read32(sp_59 + 8);
                uint val_30 = M.Read32(sp_59 + 12);
                S.Cycles -= CPUTiming.SequentialSaving(sp_59, 4, false);
                ctx.R13 = sp_58 + 16;
                // Bit 0 of the popped value selects Thumb or ARM timing for the jump and is
                // dropped before comparing addresses.
                S.Cycles += CPUTiming.JumpCycles(val_30, (val_30 & 1) != 0);
                uint target = val_30 & ~1u;
                // A popped address equal to the caller's return address is the normal case and
                // falls through to break.
                if (target != ret_lr)
                {
                    if (target == 0x0207C2BE)
                        continue;
                    // Unsigned subtraction makes one test cover 0x0207C296 through 0x0207C2BF; a
                    // target below the start wraps to a large value and fails it. Any such
                    // interior target other than the pop block raises JumpError.
                    if (target - 0x0207C296u < 0x2Au)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207C294", 0x0207C2BE, val_30);
                    // Inter-function tail-call
                    uint _saved_lr = ctx.R14;
                    // Any other target runs as a separate function via IndirectJump, after which
                    // TailJump receives the LR from before the jump and the entry return address.
                    IndirectJump(ctx, val_30);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _saved_lr, ret_lr);
                }
                // Leaving the loop reaches the exit, which copies bit 0 of R14 into CPSR bit 5,
                // the Thumb flag, keeping the other bits.
                break;
            }
            // Return to caller
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // ============================================================
        // FUN_0207c2c0
        // ============================================================
        public static void FUN_0207C2C0(RecompContext ctx)
        {
            NoteEntry(0x0207C2C0);
            uint ret_lr = ctx.R14 & ~0x1u;
            // A pending resume at 0x0207C2E2 skips straight to the block that returns 1.
            if (!(HasPendingResume && TakePendingResume(0x0207C2E2)))
            {
                // Block 0x0207c2c0
                S.Cycles += CPUTiming.FetchCycles(0x0207C2C0, 12, thumb: true);
                NoteBlock(ctx, 0x0207C2C0);
                if (S.Cycles >= S.NextEvent) HandleEvents(ctx, 0x0207C2C0);
                // 0x0207c2c0: push {r4, lr}
                uint sp_60 = ctx.R13;
                // Pushes R4 and LR as an 8-byte frame; both pops below read it back.
                uint sp_61 = sp_60 - 8;
                M.Write32(sp_61, ctx.R4);
                M.Write32(sp_61 + 4, ctx.R14);
                S.Cycles -= CPUTiming.SequentialSaving(sp_61, 2, true);
                ctx.R13 = sp_60 - 8;
                // 0x0207c2c2: mov r3, #112
                ctx.R3 = 112;
                // 0x0207c2c4: mul r3, r0
                uint r3_58 = ctx.R0 * ctx.R3;
                ctx.R3 = r3_58;
                S.Cycles += CPUTiming.ReadWordCycles(0x0207C2E8);
                // 0x0207c2c6: ldr r4, =0x021a0bcc
                ctx.R4 = 0x021A0BCCu;
                // 0x0207c2c8: mov r0, #14
                ctx.R0 = 14;
                // 0x0207c2ca: add r4, r4, r3
                uint result_60 = ctx.R4 + ctx.R3;
                // R4 keeps the address of record R0, because the gate check reuses R0 and R3.
                ctx.R4 = result_60;
                // 0x0207c2cc: mov r3, r1
                ctx.R3 = ctx.R1;
                // 0x0207c2ce: mul r3, r0
                uint result_61 = ctx.R0 * ctx.R3;
                ctx.R3 = result_61;
                S.Cycles += CPUTiming.ReadWordCycles(0x0207C2EC);
                // 0x0207c2d0: ldr r0, =0x020e6d4d
                ctx.R0 = 0x020E6D4Du;
                // 0x0207c2d2: ldrb r0, [r0, r3]
                uint imm_ea_2 = ctx.R0 + ctx.R3;
                // Same gate byte as in FUN_0207C294: 0x020E6D4D + R1*14.
                uint val_31 = M.Read8(imm_ea_2);
                ctx.R0 = val_31;
                // 0x0207c2d4: cmp r0, #0
                uint cmp_31 = val_31 - 0u;
                ctx.Z = cmp_31 == 0u;
                ctx.C = true;
                ctx.V = false;
                // A zero gate byte returns 1 through block 0x0207C2E2 instead of reading the
                // record.
                if (ctx.Z)
                {
                    S.Cycles += CPUTiming.JumpCycles(0x0207C2E2, true);
                }
                else
                {
                    // Block 0x0207c2d6
                    S.Cycles += 1L + CPUTiming.FetchCycles(0x0207C2C0, 4, thumb: true) + CPUTiming.FetchCycles(0x0207C2E0, 1, thumb: true);
                    // 0x0207c2d6: lsl r0, r2, #1
                    uint r0_54 = ctx.R2 << 1;
                    ctx.R0 = r0_54;
                    // 0x0207c2d8: add r0, r4, r0
                    uint result_62 = ctx.R4 + r0_54;
                    ctx.R0 = result_62;
                    // 0x0207c2da: add r0, #59
                    uint result_63 = result_62 + 59u;
                    // These flags come from adding 59: C is unsigned carry out and V is signed
                    // overflow. For R0=2, R2=4 the address is 0x021A0BCC + 224 + 8 + 59 =
                    // 0x021A0CEF, the same byte FUN_0207C294 decrements.
                    ctx.N = (int)result_63 < 0;
                    ctx.Z = result_63 == 0u;
                    ctx.C = result_63 < result_62;
                    ctx.V = (int)((result_62 ^ result_63) & (59u ^ result_63)) < 0;
                    ctx.R0 = result_63;
                    // ldrb r0, [r0]
                    uint val_32 = M.Read8(ctx.R0);
                    ctx.R0 = val_32;
                    // 0x0207c2e0: pop {r4, pc}
                    uint sp_62 = ctx.R13;
                    uint sp_63 = sp_62;
                    ctx.R4 = M.Read32(sp_63);
                    uint val_33 = M.Read32(sp_63 + 4);
                    S.Cycles -= CPUTiming.SequentialSaving(sp_63, 2, false);
                    ctx.R13 = sp_62 + 8;
                    S.Cycles += CPUTiming.JumpCycles(val_33, (val_33 & 1) != 0);
                    uint target = val_33 & ~1u;
                    // Only a popped target equal to 0x0207C2E2 that is not the return address
                    // falls out of this branch into the return-1 loop; every other target is
                    // handled here and the function returns.
                    if (target == ret_lr || target != 0x0207C2E2)
                    {
                        if (target != ret_lr)
                        {
                            // Covers 0x0207C2C2 through 0x0207C2EF by unsigned wraparound, and
                            // such a target raises JumpError.
                            if (target - 0x0207C2C2u < 0x2Eu)
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207C2C0", 0x0207C2E0, val_33);
                            // Inter-function tail-call
                            uint _saved_lr = ctx.R14;
                            IndirectJump(ctx, val_33);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, _saved_lr, ret_lr);
                        }
                        // Sets the Thumb bit from R14 before this early return, as the exit at the
                        // end does.
                        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                        return;
                    }
                }
            }
            while (true)
            {
                // Block 0x0207c2e2
                S.Cycles += 1L + CPUTiming.FetchCycles(0x0207C2E0, 2, thumb: true);
                // 0x0207c2e2: mov r0, #1
                uint one = 1u;
                ctx.N = (int)one < 0;
                ctx.Z = one == 0u;
                // Returns 1 with N and Z set as the Thumb move sets them; C and V keep their
                // earlier values.
                ctx.R0 = one;
                // 0x0207c2e4: pop {r4, pc}
                uint sp_64 = ctx.R13;
                uint sp_65 = sp_64;
                ctx.R4 = M.Read32(sp_65);
                uint val_34 = M.Read32(sp_65 + 4);
                S.Cycles -= CPUTiming.SequentialSaving(sp_65, 2, false);
                ctx.R13 = sp_64 + 8;
                S.Cycles += CPUTiming.JumpCycles(val_34, (val_34 & 1) != 0);
                uint target_1 = val_34 & ~1u;
                // Same dispatch as the first pop: a normal return breaks out, a jump to this block
                // repeats it, an interior target throws, and any other address is an indirect tail
                // jump.
                if (target_1 != ret_lr)
                {
                    if (target_1 == 0x0207C2E2)
                        continue;
                    if (target_1 - 0x0207C2C2u < 0x2Eu)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207C2C0", 0x0207C2E4, val_34);
                    // Inter-function tail-call
                    uint _saved_lr_1 = ctx.R14;
                    IndirectJump(ctx, val_34);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _saved_lr_1, ret_lr);
                }
                break;
            }
            // Return to caller
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
