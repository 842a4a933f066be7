/*
 * Runs the Thumb routine at 0x020D737C on the emulated ARM9 state in ctx, charging cycles and
 * handling events that have come due. It takes a record pointer in r0 and works on a block at
 * 0x227B4C0 that is kept in r4. When the halfword at record+2 is nonzero, it calls FUN_020D71AC
 * and writes 9 to block+0x1C. Otherwise the halfword at record+8 picks the case: 7 may set and 9
 * clears a bit of block+0xE, each also calling pointers stored in the block. Value 0 moves
 * block+0x1C to 4 and maybe 9, and other values change nothing. Every path leaves through one
 * epilogue that pops the saved registers.
 */
namespace RecompiledFuncs.ARM9;

using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

public static partial class Funcs {
    /// <summary>Original recompiled function body.</summary>
    public static partial class Original {
        /// <summary>Auto-generated from ARM9 segment at 0x020D737C.</summary>
        public static void FUN_020D737C(RecompContext ctx) {
            // Function Entry Block
            Recomp.NoteEntry(34435964);
            // Holds the caller's return address with the Thumb bit cleared. The exit code compares
            // it with the popped PC to tell an ordinary return from a jump elsewhere.
            uint returnAddress147 = (uint)ctx.R14 & ~1U;
            // Each decimal constant is the address of the label it jumps to. For example, 34435994
            // is 0x020D739A, 30 bytes past the entry 0x020D737C. Resuming skips the entry cycle
            // charge and the push, so it depends on the frame that the interrupted run already
            // wrote to the emulated stack.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34435994)) { goto loc_020D739A; }
                if (Recomp.TakePendingResume(34436016)) { goto loc_020D73B0; }
                if (Recomp.TakePendingResume(34436024)) { goto loc_020D73B8; }
                if (Recomp.TakePendingResume(34436028)) { goto loc_020D73BC; }
                if (Recomp.TakePendingResume(34436036)) { goto loc_020D73C4; }
                if (Recomp.TakePendingResume(34436048)) { goto loc_020D73D0; }
                if (Recomp.TakePendingResume(34436052)) { goto loc_020D73D4; }
                if (Recomp.TakePendingResume(34436056)) { goto loc_020D73D8; }
                if (Recomp.TakePendingResume(34436058)) { goto loc_020D73DA; }
                if (Recomp.TakePendingResume(34436074)) { goto loc_020D73EA; }
                if (Recomp.TakePendingResume(34436076)) { goto loc_020D73EC; }
                if (Recomp.TakePendingResume(34436096)) { goto loc_020D7400; }
                if (Recomp.TakePendingResume(34436110)) { goto loc_020D740E; }
                if (Recomp.TakePendingResume(34436112)) { goto loc_020D7410; }
                if (Recomp.TakePendingResume(34436126)) { goto loc_020D741E; }
                if (Recomp.TakePendingResume(34436128)) { goto loc_020D7420; }
                if (Recomp.TakePendingResume(34436136)) { goto loc_020D7428; }
                if (Recomp.TakePendingResume(34436140)) { goto loc_020D742C; }
                if (Recomp.TakePendingResume(34436144)) { goto loc_020D7430; }
                if (Recomp.TakePendingResume(34436190)) { goto loc_020D745E; }
                if (Recomp.TakePendingResume(34436192)) { goto loc_020D7460; }
                if (Recomp.TakePendingResume(34436218)) { goto loc_020D747A; }
                if (Recomp.TakePendingResume(34436226)) { goto loc_020D7482; }
                if (Recomp.TakePendingResume(34436228)) { goto loc_020D7484; }
                if (Recomp.TakePendingResume(34436230)) { goto loc_020D7486; }
                if (Recomp.TakePendingResume(34436234)) { goto loc_020D748A; }
                if (Recomp.TakePendingResume(34436238)) { goto loc_020D748E; }
            }
            // FetchCycles takes a 32-byte-aligned line address and a count of halfword
            // instructions fetched from that line. 34435936 is 0x020D7360, which covers the two
            // instructions at 0x020D737C and 0x020D737E. 34435968 is 0x020D7380, which covers the
            // eleven instructions from 0x020D7380 through the beq at 0x020D7394. Later blocks
            // charge their own lines in the same way.
            Scheduler.Cycles += 1L
                + CPUTiming.FetchCycles(34435936, 2, true)
                + CPUTiming.FetchCycles(34435968, 11, true)
                ;
            // Runs before any emulated state changes, so HandleEvents sees the registers exactly
            // as the caller left them.
            Recomp.NoteBlock(ctx, 34435964);
            if ((Scheduler.Cycles >= Scheduler.NextEvent)) {
                Recomp.HandleEvents(ctx, 34435964);
            }
            // 020D737C: push {r4, r5, r6, r7, lr}
            uint @__origSP = (uint)ctx.R13;
            // The five words go upward from sp-20: R4 at the lowest address, then R5, R6, R7, and
            // R14 at sp-4. The pop at the end reads this layout back, and the R14 slot comes back
            // as the new PC.
            uint t8 = @__origSP - 20;
            Memory.Write32(t8, (uint)ctx.R4);
            Memory.Write32(t8 + 4, (uint)ctx.R5);
            Memory.Write32(t8 + 8, (uint)ctx.R6);
            Memory.Write32(t8 + 12, (uint)ctx.R7);
            Memory.Write32(t8 + 16, (uint)ctx.R14);
            // The five stores are charged as one sequential transfer: CPUTiming computes the
            // reduction for five sequential accesses and it is subtracted here.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t8, 5, true);
            ctx.R13 = @__origSP - 0x14;

