/*
 * Runs a Thumb routine on the emulated ARM9 register set in ctx. It pushes R3-R7 and R14, then
 * clears several memory areas through FUN_01FF98E8. It makes fixed series of calls to
 * FUN_02076E28, FUN_02077714 and FUN_020C9F60, copies five 12-byte records, fills fields of the
 * block at 0x0219F7B4 and pops back. Each step charges fetch, data-read and jump cycles to the
 * scheduler, and the entry and every loop head check for due events. Every call is bracketed by
 * PushActiveCall/PopActiveCall and followed by an unwinding check, and every label is a point
 * where a pending resume can re-enter through the dispatch at the top.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original {

        // FUN_02076C24
        public static void FUN_02076C24(LibRecomp.RecompContext ctx) {
            // The entry is recorded before the resume check, so it is noted on resumed runs as
            // well as fresh ones.
            LibRecomp.ARM9.Recomp.NoteEntry(0x02076C24);
            uint sp;
            // Entry return address with the Thumb bit cleared. The epilogue compares the popped
            // address with it to choose between a plain return and a jump elsewhere.
            uint rsave_0 = ctx.R14 & ~1u;
            // With a resume pending, control goes straight to the label whose address matches,
            // skipping the prologue and every earlier step. After-call addresses are the call's
            // own address, one less than the R14 value set before it. Loop-head addresses are the
            // block starts passed to NoteBlock.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076C36)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076C3A)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076C3E)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076C54)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076C58)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076C62)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076C74)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076C7C)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076C90)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076C9A)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076CA4)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076CAE)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076CB4)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076CBC)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076CC6)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076CD0)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076CDA)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076CE4)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076CEE)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076CF2)) goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076CFC)) goto L20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076D0C)) goto L21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076D16)) goto L22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076D42)) goto L23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076D4C)) goto L24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076D56)) goto L25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076D7E)) goto L26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076D9A)) goto L27;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076DB6)) goto L28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076DC8)) goto L29;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076DCC)) goto L30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076DD8)) goto L31;
            }
            // Entry block: charges the fetch cost of its first instructions, then runs pending
            // scheduler events once Cycles reaches NextEvent, before any register or memory is
            // changed.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C20u, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076C24);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076C24);
            // Push of R3-R7 and R14: six words are stored upward from SP-0x18, so the epilogue's
            // pop from SP reads them back in the same order.
            uint r13_0 = ctx.R13;
            sp = r13_0 - 0x18;
            NTRModern.ARM9.Memory.Write32(sp, ctx.R3);
            NTRModern.ARM9.Memory.Write32(sp + 0x4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(sp + 0x8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(sp + 0xCu, ctx.R6);
            NTRModern.ARM9.Memory.Write32(sp + 0x10u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(sp + 0x14u, ctx.R14);
            // The sequential-access saving for the six-word store is taken back off the cycle
            // count. SP itself is lowered only after the stores.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 6, true);
            ctx.R13 = r13_0 - 0x18;
            // Literal-pool load: the word is charged as a data read at its pool address. R6 takes
            // the constant and stays the table base for the loop at L2.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076DDCu);
            ctx.R6 = 0x021A0BCCu;
            // R2 becomes 0x3F << 6 = 0xFC0 below. The carry is bit 26, the last bit shifted out by
            // a left shift of 6.
            ctx.R2 = 0x3F;
            uint r6_copy;
            {
                uint lhs_3 = ctx.R6;
                uint rhs_3 = 0x0u;
                uint r_3 = lhs_3 + rhs_3;
                // Adding 0 can never overflow, so V always ends false here, as a flag-setting
                // register copy would leave it.
                ctx.V = ((lhs_3 ^ r_3) & (rhs_3 ^ r_3)) >> 31 != 0u;
                r6_copy = r_3;
            }
            ctx.R0 = r6_copy;
            ctx.R1 = 0x0u;
            uint shifted_0;
            {
                uint val_7 = ctx.R2;
                uint amt_3 = 0x6u;
                uint r_7 = val_7 << (int)amt_3;
                ctx.C = (val_7 & 0x04000000u) != 0u;
                shifted_0 = r_7;
            }
            ctx.R2 = shifted_0;
            uint zero_0;
            {
                // R4 = 0 with N and Z set as a MOVS of zero would. R4 becomes the counter of the
                // loop at L2.
                uint lhs_5 = 0x0u;
                uint rhs_5 = 0x0u;
                uint r_5 = lhs_5 + rhs_5;
                ctx.N = (int)r_5 < 0;
                ctx.Z = r_5 == 0u;
                zero_0 = r_5;
            }
            ctx.R4 = zero_0;
            // Calls to FUN_01FF98E8 charge a flat 2 cycles rather than JumpCycles. Here R0 =
            // 0x021A0BCC, R1 = 0 and R2 = 0xFC0.
            NTRModern.ARM9.Scheduler.Cycles += 0x2u;
            // R14 holds the return address with bit 0 set for Thumb. PushActiveCall and
            // PopActiveCall bracket the call with its call-site address.
            ctx.R14 = 0x02076C37;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076C36);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee left the run unwinding, this method returns at once unless TryResumeAt
            // accepts this call site. If it does, execution falls through to L0 as after a normal
            // return.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076C36)) return;
        L0:;
            // FUN_02076B98 gets whatever R0-R2 the previous call left; nothing here sets them.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C20u, 2, true) + LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076B98u, true);
            ctx.R14 = 0x02076C3B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076C3A);
            Funcs.FUN_02076B98(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076C3A)) return;
        L1:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C20u, 2, true);
            // R5 = R4 = 0, which relies on R4 being kept across both calls as the ARM calling
            // convention requires of callees. R5 is the value the next loop stores, and R0 = 0x70
            // is its stride.
            ctx.R5 = ctx.R4;
            ctx.R0 = 0x70u;
        // Loop over R4 = 0..35: each pass stores the halfword R5 (0) at R6 + 0x70 * R4 + 0x10. For
        // R4 = 2 that is 0x021A0BCC + 0xE0 + 0x10 = 0x021A0CBC.
        L2:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C20u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C40u, 6, true);
            // Each loop head is a block start, so events are checked on every pass and a long loop
            // cannot hold off the scheduler.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076C3E);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076C3E);
            ctx.R1 = ctx.R4;
            uint product_0;
            {
                uint lhs_9 = ctx.R0;
                uint rhs_6 = ctx.R1;
                uint r_9 = lhs_9 * rhs_6;
                product_0 = r_9;
            }
            ctx.R1 = product_0;
            ctx.R1 = ctx.R6 + ctx.R1;
            uint inc_0;
            {
                uint lhs_11 = ctx.R4;
                uint rhs_7 = 0x1u;
                uint r_11 = lhs_11 + rhs_7;
                inc_0 = r_11;
            }
            ctx.R4 = inc_0;
            // The address in R1 was computed from R4 before the increment, so the increment does
            // not shift it.
            NTRModern.ARM9.Memory.Write16(ctx.R1 + 0x10u, (ushort)ctx.R5);
            uint diff_0;
            {
                // R4 - 0x24 sets N and V. N != V is the signed less-than test of a BLT, so the
                // loop exits once R4 reaches 36.
                uint lhs_13 = ctx.R4;
                uint rhs_9 = 0x24u;
                uint r_13 = lhs_13 - rhs_9;
                ctx.N = (int)r_13 < 0;
                ctx.V = ((lhs_13 ^ rhs_9) & (lhs_13 ^ r_13)) >> 31 != 0u;
                diff_0 = r_13;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076C3Eu, true);
                goto L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C40u, 4, true);
            // R0 = R5 and R1 = R5 through an ADDS of 0, so FUN_02076E28 is called with (0, 0). Z
            // is set and C and V are clear.
            ctx.R0 = ctx.R5;
            uint r5_0 = ctx.R5;
            uint addend_0 = 0x0u;
            uint sum_0 = r5_0 + addend_0;
            ctx.N = (int)sum_0 < 0;
            ctx.Z = sum_0 == 0u;
            ctx.C = sum_0 < r5_0;
            ctx.V = ((r5_0 ^ sum_0) & (addend_0 ^ sum_0)) >> 31 != 0u;
            ctx.R1 = sum_0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076E28u, true);
            ctx.R14 = 0x02076C55;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076C54);
            Funcs.FUN_02076E28(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076C54)) return;
        L3:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C40u, 2, true);
            // After the call, the low byte of R5 (0) is stored at 0x0219F7F4.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076DE0u);
            ctx.R0 = 0x0219F7F4u;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R5);
        // Loop over R5 = 0..5: each pass calls FUN_02076E28 with R0 = R5 + 1 and R1 = R5 + 0x17.
        // The first call gets (1, 0x17) and the last (6, 0x1C). R5 is read again after the call,
        // so the callee must keep it.
        L4:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C40u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C60u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076C58);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076C58);
            ctx.R1 = ctx.R5;
            {
                uint lhs_16 = ctx.R5;
                uint rhs_14 = 0x1u;
                uint r_16 = lhs_16 + rhs_14;
                ctx.R0 = r_16;
            }
            uint r1_1 = ctx.R1;
            uint addend_1 = 0x17u;
            uint sum_1 = r1_1 + addend_1;
            ctx.N = (int)sum_1 < 0;
            ctx.Z = sum_1 == 0u;
            ctx.C = sum_1 < r1_1;
            ctx.V = ((r1_1 ^ sum_1) & (addend_1 ^ sum_1)) >> 31 != 0u;
            ctx.R1 = sum_1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076E28u, true);
            ctx.R14 = 0x02076C63;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076C62);
            Funcs.FUN_02076E28(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076C62)) return;
        L5:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C60u, 3, true);
            uint inc_1;
            {
                uint lhs_19 = ctx.R5;
                uint rhs_16 = 0x1u;
                uint r_19 = lhs_19 + rhs_16;
                inc_1 = r_19;
            }
            ctx.R5 = inc_1;
            // Signed compare against 6: the loop branches back to L4 while R5 < 6.
            uint diff_1;
            {
                uint lhs_21 = ctx.R5;
                uint rhs_18 = 0x6u;
                uint r_21 = lhs_21 - rhs_18;
                ctx.N = (int)r_21 < 0;
                ctx.C = lhs_21 >= rhs_18;
                ctx.V = ((lhs_21 ^ rhs_18) & (lhs_21 ^ r_21)) >> 31 != 0u;
                diff_1 = r_21;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076C58u, true);
                goto L4;
            }
            // Next clear: FUN_01FF98E8 with R0 = 0x021A1B8C, R1 = 0 and R2 = 0x2C62. R4 is reset
            // to 0 for the loop at L6.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C60u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076DE4u);
            ctx.R0 = 0x021A1B8Cu;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076DE8u);
            ctx.R2 = 0x2C62u;
            ctx.R1 = 0x0u;
            uint zero_1;
            {
                uint lhs_24 = 0x0u;
                uint rhs_22 = 0x0u;
                uint r_24 = lhs_24 + rhs_22;
                ctx.N = (int)r_24 < 0;
                ctx.Z = r_24 == 0u;
                zero_1 = r_24;
            }
            ctx.R4 = zero_1;
            NTRModern.ARM9.Scheduler.Cycles += 0x2u;
            ctx.R14 = 0x02076C75;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076C74);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076C74)) return;
        // Loop over R4 = 0..11: FUN_02077714 is called with the counter in both R0 and R1. That is
        // twelve calls, from (0, 0) through (11, 11).
        L6:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C60u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076C74);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076C74);
            ctx.R0 = ctx.R4;
            uint r4_0 = ctx.R4;
            uint addend_2 = 0x0u;
            uint sum_2 = r4_0 + addend_2;
            ctx.N = (int)sum_2 < 0;
            ctx.Z = sum_2 == 0u;
            ctx.C = sum_2 < r4_0;
            ctx.V = ((r4_0 ^ sum_2) & (addend_2 ^ sum_2)) >> 31 != 0u;
            ctx.R1 = sum_2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02077714u, true);
            ctx.R14 = 0x02076C7D;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076C7C);
            Funcs.FUN_02077714(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076C7C)) return;
        L7:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C60u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C80u, 1, true);
            uint inc_2;
            {
                uint lhs_27 = ctx.R4;
                uint rhs_24 = 0x1u;
                uint r_27 = lhs_27 + rhs_24;
                inc_2 = r_27;
            }
            ctx.R4 = inc_2;
            uint diff_2;
            {
                // The loop exits once R4 reaches 12.
                uint lhs_29 = ctx.R4;
                uint rhs_26 = 0xCu;
                uint r_29 = lhs_29 - rhs_26;
                ctx.N = (int)r_29 < 0;
                ctx.V = ((lhs_29 ^ rhs_26) & (lhs_29 ^ r_29)) >> 31 != 0u;
                diff_2 = r_29;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076C74u, true);
                goto L6;
            }
            // R2 = 0xBD << 2 = 0x2F4 for the call at 0x02076C90, with the carry taken from bit 30.
            // R5 is zeroed here and later seeds R4 and the third argument of the L19 loop.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C80u, 7, true);
            ctx.R2 = 0xBDu;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076DECu);
            ctx.R0 = 0x0219FC78u;
            ctx.R1 = 0x0u;
            uint shifted_1;
            {
                uint val_11 = ctx.R2;
                uint amt_7 = 0x2u;
                uint r_11 = val_11 << (int)amt_7;
                ctx.C = (val_11 & 0x40000000u) != 0u;
                shifted_1 = r_11;
            }
            ctx.R2 = shifted_1;
            uint zero_2;
            {
                uint lhs_32 = 0x0u;
                uint rhs_28 = 0x0u;
                uint r_32 = lhs_32 + rhs_28;
                ctx.N = (int)r_32 < 0;
                ctx.Z = r_32 == 0u;
                zero_2 = r_32;
            }
            ctx.R5 = zero_2;
            NTRModern.ARM9.Scheduler.Cycles += 0x2u;
            ctx.R14 = 0x02076C91;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076C90);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076C90)) return;
        L8:;
            // Two more calls to FUN_01FF98E8 with R1 = 0: (0x0219F918, 0x48) here and (0x0219F960,
            // 0x5A) next. R2 is set by a MOVS, so N and Z follow the count.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C80u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076DF0u);
            ctx.R0 = 0x0219F918u;
            ctx.R1 = 0x0u;
            uint size_0 = 0x48u;
            ctx.N = (int)size_0 < 0;
            ctx.Z = size_0 == 0u;
            ctx.R2 = size_0;
            NTRModern.ARM9.Scheduler.Cycles += 0x2u;
            ctx.R14 = 0x02076C9B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076C9A);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076C9A)) return;
        L9:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076C80u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076CA0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076DF4u);
            ctx.R0 = 0x0219F960u;
            ctx.R1 = 0x0u;
            uint size_1 = 0x5Au;
            ctx.N = (int)size_1 < 0;
            ctx.Z = size_1 == 0u;
            ctx.R2 = size_1;
            NTRModern.ARM9.Scheduler.Cycles += 0x2u;
            ctx.R14 = 0x02076CA5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076CA4);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076CA4)) return;
        L10:;
            // Fourth call in this group: R0 = 0x0219FF6C and R2 = 0x4A4, both from the literal
            // pool, with R1 = 0 through a flag-setting add.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076CA0u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076DF8u);
            ctx.R0 = 0x0219FF6Cu;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076DFCu);
            ctx.R2 = 0x4A4u;
            uint zero_3;
            {
                uint lhs_41 = 0x0u;
                uint rhs_37 = 0x0u;
                uint r_41 = lhs_41 + rhs_37;
                ctx.N = (int)r_41 < 0;
                ctx.Z = r_41 == 0u;
                zero_3 = r_41;
            }
            ctx.R1 = zero_3;
            NTRModern.ARM9.Scheduler.Cycles += 0x2u;
            ctx.R14 = 0x02076CAF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076CAE);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076CAE)) return;
        L11:;
            // FUN_02087174 is called with R0 = 3.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076CA0u, 3, true);
            uint imm_0 = 0x3u;
            ctx.N = (int)imm_0 < 0;
            ctx.Z = imm_0 == 0u;
            ctx.R0 = imm_0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02087174u, true);
            ctx.R14 = 0x02076CB5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076CB4);
            Funcs.FUN_02087174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076CB4)) return;
        L12:;
            // FUN_020C9FA0 gets R1 = R2 = 0. R0 is whatever FUN_02087174 returned, since nothing
            // sets it in between.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076CA0u, 4, true);
            ctx.R1 = 0x0u;
            uint imm_1 = 0x0u;
            ctx.N = (int)imm_1 < 0;
            ctx.Z = imm_1 == 0u;
            ctx.R2 = imm_1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9FA0u, true);
            ctx.R14 = 0x02076CBD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076CBC);
            Funcs.FUN_020C9FA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076CBC)) return;
        L13:;
            // Five calls to FUN_020C9F60 with fixed (R0, R1, R2): (0, 9, 0), (0, 0xA, 0), (0, 5,
            // 0), (1, 2, 1) and (1, 1, 0), in that order.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076CA0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076CC0u, 3, true);
            ctx.R0 = 0x0u;
            ctx.R1 = 0x9u;
            uint imm_2 = 0x0u;
            ctx.N = (int)imm_2 < 0;
            ctx.Z = imm_2 == 0u;
            ctx.R2 = imm_2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9F60u, true);
            ctx.R14 = 0x02076CC7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076CC6);
            Funcs.FUN_020C9F60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076CC6)) return;
        L14:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076CC0u, 5, true);
            ctx.R0 = 0x0u;
            ctx.R1 = 0xAu;
            uint imm_3 = 0x0u;
            ctx.N = (int)imm_3 < 0;
            ctx.Z = imm_3 == 0u;
            ctx.R2 = imm_3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9F60u, true);
            ctx.R14 = 0x02076CD1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076CD0);
            Funcs.FUN_020C9F60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076CD0)) return;
        L15:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076CC0u, 5, true);
            ctx.R0 = 0x0u;
            ctx.R1 = 0x5u;
            uint imm_4 = 0x0u;
            ctx.N = (int)imm_4 < 0;
            ctx.Z = imm_4 == 0u;
            ctx.R2 = imm_4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9F60u, true);
            ctx.R14 = 0x02076CDB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076CDA);
            Funcs.FUN_020C9F60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076CDA)) return;
        L16:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076CC0u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076CE0u, 2, true);
            ctx.R0 = 0x1u;
            ctx.R1 = 0x2u;
            uint imm_5 = 0x1u;
            ctx.N = (int)imm_5 < 0;
            ctx.Z = imm_5 == 0u;
            ctx.R2 = imm_5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9F60u, true);
            ctx.R14 = 0x02076CE5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076CE4);
            Funcs.FUN_020C9F60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076CE4)) return;
        L17:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076CE0u, 5, true);
            ctx.R0 = 0x1u;
            ctx.R1 = 0x1u;
            uint imm_6 = 0x0u;
            ctx.N = (int)imm_6 < 0;
            ctx.Z = imm_6 == 0u;
            ctx.R2 = imm_6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9F60u, true);
            ctx.R14 = 0x02076CEF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076CEE);
            Funcs.FUN_020C9F60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076CEE)) return;
        L18:;
            // R4 = R5 = 0 and R6 = 0xB set the first two arguments, which stay fixed through the
            // next loop.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076CE0u, 2, true);
            ctx.R4 = ctx.R5;
            ctx.R6 = 0xBu;
        // Loop over R5 = 0..30: 31 calls of FUN_020C9F60(0, 0xB, R5). R4, R5 and R6 are read again
        // after each call, so the loop depends on the callee keeping them.
        L19:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076CE0u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076CF2);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076CF2);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R6;
            uint r5_1 = ctx.R5;
            uint addend_3 = 0x0u;
            uint sum_3 = r5_1 + addend_3;
            ctx.N = (int)sum_3 < 0;
            ctx.Z = sum_3 == 0u;
            ctx.C = sum_3 < r5_1;
            ctx.V = ((r5_1 ^ sum_3) & (addend_3 ^ sum_3)) >> 31 != 0u;
            ctx.R2 = sum_3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9F60u, true);
            ctx.R14 = 0x02076CFD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076CFC);
            Funcs.FUN_020C9F60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076CFC)) return;
        L20:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076CE0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076D00u, 1, true);
            uint r5_37 = ctx.R5;
            uint inc_3;
            {
                uint lhs_43 = r5_37;
                uint rhs_40 = 0x1u;
                uint r_43 = lhs_43 + rhs_40;
                inc_3 = r_43;
            }
            ctx.R5 = inc_3;
            uint r5_40 = ctx.R5;
            uint diff_3;
            {
                // The loop exits once R5 reaches 0x1F.
                uint lhs_44 = r5_40;
                uint rhs_41 = 0x1Fu;
                uint r_44 = lhs_44 - rhs_41;
                ctx.N = (int)r_44 < 0;
                ctx.V = ((lhs_44 ^ rhs_41) & (lhs_44 ^ r_44)) >> 31 != 0u;
                diff_3 = r_44;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076CF2u, true);
                goto L19;
            }
            // Three addresses are loaded: R0 = 0x0219F7B4, whose first byte is zeroed from R4,
            // then R2 = 0x020EF96C as copy source and R1 = 0x0219F8C0 as copy destination. R7 = 12
            // is the record size.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076D00u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076E00u);
            ctx.R0 = 0x0219F7B4u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076E04u);
            ctx.R2 = 0x020EF96Cu;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076E08u);
            ctx.R1 = 0x0219F8C0u;
            uint r4_1 = ctx.R4;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)r4_1);
            ctx.R7 = 0xC;
        // Outer loop over R4 = 0..4: offset = 12 * R4, R5 = source + offset, R6 = destination +
        // offset, and R3 restarts at 0. For R4 = 2 the offset is 0x18, so bytes go from 0x020EF984
        // to 0x0219F8D8.
        L21:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076D00u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076D0C);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076D0C);
            ctx.R0 = ctx.R4;
            uint product_1;
            {
                uint lhs_49 = ctx.R7;
                uint rhs_46 = ctx.R0;
                uint r_49 = lhs_49 * rhs_46;
                product_1 = r_49;
            }
            ctx.R0 = product_1;
            ctx.R3 = 0x0u;
            ctx.R5 = ctx.R2 + ctx.R0;
            ctx.R6 = ctx.R1 + ctx.R0;
        // Inner loop copies byte R3 of the record for R3 = 0..11, so the whole nest moves 5 * 12 =
        // 60 bytes. R1 and R2 stay fixed because no call happens inside the nest.
        L22:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076D00u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076D16);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076D16);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R3);
            NTRModern.ARM9.Memory.Write8(ctx.R6 + ctx.R3, (byte)ctx.R0);
            uint inc_4;
            {
                uint lhs_54 = ctx.R3;
                uint rhs_49 = 0x1u;
                uint r_54 = lhs_54 + rhs_49;
                inc_4 = r_54;
            }
            ctx.R3 = inc_4;
            uint diff_4;
            {
                uint lhs_56 = ctx.R3;
                uint rhs_51 = 0xCu;
                uint r_56 = lhs_56 - rhs_51;
                ctx.N = (int)r_56 < 0;
                ctx.V = ((lhs_56 ^ rhs_51) & (lhs_56 ^ r_56)) >> 31 != 0u;
                diff_4 = r_56;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076D16u, true);
                goto L22;
            }
            // The outer loop ends once R4 reaches 5.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076D20u, 3, true);
            uint r4_22 = ctx.R4;
            uint inc_5;
            {
                uint lhs_57 = r4_22;
                uint rhs_52 = 0x1u;
                uint r_57 = lhs_57 + rhs_52;
                inc_5 = r_57;
            }
            ctx.R4 = inc_5;
            uint r4_24 = ctx.R4;
            uint diff_5;
            {
                uint lhs_59 = r4_24;
                uint rhs_54 = 0x5u;
                uint r_59 = lhs_59 - rhs_54;
                ctx.N = (int)r_59 < 0;
                ctx.C = lhs_59 >= rhs_54;
                ctx.V = ((lhs_59 ^ rhs_54) & (lhs_59 ^ r_59)) >> 31 != 0u;
                diff_5 = r_59;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076D0Cu, true);
                goto L21;
            }
            // Fields of the block at 0x0219F7B4 are set from R5 = 0, R6 = 1 and R7 = 2: +0xE = 0,
            // +0xF = 1, +0x10 = 1, +0xC = 2 and +0xD = 2. The +0xD store follows the argument
            // setup but still precedes the call.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076D20u, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076D40u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076E00u);
            ctx.R4 = 0x0219F7B4u;
            ctx.R5 = 0x0u;
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 0xEu, (byte)ctx.R5);
            ctx.R6 = 0x1u;
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 0xFu, (byte)ctx.R6);
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 0x10u, (byte)ctx.R6);
            ctx.R7 = 0x2u;
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 0xCu, (byte)ctx.R7);
            ctx.R0 = 0x0u;
            ctx.R1 = 0x6u;
            uint imm_7 = 0x0u;
            ctx.N = (int)imm_7 < 0;
            ctx.Z = imm_7 == 0u;
            ctx.R2 = imm_7;
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 0xDu, (byte)ctx.R7);
            // FUN_020C9F60 with (0, 6, 0); the calls (1, 6, 1) and (0, 6, 2) follow.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9F60u, true);
            ctx.R14 = 0x02076D43;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076D42);
            Funcs.FUN_020C9F60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076D42)) return;
        L23:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076D40u, 5, true);
            ctx.R0 = 0x1u;
            ctx.R1 = 0x6u;
            uint imm_8 = 0x1u;
            ctx.N = (int)imm_8 < 0;
            ctx.Z = imm_8 == 0u;
            ctx.R2 = imm_8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9F60u, true);
            ctx.R14 = 0x02076D4D;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076D4C);
            Funcs.FUN_020C9F60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076D4C)) return;
        L24:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076D40u, 5, true);
            ctx.R0 = 0x0u;
            ctx.R1 = 0x6u;
            uint imm_9 = 0x2u;
            ctx.N = (int)imm_9 < 0;
            ctx.Z = imm_9 == 0u;
            ctx.R2 = imm_9;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9F60u, true);
            ctx.R14 = 0x02076D57;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076D56);
            Funcs.FUN_020C9F60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076D56)) return;
        L25:;
            // More fields: +1 = 2, +0x11 = 1, +0x12 = 1 and +0x13 = 0. This needs R4-R7 to still
            // hold the base and 0, 1 and 2 after the three calls above.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076D40u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076D60u, 15, true);
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 0x1u, (byte)ctx.R7);
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 0x11u, (byte)ctx.R6);
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 0x12u, (byte)ctx.R6);
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 0x13u, (byte)ctx.R5);
            // Packs three of the bytes just written into +6 as (+0x13 << 3) | (+0x11 << 1) |
            // +0x12. With the values above that is 0 | 2 | 1 = 3.
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 0x11u);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 0x13u);
            uint shifted_2;
            {
                uint val_12 = ctx.R1;
                uint amt_10 = 0x1u;
                uint r_12 = val_12 << (int)amt_10;
                shifted_2 = r_12;
            }
            ctx.R2 = shifted_2;
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 0x12u);
            uint shifted_3;
            {
                uint val_16 = ctx.R0;
                uint amt_12 = 0x3u;
                uint r_16 = val_16 << (int)amt_12;
                shifted_3 = r_16;
            }
            ctx.R0 = shifted_3;
            uint or_0;
            {
                uint lhs_73 = ctx.R1;
                uint rhs_66 = ctx.R2;
                uint r_73 = lhs_73 | rhs_66;
                or_0 = r_73;
            }
            ctx.R1 = or_0;
            uint or_1;
            {
                uint lhs_75 = ctx.R0;
                uint rhs_68 = ctx.R1;
                uint r_75 = lhs_75 | rhs_68;
                or_1 = r_75;
            }
            ctx.R0 = or_1;
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 0x6u, (byte)ctx.R0);
            // Sets +5 = 0, +0x17 = 5, +0x18 = 6 and +0x19 = 1. Then R0 = 0x0219F816 and R4 = 0
            // prepare the halfword loop.
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 0x5u, (byte)ctx.R5);
            ctx.R0 = 0x5u;
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 0x17u, (byte)ctx.R0);
            ctx.R0 = 0x6u;
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 0x18u, (byte)ctx.R0);
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 0x19u, (byte)ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076E0Cu);
            ctx.R0 = 0x0219F816u;
            ctx.R4 = ctx.R5;
        // Loop over R5 = 0..5 stores the halfword R4 (0) at 0x0219F816 + 2 * R5, clearing 12 bytes
        // up to 0x0219F821. R1 is computed from R5 before the increment.
        L26:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076D60u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076D80u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076D7E);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076D7E);
            ctx.R1 = ctx.R5 << 1;
            uint r5_47 = ctx.R5;
            uint inc_6;
            {
                uint lhs_77 = r5_47;
                uint rhs_70 = 0x1u;
                uint r_77 = lhs_77 + rhs_70;
                inc_6 = r_77;
            }
            ctx.R5 = inc_6;
            NTRModern.ARM9.Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R4);
            uint r5_49 = ctx.R5;
            uint diff_6;
            {
                uint lhs_79 = r5_49;
                uint rhs_72 = 0x6u;
                uint r_79 = lhs_79 - rhs_72;
                ctx.N = (int)r_79 < 0;
                ctx.Z = r_79 == 0u;
                ctx.C = lhs_79 >= rhs_72;
                ctx.V = ((lhs_79 ^ rhs_72) & (lhs_79 ^ r_79)) >> 31 != 0u;
                diff_6 = r_79;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076D7Eu, true);
                goto L26;
            }
            // R5 becomes the block base again, and bytes +3, +0x14, +0x15 and +0x16 get R4 (0).
            // FUN_0203C1A0 is then called with R0 = 0x0219F822, the byte just past the halfwords
            // cleared above, and R1 = 0x0210603C.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076D80u, 9, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076E00u);
            ctx.R5 = 0x0219F7B4u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076E10u);
            ctx.R0 = 0x0219F822u;
            uint r4_34 = ctx.R4;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x3u, (byte)r4_34);
            uint r4_35 = ctx.R4;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x14u, (byte)r4_35);
            uint r4_36 = ctx.R4;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x15u, (byte)r4_36);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076E14u);
            ctx.R1 = 0x0210603Cu;
            uint r4_38 = ctx.R4;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x16u, (byte)r4_38);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C1A0u, true);
            ctx.R14 = 0x02076D9B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076D9A);
            Funcs.FUN_0203C1A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076D9A)) return;
        L27:;
            // Sets +2 = 1, the word at +0x2C = 0, the halfwords at +0x24 and +0x26 = 0, and the
            // byte at +0x1C = 0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076D80u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076DA0u, 11, true);
            ctx.R0 = 0x1u;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x2u, (byte)ctx.R0);
            uint r4_42 = ctx.R4;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x2Cu, r4_42);
            uint r4_44 = ctx.R4;
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 0x24u, (ushort)r4_44);
            uint r4_46 = ctx.R4;
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 0x26u, (ushort)r4_46);
            uint r4_48 = ctx.R4;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x1Cu, (byte)r4_48);
            ctx.R0 = 0x1Cu;
            {
                // Signed byte load with a register offset: the byte at +0x1C is read sign-extended
                // and stored at +0x1B, then +0x1B is copied the same way to +0x1A. Sign extension
                // followed by truncation to a byte leaves the stored value equal to the one read,
                // so both end up 0.
                uint val_22 = NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0);
                uint r_24 = (uint)(sbyte)val_22;
                ctx.R0 = r_24;
            }
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x1Bu, (byte)ctx.R0);
            ctx.R0 = 0x1Bu;
            {
                uint val_24 = NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0);
                uint r_26 = (uint)(sbyte)val_24;
                ctx.R0 = r_26;
            }
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x1Au, (byte)ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076E18u);
            // R0 = 0x0219F80C and R5 = 0 for the byte loop. R4 is still 0 from the earlier stores.
            ctx.R0 = 0x0219F80Cu;
            ctx.R5 = 0x0u;
        // Loop over R4 = 0..9 stores the byte R5 (0) at 0x0219F80C + R4. That is ten bytes ending
        // at 0x0219F815, just below the halfwords cleared at L26.
        L28:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076DA0u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076DB6);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076DB6);
            NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R5);
            uint r4_50 = ctx.R4;
            uint inc_7;
            {
                uint lhs_84 = r4_50;
                uint rhs_77 = 0x1u;
                uint r_84 = lhs_84 + rhs_77;
                inc_7 = r_84;
            }
            ctx.R4 = inc_7;
            uint r4_52 = ctx.R4;
            uint diff_7;
            {
                uint lhs_86 = r4_52;
                uint rhs_79 = 0xAu;
                uint r_86 = lhs_86 - rhs_79;
                ctx.N = (int)r_86 < 0;
                ctx.V = ((lhs_86 ^ rhs_79) & (lhs_86 ^ r_86)) >> 31 != 0u;
                diff_7 = r_86;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076DB6u, true);
                goto L28;
            }
            // Last FUN_01FF98E8 call: R0 = 0x021A0410, R1 = R5 = 0 through an ADDS, and R2 =
            // 0x7BC.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076DA0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076DC0u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076E1Cu);
            ctx.R0 = 0x021A0410u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076E20u);
            ctx.R2 = 0x7BCu;
            uint r5_62 = ctx.R5;
            uint addend_4 = 0x0u;
            uint sum_4 = r5_62 + addend_4;
            ctx.N = (int)sum_4 < 0;
            ctx.Z = sum_4 == 0u;
            ctx.C = sum_4 < r5_62;
            ctx.V = ((r5_62 ^ sum_4) & (addend_4 ^ sum_4)) >> 31 != 0u;
            ctx.R1 = sum_4;
            NTRModern.ARM9.Scheduler.Cycles += 0x2u;
            ctx.R14 = 0x02076DC9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076DC8);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076DC8)) return;
        L29:;
            // After the call, R1 = 0x0219F842 and R0 = 0. The loop at L30 indexes with R5, which
            // is still 0 only if the callee kept it.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076DC0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076E24u);
            ctx.R1 = 0x0219F842u;
            ctx.R0 = 0x0u;
        // Loop over R5 = 0..19 stores byte 0 at 0x0219F842 + R5, 20 bytes in all, and exits once
        // R5 reaches 0x14.
        L30:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076DC0u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076DCC);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076DCC);
            NTRModern.ARM9.Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R0);
            uint r5_64 = ctx.R5;
            uint inc_8;
            {
                uint lhs_95 = r5_64;
                uint rhs_88 = 0x1u;
                uint r_95 = lhs_95 + rhs_88;
                inc_8 = r_95;
            }
            ctx.R5 = inc_8;
            uint r5_66 = ctx.R5;
            uint diff_8;
            {
                uint lhs_97 = r5_66;
                uint rhs_90 = 0x14u;
                uint r_97 = lhs_97 - rhs_90;
                ctx.N = (int)r_97 < 0;
                ctx.Z = r_97 == 0u;
                ctx.C = lhs_97 >= rhs_90;
                ctx.V = ((lhs_97 ^ rhs_90) & (lhs_97 ^ r_97)) >> 31 != 0u;
                diff_8 = r_97;
            }
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076DCCu, true);
                goto L30;
            }
            // Final call, to FUN_02075814. R0 = 0 and R1 = 0x0219F842 are still set from the loop
            // above.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076DC0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075814u, true);
            ctx.R14 = 0x02076DD9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02076DD8);
            Funcs.FUN_02075814(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02076DD8)) return;
        L31:;
            // Epilogue: pops R3-R7 and the return address from the six words pushed at entry,
            // gives back the sequential-access saving and moves SP up by 24 bytes. The jump charge
            // uses bit 0 of the popped address to choose between Thumb and ARM timing.
            NTRModern.ARM9.Scheduler.Cycles += 0x1u + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076DC0u, 1, true);
            uint rx_3 = ctx.R13;
            uint addr_18 = rx_3;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_18);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_18 + 0x4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_18 + 0x8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_18 + 0xCu);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(addr_18 + 0x10u);
            uint ry_3 = NTRModern.ARM9.Memory.Read32(addr_18 + 0x14u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_18, 6, false);
            ctx.R13 = rx_3 + 24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ry_3, (ry_3 & 1u) != 0u);
            // A popped address equal to the entry R14, with bit 0 ignored, is a plain return. Any
            // other value goes to a loop head of this method if it matches one. Failing that, it
            // raises JumpError if the address lies elsewhere in 0x02076C26..0x02076E27, and
            // otherwise leaves through IndirectJump and TailJump.
            if ((ry_3 & ~1u) != rsave_0) {
                uint rtmp_31;
                switch (ry_3 & ~1u) {
                case 0x02076C3E:
                    goto L2;
                case 0x02076C58:
                    goto L4;
                case 0x02076C74:
                    goto L6;
                case 0x02076CF2:
                    goto L19;
                case 0x02076D0C:
                    goto L21;
                case 0x02076D16:
                    goto L22;
                case 0x02076D7E:
                    goto L26;
                case 0x02076DB6:
                    goto L28;
                case 0x02076DCC:
                    goto L30;
                }
                // Unsigned range test: addresses below 0x02076C26 wrap to large values, so one
                // compare covers both ends. The upper end is 0x02076C26 + 0x202 = 0x02076E28.
                if ((ry_3 & ~1u) - 0x02076C26u < 0x202u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02076C24", 0x02076DD8, ry_3);
                }
                // The current R14 is kept before IndirectJump and passed to TailJump together with
                // the entry return address.
                rtmp_31 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ry_3);
                LibRecomp.ARM9.Recomp.TailJump(ctx, rtmp_31, rsave_0);
            }
            // CPSR bit 5 is the Thumb state bit. It is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ry_3 & 1u) << 5), 0xFF);
        }
    }
}
