/*
 * Three Thumb routines run against emulated ARM9 state: registers and flags live in ctx, memory
 * goes through Memory and Loads, and each block adds its fetch and access costs to
 * Scheduler.Cycles, running HandleEvents once NextEvent is reached. Each routine pushes saved
 * registers and its return address below R13 and wraps every call in PushActiveCall and
 * PopActiveCall. It then pops and returns by comparing the popped address with the caller address
 * captured at entry. A pending resume taken at entry lets a routine start straight after one of
 * its call sites.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // void FUN_020b5f88(void)
        public static void FUN_020B5F88(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B5F88);
            // The caller's return address with bit 0 cleared is captured before any call
            // overwrites R14, and the epilogue compares the popped address against it to tell a
            // plain return from an indirect jump.
            uint curThumbEntry = ctx.R14 & 0xFFFFFFFEu;
            // With no pending resume, or one for another address, the whole body runs. When
            // TakePendingResume claims 0x020B5FA2, the body is skipped and execution goes straight
            // to the epilogue after the call to FUN_020CFD78.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020B5FA2))
            {
                Scheduler.Cycles +=
                    CPUTiming.FetchCycles(0x020B5F80, 0xC, true) +
                    CPUTiming.FetchCycles(0x020B5FA0, 0x1, true);
                Recomp.NoteBlock(ctx, 0x020B5F88);
                // The check runs after the block's fetch cost is charged, so a block that reaches
                // NextEvent handles events before it touches memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B5F88);
                // R4 goes to the lower word and R14 to the one above it, and R13 drops only after
                // both stores, matching the pop order in the epilogue.
                uint r13_uint = ctx.R13;
                uint addr1 = r13_uint - 8;
                Memory.Write32(addr1, ctx.R4);
                Memory.Write32(addr1 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 2, true);
                ctx.R13 = r13_uint - 8;
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R1;
                // Builds R1 = arg0 + arg2 * 4, the address of a word slot. For R0 = 0x1000 and R2
                // = 3 it gives 0x100C, and the load below reads 0x101C.
                ctx.R1 = ctx.R2 << 2;
                uint op1 = ctx.R4;
                uint ADD_RESULT = op1 + ctx.R1;
                // Only V is computed here, because the shift below sets N, Z and C. After both
                // steps, V comes from the add and the other flags from the shift.
                ctx.V = (((op1 ^ ADD_RESULT) & (ctx.R1  ^ ADD_RESULT)) >> 31) != 0;
                ctx.R1 = ADD_RESULT;
                uint tmp_ADDRESS = ctx.R2 << 3;
                ctx.N = tmp_ADDRESS >> 31 != 0;
                ctx.Z = tmp_ADDRESS == 0;
                // C takes the last bit shifted out by a left shift of three, which is bit 29 of
                // R2. For R2 = 0x20000001 the result is 8 and C is set.
                ctx.C = (ctx.R2 & 0x20000000) != 0;
                ctx.R3 = tmp_ADDRESS;
                ctx.R2 = 0x020F0E20;
                // Only the cycle cost of the literal load is charged, and the constant is used
                // directly as a table base.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B5FA4);
                ctx.R4 = 0x020F0E21;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B5FA8);
                // Both tables are indexed by R2 * 8 in R3, and the second base is one byte past
                // the first. R2 and R3 therefore receive two adjacent bytes at the same index,
                // each sign-extended to 32 bits, so 0xFF becomes 0xFFFFFFFF.
                ctx.R2 = (uint)(short)(sbyte)(Memory.Read8(ctx.R2 + ctx.R3));
                ctx.R3 = (uint)(short)(sbyte)(Memory.Read8(ctx.R4 + ctx.R3));
                // ldr        r1,[r1, #0x10]
                ctx.R1 = Loads.Word((ctx.R1 + 16));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFD78, true);
                // bl         FUN_020cfd78                                     undefined FUN_020cfd78()
                ctx.R14 = 0x020B5FA3;
                Recomp.PushActiveCall(0x020B5FA2);
                Funcs.FUN_020CFD78(ctx);
                // If the callee ends while unwinding, this call is popped and the routine
                // continues only when TryResumeAt accepts this call site; otherwise it returns at
                // once without running its epilogue.
                if (Recomp.IsUnwinding)
                {
                    Recomp.PopActiveCall();
                    if (!Recomp.TryResumeAt(0x020B5FA2)) return;
                }
                else
                {
                    Recomp.PopActiveCall();
                }
            }
            Scheduler.Cycles +=
                1 +
                CPUTiming.FetchCycles(0x020B5FA0, 0x1, true);
            // ldmia      sp!,{r4,r14}
            uint addr2 = ctx.R13;
            // The return address is popped into a local rather than into ctx.R14, so R14 keeps the
            // value the tail-jump path hands on.
            ctx.R4 = Memory.Read32(addr2);
            uint tmp_ALU_THUMB_14 = Memory.Read32(addr2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
            ctx.R13 = addr2 + 8;
            // nop
            // bx r14
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_ALU_THUMB_14, (tmp_ALU_THUMB_14 & 1) != 0);
            // A popped address equal to the entry-time return is an ordinary return and only
            // updates the T bit. Any other address is handled as an indirect jump.
            if ((tmp_ALU_THUMB_14 & 0xFFFFFFFE) != curThumbEntry)
            {
                // The unsigned subtraction folds a range check into one compare. Addresses from
                // 0x020B5F8A up to 0x020B5FAB raise JumpError, while anything below 0x020B5F8A
                // wraps to a large value and goes to IndirectJump.
                if ((tmp_ALU_THUMB_14 & 0xFFFFFFFE) - 0x020B5F8A < 34)
                    throw Recomp.JumpError("FUN_020B5F88", 0x020B5FA2, tmp_ALU_THUMB_14); // This jump could act as a goto.
                uint tmp_ALU_THUMB_14_LINK = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_ALU_THUMB_14);
                Recomp.TailJump(ctx, tmp_ALU_THUMB_14_LINK, curThumbEntry);
            }
            // Bit 0 of the return address is copied into the T bit (0x20) of CPSR: an odd
            // return address sets it and an even one clears it.
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | (byte)((tmp_ALU_THUMB_14 & 1) << 5)), 0xFF);
        }

        // void FUN_020b5fac(void)
        public static void FUN_020B5FAC(RecompContext ctx)
        {
            // Takes an object pointer in R0 and stores 0x0210BAF8 in its first word. It calls
            // FUN_020BB804 for each non-zero word among eleven slots at offset 16 and zeroes that
            // slot, then calls FUN_020CF3B4 with the object and returns the object in R0.
            Recomp.NoteEntry(0x020B5FAC);
            uint curThumbEntry = ctx.R14 & 0xFFFFFFFEu;
            // A successful TakePendingResume jumps to its label and skips the prologue. The code
            // from there on uses whatever stack frame and R4 to R7 the context already holds.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B5FB8)) goto L_0x020b5fb8;
                if (Recomp.TakePendingResume(0x020B5FC6)) goto L_0x020b5fc6;
                if (Recomp.TakePendingResume(0x020B5FCA)) goto L_0x020b5fca;
                if (Recomp.TakePendingResume(0x020B5FD6)) goto L_0x020b5fd6;
            }
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x020B5FA0, 0x6, true);
            Recomp.NoteBlock(ctx, 0x020B5FAC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B5FAC);
            // Pushes R3 to R7 and R14 as six words, with the lowest register at the lowest
            // address, matching the six-word pop in the epilogue.
            uint r13_uint = ctx.R13;
            uint addr1 = r13_uint - 24;
            Memory.Write32(addr1, ctx.R3);
            Memory.Write32(addr1 + 4, ctx.R4);
            Memory.Write32(addr1 + 8, ctx.R5);
            Memory.Write32(addr1 + 12, ctx.R6);
            Memory.Write32(addr1 + 16, ctx.R7);
            Memory.Write32(addr1 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 6, true);
            ctx.R13 = r13_uint - 24;
            ctx.R5 = ctx.R0;
            ctx.R0 = 0x0210BAF8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B5FDC);
            // R4 is the slot index starting at 0, and R7 holds the zero written into each visited
            // slot.
            ctx.R4 = 0x00000000;
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R7 = ctx.R4;
        L_0x020b5fb8:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x020B5FA0, 0x4, true) +
                CPUTiming.FetchCycles(0x020B5FC0, 0x1, true);
            // The loop head is also a resume target and an epilogue jump target, so it charges its
            // own fetch cost and checks events on every pass.
            Recomp.NoteBlock(ctx, 0x020B5FB8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B5FB8);
            // R6 = index * 4 is kept for the store after the call. For index 3 the slot is read
            // from object + 28.
            ctx.R6 = ctx.R4 << 2;
            ctx.R0 = ctx.R5 + ctx.R6;
            // ldr        r0,[r0, #0x10]
            ctx.R0 = Loads.Word((ctx.R0 + 16));
            uint op1 = ctx.R0;
            uint op2 = (uint)(0);
            uint ALU = op1 - op2;
            ctx.N = (ALU >> 31) != 0;
            ctx.Z = ALU == 0;
            // Comparing with zero always leaves C set and V clear. Only Z decides, and an empty
            // slot skips both the call and the store.
            ctx.C = (op1 >= op2);
            ctx.V = (((op1 ^ op2) & (op1  ^ ALU)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5FCA, true);
                goto L_0x020b5fca;
            }
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x020B5FC0, 0x2, true);
            // bl         FUN_020bb804                                     undefined FUN_020bb804()
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BB804, true);
            // FUN_020BB804 receives the non-zero slot value in R0.
            ctx.R14 = 0x020B5FC7;
            Recomp.PushActiveCall(0x020B5FC6);
            Funcs.FUN_020BB804(ctx);
            if (Recomp.IsUnwinding)
            {
                Recomp.PopActiveCall();
                if (!Recomp.TryResumeAt(0x020B5FC6)) return;
            }
            else
            {
                Recomp.PopActiveCall();
            }
        L_0x020b5fc6:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x020B5FC0, 0x2, true);
            // The slot address is rebuilt from R5 and R6 because the call may have changed R0. The
            // slot is then set to the zero in R7.
            ctx.R0 = ctx.R5 + ctx.R6;
            Memory.Write32(ctx.R0 + 16, ctx.R7);
        L_0x020b5fca:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x020B5FC0, 0x3, true);
            // N != V is a signed less-than against 11. Index 10 gives 0xFFFFFFFF, with N set and V
            // clear, and loops again; index 11 gives 0 and falls through, so slots 0 to 10 are
            // visited.
            ctx.R4 = ctx.R4 + 1;
            uint op3 = ctx.R4;
            uint op4 = (uint)(11);
            uint ALU2 = op3 - op4;
            ctx.N = (ALU2 >> 31) != 0;
            ctx.V = (((op3 ^ op4) & (op3  ^ ALU2)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5FB8, true);
                goto L_0x020b5fb8;
            }
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x020B5FC0, 0x3, true);
            uint op5 = ctx.R5;
            uint op6 = (uint)(0);
            // Adding zero copies R5 into R0 as the argument for FUN_020CF3B4. C and V always come
            // out clear, and N and Z follow R5.
            uint ALU3 = op5 + op6;
            ctx.N = (ALU3 >> 31) != 0;
            ctx.Z = ALU3 == 0;
            ctx.C = ALU3 < op5;
            ctx.V = (((op5 ^ ALU3) & (op6  ^ ALU3)) >> 31) != 0;
            ctx.R0 = ALU3;
            // bl         FUN_020cf3b4                                     undefined FUN_020cf3b4()
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
            ctx.R14 = 0x020B5FD7;
            Recomp.PushActiveCall(0x020B5FD6);
            Funcs.FUN_020CF3B4(ctx);
            if (Recomp.IsUnwinding)
            {
                Recomp.PopActiveCall();
                if (!Recomp.TryResumeAt(0x020B5FD6)) return;
            }
            else
            {
                Recomp.PopActiveCall();
            }
        L_0x020b5fd6:
            Scheduler.Cycles +=
                1 +
                CPUTiming.FetchCycles(0x020B5FC0, 0x2, true);
            uint op7 = ctx.R5;
            uint op8 = (uint)(0);
            // R5 is copied to R0 again, so the routine returns the object pointer whatever
            // FUN_020CF3B4 left in R0.
            uint ALU4 = op7 + op8;
            ctx.N = (ALU4 >> 31) != 0;
            ctx.Z = ALU4 == 0;
            ctx.C = ALU4 < op7;
            ctx.V = (((op7 ^ ALU4) & (op8  ^ ALU4)) >> 31) != 0;
            ctx.R0 = ALU4;
            // ldmia      sp!,{r3,r4,r5,r6,r7,r14}
            uint addr2 = ctx.R13;
            ctx.R3 = Memory.Read32(addr2);
            ctx.R4 = Memory.Read32(addr2 + 4);
            ctx.R5 = Memory.Read32(addr2 + 8);
            ctx.R6 = Memory.Read32(addr2 + 12);
            ctx.R7 = Memory.Read32(addr2 + 16);
            uint tmp_ALU_THUMB_14 = Memory.Read32(addr2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 6, false);
            ctx.R13 = addr2 + 24;
            // nop
            // bx r14
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_ALU_THUMB_14, (tmp_ALU_THUMB_14 & 1) != 0);
            if ((tmp_ALU_THUMB_14 & 0xFFFFFFFE) != curThumbEntry)
            {
                // Two popped addresses, the loop head and the index step, continue at their labels
                // like a goto. Other addresses from 0x020B5FAE to 0x020B5FDF raise JumpError, and
                // the rest go through IndirectJump.
                switch (tmp_ALU_THUMB_14 & 0xFFFFFFFE)
                {
                    case 0x020B5FB8:
                        goto L_0x020b5fb8;
                    case 0x020B5FCA:
                        goto L_0x020b5fca;
                }
                if ((tmp_ALU_THUMB_14 & 0xFFFFFFFE) - 0x020B5FAE < 50)
                    throw Recomp.JumpError("FUN_020B5FAC", 0x020B5FD8, tmp_ALU_THUMB_14); // This jump could act as a goto.
                uint tmp_ALU_THUMB_14_LINK = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_ALU_THUMB_14);
                Recomp.TailJump(ctx, tmp_ALU_THUMB_14_LINK, curThumbEntry);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | (byte)((tmp_ALU_THUMB_14 & 1) << 5)), 0xFF);
        }

        // void FUN_020b5fe0(void)
        public static void FUN_020B5FE0(RecompContext ctx)
        {
            // Takes an object pointer in R0 and stores 0x0210BB70 in its first word. It then calls
            // FUN_020D08F4 with the object and R1 = 0, FUN_020CFC74, FUN_020CF3B4 and FUN_0205799C
            // in turn, and returns the object in R0.
            Recomp.NoteEntry(0x020B5FE0);
            uint curThumbEntry = ctx.R14 & 0xFFFFFFFEu;
            // Each resume label follows one of the four calls, so a resumed entry runs only the
            // calls that come after it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B5FEE)) goto L_0x020b5fee;
                if (Recomp.TakePendingResume(0x020B5FF2)) goto L_0x020b5ff2;
                if (Recomp.TakePendingResume(0x020B5FF8)) goto L_0x020b5ff8;
                if (Recomp.TakePendingResume(0x020B5FFE)) goto L_0x020b5ffe;
            }
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x020B5FE0, 0x7, true);
            Recomp.NoteBlock(ctx, 0x020B5FE0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B5FE0);
            uint r13_uint = ctx.R13;
            uint addr1 = r13_uint - 8;
            Memory.Write32(addr1, ctx.R4);
            Memory.Write32(addr1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 2, true);
            ctx.R13 = r13_uint - 8;
            ctx.R1 = 0x0210BB70;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6004);
            // Adding zero copies the argument into R4, which the later steps reload from. Both C
            // and V come out clear, and the move below sets Z from zero.
            uint op1 = ctx.R0;
            uint op2 = (uint)(0);
            uint ADD_RESULT = op1 + op2;
            ctx.C = (ADD_RESULT) < op1;
            ctx.V = (((op1 ^ ADD_RESULT) & (op2  ^ ADD_RESULT)) >> 31) != 0;
            ctx.R4 = ADD_RESULT;
            // The constant is written before R1 is reused as the zero argument for FUN_020D08F4.
            Memory.Write32(ctx.R4, ctx.R1);
            uint ALU = (uint)(0);
            ctx.N = (ALU >> 31) != 0;
            ctx.Z = ALU == 0;
            ctx.R1 = ALU;
            // bl         FUN_020d08f4                                     undefined FUN_020d08f4()
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4, true);
            ctx.R14 = 0x020B5FEF;
            Recomp.PushActiveCall(0x020B5FEE);
            Funcs.FUN_020D08F4(ctx);
            if (Recomp.IsUnwinding)
            {
                Recomp.PopActiveCall();
                if (!Recomp.TryResumeAt(0x020B5FEE)) return;
            }
            else
            {
                Recomp.PopActiveCall();
            }
        L_0x020b5fee:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x020B5FE0, 0x2, true);
            // bl         FUN_020cfc74                                     undefined FUN_020cfc74()
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFC74, true);
            // R0 is not reloaded before this call, so FUN_020CFC74 receives whatever FUN_020D08F4
            // left in R0.
            ctx.R14 = 0x020B5FF3;
            Recomp.PushActiveCall(0x020B5FF2);
            Funcs.FUN_020CFC74(ctx);
            if (Recomp.IsUnwinding)
            {
                Recomp.PopActiveCall();
                if (!Recomp.TryResumeAt(0x020B5FF2)) return;
            }
            else
            {
                Recomp.PopActiveCall();
            }
        L_0x020b5ff2:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x020B5FE0, 0x3, true);
            // R0 is reset from R4 before each later call and before returning, so FUN_020CF3B4,
            // FUN_0205799C and the caller all see the object pointer.
            uint op3 = ctx.R4;
            uint op4 = (uint)(0);
            uint ADD_RESULT2 = op3 + op4;
            ctx.N = (ADD_RESULT2 >> 31) != 0;
            ctx.Z = ADD_RESULT2 == 0;
            ctx.C = (ADD_RESULT2) < op3;
            ctx.V = (((op3 ^ ADD_RESULT2) & (op4  ^ ADD_RESULT2)) >> 31) != 0;
            ctx.R0 = ADD_RESULT2;
            // bl         FUN_020cf3b4                                     undefined FUN_020cf3b4()
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
            ctx.R14 = 0x020B5FF9;
            Recomp.PushActiveCall(0x020B5FF8);
            Funcs.FUN_020CF3B4(ctx);
            if (Recomp.IsUnwinding)
            {
                Recomp.PopActiveCall();
                if (!Recomp.TryResumeAt(0x020B5FF8)) return;
            }
            else
            {
                Recomp.PopActiveCall();
            }
        L_0x020b5ff8:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x020B5FE0, 0x3, true);
            uint op7 = ctx.R4;
            uint op8 = (uint)(0);
            uint ADD_RESULT4 = op7 + op8;
            ctx.N = (ADD_RESULT4 >> 31) != 0;
            ctx.Z = ADD_RESULT4 == 0;
            ctx.C = (ADD_RESULT4) < op7;
            ctx.V = (((op7 ^ ADD_RESULT4) & (op8  ^ ADD_RESULT4)) >> 31) != 0;
            ctx.R0 = ADD_RESULT4;
            // bl         FUN_0205799c                                     undefined FUN_0205799c()
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020B5FFF;
            Recomp.PushActiveCall(0x020B5FFE);
            Funcs.FUN_0205799C(ctx);
            if (Recomp.IsUnwinding)
            {
                Recomp.PopActiveCall();
                if (!Recomp.TryResumeAt(0x020B5FFE)) return;
            }
            else
            {
                Recomp.PopActiveCall();
            }
        L_0x020b5ffe:
            Scheduler.Cycles +=
                1 +
                CPUTiming.FetchCycles(0x020B5FE0, 0x1, true) +
                CPUTiming.FetchCycles(0x020B6000, 0x1, true);
            uint op5 = ctx.R4;
            uint op6 = (uint)(0);
            uint ADD_RESULT3 = op5 + op6;
            ctx.N = (ADD_RESULT3 >> 31) != 0;
            ctx.Z = ADD_RESULT3 == 0;
            ctx.C = (ADD_RESULT3) < op5;
            ctx.V = (((op5 ^ ADD_RESULT3) & (op6  ^ ADD_RESULT3)) >> 31) != 0;
            ctx.R0 = ADD_RESULT3;
            // ldmia      sp!,{r4,r14}
            uint addr2 = ctx.R13;
            ctx.R4 = Memory.Read32(addr2);
            uint tmp_ALU_THUMB_14 = Memory.Read32(addr2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
            ctx.R13 = addr2 + 8;
            // nop
            // bx r14
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_ALU_THUMB_14, (tmp_ALU_THUMB_14 & 1) != 0);
            if ((tmp_ALU_THUMB_14 & 0xFFFFFFFE) != curThumbEntry)
            {
                // Addresses from 0x020B5FE2 up to 0x020B6007 raise JumpError. Any other address
                // that differs from the entry-time return goes through IndirectJump and TailJump.
                if ((tmp_ALU_THUMB_14 & 0xFFFFFFFE) - 0x020B5FE2 < 38)
                    throw Recomp.JumpError("FUN_020B5FE0", 0x020B6000, tmp_ALU_THUMB_14); // This jump could act as a goto.
                uint tmp_ALU_THUMB_14_LINK = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_ALU_THUMB_14);
                Recomp.TailJump(ctx, tmp_ALU_THUMB_14_LINK, curThumbEntry);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | (byte)((tmp_ALU_THUMB_14 & 1) << 5)), 0xFF);
        }
    }
}
