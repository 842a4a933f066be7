/*
 * Two routines that run ARM Thumb code against a RecompContext. They update ctx registers and
 * flags, read and write memory through NTRModern.ARM9.Memory, and add timing from CPUTiming to
 * NTRModern.ARM9.Scheduler.Cycles. FUN_02062AFC takes an address in R0 and one in R1 and makes a
 * chain of calls with words read from both. It runs a block only while bit 0 of the word at
 * 0x0219C2E8 is clear and then sets that bit, stores a word at 0x0219C2E4 and returns it in R0.
 * FUN_02062BC8 writes its second argument at the address in R0, passes the fields at offsets 4 and
 * 16 with its third and fourth arguments to FUN_020B2590, and returns that address. Each routine's
 * body is cut into steps that end after a call, so a pending resume can restart just after that
 * call; a final POP either returns to the caller or hands control to IndirectJump and TailJump.
 */
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Generated implementation of ARM function FUN_02062AFC at 02062AFC
            /// </summary>
            public static void FUN_02062AFC(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02062AFC);
                // The caller's return address with bit 0 cleared. The final POP compares the
                // popped link word against it to choose between a plain return and a jump
                // elsewhere. Bit 0 only marks Thumb state, so clearing it lets an odd and an even
                // form of the same address compare equal.
                uint entryTarget = ctx.R14 & ~1u;
                // Step -1 means a fresh call that starts with the prologue. Values 0 to 13 name
                // the points just after each call or branch target in the body. Each block below
                // is guarded by step <= k, so a step of k skips all code before that point and
                // runs the rest in order.
                int step = -1;
                // With a resume pending, the chain tests this routine's call return addresses in
                // order, and the first one TakePendingResume accepts picks the step. If none is
                // accepted, step stays -1 and the routine runs from the prologue.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    // Each address is the even form of the link value set before the matching
                    // call: 0x02062B10 for ctx.R14 = 0x02062B11, so step 0 resumes right after the
                    // first FUN_020A5B2C call. A resume at 0x02062BA4 gives step 13, for which no
                    // guarded block runs and only the epilogue executes.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062B10)) step = 0;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062B1C)) step = 1;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062B26)) step = 2;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062B32)) step = 3;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062B3E)) step = 4;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062B4C)) step = 5;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062B5C)) step = 6;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062B66)) step = 7;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062B6C)) step = 8;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062B76)) step = 9;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062B80)) step = 10;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062B8C)) step = 11;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062B9C)) step = 12;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062BA4)) step = 13;
                }
                // The loop exists for the epilogue's switch. When the popped return address is one
                // of three positions inside this routine, the switch sets step and continues,
                // re-running the guarded blocks from that point on the current stack. Every other
                // path ends at the final return or at the throw.
                while (true) {
                    // Prologue block, run only on a fresh start. A resumed call skips it because
                    // the stack frame and saved registers from the first run are still in memory
                    // and in ctx.
                    if (step < 0) {
                        // Adds a fixed 1 plus the fetch cost that CPUTiming returns for the two
                        // address blocks, starting at 0x02062AE0 and 0x02062B00, over which this
                        // block's instructions lie; the entry 0x02062AFC sits in the first.
                        NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062AE0, 2, true)
                            + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B00, 8, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02062AFC);
                        // Scheduler events are handled only here, at the start of a fresh run,
                        // once Cycles has reached NextEvent; resumed runs and continued steps skip
                        // this check.
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02062AFC);
                        // PUSH {r3, r4, r5, r6, r7, r14}
                        {
                            uint oldSp = ctx.R13;
                            // Six registers take 24 bytes below the old SP, lowest register at the
                            // lowest address: R3 at the new SP, R4 at +4, R5 at +8, R6 at +12, R7
                            // at +16 and R14 at +20. The POP at the end reads them back in this
                            // order.
                            uint baseAddr = oldSp - 24u;
                            NTRModern.ARM9.Memory.Write32(baseAddr, ctx.R3);
                            NTRModern.ARM9.Memory.Write32(baseAddr + 4u, ctx.R4);
                            NTRModern.ARM9.Memory.Write32(baseAddr + 8u, ctx.R5);
                            NTRModern.ARM9.Memory.Write32(baseAddr + 12u, ctx.R6);
                            NTRModern.ARM9.Memory.Write32(baseAddr + 16u, ctx.R7);
                            NTRModern.ARM9.Memory.Write32(baseAddr + 20u, ctx.R14);
                            // After the word writes, the multi-register transfer is credited back
                            // through SequentialSaving. Stores pass true and loads pass false, and
                            // every PUSH, POP and LDMIA in this file follows this pattern.
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(baseAddr, 6, true);
                            // SP moves only after all six writes, which use baseAddr. With the SUB
                            // of 16 that follows, the frame is 40 bytes: locals at SP to SP+15,
                            // saved registers at SP+16 to SP+39. SP, SP+1, SP+4, SP+8 and SP+12
                            // are later passed to calls.
                            ctx.R13 = oldSp - 24u;
                        }
                        // SUB sp, sp, #16
                        ctx.R13 = ctx.R13 - 0x10u;
                        // MOV r5, r0
                        ctx.R5 = ctx.R0;
                        // MOV r3, r5
                        ctx.R3 = ctx.R5;
                        // ADD r3, r3, #20
                        ctx.R3 = ctx.R3 + 0x14u;
                        // ADD r4, r1, #0
                        {
                            // R5 already keeps the address passed in R0, and this flag-setting
                            // copy saves the second argument R1 in R4 for step 1. Since rhs is 0,
                            // result equals lhs, so C and V always end up false and only N and Z
                            // follow R1.
                            uint lhs = ctx.R1;
                            uint rhs = 0u;
                            uint result = lhs + rhs;
                            ctx.N = (result >> 31) != 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < lhs;
                            ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                            ctx.R4 = result;
                        }
                        // LDR r0, [r5, #0]
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                        // LDMIA r3, {r1,r2}
                        {
                            // R3 was set to R5+20, so R1 and R2 receive the words at R5+20 and
                            // R5+24, and R3 ends at R5+28. With R0 holding the word at R5, these
                            // form the arguments of the first FUN_020A5B2C call.
                            uint addr = ctx.R3;
                            uint a = addr;
                            ctx.R1 = NTRModern.ARM9.Memory.Read32(a);
                            ctx.R2 = NTRModern.ARM9.Memory.Read32(a + 4u);
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(a, 2, false);
                            ctx.R3 = addr + 8u;
                        }
                        // The branch cost is added before the call. ctx.R14 gets the return
                        // address with bit 0 set to mark Thumb state, and PushActiveCall records
                        // the even form, the same value TakePendingResume and TryResumeAt use.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5B2C, true);
                        // BL FUN_020a5b2c
                        ctx.R14 = 0x02062B11;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02062B10);
                        Funcs.FUN_020A5B2C(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        // If the library reports unwinding and TryResumeAt rejects this return
                        // address, the routine returns at once and skips the rest of the body and
                        // the epilogue. Otherwise execution goes on to the next step as after a
                        // normal return. Every call in this file is followed by this check.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062B10)) return;
                    }
                    // Step 0 repeats the pattern for the pair of words at R5+8 and R5+12, again
                    // with the word at R5 in R0.
                    if (step <= 0) {
                        NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B00, 6, true);
                        // MOV r3, r5
                        ctx.R3 = ctx.R5;
                        // ADD r3, r3, #8
                        {
                            uint lhs = ctx.R3;
                            uint rhs = 8u;
                            uint result = lhs + rhs;
                            ctx.N = (result >> 31) != 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < lhs;
                            ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                            ctx.R3 = result;
                        }
                        // LDR r0, [r5, #0]
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                        // LDMIA r3, {r1,r2}
                        {
                            // R3 is R5+8 from the flag-setting ADD above. Example: with R5 =
                            // 0x02100000, R1 and R2 come from 0x02100008 and 0x0210000C, and R3
                            // ends at 0x02100010.
                            uint addr = ctx.R3;
                            uint a = addr;
                            ctx.R1 = NTRModern.ARM9.Memory.Read32(a);
                            ctx.R2 = NTRModern.ARM9.Memory.Read32(a + 4u);
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(a, 2, false);
                            ctx.R3 = addr + 8u;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5B2C, true);
                        // BL FUN_020a5b2c
                        ctx.R14 = 0x02062B1D;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02062B1C);
                        Funcs.FUN_020A5B2C(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062B1C)) return;
                    }
                    // Step 1 builds the third FUN_020A5B2C call from the second argument kept in
                    // R4. On resume at this step, R4 and R5 come straight from ctx, so they must
                    // still hold those values after the callee returns.
                    if (step <= 1) {
                        NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B00, 2, true)
                            + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B20, 3, true);
                        // ADD r3, r4, #4
                        {
                            // R4 + 4 gives the list address, so R1 and R2 get the words at the
                            // second argument plus 4 and plus 8.
                            uint lhs = ctx.R4;
                            uint rhs = 4u;
                            uint result = lhs + rhs;
                            ctx.N = (result >> 31) != 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < lhs;
                            ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                            ctx.R3 = result;
                        }
                        // LDR r0, [r5, #0]
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                        // LDMIA r3, {r1,r2}
                        {
                            uint addr = ctx.R3;
                            uint a = addr;
                            ctx.R1 = NTRModern.ARM9.Memory.Read32(a);
                            ctx.R2 = NTRModern.ARM9.Memory.Read32(a + 4u);
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(a, 2, false);
                            ctx.R3 = addr + 8u;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5B2C, true);
                        // BL FUN_020a5b2c
                        ctx.R14 = 0x02062B27;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02062B26);
                        Funcs.FUN_020A5B2C(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062B26)) return;
                    }
                    // Step 2 calls FUN_020A5BA0 with the word at R5 and the constants 2, 1 and 1;
                    // step 3 tests its R0 result.
                    if (step <= 2) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B20, 6, true);
                        // LDR r0, [r5, #0]
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                        // MOV r1, #2
                        ctx.R1 = 0x2u;
                        // MOV r2, #1
                        ctx.R2 = 0x1u;
                        // MOV r3, #1
                        {
                            // This immediate move sets only N and Z and leaves C and V as the last
                            // ADD left them. With result 1, N and Z are both false.
                            uint result = 0x1u;
                            ctx.N = (result >> 31) != 0;
                            ctx.Z = result == 0u;
                            ctx.R3 = result;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5BA0, true);
                        // BL FUN_020a5ba0
                        ctx.R14 = 0x02062B33;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02062B32);
                        Funcs.FUN_020A5BA0(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062B32)) return;
                    }
                    if (step <= 3) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B20, 2, true);
                        // CMP r0, #0
                        {
                            // With rhs 0, C is always true and V always false. So the N == V test
                            // below reduces to bit 31 of R0 being clear, a signed R0 >= 0.
                            uint lhs = ctx.R0;
                            uint rhs = 0u;
                            uint result = lhs - rhs;
                            ctx.N = (result >> 31) != 0;
                            ctx.Z = result == 0u;
                            ctx.C = lhs >= rhs;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ result)) >> 31) != 0;
                        }
                        // A non-negative result adds only the branch cost and falls through to
                        // step 4 (0x02062B3E). A negative one, such as 0xFFFFFFFF, runs the else
                        // arm, which calls FUN_020B2CBC with R0 = SP+12 and R1 = 0x020FFF74 before
                        // reaching the same point.
                        if (ctx.N == ctx.V)
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062B3E, true);
                        else {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B20, 4, true);
                            // The LDR with = reads a literal word, so its read cost is charged at
                            // 0x02062BAC while the constant itself is written directly into R1.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062BAC);
                            // LDR r1, =0x20FFF74
                            ctx.R1 = 0x020FFF74u;
                            // ADD r0, sp, #12
                            ctx.R0 = ctx.R13 + 12u;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B2CBC, true);
                            // BL FUN_020b2cbc
                            ctx.R14 = 0x02062B3F;
                            // 0x02062B3E is both this call's return point and the target of the
                            // skip path, so a resume and the epilogue switch both map it to step
                            // 4.
                            LibRecomp.ARM9.Recomp.PushActiveCall(0x02062B3E);
                            Funcs.FUN_020B2CBC(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062B3E)) return;
                        }
                    }
                    // From here on, R5 no longer holds the address from R0: the LDR below replaces
                    // it with the word stored there, and steps 9 and 12 pass that word on.
                    if (step <= 4) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B20, 1, true)
                            + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B40, 6, true);
                        // MOV r0, sp
                        ctx.R0 = ctx.R13;
                        // ADD r0, r0, #1
                        {
                            // MOV r0, sp followed by ADD 1 gives SP+1, the first argument of
                            // FUN_02019D10, with R1 = 1.
                            uint lhs = ctx.R0;
                            uint rhs = 1u;
                            uint result = lhs + rhs;
                            ctx.C = result < lhs;
                            ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                            ctx.R0 = result;
                        }
                        // MOV r1, #1
                        ctx.R1 = 0x1u;
                        // LDR r5, [r5, #0]
                        ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                        // MOV r4, #1
                        {
                            // R4 = 1 is the mask that step 5 tests and step 7 sets in the word at
                            // 0x0219C2E8.
                            uint result = 0x1u;
                            ctx.N = (result >> 31) != 0;
                            ctx.Z = result == 0u;
                            ctx.R4 = result;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02019D10, true);
                        // BL FUN_02019d10
                        ctx.R14 = 0x02062B4D;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02062B4C);
                        Funcs.FUN_02019D10(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062B4C)) return;
                    }
                    if (step <= 5) {
                        // R6 = 0x0219C2E8 is kept so step 7 can write back to the same word. TST
                        // below sets only Z, which is true when bit 0 of that word is clear.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B40, 4, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062BB0);
                        // LDR r6, =0x219C2E8
                        ctx.R6 = 0x0219C2E8u;
                        // LDR r0, [r6, #0]
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6);
                        // TST r0, r4
                        ctx.Z = (ctx.R0 & ctx.R4) == 0u;
                        // If the bit is set, step becomes 8, so the step 6 and 7 guards fail and
                        // control goes straight to step 8, skipping FUN_020B2548, FUN_0201AA80 and
                        // the bit update. Example: a word of 3 takes the skip; a word of 2 runs
                        // the block, and step 7 then sets the bit, so later calls skip while it
                        // stays set.
                        if (!ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062B6C, true);
                            step = 8;
                        } else {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B40, 4, true);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062BB4);
                            // LDR r7, =0x219C2EC
                            ctx.R7 = 0x0219C2ECu;
                            // ADD r0, r7, #0
                            {
                                // R7 = 0x0219C2EC is passed here and reused as R0 in step 6; on a
                                // resume at step 6, R7 comes from ctx.
                                uint lhs = ctx.R7;
                                uint rhs = 0u;
                                uint result = lhs + rhs;
                                ctx.N = (result >> 31) != 0;
                                ctx.Z = result == 0u;
                                ctx.C = result < lhs;
                                ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                                ctx.R0 = result;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B2548, true);
                            // BL FUN_020b2548
                            ctx.R14 = 0x02062B5D;
                            LibRecomp.ARM9.Recomp.PushActiveCall(0x02062B5C);
                            Funcs.FUN_020B2548(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062B5C)) return;
                        }
                    }
                    if (step <= 6) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B40, 2, true)
                            + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B60, 3, true);
                        // Step 6 loads R1 and R2 from literal words at 0x02062BB8 and 0x02062BBC
                        // and calls FUN_0201AA80 with R0 again taken from R7.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062BB8);
                        // LDR r1, =0x20B2561
                        ctx.R1 = 0x020B2561u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062BBC);
                        // LDR r2, =0x219C1A4
                        ctx.R2 = 0x0219C1A4u;
                        // ADD r0, r7, #0
                        {
                            uint lhs = ctx.R7;
                            uint rhs = 0u;
                            uint result = lhs + rhs;
                            ctx.N = (result >> 31) != 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < lhs;
                            ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                            ctx.R0 = result;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201AA80, true);
                        // BL FUN_0201aa80
                        ctx.R14 = 0x02062B67;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02062B66);
                        Funcs.FUN_0201AA80(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062B66)) return;
                    }
                    if (step <= 7) {
                        // Read-modify-write of the word at R6 that ORs in R4 = 1, setting the bit
                        // step 5 tests. It uses R4 and R6 as they stand in ctx after the calls of
                        // steps 5 and 6.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B60, 3, true);
                        // LDR r0, [r6, #0]
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6);
                        // ORR r0, r4
                        ctx.R0 = ctx.R0 | ctx.R4;
                        // STR r0, [r6, #+0]
                        NTRModern.ARM9.Memory.Write32(ctx.R6, ctx.R0);
                    }
                    if (step <= 8) {
                        // Both paths meet here, the skip path through step = 8. R4 is reset to 1
                        // because step 9 derives R1 from it, and FUN_02019D10 gets SP and 1.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B60, 5, true);
                        // MOV r0, sp
                        ctx.R0 = ctx.R13;
                        // MOV r4, #1
                        ctx.R4 = 0x1u;
                        // MOV r1, #1
                        {
                            uint result = 0x1u;
                            ctx.N = (result >> 31) != 0;
                            ctx.Z = result == 0u;
                            ctx.R1 = result;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02019D10, true);
                        // BL FUN_02019d10
                        ctx.R14 = 0x02062B77;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02062B76);
                        Funcs.FUN_02019D10(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062B76)) return;
                    }
                    if (step <= 9) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B60, 5, true);
                        // MOV r0, r5
                        ctx.R0 = ctx.R5;
                        // SUB r1, r4, #2
                        {
                            // With R4 = 1, 1 - 2 wraps to 0xFFFFFFFF: N true, Z false, C false
                            // since 1 < 2, and V false. FUN_020A5080 then gets the word loaded in
                            // step 4, 0xFFFFFFFF and the address SP+8.
                            uint lhs = ctx.R4;
                            uint rhs = 2u;
                            uint result = lhs - rhs;
                            ctx.N = (result >> 31) != 0;
                            ctx.Z = result == 0u;
                            ctx.C = lhs >= rhs;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ result)) >> 31) != 0;
                            ctx.R1 = result;
                        }
                        // ADD r2, sp, #8
                        ctx.R2 = ctx.R13 + 8u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5080, true);
                        // BL FUN_020a5080
                        ctx.R14 = 0x02062B81;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02062B80);
                        Funcs.FUN_020A5080(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062B80)) return;
                    }
                    if (step <= 10) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B80, 2, true);
                        // CMP r0, #0
                        {
                            uint lhs = ctx.R0;
                            uint rhs = 0u;
                            uint result = lhs - rhs;
                            ctx.N = (result >> 31) != 0;
                            ctx.Z = result == 0u;
                            ctx.C = lhs >= rhs;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ result)) >> 31) != 0;
                        }
                        // The same signed test as step 3. A non-negative result continues at step
                        // 11 (0x02062B8C); a negative one first calls FUN_020B2CBC with SP+4 and
                        // 0x020FFF54.
                        if (ctx.N == ctx.V)
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062B8C, true);
                        else {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B80, 4, true);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062BC0);
                            // LDR r1, =0x20FFF54
                            ctx.R1 = 0x020FFF54u;
                            // ADD r0, sp, #4
                            ctx.R0 = ctx.R13 + 4u;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B2CBC, true);
                            // BL FUN_020b2cbc
                            ctx.R14 = 0x02062B8D;
                            LibRecomp.ARM9.Recomp.PushActiveCall(0x02062B8C);
                            Funcs.FUN_020B2CBC(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062B8C)) return;
                        }
                    }
                    if (step <= 11) {
                        // Step 11 reads the word at SP+8, the slot whose address went to
                        // FUN_020A5080 in R2, and stores it at 0x0219C2E4. R4 keeps 0x0219C2E4 so
                        // the epilogue can reload that word as the return value.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B80, 8, true);
                        // LDR r0, [sp, #8]
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062BC4);
                        // LDR r4, =0x219C2E4
                        ctx.R4 = 0x0219C2E4u;
                        // MOV r1, #0
                        ctx.R1 = 0x0u;
                        // STR r0, [r4, #+0]
                        NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062BB4);
                        // LDR r0, =0x219C2EC
                        ctx.R0 = 0x0219C2ECu;
                        // MVN r1, r1
                        {
                            // MVN of 0 gives 0xFFFFFFFF with N true and Z false, so FUN_020B27A8
                            // is called with R0 = 0x0219C2EC and R1 = 0xFFFFFFFF.
                            uint result = ~ctx.R1;
                            ctx.N = (result >> 31) != 0;
                            ctx.Z = result == 0u;
                            ctx.R1 = result;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B27A8, true);
                        // BL FUN_020b27a8
                        ctx.R14 = 0x02062B9D;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02062B9C);
                        Funcs.FUN_020B27A8(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062B9C)) return;
                    }
                    if (step <= 12) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062B80, 2, true)
                            + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062BA0, 2, true);
                        // ADD r0, r5, #0
                        {
                            // Step 12 passes the word loaded into R5 in step 4, or R5 from ctx on
                            // a resume, with R1 = 2 to FUN_020A5368. This ADD sets only C and V,
                            // both false since rhs is 0.
                            uint lhs = ctx.R5;
                            uint rhs = 0u;
                            uint result = lhs + rhs;
                            ctx.C = result < lhs;
                            ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                            ctx.R0 = result;
                        }
                        // MOV r1, #2
                        {
                            uint result = 0x2u;
                            ctx.N = (result >> 31) != 0;
                            ctx.Z = result == 0u;
                            ctx.R1 = result;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5368, true);
                        // BL FUN_020a5368
                        ctx.R14 = 0x02062BA5;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02062BA4);
                        Funcs.FUN_020A5368(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062BA4)) return;
                    }
                    // In the epilogue, R0 gets the word at R4, which is 0x0219C2E4 when step 11
                    // ran. Then the 16 local bytes are released, so SP points at the saved R3.
                    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062BA0, 3, true);
                    // LDR r0, [r4, #0]
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
                    // ADD sp, sp, #16
                    ctx.R13 = ctx.R13 + 0x10u;
                    // POP {r3, r4, r5, r6, r7, r14}
                    {
                        // Registers come back in PUSH order. The link word goes into r14tmp rather
                        // than ctx.R14, so ctx.R14 keeps the last link value set before a call.
                        uint addr = ctx.R13;
                        uint a = addr;
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(a);
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(a + 4u);
                        ctx.R5 = NTRModern.ARM9.Memory.Read32(a + 8u);
                        ctx.R6 = NTRModern.ARM9.Memory.Read32(a + 12u);
                        ctx.R7 = NTRModern.ARM9.Memory.Read32(a + 16u);
                        uint r14tmp = NTRModern.ARM9.Memory.Read32(a + 20u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(a, 6, false);
                        ctx.R13 = addr + 24u;
                        // The branch cost uses the popped address, with its bit 0 as the Thumb
                        // flag.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14tmp, (r14tmp & 1u) != 0u);
                        // A masked address equal to entryTarget is a plain return to the caller.
                        // Any other address is first checked against positions inside this
                        // routine.
                        if ((r14tmp & ~1u) != entryTarget) {
                            switch (r14tmp & ~1u) {
                                // These three are the in-body points that follow a conditional
                                // call or skip, and the loop resumes at the matching step.
                                // Example: a popped 0x02062B8D masks to 0x02062B8C and continues
                                // at step 11 with the current SP and registers.
                                case 0x02062B3E:
                                    step = 4;
                                    continue;
                                case 0x02062B6C:
                                    step = 8;
                                    continue;
                                case 0x02062B8C:
                                    step = 11;
                                    continue;
                            }
                            // The unsigned subtraction turns this into a range test: any other
                            // masked address from 0x02062AFE to 0x02062BC7 (0x02062AFE + 0xC9)
                            // throws JumpError. Lower addresses wrap to large values and fail it,
                            // e.g. 0x02062AF0 - 0x02062AFE = 0xFFFFFFF2.
                            if (((r14tmp & ~1u) - 0x02062AFEu) <= 0xC9u)
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02062AFC", 0x02062BA8, r14tmp);
                            // An address outside this routine goes to IndirectJump. ctx.R14 is
                            // captured first, so TailJump receives the value it had before
                            // IndirectJump ran, together with entryTarget.
                            uint nextPC = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14tmp);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, nextPC, entryTarget);
                        }
                        // Clears CPSR bit 5, the Thumb bit, and sets it from bit 0 of the popped
                        // address: an odd address such as 0x02062B11 sets it, an even one clears
                        // it. This runs after a plain return and after the jump calls alike.
                        ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((r14tmp & 1u) << 5), 255);
                    }
                    return;
                }
            }

            /// <summary>
            /// Generated implementation of ARM function FUN_02062BC8 at 02062BC8
            /// </summary>
            public static void FUN_02062BC8(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02062BC8);
                // The caller's return address with bit 0 cleared, compared against the popped link
                // word in the epilogue.
                uint entryTarget = ctx.R14 & ~1u;
                // Step -1 starts from the prologue, 0 resumes after the first FUN_020B2590 call,
                // and 1 resumes after the second, in which case only the epilogue runs.
                int step = -1;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062BD8)) step = 0;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062BE2)) step = 1;
                }
                // Unlike FUN_02062AFC, these blocks are not in a loop, since the epilogue has no
                // in-body targets to continue at.
                if (step < 0) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062BC0, 8, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02062BC8);
                    // Events are checked only on a fresh start, once Cycles has reached NextEvent.
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02062BC8);
                    // PUSH {r3, r4, r5, r14}
                    {
                        uint oldSp = ctx.R13;
                        // Four registers take 16 bytes below the old SP: R3 at the new SP, R4 at
                        // +4, R5 at +8 and R14 at +12. No local area is reserved.
                        uint baseAddr = oldSp - 16u;
                        NTRModern.ARM9.Memory.Write32(baseAddr, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(baseAddr + 4u, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(baseAddr + 8u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(baseAddr + 12u, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(baseAddr, 4, true);
                        ctx.R13 = oldSp - 16u;
                    }
                    // MOV r5, r0
                    ctx.R5 = ctx.R0;
                    // STR r1, [r5, #+0]
                    NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R1);
                    // ADD r0, r5, #4
                    ctx.R0 = ctx.R5 + 4u;
                    // MOV r1, r2
                    ctx.R1 = ctx.R2;
                    // ADD r4, r3, #0
                    {
                        // R5 keeps the address from R0, whose first word has just been set to the
                        // second argument. The first FUN_020B2590 call gets R5+4 and the third
                        // argument. This flag-setting copy saves the fourth argument R3 in R4 for
                        // the second call; C and V always end up false since rhs is 0.
                        uint lhs = ctx.R3;
                        uint rhs = 0u;
                        uint result = lhs + rhs;
                        ctx.N = (result >> 31) != 0;
                        ctx.Z = result == 0u;
                        ctx.C = result < lhs;
                        ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                        ctx.R4 = result;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B2590, true);
                    // BL FUN_020b2590
                    ctx.R14 = 0x02062BD9;
                    // The link value 0x02062BD9 carries the Thumb bit, and the even form
                    // 0x02062BD8 is what a pending resume maps to step 0.
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x02062BD8);
                    Funcs.FUN_020B2590(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062BD8)) return;
                }
                if (step <= 0) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062BC0, 4, true)
                        + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062BE0, 1, true);
                    // MOV r0, r5
                    ctx.R0 = ctx.R5;
                    // ADD r0, r0, #16
                    ctx.R0 = ctx.R0 + 16u;
                    // ADD r1, r4, #0
                    {
                        // The second call gets R0 = R5+16 and R1 = the fourth argument from R4. On
                        // resume at step 0, R4 and R5 come from ctx, so they must still hold those
                        // values after the first call returns.
                        uint lhs = ctx.R4;
                        uint rhs = 0u;
                        uint result = lhs + rhs;
                        ctx.N = (result >> 31) != 0;
                        ctx.Z = result == 0u;
                        ctx.C = result < lhs;
                        ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                        ctx.R1 = result;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B2590, true);
                    // BL FUN_020b2590
                    ctx.R14 = 0x02062BE3;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x02062BE2);
                    Funcs.FUN_020B2590(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062BE2)) return;
                }
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062BE0, 2, true);
                // ADD r0, r5, #0
                {
                    // Returns the address that arrived in R0. Because rhs is 0, N and Z follow it
                    // and C and V end up false.
                    uint lhs = ctx.R5;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (result >> 31) != 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                    ctx.R0 = result;
                }
                // POP {r3, r4, r5, r14}
                {
                    uint addr = ctx.R13;
                    uint a = addr;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(a);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(a + 4u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(a + 8u);
                    // The link word is held in r14tmp, so ctx.R14 keeps the last link value set
                    // before the second call.
                    uint r14tmp = NTRModern.ARM9.Memory.Read32(a + 12u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(a, 4, false);
                    ctx.R13 = addr + 16u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14tmp, (r14tmp & 1u) != 0u);
                    // A masked address equal to entryTarget is a plain return; any other address
                    // is range-checked before it is jumped to.
                    if ((r14tmp & ~1u) != entryTarget) {
                        // The unsigned wrap makes this a range test over 0x02062BCA to 0x02062BE5
                        // (0x02062BCA + 0x1B), which throws JumpError. A lower address such as
                        // 0x02062BC0 gives 0xFFFFFFF6 and fails the test.
                        if (((r14tmp & ~1u) - 0x02062BCAu) < 0x1Cu)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02062BC8", 0x02062BE4, r14tmp);
                        // ctx.R14 is captured before IndirectJump so that TailJump receives the
                        // value it had beforehand, together with entryTarget.
                        uint nextPC = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14tmp);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, nextPC, entryTarget);
                    }
                    // CPSR bit 5, the Thumb bit, is set from bit 0 of the popped address and
                    // cleared when that bit is 0, on both exit paths.
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((r14tmp & 1u) << 5), 255);
                }
            }
        }
    }
}
