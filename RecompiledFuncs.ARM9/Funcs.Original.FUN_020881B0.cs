/*
 * Runs one routine that picks an action from r0 minus 667 and applies it to a 16-bit field in the
 * r1-th entry, 176 bytes apart, of tables at fixed addresses. The actions are: clear, negate,
 * scale by 50 or 25 and pass the product with 100 to FUN_020185E8, or increment. Control is a loop
 * over a switch on block addresses. The entry block pushes r3-r5 and LR, checks the index against
 * 8, and dispatches through a halfword offset table read from guest memory. Each path then pops
 * that frame, and the popped PC decides whether to return, re-enter a block here, or jump
 * elsewhere.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>20881B0_ARM9</summary>
        public static void FUN_020881B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20881B0u);
            // Bit 0 of LR only marks Thumb state, so it is cleared to get the block address that
            // popped return values are compared against.
            uint exitAddress = ctx.R14 & ~1u;
            uint block = 0x20881B0u;
            // A pending resume restarts the routine at the first listed point that
            // TakePendingResume accepts. The list holds call return sites, table blocks and the
            // shared pop block; with none taken, execution starts at the entry block.
            if (Recomp.HasPendingResume)
            {
                ReadOnlySpan<uint> resumePoints =
                [
                    0x20881D8u, 0x20881E6u, 0x20881F6u, 0x208820Au, 0x208820Eu,
                    0x2088222u, 0x2088226u, 0x208823Au, 0x208823Eu, 0x2088252u,
                    0x2088256u, 0x208826Au, 0x208826Eu, 0x208827Eu, 0x208828Cu,
                ];
                foreach (uint point in resumePoints)
                {
                    if (Recomp.TakePendingResume(point))
                    {
                        block = point;
                        break;
                    }
                }
            }

            // Each case either sets block and continues, returns early during unwinding, or breaks
            // with a popped return address for the shared exit logic below the switch.
            while (true)
            {
                uint returnAddress;
                uint jumpSite;
                switch (block)
                {
                    case 0x20881B0u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20881A0u, 5, true);
                        Recomp.NoteBlock(ctx, 0x20881B0u);

                        // Pending scheduler events are handled once the cycle count reaches the
                        // next event, before any register or memory change in this block.
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x20881B0u);

                        // PUSH
                        uint _oldSp = ctx.R13;
                        // The push stores r3, r4, r5 and LR in ascending addresses below the old
                        // stack pointer. PopFrame reads them back in the same layout.
                        uint _newSp = _oldSp - 16u;
                        Memory.Write32(_newSp, ctx.R3);
                        Memory.Write32(_newSp + 4u, ctx.R4);
                        Memory.Write32(_newSp + 8u, ctx.R5);
                        Memory.Write32(_newSp + 12u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_newSp, 4, true);
                        ctx.R13 = _oldSp - 16u;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2088290u);
                        ctx.R2 = 667u;
                        // r0 becomes a zero-based index, so r0 values 667 to 675 give indices 0 to
                        // 8, one for each table block.
                        ctx.R0 = ctx.R0 - ctx.R2;

                        // CMP r0, #8
                        uint index = ctx.R0;
                        // CMP flags: C is set when no borrow occurs, and V when operands of
                        // different sign give a result whose sign differs from index.
                        uint difference = index - 8u;
                        ctx.N = ((int)difference) < 0;
                        ctx.Z = difference == 0u;
                        ctx.C = index >= 8u;
                        ctx.V = ((int)((index ^ 8u) & (index ^ difference))) < 0;
                        // C set and Z clear means index is unsigned above 8. Values below 667 wrap
                        // to large numbers and also go straight to the pop block.
                        if (ctx.C && !ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x208828Cu, true);
                            block = 0x208828Cu;
                            continue;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20881A0u, 3, true) + CPUTiming.FetchCycles(0x20881C0u, 3, true);
                        // The offset table is read at 0x20881C0 + 6 + 2*index. For example, index
                        // 3 reads the halfword at 0x20881CC.
                        ctx.R0 = ctx.R0 + ctx.R0;
                        ctx.R0 = ctx.R0 + 0x20881C0u;
                        ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
                        ctx.R0 = ctx.R0 << 16;
                        // Shifting left then arithmetic right by 16 sign-extends the halfword, so
                        // 0xFFF0 gives an offset of -16 from 0x20881C8.
                        ctx.R0 = (uint)(((int)ctx.R0) >> 16);
                        uint tableTarget = 0x20881C8u + ctx.R0;
                        Scheduler.Cycles += CPUTiming.JumpCycles(tableTarget, true);
                        uint tableBlock = tableTarget & ~1u;
                        // A computed target that is not one of the nine case blocks raises a
                        // switch error rather than running an unknown block.
                        if (!IsTableTarget(tableBlock))
                            throw Recomp.SwitchError("FUN_020881B0", 0x20881C4u, tableTarget);
                        block = tableBlock;
                        continue;
                    }

                    case 0x20881D8u:
                    {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20881C0u, 4, true) + CPUTiming.FetchCycles(0x20881E0u, 3, true);
                        ctx.R0 = 176u;
                        // ADDS r2, r1, #0
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R2 = ctx.R1;
                        // r1 times 176 is the byte offset of the selected entry. For example, r1 =
                        // 2 gives offset 352.
                        ctx.R2 = ctx.R0 * ctx.R2;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2088294u);
                        ctx.R0 = 0x21A5F54u;
                        // MOVS r3, #0
                        ctx.R3 = 0u;
                        ctx.N = false;
                        ctx.Z = true;
                        // r3 is zero here, so this clears the halfword at 0x21A5F54 plus the entry
                        // offset.
                        Memory.Write16(ctx.R0 + ctx.R2, (ushort)ctx.R3);
                        returnAddress = PopFrame(ctx);
                        jumpSite = 0x20881E4u;
                        break;
                    }

                    case 0x20881E6u:
                    {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20881E0u, 8, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2088298u);
                        ctx.R3 = 0x21A5F4Au;
                        ctx.R0 = 176u;
                        ctx.R2 = ctx.R1;
                        ctx.R2 = ctx.R0 * ctx.R2;
                        // The field is read sign-extended, negated as a 32-bit value, and written
                        // back truncated to 16 bits.
                        ctx.R0 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
                        // NEGS r0, r0
                        uint value = ctx.R0;
                        uint negated = 0u - value;
                        ctx.N = ((int)negated) < 0;
                        ctx.Z = negated == 0u;
                        // Negation sets C only when value is 0, since 0 - 0 is the one case with
                        // no borrow.
                        ctx.C = value == 0u;
                        // V is set only when value and its negation are both negative, which
                        // happens just for 0x80000000.
                        ctx.V = ((int)(value & negated)) < 0;
                        ctx.R0 = negated;
                        Memory.Write16(ctx.R3 + ctx.R2, (ushort)ctx.R0);
                        returnAddress = PopFrame(ctx);
                        jumpSite = 0x20881F4u;
                        break;
                    }

                    case 0x20881F6u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20881E0u, 5, true) + CPUTiming.FetchCycles(0x2088200u, 5, true);
                        // Leaves r4 and r5 holding the entry offset and table address across the
                        // call, so the matching store block can write r0 back to the same field.
                        LoadScaledValue(ctx, 0x208829Cu, 0x21A5F4Eu, 50u);
                        // A false result means unwinding continues past this call, so the routine
                        // returns at once without running its remaining blocks.
                        if (!CallFUN_020185E8(ctx, 0x208820Au))
                            return;
                        block = 0x208820Au;
                        continue;

                    case 0x208820Au:
                        // Writes r0 as returned by FUN_020185E8 into the field chosen by
                        // LoadScaledValue, then pops the frame.
                        StoreScaledValue(ctx, 0x2088200u);
                        returnAddress = PopFrame(ctx);
                        jumpSite = 0x208820Cu;
                        break;

                    case 0x208820Eu:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2088200u, 9, true) + CPUTiming.FetchCycles(0x2088220u, 1, true);
                        LoadScaledValue(ctx, 0x20882A0u, 0x21A5F48u, 50u);
                        if (!CallFUN_020185E8(ctx, 0x2088222u))
                            return;
                        block = 0x2088222u;
                        continue;

                    case 0x2088222u:
                        StoreScaledValue(ctx, 0x2088220u);
                        returnAddress = PopFrame(ctx);
                        jumpSite = 0x2088224u;
                        break;

                    case 0x2088226u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2088220u, 10, true);
                        LoadScaledValue(ctx, 0x20882A4u, 0x21A5F52u, 50u);
                        if (!CallFUN_020185E8(ctx, 0x208823Au))
                            return;
                        block = 0x208823Au;
                        continue;

                    case 0x208823Au:
                        StoreScaledValue(ctx, 0x2088220u);
                        returnAddress = PopFrame(ctx);
                        jumpSite = 0x208823Cu;
                        break;

                    case 0x208823Eu:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2088220u, 1, true) + CPUTiming.FetchCycles(0x2088240u, 9, true);
                        LoadScaledValue(ctx, 0x20882A8u, 0x21A5F4Cu, 50u);
                        if (!CallFUN_020185E8(ctx, 0x2088252u))
                            return;
                        block = 0x2088252u;
                        continue;

                    case 0x2088252u:
                        StoreScaledValue(ctx, 0x2088240u);
                        returnAddress = PopFrame(ctx);
                        jumpSite = 0x2088254u;
                        break;

                    case 0x2088256u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2088240u, 5, true) + CPUTiming.FetchCycles(0x2088260u, 5, true);
                        // Same table field as the 0x208823E case, but scaled by 25 instead of 50.
                        LoadScaledValue(ctx, 0x20882A8u, 0x21A5F4Cu, 25u);
                        if (!CallFUN_020185E8(ctx, 0x208826Au))
                            return;
                        block = 0x208826Au;
                        continue;

                    case 0x208826Au:
                        StoreScaledValue(ctx, 0x2088260u);
                        returnAddress = PopFrame(ctx);
                        jumpSite = 0x208826Cu;
                        break;

                    case 0x208826Eu:
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2088260u, 8, true);
                        // After incrementing this field the routine pops and returns directly,
                        // without going through the pop block.
                        IncrementHalfword(ctx, 0x20882ACu, 0x21A5F38u);
                        returnAddress = PopFrame(ctx);
                        jumpSite = 0x208827Cu;
                        break;

                    case 0x208827Eu:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2088260u, 1, true) + CPUTiming.FetchCycles(0x2088280u, 6, true);
                        IncrementHalfword(ctx, 0x20882B0u, 0x21A5F3Au);
                        // This increment falls through to the shared pop block instead of popping
                        // here.
                        block = 0x208828Cu;
                        continue;

                    default:
                        // 0x208828C: POP {r3-r5, pc}
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2088280u, 1, true);
                        returnAddress = PopFrame(ctx);
                        jumpSite = 0x208828Cu;
                        break;
                }

                // Bit 0 of the popped address is cleared for block comparisons but kept in
                // returnAddress for the Thumb bit written below.
                uint returnBlock = returnAddress & ~1u;
                if (returnBlock != exitAddress)
                {
                    // A popped PC that lands on a block of this routine re-enters the loop at that
                    // block, and no new frame is pushed.
                    if (IsTableTarget(returnBlock) || returnBlock == 0x208828Cu)
                    {
                        block = returnBlock;
                        continue;
                    }
                    // Unsigned subtraction makes this a range test, 0x20881B2 up to 0x20882B3, so
                    // an address inside the routine that is not a known block raises a jump error.
                    if (returnBlock - 0x20881B2u < 0x102u)
                        throw Recomp.JumpError("FUN_020881B0", jumpSite, returnAddress);
                    // Any other address is run as an indirect jump, and TailJump is handed the LR
                    // value taken just before that jump.
                    var _retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, _retAddr, exitAddress);
                }
                // Copies bit 0 of the return address into the CPSR Thumb bit, so the caller
                // continues in its own instruction set.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 255);
                return;
            }

            // Lists the nine blocks reachable from the offset table, in index order 0 to 8.
            static bool IsTableTarget(uint address) =>
                address is 0x20881D8u or 0x20881E6u or 0x20881F6u or 0x208820Eu or 0x2088226u
                    or 0x208823Eu or 0x2088256u or 0x208826Eu or 0x208827Eu;

            // Restores r3-r5 from the frame, moves the stack pointer up by 16, and returns the
            // saved LR as the next PC without changing CPSR.
            static uint PopFrame(RecompContext ctx)
            {
                // POP
                uint _oldSp = ctx.R13;
                ctx.R3 = Memory.Read32(_oldSp);
                ctx.R4 = Memory.Read32(_oldSp + 4u);
                ctx.R5 = Memory.Read32(_oldSp + 8u);
                uint _newPC = Memory.Read32(_oldSp + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_oldSp, 4, false);
                ctx.R13 = _oldSp + 16u;
                // Jump timing uses bit 0 of the popped PC to pick Thumb or ARM state.
                Scheduler.Cycles += CPUTiming.JumpCycles(_newPC, (_newPC & 1u) != 0);
                return _newPC;
            }

            // Sets r4 to the entry offset, r5 to the table base, r0 to the signed field times
            // factor and r1 to 100. For example, a field of -4 with factor 50 gives r0 = -200 as a
            // 32-bit value.
            static void LoadScaledValue(RecompContext ctx, uint literalAddress, uint tableAddress, uint factor)
            {
                Scheduler.Cycles += CPUTiming.ReadWordCycles(literalAddress);
                ctx.R5 = tableAddress;
                ctx.R0 = 176u;
                // ADDS r4, r1, #0
                ctx.C = false;
                ctx.V = false;
                ctx.R4 = ctx.R1;
                ctx.R4 = ctx.R0 * ctx.R4;
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R4);
                ctx.R0 = factor;
                ctx.R0 = ctx.R1 * ctx.R0;
                // MOVS r1, #100
                ctx.R1 = 100u;
                // MOVS with 100 sets N and Z from the result, so both are cleared. C and V keep
                // the values the ADDS above cleared.
                ctx.N = false;
                ctx.Z = false;
            }

            static bool CallFUN_020185E8(RecompContext ctx, uint callSite)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20185E8u, false);
                // LR gets the call site plus 1, so the callee returns in Thumb state to the
                // matching store block.
                ctx.R14 = callSite + 1u;
                Recomp.PushActiveCall(callSite);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                // Returns true when not unwinding, or when unwinding can resume at this call site.
                // Otherwise the caller must return so unwinding can continue.
                return !Recomp.IsUnwinding || Recomp.TryResumeAt(callSite);
            }

            static void StoreScaledValue(RecompContext ctx, uint fetchAddress)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(fetchAddress, 2, true);
                // Only the low 16 bits of r0 are stored, so results outside the signed 16-bit
                // range are truncated.
                Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
            }

            static void IncrementHalfword(RecompContext ctx, uint literalAddress, uint tableAddress)
            {
                Scheduler.Cycles += CPUTiming.ReadWordCycles(literalAddress);
                ctx.R3 = tableAddress;
                ctx.R0 = 176u;
                ctx.R2 = ctx.R1;
                ctx.R2 = ctx.R0 * ctx.R2;
                // The field is read zero-extended, incremented as a 32-bit value and stored
                // truncated. For example, 0xFFFF is written back as 0, while the flags describe
                // the 32-bit sum 0x10000.
                ctx.R0 = Loads.Halfword(ctx.R3 + ctx.R2);
                // ADDS r0, r0, #1
                uint value = ctx.R0;
                uint sum = value + 1u;
                ctx.N = ((int)sum) < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < value;
                // Overflow is tested as for any add: the sum's sign differs from both operands,
                // with 1 as the second operand.
                ctx.V = ((int)((value ^ sum) & (1u ^ sum))) < 0;
                ctx.R0 = sum;
                Memory.Write16(ctx.R3 + ctx.R2, (ushort)ctx.R0);
            }
        }
    }
}
