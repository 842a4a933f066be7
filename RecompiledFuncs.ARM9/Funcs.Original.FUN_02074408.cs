/*
 * Runs one Thumb routine against the ARM9 register context: it saves r4–r7 and lr on the emulated
 * stack, branches on whether r0 is zero, calls a chain of other routines, then pops and returns. A
 * non-zero r0 stores 1 at the halfword two bytes past 0x0219E288, allocates through FUN_020B4BDC
 * and hands off to FUN_020B4C30. A zero r0 stores 2 there, prepares a structure 0x1B0 bytes into a
 * block found through memory, and may make an indirect call. The function can also be entered
 * partway: a pending resume jumps to the label after the matching call. After every call, an
 * unwind that does not resume here returns at once.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs;
using RecompiledFuncs.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            [SuppressMessage("warnings", "all")]
            /// <summary>Recompiled from ARM9.bin at 0x02074408 (thumb).</summary>
            public static void FUN_02074408(RecompContext ctx) {
                Recomp.NoteEntry(34030600u); // block_0x02074408
                    // Keeps the caller's return address with the Thumb bit cleared. The final POP
                    // compares its loaded pc against this value to recognise an ordinary return.
                    uint prevR14_34030593 = ctx.R14 & 0xFFFFFFFEu;
   // ARM9:02074408 (Thumb) PUSH {r4-r7, lr}
   if (Recomp.HasPendingResume) {
   if (Recomp.TakePendingResume(34030622)) goto L0;
   if (Recomp.TakePendingResume(34030632)) goto L1;
   if (Recomp.TakePendingResume(34030634)) goto L2;
   if (Recomp.TakePendingResume(34030664)) goto L3;
   if (Recomp.TakePendingResume(34030676)) goto L4;
   if (Recomp.TakePendingResume(34030686)) goto L5;
   if (Recomp.TakePendingResume(34030690)) goto L6;
   if (Recomp.TakePendingResume(34030696)) goto L7;
   if (Recomp.TakePendingResume(34030706)) goto L8;
   if (Recomp.TakePendingResume(34030742)) goto L9;
   if (Recomp.TakePendingResume(34030764)) goto L10;
   if (Recomp.TakePendingResume(34030778)) goto L11;
   }
   // Charges the fetch cost of the first block, then lets the scheduler run any events that are
   // now due before the block's memory writes.
   Scheduler.Cycles += CPUTiming.FetchCycles(34030592, 5, true);
   Recomp.NoteBlock(ctx, 34030600);
   if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34030600u);
   {
    // PUSH {r4-r7, lr}. It stores five words upward from SP−20, so r4 sits at the lowest address
    // and lr at SP−4, in the order the POP at the end reads them back.
    uint saveBase_34030600 = ctx.R13; uint end_34030600 = saveBase_34030600 - 20u;
    Memory.Write32( end_34030600 + 0u, ctx.R4);
    Memory.Write32( end_34030600 + 4u, ctx.R5);
    Memory.Write32( end_34030600 + 8u, ctx.R6);
    Memory.Write32( end_34030600 + 12u, ctx.R7);
    Memory.Write32( end_34030600 + 16u, ctx.R14);
    // A sequential multi-word store is cheaper than separate accesses, so the saving is subtracted
    // from the running cycle count.
    Scheduler.Cycles -= CPUTiming.SequentialSaving(end_34030600, 5, true);
    ctx.R13 = saveBase_34030600 - 20u;
   }
   // Reserves a further 20 bytes of locals. The frame is 40 bytes in total, and the indirect call
   // later uses the words at SP+0 through SP+16.
   ctx.R13 = ctx.R13 - 20; // SUB r13, r13, #0x14
   ctx.R5 = ctx.R1; // MOV r5, r1
   // CMP r0, #0. Only Z decides the branch. It keeps the second argument in R5, which survives the
   // calls below.
   uint op1_34030604 = ctx.R0;
   uint op2_34030604 = 0;
   uint result_34030604 = op1_34030604 - op2_34030604;
   ctx.Z = result_34030604 == 0;
   ctx.C = op1_34030604 >= op2_34030604;
   ctx.V = ((op1_34030604 ^ op2_34030604) & (op1_34030604 ^ result_34030604)) >> 31 != 0;
   // A zero first argument takes the longer path at L2.
   if (ctx.Z) {
       Scheduler.Cycles += CPUTiming.JumpCycles(34030634, true);
       goto L2;
   }
   Scheduler.Cycles += CPUTiming.FetchCycles(34030592, 6, true);
   Scheduler.Cycles += CPUTiming.ReadWordCycles(34030784);
   ctx.R0 = 35250824u; // LDR r0, =0x0219E288
   ctx.R1 = 1; // MOV r1, #1
   // With r0 non-zero, the halfword at offset 2 gets 1. The L2 path writes 2 into the same field.
   Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1); // STRH r1, [r0, #2]
   uint op1_34030616 = 12;
   ctx.N = (int)op1_34030616 < 0;
   ctx.Z = op1_34030616 == 0;
   ctx.R0 = op1_34030616; // MOVS r0, #0xc
   Scheduler.Cycles += CPUTiming.JumpCycles(34294748u, true);
   ctx.R14 = 34030623;
   Recomp.PushActiveCall(34030622);
       Funcs.FUN_020B4BDC(ctx);
   Recomp.PopActiveCall();
   // During an unwind, this frame returns unless the pending resume target is this call site. In
   // that case execution continues at L0.
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34030622)) return;
   L0:
   Scheduler.Cycles += CPUTiming.FetchCycles(34030592, 1, true) + CPUTiming.FetchCycles(34030624, 4, true);
   // The pointer returned by FUN_020B4BDC in R0, which was passed 12, receives R5 as a halfword.
   Memory.Write16(ctx.R0, (ushort)ctx.R5); // STRH r5, [r0]
   Scheduler.Cycles += CPUTiming.ReadWordCycles(34030788);
   ctx.R0 = 34611816u; // LDR r0, [pc, #0x40]
   // The argument for FUN_020B4C30 is the word at offset 0x14 of the structure at 34611816.
   ctx.R0 = Loads.Word(ctx.R0 + 20); // LDR r0, [r0, #0x14]
   Scheduler.Cycles += CPUTiming.JumpCycles(34294832u, true);
   ctx.R14 = 34030633;
   Recomp.PushActiveCall(34030632);
       Funcs.FUN_020B4C30(ctx);
   Recomp.PopActiveCall();
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34030632)) return;
   L1:
   Scheduler.Cycles += CPUTiming.FetchCycles(34030624, 1, true);
   // This path ends here and goes straight to the epilogue.
   Scheduler.Cycles += CPUTiming.JumpCycles(34030778, true);
   goto L11;
   L2:
   Scheduler.Cycles += CPUTiming.FetchCycles(34030624, 11, true) + CPUTiming.FetchCycles(34030656, 4, true);
   Scheduler.Cycles += CPUTiming.ReadWordCycles(34030784);
   ctx.R0 = 35250824u; // LDR r0, =0x0219E288
   ctx.R1 = 2; // MOV r1, #2
   Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1); // STRH r1, [r0, #2]
   Scheduler.Cycles += CPUTiming.ReadWordCycles(34030792);
   ctx.R0 = 35250668u; // LDR r0, [pc, #0x3c]
   ctx.R2 = 126; // MOV r2, #0x7e
   ctx.R1 = Loads.Word(ctx.R0); // LDR r1, [r0]
   // 27 << 4 = 432 (0x1B0). R4 becomes the word loaded from 35250668 plus 432, and the rest of the
   // path works on R4.
   ctx.R0 = 27; // MOV r0, #0x1b
   ctx.R0 = ctx.R0 << 4; // LSLS r0, r0, #4
   ctx.R4 = ctx.R1 + ctx.R0; // ADD r4, r1, r0
   uint op1_34030660 = ctx.R4;
   uint op2_34030660 = 0;
   uint result_34030660 = op1_34030660 + op2_34030660;
   ctx.C = result_34030660 < op1_34030660;
   ctx.V = ((op1_34030660 ^ result_34030660) & (op2_34030660 ^ result_34030660)) >> 31 != 0;
   ctx.R0 = result_34030660; // ADD r0, r4, #0
   ctx.R1 = 1; // MOV r1, #1
   // Sets R6 = 0 and R7 = 1 before the call. R6 later records which branch ran, because only L5
   // copies R7 into it.
   ctx.R6 = 0; // MOV r6, #0
   uint op1_34030666 = 1;
   ctx.N = (int)op1_34030666 < 0;
   ctx.Z = op1_34030666 == 0;
   ctx.R7 = op1_34030666; // MOVS r7, #1
   Scheduler.Cycles += CPUTiming.JumpCycles(33990140u, true);
   ctx.R14 = 34030665;
   Recomp.PushActiveCall(34030664);
       Funcs.FUN_0206A5FC(ctx);
   Recomp.PopActiveCall();
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34030664)) return;
   L3:
   Scheduler.Cycles += CPUTiming.FetchCycles(34030656, 2, true);
   uint op1_34030666_w = ctx.R0;
   bool z_34030666_w = op1_34030666_w == 0;
   ctx.Z = z_34030666_w;
   // A non-zero result from FUN_0206A5FC skips the setup calls and goes to FUN_0206BF90 with R4.
   if (!z_34030666_w) {
       Scheduler.Cycles += CPUTiming.JumpCycles(34030690, true);
       goto L6;
   }
   Scheduler.Cycles += CPUTiming.FetchCycles(34030656, 4, true);
   ctx.R0 = ctx.R4; // MOV r0, r4
   uint op1_34030678 = ctx.R6;
   uint op2_34030678 = 0;
   uint result_34030678 = op1_34030678 + op2_34030678;
   ctx.N = (int)result_34030678 < 0;
   ctx.Z = result_34030678 == 0;
   ctx.C = result_34030678 < op1_34030678;
   ctx.V = ((op1_34030678 ^ result_34030678) & (op2_34030678 ^ result_34030678)) >> 31 != 0;
   // Calls FUN_0206A638 with (R4, 0). The later call at L10 uses (R4, 1).
   ctx.R1 = result_34030678; // ADD r1, r6, #0
   Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
   ctx.R14 = 34030677;
   Recomp.PushActiveCall(34030676);
       Funcs.FUN_0206A638(ctx);
   Recomp.PopActiveCall();
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34030676)) return;
   L4:
   Scheduler.Cycles += CPUTiming.FetchCycles(34030656, 5, true);
   ctx.R0 = ctx.R4; // MOV r0, r4
   uint op1_34030688 = ctx.R7;
   uint op2_34030688 = 0;
   uint result_34030688 = op1_34030688 + op2_34030688;
   ctx.C = result_34030688 < op1_34030688;
   ctx.V = ((op1_34030688 ^ result_34030688) & (op2_34030688 ^ result_34030688)) >> 31 != 0;
   ctx.R1 = result_34030688; // ADD r1, r7, #0
   uint op1_34030690 = 126;
   ctx.N = (int)op1_34030690 < 0;
   ctx.Z = op1_34030690 == 0;
   // Calls FUN_0206BF14 with (R4, 1, 126).
   ctx.R2 = op1_34030690; // MOVS r2, #0x7e
   Scheduler.Cycles += CPUTiming.JumpCycles(33996564u, true);
   ctx.R14 = 34030687;
   Recomp.PushActiveCall(34030686);
       Funcs.FUN_0206BF14(ctx);
   Recomp.PopActiveCall();
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34030686)) return;
   L5:
   Scheduler.Cycles += CPUTiming.FetchCycles(34030656, 1, true) + CPUTiming.FetchCycles(34030688, 1, true);
   ctx.R6 = ctx.R7; // MOV r6, r7
   Scheduler.Cycles += CPUTiming.JumpCycles(34030696, true);
   goto L7;
   L6:
   Scheduler.Cycles += CPUTiming.FetchCycles(34030688, 3, true);
   uint op1_34030708 = ctx.R4;
   uint op2_34030708 = 0;
   uint result_34030708 = op1_34030708 + op2_34030708;
   ctx.N = (int)result_34030708 < 0;
   ctx.Z = result_34030708 == 0;
   ctx.C = result_34030708 < op1_34030708;
   ctx.V = ((op1_34030708 ^ result_34030708) & (op2_34030708 ^ result_34030708)) >> 31 != 0;
   ctx.R0 = result_34030708; // ADD r0, r4, #0
   Scheduler.Cycles += CPUTiming.JumpCycles(33996688u, true);
   ctx.R14 = 34030697;
   Recomp.PushActiveCall(34030696);
       Funcs.FUN_0206BF90(ctx);
   Recomp.PopActiveCall();
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34030696)) return;
   L7:
   Scheduler.Cycles += CPUTiming.FetchCycles(34030688, 4, true);
   // Both branches arrive here with a pointer in R0. That pointer is the result of FUN_0206BF14 or
   // FUN_0206BF90, and it receives the second argument at offset 0xC.
   Memory.Write32(ctx.R0 + 12u, ctx.R5); // STR r5, [r0, #0xc]
   // Builds a flag in R0: 1 when R5 is zero and 0 otherwise. For R5 = 5, the else branch clears
   // R0.
   ctx.R0 = 1; // MOV r0, #1
   uint op1_34030712 = ctx.R5;
   bool z_34030712 = op1_34030712 == 0;
   ctx.Z = z_34030712;
   if (z_34030712) {
       // The taken branch only charges jump cycles and falls into L8 with R0 still 1.
       Scheduler.Cycles += CPUTiming.JumpCycles(34030706, true);
   } else {
       Scheduler.Cycles += CPUTiming.FetchCycles(34030688, 1, true);
       ctx.R0 = 0; // MOVS r0, #0
   }
   L8:
   Scheduler.Cycles += CPUTiming.FetchCycles(34030688, 3, true);
   // Offset 0x10 of R4's structure stores the zero flag.
   Memory.Write32(ctx.R4 + 16u, ctx.R0); // STR r0, [r4, #0x10]
   uint op1_34030716 = ctx.R6;
   uint op2_34030716 = 0;
   uint result_34030716 = op1_34030716 - op2_34030716;
   ctx.N = (int)result_34030716 < 0;
   ctx.Z = result_34030716 == 0;
   ctx.C = op1_34030716 >= op2_34030716;
   ctx.V = ((op1_34030716 ^ op2_34030716) & (op1_34030716 ^ result_34030716)) >> 31 != 0;
   // R6 is zero unless the L5 branch ran, so the FUN_0206BF90 path exits here without the indirect
   // call.
   if (ctx.Z) {
       Scheduler.Cycles += CPUTiming.JumpCycles(34030778, true);
       goto L11;
   }
   Scheduler.Cycles += CPUTiming.FetchCycles(34030688, 4, true) + CPUTiming.FetchCycles(34030720, 11, true);
   Scheduler.Cycles += CPUTiming.ReadWordCycles(34030796);
   ctx.R0 = 34741492u; // LDR r0, =0x02121CF4
   // R5 now points to the structure at offset 0x1C of 0x02121CF4. Its fields at 0x14 to 0x1E
   // supply the arguments for the two calls below.
   ctx.R5 = Loads.Word(ctx.R0 + 28); // LDR r5, [r0, #0x1c]
   ctx.R0 = Loads.Halfword(ctx.R5 + 30); // LDRH r0, [r5, #0x1e]
   ctx.R6 = Loads.Word(ctx.R5 + 20); // LDR r6, [r5, #0x14]
   ctx.R7 = Loads.Halfword(ctx.R5 + 28); // LDRH r7, [r5, #0x1c]
   // Spills three fields to the frame: the unsigned halfword at 0x1E to SP+16 and the signed
   // halfwords at 0x1A and 0x18 to SP+12 and SP+8. They stay there across FUN_02058A74.
   Memory.Write32(ctx.R13 + 16u, ctx.R0); // STR r0, [r13, #0x10]
   ctx.R0 = 26; // MOV r0, #0x1a
   ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0); // LDRSH r0, [r5, r0]
   Memory.Write32(ctx.R13 + 12u, ctx.R0); // STR r0, [r13, #0xc]
   ctx.R0 = 24; // MOV r0, #0x18
   ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0); // LDRSH r0, [r5, r0]
   Memory.Write32(ctx.R13 + 8u, ctx.R0); // STR r0, [r13, #0x8]
   uint op1_34030736 = ctx.R6;
   uint op2_34030736 = 4;
   uint result_34030736 = op1_34030736 + op2_34030736;
   ctx.N = (int)result_34030736 < 0;
   ctx.Z = result_34030736 == 0;
   ctx.C = result_34030736 < op1_34030736;
   ctx.V = ((op1_34030736 ^ result_34030736) & (op2_34030736 ^ result_34030736)) >> 31 != 0;
   ctx.R0 = result_34030736; // ADD r0, r6, #4
   Scheduler.Cycles += CPUTiming.JumpCycles(33917556u, true);
   ctx.R14 = 34030743;
   Recomp.PushActiveCall(34030742);
       Funcs.FUN_02058A74(ctx);
   Recomp.PopActiveCall();
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34030742)) return;
   L9:
   Scheduler.Cycles += CPUTiming.FetchCycles(34030720, 5, true) + CPUTiming.FetchCycles(34030752, 6, true);
   // Fills the stack-argument slots: SP+0 gets the halfword from 0x1C and SP+4 gets the one from
   // 0x1E. R2 and R3 get the two signed halfwords, making six arguments in all.
   Memory.Write32(ctx.R13 + 0u, ctx.R7); // STR r7, [r13]
   ctx.R0 = Loads.Word(ctx.R13 + 16u); // LDR r0, [r13, #0x10]
   ctx.R2 = Loads.Word(ctx.R13 + 8u); // LDR r2, [r13, #0x8]
   Memory.Write32(ctx.R13 + 4u, ctx.R0); // STR r0, [r13, #0x4]
   uint op1_34030760 = ctx.R6;
   uint op2_34030760 = 4;
   uint result_34030760 = op1_34030760 + op2_34030760;
   ctx.C = result_34030760 < op1_34030760;
   ctx.V = ((op1_34030760 ^ result_34030760) & (op2_34030760 ^ result_34030760)) >> 31 != 0;
   ctx.R0 = result_34030760; // ADD r0, r6, #4
   // The call target is found through two loads. The structure at R6+0x18 is read first, then the
   // code address at offset 8 of that structure. R0 still holds R6+4 from before R6 is
   // overwritten.
   ctx.R6 = Loads.Word(ctx.R6 + 24); // LDR r6, [r6, #0x18]
   ctx.R3 = Loads.Word(ctx.R13 + 12u); // LDR r3, [r13, #0xc]
   ctx.R6 = Loads.Word(ctx.R6 + 8); // LDR r6, [r6, #0x8]
   ctx.R7 = 0; // MOV r7, #0
   uint op1_34030766 = 0;
   ctx.N = (int)op1_34030766 < 0;
   ctx.Z = op1_34030766 == 0;
   ctx.R1 = op1_34030766; // MOVS r1, #0
   uint r6 = ctx.R6;
   ctx.R14 = 34030765; // BLX r6
   Scheduler.Cycles += CPUTiming.JumpCycles(r6, (r6 & 1) != 0);
   ctx.R14 = 34030765;
   // The target address is looked up at run time. Its low bit picks the Thumb or ARM timing in the
   // jump charge above.
   Recomp.LookupFunc(r6).Invoke(ctx);
   unchecked { if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34030764)) return; }
   L10:
   Scheduler.Cycles += CPUTiming.FetchCycles(34030752, 7, true);
   // R7 is 0 at this point, so offset 0x28 of R5 is cleared. R7 − 10 then wraps to 0xFFFFFFF6
   // (−10), which goes to offset 0x14 of R4.
   Memory.Write32(ctx.R5 + 40u, ctx.R7); // STR r7, [r5, #0x28]
   uint op1_34030768 = ctx.R7;
   uint op2_34030768 = 10;
   uint result_34030768 = op1_34030768 - op2_34030768;
   ctx.R7 = result_34030768; // SUB r7, r7, #0xa
   uint op1_34030770 = ctx.R4;
   uint op2_34030770 = 0;
   uint result_34030770 = op1_34030770 + op2_34030770;
   ctx.C = result_34030770 < op1_34030770;
   ctx.V = ((op1_34030770 ^ result_34030770) & (op2_34030770 ^ result_34030770)) >> 31 != 0;
   ctx.R0 = result_34030770; // ADD r0, r4, #0
   uint op1_34030772 = 1;
   ctx.N = (int)op1_34030772 < 0;
   ctx.Z = op1_34030772 == 0;
   ctx.R1 = op1_34030772; // MOVS r1, #1
   Memory.Write32(ctx.R4 + 20u, ctx.R7); // STR r7, [r4, #0x14]
   Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
   ctx.R14 = 34030779;
   Recomp.PushActiveCall(34030778);
       Funcs.FUN_0206A638(ctx);
   Recomp.PopActiveCall();
   if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34030778)) return;
   L11:
   Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34030752, 2, true);
   ctx.R13 = ctx.R13 + 20; // ADD r13, r13, #0x14
   uint sp_34030780 = ctx.R13;
   uint _spAddr_34030780 = sp_34030780;
   ctx.R4 = Memory.Read32(_spAddr_34030780 + 0u); // POP {r4-r7, pc}
   ctx.R5 = Memory.Read32(_spAddr_34030780 + 4u);
   ctx.R6 = Memory.Read32(_spAddr_34030780 + 8u);
   ctx.R7 = Memory.Read32(_spAddr_34030780 + 12u);
   uint pc_34030780 = Memory.Read32(_spAddr_34030780 + 16u);
   // The POP reads the saved registers back in push order. The loaded pc decides where control
   // goes next.
   Scheduler.Cycles -= CPUTiming.SequentialSaving(_spAddr_34030780, 5, false);
   ctx.R13 = sp_34030780 + 20u;
   Scheduler.Cycles += CPUTiming.JumpCycles(pc_34030780, (pc_34030780 & 1) != 0);
   // A pc equal to the caller's return address is the normal exit. A pc matching one of this
   // routine's labels jumps back inside it.
   unchecked { if ((pc_34030780 & ~1u) == prevR14_34030593) goto L12; }
   if ((pc_34030780 & ~1u) == 34030634) goto L2;
   if ((pc_34030780 & ~1u) == 34030690) goto L6;
   if ((pc_34030780 & ~1u) == 34030696) goto L7;
   if ((pc_34030780 & ~1u) == 34030706) goto L8;
   if ((pc_34030780 & ~1u) == 34030764) goto L10;
   if ((pc_34030780 & ~1u) == 34030778) goto L11;
   // Other targets inside the routine raise an error. For example, pc = 34030700 gives 98, which
   // is below 198, so it throws. pc = 34030500 wraps to a huge unsigned value and passes to the
   // indirect jump.
   if ((pc_34030780 & ~1u) - 34030602u < 198u) {
       throw Recomp.JumpError("FUN_02074408", 34030780, pc_34030780);
   }
   uint prevR14_34030780 = ctx.R14;
   // Any address outside the routine is dispatched through IndirectJump, then TailJump receives
   // the R14 value from before that jump together with the original return address.
   Recomp.IndirectJump(ctx, pc_34030780);
   Recomp.TailJump(ctx, prevR14_34030780, prevR14_34030593);
   L12:
   ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | (pc_34030780 & 1u) << 5, 0xFF); // B , R14 // RETURN
            }
        }
    }
}
