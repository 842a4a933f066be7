/*
 * Runs an ARM9 Thumb routine on the registers and memory in ctx, and charges Scheduler.Cycles for
 * each fetch, load, store and jump. It saves R4, R5 and the return address and reserves 36 stack
 * bytes. It calls FUN_020281F0 and keeps the R0 it returns in R5 as the object the later steps
 * use. It copies 12 bytes from 0x020E4350 to the stack and passes them through FUN_02019D10 and
 * FUN_02033104, calls FUN_02028F38 and a routine reached through the object's first word, then
 * updates several object fields. Each call records its return address, so a pending resume can
 * re-enter at the matching label.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs;
#pragma warning disable CS0162

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0205A6C4(RecompContext ctx)
        {
            // 33924804 is the entry address 0x205A6C4 written in decimal.
            Recomp.NoteEntry(33924804u);

            // Handle tail call
            uint returnPoint = (uint)ctx.R14 & ~1u;
            // When an unwind is being resumed, the prologue is skipped and control goes straight
            // to the label whose address is pending; each label is a call's return address or a
            // branch target.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x205A6CCu)) goto L_0205A6CC;
                if (Recomp.TakePendingResume(0x205A6E2u)) goto L_0205A6E2;
                if (Recomp.TakePendingResume(0x205A6E8u)) goto L_0205A6E8;
                if (Recomp.TakePendingResume(0x205A6F0u)) goto L_0205A6F0;
                if (Recomp.TakePendingResume(0x205A6FEu)) goto L_0205A6FE;
                if (Recomp.TakePendingResume(0x205A700u)) goto L_0205A700;
                if (Recomp.TakePendingResume(0x205A720u)) goto L_0205A720;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33924800u, 4, true) /* ARM9 */;
            Recomp.NoteBlock(ctx, 0x205A6C4u);

            // Pending scheduler events are checked only here at entry, not between the later
            // blocks.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x205A6C4u);

            // After both subtractions the frame is 48 bytes: saved R4 at sp+36, R5 at sp+40 and
            // the return address at sp+44.
            uint r13_backup = ctx.R13;

            // Write to stack, using aligned address
            Memory.Write32(r13_backup - 12u, ctx.R4);
            Memory.Write32(r13_backup - 8u, ctx.R5);
            Memory.Write32(r13_backup - 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_backup - 12u, 3, true) /* ARM9 */;
            ctx.R13 = r13_backup - 12;
            // The 36 local bytes hold six halfwords at sp+0..11, the buffer passed in R0 to
            // FUN_02019D10 and read back as three words at sp+12..23, and the 12 bytes copied from
            // 0x020E4350 at sp+24..35.
            ctx.R13 = ctx.R13 - 36;

            // JUMP to FUN_020281f0
            Scheduler.Cycles += CPUTiming.JumpCycles(33718768u, false);
            // 33924813 is 0x205A6CD: the resume label 0x205A6CC with bit 0 set to mark a Thumb
            // return. PushActiveCall gets the same address without that bit.
            ctx.R14 = 33924813u;
            Recomp.PushActiveCall(33924812u);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this call's return address, the
            // method returns at once and nothing below runs.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33924812u))
                return;

L_0205A6CC:
            // Instruction at 0205a6cc
            Scheduler.Cycles += 1 + /* ARM9 */ CPUTiming.FetchCycles(33924800u, 10, true) + CPUTiming.FetchCycles(33924832u, 1, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33924988u);
            ctx.R3 = 34489168u; // Absolute address: 020e4350
            // Adding 0 with flags acts as a flag-setting move of FUN_020281F0's result into R5.
            // The sum can never wrap, so C and V both come out false.
            uint r0_329 = ctx.R0;
            uint r12_407 = 0;
            uint r0_330 = r0_329 + r12_407;
            ctx.C = r0_330 < r0_329;
            ctx.V = (int)((r0_329 ^ r0_330) & (r12_407 ^ r0_330)) < 0;
            ctx.R5 = r0_330;
            uint r3_129 = ctx.R3;
            uint r4_75 = r3_129;
            // Two words at 0x020E4350 and a third at 0x020E4358 go to sp+24, sp+28 and sp+32.
            // FUN_02019D10 then gets R0 = sp+12, R1 = 12 and R2 = sp+32.
            ctx.R0 = Memory.Read32(r4_75);
            ctx.R1 = Memory.Read32(r4_75 + 4);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r4_75, 2, false) /* ARM9 */;
            ctx.R3 = r3_129 + 8u;
            ctx.R2 = ctx.R13 + 24u;
            uint r2_313 = ctx.R2;
            uint r3_130 = r2_313;
            Memory.Write32(r3_130, ctx.R0);
            Memory.Write32(r3_130 + 4, ctx.R1);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r3_130, 2, true) /* ARM9 */;
            ctx.R2 = r2_313 + 8u;
            ctx.R0 = Loads.Word(ctx.R3);
            uint r1_354 = 12u;
            ctx.N = (int)r1_354 < 0;
            ctx.Z = r1_354 == 0;
            ctx.R1 = r1_354;
            Memory.Write32(ctx.R2, ctx.R0);
            ctx.R0 = ctx.R13 + 12u;

            // JUMP to FUN_02019d10
            Scheduler.Cycles += CPUTiming.JumpCycles(33660176u, true);
            ctx.R14 = 33924835u;
            Recomp.PushActiveCall(33924834u);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33924834u))
                return;

