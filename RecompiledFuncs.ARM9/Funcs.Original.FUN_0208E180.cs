/*
 * Runs a Thumb routine that searches 17 slots for a record index that passes per-record tests,
 * working on the register file in ctx and on guest memory. It first calls FUN_02088EC0 with R1 =
 * 31. It then walks slot indices 0 to 16 of the word table at 0x021A5E10. Each slot that is not
 * 0xFFFFFFFF names a 0xB0-byte record at 0x021A5EE8, and the record's byte at offset 13 selects
 * one of two tests through a jump table read from guest memory. The first accepted slot word is
 * returned in R0, otherwise 0xFFFFFFFE; every block adds its cost to Scheduler.Cycles.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its input in ctx.R0 and hands it to FUN_02088EC0 untouched, since nothing writes
        /// R0 before that call. The result comes back in ctx.R0. Each plain return restores R3 to
        /// R7 from the frame and puts R13 back to its entry value.
        /// </summary>
        public static void FUN_0208E180(RecompContext ctx) // FUN_0208E180
        {
            NoteEntry(0x0208E180u);
            // Caller's return address with the Thumb bit cleared. Each exit compares the popped
            // return address with it to tell an ordinary return from a jump somewhere else.
            uint __ctx_savedLR = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                // When a resume is pending, the first address that TakePendingResume accepts picks
                // the label to continue from. This skips the prologue push and any code before
                // that label.
                if (TakePendingResume(0x0208E188u)) goto L_0208e188;
                if (TakePendingResume(0x0208E194u)) goto L_0208e194;
                if (TakePendingResume(0x0208E1BAu)) goto L_0208e1ba;
                if (TakePendingResume(0x0208E1C4u)) goto L_0208e1c4;
                if (TakePendingResume(0x0208E1E0u)) goto L_0208e1e0;
                if (TakePendingResume(0x0208E1E2u)) goto L_0208e1e2;
            }
            // Each block charges its instruction fetches before it runs. Events are then serviced
            // once the running count reaches Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E180u, 4, true);
            NoteBlock(ctx, 0x0208E180u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x0208E180u);
            {
                // Prologue: pushes R3 to R7 and LR as six words, with the lowest register at the
                // lowest address. The three exits read them back from offsets 0 to 20 in the same
                // order.
                uint SP = ctx.R13;
                uint new_SP = SP - 24u;
                Write32(new_SP + 0u, ctx.R3);
                Write32(new_SP + 4u, ctx.R4);
                Write32(new_SP + 8u, ctx.R5);
                Write32(new_SP + 12u, ctx.R6);
                Write32(new_SP + 16u, ctx.R7);
                Write32(new_SP + 20u, ctx.R14);
                // SequentialSaving is subtracted so that the six-word burst costs less than six
                // separate stores.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(new_SP, 6, true);
                ctx.R13 = SP - 24u;
            }
            {
                // R1 = 31 is the second argument to FUN_02088EC0. N and Z are set the way a
                // flag-setting move sets them, so both come out false.
                uint bitvalue = 31u;
                ctx.N = ((int)(bitvalue) < 0);
                ctx.Z = (bitvalue == 0u);
                ctx.R1 = bitvalue;

            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088EC0u, true);
            // LR is the next instruction with bit 0 set for Thumb state. PushActiveCall records
            // the same address while the callee runs.
            ctx.R14 = 0x0208e189u;
            PushActiveCall(0x0208e188u);
            Funcs.FUN_02088EC0(ctx);
            PopActiveCall();
            // If an unwind is active and TryResumeAt rejects 0x0208e188, the method returns at
            // once without running its epilogue.
            if (IsUnwinding && !TryResumeAt(0x0208e188u)) return;
        L_0208e188:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E180u, 6, true);

            // Loop setup: R5 is the slot index, starting at 0. R0 holds the halfword table used by
            // the second test, R1 the record base and R4 the slot table. R7 = 0 - 1 = 0xFFFFFFFF
            // is the slot value that is skipped.
            ctx.R5 = 0x00000000u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208e1ecu);
            ctx.R0 = 0x02107580u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208e1f0u);
            ctx.R1 = 0x021A5EE8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208e1f4u);
            ctx.R4 = 0x021A5E10u;
            ctx.R7 = ctx.R5 - 1u;
            // Entry goes through the bound check first, so with R5 = 0 the body then examines slot
            // 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e1e2u, true);
            goto L_0208e1e2;
        L_0208e194:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E180u, 4, true);
            NoteBlock(ctx, 0x0208E194u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x0208E194u);
            // R3 = word at R4 + 4*R5, so slot 3 reads R4 + 12. Only Z is kept from the compare
            // with R7, and a slot equal to 0xFFFFFFFF goes straight to the increment.
            ctx.R2 = ctx.R5 << 2;
            ctx.R3 = Word(ctx.R4 + ctx.R2);
            {
                uint a = ctx.R3;
                uint b = ctx.R7;
                uint bitvalue = (a - b) & 0xFFFFFFFFu;
                bool carry = (b <= a);
                bool vflag = (int)((a ^ b) & (a ^ bitvalue)) < 0;
                bool nflag = (int)(bitvalue) < 0;
                bool zflag = (bitvalue == 0);

                ctx.Z = (zflag);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E1E0u, true);
                goto L_0208e1e0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E180u, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E1A0u, 4, true);
            {
                // Record address R2 = R1 + R3*0xB0, computed with an unchecked 32-bit multiply.
                // For R3 = 2 this is 0x021A5EE8 + 0x160 = 0x021A6048.
                uint t = ctx.R3;
                ctx.R2 = 0x000000b0u;
                uint temp = unchecked(t * ctx.R2);

                ctx.R2 = temp;
            }
            ctx.R2 = ctx.R1 + ctx.R2;
            // R6 = byte at record+13. After subtracting 4, C && !Z is the unsigned higher test, so
            // values 5 to 255 skip the record and only 0 to 4 reach the jump table.
            ctx.R6 = Memory.Read8(ctx.R2 + 13u);
            {
                uint a = ctx.R6;
                uint b = 0x00000004u;
                uint bitvalue = (a - b) & 0xFFFFFFFFu;
                bool carry = (b <= a);
                bool vflag = (int)((a ^ b) & (a ^ bitvalue)) < 0;
                bool nflag = (int)(bitvalue) < 0;
                bool zflag = (bitvalue == 0);

                ctx.Z = (zflag);
                ctx.C = (carry);
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E1E0u, true);
                goto L_0208e1e0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E1A0u, 6, true);
            // Jump table: reads the byte at 0x0208e1ae + R6 + 6 from guest memory. The shift pair
            // sign-extends it from 16 bits, and it is added to 0x0208e1b6 to form the target.
            ctx.R6 = ctx.R6 + 0x0208e1aeu;
            ctx.R6 = Memory.Read8(ctx.R6 + 6u);
            {
                int temp = (int)((ctx.R6 << 16));
                ctx.R6 = unchecked((uint)temp);

            }
            {
                int temp = ((int)ctx.R6 >> 16);
                ctx.R6 = unchecked((uint)temp);

            }
            {
                uint new_PC = 0x0208e1b6u + ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(new_PC, true);
                // Only the three targets listed below are reachable this way. Any other computed
                // address throws SwitchError.
                switch (new_PC & ~1u)
                {
                    case 0x0208e1bau:
                        goto L_0208e1ba;
                    case 0x0208e1c4u:
                        goto L_0208e1c4;
                    case 0x0208e1e0u:
                        goto L_0208e1e0;
                    default: throw Recomp.SwitchError("FUN_0208E180", 0x0208e1b2u, new_PC);
                }
            }
        // First test. R2 must still hold the record address from before the jump table. The record
        // is accepted only when its byte at offset 12 is zero.
        L_0208e1ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E1A0u, 3, true);
            ctx.R2 = Memory.Read8(ctx.R2 + 12u);
            ctx.Z = (ctx.R2 == 0x00000000u);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E1E0u, true);
                goto L_0208e1e0;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208E1C0u, 2, true);
            {
                // Adding 0 copies the slot word R3 into R0 as the result. N and Z follow that
                // value, while C and V always come out false here.
                uint a = ctx.R3;
                uint offset = 0u;
                uint bitvalue = (a + offset) & 0xFFFFFFFFu;
                bool nflag = (int)(bitvalue) < 0;
                bool zflag = (bitvalue == 0);
                bool cflag = (bitvalue < a);
                bool vflag = (int)((a ^ bitvalue) & (offset ^ bitvalue)) < 0;

                ctx.N = (nflag);
                ctx.Z = (zflag);
                ctx.C = (cflag);
                ctx.V = (vflag);
                ctx.R0 = bitvalue;

            }
            uint _loaded_pc;
            {
                // Epilogue: pops the six words the prologue pushed and releases 24 bytes of stack.
                uint SP0 = ctx.R13;
                uint stkBase = SP0;
                ctx.R3 = Memory.Read32(stkBase + 0u);
                ctx.R4 = Memory.Read32(stkBase + 4u);
                ctx.R5 = Memory.Read32(stkBase + 8u);
                ctx.R6 = Memory.Read32(stkBase + 12u);
                ctx.R7 = Memory.Read32(stkBase + 16u);
                _loaded_pc = Memory.Read32(stkBase + 20u);
                // SequentialSaving again discounts the burst, this time for loads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stkBase, 6, false);
                ctx.R13 = SP0 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_loaded_pc, (_loaded_pc & 1u) != 0u);
                // A popped address equal to the caller's LR is a plain return. Otherwise, an
                // address that is one of this method's labels continues at that label.
                if ((_loaded_pc & ~1u) != __ctx_savedLR)
                {
                    switch (_loaded_pc & ~1u)
                    {
                        case 0x0208e194u:
                            goto L_0208e194;
                        case 0x0208e1bau:
                            goto L_0208e1ba;
                        case 0x0208e1c4u:
                            goto L_0208e1c4;
                        case 0x0208e1e0u:
                            goto L_0208e1e0;
                        case 0x0208e1e2u:
                            goto L_0208e1e2;
                        default:
                            {
                                uint __retBx = _loaded_pc & ~1u;
                                // An unlabelled address inside 0x0208e182 to 0x0208e1f7 throws
                                // JumpError. Any other address goes to IndirectJump and then
                                // TailJump with the current LR, after which the Thumb bit is set
                                // and the method returns.
                                if (__retBx >= 0x0208e182u && __retBx < 0x0208e1f8u)
                                    throw Recomp.JumpError("FUN_0208E180", 0x0208e1c2u, _loaded_pc);
                                uint __bx_return = ctx.R14;
                                Recomp.IndirectJump(ctx, _loaded_pc);
                                Recomp.TailJump(ctx, __bx_return, __ctx_savedLR);
                                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_loaded_pc & 1u)) << 5), 0xFF);
                                break;
                            }
                    }
                    return;
                }
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_loaded_pc & 1u)) << 5), 0xFF);
            return;
        // Second test, reached from the jump table with R2 holding the record address. The byte at
        // record+0x43 must be zero, or the record is skipped.
        L_0208e1c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E1C0u, 5, true);
            ctx.R6 = ctx.R2;
            ctx.R6 = ctx.R6 + 0x00000043u;
            ctx.R6 = Memory.Read8(ctx.R6);
            ctx.Z = (ctx.R6 == 0x00000000u);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E1E0u, true);
                goto L_0208e1e0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E1C0u, 7, true);
            // The byte at record+0x44 indexes the halfword table in R0, scaled by 2, so index 5
            // reads R0 + 10. Bit 0 of that halfword must be set for the record to be accepted.
            ctx.R2 = ctx.R2 + 0x00000044u;
            ctx.R2 = Memory.Read8(ctx.R2);
            ctx.R2 = ctx.R2 << 1;
            ctx.R6 = Halfword(ctx.R0 + ctx.R2);
            ctx.R2 = 0x00000001u;
            {
                uint bitvalue = (ctx.R2 & ctx.R6);
                bool nflag = (int)(bitvalue) < 0;
                bool zflag = (bitvalue == 0);

                ctx.Z = (zflag);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E1E0u, true);
                goto L_0208e1e0;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208E1C0u, 2, true);
            {
                // Accepting here uses the same result setup as the first test: R0 becomes the slot
                // word with C and V cleared.
                uint a = ctx.R3;
                uint offset = 0u;
                uint bitvalue = (a + offset) & 0xFFFFFFFFu;
                bool nflag = (int)(bitvalue) < 0;
                bool zflag = (bitvalue == 0);
                bool cflag = (bitvalue < a);
                bool vflag = (int)((a ^ bitvalue) & (offset ^ bitvalue)) < 0;

                ctx.N = (nflag);
                ctx.Z = (zflag);
                ctx.C = (cflag);
                ctx.V = (vflag);
                ctx.R0 = bitvalue;

            }
            {
                // Same epilogue and return-address dispatch as the first test. Only the location
                // passed to JumpError differs.
                uint SP0 = ctx.R13;
                uint stkBase = SP0;
                ctx.R3 = Memory.Read32(stkBase + 0u);
                ctx.R4 = Memory.Read32(stkBase + 4u);
                ctx.R5 = Memory.Read32(stkBase + 8u);
                ctx.R6 = Memory.Read32(stkBase + 12u);
                ctx.R7 = Memory.Read32(stkBase + 16u);
                _loaded_pc = Memory.Read32(stkBase + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stkBase, 6, false);
                ctx.R13 = SP0 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_loaded_pc, (_loaded_pc & 1u) != 0u);
                if ((_loaded_pc & ~1u) != __ctx_savedLR)
                {
                    switch (_loaded_pc & ~1u)
                    {
                        case 0x0208e194u:
                            goto L_0208e194;
                        case 0x0208e1bau:
                            goto L_0208e1ba;
                        case 0x0208e1c4u:
                            goto L_0208e1c4;
                        case 0x0208e1e0u:
                            goto L_0208e1e0;
                        case 0x0208e1e2u:
                            goto L_0208e1e2;
                        default:
                            {
                                uint __retBx = _loaded_pc & ~1u;
                                if (__retBx >= 0x0208e182u && __retBx < 0x0208e1f8u)
                                    throw Recomp.JumpError("FUN_0208E180", 0x0208e1deu, _loaded_pc);
                                uint __bx_return = ctx.R14;
                                Recomp.IndirectJump(ctx, _loaded_pc);
                                Recomp.TailJump(ctx, __bx_return, __ctx_savedLR);
                                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_loaded_pc & 1u)) << 5), 0xFF);
                                break;
                            }
                    }
                    return;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_loaded_pc & 1u)) << 5), 0xFF);
            return;
        L_0208e1e0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E1E0u, 1, true);
            // Skip path: every rejected slot or record comes here to advance R5 by one.
            ctx.R5 = ctx.R5 + 0x00000001u;
        L_0208e1e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E1E0u, 2, true);
            {
                // Bound check: N == V after R5 - 17 is a signed greater-or-equal. So slots 0 to 16
                // are visited and the search stops when R5 reaches 17, with no overflow possible
                // in that range.
                uint a = ctx.R5;
                uint b = 0x00000011u;
                uint bitvalue = (a - b) & 0xFFFFFFFFu;
                bool carry = (b <= a);
                bool vflag = (int)((a ^ b) & (a ^ bitvalue)) < 0;
                bool nflag = (int)(bitvalue) < 0;
                bool zflag = (bitvalue == 0);

                ctx.N = (nflag);
                ctx.C = (carry);
                ctx.V = (vflag);
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208E1E0u, 3, true);
                // No slot was accepted: R0 = ~1 = 0xFFFFFFFE is returned. The flag-setting move
                // leaves N set and Z clear.
                ctx.R0 = 0x00000001u;
                {
                    uint bitvalue = (~ctx.R0);
                    bool nflag = (int)(bitvalue) < 0;
                    bool zflag = (bitvalue == 0);

                    ctx.N = (nflag);
                    ctx.Z = (zflag);
                    ctx.R0 = bitvalue;

                }
                {
                    // This exit uses the same epilogue as the accepting exits, so R3 to R7 are
                    // restored whether or not a slot was found.
                    uint SP0 = ctx.R13;
                    uint stkBase = SP0;
                    ctx.R3 = Memory.Read32(stkBase + 0u);
                    ctx.R4 = Memory.Read32(stkBase + 4u);
                    ctx.R5 = Memory.Read32(stkBase + 8u);
                    ctx.R6 = Memory.Read32(stkBase + 12u);
                    ctx.R7 = Memory.Read32(stkBase + 16u);
                    _loaded_pc = Memory.Read32(stkBase + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(stkBase, 6, false);
                    ctx.R13 = SP0 + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_loaded_pc, (_loaded_pc & 1u) != 0u);
                    if ((_loaded_pc & ~1u) != __ctx_savedLR)
                    {
                        switch (_loaded_pc & ~1u)
                        {
                            case 0x0208e194u:
                                goto L_0208e194;
                            case 0x0208e1bau:
                                goto L_0208e1ba;
                            case 0x0208e1c4u:
                                goto L_0208e1c4;
                            case 0x0208e1e0u:
                                goto L_0208e1e0;
                            case 0x0208e1e2u:
                                goto L_0208e1e2;
                            default:
                                {
                                    uint __retBx = _loaded_pc & ~1u;
                                    if (__retBx >= 0x0208e182u && __retBx < 0x0208e1f8u)
                                        throw Recomp.JumpError("FUN_0208E180", 0x0208e1eau, _loaded_pc);
                                    uint __bx_return = ctx.R14;
                                    Recomp.IndirectJump(ctx, _loaded_pc);
                                    Recomp.TailJump(ctx, __bx_return, __ctx_savedLR);
                                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_loaded_pc & 1u)) << 5), 0xFF);
                                    break;
                                }
                        }
                        return;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_loaded_pc & 1u)) << 5), 0xFF);
                return;
            }
            else
            {
                // R5 is still below 17, so control goes back to examine slot R5.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E194u, true);
                goto L_0208e194;
            }
        }
    }
}