            // 020D737E: sub sp, #0x1c
            ctx.R13 = (uint)ctx.R13 - 0x1C;

            // 020D7380: add r5, r0, #0
            ulong @t20 = (uint)ctx.R0;
            ulong @t21 = 0x0U;
            ulong @t22 = @t20 + @t21;
            ctx.C = @t22 > 0xFFFFFFFFU;
            // r5 keeps the record pointer for the rest of the routine. r0 itself is left alone on
            // the paths to the calls through block+0x3C and block+0x28, so those callees also
            // receive the record pointer in r0.
            ctx.R5 = (uint)@t22;

            // 020D7382: ldrh r1, [r5, #0x10]
            ctx.R1 = Loads.Halfword((uint)ctx.R5 + 0x10U);

            // 020D7384: mov r2, #1
            ctx.R2 = 0x1U;
            // This charges the literal read from 0x020D7494, a word table that follows the pop at
            // 0x020D7490. The loaded value itself is applied as a constant. The next steps build
            // r6 as 1 shifted left by the halfword at record+0x10, cut to 16 bits. For example, 3
            // gives r6 = 8, and any shift from 16 to 31 leaves r6 = 0, so the later OR and AND on
            // block+0xE have no effect.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34436244);
            // 020D7386: ldr r4, =0x227B4C0
            ctx.R4 = 0x227B4C0U;

            // 020D7388: lsl r2, r1
            ctx.R2 = Shifter.LSL((uint)ctx.R2, (uint)ctx.R1 & 0xFF);

            // 020D738A: lsl r1, r2, #0x10
            ctx.R1 = (uint)ctx.R2 << (int)0x10;

            // 020D738C: lsr r6, r1, #0x10
            ctx.R6 = (uint)ctx.R1 >> (int)0x10;

            // 020D738E: ldrh r1, [r5, #2]
            ctx.R1 = Loads.Halfword((uint)ctx.R5 + 0x2U);

            // 020D7390: mov r7, #1
            ctx.R7 = 0x1U;

            // 020D7392: cmp r1, #0
            { var cmpOp = (uint)ctx.R1; ctx.Z = cmpOp == 0U; }

            // 020D7394: beq 0x020D739A
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34435994, true); goto loc_020D739A; }
            // This path is taken when the halfword at record+2 is nonzero. That halfword goes to
            // FUN_020D71AC in r0, and the code then continues at 0x020D73D8, which leads to the
            // store of 9 into block+0x1C.
            Scheduler.Cycles += CPUTiming.FetchCycles(34435968, 2, true);

            // 020D7396: add r0, r1, #0
            uint @t25 = (uint)ctx.R1;
            uint @t26 = 0x0U;
            uint @t27 = @t25 + @t26;
            ctx.N = (int)@t27 < 0;
            ctx.Z = @t27 == 0;
            ctx.C = @t27 < @t25;
            ctx.V = (int)((@t25 ^ @t27) & (@t26 ^ @t27)) < 0;
            ctx.R0 = @t27;

            // 020D7398: b 0x020D73D4
            Scheduler.Cycles += CPUTiming.JumpCycles(34436052, true);
            goto loc_020D73D4;
// Dispatches on the halfword at record+8 using signed compares. ldrh zero-extends, so the value is
// 0 to 65535. The cases are: 0 goes to 0x020D7410, 7 goes to 0x020D73BC, and 9 goes to 0x020D73EC.
// Every other value (1 to 6, 8, and 10 and up) reaches 0x020D748E and returns without writing the
// block.
loc_020D739A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34435968, 3, true);
            // 020D739A: ldrh r1, [r5, #8]
            ctx.R1 = Loads.Halfword((uint)ctx.R5 + 0x8U);

            // 020D739C: cmp r1, #7
            { var cmpOp = (uint)ctx.R1; uint cmpRhs = 7; uint cmpResult = cmpOp - cmpRhs; ctx.N = (int)cmpResult < 0; ctx.Z = cmpResult == 0; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ cmpResult)) < 0; }

            // 020D739E: bgt 0x020D73B0
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34436016, true); goto loc_020D73B0; }
            // The bgt was not taken, so r1 is at most 7 here, and the following bge is taken only
            // for exactly 7.
            Scheduler.Cycles += CPUTiming.FetchCycles(34436000, 1, true);

            // 020D73A0: bge 0x020D73BC
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34436028, true); goto loc_020D73BC; }
            // r1 is at most 6 here. Values 3 to 6 leave at the next branch.
            Scheduler.Cycles += CPUTiming.FetchCycles(34436000, 2, true);

            // 020D73A2: cmp r1, #2
            { var cmpOp = (uint)ctx.R1; uint cmpRhs = 2; uint cmpResult = cmpOp - cmpRhs; ctx.N = (int)cmpResult < 0; ctx.Z = cmpResult == 0; ctx.C = cmpOp >= cmpRhs; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ cmpResult)) < 0; }

            // 020D73A4: bgt 0x020D748E
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34436238, true); goto loc_020D748E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34436000, 2, true);

            // 020D73A6: cmp r1, #0
            { var cmpOp = (uint)ctx.R1; uint cmpRhs = 0; uint cmpResult = cmpOp - cmpRhs; ctx.N = (int)cmpResult < 0; ctx.Z = cmpResult == 0; ctx.C = cmpOp >= cmpRhs; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ cmpResult)) < 0; }

            // 020D73A8: blt 0x020D748E
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34436238, true); goto loc_020D748E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34436000, 1, true);

            // 020D73AA: beq 0x020D7410
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34436112, true); goto loc_020D7410; }
            // Only the values 1 and 2 reach this point. Both leave through the unconditional
            // branch that follows.
            Scheduler.Cycles += CPUTiming.FetchCycles(34436000, 2, true);

            // 020D73AC: cmp r1, #2
            { var cmpOp = (uint)ctx.R1; uint cmpRhs = 2; uint cmpResult = cmpOp - cmpRhs; ctx.N = (int)cmpResult < 0; ctx.Z = cmpResult == 0; ctx.C = cmpOp >= cmpRhs; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ cmpResult)) < 0; }

            // 020D73AE: b 0x020D748E
            Scheduler.Cycles += CPUTiming.JumpCycles(34436238, true);
            goto loc_020D748E;