L_0205A6E2:
            // Instruction at 0205a6e2
            Scheduler.Cycles += CPUTiming.FetchCycles(33924832u, 3, true);
            uint r0_331 = ctx.R5;
            uint r12_408 = 0;
            uint r0_332 = r0_331 + r12_408;
            ctx.N = (int)r0_332 < 0;
            ctx.Z = r0_332 == 0;
            ctx.C = r0_332 < r0_331;
            ctx.V = (int)((r0_331 ^ r0_332) & (r12_408 ^ r0_332)) < 0;
            ctx.R0 = r0_332;

            // JUMP to FUN_02028f38
            Scheduler.Cycles += CPUTiming.JumpCycles(33722168u, false);
            ctx.R14 = 33924841u;
            Recomp.PushActiveCall(33924840u);
            Funcs.FUN_02028F38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33924840u))
                return;

L_0205A6E8:
            // Instruction at 0205a6e8
            Scheduler.Cycles += CPUTiming.FetchCycles(33924832u, 4, true);
            uint r0_333 = ctx.R5;
            uint r12_409 = 0;
            uint r0_334 = r0_333 + r12_409;
            ctx.N = (int)r0_334 < 0;
            ctx.Z = r0_334 == 0;
            ctx.C = r0_334 < r0_333;
            ctx.V = (int)((r0_333 ^ r0_334) & (r12_409 ^ r0_334)) < 0;
            ctx.R0 = r0_334;
            // Indirect call: the object's first word is read as a pointer, and the word 12 bytes
            // past it is the target. LookupFunc maps that address, Thumb bit included, to a
            // method.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint r1_355 = ctx.R1;
            ctx.R14 = 33924849u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r1_355, (r1_355 & 1) != 0);
            ctx.R14 = 33924849u;
            Recomp.LookupFunc(r1_355)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33924848u))
                return;

L_0205A6F0:
            // Instruction at 0205a6f0
            Scheduler.Cycles += CPUTiming.FetchCycles(33924832u, 5, true);
            // 73 << 2 = 292, so R0 is loaded from the word at R5+292, the same field that is set
            // to 0 further down.
            ctx.R0 = 73u;
            ctx.R0 = ctx.R0 << (2 & (int)0x1F);
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
            // Z is set from R3 = 0, so the test below takes its first arm and falls into
            // L_0205A6FE, where R3 becomes 1.
            uint r3_131 = 0u;
            ctx.Z = r3_131 == 0;
            ctx.R3 = r3_131;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33924862u, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33924832u, 2, true);
                uint r0_335 = ctx.R0;
                ctx.Z = r0_335 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33924864u, true);
                    goto L_0205A700;
                }
            }

L_0205A6FE:
            // Instruction at 0205a6fe
            Scheduler.Cycles += CPUTiming.FetchCycles(33924832u, 1, true);
            ctx.R3 = 1u;

L_0205A700:
            // Instruction at 0205a700
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33924864u, 16, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33924992u);

            // Read-modify-write of the halfword at R5+314: bit 0 is replaced by bit 0 of R3 and
            // the other bits are kept. For example, 0x0006 with R3 = 1 becomes 0x0007.
            ctx.R1 = 314u;
            ctx.R0 = 1u;
            ctx.R2 = Loads.Halfword(ctx.R5 + ctx.R1);
            ctx.R4 = 1u;
            ctx.R2 = ctx.R2 & ~ctx.R0;
            ctx.R0 = ctx.R3;
            ctx.R0 = ctx.R0 & ctx.R4;
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write16(ctx.R5 + ctx.R1, (ushort)(ctx.R0 & 0xFFFFu));
            // 314 - 22 = 292, so the word at R5+292 is reset to 0.
            ctx.R0 = 0u;
            ctx.R1 = ctx.R1 - 22u;
            Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
            uint r0_336 = ctx.R5;
            uint r12_410 = 0;
            uint r0_337 = r0_336 + r12_410;
            ctx.N = (int)r0_337 < 0;
            ctx.Z = r0_337 == 0;
            ctx.C = r0_337 < r0_336;
            ctx.V = (int)((r0_336 ^ r0_337) & (r12_410 ^ r0_337)) < 0;
            ctx.R0 = r0_337;
            // FUN_02033104 gets R0 = the object and R1 = sp+24, the 12 bytes copied from
            // 0x020E4350.
            ctx.R1 = ctx.R13 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33763588u, true);
            ctx.R14 = 33924897u;
            Recomp.PushActiveCall(33924896u);
            Funcs.FUN_02033104(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33924896u))
                return;

