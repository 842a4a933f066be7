/*
 * Two Thumb routines run as C# methods against a shared RecompContext register file, the emulated
 * Memory and the Scheduler cycle counter. FUN_0203D4A0 returns -1 when FUN_0203d358 gives 0.
 * Otherwise it walks three signed bytes at 0x0219F804 and, for each byte that is not -1 and equals
 * its argument (or for every such byte when the argument is -1), sums one FUN_0203d3b8 result and
 * nine FUN_0203d410 results, returning the total. FUN_0203D500 finds a 598-byte-stride record by
 * R0 and a 20-byte-stride sub-entry by R1, and has FUN_0203c8c0 fill a stack buffer. A byte from
 * that buffer then selects whether a record halfword or a sub-entry byte is advanced by R2 or
 * reset when R2 is -1. Both methods share one pattern: resume checks on entry, cycle charging per
 * block, stack frames kept in emulated memory, calls bracketed by active-call tracking, and a POP
 * exit that compares the popped return address with the entry link register.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Thumb @ FUN_0203d4a0
        /// (calls: FUN_0203d358, FUN_0203d3b8, FUN_0203d410)
        /// </summary>
        /// <param name="ctx">The recompiler context</param>
        public static void FUN_0203D4A0(RecompContext ctx)
        {
            // NoteEntry runs before anything else, including the resume checks, so a resumed entry
            // is recorded too.
            Recomp.NoteEntry(0x0203d4a0);
            // Bit 0 of R14 marks a Thumb caller; it is masked off so each POP exit can compare the
            // popped address against it. For example, 0x0203A001 becomes 0x0203A000.
            uint lr = ctx.R14 & 0xFFFFFFFEU;

            // Resume from host suspension (post host-call or exception).
            if (Recomp.HasPendingResume)
            {
                // The resume addresses are the return points after each BL and the branch targets
                // inside this method. Taking one jumps straight to its label and skips the PUSH,
                // so the frame already in emulated memory is not written again.
                if (Recomp.TakePendingResume(0x0203D4A8)) goto SL_0203D4A8;
                if (Recomp.TakePendingResume(0x0203D4B2)) goto SL_0203D4B2;
                if (Recomp.TakePendingResume(0x0203D4B6)) goto SL_0203D4B6;
                if (Recomp.TakePendingResume(0x0203D4D2)) goto SL_0203D4D2;
                if (Recomp.TakePendingResume(0x0203D4D8)) goto SL_0203D4D8;
                if (Recomp.TakePendingResume(0x0203D4DC)) goto SL_0203D4DC;
                if (Recomp.TakePendingResume(0x0203D4EA)) goto SL_0203D4EA;
                if (Recomp.TakePendingResume(0x0203D4F2)) goto SL_0203D4F2;
            }
            // The first block is charged four halfword fetches: PUSH, ADDS and the two-halfword
            // BL.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D4A0, 4, true);
            Recomp.NoteBlock(ctx, 0x0203D4A0);
            // Scheduled events run once the accumulated cycle count reaches NextEvent; the block
            // address is passed along.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D4A0);
            {
                //  FUN_0203d4a0
                //  PUSH {r3, r4, r5, r6, r7, r14}
                uint _0x003CDA7F = ctx.R13;
                // Six registers take 6 * 4 = 24 bytes below the old SP. R3 lands at the lowest
                // address and R14 at +20, the order the POP reads them back.
                uint _0x003CDA76 = _0x003CDA7F - 24;
                Memory.Write32(_0x003CDA76, ctx.R3);
                Memory.Write32(_0x003CDA76 + 4, ctx.R4);
                Memory.Write32(_0x003CDA76 + 8, ctx.R5);
                Memory.Write32(_0x003CDA76 + 12, ctx.R6);
                Memory.Write32(_0x003CDA76 + 16, ctx.R7);
                Memory.Write32(_0x003CDA76 + 20, ctx.R14);
                // The stores' cost is reduced by the sequential-access saving CPUTiming reports
                // for this address; the POP below applies the same adjustment.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0x003CDA76, 6, true);
                // After this, [R13] is the saved-R3 slot, which the table loop later reuses as its
                // one local word.
                ctx.R13 = _0x003CDA7F - 24;

                //  ADDS R6, R0, #0x0
                uint _0x003CDA83 = ctx.R0;
                // ADDS with zero copies R0 into R6 and sets flags; C and V always come out false
                // for a zero addend. R6 keeps the argument because each BL returns its result in
                // R0.
                uint _0x003CDA85 = 0;
                uint _0x003CDA87 = _0x003CDA83 + _0x003CDA85;
                ctx.N = ((int)_0x003CDA87 < 0);
                ctx.Z = (_0x003CDA87 == 0);
                ctx.C = (_0x003CDA87 < _0x003CDA83);
                ctx.V = ((int)((_0x003CDA83 ^ _0x003CDA87) & (_0x003CDA85 ^ _0x003CDA87)) < 0);
                ctx.R6 = _0x003CDA87;

                //  BL FUN_0203d358
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D358, true);
                // 0x0203D4A9 is the return point 0x0203D4A8 with bit 0 set for Thumb.
                // PushActiveCall and PopActiveCall bracket the callee.
                ctx.R14 = 0x0203D4A9;
                Recomp.PushActiveCall(0x0203D4A8);
                Funcs.FUN_0203D358(ctx);
                Recomp.PopActiveCall();
                // When the callee unwinds, this method returns at once unless TryResumeAt accepts
                // this return point.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D4A8)) return;
            }
        // Resume target and return point of the FUN_0203d358 call; its result is in R0.
        SL_0203D4A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D4A0, 2, true);
            {
                //  CMP R0, #0x0
                uint _0x003CDAB3 = ctx.R0;
                // Only Z, C and V are computed for this compare, and only Z decides the BNE below.
                uint _0x003CDAB5 = 0;
                uint _0x003CDAB7 = _0x003CDAB3 - _0x003CDAB5;
                ctx.Z = (_0x003CDAB7 == 0);
                ctx.C = (_0x003CDAB3 >= _0x003CDAB5);
                ctx.V = ((int)((_0x003CDAB3 ^ _0x003CDAB5) & (_0x003CDAB3 ^ _0x003CDAB7)) < 0);

                //  BNE LAB_0203d4b2
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D4B2, true);
                }
                else
                {
                    // The fall-through path costs one extra cycle plus three halfwords: MOV, MVN
                    // and POP.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203D4A0, 3, true);

                    //  MOV R0, #0x0
                    ctx.R0 = 0;

                    //  MVN R0, R0
                    uint _0x003CDAB9 = ~ctx.R0;
                    // ~0 gives 0xFFFFFFFF, so a zero from FUN_0203d358 makes the method return -1
                    // without touching the table; N ends set and Z clear.
                    ctx.N = ((int)_0x003CDAB9 < 0);
                    ctx.Z = (_0x003CDAB9 == 0);
                    ctx.R0 = _0x003CDAB9;

                    //  POP {r3, r4, r5, r6, r7, r15}
                    uint _0x003CDABB = ctx.R13;
                    // The POP reads the six words from the current SP in PUSH order; the sixth
                    // word becomes the return target instead of R14.
                    uint _0x003CDABD = _0x003CDABB;
                    ctx.R3 = Memory.Read32(_0x003CDABD);
                    ctx.R4 = Memory.Read32(_0x003CDABD + 4);
                    ctx.R5 = Memory.Read32(_0x003CDABD + 8);
                    ctx.R6 = Memory.Read32(_0x003CDABD + 12);
                    ctx.R7 = Memory.Read32(_0x003CDABD + 16);
                    // This word is the R14 saved on entry unless the stack was changed in between;
                    // its bit 0 selects Thumb or ARM.
                    uint _0x003CDABF = Memory.Read32(_0x003CDABD + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_0x003CDABD, 6, false);
                    // SP goes back up by the same 24 bytes the PUSH took.
                    ctx.R13 = _0x003CDABB + 24;
                    // The jump cost depends on whether the target is Thumb (bit 0 set).
                    Scheduler.Cycles += CPUTiming.JumpCycles(_0x003CDABF, (_0x003CDABF & 1U) != 0U);
                    // The usual case is a popped address equal to the entry lr: only the CPSR T
                    // bit is updated and the C# method returns to its C# caller.
                    if ((_0x003CDABF & ~0b1U) != lr)
                    {
                        // A popped address that names a label in this method continues at that
                        // label inside this method.
                        switch (_0x003CDABF & ~0b1U)
                        {
                            case 0x0203D4B2: goto SL_0203D4B2;
                            case 0x0203D4B6: goto SL_0203D4B6;
                            case 0x0203D4D2: goto SL_0203D4D2;
                            case 0x0203D4DC: goto SL_0203D4DC;
                            case 0x0203D4F2: goto SL_0203D4F2;
                        }
                        // The unsigned difference catches addresses from 0x0203D4A2 up to
                        // 0x0203D4FF (0x0203D4A2 + 0x5E = 0x0203D500) that name no label; lower
                        // addresses wrap to huge values and fail the test. For example, 0x0203D4C0
                        // gives 0x1E < 0x5E and throws JumpError.
                        if ((_0x003CDABF & ~0b1U) - 0x0203D4A2 < 0x5E)
                        {
                            throw Recomp.JumpError("FUN_0203D4A0", 0x0203d4b0, _0x003CDABF);
                        }
                        // Any other target is run through IndirectJump. The R14 value held before
                        // that call is captured first and handed to TailJump together with the
                        // entry lr.
                        uint tr_0x0203d4b0 = ctx.R14;
                        Recomp.IndirectJump(ctx, _0x003CDABF);
                        Recomp.TailJump(ctx, tr_0x0203d4b0, lr);
                    }
                    // CPSR bit 5 (T) is taken from bit 0 of the return address before returning.
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_0x003CDABF & 1U) << 5), 255);
                    return;
                }
            }
        // R5 is the running sum and R4 the table index 0..2; both start at zero only when
        // FUN_0203d358 returned nonzero.
        SL_0203D4B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D4A0, 2, true);
            {
                //  MOV R5, #0x0
                ctx.R5 = 0;

                //  MOV R4, #0x0
                ctx.R4 = 0;
            }
        // The block from 0x0203D4B6 to 0x0203D4C7 is charged in two parts: five halfwords counted
        // at 0x0203D4A0 and four at 0x0203D4C0. This follows the 0x20-aligned grouping every
        // FetchCycles call in this method uses.
        SL_0203D4B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D4A0, 5, true) + CPUTiming.FetchCycles(0x0203D4C0, 4, true);
            // The loop head is a block of its own, so each pass over a table entry notes the block
            // and can service due events.
            Recomp.NoteBlock(ctx, 0x0203D4B6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D4B6);
            {
                //  LDR R0, [PTR_DAT_0203d4fc]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D4FC);
                // The literal word at 0x0203D4FC is folded into the constant 0x0219F804; only its
                // read cost is still charged.
                ctx.R0 = 0x0219F804;

                //  MOV R1, #0x0
                ctx.R1 = 0;

                //  ADD R0, R0, R4
                uint _0x003CDAD7 = ctx.R0;
                uint _0x003CDAD9 = ctx.R4;
                uint _0x003CDADB = _0x003CDAD7 + _0x003CDAD9;
                // The entry's address (0x0219F804 + R4) goes to [R13], the slot pushed for R3,
                // because R0–R3 do not survive the calls below. The POP later restores R3 from
                // this slot, so R3 on return holds the last address stored.
                ctx.R0 = _0x003CDADB;

                //  STR R0, [R13, #0x0]
                Memory.Write32(ctx.R13, ctx.R0);

                //  LDR R0, [PTR_DAT_0203d4fc]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D4FC);
                ctx.R0 = 0x0219F804;

                //  MVN R1, R1
                ctx.R1 = ~ctx.R1;

                //  LDRSB R0, [R0, R4]
                uint _0x003CDAE7 = ctx.R0;
                uint _0x003CDAE9 = ctx.R4;
                uint _0x003CDAEB = _0x003CDAE7 + _0x003CDAE9;
                // LDRSB sign-extends, so a stored 0xFF reads as 0xFFFFFFFF and equals R1 = ~0 in
                // the compare that follows.
                uint _0x003CDAED = (uint)(sbyte)Memory.Read8(_0x003CDAEB);
                ctx.R0 = _0x003CDAED;

                //  CMP R0, R1
                uint _0x003CDAF2 = ctx.R0 - ctx.R1;
                // Only Z is modelled here because only the BEQ reads it. An entry of -1 skips
                // straight to the index increment at SL_0203D4F2.
                ctx.Z = (_0x003CDAF2 == 0);

                //  BEQ LAB_0203d4f2
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D4F2, true);
                    goto SL_0203D4F2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D4C0, 2, true);

                //  CMP R6, R1
                uint _0x003CDB0B = ctx.R6;
                uint _0x003CDB0D = ctx.R1;
                uint _0x003CDB0F = _0x003CDB0B - _0x003CDB0D;
                // When the argument in R6 is -1, every table entry that is not -1 is processed
                // without comparing it to the argument.
                ctx.Z = (_0x003CDB0F == 0);
                ctx.C = (_0x003CDB0B >= _0x003CDB0D);
                ctx.V = ((int)((_0x003CDB0B ^ _0x003CDB0D) & (_0x003CDB0B ^ _0x003CDB0F)) < 0);

                //  BEQ LAB_0203d4d2
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D4D2, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D4C0, 1, true);
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D4F2, true);
                        goto SL_0203D4F2;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D4C0, 2, true);

                    //  CMP R0, R6
                    uint _0x003CDB17 = ctx.R0;
                    // Otherwise an entry is processed only when it equals the argument. For
                    // example, argument 7 with entry 7 falls through to SL_0203D4D2, while entry 5
                    // skips to SL_0203D4F2.
                    uint _0x003CDB19 = ctx.R6;
                    uint _0x003CDB1B = _0x003CDB17 - _0x003CDB19;
                    ctx.Z = (_0x003CDB1B == 0);
                    ctx.C = (_0x003CDB17 >= _0x003CDB19);
                    ctx.V = ((int)((_0x003CDB17 ^ _0x003CDB19) & (_0x003CDB17 ^ _0x003CDB1B)) < 0);

                    //  BNE LAB_0203d4f2
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D4F2, true);
                        goto SL_0203D4F2;
                    }
                }
            }
        SL_0203D4D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D4C0, 3, true);
            {
                //  MOV R1, #0x0
                uint _0x003CDB27 = 0;
                // FUN_0203d3b8 receives R0 = the matching signed entry and R1 = 0; MOV sets N and
                // Z from the zero.
                ctx.N = ((int)_0x003CDB27 < 0);
                ctx.Z = (_0x003CDB27 == 0);
                ctx.R1 = _0x003CDB27;

                //  BL FUN_0203d3b8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D3B8, true);
                // The call bracket is the same as for FUN_0203d358, with return point 0x0203D4D8.
                ctx.R14 = 0x0203D4D9;
                Recomp.PushActiveCall(0x0203D4D8);
                Funcs.FUN_0203D3B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D4D8)) return;
            }
        SL_0203D4D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D4C0, 2, true);
            {
                //  ADD R5, R5, R0
                uint _0x003CDB2F = ctx.R5;
                // The first call's result is added to R5 with 32-bit wraparound. R7 then starts
                // the inner counter at 0.
                uint _0x003CDB31 = ctx.R0;
                uint _0x003CDB33 = _0x003CDB2F + _0x003CDB31;
                ctx.R5 = _0x003CDB33;

                //  MOV R7, #0x0
                ctx.R7 = 0;
            }
        // The inner loop head runs nine times per processed entry and is charged two halfwords at
        // 0x0203D4C0 plus five at 0x0203D4E0.
        SL_0203D4DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D4C0, 2, true) + CPUTiming.FetchCycles(0x0203D4E0, 5, true);
            Recomp.NoteBlock(ctx, 0x0203D4DC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D4DC);
            {
                //  LDR R1, [R13, #0x0]
                uint _0x003CDB39 = ctx.R13;
                // The entry address is read back from [R13] because the previous call may have
                // overwritten R0–R3. The entry byte is then re-read and sign-extended again.
                uint _0x003CDB3C = Loads.Word(_0x003CDB39);
                ctx.R1 = _0x003CDB3C;

                //  MOV R0, #0x0
                ctx.R0 = 0;

                //  LDRSB R0, [R1, R0]
                uint _0x003CDB4F = ctx.R1;
                uint _0x003CDB51 = ctx.R0;
                uint _0x003CDB53 = _0x003CDB4F + _0x003CDB51;
                uint _0x003CDB55 = (uint)(sbyte)Memory.Read8(_0x003CDB53);
                ctx.R0 = _0x003CDB55;

                //  ADDS R1, R7, #0x0
                uint _0x003CDB58 = ctx.R7;
                uint _0x003CDB5A = 0;
                uint _0x003CDB5C = _0x003CDB58 + _0x003CDB5A;
                // This ADDS copies the counter into R1 and computes only C and V; the MOV that
                // follows sets N and Z.
                ctx.C = (_0x003CDB5C < _0x003CDB58);
                ctx.V = ((int)((_0x003CDB58 ^ _0x003CDB5C) & (_0x003CDB5A ^ _0x003CDB5C)) < 0);
                ctx.R1 = _0x003CDB5C;

                //  MOV R2, #0x0
                uint _0x003CDB5E = 0;
                ctx.N = ((int)_0x003CDB5E < 0);
                ctx.Z = (_0x003CDB5E == 0);
                // FUN_0203d410 receives the entry in R0, the inner counter 0..8 in R1 and 0 in R2.
                ctx.R2 = _0x003CDB5E;

                //  BL FUN_0203d410
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D410, true);
                ctx.R14 = 0x0203D4EB;
                Recomp.PushActiveCall(0x0203D4EA);
                Funcs.FUN_0203D410(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D4EA)) return;
            }
        SL_0203D4EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D4E0, 4, true);
            {
                //  ADD R7, R7, #0x1
                uint _0x003CDB61 = ctx.R7;
                uint _0x003CDB63 = 1;
                uint _0x003CDB65 = _0x003CDB61 + _0x003CDB63;
                // The counter is incremented before the result is added to R5; the two adds are
                // independent.
                ctx.R7 = _0x003CDB65;

                //  ADD R5, R5, R0
                uint _0x003CDB67 = ctx.R5;
                uint _0x003CDB69 = ctx.R0;
                uint _0x003CDB6B = _0x003CDB67 + _0x003CDB69;
                ctx.R5 = _0x003CDB6B;

                //  CMP R7, #0x9
                uint _0x003CDB6D = ctx.R7;
                uint _0x003CDB6F = 9;
                uint _0x003CDB71 = _0x003CDB6D - _0x003CDB6F;
                // BLT branches when N != V, a signed less-than. After the increment R7 = 1..8
                // loops back and 9 falls through, so counters 0 to 8 are passed.
                ctx.N = ((int)_0x003CDB71 < 0);
                ctx.V = ((int)((_0x003CDB6D ^ _0x003CDB6F) & (_0x003CDB6D ^ _0x003CDB71)) < 0);

                //  BLT LAB_0203d4dc
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D4DC, true);
                    goto SL_0203D4DC;
                }
            }
        // This is reached after a skipped entry, after a non-matching entry, and after the inner
        // loop finishes.
        SL_0203D4F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D4E0, 3, true);
            {
                //  ADD R4, R4, #0x1
                uint _0x003CDC21 = ctx.R4;
                uint _0x003CDC23 = 1;
                uint _0x003CDC25 = _0x003CDC21 + _0x003CDC23;
                // The outer index goes 1 and 2 back to the loop head; 3 ends the scan, so at most
                // three entries are visited.
                ctx.R4 = _0x003CDC25;

                //  CMP R4, #0x3
                uint _0x003CDC27 = ctx.R4;
                uint _0x003CDC29 = 3;
                uint _0x003CDC2B = _0x003CDC27 - _0x003CDC29;
                ctx.N = ((int)_0x003CDC2B < 0);
                ctx.V = ((int)((_0x003CDC27 ^ _0x003CDC29) & (_0x003CDC27 ^ _0x003CDC2B)) < 0);

                //  BLT LAB_0203d4b6
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D4B6, true);
                    goto SL_0203D4B6;
                }
                // Leaving the loop costs one extra cycle plus the ADDS and POP fetches.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203D4E0, 2, true);

                //  ADDS R0, R5, #0x0
                uint _0x003CDC2F = ctx.R5;
                uint _0x003CDC31 = 0;
                // The sum becomes the return value in R0. For example, one processed entry whose
                // FUN_0203d3b8 returns 2 and whose nine FUN_0203d410 calls each return 1 yields
                // 11.
                uint _0x003CDC32 = _0x003CDC2F + _0x003CDC31;
                ctx.N = ((int)_0x003CDC32 < 0);
                ctx.Z = (_0x003CDC32 == 0);
                ctx.C = (_0x003CDC32 < _0x003CDC2F);
                ctx.V = ((int)((_0x003CDC2F ^ _0x003CDC32) & (_0x003CDC31 ^ _0x003CDC32)) < 0);
                ctx.R0 = _0x003CDC32;

                //  POP {r3, r4, r5, r6, r7, r15}
                uint _0x003CDC3A = ctx.R13;
                // This is the same six-word POP as the early exit, restoring R3–R7 and reading the
                // return target from +20.
                uint _0x003CDC3D = _0x003CDC3A;
                ctx.R3 = Memory.Read32(_0x003CDC3D);
                ctx.R4 = Memory.Read32(_0x003CDC3D + 4);
                ctx.R5 = Memory.Read32(_0x003CDC3D + 8);
                ctx.R6 = Memory.Read32(_0x003CDC3D + 12);
                ctx.R7 = Memory.Read32(_0x003CDC3D + 16);
                uint _0x003CDC45 = Memory.Read32(_0x003CDC3D + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0x003CDC3D, 6, false);
                ctx.R13 = _0x003CDC3A + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(_0x003CDC45, (_0x003CDC45 & 1U) != 0U);
                // The usual path returns when the popped address equals the entry lr; other
                // addresses go through the label switch and range check.
                if ((_0x003CDC45 & ~0b1U) != lr)
                {
                    switch (_0x003CDC45 & ~0b1U)
                    {
                        case 0x0203D4B2: goto SL_0203D4B2;
                        case 0x0203D4B6: goto SL_0203D4B6;
                        case 0x0203D4D2: goto SL_0203D4D2;
                        case 0x0203D4DC: goto SL_0203D4DC;
                        case 0x0203D4F2: goto SL_0203D4F2;
                    }
                    // Same range test as the early exit. The throw reports 0x0203d4fa, this POP's
                    // address, instead of 0x0203d4b0.
                    if ((_0x003CDC45 & ~0b1U) - 0x0203D4A2 < 0x5E)
                    {
                        throw Recomp.JumpError("FUN_0203D4A0", 0x0203d4fa, _0x003CDC45);
                    }
                    // Capture R14 before IndirectJump can change it, for TailJump.
                    uint tr_0x0203d4fa = ctx.R14;
                    Recomp.IndirectJump(ctx, _0x003CDC45);
                    Recomp.TailJump(ctx, tr_0x0203d4fa, lr);
                }
                // CPSR bit 5 takes bit 0 of the return address, as at the early exit.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_0x003CDC45 & 1U) << 5), 255);
            }
        }

        /// <summary>
        /// Thumb @ FUN_0203d500
        /// (calls: FUN_0203c8c0, FUN_0203d398, FUN_0204578c)
        /// </summary>
        /// <param name="ctx">The recompiler context</param>
        public static void FUN_0203D500(RecompContext ctx)
        {
            // NoteEntry comes before the resume checks, so resumed entries are recorded as well.
            Recomp.NoteEntry(0x0203d500);
            // The entry return address has its Thumb bit cleared for comparison at the single POP
            // exit.
            uint lr = ctx.R14 & 0xFFFFFFFEU;

            // Resume from host suspension (post host-call or exception).
            if (Recomp.HasPendingResume)
            {
                // The resume addresses cover the three call return points and every branch target
                // in the method; the prologue and frame setup are skipped on resume.
                if (Recomp.TakePendingResume(0x0203D520)) goto SL_0203D520;
                if (Recomp.TakePendingResume(0x0203D540)) goto SL_0203D540;
                if (Recomp.TakePendingResume(0x0203D54C)) goto SL_0203D54C;
                if (Recomp.TakePendingResume(0x0203D54E)) goto SL_0203D54E;
                if (Recomp.TakePendingResume(0x0203D556)) goto SL_0203D556;
                if (Recomp.TakePendingResume(0x0203D560)) goto SL_0203D560;
                if (Recomp.TakePendingResume(0x0203D562)) goto SL_0203D562;
                if (Recomp.TakePendingResume(0x0203D570)) goto SL_0203D570;
                if (Recomp.TakePendingResume(0x0203D57C)) goto SL_0203D57C;
            }
            // The first block is 16 halfwords, 0x0203D500 to 0x0203D51F, including the BL.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D500, 16, true);
            Recomp.NoteBlock(ctx, 0x0203D500);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D500);
            {
                //  FUN_0203d500
                //  PUSH {r4, r5, r6, r7, r14}
                uint _0x003CDC69 = ctx.R13;
                // Five registers take 20 bytes; R4 lands lowest and R14 at +16.
                uint _0x003CDC60 = _0x003CDC69 - 20;
                Memory.Write32(_0x003CDC60, ctx.R4);
                Memory.Write32(_0x003CDC60 + 4, ctx.R5);
                Memory.Write32(_0x003CDC60 + 8, ctx.R6);
                Memory.Write32(_0x003CDC60 + 12, ctx.R7);
                Memory.Write32(_0x003CDC60 + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0x003CDC60, 5, true);
                ctx.R13 = _0x003CDC69 - 20;

                //  SUB R13, R13, #0x14
                uint _0x003CDC6D = ctx.R13;
                uint _0x003CDC6F = 20;
                uint _0x003CDC71 = _0x003CDC6D - _0x003CDC6F;
                // A second 20 bytes form the local area: [sp] holds the caller's R0, sp+4..sp+19
                // is the buffer handed to FUN_0203c8c0, and the saved registers start at sp+20.
                ctx.R13 = _0x003CDC71;

                //  MOV R5, R2
                ctx.R5 = ctx.R2;

                //  LDR R2, [PTR_DAT_0203d580]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D580);
                // Both literal-pool words are folded into constants: 598 is the record stride and
                // 0x021A1B8C the base of the records.
                ctx.R2 = 598;

                //  LDR R3, [PTR_DAT_0203d584]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D584);
                ctx.R3 = 0x021A1B8C;

                //  MUL R2, R0, R2
                uint _0x003CDC8B = ctx.R0;
                uint _0x003CDC8D = ctx.R2;
                uint _0x003CDC8F = _0x003CDC8B * _0x003CDC8D;
                // The multiply keeps the low 32 bits. For example, R0 = 2 gives 1196 (0x4AC).
                ctx.R2 = _0x003CDC8F;

                //  MOV R7, #0x14
                ctx.R7 = 20;

                //  MOV R6, R1
                uint _0x003CDC93 = ctx.R1;
                ctx.R6 = _0x003CDC93;

                //  ADD R4, R3, R2
                uint _0x003CDC95 = ctx.R3;
                uint _0x003CDC97 = ctx.R2;
                uint _0x003CDC99 = _0x003CDC95 + _0x003CDC97;
                // R4 is the record address: for R0 = 2, 0x021A1B8C + 0x4AC = 0x021A2038. It stays
                // in R4 across the calls, as R4–R7 are callee-saved under the ARM calling
                // convention.
                ctx.R4 = _0x003CDC99;

                //  MUL R6, R7, R6
                uint _0x003CDC9B = ctx.R7;
                uint _0x003CDC9D = ctx.R6;
                uint _0x003CDC9F = _0x003CDC9B * _0x003CDC9D;
                // R6 = 20 * R1 is the sub-entry offset within the record. For example, R1 = 3
                // gives 60.
                ctx.R6 = _0x003CDC9F;

                //  ADDS R1, R4, R6
                uint _0x003CDCA1 = ctx.R4;
                uint _0x003CDCA3 = ctx.R6;
                uint _0x003CDCA5 = _0x003CDCA1 + _0x003CDCA3;
                ctx.N = ((int)_0x003CDCA5 < 0);
                ctx.Z = (_0x003CDCA5 == 0);
                ctx.C = (_0x003CDCA5 < _0x003CDCA1);
                ctx.V = ((int)((_0x003CDCA1 ^ _0x003CDCA5) & (_0x003CDCA3 ^ _0x003CDCA5)) < 0);
                // R1 is the sub-entry address; ADDS also sets flags, which the LDRH and the
                // following steps ignore.
                ctx.R1 = _0x003CDCA5;

                //  STR R0, [R13, #0x0]
                Memory.Write32(ctx.R13, ctx.R0);

                //  LDRH R1, [R1, #0x14]
                uint _0x003CDCA7 = ctx.R1;
                // The halfword at sub-entry offset 20 becomes the second argument. For the example
                // this is 0x021A2038 + 60 + 20 = 0x021A2088.
                uint _0x003CDCA9 = _0x003CDCA7 + 20;
                uint _0x003CDCAB = Loads.Halfword(_0x003CDCA9);
                ctx.R1 = _0x003CDCAB;

                //  ADD R0, R13, #0x4
                uint _0x003CDCAD = ctx.R13;
                uint _0x003CDCAF = 4;
                uint _0x003CDCB1 = _0x003CDCAD + _0x003CDCAF;
                // The first argument points at the local buffer; the caller's R0 was stored at
                // [sp] just before, so it is still there for FUN_0203d398.
                ctx.R0 = _0x003CDCB1;

                //  BL FUN_0203c8c0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0, true);
                // Return point 0x0203D520 with bit 0 set for Thumb; the unwind check follows as in
                // every call here.
                ctx.R14 = 0x0203D521;
                Recomp.PushActiveCall(0x0203D520);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D520)) return;
            }
        SL_0203D520:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D520, 5, true);
            {
                //  ADD R0, R13, #0x4
                ctx.R0 = ctx.R13 + 4;

                //  LDRB R0, [R0, #0x2]
                uint _0x003CDCBF = ctx.R0;
                uint _0x003CDCC1 = 2;
                uint _0x003CDCC3 = _0x003CDCBF + _0x003CDCC1;
                // The byte at buffer offset 2 (sp+6) selects what the rest of the method does.
                uint _0x003CDCC5 = Memory.Read8(_0x003CDCC3);
                ctx.R0 = _0x003CDCC5;

                //  SUB R0, #0xb
                uint _0x003CDCC7 = ctx.R0;
                uint _0x003CDCC9 = 11;
                uint _0x003CDCCB = _0x003CDCC7 - _0x003CDCC9;
                // Subtracting 11 maps bytes 11..19 onto indexes 0..8; smaller bytes wrap to large
                // unsigned values.
                ctx.R0 = _0x003CDCCB;

                //  CMP R0, #0x8
                uint _0x003CDCCD = ctx.R0;
                uint _0x003CDCCF = 8;
                uint _0x003CDCD1 = _0x003CDCCD - _0x003CDCCF;
                // The compare feeds the BHI below (C set and Z clear, an unsigned greater-than).
                // Byte 25 gives 14 > 8 and exits; byte 5 gives 0xFFFFFFFA and exits; byte 19 gives
                // 8 and continues.
                ctx.N = ((int)_0x003CDCD1 < 0);
                ctx.Z = (_0x003CDCD1 == 0);
                ctx.C = (_0x003CDCCD >= _0x003CDCCF);
                ctx.V = ((int)((_0x003CDCCD ^ _0x003CDCCF) & (_0x003CDCCD ^ _0x003CDCD1)) < 0);

                //  BHI LAB_0203d57c
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D57C, true);
                    goto SL_0203D57C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D520, 6, true);

                //  ADDS R0, R0, #0x0
                uint _0x003CDCD3 = ctx.R0;
                uint _0x003CDCD5 = 0;
                uint _0x003CDCD7 = _0x003CDCD3 + _0x003CDCD5;
                // ADDS with zero leaves R0 unchanged; only V is computed.
                ctx.V = ((int)((_0x003CDCD3 ^ _0x003CDCD7) & (_0x003CDCD5 ^ _0x003CDCD7)) < 0);
                ctx.R0 = _0x003CDCD7;

                //  ADD R0, PC
                uint _0x003CDCD9 = ctx.R0;
                // The PC value is folded to 0x0203D530, so the next LDRB reads the table byte at
                // 0x0203D536 + index.
                uint _0x003CDCDB = 0x0203D530;
                uint _0x003CDCDD = _0x003CDCD9 + _0x003CDCDB;
                ctx.R0 = _0x003CDCDD;

                //  LDRB R0, [R0, #0x6]
                uint _0x003CDCDF = ctx.R0;
                uint _0x003CDCE1 = 6;
                uint _0x003CDCE3 = _0x003CDCDF + _0x003CDCE1;
                uint _0x003CDCE5 = Memory.Read8(_0x003CDCE3);
                ctx.R0 = _0x003CDCE5;

                //  LSL R0, R0, #0x10
                uint _0x003CDCE7 = ctx.R0;
                uint _0x003CDCE9 = 16;
                uint _0x003CDCEB = _0x003CDCE7 << (int)_0x003CDCE9;
                ctx.R0 = _0x003CDCEB;

                //  ASR R0, R0, #0x10
                uint _0x003CDCED = ctx.R0;
                uint _0x003CDCEF = 16;
                // LSL then ASR by 16 sign-extends the low halfword. A byte from LDRB is at most
                // 0xFF, so the result equals the byte.
                uint _0x003CDCF1 = (uint)((int)_0x003CDCED >> (int)_0x003CDCEF);
                ctx.N = ((int)_0x003CDCF1 < 0);
                ctx.Z = (_0x003CDCF1 == 0);
                ctx.C = ((_0x003CDCED & 32768) != 0);
                ctx.R0 = _0x003CDCF1;

                //  ADD PC, R0
                uint _0x003CDCF3 = 0x0203D538 + ctx.R0;
                // The target is 0x0203D538 plus the table offset. For example, an offset of 8
                // lands on 0x0203D540, 0x2A on 0x0203D562 and 0x44 on 0x0203D57C.
                Scheduler.Cycles += CPUTiming.JumpCycles(_0x003CDCF3, true);
                // Bit 0 is cleared before matching, and only these three targets are recognised.
                switch (_0x003CDCF3 & ~0b1U)
                {
                    case 0x0203D540: goto SL_0203D540;
                    case 0x0203D562: goto SL_0203D562;
                    case 0x0203D57C: goto SL_0203D57C;
                }
                // Any other computed target raises SwitchError with the ADD PC address 0x0203d534.
                throw Recomp.SwitchError("FUN_0203D500", 0x0203d534, _0x003CDCF3);
            }
        SL_0203D540:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D540, 3, true);
            {
                //  SUB R7, #0x15
                uint _0x003CDCF7 = ctx.R7;
                uint _0x003CDCF9 = 21;
                // R7 was set to 20 in the prologue, so 20 - 21 gives 0xFFFFFFFF, the -1 that R2 is
                // compared against.
                uint _0x003CDCFB = _0x003CDCF7 - _0x003CDCF9;
                ctx.R7 = _0x003CDCFB;

                //  CMP R5, R7
                uint _0x003CDCFF = ctx.R5;
                uint _0x003CDD01 = ctx.R7;
                // When the caller's R2 (kept in R5) is -1, the record halfword is replaced by
                // FUN_0203d398's result; otherwise R5 is added to it at SL_0203D54E.
                uint _0x003CDD03 = _0x003CDCFF - _0x003CDD01;
                ctx.N = ((int)_0x003CDD03 < 0);
                ctx.Z = (_0x003CDD03 == 0);
                ctx.C = (_0x003CDCFF >= _0x003CDD01);
                ctx.V = ((int)((_0x003CDCFF ^ _0x003CDD01) & (_0x003CDCFF ^ _0x003CDD03)) < 0);

                //  BNE LAB_0203d54e
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D54E, true);
                    goto SL_0203D54E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D540, 3, true);

                //  LDR R0, [R13, #0x0]
                uint _0x003CDD05 = ctx.R13;
                // The caller's R0, the record index, is reloaded from [sp] as FUN_0203d398's only
                // argument.
                uint _0x003CDD08 = Loads.Word(_0x003CDD05);
                ctx.R0 = _0x003CDD08;

                //  BL FUN_0203d398
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D398, true);
                ctx.R14 = 0x0203D54D;
                Recomp.PushActiveCall(0x0203D54C);
                Funcs.FUN_0203D398(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D54C)) return;
            }
        SL_0203D54C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D540, 1, true);
            {
                //  B LAB_0203d556
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D556, true);
                // FUN_0203d398's result in R0 goes straight to the halfword store.
                goto SL_0203D556;
            }
        SL_0203D54E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D540, 4, true);
            {
                //  LDRH R1, [R4, #0x12]
                uint _0x003CDD25 = ctx.R4;
                uint _0x003CDD27 = _0x003CDD25 + 18;
                // The halfword is at record offset 18, relative to R4 and not to the sub-entry.
                uint _0x003CDD29 = Loads.Halfword(_0x003CDD27);
                ctx.R1 = _0x003CDD29;

                //  LSL R0, R5, #0x10
                uint _0x003CDD2B = ctx.R5;
                uint _0x003CDD2D = 16;
                uint _0x003CDD2F = _0x003CDD2B << (int)_0x003CDD2D;
                ctx.R0 = _0x003CDD2F;

                //  LSR R0, R0, #0x10
                uint _0x003CDD31 = ctx.R0;
                uint _0x003CDD33 = 16;
                uint _0x003CDD35 = _0x003CDD31 >> (int)_0x003CDD33;
                // The shift pair keeps the low 16 bits of R5. For example, 0x12345 becomes 0x2345.
                ctx.R0 = _0x003CDD35;

                //  ADDS R0, R1, R0
                uint _0x003CDD37 = ctx.R1;
                uint _0x003CDD38 = ctx.R0;
                uint _0x003CDD3A = _0x003CDD37 + _0x003CDD38;
                ctx.C = (_0x003CDD3A < _0x003CDD37);
                ctx.V = ((int)((_0x003CDD37 ^ _0x003CDD3A) & (_0x003CDD38 ^ _0x003CDD3A)) < 0);
                // The sum may exceed 16 bits; the STRH below keeps only the low half. For example,
                // 0xFFF0 + 0x20 = 0x10010 is stored as 0x0010.
                ctx.R0 = _0x003CDD3A;
            }
        SL_0203D556:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D540, 5, true);
            {
                //  STRH R0, [R4, #0x12]
                uint _0x003CDD3E = ctx.R0;
                // Both halfword paths end here with the new value from R0.
                Memory.Write16(ctx.R4 + 18, (ushort)_0x003CDD3E);

                //  MOV R0, #0x0
                uint _0x003CDD42 = 0;
                ctx.N = ((int)_0x003CDD42 < 0);
                ctx.Z = (_0x003CDD42 == 0);
                ctx.R0 = _0x003CDD42;

                //  STRB R0, [R4, #0x10]
                uint _0x003CDD44 = ctx.R0;
                // The byte at record offset 16 is cleared right after the halfword update on both
                // paths.
                Memory.Write8(ctx.R4 + 16, (byte)_0x003CDD44);

                //  BL FUN_0204578c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204578C, true);
                ctx.R14 = 0x0203D561;
                Recomp.PushActiveCall(0x0203D560);
                // FUN_0204578c is entered with R0 = 0 from the MOV above.
                Funcs.FUN_0204578C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D560)) return;
            }
        SL_0203D560:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D560, 1, true);
            {
                //  B LAB_0203d57c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D57C, true);
                // After FUN_0204578c returns, the method goes straight to the exit.
                goto SL_0203D57C;
            }
        SL_0203D562:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D560, 3, true);
            {
                //  SUB R7, #0x15
                uint _0x003CDD49 = ctx.R7;
                uint _0x003CDD4B = 21;
                uint _0x003CDD4D = _0x003CDD49 - _0x003CDD4B;
                // The switch enters only one of SL_0203D540 or SL_0203D562, so R7 is still 20 here
                // and again becomes -1.
                ctx.R7 = _0x003CDD4D;

                //  CMP R5, R7
                uint _0x003CDD4F = ctx.R5;
                uint _0x003CDD51 = ctx.R7;
                uint _0x003CDD53 = _0x003CDD4F - _0x003CDD51;
                // Only Z is computed, as only the BNE reads it.
                ctx.Z = (_0x003CDD53 == 0);

                //  BNE LAB_0203d570
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D570, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D560, 4, true);

                    //  ADDS R1, R4, R6
                    uint _0x003CDD55 = ctx.R4;
                    uint _0x003CDD57 = ctx.R6;
                    uint _0x003CDD59 = _0x003CDD55 + _0x003CDD57;
                    ctx.N = ((int)_0x003CDD59 < 0);
                    ctx.Z = (_0x003CDD59 == 0);
                    ctx.C = (_0x003CDD59 < _0x003CDD55);
                    ctx.V = ((int)((_0x003CDD55 ^ _0x003CDD59) & (_0x003CDD57 ^ _0x003CDD59)) < 0);
                    // R1 is again the sub-entry address, record + 20 * R1.
                    ctx.R1 = _0x003CDD59;

                    //  LDRH R0, [R1, #0x22]
                    uint _0x003CDD5B = ctx.R1;
                    uint _0x003CDD5D = _0x003CDD5B + 34;
                    uint _0x003CDD5F = Loads.Halfword(_0x003CDD5D);
                    ctx.R0 = _0x003CDD5F;

                    //  STRB R0, [R1, #0x1c]
                    uint _0x003CDD61 = ctx.R1;
                    uint _0x003CDD63 = 28;
                    uint _0x003CDD65 = _0x003CDD61 + _0x003CDD63;
                    uint _0x003CDD67 = ctx.R0;
                    // With R2 = -1, the low byte of the halfword at sub-entry offset 34 is written
                    // to the byte at sub-entry offset 28. For example, 0x0123 stores 0x23.
                    Memory.Write8(_0x003CDD65, (byte)_0x003CDD67);

                    //  B LAB_0203d57c
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D57C, true);
                    goto SL_0203D57C;
                }
            }
        SL_0203D570:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D560, 6, true);
            {
                //  ADD R4, #0x1c
                uint _0x003CDD70 = ctx.R4;
                uint _0x003CDD72 = 28;
                uint _0x003CDD74 = _0x003CDD70 + _0x003CDD72;
                // Advancing R4 by 28 makes [R4 + R6] address the same sub-entry byte at offset 28
                // as the -1 path. R4 is not read again before the POP restores it.
                ctx.R4 = _0x003CDD74;

                //  LDRB R1, [R4, R6]
                uint _0x003CDD76 = ctx.R4;
                uint _0x003CDD78 = ctx.R6;
                uint _0x003CDD7A = _0x003CDD76 + _0x003CDD78;
                uint _0x003CDD7C = Memory.Read8(_0x003CDD7A);
                ctx.R1 = _0x003CDD7C;

                //  LSL R0, R5, #0x18
                uint _0x003CDD7E = ctx.R5;
                uint _0x003CDD80 = 24;
                uint _0x003CDD82 = _0x003CDD7E << (int)_0x003CDD80;
                ctx.R0 = _0x003CDD82;

                //  LSR R0, R0, #0x18
                uint _0x003CDD84 = ctx.R0;
                uint _0x003CDD86 = 24;
                uint _0x003CDD88 = _0x003CDD84 >> (int)_0x003CDD86;
                // The shift pair keeps the low byte of R5. For example, 0x1FE becomes 0xFE.
                ctx.R0 = _0x003CDD88;

                //  ADDS R0, R1, R0
                uint _0x003CDD8A = ctx.R1;
                uint _0x003CDD8C = ctx.R0;
                uint _0x003CDD8E = _0x003CDD8A + _0x003CDD8C;
                ctx.N = ((int)_0x003CDD8E < 0);
                ctx.Z = (_0x003CDD8E == 0);
                ctx.C = (_0x003CDD8E < _0x003CDD8A);
                ctx.V = ((int)((_0x003CDD8A ^ _0x003CDD8E) & (_0x003CDD8C ^ _0x003CDD8E)) < 0);
                // The byte sum is not clamped: 250 + 10 = 260, and the STRB below stores 4.
                ctx.R0 = _0x003CDD8E;

                //  STRB R0, [R4, R6]
                uint _0x003CDD90 = ctx.R4;
                uint _0x003CDD92 = ctx.R6;
                uint _0x003CDD94 = _0x003CDD90 + _0x003CDD92;
                uint _0x003CDD96 = ctx.R0;
                // Only the low byte of R0 is written back, so the counter wraps modulo 256.
                Memory.Write8(_0x003CDD94, (byte)_0x003CDD96);
            }
        SL_0203D57C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203D560, 2, true);
            {
                //  ADD R13, #0x14
                uint _0x003CDD99 = ctx.R13;
                uint _0x003CDD9B = 20;
                uint _0x003CDD9D = _0x003CDD99 + _0x003CDD9B;
                // This releases the 20-byte local area; SP then points at the saved R4 for the
                // POP.
                ctx.R13 = _0x003CDD9D;

                //  POP {r4, r5, r6, r7, r15}
                uint _0x003CDD9F = ctx.R13;
                uint _0x003CDDA2 = _0x003CDD9F;
                ctx.R4 = Memory.Read32(_0x003CDDA2);
                ctx.R5 = Memory.Read32(_0x003CDDA2 + 4);
                ctx.R6 = Memory.Read32(_0x003CDDA2 + 8);
                ctx.R7 = Memory.Read32(_0x003CDDA2 + 12);
                uint _0x003CDDAA = Memory.Read32(_0x003CDDA2 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0x003CDDA2, 5, false);
                // SP rises by the 20 bytes the PUSH took, back to its value on entry.
                ctx.R13 = _0x003CDD9F + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(_0x003CDDAA, (_0x003CDDAA & 1U) != 0U);
                // The usual path returns when the popped address equals the entry lr; other
                // addresses go through the label switch and range check below.
                if ((_0x003CDDAA & ~0b1U) != lr)
                {
                    switch (_0x003CDDAA & ~0b1U)
                    {
                        case 0x0203D540: goto SL_0203D540;
                        case 0x0203D54E: goto SL_0203D54E;
                        case 0x0203D556: goto SL_0203D556;
                        case 0x0203D562: goto SL_0203D562;
                        case 0x0203D570: goto SL_0203D570;
                        case 0x0203D57C: goto SL_0203D57C;
                    }
                    // Unlabelled targets from 0x0203D502 up to 0x0203D587 (0x0203D502 + 134 =
                    // 0x0203D588) throw JumpError; anything outside goes through IndirectJump and
                    // TailJump.
                    if ((_0x003CDDAA & ~0b1U) - 0x0203D502 < 134)
                    {
                        throw Recomp.JumpError("FUN_0203D500", 0x0203d57e, _0x003CDDAA);
                    }
                    uint tr_0x0203d57e = ctx.R14;
                    Recomp.IndirectJump(ctx, _0x003CDDAA);
                    Recomp.TailJump(ctx, tr_0x0203d57e, lr);
                }
                // CPSR bit 5 takes bit 0 of the popped return address before the method returns.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_0x003CDDAA & 1U) << 5), 255);
            }
        }
    }
}