// Reached only when the halfword is 8 or more. This block separates 9 from 8 and from the larger
// values.
loc_020D73B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436000, 2, true);
            // 020D73B0: cmp r1, #9
            { var cmpOp = (uint)ctx.R1; uint cmpRhs = 9; uint cmpResult = cmpOp - cmpRhs; ctx.N = (int)cmpResult < 0; ctx.Z = cmpResult == 0; ctx.C = cmpOp >= cmpRhs; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ cmpResult)) < 0; }

            // 020D73B2: bgt 0x020D73B8
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34436024, true); goto loc_020D73B8; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34436000, 1, true);

            // 020D73B4: beq 0x020D73EC
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34436076, true); goto loc_020D73EC; }
            // Only the value 8 reaches this point.
            Scheduler.Cycles += CPUTiming.FetchCycles(34436000, 1, true);

            // 020D73B6: b 0x020D748E
            Scheduler.Cycles += CPUTiming.JumpCycles(34436238, true);
            goto loc_020D748E;
// Reached for values 10 and above. The branch after the compare is unconditional, so every such
// value returns.
loc_020D73B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436000, 2, true);
            // 020D73B8: cmp r1, #0x1a
            { var cmpOp = (uint)ctx.R1; uint cmpRhs = 26; uint cmpResult = cmpOp - cmpRhs; ctx.N = (int)cmpResult < 0; ctx.Z = cmpResult == 0; ctx.C = cmpOp >= cmpRhs; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ cmpResult)) < 0; }

            // 020D73BA: b 0x020D748E
            Scheduler.Cycles += CPUTiming.JumpCycles(34436238, true);
            goto loc_020D748E;
// Case 7. If the word at block+0x3C is zero, the check is skipped and the code goes straight to
// the bit-setting block at 0x020D73DA.
loc_020D73BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436000, 2, true)
                + CPUTiming.FetchCycles(34436032, 1, true)
                ;
            // 020D73BC: ldr r1, [r4, #0x3c]
            ctx.R1 = Loads.Word((uint)ctx.R4 + 0x3CU);

            // 020D73BE: cmp r1, #0
            { var cmpOp = (uint)ctx.R1; uint cmpRhs = 0x0U; uint cmpResult = cmpOp - cmpRhs; ctx.N = (int)cmpResult < 0; ctx.Z = cmpResult == 0; ctx.C = cmpOp >= cmpRhs; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ cmpResult)) < 0; }

            // 020D73C0: beq 0x020D73DA
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34436058, true); goto loc_020D73DA; }
            // Calls the pointer from block+0x3C with r0 still holding the record pointer.
            Scheduler.Cycles += CPUTiming.FetchCycles(34436032, 1, true);

            // 020D73C2: blx r1
            uint @t28 = (uint)ctx.R1;
            // 34436037 is 0x020D73C5, the address after the blx with bit 0 set. That bit marks
            // Thumb state for the eventual return.
            ctx.R14 = 34436037;
            { Scheduler.Cycles += CPUTiming.JumpCycles(@t28, (@t28 & 1) != 0); }
            ctx.R14 = 34436037;
            // LookupFunc resolves the emulated target address to a host routine and runs it on the
            // same ctx.
            Recomp.LookupFunc(@t28)(ctx);
            // If the callee is unwinding, this frame carries on only when TryResumeAt accepts the
            // address right after the call. Otherwise it returns at once without running the
            // epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34436036)) return;
