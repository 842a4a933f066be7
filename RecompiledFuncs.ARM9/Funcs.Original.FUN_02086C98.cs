using System;
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs the routine at 0x02086C98 with R0 as the object and R1 as a new halfword value, and
        /// returns in R0 the OR of every FUN_02086C6C result. The new value goes into the halfword
        /// at R0+0x14. Two five-entry tables are built on the stack, one from the old value and one
        /// from the new value. Records sit at R0+0x14+20*k, and table entry i maps to record k =
        /// i+4.
        /// </summary>
        public static void FUN_02086C98(RecompContext ctx)
        {
            NoteEntry(0x02086C98);
            // The caller's return address without the Thumb bit. The final pop is compared against
            // it to tell a plain return from a jump elsewhere.
            uint returnAddress = ctx.R14 & ~1u;
            // A resumed call re-enters at the label just after the helper call that was unwinding.
            // The addresses must match the values passed to PushActiveCall and TryResumeAt below.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02086CA8))
                    goto labelL0;
                if (TakePendingResume(0x02086CBC))
                    goto labelL1;
                if (TakePendingResume(0x02086CC4))
                    goto labelL2;
                if (TakePendingResume(0x02086CD4))
                    goto labelL3;
                if (TakePendingResume(0x02086D00))
                    goto labelL4;
                if (TakePendingResume(0x02086D2E))
                    goto labelL5;
                if (TakePendingResume(0x02086D44))
                    goto labelL6;
                if (TakePendingResume(0x02086D50))
                    goto labelL7;
                if (TakePendingResume(0x02086D56))
                    goto labelL8;
                if (TakePendingResume(0x02086D68))
                    goto labelL9;
                if (TakePendingResume(0x02086D94))
                    goto labelL10;
                if (TakePendingResume(0x02086D9C))
                    goto labelL11;
                if (TakePendingResume(0x02086DA2))
                    goto labelL12;
                if (TakePendingResume(0x02086DA6))
                    goto labelL13;
                if (TakePendingResume(0x02086DC0))
                    goto labelL14;
                if (TakePendingResume(0x02086DD0))
                    goto labelL15;
                if (TakePendingResume(0x02086DE6))
                    goto labelL16;
                if (TakePendingResume(0x02086DF8))
                    goto labelL17;
                if (TakePendingResume(0x02086E0E))
                    goto labelL18;
                if (TakePendingResume(0x02086E2E))
                    goto labelL19;
                if (TakePendingResume(0x02086E3A))
                    goto labelL20;
                if (TakePendingResume(0x02086E44))
                    goto labelL21;
            }
            Scheduler.Cycles += FetchCycles(0x02086C80u, 4, true);

            Scheduler.Cycles += FetchCycles(0x02086CA0u, 4, true);

            NoteBlock(ctx, 0x02086C98);

            // Pending scheduler events run at the start of each block, so long loops here do not
            // delay them.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x02086C98);
            }

            // push     {r3, r4, r5, r6, r7, r14}
            uint sp_0 = ctx.R13;
            // The frame is 0x18 bytes of saved registers plus 0xA8 of locals, 0xC0 below the entry
            // SP.
            uint push_0 = sp_0 - 0x18;
            Write32(push_0, ctx.R3);
            Write32(push_0 + 0x4, ctx.R4);
            Write32(push_0 + 0x8, ctx.R5);
            Write32(push_0 + 0xC, ctx.R6);
            Write32(push_0 + 0x10, ctx.R7);
            Write32(push_0 + 0x14, ctx.R14);
            // Sequential stores cost less than separate ones, so the saving is subtracted from the
            // cycle count.
            Scheduler.Cycles -= SequentialSaving(push_0, 6, true);
            ctx.R13 = sp_0 - 0x18;

            // sub      r13, r13, #0xa8
            ctx.R13 = ctx.R13 - 168;

            // ldr      r3, =0x020ef9c3
            Scheduler.Cycles += ReadWordCycles(0x02086E54u);
            // Source address of the five-byte copy, loaded from the literal at 0x02086E54, whose
            // read cycles are charged here.
            ctx.R3 = 0x020EF9C3u;

            // mov      r6, r1
            ctx.R6 = ctx.R1;

            // mov      r4, r0
            ctx.R4 = ctx.R0;

            // mov      r5, #0x0
            ctx.R5 = 0u;

            // add      r2, r13, #0x28
            ctx.R2 = ctx.R13 + 40;

            // mov      r1, #0x5
            ctx.R1 = 0x5u;
        // Copies five bytes from 0x020EF9C3 to SP+0x28. R1 counts down from 5, and the loop exits
        // when subs reaches zero.
        labelL0: // loop_4
            Scheduler.Cycles += FetchCycles(0x02086CA0u, 6, true);

            NoteBlock(ctx, 0x02086CA8);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x02086CA8);
            }

            // ldrb     r0, [r3]
            ctx.R0 = Read8(ctx.R3);

            // add      r3, r3, #0x1
            ctx.R3 = ctx.R3 + 1;

            // strb     r0, [r2], #0x1
            Write8(ctx.R2, (byte)ctx.R0);
            ctx.R2 = ctx.R2 + 1;

            // subs     r1, r1, #0x1
            uint val_5 = ctx.R1;
            uint val_6 = 0x1;
            uint result_0 = val_5 - val_6;
            ctx.N = (int)result_0 < 0;
            ctx.Z = result_0 == 0;
            ctx.C = val_5 >= val_6;
            ctx.V = (int)((val_5 ^ val_6) & (val_5 ^ result_0)) < 0;
            ctx.R1 = result_0;

            // bne      0x02086ca8
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02086CA8u, true);
                goto labelL0;
            }

            // The first table is built from the stored value before R6 overwrites it at R4+0x14.
            // Swapping this with the strh below would make both tables come from the same value.
            Scheduler.Cycles += FetchCycles(0x02086CA0u, 4, true);

            // ldrh     r1, [r4, #0x14]
            ctx.R1 = Loads.Halfword(ctx.R4 + 20);

            // add      r0, r13, #0x74
            ctx.R0 = ctx.R13 + 116;

            // bl       FUN_0205b030
            Scheduler.Cycles += JumpCycles(0x0205B030u, true);

            // The return address has bit 0 set so that the callee returns in Thumb state.
            // PushActiveCall records the resume point for unwinding.
            ctx.R14 = 0x02086CBD;
            PushActiveCall(0x02086CBC);
            Funcs.FUN_0205B030(ctx);
            PopActiveCall();
            // While unwinding, control only continues if this call site is the resume target.
            // Otherwise it returns to the caller.
            if (IsUnwinding && !TryResumeAt(0x02086CBC))
                return;
        labelL1: // ret_23
            Scheduler.Cycles += FetchCycles(0x02086CA0u, 2, true);

            Scheduler.Cycles += FetchCycles(0x02086CC0u, 2, true);

            // add      r0, r13, #0x40
            ctx.R0 = ctx.R13 + 64;

            // add      r1, r6, #0x0
            uint val_9 = ctx.R6;
            // R1 = R6, so the second table at SP+0x40 is built from the new value. The flags
            // follow the Thumb add.
            uint val_10 = 0x0;
            uint result_1 = val_9 + val_10;
            ctx.N = (int)result_1 < 0;
            ctx.Z = result_1 == 0;
            ctx.C = result_1 < val_9;
            ctx.V = (int)((val_9 ^ result_1) & (val_10 ^ result_1)) < 0;
            ctx.R1 = result_1;

            // bl       FUN_0205b030
            Scheduler.Cycles += JumpCycles(0x0205B030u, true);

            ctx.R14 = 0x02086CC5;
            PushActiveCall(0x02086CC4);
            Funcs.FUN_0205B030(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02086CC4))
                return;
        labelL2: // ret_24
            Scheduler.Cycles += FetchCycles(0x02086CC0u, 8, true);

            // add      r0, r4, #0x0
            ctx.R0 = ctx.R4;

            // add      r0, r0, #0x14
            uint val_11 = ctx.R0;
            uint val_12 = 0x14;
            uint result_2 = val_11 + val_12;
            ctx.C = result_2 < val_11;
            ctx.V = (int)((val_11 ^ result_2) & (val_12 ^ result_2)) < 0;
            ctx.R0 = result_2;

            // mov      r1, #0x1
            ctx.R1 = 1u;

            // mov      r2, #0x0
            ctx.R2 = 0;

            // strh     r6, [r4, #0x14]
            Write16(ctx.R4 + 0x14, (ushort)ctx.R6);

            // mov      r7, #0x0
            uint val_13 = 0;
            ctx.N = (int)val_13 < 0;
            ctx.Z = val_13 == 0;
            ctx.R7 = val_13;

            // bl       FUN_020772e4
            Scheduler.Cycles += JumpCycles(0x020772E4u, true);

            // The halfword at R4+0x14 now holds R6. FUN_020772E4 gets (R4+0x14, 1, 0).
            ctx.R14 = 0x02086CD5;
            PushActiveCall(0x02086CD4);
            Funcs.FUN_020772E4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02086CD4))
                return;
        // Outer loop over new-table entries, R7 = 0..4, with 6-byte entries. SP+0x18 keeps R7+4
        // and SP+0x0C keeps the address of the new entry.
        labelL3: // ret_25
            Scheduler.Cycles += FetchCycles(0x02086CC0u, 6, true);

            Scheduler.Cycles += FetchCycles(0x02086CE0u, 4, true);

            NoteBlock(ctx, 0x02086CD4);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x02086CD4);
            }

            // add      r0, r7, #0x4
            ctx.R0 = ctx.R7 + 4;

            // str      r0, [r13, #0x18]
            Write32(ctx.R13 + 0x18, ctx.R0);

            // mov      r0, #0x6
            ctx.R0 = 0x6u;

            // mul      r0, r7, r0
            uint temp_0 = ctx.R7 * ctx.R0;
            ctx.R0 = temp_0;

            // add      r1, r13, #0x40
            ctx.R1 = ctx.R13 + 64;

            // add      r1, r1, r0
            ctx.R1 = ctx.R1 + ctx.R0;

            // str      r1, [r13, #0xc]
            Write32(ctx.R13 + 0xC, ctx.R1);

            // ldrh     r1, [r1, #0x6]
            ctx.R1 = Loads.Halfword(ctx.R1 + 6);

            // cmp      r1, #0x0
            uint val_16 = ctx.R1;
            // A zero +6 field means this new entry is skipped, with no inner pass.
            ctx.Z = val_16 == 0;

            // beq      0x02086d56
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02086D56u, true);

                goto labelL8;
            }

            Scheduler.Cycles += FetchCycles(0x02086CE0u, 12, true);

            // add      r1, r13, #0x74
            ctx.R1 = ctx.R13 + 116;

            // add      r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;

            // str      r0, [r13, #0x10]
            Write32(ctx.R13 + 0x10, ctx.R0);

            // add      r0, r4, #0x0
            ctx.R0 = ctx.R4;

            // str      r0, [r13, #0x1c]
            Write32(ctx.R13 + 0x1C, ctx.R0);

            // add      r0, r0, #0x14
            ctx.R0 = ctx.R0 + 20;

            // str      r0, [r13, #0x1c]
            Write32(ctx.R13 + 0x1C, ctx.R0);

            // ldr      r0, [r13, #0x18]
            ctx.R0 = Loads.Word(ctx.R13 + 24);

            // mov      r1, #0x14
            ctx.R1 = 0x14;

            // mul      r1, r0, r1
            uint val_22 = ctx.R0;
            // SP+0x20 holds (R7+4)*20. For R7=2 that is 120, so the record is at R4+0x14+120.
            uint val_23 = ctx.R1;
            uint result_7 = val_22 * val_23;
            ctx.R1 = result_7;

            // mov      r6, #0x0
            ctx.R6 = 0;

            // str      r1, [r13, #0x20]
            Write32(ctx.R13 + 0x20, ctx.R1);
        // Inner loop over old-table entries, R6 = 0..4. It looks for an old entry whose +4 and +8
        // fields match new entry R7.
        labelL4: // loop_7
            Scheduler.Cycles += FetchCycles(0x02086D00u, 10, true);

            NoteBlock(ctx, 0x02086D00);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x02086D00);
            }

            // mov      r0, #0x6
            ctx.R0 = 0x6u;

            // mov      r1, r6
            ctx.R1 = ctx.R6;

            // mul      r1, r0, r1
            uint val_24 = ctx.R0;
            uint val_25 = ctx.R1;
            uint result_8 = val_24 * val_25;
            ctx.R1 = result_8;

            // add      r0, r13, #0x74
            ctx.R0 = ctx.R13 + 116;

            // add      r2, r0, r1
            ctx.R2 = ctx.R0 + ctx.R1;

            // ldr      r0, [r13, #0xc]
            ctx.R0 = Loads.Word(ctx.R13 + 12);

            // ldrh     r1, [r0, #0x4]
            ctx.R1 = Loads.Halfword(ctx.R0 + 4);

            // ldrh     r0, [r2, #0x4]
            ctx.R0 = Loads.Halfword(ctx.R2 + 4);

            // cmp      r1, r0
            uint result_10 = ctx.R1 - ctx.R0;
            ctx.Z = result_10 == 0;

            // bne      0x02086d50
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02086D50u, true);

                goto labelL7;
            }

            Scheduler.Cycles += FetchCycles(0x02086D00u, 5, true);

            // ldr      r0, [r13, #0xc]
            ctx.R0 = Loads.Word(ctx.R13 + 12);

            // ldrh     r1, [r2, #0x8]
            ctx.R1 = Loads.Halfword(ctx.R2 + 8);

            // ldrh     r0, [r0, #0x8]
            ctx.R0 = Loads.Halfword(ctx.R0 + 8);

            // cmp      r0, r1
            uint result_13 = ctx.R0 - ctx.R1;
            ctx.Z = result_13 == 0;

            // bne      0x02086d50
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02086D50u, true);

                goto labelL7;
            }

            Scheduler.Cycles += FetchCycles(0x02086D00u, 1, true);

            Scheduler.Cycles += FetchCycles(0x02086D20u, 1, true);

            // cmp      r7, r6
            uint result_14 = ctx.R7 - ctx.R6;
            // A match at the same index is ignored. Only an entry that moved to another index is
            // handled.
            ctx.Z = result_14 == 0;

            // beq      0x02086d50
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02086D50u, true);

                goto labelL7;
            }

            Scheduler.Cycles += FetchCycles(0x02086D20u, 6, true);

            // ldr      r2, [r13, #0x10]
            ctx.R2 = Loads.Word(ctx.R13 + 16);

            // ldr      r1, [r13, #0x18]
            ctx.R1 = Loads.Word(ctx.R13 + 24);

            // ldrh     r2, [r2, #0x6]
            ctx.R2 = Loads.Halfword(ctx.R2 + 6);

            // add      r0, r4, #0x0
            uint val_42 = ctx.R4;
            // The call gets (R4, R7+4, the +6 field of the old entry at index R7), and its result
            // is ORed into R5.
            uint val_43 = 0x0;
            uint result_17 = val_42 + val_43;
            ctx.N = (int)result_17 < 0;
            ctx.Z = result_17 == 0;
            ctx.C = result_17 < val_42;
            ctx.V = (int)((val_42 ^ result_17) & (val_43 ^ result_17)) < 0;
            ctx.R0 = result_17;

            // bl       0x02086c6c
            Scheduler.Cycles += JumpCycles(0x02086C6Cu, true);

            ctx.R14 = 0x02086D2F;
            PushActiveCall(0x02086D2E);
            Funcs.FUN_02086C6C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02086D2E))
                return;
        labelL5: // ret_26
            Scheduler.Cycles += FetchCycles(0x02086D20u, 9, true);

            Scheduler.Cycles += FetchCycles(0x02086D40u, 2, true);

            // orr      r5, r5, r0
            ctx.R5 = ctx.R5 | ctx.R0;

            // ldr      r1, [r13, #0x1c]
            ctx.R1 = Loads.Word(ctx.R13 + 28);

            // ldr      r0, [r13, #0x20]
            ctx.R0 = Loads.Word(ctx.R13 + 32);

            // mov      r2, #0x14
            ctx.R2 = 0x14;

            // add      r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;

            // add      r1, r6, #0x4
            ctx.R1 = ctx.R6 + 4;

            // mul      r2, r1, r2
            uint val_46 = ctx.R1;
            uint val_47 = ctx.R2;
            uint result_19 = val_46 * val_47;
            ctx.R2 = result_19;

            // ldr      r1, [r13, #0x1c]
            ctx.R1 = Loads.Word(ctx.R13 + 28);

            // add      r1, r1, r2
            uint val_48 = ctx.R1;
            // FUN_0203DC3C gets the destination record R4+0x14+(R7+4)*20 and the source record
            // R4+0x14+(R6+4)*20. For R7=0 and R6=1 these are R4+0x64 and R4+0x78.
            uint val_49 = ctx.R2;
            uint result_20 = val_48 + val_49;
            ctx.N = (int)result_20 < 0;
            ctx.Z = result_20 == 0;
            ctx.C = result_20 < val_48;
            ctx.V = (int)((val_48 ^ result_20) & (val_49 ^ result_20)) < 0;
            ctx.R1 = result_20;

            // bl       0x0203dc3c
            Scheduler.Cycles += JumpCycles(0x0203DC3Cu, true);

            ctx.R14 = 0x02086D45;
            PushActiveCall(0x02086D44);
            Funcs.FUN_0203DC3C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02086D44))
                return;
        labelL6: // ret_27
            Scheduler.Cycles += FetchCycles(0x02086D40u, 6, true);

            // mov      r0, #0x14
            ctx.R0 = 0x14;

            // mul      r0, r6, r0
            uint result_21 = ctx.R6 * ctx.R0;
            // This clears the first halfword of the source record just passed in: R4+100+20*R6,
            // which is R4+0x78 for R6=1.
            ctx.R0 = result_21;

            // add      r1, r4, r0
            ctx.R1 = ctx.R4 + ctx.R0;

            // add      r1, r1, #0x64
            ctx.R1 = ctx.R1 + 100;

            // mov      r0, #0x0
            ctx.R0 = 0;

            // strh     r0, [r1]
            Write16(ctx.R1, (ushort)ctx.R0);
        // The loop has no early exit, so every one of the five old entries is checked even after a
        // match.
        labelL7: // ret_28
            Scheduler.Cycles += FetchCycles(0x02086D40u, 3, true);

            // add      r6, r6, #0x1
            ctx.R6 = ctx.R6 + 1;

            // cmp      r6, #0x5
            uint val_56 = ctx.R6;
            uint val_57 = 0x5;
            uint result_24 = val_56 - val_57;
            // blt is a signed compare (N != V). Only N and V are computed because nothing else is
            // read before the next flag update.
            ctx.N = (int)result_24 < 0;
            ctx.V = (int)((val_56 ^ val_57) & (val_56 ^ result_24)) < 0;

            // blt      0x02086d00
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02086D00u, true);

                goto labelL4;
            }
        labelL8: // ret_29
            Scheduler.Cycles += FetchCycles(0x02086D40u, 3, true);

            // add      r7, r7, #0x1
            ctx.R7 = ctx.R7 + 1;

            // cmp      r7, #0x5
            uint val_58 = ctx.R7;
            uint val_59 = 0x5;
            uint result_25 = val_58 - val_59;
            ctx.N = (int)result_25 < 0;
            ctx.V = (int)((val_58 ^ val_59) & (val_58 ^ result_25)) < 0;

            // blt      0x02086cd4
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02086CD4u, true);

                goto labelL3;
            }

            Scheduler.Cycles += FetchCycles(0x02086D40u, 2, true);

            // SP+0x14 starts the second loop at 0, and SP+0x24 holds R4+0x14, the base address of
            // the records.
            Scheduler.Cycles += FetchCycles(0x02086D60u, 4, true);

            // mov      r0, #0x0
            ctx.R0 = 0;

            // str      r0, [r13, #0x14]
            Write32(ctx.R13 + 0x14, ctx.R0);

            // add      r0, r4, #0x0
            ctx.R0 = ctx.R4;

            // str      r0, [r13, #0x24]
            Write32(ctx.R13 + 0x24, ctx.R0);

            // add      r0, r0, #0x14
            ctx.R0 = ctx.R0 + 20;

            // str      r0, [r13, #0x24]
            Write32(ctx.R13 + 0x24, ctx.R0);
        // Second loop, with index i kept at SP+0x14. R7 = i+4 is the record number, R3 = 6*i is
        // the table offset, and R6 points at new entry i.
        labelL9: // ret_30
            Scheduler.Cycles += FetchCycles(0x02086D60u, 11, true);

            NoteBlock(ctx, 0x02086D68);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x02086D68);
            }

            // ldr      r0, [r13, #0x14]
            ctx.R0 = Loads.Word(ctx.R13 + 20);

            // add      r1, r0, #0x0
            ctx.R1 = ctx.R0;

            // add      r7, r0, #0x4
            ctx.R7 = ctx.R0 + 4;

            // mov      r0, #0x6
            ctx.R0 = 0x6u;

            // add      r3, r1, #0x0
            ctx.R3 = ctx.R1;

            // mul      r3, r0, r3
            uint val_62 = ctx.R0;
            uint val_63 = ctx.R3;
            uint result_27 = val_62 * val_63;
            ctx.R3 = result_27;

            // add      r0, r13, #0x40
            ctx.R0 = ctx.R13 + 64;

            // add      r6, r0, r3
            ctx.R6 = ctx.R0 + ctx.R3;

            // ldrh     r2, [r6, #0x6]
            ctx.R2 = Loads.Halfword(ctx.R6 + 6);

            // cmp      r2, #0x4
            uint val_68 = ctx.R2;
            // bhi is an unsigned compare, so any +6 value above 4 skips the jump table and ends
            // this iteration.
            uint val_69 = 0x4;
            uint result_30 = val_68 - val_69;
            ctx.Z = result_30 == 0;
            ctx.C = val_68 >= val_69;

            // bhi      0x02086e44
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02086E44u, true);

                goto labelL21;
            }

            Scheduler.Cycles += FetchCycles(0x02086D60u, 1, true);

            // Jump table. The halfword is read at 0x02086D8A+2*R2 and sign-extended, then added to
            // 0x02086D8C. For R2=3 it reads 0x02086D90. The bhi check above keeps R2 within 0..4,
            // so only five entries are ever read.
            Scheduler.Cycles += FetchCycles(0x02086D80u, 5, true);

            // add      r0, r2, r2
            ctx.R0 = ctx.R2 + ctx.R2;

            // add      r0, pc
            ctx.R0 = ctx.R0 + 0x02086D84u;

            // ldrh     r0, [r0, #0x6]
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);

            // lsl      r0, r0, #0x10
            ctx.R0 = ctx.R0 << 16;

            // asr      r0, r0, #0x10
            ctx.R0 = (uint)((int)ctx.R0 >> 16);

            // add      pc, r0
            uint temp_3 = 0x02086D8Cu + ctx.R0;

            Scheduler.Cycles += JumpCycles(temp_3, true);

            // The Thumb bit is cleared before comparing with the only label addresses the table
            // can reach.
            uint switch_pc_55 = temp_3 & ~1u;

            if (switch_pc_55 <= 0x02086DA6u)
            {
                switch (switch_pc_55)
                {
                    case 0x02086D94u: goto labelL10;
                    case 0x02086DA6u: goto labelL13;
                }
            }
            else
            {
                switch (switch_pc_55)
                {
                    case 0x02086DD0u: goto labelL15;
                    case 0x02086E0Eu: goto labelL18;
                }
            }

            // Raised when the table gives a target that is not one of the four labels.
            throw SwitchError("FUN_02086C98", 0x02086D88u, temp_3);
        labelL10: // ret_31
            Scheduler.Cycles += FetchCycles(0x02086D80u, 4, true);

            // add      r2, r13, #0x74
            ctx.R2 = ctx.R13 + 116;

            // add      r0, r4, #0x0
            ctx.R0 = ctx.R4;

            // add      r1, r7, #0x0
            ctx.R1 = ctx.R7;

            // add      r2, r2, r3
            uint val_70 = ctx.R2;
            uint val_71 = ctx.R3;
            uint result_31 = val_70 + val_71;
            ctx.N = (int)result_31 < 0;
            ctx.Z = result_31 == 0;
            ctx.C = result_31 < val_70;
            ctx.V = (int)((val_70 ^ result_31) & (val_71 ^ result_31)) < 0;
            ctx.R2 = result_31;
        // Shared tail. labelL10 and labelL17 both arrive with R2 pointing at an old-table entry,
        // and its +6 halfword becomes the third argument.
        labelL11: // ret_32
            Scheduler.Cycles += FetchCycles(0x02086D80u, 2, true);

            Scheduler.Cycles += FetchCycles(0x02086DA0u, 1, true);

            NoteBlock(ctx, 0x02086D9C);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x02086D9C);
            }

            // ldrh     r2, [r2, #0x6]
            ctx.R2 = Loads.Halfword(ctx.R2 + 6);

            // bl       0x02086c6c
            Scheduler.Cycles += JumpCycles(0x02086C6Cu, true);

            ctx.R14 = 0x02086DA3;
            PushActiveCall(0x02086DA2);
            Funcs.FUN_02086C6C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02086DA2))
                return;
        labelL12: // ret_33
            Scheduler.Cycles += FetchCycles(0x02086DA0u, 2, true);

            // orr      r5, r5, r0
            ctx.R5 = ctx.R5 | ctx.R0;

            // b        0x02086e44
            Scheduler.Cycles += JumpCycles(0x02086E44u, true);

            goto labelL21;
        // A +8 field of zero or 0x4AD falls through to the +4/+6 comparison instead of being
        // written to the record.
        labelL13: // ret_34
            Scheduler.Cycles += FetchCycles(0x02086DA0u, 3, true);

            // ldrh     r1, [r6, #0x8]
            ctx.R1 = Loads.Halfword(ctx.R6 + 8);

            // cmp      r1, #0x0
            uint val_76 = ctx.R1;
            ctx.Z = val_76 == 0;

            // beq      0x02086dd0
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02086DD0u, true);

                goto labelL15;
            }

            Scheduler.Cycles += FetchCycles(0x02086DA0u, 3, true);

            // ldr      r0, =0x4ad
            Scheduler.Cycles += ReadWordCycles(0x02086E58u);
            ctx.R0 = 0x4ADu;

            // cmp      r1, r0
            uint result_34 = ctx.R1 - ctx.R0;
            ctx.Z = result_34 == 0;

            // beq      0x02086dd0
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02086DD0u, true);

                goto labelL15;
            }

            Scheduler.Cycles += FetchCycles(0x02086DA0u, 7, true);

            // add      r2, r13, #0x74
            ctx.R2 = ctx.R13 + 116;

            // add      r2, r2, r3
            ctx.R2 = ctx.R2 + ctx.R3;

            // ldrh     r2, [r2, #0x6]
            ctx.R2 = Loads.Halfword(ctx.R2 + 6);

            // add      r0, r4, #0x0
            ctx.R0 = ctx.R4;

            // add      r1, r7, #0x0
            uint val_86 = ctx.R7;
            uint val_87 = 0x0;
            uint result_38 = val_86 + val_87;
            ctx.N = (int)result_38 < 0;
            ctx.Z = result_38 == 0;
            ctx.C = result_38 < val_86;
            ctx.V = (int)((val_86 ^ result_38) & (val_87 ^ result_38)) < 0;
            ctx.R1 = result_38;

            // bl       0x02086c6c
            Scheduler.Cycles += JumpCycles(0x02086C6Cu, true);

            ctx.R14 = 0x02086DC1;
            PushActiveCall(0x02086DC0);
            Funcs.FUN_02086C6C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02086DC0))
                return;
        // The +8 field is written into the record's first halfword. Then labelL20 calls
        // FUN_020772E4 on the record at R4+0x14+20*R7.
        labelL14: // ret_35
            Scheduler.Cycles += FetchCycles(0x02086DC0u, 8, true);

            // orr      r5, r5, r0
            ctx.R5 = ctx.R5 | ctx.R0;

            // mov      r0, #0x14
            ctx.R0 = 0x14;

            // mul      r0, r7, r0
            uint result_39 = ctx.R7 * ctx.R0;
            ctx.R0 = result_39;

            // ldrh     r2, [r6, #0x8]
            ctx.R2 = Loads.Halfword(ctx.R6 + 8);

            // add      r1, r4, r0
            ctx.R1 = ctx.R4 + ctx.R0;

            // strh     r2, [r1, #0x14]
            Write16(ctx.R1 + 0x14, (ushort)ctx.R2);

            // ldr      r1, [r13, #0x24]
            ctx.R1 = Loads.Word(ctx.R13 + 36);

            // b        0x02086e3a
            Scheduler.Cycles += JumpCycles(0x02086E3Au, true);

            goto labelL20;
        // R2 still holds new entry +6 from labelL9, because neither the jump table nor labelL13
        // changes it. Equal +4 and +6 fields in the old and new entries mean the slot is unchanged
        // and is skipped.
        labelL15: // ret_36
            Scheduler.Cycles += FetchCycles(0x02086DC0u, 7, true);

            // add      r0, r13, #0x74
            ctx.R0 = ctx.R13 + 116;

            // add      r0, r0, r3
            ctx.R0 = ctx.R0 + ctx.R3;

            // str      r0, [r13, #0x8]
            Write32(ctx.R13 + 0x8, ctx.R0);

            // ldrh     r1, [r0, #0x4]
            ctx.R1 = Loads.Halfword(ctx.R0 + 4);

            // ldrh     r0, [r6, #0x4]
            ctx.R0 = Loads.Halfword(ctx.R6 + 4);

            // cmp      r1, r0
            uint result_42 = ctx.R1 - ctx.R0;
            ctx.Z = result_42 == 0;

            // bne      0x02086de6
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02086DE6u, true);

                goto labelL16;
            }

            Scheduler.Cycles += FetchCycles(0x02086DC0u, 1, true);

            Scheduler.Cycles += FetchCycles(0x02086DE0u, 3, true);

            // ldr      r0, [r13, #0x8]
            ctx.R0 = Loads.Word(ctx.R13 + 8);

            // ldrh     r0, [r0, #0x6]
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);

            // cmp      r0, r2
            uint result_43 = ctx.R0 - ctx.R2;
            ctx.Z = result_43 == 0;

            // beq      0x02086e44
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02086E44u, true);

                goto labelL21;
            }
        // A record whose first halfword is zero is left alone.
        labelL16: // ret_37
            Scheduler.Cycles += FetchCycles(0x02086DE0u, 6, true);

            // mov      r0, #0x14
            ctx.R0 = 0x14;

            // mul      r0, r7, r0
            uint result_44 = ctx.R7 * ctx.R0;
            ctx.R0 = result_44;

            // add      r0, r4, r0
            ctx.R0 = ctx.R4 + ctx.R0;

            // ldrh     r1, [r0, #0x14]
            ctx.R1 = Loads.Halfword(ctx.R0 + 20);

            // cmp      r1, #0x0
            uint val_94 = ctx.R1;
            uint val_95 = 0x0;
            uint result_45 = val_94 - val_95;
            ctx.N = (int)result_45 < 0;
            ctx.Z = result_45 == 0;
            ctx.C = val_94 >= val_95;
            ctx.V = (int)((val_94 ^ val_95) & (val_94 ^ result_45)) < 0;

            // beq      0x02086e44
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02086E44u, true);

                goto labelL21;
            }

            Scheduler.Cycles += FetchCycles(0x02086DE0u, 3, true);

            // add      r0, r13, #0x30
            ctx.R0 = ctx.R13 + 48;

            // bl       0x0203c8c0
            Scheduler.Cycles += JumpCycles(0x0203C8C0u, true);

            ctx.R14 = 0x02086DF9;
            PushActiveCall(0x02086DF8);
            Funcs.FUN_0203C8C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02086DF8))
                return;
        labelL17: // ret_38
            Scheduler.Cycles += FetchCycles(0x02086DE0u, 4, true);

            Scheduler.Cycles += FetchCycles(0x02086E00u, 3, true);

            // ldrh     r1, [r6, #0x6]
            ctx.R1 = Loads.Halfword(ctx.R6 + 6);

            // add      r0, r13, #0x28
            ctx.R0 = ctx.R13 + 40;

            // ldrb     r1, [r0, r1]
            ctx.R1 = Read8(ctx.R0 + ctx.R1);

            // add      r0, r13, #0x28
            ctx.R0 = ctx.R13 + 40;

            // ldrb     r0, [r0, #0xa]
            ctx.R0 = Read8(ctx.R0 + 10);

            // cmp      r1, r0
            uint result_37 = ctx.R1 - ctx.R0;
            // The index R1 is new entry +6, which the bhi check limits to 0..4, so the read stays
            // inside the five copied bytes at SP+0x28. SP+0x32 is byte 2 of the area filled by
            // FUN_0203C8C0 at SP+0x30.
            ctx.Z = result_37 == 0;

            // beq      0x02086e44
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02086E44u, true);

                goto labelL21;
            }

            Scheduler.Cycles += FetchCycles(0x02086E00u, 4, true);

            // add      r0, r4, #0x0
            ctx.R0 = ctx.R4;

            // add      r1, r7, #0x0
            uint val_96 = ctx.R7;
            uint val_97 = 0x0;
            uint result_46 = val_96 + val_97;
            ctx.N = (int)result_46 < 0;
            ctx.Z = result_46 == 0;
            ctx.C = result_46 < val_96;
            ctx.V = (int)((val_96 ^ result_46) & (val_97 ^ result_46)) < 0;
            ctx.R1 = result_46;

            // ldr      r2, [r13, #0x8]
            ctx.R2 = Loads.Word(ctx.R13 + 8);

            // b        0x02086d9c
            Scheduler.Cycles += JumpCycles(0x02086D9Cu, true);

            goto labelL11;
        // Nothing happens if the record already holds the new +8 field. Otherwise FUN_02086C6C
        // runs first, then the field is stored and FUN_020772E4 is called on the record.
        labelL18: // ret_39
            Scheduler.Cycles += FetchCycles(0x02086E00u, 9, true);

            // mov      r0, #0x14
            ctx.R0 = 0x14;

            // mul      r0, r7, r0
            uint result_47 = ctx.R7 * ctx.R0;
            ctx.R0 = result_47;

            // str      r0, [r13, #0x0]
            Write32(ctx.R13, ctx.R0);

            // add      r0, r4, r0
            ctx.R0 = ctx.R4 + ctx.R0;

            // str      r0, [r13, #0x4]
            Write32(ctx.R13 + 0x4, ctx.R0);

            // ldrh     r1, [r0, #0x14]
            ctx.R1 = Loads.Halfword(ctx.R0 + 20);

            // ldrh     r0, [r6, #0x8]
            ctx.R0 = Loads.Halfword(ctx.R6 + 8);

            // cmp      r1, r0
            uint result_48 = ctx.R1 - ctx.R0;
            ctx.Z = result_48 == 0;

            // beq      0x02086e44
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02086E44u, true);

                goto labelL21;
            }

            Scheduler.Cycles += FetchCycles(0x02086E20u, 7, true);

            // add      r2, r13, #0x74
            ctx.R2 = ctx.R13 + 116;

            // add      r2, r2, r3
            ctx.R2 = ctx.R2 + ctx.R3;

            // ldrh     r2, [r2, #0x6]
            ctx.R2 = Loads.Halfword(ctx.R2 + 6);

            // add      r0, r4, #0x0
            ctx.R0 = ctx.R4;

            // add      r1, r7, #0x0
            uint val_98 = ctx.R7;
            uint val_99 = 0x0;
            uint result_49 = val_98 + val_99;
            ctx.N = (int)result_49 < 0;
            ctx.Z = result_49 == 0;
            ctx.C = result_49 < val_98;
            ctx.V = (int)((val_98 ^ result_49) & (val_99 ^ result_49)) < 0;
            ctx.R1 = result_49;

            // bl       0x02086c6c
            Scheduler.Cycles += JumpCycles(0x02086C6Cu, true);

            ctx.R14 = 0x02086E2F;
            PushActiveCall(0x02086E2E);
            Funcs.FUN_02086C6C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02086E2E))
                return;
        labelL19: // ret_40
            Scheduler.Cycles += FetchCycles(0x02086E20u, 6, true);

            // orr      r5, r5, r0
            ctx.R5 = ctx.R5 | ctx.R0;

            // ldrh     r1, [r6, #0x8]
            ctx.R1 = Loads.Halfword(ctx.R6 + 8);

            // ldr      r0, [r13, #0x4]
            ctx.R0 = Loads.Word(ctx.R13 + 4);

            // strh     r1, [r0, #0x14]
            Write16(ctx.R0 + 0x14, (ushort)ctx.R1);

            // ldr      r1, [r13, #0x24]
            ctx.R1 = Loads.Word(ctx.R13 + 36);

            // ldr      r0, [r13, #0x0]
            ctx.R0 = Loads.Word(ctx.R13);
        // R1+R0 is R4+0x14+20*R7. For i=0, R7=4, which gives R4+0x64. FUN_020772E4 gets (record,
        // 0, 0).
        labelL20: // ret_41
            Scheduler.Cycles += FetchCycles(0x02086E20u, 3, true);

            Scheduler.Cycles += FetchCycles(0x02086E40u, 2, true);

            // add      r0, r1, r0
            uint val_100 = ctx.R1;
            uint val_101 = ctx.R0;
            uint result_50 = val_100 + val_101;
            ctx.C = result_50 < val_100;
            ctx.V = (int)((val_100 ^ result_50) & (val_101 ^ result_50)) < 0;
            ctx.R0 = result_50;

            // mov      r1, #0x0
            ctx.R1 = 0;

            // mov      r2, #0x0
            uint val_102 = 0;
            ctx.N = (int)val_102 < 0;
            ctx.Z = val_102 == 0;
            ctx.R2 = val_102;

            // bl       0x020772e4
            Scheduler.Cycles += JumpCycles(0x020772E4u, true);

            ctx.R14 = 0x02086E45;
            PushActiveCall(0x02086E44);
            Funcs.FUN_020772E4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02086E44))
                return;
        // Every path for index i ends here, and the loop runs while i < 5.
        labelL21: // ret_42
            Scheduler.Cycles += FetchCycles(0x02086E40u, 5, true);

            // ldr      r0, [r13, #0x14]
            ctx.R0 = Loads.Word(ctx.R13 + 20);

            // add      r0, r0, #0x1
            ctx.R0 = ctx.R0 + 1;

            // str      r0, [r13, #0x14]
            Write32(ctx.R13 + 0x14, ctx.R0);

            // cmp      r0, #0x5
            uint val_103 = ctx.R0;
            uint val_104 = 0x5;
            uint result_51 = val_103 - val_104;
            ctx.N = (int)result_51 < 0;
            ctx.V = (int)((val_103 ^ val_104) & (val_103 ^ result_51)) < 0;

            // blt      0x02086d68
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02086D68u, true);

                goto labelL9;
            }

            Scheduler.Cycles += 1;

            Scheduler.Cycles += FetchCycles(0x02086E40u, 3, true);

            // add      r0, r5, #0x0
            uint val_105 = ctx.R5;
            // The OR of all FUN_02086C6C results is the return value. It stays zero if no slot
            // changed.
            uint val_106 = 0x0;
            uint result_52 = val_105 + val_106;
            ctx.N = (int)result_52 < 0;
            ctx.Z = result_52 == 0;
            ctx.C = result_52 < val_105;
            ctx.V = (int)((val_105 ^ result_52) & (val_106 ^ result_52)) < 0;
            ctx.R0 = result_52;

            // add      r13, r13, #0xa8
            ctx.R13 = ctx.R13 + 168;

            // pop      {r3, r4, r5, r6, r7, r15}
            uint sp_1 = ctx.R13;
            ctx.R3 = Read32(sp_1);
            ctx.R4 = Read32(sp_1 + 0x4);
            ctx.R5 = Read32(sp_1 + 0x8);
            ctx.R6 = Read32(sp_1 + 0xC);
            ctx.R7 = Read32(sp_1 + 0x10);
            uint pop_1 = Read32(sp_1 + 0x14);
            Scheduler.Cycles -= SequentialSaving(sp_1, 6, false);
            ctx.R13 = sp_1 + 0x18;
            Scheduler.Cycles += JumpCycles(pop_1, (pop_1 & 1) != 0);

            // A normal return goes to labelRet. Any other target is handled below.
            if ((pop_1 & 0xFFFFFFFE) == returnAddress)
                goto labelRet;

            // The popped address can be a label inside this routine, and then it continues there.
            switch (pop_1 & 0xFFFFFFFE)
            {
                case 0x02086CA8 /* loop_4 */: goto labelL0;
                case 0x02086CD4 /* ret_25 */: goto labelL3;
                case 0x02086D00 /* loop_7 */: goto labelL4;
                case 0x02086D50 /* ret_28 */: goto labelL7;
                case 0x02086D56 /* ret_29 */: goto labelL8;
                case 0x02086D68 /* ret_30 */: goto labelL9;
                case 0x02086D94 /* ret_31 */: goto labelL10;
                case 0x02086D9C /* ret_32 */: goto labelL11;
                case 0x02086DA6 /* ret_34 */: goto labelL13;
                case 0x02086DD0 /* ret_36 */: goto labelL15;
                case 0x02086DE6 /* ret_37 */: goto labelL16;
                case 0x02086E0E /* ret_39 */: goto labelL18;
                case 0x02086E3A /* ret_41 */: goto labelL20;
                case 0x02086E44 /* ret_42 */: goto labelL21;
            }

            // The return target does not match the caller or any label here. If it still lies
            // inside this routine (0x02086C9A up to 0x02086E5B, 450 bytes), it cannot be entered
            // mid-block, so it is reported instead of being followed.
            if ((pop_1 & 0xFFFFFFFE) - 0x02086C9Au < 450u)
                throw JumpError("FUN_02086C98", 0x02086E52u, pop_1);

            // The jump target is outside this routine. TailJump then continues toward the original
            // caller.
            uint after_pop_r14 = ctx.R14;
            IndirectJump(ctx, pop_1);
            TailJump(ctx, after_pop_r14, returnAddress);
        // CPSR bit 5 (Thumb) is set from bit 0 of the return address, matching the state the return
        // address asks for.
        labelRet:
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | (uint)((pop_1 & 1) << 5), 0xFF);
        }
    }
}
