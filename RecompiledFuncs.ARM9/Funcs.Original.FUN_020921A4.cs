/*
 * Runs one guest routine against the register context: it takes an index in R0, checks a byte
 * selected by that index, copies a 598-byte record chosen by the index into its stack frame, and
 * then tries a chain of helper calls until one returns something other than 0xFFFFFFFF, which it
 * leaves in R0. Registers travel through ctx, guest memory through Memory, and elapsed time
 * through Scheduler.Cycles, with pending events serviced at block starts. Each helper call is
 * wrapped in PushActiveCall/PopActiveCall and may unwind this frame. A later entry with a pending
 * resume jumps straight to the matching label instead of rerunning the prologue.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
// Function FUN_020921A4 @ 0x020921A4
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Expects the index in ctx.R0 and a return address in ctx.R14. It leaves the result in
        /// ctx.R0, restores R4–R7 and SP, and sets the Thumb bit from the popped return address.
        /// </summary>
        public static void FUN_020921A4(RecompContext ctx) {
            {
                Recomp.NoteEntry(34152868);
                // Return address with bit 0 cleared. The epilogue compares the popped address
                // against it, so an unchanged return becomes a plain C# return instead of a
                // dispatched jump.
                uint varreturnreglr = ctx.R14 & 0xFFFFFFFE;
                // Each resume key is the guest address of a label below. With a pending resume,
                // control enters mid-body with registers already in ctx and skips the prologue and
                // stack setup.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34152890)) goto label_0;
                    if (Recomp.TakePendingResume(34152922)) goto label_1;
                    if (Recomp.TakePendingResume(34152940)) goto label_2;
                    if (Recomp.TakePendingResume(34152970)) goto label_3;
                    if (Recomp.TakePendingResume(34152990)) goto label_4;
                    if (Recomp.TakePendingResume(34153012)) goto label_5;
                    if (Recomp.TakePendingResume(34153074)) goto label_6;
                    if (Recomp.TakePendingResume(34153092)) goto label_7;
                    if (Recomp.TakePendingResume(34153104)) goto label_8;
                    if (Recomp.TakePendingResume(34153120)) goto label_9;
                    if (Recomp.TakePendingResume(34153136)) goto label_10;
                    if (Recomp.TakePendingResume(34153146)) goto label_11;
                    if (Recomp.TakePendingResume(34153156)) goto label_12;
                    if (Recomp.TakePendingResume(34153168)) goto label_13;
                    if (Recomp.TakePendingResume(34153186)) goto label_14;
                    if (Recomp.TakePendingResume(34153194)) goto label_15;
                    if (Recomp.TakePendingResume(34153196)) goto label_16;
                    if (Recomp.TakePendingResume(34153198)) goto label_17;
                }
                // Block cost is charged before the work, and events are handled once Cycles
                // reaches NextEvent. The same header repeats at each loop head, so long copies
                // still yield to events.
                Scheduler.Cycles += CPUTiming.FetchCycles(34152864, 11, true);
                Recomp.NoteBlock(ctx, 34152868);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34152868);
                uint vartmpa = ctx.R13;
                uint vartmpb = vartmpa - 20;
                // Pushes R4–R7 and LR as five words (20 bytes) below SP, lowest register at the
                // lowest address, matching the pop order in the epilogue.
                Memory.Write32(vartmpb, ctx.R4);
                Memory.Write32(vartmpb + 4, ctx.R5);
                Memory.Write32(vartmpb + 8, ctx.R6);
                Memory.Write32(vartmpb + 12, ctx.R7);
                Memory.Write32(vartmpb + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(vartmpb, 5, true);
                ctx.R13 = vartmpa - 20;
                // Reserves 692 bytes (508+184) of locals. Every SP-relative offset used below
                // falls inside this frame, and the epilogue adds the same amount back before
                // popping.
                ctx.R13 = (uint)(ctx.R13 - (uint)508 - (uint)184);
                // R4 keeps the caller's index for the whole body. R7 starts as ~0 = 0xFFFFFFFF,
                // the "no result" value tested after the helper calls.
                ctx.R4 = ctx.R0;
                ctx.R7 = 0;
                ctx.R0 = 0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34153204);
                // Sets up a copy of 6 halfwords from 0x020F0248 into SP+64..SP+75. The loop at
                // label_0 uses R1 as its count.
                ctx.R3 = 0x020F0248;
                ctx.R7 = ~ctx.R7;
                Memory.Write32(ctx.R13 + 88, ctx.R0);
                ctx.R2 = (uint)(ctx.R13 + 64);
                ctx.R1 = 6;
            // Do-while copy: the count is tested after each halfword, so R1 = 6 moves exactly 6
            // halfwords (12 bytes). A count of 0 on entry would wrap to 0xFFFFFFFF rather than
            // copy nothing.
            label_0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34152864, 3, true) + CPUTiming.FetchCycles(34152896, 3, true);
                Recomp.NoteBlock(ctx, 34152890);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34152890);
                ctx.R0 = Loads.Halfword(ctx.R3);
                ctx.R3 = (uint)(ctx.R3 + (uint)2);
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                ctx.R2 = (uint)(ctx.R2 + (uint)2);
                uint vartmpc = (uint)(ctx.R1 - (uint)1);
                ctx.Z = vartmpc == 0;
                ctx.R1 = vartmpc;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34152890, true);
                    goto label_0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34152896, 7, true);
                ctx.R0 = 176;
                ctx.R1 = ctx.R4;
                // R1 = index * 176 is the byte offset used with three bases below (0x021A5EF5,
                // 0x021A5EEA, 0x021A5F90). For example, R0 = 3 gives R1 = 528.
                uint vartmpd = ctx.R0 * ctx.R1;
                ctx.R1 = vartmpd;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34153208);
                ctx.R0 = 0x021A5EF5;
                ctx.R0 = Memory.Read8((uint)(ctx.R0 + ctx.R1));
                // Only a byte value of 1 or 2 continues to the record copy. Any other value (0, or
                // 3 and up) jumps to label_16 and returns R7, still 0xFFFFFFFF.
                uint vartmpe = (uint)(ctx.R0 - (uint)1);
                ctx.Z = vartmpe == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34152922, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34152896, 2, true);
                    uint vartmpf = (uint)(ctx.R0 - (uint)2);
                    ctx.Z = vartmpf == 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34152922, true);
                    }
                    else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34152896, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34153196, true);
                        goto label_16;
                    }
                }
            label_1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34152896, 3, true) + CPUTiming.FetchCycles(34152928, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34153212);
                ctx.R2 = 0x021A5EEA;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34153216);
                ctx.R0 = 0x021A1B8C;
                // A signed halfword from the same 176-byte stride picks a 598-byte record: R0 =
                // 0x021A1B8C + n*598. So n = 5 gives base + 2990, and n = -1 wraps to base - 598.
                // R0 keeps this record address through the copies below.
                ctx.R3 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34153220);
                ctx.R2 = (uint)598;
                ctx.R5 = (uint)(ctx.R13 + 92);
                uint vartmp10 = ctx.R3 * ctx.R2;
                ctx.R2 = vartmp10;
                ctx.R0 = ctx.R0 + ctx.R2;
                ctx.R6 = ctx.R0;
                // Copies the record to the buffer at SP+92, keeping each field at its own offset:
                // bytes 0–15 by halfwords here, then +16 and +18 singly, +20..+199 (90 halfwords),
                // +200..+559 (180 halfwords), +560..+587 (28 bytes), and +588..+597 singly.
                ctx.R3 = 8;
            label_2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34152928, 6, true);
                Recomp.NoteBlock(ctx, 34152940);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34152940);
                ctx.R2 = Loads.Halfword(ctx.R6);
                ctx.R6 = (uint)(ctx.R6 + (uint)2);
                Memory.Write16(ctx.R5, (ushort)ctx.R2);
                ctx.R5 = (uint)(ctx.R5 + (uint)2);
                uint vartmp11 = (uint)(ctx.R3 - (uint)1);
                ctx.Z = vartmp11 == 0;
                ctx.R3 = vartmp11;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34152940, true);
                    goto label_2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34152928, 4, true) + CPUTiming.FetchCycles(34152960, 5, true);
                // The byte at record+16 and the halfword at record+18 land at SP+108 and SP+110.
                ctx.R3 = Memory.Read8(ctx.R0 + 16);
                ctx.R2 = (uint)(ctx.R13 + 92);
                ctx.R6 = ctx.R0;
                Memory.Write8(ctx.R2 + 16, (byte)ctx.R3);
                ctx.R3 = Loads.Halfword(ctx.R0 + 18);
                ctx.R6 = (uint)(ctx.R6 + (uint)20);
                ctx.R5 = (uint)(ctx.R13 + 112);
                Memory.Write16(ctx.R2 + 18, (ushort)ctx.R3);
                ctx.R3 = 90;
            label_3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34152960, 6, true);
                Recomp.NoteBlock(ctx, 34152970);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34152970);
                ctx.R2 = Loads.Halfword(ctx.R6);
                ctx.R6 = (uint)(ctx.R6 + (uint)2);
                Memory.Write16(ctx.R5, (ushort)ctx.R2);
                ctx.R5 = (uint)(ctx.R5 + (uint)2);
                uint vartmp12 = (uint)(ctx.R3 - (uint)1);
                ctx.Z = vartmp12 == 0;
                ctx.R3 = vartmp12;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34152970, true);
                    goto label_3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34152960, 4, true);
                ctx.R6 = ctx.R0;
                ctx.R6 = (uint)(ctx.R6 + (uint)200);
                ctx.R5 = (uint)(ctx.R13 + 292);
                ctx.R3 = (uint)180;
            label_4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34152960, 1, true) + CPUTiming.FetchCycles(34152992, 5, true);
                Recomp.NoteBlock(ctx, 34152990);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34152990);
                ctx.R2 = Loads.Halfword(ctx.R6);
                ctx.R6 = (uint)(ctx.R6 + (uint)2);
                Memory.Write16(ctx.R5, (ushort)ctx.R2);
                ctx.R5 = (uint)(ctx.R5 + (uint)2);
                uint vartmp13 = (uint)(ctx.R3 - (uint)1);
                ctx.Z = vartmp13 == 0;
                ctx.R3 = vartmp13;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34152990, true);
                    goto label_4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34152992, 5, true);
                ctx.R2 = 35;
                // 35 << 4 = 560 is the source offset of the 28-byte copy into SP+652..SP+679.
                ctx.R2 = ctx.R2 << 4;
                ctx.R6 = (uint)(ctx.R0 + ctx.R2);
                ctx.R5 = (uint)(ctx.R13 + 652);
                ctx.R3 = (uint)28;
            label_5:
                Scheduler.Cycles += CPUTiming.FetchCycles(34152992, 6, true);
                Recomp.NoteBlock(ctx, 34153012);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34153012);
                ctx.R2 = Memory.Read8(ctx.R6);
                ctx.R6 = (uint)(ctx.R6 + (uint)1);
                Memory.Write8(ctx.R5, (byte)ctx.R2);
                ctx.R5 = (uint)(ctx.R5 + (uint)1);
                uint vartmp14 = (uint)(ctx.R3 - (uint)1);
                ctx.Z = vartmp14 == 0;
                ctx.R3 = vartmp14;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34153012, true);
                    goto label_5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34153024, 16, true) + CPUTiming.FetchCycles(34153056, 9, true);
                ctx.R2 = 147;
                // 147 << 2 = 588. With R3 = SP+668, R3+12 = SP+680 mirrors record+588, and the
                // stores at R3+14..R3+20 mirror record+590..+596, so the copy ends at SP+689.
                ctx.R2 = ctx.R2 << 2;
                ctx.R5 = Loads.Halfword(ctx.R0 + ctx.R2);
                ctx.R3 = (uint)(ctx.R13 + 668);
                ctx.R6 = (uint)(ctx.R13 + 64);
                Memory.Write16(ctx.R3 + 12, (ushort)ctx.R5);
                ctx.R5 = (uint)(ctx.R2 + (uint)2);
                // The byte store drops the sign extension again, so these two reads and writes
                // move the bytes unchanged.
                ctx.R5 = (uint)((sbyte)Memory.Read8(ctx.R0 + ctx.R5));
                Memory.Write8(ctx.R3 + 14, (byte)ctx.R5);
                ctx.R5 = (uint)(ctx.R2 + (uint)3);
                ctx.R5 = (uint)((sbyte)Memory.Read8(ctx.R0 + ctx.R5));
                Memory.Write8(ctx.R3 + 15, (byte)ctx.R5);
                ctx.R5 = (uint)(ctx.R2 + (uint)4);
                ctx.R5 = Loads.Halfword(ctx.R0 + ctx.R5);
                Memory.Write16(ctx.R3 + 16, (ushort)ctx.R5);
                ctx.R5 = (uint)(ctx.R2 + (uint)6);
                ctx.R5 = Loads.Halfword(ctx.R0 + ctx.R5);
                ctx.R2 = (uint)(ctx.R2 + (uint)8);
                ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R2);
                Memory.Write16(ctx.R3 + 18, (ushort)ctx.R5);
                ctx.R5 = 0;
                Memory.Write16(ctx.R3 + 20, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34153224);
                ctx.R0 = 0x021A5F90;
                // Writes 0 to the byte at 0x021A5F90 + index*176 before the helper calls begin.
                Memory.Write8((uint)(ctx.R0 + ctx.R1), (byte)ctx.R5);
                // Enters the three-try loop at its test with R5 = 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(34153104, true);
                goto label_8;
            label_6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34153056, 7, true) + CPUTiming.FetchCycles(34153088, 2, true);
                Recomp.NoteBlock(ctx, 34153074);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34153074);
                // Try i (R5 = 0, 1, 2) reads entry i of the 12-byte table at SP+64. R1 is the
                // halfword at SP+64+4i, and R2 is the low byte of the halfword at SP+66+4i.
                ctx.R1 = ctx.R5 << 2;
                ctx.R2 = (uint)(ctx.R6 + ctx.R1);
                ctx.R2 = Loads.Halfword(ctx.R2 + 2);
                ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R1);
                // Copies R4 into R0 through a flag-setting add of 0. These flags are overwritten
                // before any test in this body.
                uint varb14 = ctx.R4;
                uint varb15 = 0;
                uint varres = varb14 + varb15;
                ctx.V = (((varb14 ^ varres) & (varb15 ^ varres)) & 0x80000000) != 0;
                ctx.R0 = varres;
                // The left then right shift by 24 keeps the low 8 bits, zero-extended: 0x1234
                // becomes 0x34.
                ctx.R2 = ctx.R2 << 24;
                uint vartmp16 = ctx.R2 >> 24;
                ctx.N = ((int)vartmp16) < 0;
                ctx.Z = vartmp16 == 0;
                ctx.C = (ctx.R2 & 0x00800000) != 0;
                ctx.R2 = vartmp16;
                Scheduler.Cycles += CPUTiming.JumpCycles(34152656, true);
                // The return address is the resume key plus 1. The set low bit marks Thumb state
                // and is masked off wherever addresses are compared.
                ctx.R14 = 34153093;
                Recomp.PushActiveCall(34153092);
                FUN_020920D0(ctx);
                Recomp.PopActiveCall();
                // If a callee is unwinding and this frame is not where execution resumes, this
                // frame returns at once without its epilogue. Otherwise execution continues at
                // label_7.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34153092)) return;
            label_7:
                Scheduler.Cycles += CPUTiming.FetchCycles(34153088, 5, true);
                ctx.R1 = 0;
                ctx.R7 = ctx.R0;
                ctx.R1 = ~ctx.R1;
                uint varc16 = ctx.R7;
                uint varc17 = ctx.R1;
                // Compares the result with ~0. Any result other than 0xFFFFFFFF ends the function
                // with that value in R0, while 0xFFFFFFFF moves on to the next try.
                uint varres1 = varc16 - varc17;
                ctx.N = ((int)varres1) < 0;
                ctx.Z = varres1 == 0;
                ctx.C = varc16 >= varc17;
                ctx.V = (((varc16 ^ varc17) & (varc16 ^ varres1)) & 0x80000000) != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34153198, true);
                    goto label_17;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34153088, 1, true);
                ctx.R5 = (uint)(ctx.R5 + (uint)1);
            label_8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34153088, 2, true);
                uint varb18 = ctx.R5;
                uint varb19 = (uint)3;
                // The signed test R5 < 3 uses N != V, so the loop makes at most three calls, with
                // R5 = 0, 1, 2.
                uint varres2 = varb18 - varb19;
                ctx.N = ((int)varres2) < 0;
                ctx.V = (((varb18 ^ varb19) & (varb18 ^ varres2)) & 0x80000000) != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34153074, true);
                    goto label_6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34153088, 6, true);
                // Reached when all three tries returned 0xFFFFFFFF. FUN_0203C8C0 gets R0 = SP+76
                // and R1 = the halfword copied from record+20.
                ctx.R5 = (uint)(ctx.R13 + 92);
                ctx.R1 = Loads.Halfword(ctx.R5 + 20);
                ctx.R6 = (uint)(ctx.R13 + 76);
                uint varb20 = ctx.R6;
                uint varb21 = 0;
                uint varres3 = varb20 + varb21;
                ctx.N = ((int)varres3) < 0;
                ctx.Z = varres3 == 0;
                ctx.C = varres3 < varb20;
                ctx.V = (((varb20 ^ varres3) & (varb21 ^ varres3)) & 0x80000000) != 0;
                ctx.R0 = varres3;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
                ctx.R14 = 34153121;
                Recomp.PushActiveCall(34153120);
                FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34153120)) return;
            label_9:
                Scheduler.Cycles += CPUTiming.FetchCycles(34153120, 3, true);
                // Reads R5 as SP+92, relying on the callee keeping R5 as the calling convention
                // requires, so the byte is the copy of record+26. A value of 100 or more
                // (unsigned) skips ahead to label_12.
                ctx.R0 = Memory.Read8(ctx.R5 + 26);
                uint varb22 = ctx.R0;
                uint varb23 = (uint)100;
                ctx.C = varb22 >= varb23;
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34153156, true);
                    goto label_12;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34153120, 5, true);
                // FUN_02075FE4 gets R0 = SP+12 and R1 = SP+76. Afterwards, with R5 still SP+12,
                // the byte at SP+63 (SP+12+51) goes with the index to FUN_02092158.
                ctx.R5 = (uint)(ctx.R13 + 12);
                ctx.R0 = ctx.R5;
                uint varb24 = ctx.R6;
                uint varb25 = 0;
                uint varres4 = varb24 + varb25;
                ctx.N = ((int)varres4) < 0;
                ctx.Z = varres4 == 0;
                ctx.C = varres4 < varb24;
                ctx.V = (((varb24 ^ varres4) & (varb25 ^ varres4)) & 0x80000000) != 0;
                ctx.R1 = varres4;
                Scheduler.Cycles += CPUTiming.JumpCycles(34037732, true);
                ctx.R14 = 34153137;
                Recomp.PushActiveCall(34153136);
                FUN_02075FE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34153136)) return;
            label_10:
                Scheduler.Cycles += CPUTiming.FetchCycles(34153120, 5, true);
                ctx.R5 = (uint)(ctx.R5 + (uint)51);
                ctx.R1 = Memory.Read8(ctx.R5);
                uint varb26 = ctx.R4;
                uint varb27 = 0;
                uint varres5 = varb26 + varb27;
                ctx.N = ((int)varres5) < 0;
                ctx.Z = varres5 == 0;
                ctx.C = varres5 < varb26;
                ctx.V = (((varb26 ^ varres5) & (varb27 ^ varres5)) & 0x80000000) != 0;
                ctx.R0 = varres5;
                Scheduler.Cycles += CPUTiming.JumpCycles(34152792, true);
                ctx.R14 = 34153147;
                Recomp.PushActiveCall(34153146);
                FUN_02092158(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34153146)) return;
            label_11:
                Scheduler.Cycles += CPUTiming.FetchCycles(34153120, 3, true) + CPUTiming.FetchCycles(34153152, 2, true);
                ctx.R1 = 0;
                ctx.R7 = ctx.R0;
                ctx.R1 = ~ctx.R1;
                uint varc28 = ctx.R7;
                uint varc29 = ctx.R1;
                // Same sentinel test as in the loop. A result other than 0xFFFFFFFF is returned;
                // otherwise the second fallback at label_12 runs.
                uint varres6 = varc28 - varc29;
                ctx.N = ((int)varres6) < 0;
                ctx.Z = varres6 == 0;
                ctx.C = varc28 >= varc29;
                ctx.V = (((varc28 ^ varc29) & (varc28 ^ varres6)) & 0x80000000) != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34153198, true);
                    goto label_17;
                }
            label_12:
                Scheduler.Cycles += CPUTiming.FetchCycles(34153152, 6, true);
                // The second fallback repeats the FUN_0203C8C0 call with the halfword copied from
                // record+40 (SP+132). It then tests the byte at SP+138, the copy of record+46.
                ctx.R1 = (uint)(ctx.R13 + 92);
                ctx.R1 = Loads.Halfword(ctx.R1 + 40);
                ctx.R6 = (uint)(ctx.R13 + 76);
                uint varb30 = ctx.R6;
                uint varb31 = 0;
                uint varres7 = varb30 + varb31;
                ctx.N = ((int)varres7) < 0;
                ctx.Z = varres7 == 0;
                ctx.C = varres7 < varb30;
                ctx.V = (((varb30 ^ varres7) & (varb31 ^ varres7)) & 0x80000000) != 0;
                ctx.R0 = varres7;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
                ctx.R14 = 34153169;
                Recomp.PushActiveCall(34153168);
                FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34153168)) return;
            label_13:
                Scheduler.Cycles += CPUTiming.FetchCycles(34153152, 4, true);
                ctx.R0 = (uint)(ctx.R13 + 124);
                ctx.R0 = Memory.Read8(ctx.R0 + 14);
                uint varb32 = ctx.R0;
                uint varb33 = (uint)100;
                ctx.C = varb32 >= varb33;
                // A byte of 100 or more returns R7 through label_16. On the paths through this
                // body that reach here, R7 still holds 0xFFFFFFFF.
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34153196, true);
                    goto label_16;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34153152, 4, true) + CPUTiming.FetchCycles(34153184, 1, true);
                // FUN_02075F7C gets R0 = SP and R1 = SP+76. The byte then read at SP+10 goes with
                // the index to FUN_02092158.
                ctx.R5 = ctx.R13;
                ctx.R0 = ctx.R5;
                uint varb34 = ctx.R6;
                uint varb35 = 0;
                uint varres8 = varb34 + varb35;
                ctx.N = ((int)varres8) < 0;
                ctx.Z = varres8 == 0;
                ctx.C = varres8 < varb34;
                ctx.V = (((varb34 ^ varres8) & (varb35 ^ varres8)) & 0x80000000) != 0;
                ctx.R1 = varres8;
                Scheduler.Cycles += CPUTiming.JumpCycles(34037628, true);
                ctx.R14 = 34153187;
                Recomp.PushActiveCall(34153186);
                FUN_02075F7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34153186)) return;
            label_14:
                Scheduler.Cycles += CPUTiming.FetchCycles(34153184, 4, true);
                ctx.R1 = Memory.Read8(ctx.R5 + 10);
                uint varb36 = ctx.R4;
                uint varb37 = 0;
                uint varres9 = varb36 + varb37;
                ctx.N = ((int)varres9) < 0;
                ctx.Z = varres9 == 0;
                ctx.C = varres9 < varb36;
                ctx.V = (((varb36 ^ varres9) & (varb37 ^ varres9)) & 0x80000000) != 0;
                ctx.R0 = varres9;
                Scheduler.Cycles += CPUTiming.JumpCycles(34152792, true);
                ctx.R14 = 34153195;
                Recomp.PushActiveCall(34153194);
                FUN_02092158(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34153194)) return;
            label_15:
                Scheduler.Cycles += CPUTiming.FetchCycles(34153184, 1, true);
                // The result of this last FUN_02092158 call is returned as it is, with no sentinel
                // test.
                Scheduler.Cycles += CPUTiming.JumpCycles(34153198, true);
                goto label_17;
            label_16:
                Scheduler.Cycles += CPUTiming.FetchCycles(34153184, 1, true);
                // Moves R7 into R0 as the result. This block is reached from the byte check after
                // the first copy and from the record+46 test.
                uint varb38 = ctx.R7;
                uint varb39 = 0;
                uint varres10 = varb38 + varb39;
                ctx.N = ((int)varres10) < 0;
                ctx.Z = varres10 == 0;
                ctx.C = varres10 < varb38;
                ctx.V = (((varb38 ^ varres10) & (varb39 ^ varres10)) & 0x80000000) != 0;
                ctx.R0 = varres10;
            label_17:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34153184, 3, true);
                // Shared exit: releases the 692 bytes of locals, pops R4–R7 and the saved LR, and
                // restores SP to its value on entry.
                ctx.R13 = (uint)(ctx.R13 + (uint)508 + (uint)184);
                uint vartmp33 = ctx.R13;
                uint vartmp34 = vartmp33;
                ctx.R4 = Memory.Read32(vartmp34);
                ctx.R5 = Memory.Read32(vartmp34 + 4);
                ctx.R6 = Memory.Read32(vartmp34 + 8);
                ctx.R7 = Memory.Read32(vartmp34 + 12);
                uint vartmp35 = Memory.Read32(vartmp34 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(vartmp34, 5, false);
                ctx.R13 = vartmp33 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(vartmp35, (vartmp35 & (uint)1) != 0);
                // A popped address equal to the entry LR (bit 0 ignored) is the normal return.
                if ((vartmp35 & 0xFFFFFFFE) == varreturnreglr)
                    goto label_18;
                uint vartmp36;
                // Any other popped address is handled as a jump. Known labels in this body are
                // entered directly, other addresses from 34152870 to 34153227 throw a JumpError,
                // and addresses outside that range go through IndirectJump and TailJump with the
                // saved R14.
                switch (vartmp35 & 0xFFFFFFFE) {
                    case 34152890: goto label_0; case 34152922: goto label_1; case 34152940: goto label_2; case 34152970: goto label_3;
                    case 34152990: goto label_4; case 34153012: goto label_5; case 34153074: goto label_6; case 34153104: goto label_8;
                    case 34153156: goto label_12; case 34153196: goto label_16; case 34153198: goto label_17;
                    default:
                        if ((vartmp35 & 0xFFFFFFFE) - 34152870 < 358) {
                            throw Recomp.JumpError("FUN_020921A4", 34153202, vartmp35);
                        }
                        else {
                            vartmp36 = ctx.R14;
                            Recomp.IndirectJump(ctx, vartmp35);
                            Recomp.TailJump(ctx, vartmp36, varreturnreglr);
                        }
                        break;
                }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped address. The
            // 0xFFFFFFDF mask keeps every other CPSR bit as it was.
            label_18:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((vartmp35 & 1) << 5), 0xFF);
            }
        }
    }
}
}