// A nonzero result from the block+0x3C callee goes to the bit-setting block. A zero result calls
// FUN_0200B770 with r0 = 0 and r1 = the halfword at record+0x10.
loc_020D73C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436032, 2, true);
            // 020D73C4: cmp r0, #0
            { var cmpOp = (uint)ctx.R0; uint cmpRhs = 0x0U; ctx.Z = cmpOp == cmpRhs; ctx.C = cmpOp >= cmpRhs; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ (uint)(cmpOp - cmpRhs))) < 0; }

            // 020D73C6: bne 0x020D73DA
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34436058, true); goto loc_020D73DA; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34436032, 4, true);

            // 020D73C8: ldrh r1, [r5, #0x10]
            ctx.R1 = Loads.Halfword((uint)ctx.R5 + 0x10U);

            // 020D73CA: mov r0, #0
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0x0U;

            // 020D73CC: bl 0x0200B770
            Scheduler.Cycles += CPUTiming.JumpCycles(33601392, true);
            // R14 gets the return address with the Thumb bit set. PushActiveCall records the label
            // after the call, 0x020D73D0, which is also the address given to TryResumeAt.
            ctx.R14 = 34436049;
            { Recomp.PushActiveCall(34436048); Funcs.FUN_0200B770(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34436048)) return;
// A result of 2 from FUN_0200B770 returns with the block unchanged. Any other result falls into
// FUN_020D71AC and then the store of 9.
loc_020D73D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436032, 2, true);
            // 020D73D0: cmp r0, #2
            { var cmpOp = (uint)ctx.R0; uint cmpRhs = 2; uint cmpResult = cmpOp - cmpRhs; ctx.N = (int)cmpResult < 0; ctx.Z = cmpResult == 0; ctx.C = cmpOp >= cmpRhs; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ cmpResult)) < 0; }

            // 020D73D2: beq 0x020D748E
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34436238, true); goto loc_020D748E; }
// Reached both from the nonzero record+2 path and from the case-7 path when FUN_0200B770 did not
// return 2. After the call, control always goes to 0x020D748A, which writes 9 to block+0x1C.
loc_020D73D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436032, 2, true);
            // 020D73D4: bl 0x020D71AC
            Scheduler.Cycles += CPUTiming.JumpCycles(34435500, true);
            ctx.R14 = 34436057;
            { Recomp.PushActiveCall(34436056); Funcs.FUN_020D71AC(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34436056)) return;
loc_020D73D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436032, 1, true);
            // 020D73D8: b 0x020D748A
            Scheduler.Cycles += CPUTiming.JumpCycles(34436234, true);
            goto loc_020D748A;
// ORs r6 into the halfword at block+0xE. For example, record+0x10 = 3 gives r6 = 8, so bit 3 is
// set. If the word at block+0x28 is nonzero, it is then called with r0 = the record pointer.
loc_020D73DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436032, 3, true)
                + CPUTiming.FetchCycles(34436064, 3, true)
                ;
            // 020D73DA: ldrh r0, [r4, #0xe]
            ctx.R0 = Loads.Halfword((uint)ctx.R4 + 0xEU);

            // 020D73DC: orr r0, r6
            ctx.R0 = (uint)ctx.R0 | (uint)ctx.R6;

            // 020D73DE: strh r0, [r4, #0xe]
            Memory.Write16((uint)ctx.R4 + 0xEU, (ushort)ctx.R0);

            // 020D73E0: ldr r1, [r4, #0x28]
            ctx.R1 = Loads.Word((uint)ctx.R4 + 0x28U);

            // 020D73E2: cmp r1, #0
            { var cmpOp = (uint)ctx.R1; uint cmpRhs = 0x0U; uint cmpResult = cmpOp - cmpRhs; ctx.N = (int)cmpResult < 0; ctx.Z = cmpResult == 0; ctx.C = cmpOp >= cmpRhs; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ cmpResult)) < 0; }

            // 020D73E4: beq 0x020D748E
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34436238, true); goto loc_020D748E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34436064, 2, true);

            // 020D73E6: add r0, r5, #0
            uint @t34 = (uint)ctx.R5;
            uint @t35 = 0x0U;
            uint @t36 = @t34 + @t35;
            ctx.N = (int)@t36 < 0;
            ctx.Z = @t36 == 0;
            ctx.C = @t36 < @t34;
            ctx.V = (int)((@t34 ^ @t36) & (@t35 ^ @t36)) < 0;
            // r0 is set to the record pointer before the call, because the OR above used r0 for
            // the halfword.
            ctx.R0 = @t36;

            // 020D73E8: blx r1
            uint @t37 = (uint)ctx.R1;
            ctx.R14 = 34436075;
            { Scheduler.Cycles += CPUTiming.JumpCycles(@t37, (@t37 & 1) != 0); }
            ctx.R14 = 34436075;
            Recomp.LookupFunc(@t37)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34436074)) return;
// After the block+0x28 callee returns, the case-7 set path ends here.
loc_020D73EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436064, 1, true);
            // 020D73EA: b 0x020D748E
            Scheduler.Cycles += CPUTiming.JumpCycles(34436238, true);
            goto loc_020D748E;
