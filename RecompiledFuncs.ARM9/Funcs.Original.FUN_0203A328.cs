/*
 * Walks a list of variable-length records in emulated ARM9 memory and returns 0 in R0. In each
 * record whose halfwords match, it sets or clears bit 20 of a flag word. It saves R3–R7 and LR,
 * builds a 16-byte frame from its argument and the result of FUN_020A532C, and calls FUN_02032D04
 * twice on that frame with R1 = 0 and R1 = 1. The first result is the halfword to match, and the
 * second decides the value of bit 20. Records start 164 bytes past a pointer reached through
 * 0x219C0D0. Each record's size comes from a 3-bit type field, and type 7 ends the walk.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
#pragma warning restore 219
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in ctx.R0 and leaves 0 in ctx.R0, restoring R3–R7 and SP from the
        /// emulated stack before returning.
        /// </summary>
        public static void FUN_0203A328(RecompContext ctx)
        {
            Recomp.NoteEntry(0x203A328);

            // This is the return address with the Thumb bit cleared; the epilogue compares the
            // popped PC against it to choose between a plain return and a jump elsewhere.
            var savedLR = (uint)(ctx.R14 & ~1u);

            // When a resume is pending, execution re-enters at the label after whichever address
            // TakePendingResume accepts, checked in this order, and skips the prologue. The frame
            // built on the earlier pass is reused.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x203A332))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(0x203A346))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(0x203A352))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(0x203A360))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(0x203A36E))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(0x203A386))
                {
                    goto L5;
                }
                if (Recomp.TakePendingResume(0x203A3A6))
                {
                    goto L6;
                }
                if (Recomp.TakePendingResume(0x203A3AA))
                {
                    goto L7;
                }
                if (Recomp.TakePendingResume(0x203A3B2))
                {
                    goto L8;
                }
                if (Recomp.TakePendingResume(0x203A3BA))
                {
                    goto L9;
                }
                if (Recomp.TakePendingResume(0x203A3BE))
                {
                    goto L10;
                }
                if (Recomp.TakePendingResume(0x203A3C0))
                {
                    goto L11;
                }
                if (Recomp.TakePendingResume(0x203A3C2))
                {
                    goto L12;
                }
                if (Recomp.TakePendingResume(0x203A3D0))
                {
                    goto L13;
                }
                if (Recomp.TakePendingResume(0x203A3D2))
                {
                    goto L14;
                }
            }

            // Charges the entry block's fetch cost and lets the scheduler run due events before
            // any register or memory changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A320, 5, true);
            Recomp.NoteBlock(ctx, 0x203A328);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x203A328);

            // PUSH {r3-r7, lr}
            {
                // Writes R3, R4, R5, R6, R7 and LR at ascending addresses below SP so the POP at
                // exit reads them back in the same order. SP moves only after all six writes.
                var sp = ctx.R13;
                var newSP = sp - 24;
                var base_ = (uint)newSP;
                Memory.Write32(base_, ctx.R3);
                Memory.Write32(base_ + 4, ctx.R4);
                Memory.Write32(base_ + 8, ctx.R5);
                Memory.Write32(base_ + 12, ctx.R6);
                Memory.Write32(base_ + 16, ctx.R7);
                Memory.Write32(base_ + 20, ctx.R14);
                // Takes back the saving for six sequential word writes from the cycles already
                // charged.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_, 6, true);
                ctx.R13 = newSP;
            }
            // SUB sp, sp, #0x10
            ctx.R13 -= 16;

            // ADDS r4, r0, #0
            {
                // Adding zero copies the argument into R4 and sets N and Z from it; C and V come
                // out false because a sum with zero cannot carry or overflow.
                var op1 = ctx.R0;
                var op2 = 0u;
                var result = (uint)(op1 + op2);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = ((int)((op1 ^ result) & (op2 ^ result))) < 0;
                ctx.R4 = result;
            }
            // BL FUN_020A532C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532C, true);
            // LR holds the address after the call with bit 0 set to mark a Thumb return. The
            // active-call entry lets an unwind come back in at L0 through address 0x203A332.
            ctx.R14 = 0x203A333;
            Recomp.PushActiveCall(0x203A332);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // During an unwind aimed at another call site, the method returns here and leaves its
            // pushed registers and frame on the emulated stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203A332))
                return;
        // After these stores, [sp] and [sp+8] hold FUN_020A532C's result and [sp+4] and [sp+12]
        // hold the argument. R6 keeps the frame address, which both FUN_02032D04 calls receive in
        // R0.
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A320, 7, true) + CPUTiming.FetchCycles(0x203A340, 3, true);

            // MOV r6, sp
            ctx.R6 = ctx.R13;
            // STR r0, [sp, #0x8]
            Memory.Write32((uint)(ctx.R13 + 8), ctx.R0);
            // STR r0, [sp]
            Memory.Write32((uint)ctx.R13, ctx.R0);
            // ADDS r0, r6, #0
            {
                var op1 = ctx.R6;
                var op2 = 0u;
                var result = (uint)(op1 + op2);
                ctx.C = result < op1;
                ctx.V = ((int)((op1 ^ result) & (op2 ^ result))) < 0;
                ctx.R0 = result;
            }
            // MOVS r1, #0x0
            ctx.R1 = 0;
            // STR r4, [sp, #0xc]
            Memory.Write32((uint)(ctx.R13 + 12), ctx.R4);
            // STR r4, [sp, #0x4]
            Memory.Write32((uint)(ctx.R13 + 4), ctx.R4);
            // MOVS r5, #0x0
            {
                // R5 = 0 is held for L2, where it replaces R4 if the second query returns nonzero.
                var result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R5 = result;
            }
            // BL FUN_02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04, true);
            // First query with R1 = 0; its result moves to R7 and is matched against each record's
            // halfword at offset 0 in L4.
            ctx.R14 = 0x203A347;
            Recomp.PushActiveCall(0x203A346);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203A346))
                return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A340, 6, true);

            // MOV r7, r0
            ctx.R7 = ctx.R0;
            // ADDS r0, r6, #0
            {
                var op1 = ctx.R6;
                var op2 = 0u;
                var result = (uint)(op1 + op2);
                ctx.C = result < op1;
                ctx.V = ((int)((op1 ^ result) & (op2 ^ result))) < 0;
                ctx.R0 = result;
            }
            // MOVS r1, #0x1
            ctx.R1 = 1;
            // MOVS r4, #0x1
            {
                // R4 = 1 is the default value for bit 20; it survives only if this second query
                // returns 0.
                var result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R4 = result;
            }
            // BL FUN_02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04, true);
            ctx.R14 = 0x203A353;
            Recomp.PushActiveCall(0x203A352);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203A352))
                return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A340, 6, true);
            // R1 becomes the first record: the word at 0x219C0D0 is dereferenced, the word at
            // offset 12 of that target is loaded, and 164 is added.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203A3DC);
            // LDR r1, =0x219C0D0
            ctx.R1 = 0x219C0D0;
            // LDR r1, [r1]
            ctx.R1 = Loads.Word(ctx.R1);
            // LDR r1, [r1, #0xc]
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            // ADDS r1, r1, #0xa4
            ctx.R1 = ctx.R1 + 164;
            // CMP r0, #0x0
            ctx.Z = ctx.R0 == 0;
            // BEQ 0x203A360
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203A360, true);
                goto L3;
            }
            else
            {
                // Nonzero result: R4 takes R5, which is 0, so every matching record will get bit
                // 20 cleared.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203A340, 1, true);
                // MOV r4, r5
                ctx.R4 = ctx.R5;
            }
        // Moves R4's bit 0 into bit 20: 1 << 31 is 0x80000000, and shifting that right by 11 gives
        // 0x00100000, while 0 stays 0. R0 = 52 and R2 = 32 are fixed record sizes read later by
        // L10 and L9. Control jumps to the end test at L12, so a list whose first record is type 7
        // is never touched.
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A360, 7, true);

            // MOVS r0, r4, LSL #0x1F
            ctx.R0 = ctx.R4 << 31;
            // MOVS r4, r0, LSR #0xB
            ctx.R4 = ctx.R0 >> 11;
            // MOVS r0, #0x14
            ctx.R0 = 20;
            // MOVS r2, #0x14
            ctx.R2 = 20;
            // ADDS r0, r0, #0x20
            ctx.R0 = ctx.R0 + 32;
            // ADDS r2, r2, #0xc
            ctx.R2 = ctx.R2 + 12;
            // B 0x203A3C2
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203A3C2, true);
            goto L12;
        // Processes the record at R1. The event check runs on every pass, so scheduled events
        // still fire during a long walk.
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A360, 4, true);
            Recomp.NoteBlock(ctx, 0x203A36E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x203A36E);

            // LDRH r5, [r1, #0x2]
            ctx.R5 = Loads.Halfword(ctx.R1 + 2);
            // A record is changed only when its halfword at offset 2 equals 0x1005 and its
            // halfword at offset 0 equals the first query's result in R7; any mismatch skips
            // straight to L5.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203A3E0);
            // LDR r3, =0x1005
            ctx.R3 = 4101;
            // CMP r5, r3
            ctx.Z = ctx.R5 - ctx.R3 == 0;
            // BNE 0x203A386
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203A386, true);
                goto L5;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203A360, 3, true);

                // LDRH r3, [r1]
                ctx.R3 = Loads.Halfword(ctx.R1);
                // CMP r3, r7
                ctx.Z = ctx.R3 - ctx.R7 == 0;
                // BNE 0x203A386
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203A386, true);
                    goto L5;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x203A360, 2, true) + CPUTiming.FetchCycles(0x203A380, 3, true);

                    // LDR r5, [r1, #0x10]
                    ctx.R5 = Loads.Word(ctx.R1 + 16);
                    // 0xFFEFFFFF has every bit set except bit 20, so the AND clears that bit and
                    // the OR puts R4 into it. All other bits survive, including the type field in
                    // bits 30..28, so the size computed next is unchanged.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203A3E4);
                    // LDR r3, =0xFFEFFFFF
                    ctx.R3 = 4293918719;
                    // ANDS r3, r3, r5
                    ctx.R3 = ctx.R3 & ctx.R5;
                    // ORRS r3, r3, r4
                    ctx.R3 = ctx.R3 | ctx.R4;
                    // STR r3, [r1, #0x10]
                    Memory.Write32((uint)(ctx.R1 + 16), ctx.R3);
                }
            }
        // Finds the size of the current record in R5, starting from the default 20. The type is
        // bits 30..28 of the word at offset 16, isolated by a left shift of 1 and then a right
        // shift of 29. A type above 6 goes straight to L11 with size 20.
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A380, 6, true);

            // LDR r3, [r1, #0x10]
            ctx.R3 = Loads.Word(ctx.R1 + 16);
            // MOVS r5, #0x14
            ctx.R5 = 20;
            // LSLS r6, r3, #0x1
            ctx.R6 = ctx.R3 << 1;
            // LSRS r6, r6, #0x1D
            ctx.R6 = ctx.R6 >> 29;
            // CMP r6, #0x6
            {
                var op1 = ctx.R6;
                var result = (uint)(op1 - 6u);
                ctx.Z = result == 0;
                ctx.C = op1 >= 6u;
            }
            // BHI 0x203A3C0
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203A3C0, true);
                goto L11;
            }
            // For types 0..6, a byte is read at 0x203A39E + type (0x203A398 + 6) and sign-extended
            // by the 16-bit shift pair. That byte is then added to 0x203A3A0 to form the branch
            // target.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A380, 6, true);
            // ADD r6, pc
            ctx.R6 = ctx.R6 + 0x203A398;
            // LDRB r6, [r6, #0x6]
            ctx.R6 = Memory.Read8(ctx.R6 + 6);
            // LSLS r6, r6, #0x10
            ctx.R6 = ctx.R6 << 16;
            // ASRS r6, r6, #0x10
            ctx.R6 = unchecked((uint)((int)ctx.R6 >> 16));
            // ADD pc
            {
                // Only the five listed targets are accepted; any other table value throws
                // SwitchError, naming this routine and the dispatch address.
                var base_ = 0x203A3A0u + ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(base_, true);
                var target = base_ & ~1u;
                switch (target)
                {
                        case 0x203A3A6:
                            goto L6;
                        case 0x203A3B2:
                            goto L8;
                        case 0x203A3BA:
                            goto L9;
                        case 0x203A3BE:
                            goto L10;
                        case 0x203A3C0:
                            goto L11;
                }
                throw Recomp.SwitchError("FUN_0203A328", 0x203A39C, base_);
            }
        // Keeps the low 20 bits of the flag word as an element count and falls into L7 with an
        // element size of 20.
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A3A0, 2, true);

            // LSLS r3, r3, #0xC
            ctx.R3 = ctx.R3 << 12;
            // LSRS r3, r3, #0xC
            ctx.R3 = ctx.R3 >> 12;
        // Size = count × R5 + 20, with the multiply wrapping modulo 2^32. Coming from L6 with
        // count 3 gives 3 × 20 + 20 = 80; coming from L8 with count 3 gives 3 × 12 + 20 = 56.
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A3A0, 4, true);
            Recomp.NoteBlock(ctx, 0x203A3AA);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x203A3AA);

            // MULS r5, r3, r5
            ctx.R5 = ctx.R3 * ctx.R5;
            // LDR r3, =0x14
            ctx.R3 = 20;
            // ADDS r5, r3, r5
            ctx.R5 = ctx.R3 + ctx.R5;
            // B 0x203A3C0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203A3C0, true);
            goto L11;
        // Uses the same 20-bit count as L6 but a 12-byte element size, then rejoins L7.
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A3A0, 4, true);

            // LSLS r3, r3, #0xC
            ctx.R3 = ctx.R3 << 12;
            // LSRS r3, r3, #0xC
            ctx.R3 = ctx.R3 >> 12;
            // MOVS r5, #0xC
            ctx.R5 = 12;
            // B 0x203A3AA
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203A3AA, true);
            goto L7;
        // Fixed record size 32, taken from R2 as set at L3.
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A3A0, 2, true);

            // MOV r5, r2
            ctx.R5 = ctx.R2;
            // B 0x203A3C0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203A3C0, true);
            goto L11;
        // Fixed record size taken from R0, which L3 set to 52 and nothing in the loop changes.
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A3A0, 1, true);

            // MOV r5, r0
            ctx.R5 = ctx.R0;
        // Steps R1 past the current record, whether or not it matched.
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A3C0, 1, true);

            // ADDS r1, r1, r5
            ctx.R1 = ctx.R1 + ctx.R5;
        // Loop test: reads the type of the record now at R1. Type 7 goes to L13 and sets R3 = 0;
        // any other type sets R3 = 1 and jumps to L14. L14 returns to L4 while R3 is nonzero.
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A3C0, 5, true);

            // LDR r3, [r1, #0x10]
            ctx.R3 = Loads.Word(ctx.R1 + 16);
            // LSLS r3, r3, #0x1
            ctx.R3 = ctx.R3 << 1;
            // LSRS r3, r3, #0x1D
            ctx.R3 = ctx.R3 >> 29;
            // CMP r3, #0x7
            ctx.Z = ctx.R3 - 7u == 0;
            // BEQ 0x203A3D0
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203A3D0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203A3C0, 2, true);

                // MOVS r3, #0x1
                ctx.R3 = 1;
                // B 0x203A3D2
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203A3D2, true);
                goto L14;
            }
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203A3C0, 1, true);

            // MOVS r3, #0x0
            ctx.R3 = 0;
        L14:

            uint pcTarget;
            // Each pass of this loop ends by returning, jumping to a label, throwing, or breaking
            // after control has been handed to another routine.
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203A3C0, 2, true);

                // CMP r3, #0x0
                {
                    var op1 = ctx.R3;
                    var result = (uint)(op1 - 0u);
                    ctx.Z = result == 0;
                    ctx.C = op1 >= 0u;
                    ctx.V = ((int)((op1 ^ 0u) & (op1 ^ result))) < 0;
                }
                // BNE 0x203A36E
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203A36E, true);
                    goto L4;
                }
                // Reached only when R3 is 0, meaning a type-7 record ended the walk; the result 0
                // is set before the 16-byte frame is released.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203A3C0, 3, true);

                // MOVS r0, #0x0
                {
                    var result = 0u;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }
                // ADD sp, #0x10
                ctx.R13 += 16;

                // POP {r3-r7, pc}
                var sp = (uint)ctx.R13;
                ctx.R3 = Memory.Read32(sp + 0);
                ctx.R4 = Memory.Read32(sp + 4);
                ctx.R5 = Memory.Read32(sp + 8);
                ctx.R6 = Memory.Read32(sp + 12);
                ctx.R7 = Memory.Read32(sp + 16);
                // The LR saved by the PUSH comes back as the new PC; its bit 0 selects Thumb or
                // ARM state for what runs next.
                pcTarget = Memory.Read32(sp + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                ctx.R13 = sp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(pcTarget, (pcTarget & 1) != 0);
                // Normal exit: the popped PC matches the caller's return address, so only the CPSR
                // T bit (bit 5) is set from bit 0 before returning.
                if ((pcTarget & ~1u) == savedLR)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pcTarget & 1) << 5), 0xFF);
                    return;
                }
                // A popped PC that lands inside this routine continues at the matching label.
                switch (pcTarget & ~1u)
                {
                        case 0x203A360:
                            goto L3;
                        case 0x203A36E:
                            goto L4;
                        case 0x203A386:
                            goto L5;
                        case 0x203A3A6:
                            goto L6;
                        case 0x203A3AA:
                            goto L7;
                        case 0x203A3B2:
                            goto L8;
                        case 0x203A3BA:
                            goto L9;
                        case 0x203A3BE:
                            goto L10;
                        case 0x203A3C0:
                            goto L11;
                        case 0x203A3C2:
                            goto L12;
                        case 0x203A3D0:
                            goto L13;
                        case 0x203A3D2:
                            goto L14;
                }
                // Unsigned subtraction turns this into one range check covering 0x203A32A up to
                // 0x203A3E8 exclusive. An address in that range that is not a label throws
                // JumpError. Addresses outside the range go through IndirectJump and then
                // TailJump, along with the caller's return address.
                if ((pcTarget & ~1u) - 0x203A32Au < 190u)
                    throw Recomp.JumpError("FUN_0203A328", 0x203A3DA, pcTarget);
                var __retargetSavedLR = ctx.R14;
                Recomp.IndirectJump(ctx, pcTarget);
                Recomp.TailJump(ctx, __retargetSavedLR, savedLR);
                break;
            }

            // POP finished
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pcTarget & 1) << 5), 0xFF);
        }
    }
}
