/*
 * Runs a Thumb routine on an emulated ARM9 context. It takes an index in R0 and reads a status
 * byte from a table that has a 0xB0-byte stride. For status 3 or 4 it credits two scaled amounts,
 * bumps several capped values, and makes sure a value is present in a 12-slot word table. For any
 * other status it may increment a byte counter instead. Registers, flags and memory live in ctx
 * and the Memory/Loads helpers, and Scheduler.Cycles is charged per block, per constant read and
 * per branch. Each call is wrapped in PushActiveCall/PopActiveCall with an unwinding check, and
 * each return point has a resume_ label that a pending resume or a redirected return can jump to.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to hold the index and R13 a stack pointer with 0x88 bytes of room below it.
        /// It expects R14 to hold the return address; bit 0 of that address is stripped before any
        /// comparison. R3-R7 and SP are restored on a normal return, while R0-R2 keep whatever
        /// FUN_020894C0 left in them.
        /// </summary>
        public static void FUN_0208951C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x208951Cu);
            // The epilogue compares the popped LR against this value to choose between a plain
            // return and a redirected jump.
            uint return_target = ctx.R14 & ~1u;
            // A pending resume enters the body at the label that matches its address. This skips
            // the prologue and the first block's cycle charge, so the frame and registers must
            // already be in the state they had at that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2089536u))
                    goto resume_2089536;
                if (Recomp.TakePendingResume(0x2089546u))
                    goto resume_2089546;
                if (Recomp.TakePendingResume(0x208955Cu))
                    goto resume_208955C;
                if (Recomp.TakePendingResume(0x2089574u))
                    goto resume_2089574;
                if (Recomp.TakePendingResume(0x208958Au))
                    goto resume_208958A;
                if (Recomp.TakePendingResume(0x2089592u))
                    goto resume_2089592;
                if (Recomp.TakePendingResume(0x208959Au))
                    goto resume_208959A;
                if (Recomp.TakePendingResume(0x20895A2u))
                    goto resume_20895A2;
                if (Recomp.TakePendingResume(0x20895A6u))
                    goto resume_20895A6;
                if (Recomp.TakePendingResume(0x20895B2u))
                    goto resume_20895B2;
                if (Recomp.TakePendingResume(0x20895C6u))
                    goto resume_20895C6;
                if (Recomp.TakePendingResume(0x20895DCu))
                    goto resume_20895DC;
                if (Recomp.TakePendingResume(0x20895E6u))
                    goto resume_20895E6;
                if (Recomp.TakePendingResume(0x20895F2u))
                    goto resume_20895F2;
                if (Recomp.TakePendingResume(0x20895F6u))
                    goto resume_20895F6;
                if (Recomp.TakePendingResume(0x2089600u))
                    goto resume_2089600;
                if (Recomp.TakePendingResume(0x208960Cu))
                    goto resume_208960C;
                if (Recomp.TakePendingResume(0x208961Eu))
                    goto resume_208961E;
                if (Recomp.TakePendingResume(0x208962Cu))
                    goto resume_208962C;
                if (Recomp.TakePendingResume(0x208963Cu))
                    goto resume_208963C;
                if (Recomp.TakePendingResume(0x2089652u))
                    goto resume_2089652;
                if (Recomp.TakePendingResume(0x208965Cu))
                    goto resume_208965C;
                if (Recomp.TakePendingResume(0x2089662u))
                    goto resume_2089662;
                if (Recomp.TakePendingResume(0x2089678u))
                    goto resume_2089678;
                if (Recomp.TakePendingResume(0x208967Eu))
                    goto resume_208967E;
                if (Recomp.TakePendingResume(0x2089688u))
                    goto resume_2089688;
                if (Recomp.TakePendingResume(0x2089692u))
                    goto resume_2089692;
                if (Recomp.TakePendingResume(0x208969Eu))
                    goto resume_208969E;
                if (Recomp.TakePendingResume(0x20896A0u))
                    goto resume_20896A0;
                if (Recomp.TakePendingResume(0x20896A6u))
                    goto resume_20896A6;
                if (Recomp.TakePendingResume(0x20896B8u))
                    goto resume_20896B8;
                if (Recomp.TakePendingResume(0x20896BCu))
                    goto resume_20896BC;
                if (Recomp.TakePendingResume(0x20896C0u))
                    goto resume_20896C0;
            }

            // Charges fetch cycles for the entry block, split across the two aligned regions at
            // 0x2089500 and 0x2089520 that it spans.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089500u, 2, true) + CPUTiming.FetchCycles(0x2089520u, 10, true);
            Recomp.NoteBlock(ctx, 0x208951Cu);
            // Scheduled events are serviced as soon as the cycle counter reaches NextEvent, before
            // this block does any register or memory work.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x208951Cu);
            }

            uint sp_entry = ctx.R13;
            // Pushes R3-R7 and LR as six consecutive words at SP-0x18, lowest register at the
            // lowest address, so the epilogue can pop them back in the same order from the same
            // base.
            uint sp_store_0x208951Cu = sp_entry - 0x18;
            Memory.Write32(sp_store_0x208951Cu, ctx.R3);
            Memory.Write32(sp_store_0x208951Cu + 4, ctx.R4);
            Memory.Write32(sp_store_0x208951Cu + 8, ctx.R5);
            Memory.Write32(sp_store_0x208951Cu + 12, ctx.R6);
            Memory.Write32(sp_store_0x208951Cu + 16, ctx.R7);
            Memory.Write32(sp_store_0x208951Cu + 20, ctx.R14);
            // Reduces the charge by SequentialSaving for the six-word burst at the frame base; the
            // epilogue makes the same adjustment for the pop.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_store_0x208951Cu, 6, true);
            ctx.R13 = sp_entry - 0x18;
            // Reserves another 0x70 bytes, for a total frame of 0x88. The base of this area is
            // later passed to FUN_0206B9A8, and the words at +0x26 and +0x6c are read back from
            // it.
            ctx.R13 = ctx.R13 - 0x70;
            ctx.R1 = 0xb0;
            ctx.R4 = ctx.R0;
            // Each ReadWordCycles call charges the read of the constant that is assigned on the
            // following line; here that constant is 0x21a5ef5 from 0x20896C4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896C4u);
            ctx.R6 = 0x21a5ef5;
            // R4 becomes the byte offset of the indexed entry, index times 0xB0, so index 2 gives
            // R4 = 0x160. Every per-entry table read below uses this offset and relies on R4
            // surviving the intervening calls.
            uint product_208951C = ctx.R1 * ctx.R4;
            ctx.R4 = product_208951C;
            ctx.R0 = Memory.Read8(ctx.R6 + ctx.R4);
            // Adding 0xFD and keeping the low 8 bits maps byte 3 to 0 and byte 4 to 1. Every other
            // byte becomes 2 or more; for example 5 gives 2 and 2 gives 0xFF.
            ctx.R0 = ctx.R0 + 0xfd;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            uint lhs_208951C = ctx.R0;
            uint rhs_208951C = 1;
            uint res_208951C = lhs_208951C - rhs_208951C;
            ctx.Z = res_208951C == 0;
            ctx.C = lhs_208951C >= rhs_208951C;
            ctx.V = (int)((((lhs_208951C ^ rhs_208951C) & (lhs_208951C ^ res_208951C)))) < 0;
            // C set with Z clear means the masked value is unsigned greater than 1. So only status
            // bytes 3 and 4 fall through to the crediting path, and every other value jumps to
            // resume_20896A6.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2089520u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20896A6u, true);
                goto resume_20896A6;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x2089536u, true);

        resume_2089536:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089520u, 5, true) + CPUTiming.FetchCycles(0x2089540u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896C8u);
            // R5 holds the base 0x21a5c98 for the fields at +12, +16, +0x48 and +0x50 until it is
            // overwritten with 5 at 0x208955C.
            ctx.R5 = 0x21a5c98;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896CCu);
            ctx.R0 = 0x21a5f40;
            ctx.R1 = Loads.Halfword(ctx.R5 + 12);
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R4);
            // The halfword at 0x21a5c98+12 times the per-entry halfword at 0x21a5f40+R4 goes to
            // FUN_020185E8 in R0, with 100 in R1. The R0 that comes back is the amount accumulated
            // next.
            uint product_2089536 = ctx.R1 * ctx.R0;
            ctx.R0 = product_2089536;
            uint imm_2089536 = 100;
            ctx.N = (int)imm_2089536 < 0;
            ctx.Z = imm_2089536 == 0;
            ctx.R1 = imm_2089536;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20185E8u, false);
            // R14 gets the return address with bit 0 set, while PushActiveCall and the resume
            // label use the same address with bit 0 clear.
            ctx.R14 = 0x2089547u;
            Recomp.PushActiveCall(0x2089546u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt rejects this return address, the
            // function exits at once without popping its frame. If the address is accepted,
            // execution falls into the matching label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2089546u))
                return;

        resume_2089546:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089540u, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896D0u);
            ctx.R1 = 0x21a5d18;
            ctx.R2 = Loads.Word(ctx.R1 + 8);
            uint lhs_2089546 = ctx.R2;
            uint rhs_2089546 = ctx.R0;
            // Adds the callee's result to the word at 0x21a5d18+8 with 32-bit wraparound. C and V
            // record the carry and signed overflow of that add.
            uint res_2089546 = lhs_2089546 + rhs_2089546;
            ctx.C = res_2089546 < lhs_2089546;
            ctx.V = (int)((((lhs_2089546 ^ res_2089546) & (rhs_2089546 ^ res_2089546)))) < 0;
            ctx.R0 = res_2089546;
            Memory.Write32(ctx.R1 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896D4u);
            ctx.R0 = 0x21a5f42;
            // The second product uses the halfword at 0x21a5c98+16 and the per-entry halfword at
            // 0x21a5f42+R4, again with 100 in R1.
            ctx.R1 = Loads.Halfword(ctx.R5 + 16);
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R4);
            uint product_2089546 = ctx.R1 * ctx.R0;
            ctx.R0 = product_2089546;
            uint imm_2089546 = 100;
            ctx.N = (int)imm_2089546 < 0;
            ctx.Z = imm_2089546 == 0;
            ctx.R1 = imm_2089546;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20185E8u, false);
            ctx.R14 = 0x208955Du;
            Recomp.PushActiveCall(0x208955Cu);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208955Cu))
                return;

        resume_208955C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089540u, 2, true) + CPUTiming.FetchCycles(0x2089560u, 10, true);
            ctx.R1 = Loads.Word(ctx.R5 + 0x50);
            ctx.R7 = 0;
            // The second result accumulates into the word at 0x21a5c98+0x50. The word at +0x48 is
            // then incremented by one, so 0xFFFFFFFF wraps to 0.
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R5 + 0x50, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 0x48);
            ctx.R1 = 0;
            uint lhs_208955C = ctx.R0;
            uint rhs_208955C = 1;
            uint res_208955C = lhs_208955C + rhs_208955C;
            ctx.C = res_208955C < lhs_208955C;
            ctx.V = (int)((((lhs_208955C ^ res_208955C) & (rhs_208955C ^ res_208955C)))) < 0;
            ctx.R0 = res_208955C;
            Memory.Write32(ctx.R5 + 0x48, ctx.R0);
            // FUN_020C9EE4 is called with R0 = 5 and R1 = 0. R5 keeps 5 and R7 keeps 0 so that the
            // same pair can be passed to FUN_020C9F60 afterwards.
            ctx.R0 = 5;
            uint imm_208955C = 5;
            ctx.N = (int)imm_208955C < 0;
            ctx.Z = imm_208955C == 0;
            ctx.R5 = imm_208955C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9EE4u, true);
            ctx.R14 = 0x2089575u;
            Recomp.PushActiveCall(0x2089574u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2089574u))
                return;

        resume_2089574:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089560u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896D8u);
            ctx.R2 = 0x219f914;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896DCu);
            ctx.R1 = 0x98967f;
            // The returned value is written to 0x219f914 before the comparison. If it is below
            // 0x98967F (9999999), it is incremented, stored again and passed on, so 9999998
            // becomes 9999999. A value of 9999999 or more stays as written, and the FUN_020C9F60
            // call is skipped.
            Memory.Write32(ctx.R2, ctx.R0);
            uint lhs_2089574 = ctx.R0;
            uint rhs_2089574 = ctx.R1;
            ctx.C = lhs_2089574 >= rhs_2089574;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208958Au, true);
                goto resume_208958A;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089560u, 1, true) + CPUTiming.FetchCycles(0x2089580u, 5, true);
            // FUN_020C9F60 gets the incremented value in R0, the 5 in R1 and 0 in R2. The blocks
            // at 0x20895DC and 0x2089652 use the same argument layout.
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R2, ctx.R0);
            ctx.R1 = ctx.R5;
            uint lhs_2089576 = ctx.R7;
            uint rhs_2089576 = 0;
            uint res_2089576 = lhs_2089576 + rhs_2089576;
            ctx.N = (int)res_2089576 < 0;
            ctx.Z = res_2089576 == 0;
            ctx.C = res_2089576 < lhs_2089576;
            ctx.V = (int)((((lhs_2089576 ^ res_2089576) & (rhs_2089576 ^ res_2089576)))) < 0;
            ctx.R2 = res_2089576;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9F60u, true);
            ctx.R14 = 0x208958Bu;
            Recomp.PushActiveCall(0x208958Au);
            Funcs.FUN_020C9F60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208958Au))
                return;

        resume_208958A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089580u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896E0u);
            // FUN_02089428 is called three times, with R0 = 0x3FD (1021), 0x3FD-151 = 0x366 (870)
            // and 0x3FD-150 = 0x367 (871). The later two values are derived from R5 and depend on
            // it still holding 0x3FD after each call.
            ctx.R5 = 0x3fd;
            uint lhs_208958A = ctx.R5;
            uint rhs_208958A = 0;
            uint res_208958A = lhs_208958A + rhs_208958A;
            ctx.N = (int)res_208958A < 0;
            ctx.Z = res_208958A == 0;
            ctx.C = res_208958A < lhs_208958A;
            ctx.V = (int)((((lhs_208958A ^ res_208958A) & (rhs_208958A ^ res_208958A)))) < 0;
            ctx.R0 = res_208958A;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2089428u, true);
            ctx.R14 = 0x2089593u;
            Recomp.PushActiveCall(0x2089592u);
            Funcs.FUN_02089428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2089592u))
                return;

        resume_2089592:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089580u, 4, true);
            ctx.R0 = ctx.R5;
            uint lhs_2089592 = ctx.R0;
            uint rhs_2089592 = 151;
            uint res_2089592 = lhs_2089592 - rhs_2089592;
            ctx.N = (int)res_2089592 < 0;
            ctx.Z = res_2089592 == 0;
            ctx.C = lhs_2089592 >= rhs_2089592;
            ctx.V = (int)((((lhs_2089592 ^ rhs_2089592) & (lhs_2089592 ^ res_2089592)))) < 0;
            ctx.R0 = res_2089592;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2089428u, true);
            ctx.R14 = 0x208959Bu;
            Recomp.PushActiveCall(0x208959Au);
            Funcs.FUN_02089428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208959Au))
                return;

        resume_208959A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089580u, 3, true) + CPUTiming.FetchCycles(0x20895A0u, 1, true);
            ctx.R5 = ctx.R5 - 150;
            uint lhs_208959A = ctx.R5;
            uint rhs_208959A = 0;
            uint res_208959A = lhs_208959A + rhs_208959A;
            ctx.N = (int)res_208959A < 0;
            ctx.Z = res_208959A == 0;
            ctx.C = res_208959A < lhs_208959A;
            ctx.V = (int)((((lhs_208959A ^ res_208959A) & (rhs_208959A ^ res_208959A)))) < 0;
            ctx.R0 = res_208959A;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2089428u, true);
            ctx.R14 = 0x20895A3u;
            Recomp.PushActiveCall(0x20895A2u);
            Funcs.FUN_02089428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20895A2u))
                return;

        resume_20895A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20895A0u, 2, true);
            // No argument registers are set for FUN_0207C8B4, so it sees whatever FUN_02089428
            // left in them.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207C8B4u, true);
            ctx.R14 = 0x20895A7u;
            Recomp.PushActiveCall(0x20895A6u);
            Funcs.FUN_0207C8B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20895A6u))
                return;

        resume_20895A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20895A0u, 6, true);
            // FUN_02078A44 is queried with R0 = 0x31, R1 = 0 and R2 = 0. R7 keeps 0x31 for the
            // possible FUN_02078A8C call in the clamp branch.
            ctx.R0 = 0x31;
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint imm_20895A6 = 0x31;
            ctx.N = (int)imm_20895A6 < 0;
            ctx.Z = imm_20895A6 == 0;
            ctx.R7 = imm_20895A6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2078A44u, true);
            ctx.R14 = 0x20895B3u;
            Recomp.PushActiveCall(0x20895B2u);
            Funcs.FUN_02078A44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20895B2u))
                return;

        resume_20895B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20895A0u, 2, true);
            uint return_ptr_20895B2u = ctx.R0;
            // A zero result skips the capped update entirely and goes on to the status re-read at
            // 0x20895E6.
            ctx.Z = return_ptr_20895B2u == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20895E6u, true);
                goto resume_20895E6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20895A0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896C8u);
            ctx.R0 = 0x21a5c98;
            // The update also requires the byte at 0x21a5c98+9 to equal 0x19; any other value
            // skips it.
            ctx.R0 = Memory.Read8(ctx.R0 + 9);
            uint lhs_20895B4 = ctx.R0;
            uint rhs_20895B4 = 0x19;
            uint res_20895B4 = lhs_20895B4 - rhs_20895B4;
            ctx.Z = res_20895B4 == 0;
            ctx.C = lhs_20895B4 >= rhs_20895B4;
            ctx.V = (int)((((lhs_20895B4 ^ rhs_20895B4) & (lhs_20895B4 ^ res_20895B4)))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20895E6u, true);
                goto resume_20895E6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20895A0u, 1, true) + CPUTiming.FetchCycles(0x20895C0u, 3, true);
            ctx.R0 = 0x14;
            uint imm_20895C0 = 0;
            ctx.N = (int)imm_20895C0 < 0;
            ctx.Z = imm_20895C0 == 0;
            ctx.R1 = imm_20895C0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9EE4u, true);
            ctx.R14 = 0x20895C7u;
            Recomp.PushActiveCall(0x20895C6u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20895C6u))
                return;

        resume_20895C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20895C0u, 5, true);
            // Adds one and keeps the low 8 bits, so 0xFF wraps to 0. A result below 0x19 is stored
            // as is, for example 23 becomes 24. A result that reaches 25 calls FUN_02078A8C(0x31,
            // 0, 1) and is clamped to 25 in R5.
            ctx.R0 = ctx.R0 + 1;
            ctx.R0 = ctx.R0 << 24;
            ctx.R5 = ctx.R0 >> 24;
            uint lhs_20895C6 = ctx.R5;
            uint rhs_20895C6 = 0x19;
            ctx.C = lhs_20895C6 >= rhs_20895C6;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20895DCu, true);
                goto resume_20895DC;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20895C0u, 6, true);
            uint lhs_20895D0 = ctx.R7;
            uint rhs_20895D0 = 0;
            uint res_20895D0 = lhs_20895D0 + rhs_20895D0;
            ctx.C = res_20895D0 < lhs_20895D0;
            ctx.V = (int)((((lhs_20895D0 ^ res_20895D0) & (rhs_20895D0 ^ res_20895D0)))) < 0;
            ctx.R0 = res_20895D0;
            ctx.R1 = 0;
            ctx.R2 = 1;
            uint imm_20895D0 = 0x19;
            ctx.N = (int)imm_20895D0 < 0;
            ctx.Z = imm_20895D0 == 0;
            ctx.R5 = imm_20895D0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2078A8Cu, true);
            ctx.R14 = 0x20895DDu;
            Recomp.PushActiveCall(0x20895DCu);
            Funcs.FUN_02078A8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20895DCu))
                return;

        resume_20895DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20895C0u, 2, true) + CPUTiming.FetchCycles(0x20895E0u, 3, true);
            // The possibly clamped value is written back with FUN_020C9F60. R1 is the same 0x14
            // that was passed to FUN_020C9EE4, and R2 is 0.
            uint lhs_20895DC = ctx.R5;
            uint rhs_20895DC = 0;
            uint res_20895DC = lhs_20895DC + rhs_20895DC;
            ctx.C = res_20895DC < lhs_20895DC;
            ctx.V = (int)((((lhs_20895DC ^ res_20895DC) & (rhs_20895DC ^ res_20895DC)))) < 0;
            ctx.R0 = res_20895DC;
            ctx.R1 = 0x14;
            uint imm_20895DC = 0;
            ctx.N = (int)imm_20895DC < 0;
            ctx.Z = imm_20895DC == 0;
            ctx.R2 = imm_20895DC;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9F60u, true);
            ctx.R14 = 0x20895E7u;
            Recomp.PushActiveCall(0x20895E6u);
            Funcs.FUN_020C9F60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20895E6u))
                return;

        resume_20895E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20895E0u, 3, true);
            // Re-reads the entry's status byte, relying on R4 and R6 surviving the calls above.
            // Status 4 selects the unsigned halfword at 0x21a5f28+R4 as R5; any other status
            // selects the sign-extended halfword at 0x21a5eea+R4.
            ctx.R0 = Memory.Read8(ctx.R6 + ctx.R4);
            uint diff_20895E6 = ctx.R0 - 4;
            ctx.Z = diff_20895E6 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20895F2u, true);
                goto resume_20895F2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20895E0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896E4u);
            ctx.R0 = 0x21a5f28;
            ctx.R5 = Loads.Halfword(ctx.R0 + ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20895F6u, true);
            goto resume_20895F6;

        resume_20895F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20895E0u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896E8u);
            ctx.R0 = 0x21a5eea;
            // Sign extension turns a stored 0xFFFF into 0xFFFFFFFF in R5. That value then flows
            // into the 0xF5 comparison, FUN_02087568 and the table scan.
            ctx.R5 = Loads.SignedHalfword(ctx.R0 + ctx.R4);

        resume_20895F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20895E0u, 5, true);
            // R4 is reused to hold the address of the 0x70-byte local area. FUN_0206B9A8 receives
            // that address in R0 and the selected value in R1.
            ctx.R4 = ctx.R13;
            ctx.R0 = ctx.R4;
            uint lhs_20895F6 = ctx.R5;
            uint rhs_20895F6 = 0;
            uint res_20895F6 = lhs_20895F6 + rhs_20895F6;
            ctx.N = (int)res_20895F6 < 0;
            ctx.Z = res_20895F6 == 0;
            ctx.C = res_20895F6 < lhs_20895F6;
            ctx.V = (int)((((lhs_20895F6 ^ res_20895F6) & (rhs_20895F6 ^ res_20895F6)))) < 0;
            ctx.R1 = res_20895F6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206B9A8u, true);
            ctx.R14 = 0x2089601u;
            Recomp.PushActiveCall(0x2089600u);
            Funcs.FUN_0206B9A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2089600u))
                return;

        resume_2089600:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089600u, 5, true);
            ctx.R0 = 1;
            ctx.R1 = Loads.Word(ctx.R13 + 0x6c);
            // ~1 is 0xFFFFFFFE. If the word at SP+0x6c equals it, R4 becomes 0 and the byte read
            // below comes from address 0x26 instead of SP+0x26.
            ctx.R0 = ~ctx.R0;
            uint diff_2089600 = ctx.R1 - ctx.R0;
            ctx.Z = diff_2089600 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208960Cu, true);
                goto resume_208960C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089600u, 1, true);
            ctx.R4 = 0;

        resume_208960C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089600u, 4, true);
            ctx.R4 = ctx.R4 + 0x26;
            ctx.R0 = Memory.Read8(ctx.R4);
            uint lhs_208960C = ctx.R0;
            uint rhs_208960C = 1;
            uint res_208960C = lhs_208960C - rhs_208960C;
            ctx.Z = res_208960C == 0;
            ctx.C = lhs_208960C >= rhs_208960C;
            ctx.V = (int)((((lhs_208960C ^ rhs_208960C) & (lhs_208960C ^ res_208960C)))) < 0;
            // Only a byte of exactly 1 leads to the call to FUN_020C9F60 with R0 = 1, R1 = 3 and
            // the selected value in R2.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208961Eu, true);
                goto resume_208961E;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089600u, 5, true);
            ctx.R0 = 1;
            ctx.R1 = 3;
            uint lhs_2089614 = ctx.R5;
            uint rhs_2089614 = 0;
            uint res_2089614 = lhs_2089614 + rhs_2089614;
            ctx.N = (int)res_2089614 < 0;
            ctx.Z = res_2089614 == 0;
            ctx.C = res_2089614 < lhs_2089614;
            ctx.V = (int)((((lhs_2089614 ^ res_2089614) & (rhs_2089614 ^ res_2089614)))) < 0;
            ctx.R2 = res_2089614;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9F60u, true);
            ctx.R14 = 0x208961Fu;
            Recomp.PushActiveCall(0x208961Eu);
            Funcs.FUN_020C9F60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208961Eu))
                return;

        resume_208961E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089600u, 1, true) + CPUTiming.FetchCycles(0x2089620u, 6, true);
            // A second capped update is gated on FUN_02078A44(0x41, 0, 0). R6 keeps 0x41 and R7
            // keeps 0 for the calls inside it.
            ctx.R0 = 0x41;
            ctx.R1 = 0;
            ctx.R2 = 0;
            ctx.R6 = 0x41;
            uint imm_208961E = 0;
            ctx.N = (int)imm_208961E < 0;
            ctx.Z = imm_208961E == 0;
            ctx.R7 = imm_208961E;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2078A44u, true);
            ctx.R14 = 0x208962Du;
            Recomp.PushActiveCall(0x208962Cu);
            Funcs.FUN_02078A44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208962Cu))
                return;

        resume_208962C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089620u, 2, true);
            uint return_ptr_208962Cu = ctx.R0;
            ctx.Z = return_ptr_208962Cu == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208965Cu, true);
                goto resume_208965C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089620u, 2, true);
            // This update runs only when the selected value in R5 is exactly 0xF5.
            uint diff_208962E = ctx.R5 - 0xf5;
            ctx.Z = diff_208962E == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208965Cu, true);
                goto resume_208965C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089620u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896ECu);
            // Reads the current value with FUN_020C9EE4(0x192, 0).
            ctx.R0 = 0x192;
            uint lhs_2089634 = ctx.R7;
            uint rhs_2089634 = 0;
            uint res_2089634 = lhs_2089634 + rhs_2089634;
            ctx.N = (int)res_2089634 < 0;
            ctx.Z = res_2089634 == 0;
            ctx.C = res_2089634 < lhs_2089634;
            ctx.V = (int)((((lhs_2089634 ^ res_2089634) & (rhs_2089634 ^ res_2089634)))) < 0;
            ctx.R1 = res_2089634;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9EE4u, true);
            ctx.R14 = 0x208963Du;
            Recomp.PushActiveCall(0x208963Cu);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208963Cu))
                return;

        resume_208963C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089620u, 2, true) + CPUTiming.FetchCycles(0x2089640u, 3, true);
            // Uses the same increment-and-clamp as the 0x19 case, but with a limit of 10. So 8
            // becomes 9 and is stored, while 9 becomes 10, calls FUN_02078A8C(0x41, 0, 1), and
            // stores 10. 0xFF wraps to 0 through the 8-bit mask.
            ctx.R0 = ctx.R0 + 1;
            ctx.R0 = ctx.R0 << 24;
            ctx.R4 = ctx.R0 >> 24;
            uint lhs_208963C = ctx.R4;
            uint rhs_208963C = 10;
            ctx.C = lhs_208963C >= rhs_208963C;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2089652u, true);
                goto resume_2089652;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089640u, 6, true);
            ctx.R0 = ctx.R6;
            uint lhs_2089646 = ctx.R7;
            uint rhs_2089646 = 0;
            uint res_2089646 = lhs_2089646 + rhs_2089646;
            ctx.C = res_2089646 < lhs_2089646;
            ctx.V = (int)((((lhs_2089646 ^ res_2089646) & (rhs_2089646 ^ res_2089646)))) < 0;
            ctx.R1 = res_2089646;
            ctx.R2 = 1;
            uint imm_2089646 = 10;
            ctx.N = (int)imm_2089646 < 0;
            ctx.Z = imm_2089646 == 0;
            ctx.R4 = imm_2089646;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2078A8Cu, true);
            ctx.R14 = 0x2089653u;
            Recomp.PushActiveCall(0x2089652u);
            Funcs.FUN_02078A8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2089652u))
                return;

        resume_2089652:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089640u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896ECu);
            // The result is written back with FUN_020C9F60(R4, 0x192, 0).
            ctx.R1 = 0x192;
            uint lhs_2089652 = ctx.R4;
            uint rhs_2089652 = 0;
            uint res_2089652 = lhs_2089652 + rhs_2089652;
            ctx.C = res_2089652 < lhs_2089652;
            ctx.V = (int)((((lhs_2089652 ^ res_2089652) & (rhs_2089652 ^ res_2089652)))) < 0;
            ctx.R0 = res_2089652;
            uint imm_2089652 = 0;
            ctx.N = (int)imm_2089652 < 0;
            ctx.Z = imm_2089652 == 0;
            ctx.R2 = imm_2089652;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20C9F60u, true);
            ctx.R14 = 0x208965Du;
            Recomp.PushActiveCall(0x208965Cu);
            Funcs.FUN_020C9F60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208965Cu))
                return;

        resume_208965C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089640u, 2, true) + CPUTiming.FetchCycles(0x2089660u, 1, true);
            // FUN_02087568 receives the selected value. A nonzero result enables the bounded
            // increment of the halfword at 0x219f7ec+2.
            uint lhs_208965C = ctx.R5;
            uint rhs_208965C = 0;
            uint res_208965C = lhs_208965C + rhs_208965C;
            ctx.N = (int)res_208965C < 0;
            ctx.Z = res_208965C == 0;
            ctx.C = res_208965C < lhs_208965C;
            ctx.V = (int)((((lhs_208965C ^ res_208965C) & (rhs_208965C ^ res_208965C)))) < 0;
            ctx.R0 = res_208965C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2087568u, true);
            ctx.R14 = 0x2089663u;
            Recomp.PushActiveCall(0x2089662u);
            Funcs.FUN_02087568(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2089662u))
                return;

        resume_2089662:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089660u, 2, true);
            uint return_ptr_2089662u = ctx.R0;
            ctx.Z = return_ptr_2089662u == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2089678u, true);
                goto resume_2089678;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089660u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896F0u);
            ctx.R1 = 0x219f7ec;
            ctx.R0 = 2;
            // Both halfwords are sign-extended. N == V after the subtraction means the value at +2
            // is signed greater than or equal to the value at +4, and then nothing changes. For
            // example 3 and 5 store 4 at +2, while 5 and 5 leave it alone.
            ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R0 = 4;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            uint lhs_2089664 = ctx.R2;
            uint rhs_2089664 = ctx.R0;
            uint res_2089664 = lhs_2089664 - rhs_2089664;
            ctx.N = (int)res_2089664 < 0;
            ctx.V = (int)((((lhs_2089664 ^ rhs_2089664) & (lhs_2089664 ^ res_2089664)))) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2089678u, true);
                goto resume_2089678;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089660u, 2, true);
            ctx.R0 = ctx.R2 + 1;
            // Write16 keeps only the low 16 bits of the incremented value.
            Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);

        resume_2089678:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089660u, 3, true);
            // First scan: R2 walks the twelve words at 0x21a5d4c looking for the selected value.
            // The loop test sits at 0x2089688, so the scan starts there with R2 = 0.
            ctx.R2 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896F4u);
            ctx.R1 = 0x21a5d4c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2089688u, true);
            goto resume_2089688;

        resume_208967E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089660u, 1, true) + CPUTiming.FetchCycles(0x2089680u, 3, true);
            // The loop head polls scheduled events on every pass, so the scan gives event handling
            // a chance each iteration.
            Recomp.NoteBlock(ctx, 0x208967Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x208967Eu);
            }

            ctx.R0 = ctx.R2 << 2;
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            uint lhs_208967E = ctx.R5;
            uint rhs_208967E = ctx.R0;
            uint res_208967E = lhs_208967E - rhs_208967E;
            ctx.N = (int)res_208967E < 0;
            ctx.Z = res_208967E == 0;
            ctx.C = lhs_208967E >= rhs_208967E;
            ctx.V = (int)((((lhs_208967E ^ rhs_208967E) & (lhs_208967E ^ res_208967E)))) < 0;
            // A match ends the scan and goes straight to the two final calls, leaving the table
            // unchanged.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20896B8u, true);
                goto resume_20896B8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089680u, 1, true);
            ctx.R2 = ctx.R2 + 1;

        resume_2089688:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089680u, 2, true);
            uint lhs_2089688 = ctx.R2;
            uint rhs_2089688 = 12;
            uint res_2089688 = lhs_2089688 - rhs_2089688;
            ctx.N = (int)res_2089688 < 0;
            ctx.V = (int)((((lhs_2089688 ^ rhs_2089688) & (lhs_2089688 ^ res_2089688)))) < 0;
            // N != V after subtracting 12 is the signed less-than test, so the body runs for R2 =
            // 0 through 11.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208967Eu, true);
                goto resume_208967E;
            }

            // No match in any of the twelve slots, so a second scan restarts at slot 0 in R3 and
            // stores the value in the first slot that holds 0. For example, if slots 0 and 1 are
            // nonzero and slot 2 is zero, the value goes to 0x21a5d4c+8. If all twelve slots are
            // nonzero, the value is not recorded.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089680u, 3, true);
            ctx.R3 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896F4u);
            ctx.R1 = 0x21a5d4c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20896A0u, true);
            goto resume_20896A0;

        resume_2089692:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089680u, 4, true);
            Recomp.NoteBlock(ctx, 0x2089692u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x2089692u);
            }

            ctx.R2 = ctx.R3 << 2;
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R2);
            uint lhs_2089692 = ctx.R0;
            uint rhs_2089692 = 0;
            uint res_2089692 = lhs_2089692 - rhs_2089692;
            ctx.N = (int)res_2089692 < 0;
            ctx.Z = res_2089692 == 0;
            ctx.C = lhs_2089692 >= rhs_2089692;
            ctx.V = (int)((((lhs_2089692 ^ rhs_2089692) & (lhs_2089692 ^ res_2089692)))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x208969Eu, true);
                goto resume_208969E;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089680u, 2, true);
            // R2 still holds the slot's byte offset (R3 * 4), so the store hits the slot that was
            // just tested.
            Memory.Write32(ctx.R1 + ctx.R2, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20896B8u, true);
            goto resume_20896B8;

        resume_208969E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089680u, 1, true);
            ctx.R3 = ctx.R3 + 1;

        resume_20896A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20896A0u, 2, true);
            uint lhs_20896A0 = ctx.R3;
            uint rhs_20896A0 = 12;
            uint res_20896A0 = lhs_20896A0 - rhs_20896A0;
            ctx.N = (int)res_20896A0 < 0;
            ctx.Z = res_20896A0 == 0;
            ctx.C = lhs_20896A0 >= rhs_20896A0;
            ctx.V = (int)((((lhs_20896A0 ^ rhs_20896A0) & (lhs_20896A0 ^ res_20896A0)))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2089692u, true);
                goto resume_2089692;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20896A0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20896B8u, true);
            goto resume_20896B8;

        // This branch is taken from the entry check when the status is neither 3 nor 4. If bit 0
        // of the word at 0x21a5ef0+R4 is set, the byte at 0x21a5f2d+R4 is incremented, and the
        // byte store wraps 0xFF to 0.
        resume_20896A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20896A0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896F8u);
            ctx.R0 = 0x21a5ef0;
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R4);
            ctx.R0 = 1;
            uint masked_20896A6 = ctx.R0 & ctx.R1;
            ctx.N = (int)masked_20896A6 < 0;
            ctx.Z = masked_20896A6 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20896B8u, true);
                goto resume_20896B8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20896A0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20896FCu);
            ctx.R1 = 0x21a5f2d;
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R4);
            uint lhs_20896B0 = ctx.R0;
            uint rhs_20896B0 = 1;
            uint res_20896B0 = lhs_20896B0 + rhs_20896B0;
            ctx.N = (int)res_20896B0 < 0;
            ctx.Z = res_20896B0 == 0;
            ctx.C = res_20896B0 < lhs_20896B0;
            ctx.V = (int)((((lhs_20896B0 ^ res_20896B0) & (rhs_20896B0 ^ res_20896B0)))) < 0;
            ctx.R0 = res_20896B0;
            Memory.Write8(ctx.R1 + ctx.R4, (byte)ctx.R0);

        // Both branches join here to call FUN_02089444 and then FUN_020894C0, unless an unwind has
        // already returned early. No argument registers are set for these calls.
        resume_20896B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20896A0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2089444u, true);
            ctx.R14 = 0x20896BDu;
            Recomp.PushActiveCall(0x20896BCu);
            Funcs.FUN_02089444(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20896BCu))
                return;

        resume_20896BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20896A0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20894C0u, true);
            ctx.R14 = 0x20896C1u;
            Recomp.PushActiveCall(0x20896C0u);
            Funcs.FUN_020894C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20896C0u))
                return;

        resume_20896C0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20896C0u, 2, true);
            // Drops the 0x70-byte local area, then pops R3-R7 and the saved LR from the six words
            // pushed at entry, which leaves SP at its entry value.
            ctx.R13 = ctx.R13 + 0x70;
            uint sp_load_0x20896C0u = ctx.R13;
            ctx.R3 = Memory.Read32(sp_load_0x20896C0u);
            ctx.R4 = Memory.Read32(sp_load_0x20896C0u + 4);
            ctx.R5 = Memory.Read32(sp_load_0x20896C0u + 8);
            ctx.R6 = Memory.Read32(sp_load_0x20896C0u + 12);
            ctx.R7 = Memory.Read32(sp_load_0x20896C0u + 16);
            uint return_addr_20896C0u = Memory.Read32(sp_load_0x20896C0u + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_load_0x20896C0u, 6, false);
            ctx.R13 = sp_load_0x20896C0u + 24;
            // Bit 0 of the popped address selects the cost of the return jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(return_addr_20896C0u, (return_addr_20896C0u & 1) != 0);
            // A popped address other than return_target is first matched against this function's
            // own labels. On a match, execution continues there with the popped registers and SP
            // already in place.
            if ((return_addr_20896C0u & ~1u) != return_target)
            {
                switch (return_addr_20896C0u & ~1u)
                {
                    case 0x2089536u:
                        goto resume_2089536;
                    case 0x208958Au:
                        goto resume_208958A;
                    case 0x20895DCu:
                        goto resume_20895DC;
                    case 0x20895E6u:
                        goto resume_20895E6;
                    case 0x20895F2u:
                        goto resume_20895F2;
                    case 0x20895F6u:
                        goto resume_20895F6;
                    case 0x208960Cu:
                        goto resume_208960C;
                    case 0x208961Eu:
                        goto resume_208961E;
                    case 0x2089652u:
                        goto resume_2089652;
                    case 0x208965Cu:
                        goto resume_208965C;
                    case 0x2089678u:
                        goto resume_2089678;
                    case 0x208967Eu:
                        goto resume_208967E;
                    case 0x2089688u:
                        goto resume_2089688;
                    case 0x2089692u:
                        goto resume_2089692;
                    case 0x208969Eu:
                        goto resume_208969E;
                    case 0x20896A0u:
                        goto resume_20896A0;
                    case 0x20896A6u:
                        goto resume_20896A6;
                    case 0x20896B8u:
                        goto resume_20896B8;
                }

                // The unsigned subtraction turns this into a range check for 0x208951E..0x20896FF,
                // because an address below the start wraps to a huge number. An address inside
                // that range but not at a known label throws; one outside it goes to IndirectJump
                // and then to TailJump with the link value read just before.
                if ((return_addr_20896C0u & ~1u) - 0x208951Eu < 0x1e2)
                {
                    throw Recomp.JumpError("FUN_0208951C", 0x20896C2u, return_addr_20896C0u);
                }

                uint link_register = ctx.R14;
                Recomp.IndirectJump(ctx, return_addr_20896C0u);
                Recomp.TailJump(ctx, link_register, return_target);
            }

            // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address as it
            // stands after the last call.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((return_addr_20896C0u & 0x1u) << 5), 0xFF);
        }
    }
}