// Case 9. The complement of r6, cut to 16 bits, is a mask that clears the one bit. For example, r6
// = 8 gives 0xFFF7, and ANDing it into block+0xE clears bit 3 and keeps the rest.
loc_020D73EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436064, 9, true);
            // 020D73EC: mvn r2, r6
            ctx.R2 = ~(uint)ctx.R6;

            // 020D73EE: lsl r2, r2, #0x10
            ctx.R2 = (uint)ctx.R2 << (int)0x10;

            // 020D73F0: ldrh r1, [r4, #0xe]
            ctx.R1 = Loads.Halfword((uint)ctx.R4 + 0xEU);

            // 020D73F2: lsr r2, r2, #0x10
            ctx.R2 = (uint)ctx.R2 >> (int)0x10;

            // 020D73F4: and r1, r2
            ctx.R1 = (uint)ctx.R1 & (uint)ctx.R2;

            // 020D73F6: strh r1, [r4, #0xe]
            Memory.Write16((uint)ctx.R4 + 0xEU, (ushort)ctx.R1);

            // 020D73F8: ldr r1, [r4, #0x28]
            ctx.R1 = Loads.Word((uint)ctx.R4 + 0x28U);

            // 020D73FA: cmp r1, #0
            { var cmpOp = (uint)ctx.R1; uint cmpRhs = 0x0U; uint cmpResult = cmpOp - cmpRhs; ctx.N = (int)cmpResult < 0; ctx.Z = cmpResult == 0; ctx.C = cmpOp >= cmpRhs; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ cmpResult)) < 0; }

            // 020D73FC: beq 0x020D7400
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34436096, true); goto loc_020D7400; }
            // Calls the pointer from block+0x28 with r0 still holding the record pointer. Unlike
            // the set path, r0 is not reloaded here.
            Scheduler.Cycles += CPUTiming.FetchCycles(34436064, 1, true);

            // 020D73FE: blx r1
            uint @t38 = (uint)ctx.R1;
            ctx.R14 = 34436097;
            { Scheduler.Cycles += CPUTiming.JumpCycles(@t38, (@t38 & 1) != 0); }
            ctx.R14 = 34436097;
            Recomp.LookupFunc(@t38)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34436096)) return;
// Reached whether or not the block+0x28 pointer was called. After a call, this relies on the
// callee keeping r5, which the ARM procedure call standard treats as callee-saved. A zero word at
// block+0x5C ends case 9.
loc_020D7400:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436096, 3, true);
            // 020D7400: ldr r2, [r4, #0x5c]
            ctx.R2 = Loads.Word((uint)ctx.R4 + 0x5CU);

            // 020D7402: cmp r2, #0
            { var cmpOp = (uint)ctx.R2; uint cmpRhs = 0x0U; uint cmpResult = cmpOp - cmpRhs; ctx.N = (int)cmpResult < 0; ctx.Z = cmpResult == 0; ctx.C = cmpOp >= cmpRhs; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ cmpResult)) < 0; }

            // 020D7404: beq 0x020D748E
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34436238, true); goto loc_020D748E; }
            // The callee at block+0x5C gets r0 = the halfword at record+0x10 and r1 = record+0xA.
            // r5 stays advanced by 0xA, but the pop restores the caller's r5.
            Scheduler.Cycles += CPUTiming.FetchCycles(34436096, 4, true);

            // 020D7406: ldrh r0, [r5, #0x10]
            ctx.R0 = Loads.Halfword((uint)ctx.R5 + 0x10U);

            // 020D7408: add r5, #0xa
            ctx.R5 = (uint)ctx.R5 + 0xAU;

            // 020D740A: add r1, r5, #0
            uint @t41 = (uint)ctx.R5;
            uint @t42 = 0x0U;
            uint @t43 = @t41 + @t42;
            ctx.N = (int)@t43 < 0;
            ctx.Z = @t43 == 0;
            ctx.C = @t43 < @t41;
            ctx.V = (int)((@t41 ^ @t43) & (@t42 ^ @t43)) < 0;
            ctx.R1 = @t43;

            // 020D740C: blx r2
            uint @t44 = (uint)ctx.R2;
            ctx.R14 = 34436111;
            { Scheduler.Cycles += CPUTiming.JumpCycles(@t44, (@t44 & 1) != 0); }
            ctx.R14 = 34436111;
            Recomp.LookupFunc(@t44)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34436110)) return;
loc_020D740E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436096, 1, true);
            // 020D740E: b 0x020D748E
            Scheduler.Cycles += CPUTiming.JumpCycles(34436238, true);
            goto loc_020D748E;
// Case 0. The state word at block+0x1C is tested. The values 4, 6 and 5 all branch to 0x020D741E,
// which sets r0 = 1 and returns with no write.
loc_020D7410:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436096, 3, true);
            // 020D7410: ldr r0, [r4, #0x1c]
            ctx.R0 = Loads.Word((uint)ctx.R4 + 0x1CU);

            // 020D7412: cmp r0, #4
            ctx.Z = (uint)ctx.R0 - 4U == 0;

            // 020D7414: beq 0x020D741E
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34436126, true); goto loc_020D741E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34436096, 2, true);

            // 020D7416: cmp r0, #6
            ctx.Z = (uint)ctx.R0 - 6U == 0;

            // 020D7418: beq 0x020D741E
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34436126, true); goto loc_020D741E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34436096, 2, true);

            // 020D741A: cmp r0, #5
            { var cmpOp = (uint)ctx.R0; uint cmpRhs = 5; uint cmpResult = cmpOp - cmpRhs; ctx.Z = cmpResult == 0; ctx.C = cmpOp >= cmpRhs; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ cmpResult)) < 0; }

            // 020D741C: bne 0x020D7420
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34436128, true); goto loc_020D7420; }
loc_020D741E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436096, 1, true);
            // 020D741E: b 0x020D7484
            Scheduler.Cycles += CPUTiming.JumpCycles(34436228, true);
            goto loc_020D7484;
