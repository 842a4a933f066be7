/*
 * Emulates an ARM routine that takes an object pointer in R0 and makes four indirect calls through
 * a table of function pointers whose address is the object's first word. It calls the table entry
 * at offset 12 and keeps the result in R4. It then calls the entry at offset 20 with (object, 0,
 * 1), calls offset 12 again and keeps that result in R6, and finally calls offset 20 with (object,
 * first result, 2). R0 returns the second offset-12 result. R4, R5 and R6 are saved in a stack
 * frame on entry and restored before return, and a label follows each call so a pending resume can
 * re-enter the method there.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // 020b10e4: push { r4, r5, r6, lr }
            public static void FUN_020B10E4(RecompContext ctx) {
                Recomp.NoteEntry(34279652);
                // Caller's return address with bit 0 cleared. The final pop compares its own
                // masked return address against this to recognise an ordinary return.
                uint tailTarget = (uint)(ctx.R14 & 0xFFFFFFFEu);
                // A pending resume that matches one of the four points continues right after the
                // corresponding call and skips the prologue. The frame pushed earlier must
                // therefore still sit at R13, because the final pop reads it back.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34279662)) goto L_020B10E8;
                    if (Recomp.TakePendingResume(34279676)) goto L_020B10E8_bb18;
                    if (Recomp.TakePendingResume(34279684)) goto L_020B10E4_c3;
                    if (Recomp.TakePendingResume(34279698)) goto L_020B10E4_loop_tail;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34279648u, 5, true);
                // push { r4, r5, r6, lr }
                Recomp.NoteBlock(ctx, 34279652);
                // Pending scheduler events are handled once the accumulated cycles reach the next
                // event time, before the block touches memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34279652);
                }
                // Push model: four words go to R13-16 upward, with R4 lowest and R14 highest, and
                // R13 moves only after all stores. With R13 = 0x027E0000 the words land at
                // 0x027DFFF0 through 0x027DFFFC and R13 becomes 0x027DFFF0.
                uint r13_local6_unseq_4 = ctx.R13;
                uint addr = r13_local6_unseq_4 - (uint)(16);
                Memory.Write32(addr, ctx.R4);
                Memory.Write32(addr + 4, ctx.R5);
                Memory.Write32(addr + 8, ctx.R6);
                Memory.Write32(addr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 = r13_local6_unseq_4 - (uint)(16);
                // ldr r1, [r0]
                ctx.R1 = Loads.Word(ctx.R0);
                // mov r5, r0
                uint a_8_unseq_21 = ctx.R0;
                // The move is modelled as adding zero, so N and Z follow R0, while C and V always
                // come out false because the result equals the operand.
                uint b_8_unseq_21 = (uint)(0);
                uint r_8_unseq_21 = a_8_unseq_21 + b_8_unseq_21;
                ctx.N = (int)r_8_unseq_21 < 0;
                ctx.Z = r_8_unseq_21 == 0;
                ctx.C = r_8_unseq_21 < a_8_unseq_21;
                ctx.V = ((int)(((a_8_unseq_21 ^ r_8_unseq_21) & (b_8_unseq_21 ^ r_8_unseq_21)))) < 0;
                ctx.R5 = r_8_unseq_21;
                // ldr r1, [r1, #12]
                ctx.R1 = Loads.Word(ctx.R1 + (uint)(12));
                // mov r14, #34279663
                uint t4234 = ctx.R1;
                // The link value is resume point 34279662 plus one; bit 0 marks Thumb state, and
                // every return comparison in this method masks that bit off before matching.
                ctx.R14 = 34279663u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t4234, (t4234 & 1u) != 0u);
                ctx.R14 = 34279663u;
                // The target is whatever word sits at offset 12 of the object's table, so the
                // callee is chosen at run time; R0 still holds the object pointer as its first
                // argument.
                Recomp.LookupFunc(t4234)(ctx);
                // While unwinding, the method returns unless TryResumeAt accepts this point, in
                // which case it falls through to the code after the call.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34279662)) return;
            // R0 here is the first call's result, which R4 keeps across the remaining calls.
            L_020B10E8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34279648u, 7, true);
                // mov r4, r0
                ctx.R4 = ctx.R0;
                // add r0, r5, #0
                uint a_26_unseq_39 = ctx.R5;
                // Copying R5 into R0 updates only C and V, and both come out false because zero is
                // added.
                uint b_26_unseq_39 = (uint)(0);
                uint r_26_unseq_39 = a_26_unseq_39 + b_26_unseq_39;
                ctx.C = r_26_unseq_39 < a_26_unseq_39;
                ctx.V = ((int)(((a_26_unseq_39 ^ r_26_unseq_39) & (b_26_unseq_39 ^ r_26_unseq_39)))) < 0;
                ctx.R0 = r_26_unseq_39;
                // ldr r3, [r0]
                ctx.R3 = Loads.Word(ctx.R0);
                // mov r1, #0
                ctx.R1 = (uint)(0);
                // ldr r3, [r3, #20]
                ctx.R3 = Loads.Word(ctx.R3 + (uint)(20));
                // mov r2, #1
                uint t3pl92 = (uint)(1);
                // N and Z are set from the constant 1, so both end false.
                ctx.N = (int)t3pl92 < 0;
                ctx.Z = t3pl92 == 0u;
                ctx.R2 = t3pl92;
                // mov r14, #34279665
                // add r14, r14, #12
                // mov r14, #34279677
                // bx r3
                uint t6h79 = ctx.R3;
                ctx.R14 = 34279677u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t6h79, (t6h79 & 1u) != 0u);
                ctx.R14 = 34279677u;
                // Second call: the word at offset 20 of the table runs with R0 = object, R1 = 0
                // and R2 = 1.
                Recomp.LookupFunc(t6h79)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34279676)) return;
            // The offset-12 entry is fetched again from the object's table and called, with R0
            // reset to the object saved in R5.
            L_020B10E8_bb18:
                Scheduler.Cycles += CPUTiming.FetchCycles(34279648u, 2, true) + CPUTiming.FetchCycles(34279680u, 2, true);
                // mov r0, r5
                uint a_29_unseq_58 = ctx.R5;
                uint b_29_unseq_58 = (uint)(0);
                uint r_29_unseq_58 = a_29_unseq_58 + b_29_unseq_58;
                ctx.N = (int)r_29_unseq_58 < 0;
                ctx.Z = r_29_unseq_58 == 0;
                ctx.C = r_29_unseq_58 < a_29_unseq_58;
                ctx.V = ((int)(((a_29_unseq_58 ^ r_29_unseq_58) & (b_29_unseq_58 ^ r_29_unseq_58)))) < 0;
                ctx.R0 = r_29_unseq_58;
                // ldr r1, [r0]
                ctx.R1 = Loads.Word(ctx.R0);
                // ldr r1, [r1, #12]
                ctx.R1 = Loads.Word(ctx.R1 + (uint)(12));
                // mov r14, #34279665
                // add r14, r14, #20
                // mov r14, #34279685
                // bx r1
                uint t15gz = ctx.R1;
                ctx.R14 = 34279685u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t15gz, (t15gz & 1u) != 0u);
                ctx.R14 = 34279685u;
                // The result of this call becomes R6 and is what the method finally returns.
                Recomp.LookupFunc(t15gz)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34279684)) return;
            L_020B10E4_c3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34279680u, 7, true);
                // mov r6, r0
                ctx.R6 = ctx.R0;
                // mov r0, r5
                ctx.R0 = ctx.R5;
                // ldr r3, [r0]
                ctx.R3 = Loads.Word(ctx.R0);
                // add r1, r4, #0
                uint a_44_unseq_77 = ctx.R4;
                // R1 takes the first call's result from R4; adding zero clears C and V.
                uint b_44_unseq_77 = (uint)(0);
                uint r_44_unseq_77 = a_44_unseq_77 + b_44_unseq_77;
                ctx.C = r_44_unseq_77 < a_44_unseq_77;
                ctx.V = ((int)(((a_44_unseq_77 ^ r_44_unseq_77) & (b_44_unseq_77 ^ r_44_unseq_77)))) < 0;
                ctx.R1 = r_44_unseq_77;
                // ldr r3, [r3, #20]
                ctx.R3 = Loads.Word(ctx.R3 + (uint)(20));
                // mov r2, #2
                uint t22ozx = (uint)(2);
                ctx.N = (int)t22ozx < 0;
                ctx.Z = t22ozx == 0u;
                ctx.R2 = t22ozx;
                // mov r14, #34279665
                // add r14, r14, #34
                // mov r14, #34279699
                // bx r3
                uint t23bwf = ctx.R3;
                // Fourth call: offset 20 again, now with R0 = object, R1 = first result and R2 =
                // 2.
                ctx.R14 = 34279699u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t23bwf, (t23bwf & 1u) != 0u);
                ctx.R14 = 34279699u;
                Recomp.LookupFunc(t23bwf)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34279698)) return;
            L_020B10E4_loop_tail:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34279680u, 2, true);
                // add r0, r6, #0
                uint a_57_unseq_96 = ctx.R6;
                // Setting R0 = R6 fixes the return value; N and Z follow it, and C and V end
                // false.
                uint b_57_unseq_96 = (uint)(0);
                uint r_57_unseq_96 = a_57_unseq_96 + b_57_unseq_96;
                ctx.N = (int)r_57_unseq_96 < 0;
                ctx.Z = r_57_unseq_96 == 0;
                ctx.C = r_57_unseq_96 < a_57_unseq_96;
                ctx.V = ((int)(((a_57_unseq_96 ^ r_57_unseq_96) & (b_57_unseq_96 ^ r_57_unseq_96)))) < 0;
                ctx.R0 = r_57_unseq_96;
                // pop { r4, r5, r6, pc }
                uint r13_local9_33_unseq_99 = ctx.R13;
                // Pop model: R4, R5 and R6 are read back from the frame, the saved return address
                // goes into t41hkn, and R13 rises by 16, undoing the push.
                uint addr2 = r13_local9_33_unseq_99;
                ctx.R4 = Memory.Read32(addr2);
                ctx.R5 = Memory.Read32(addr2 + 4);
                ctx.R6 = Memory.Read32(addr2 + 8);
                uint t41hkn = Memory.Read32(addr2 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 4, false);
                ctx.R13 = r13_local9_33_unseq_99 + (uint)(16);
                Scheduler.Cycles += CPUTiming.JumpCycles(t41hkn, (t41hkn & 1u) != 0u);
                // An ordinary return lands on the caller's address captured at entry and goes to
                // the CPSR update below.
                if ((t41hkn & 0xFFFFFFFEu) == tailTarget) {
                    goto L_020B1104;
                }
                // A return address equal to one of this method's own resume points continues at
                // that label inside the method instead of leaving it.
                switch (t41hkn & 0xFFFFFFFEu) {
                    case 34279662u: goto L_020B10E8;
                    case 34279676u: goto L_020B10E8_bb18;
                    case 34279684u: goto L_020B10E4_c3;
                    case 34279698u: goto L_020B10E4_loop_tail;
                }
                // Unsigned wraparound makes this a range check. Any masked target from 34279654 up
                // to 34279701 that is not a resume point throws. For example, 34279660 gives 6,
                // which is below 48, so it throws, while a lower address wraps to a huge value and
                // falls through.
                if ((t41hkn & 0xFFFFFFFEu) - 34279654u < 48u) {
                    throw Recomp.JumpError("FUN_020B10E4", 34279700, t41hkn);
                }
                {
                    // Any other target is handed to Recomp.IndirectJump. TailJump then receives
                    // the link value read before that jump, together with the entry-time
                    // tailTarget.
                    uint tailLink = ctx.R14;
                    Recomp.IndirectJump(ctx, t41hkn);
                    Recomp.TailJump(ctx, tailLink, tailTarget);
                }
            // Bit 5 of CPSR, the Thumb flag, is taken from bit 0 of the return address. Execution
            // therefore continues in the state that the return address encodes.
            L_020B1104:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((uint)(t41hkn & 1u) << 5), 0xFF);
            }
        }
    }
}