L_0205A720:
            // Instruction at 0205a720
            Scheduler.Cycles += 1 + /* ARM9 */ CPUTiming.FetchCycles(33924896u, 16, true) + CPUTiming.FetchCycles(33924928u, 16, true) + CPUTiming.FetchCycles(33924960u, 14, true);
            // Bit 0 of the word at R5+4 is replaced by R4 (set to 1 above) and the other bits are
            // kept.
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            ctx.R1 = 1u;
            ctx.R0 = ctx.R0 & ~ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R4;
            Memory.Write32(ctx.R5 + 4, ctx.R0);
            // 1 + 255 = 256, so 156088 is stored as the word at R5+256.
            ctx.R0 = 1u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33924996u);
            ctx.R2 = 156088u;
            ctx.R0 = ctx.R0 + 255u;
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R2);
            // The low halves of the words at sp+12, sp+16 and sp+20 become halfwords at sp+0, sp+2
            // and sp+4, and are then copied to sp+6, sp+8 and sp+10.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R2 = ctx.R13;
            Memory.Write16(ctx.R2, (ushort)(ctx.R0 & 0xFFFFu));
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            Memory.Write16(ctx.R2 + 2, (ushort)(ctx.R0 & 0xFFFFu));
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            Memory.Write16(ctx.R2 + 4, (ushort)(ctx.R0 & 0xFFFFu));
            ctx.R0 = Loads.Halfword(ctx.R2);
            Memory.Write16(ctx.R2 + 6, (ushort)(ctx.R0 & 0xFFFFu));
            ctx.R0 = Loads.Halfword(ctx.R2 + 2);
            Memory.Write16(ctx.R2 + 8, (ushort)(ctx.R0 & 0xFFFFu));
            ctx.R0 = Loads.Halfword(ctx.R2 + 4);
            Memory.Write16(ctx.R2 + 10, (ushort)(ctx.R0 & 0xFFFFu));
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            ctx.R0 = ctx.R0 & ~ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R4;
            Memory.Write32(ctx.R5 + 4, ctx.R0);
            // 6, 8 and 10 plus 254 give 260, 262 and 264. The halfwords are sign-extended on load,
            // but only their low 16 bits are stored into the object.
            ctx.R0 = 6u;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R0 = ctx.R0 + 254u;
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)(ctx.R1 & 0xFFFFu));
            ctx.R0 = 8u;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R0 = ctx.R0 + 254u;
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)(ctx.R1 & 0xFFFFu));
            ctx.R0 = 10u;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            uint r0_338 = ctx.R0;
            uint r1_356 = 254u;
            uint r0_339 = r0_338 + r1_356;
            ctx.C = r0_339 < r0_338;
            ctx.V = (int)((r0_338 ^ r0_339) & (r1_356 ^ r0_339)) < 0;
            ctx.R0 = r0_339;
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)(ctx.R1 & 0xFFFFu));
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33925000u);
            // The word at 0x0212183C is ORed with the word at 0x021286D0, and N and Z follow the
            // result.
            ctx.R1 = 34740284u; // Absolute address: 0212183c
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33925004u);
            ctx.R0 = 34768592u; // Absolute address: 021286d0
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0);
            uint r0_340 = ctx.R0 | ctx.R2;
            ctx.N = (int)r0_340 < 0;
            ctx.Z = r0_340 == 0;
            ctx.R0 = r0_340;
            Memory.Write32(ctx.R1, ctx.R0);
            // Releasing the 36 local bytes and popping 12 more leaves R13 where it was at entry.
            ctx.R13 = ctx.R13 + 36u;
            uint r13_backup_145 = ctx.R13;
            uint r2_314 = r13_backup_145;
            uint r4_76 = r2_314;
            ctx.R4 = Memory.Read32(r4_76);
            ctx.R5 = Memory.Read32(r4_76 + 4);
            uint r14_58 = Memory.Read32(r4_76 + 8);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r4_76, 3, false) /* ARM9 */;
            ctx.R13 = r2_314 + 12u;

            // A popped address equal to returnPoint is the normal return. Three addresses inside
            // this routine resume at their labels. Any other address in 0x205A6C6–0x205A78F throws
            // JumpError. Addresses outside that range go through IndirectJump and then TailJump
            // with the current LR and returnPoint.
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_58, (r14_58 & 1) != 0);
            if ((r14_58 & ~1u) != returnPoint)
            {
                switch (r14_58 & ~1u)
                {
                    case 0x205A6F0u: goto L_0205A6F0;
                    case 0x205A6FEu: goto L_0205A6FE;
                    case 0x205A700u: goto L_0205A700;
                }
                // The unsigned subtraction checks both bounds at once. An address below the range
                // wraps to a large value: for example, 0x205A6C4 - 0x205A6C6 = 0xFFFFFFFE, which
                // fails the test.
                if ((r14_58 & ~1u) - 0x205A6C6u < (0x205A790u - 0x205A6C6u)) throw Recomp.JumpError("FUN_0205A6C4", 0x205A77Au, r14_58);
                uint r14_59 = ctx.R14;
                Recomp.IndirectJump(ctx, r14_58);
                Recomp.TailJump(ctx, r14_59, returnPoint);
            }
            // Normal ARM->Thumb return: write target mode to CPSR T bit
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_58 & 1) << 5), 0xFF);
            return;
        }
    }
}