// Writes 4 to block+0x1C before calling FUN_020D71D0, so the callee already sees the new state. A
// zero result leads through 0x020D742C to the store of 9.
loc_020D7420:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436128, 4, true);
            // 020D7420: mov r0, #4
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 0x4U;

            // 020D7422: str r0, [r4, #0x1c]
            Memory.Write32((uint)ctx.R4 + 0x1CU, (uint)ctx.R0);

            // 020D7424: bl 0x020D71D0
            Scheduler.Cycles += CPUTiming.JumpCycles(34435536, true);
            ctx.R14 = 34436137;
            { Recomp.PushActiveCall(34436136); Funcs.FUN_020D71D0(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34436136)) return;
// A nonzero result from FUN_020D71D0 goes on to the call setup at 0x020D7430. A zero result falls
// through to 0x020D742C.
loc_020D7428:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436128, 2, true);
            // 020D7428: cmp r0, #0
            ctx.Z = (uint)ctx.R0 == 0;

            // 020D742A: bne 0x020D7430
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34436144, true); goto loc_020D7430; }
// This block is also the target of the backward branch at 0x020D7482, and it repeats the event
// check done at entry. Setting r0 = 0 here makes 0x020D7486 fall into the store of 9.
loc_020D742C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436128, 2, true);
            Recomp.NoteBlock(ctx, 34436140);
            if ((Scheduler.Cycles >= Scheduler.NextEvent)) {
                Recomp.HandleEvents(ctx, 34436140);
            }

            // 020D742C: mov r0, #0
            ctx.R0 = 0x0U;

            // 020D742E: b 0x020D7486
            Scheduler.Cycles += CPUTiming.JumpCycles(34436230, true);
            goto loc_020D7486;
// The ldr between the cmp and the beq leaves the flags alone. The branch therefore tests the
// halfword at block+8, while r0 already holds the word at block+0x20 that both paths use.
loc_020D7430:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436128, 4, true);
            // 020D7430: ldrh r0, [r4, #8]
            ctx.R0 = Loads.Halfword((uint)ctx.R4 + 0x8U);

            // 020D7432: cmp r0, #0
            { var cmpOp = (uint)ctx.R0; uint cmpRhs = 0x0U; uint cmpResult = cmpOp - cmpRhs; ctx.Z = cmpResult == 0; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ cmpResult)) < 0; }

            // 020D7434: ldr r0, [r4, #0x20]
            ctx.R0 = Loads.Word((uint)ctx.R4 + 0x20U);

            // 020D7436: beq 0x020D7460
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34436192, true); goto loc_020D7460; }
            // When the halfword at block+8 is nonzero, seven stack words fill the 28-byte frame.
            // sp+0 gets the low 16 bits of block+0x20, sp+4 gets the halfword at block+8, and
            // sp+0x14 gets r7 = 1. sp+8, sp+0xC, sp+0x10 and sp+0x18 get 0. Registers r0 to r3
            // come from the literals and block+0x4C.
            Scheduler.Cycles += CPUTiming.FetchCycles(34436128, 4, true)
                + CPUTiming.FetchCycles(34436160, 15, true)
                ;

            // 020D7438: lsl r0, r0, #0x10
            ctx.R0 = (uint)ctx.R0 << (int)0x10;

            // 020D743A: lsr r0, r0, #0x10
            ctx.R0 = (uint)ctx.R0 >> (int)0x10;

            // 020D743C: str r0, [sp, #0]
            Memory.Write32((uint)ctx.R13 + 0x0U, (uint)ctx.R0);

            // 020D743E: ldrh r0, [r4, #8]
            ctx.R0 = Loads.Halfword((uint)ctx.R4 + 0x8U);
            // Charges the literal reads from 0x020D7498 and, next, 0x020D749C, in the same table
            // as the earlier load of r4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34436248);
            // 020D7440: ldr r1, =0x227BA80
            ctx.R1 = 0x227BA80U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34436252);
            // 020D7442: ldr r3, =0x227B6E0
            ctx.R3 = 0x227B6E0U;

            // 020D7444: str r0, [sp, #4]
            Memory.Write32((uint)ctx.R13 + 0x4U, (uint)ctx.R0);

            // 020D7446: mov r0, #0
            ctx.R0 = 0x0U;

            // 020D7448: str r0, [sp, #8]
            Memory.Write32((uint)ctx.R13 + 0x8U, (uint)ctx.R0);

            // 020D744A: str r0, [sp, #0xc]
            Memory.Write32((uint)ctx.R13 + 0xCU, (uint)ctx.R0);

            // 020D744C: str r0, [sp, #0x10]
            Memory.Write32((uint)ctx.R13 + 0x10U, (uint)ctx.R0);

            // 020D744E: str r7, [sp, #0x14]
            Memory.Write32((uint)ctx.R13 + 0x14U, (uint)ctx.R7);

            // 020D7450: str r0, [sp, #0x18]
            Memory.Write32((uint)ctx.R13 + 0x18U, (uint)ctx.R0);

            // 020D7452: ldr r2, [r4, #0x4c]
            ctx.R2 = Loads.Word((uint)ctx.R4 + 0x4CU);
            // r0 gets 0x020D74A5 from the literal at 0x020D74A0. r2 is cut to the low 16 bits of
            // the word at block+0x4C.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34436256);
            // 020D7454: ldr r0, =0x020D74A5
            ctx.R0 = 0x020D74A5U;

            // 020D7456: lsl r2, r2, #0x10
            ctx.R2 = (uint)ctx.R2 << (int)0x10;

            // 020D7458: lsr r2, r2, #0x10
            uint @__val501 = (uint)ctx.R2 >> 0x10;
            ctx.N = (int)@__val501 < 0;
            ctx.Z = @__val501 == 0;
            // C takes bit 15 of R2 before the right shift. The lsl #16 just cleared that bit, so C
            // always ends clear.
            ctx.C = ((uint)ctx.R2 & 0x8000U) != 0;
            ctx.R2 = @__val501;

            // 020D745A: bl 0x0200B950
            Scheduler.Cycles += CPUTiming.JumpCycles(33601872, true);
            // R14 is 0x020D745F, the address after the call with the Thumb bit set. Its result in
            // r0 is checked at 0x020D747A.
            ctx.R14 = 34436191;
            { Recomp.PushActiveCall(34436190); Funcs.FUN_0200B950(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34436190)) return;
loc_020D745E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436160, 1, true);
            // 020D745E: b 0x020D747A
            Scheduler.Cycles += CPUTiming.JumpCycles(34436218, true);
            goto loc_020D747A;
// When the halfword at block+8 is zero, only sp+0 and sp+4 are written, and sp+4 gets that zero.
// The other frame words keep whatever they held. FUN_0200B9B4 then gets the same r0 to r3 as
// FUN_0200B950 would.
loc_020D7460:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436192, 13, true);
            // 020D7460: lsl r0, r0, #0x10
            ctx.R0 = (uint)ctx.R0 << (int)0x10;

            // 020D7462: lsr r0, r0, #0x10
            ctx.R0 = (uint)ctx.R0 >> (int)0x10;

            // 020D7464: str r0, [sp, #0]
            Memory.Write32((uint)ctx.R13 + 0x0U, (uint)ctx.R0);

            // 020D7466: ldrh r0, [r4, #8]
            ctx.R0 = Loads.Halfword((uint)ctx.R4 + 0x8U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34436248);

            // 020D7468: ldr r1, =0x227BA80
            ctx.R1 = 0x227BA80U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34436252);

            // 020D746A: ldr r3, =0x227B6E0
            ctx.R3 = 0x227B6E0U;

            // 020D746C: str r0, [sp, #4]
            Memory.Write32((uint)ctx.R13 + 0x4U, (uint)ctx.R0);

            // 020D746E: ldr r2, [r4, #0x4c]
            ctx.R2 = Loads.Word((uint)ctx.R4 + 0x4CU);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34436256);
            // 020D7470: ldr r0, =0x020D74A5
            ctx.R0 = 0x020D74A5U;

            // 020D7472: lsl r2, r2, #0x10
            ctx.R2 = (uint)ctx.R2 << (int)0x10;

            // 020D7474: lsr r2, r2, #0x10
            uint @__val505 = (uint)ctx.R2 >> 0x10;
            ctx.N = (int)@__val505 < 0;
            ctx.Z = @__val505 == 0;
            ctx.C = ((uint)ctx.R2 & 0x8000U) != 0;
            ctx.R2 = @__val505;

            // 020D7476: bl 0x0200B9B4
            Scheduler.Cycles += CPUTiming.JumpCycles(33601972, true);
            ctx.R14 = 34436219;
            { Recomp.PushActiveCall(34436218); Funcs.FUN_0200B9B4(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34436218)) return;
// Both call paths meet here. A result of 2 sets r0 = 1 and returns, leaving block+0x1C at 4. Any
// other result calls FUN_020D71AC and branches back to 0x020D742C, which ends with 9 stored.
loc_020D747A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436192, 2, true);
            // 020D747A: cmp r0, #2
            { var cmpOp = (uint)ctx.R0; uint cmpRhs = 2; uint cmpResult = cmpOp - cmpRhs; ctx.N = (int)cmpResult < 0; ctx.Z = cmpResult == 0; ctx.C = cmpOp >= cmpRhs; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ cmpResult)) < 0; }

            // 020D747C: beq 0x020D7484
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34436228, true); goto loc_020D7484; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34436192, 1, true)
                + CPUTiming.FetchCycles(34436224, 1, true)
                ;
            // 020D747E: bl 0x020D71AC
            Scheduler.Cycles += CPUTiming.JumpCycles(34435500, true);
            ctx.R14 = 34436227;
            { Recomp.PushActiveCall(34436226); Funcs.FUN_020D71AC(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34436226)) return;
loc_020D7482:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436224, 1, true);
            // 020D7482: b 0x020D742C
            Scheduler.Cycles += CPUTiming.JumpCycles(34436140, true);
            // This is a backward branch to 0x020D742C, which is why that block runs an event check
            // of its own.
            goto loc_020D742C;
loc_020D7484:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436224, 1, true);
            // 020D7484: mov r0, #1
            ctx.R0 = 0x1U;
// r0 = 1, from 0x020D7484, returns with no write. r0 = 0, from 0x020D742C, falls into the store of
// 9 at 0x020D748A.
loc_020D7486:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436224, 2, true);
            // 020D7486: cmp r0, #0
            { var cmpOp = (uint)ctx.R0; uint cmpRhs = 0; uint cmpResult = cmpOp - cmpRhs; ctx.N = (int)cmpResult < 0; ctx.Z = cmpResult == 0; ctx.C = cmpOp >= cmpRhs; ctx.V = (int)((uint)(cmpOp ^ cmpRhs) & (cmpOp ^ cmpResult)) < 0; }

            // 020D7488: bne 0x020D748E
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34436238, true); goto loc_020D748E; }
// Also reached directly from 0x020D73D8, after FUN_020D71AC on the nonzero record+2 path and on
// the case-7 path.
loc_020D748A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34436224, 2, true);
            // 020D748A: mov r0, #9
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 0x9U;

            // 020D748C: str r0, [r4, #0x1c]
            Memory.Write32((uint)ctx.R4 + 0x1CU, (uint)ctx.R0);
// The common exit. It releases the 28-byte frame from the sub at 0x020D737E so that sp points back
// at the five pushed words.
loc_020D748E:
            Scheduler.Cycles += 1L
                + CPUTiming.FetchCycles(34436224, 2, true)
                ;
            // 020D748E: add sp, #0x1c
            ctx.R13 = (uint)ctx.R13 + 0x1C;
            // 020D7490: pop {r4, r5, r6, r7, pc}
            ulong spAddress = (ulong)ctx.R13;
            // Reads the words back in the order the push wrote them: R4 to R7, then the saved R14
            // as the branch target.
            ctx.R4 = Memory.Read32((uint)spAddress + 0x0U);
            ctx.R5 = Memory.Read32((uint)spAddress + 0x4U);
            ctx.R6 = Memory.Read32((uint)spAddress + 0x8U);
            ctx.R7 = Memory.Read32((uint)spAddress + 0xCU);
            var branchTarget = Memory.Read32((uint)spAddress + 0x10U);
            // The five loads are charged as one sequential transfer: CPUTiming computes the
            // reduction for five sequential accesses and it is subtracted here, just as for the
            // push.
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)spAddress, 5, false);
            ctx.R13 = (uint)(spAddress + 0x14U);
            Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1) != 0);
            // Ordinary return to the caller. CPSR bit 5 (T) is set from bit 0 of the popped return
            // address, and the other bits are kept.
            if ((branchTarget & ~1U) == returnAddress147) {
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (uint)(((branchTarget & 1) != 0) ? ((uint)1 << (int)0x5) : 0), 0xFF);
                return;
            }
            // A popped PC other than the caller's return address is treated as a jump. Targets
            // that match a label in this routine continue there directly.
            switch (branchTarget & ~1U) {
                case 34435994: goto loc_020D739A;
                case 34436016: goto loc_020D73B0;
                case 34436024: goto loc_020D73B8;
                case 34436028: goto loc_020D73BC;
                case 34436036: goto loc_020D73C4;
                case 34436052: goto loc_020D73D4;
                case 34436058: goto loc_020D73DA;
                case 34436074: goto loc_020D73EA;
                case 34436076: goto loc_020D73EC;
                case 34436096: goto loc_020D7400;
                case 34436110: goto loc_020D740E;
                case 34436112: goto loc_020D7410;
                case 34436126: goto loc_020D741E;
                case 34436128: goto loc_020D7420;
                case 34436140: goto loc_020D742C;
                case 34436144: goto loc_020D7430;
                case 34436192: goto loc_020D7460;
                case 34436218: goto loc_020D747A;
                case 34436228: goto loc_020D7484;
                case 34436230: goto loc_020D7486;
                case 34436234: goto loc_020D748A;
                case 34436238: goto loc_020D748E;
            }
            // 34435966 is 0x020D737E. The range runs through 0x020D74A3 and includes the literal
            // words. An unknown target inside it throws JumpError, which reports 34436240, the pop
            // at 0x020D7490.
            if ((branchTarget & ~1U) - 34435966U < 294U) {
                throw Recomp.JumpError("FUN_020D737C", 34436240, branchTarget);
            }
            // A target outside the routine is passed to IndirectJump. TailJump then receives the
            // current R14 and the caller's return address saved at entry.
            uint returnAddress146 = (uint)ctx.R14;
            Recomp.IndirectJump(ctx, branchTarget);
            Recomp.TailJump(ctx, returnAddress146, returnAddress147);
        }
    }
}
