/*
 * Runs a three-phase step on the object whose address arrives in r0. The object keeps its phase as
 * a signed halfword at offset 24 and a counter at offset 26. The step returns 1 in r0 except when
 * phase 2's counter runs out, which returns 0. Phase 0 counts down, then advances the phase and
 * calls slot 20 of the helper object at offset 44. Phase 1 shrinks the word at 32 until it reaches
 * a bound taken from that helper, then calls slot 24, resets the counter to 2 and advances again.
 * Every path leaves through one shared epilogue, which also routes resumption after an unwind back
 * to the internal labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Loads = LibRecomp.ARM9.Loads;
using M = NTRModern.ARM9.Memory;
using S = NTRModern.ARM9.Scheduler;
using CT = LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects ctx.R0 to hold the object address and ctx.R14 the caller's return address; the
        /// result comes back in ctx.R0.
        /// </summary>
        public static void FUN_020D3C4C(RecompContext ctx)
        {
            NoteEntry(34421836U); // 0x020d3c4c
            // The return address with its Thumb bit cleared, compared at the epilogue to recognise
            // a normal return.
            uint target = ctx.R14 & 0xFFFFFFFEU;
            // When a resume is pending, jumps straight to the matching label among the five branch
            // and return targets (0x020d3c64, 0x020d3c84, 0x020d3ca0, 0x020d3cae, 0x020d3cbe),
            // skipping the push below.
            if (HasPendingResume) {
                if (TakePendingResume(34421860U)) goto L0;
                if (TakePendingResume(34421892U)) goto L1;
                if (TakePendingResume(34421920U)) goto L2;
                if (TakePendingResume(34421934U)) goto L3;
                if (TakePendingResume(34421950U)) goto L4;
            }
            // PUSH { r3, r4, r5, r14 }
            S.Cycles += CT.FetchCycles(34421824U, 7, true);
            NoteBlock(ctx, 34421836U);
            // Lets due scheduler events run once the cycle count reaches NextEvent, before any
            // guest state changes.
            if (S.Cycles >= S.NextEvent) HandleEvents(ctx, 34421836U);
            {
                // Stores r3 lowest and r14 highest, the same layout the epilogue reads back with
                // its pop.
                uint __cur = ctx.R13;
                uint __new = __cur - 16U;
                M.Write32(__new, ctx.R3);
                M.Write32(__new + 4, ctx.R4);
                M.Write32(__new + 8, ctx.R5);
                M.Write32(__new + 12, ctx.R14);
                S.Cycles -= CT.SequentialSaving(__new, 4, true);
                ctx.R13 = __cur - 16U;
            }
            // MOV r5, r0
            ctx.R5 = ctx.R0;
            // MOV r1, #24
            ctx.R1 = 24U;
            // LDRSH r0, [r5, r1]
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            // MOV r4, #1
            ctx.R4 = 1U;
            // CMP r0, #0
            uint __cmp0 = ctx.R0;
            // Only Z is computed because the BEQ that follows reads nothing else.
            ctx.Z      = __cmp0 == 0;
            // BEQ 0x020d3c64
            if (ctx.Z) { S.Cycles += CT.JumpCycles(34421860U, true); goto L0; } else S.Cycles += CT.FetchCycles(34421824U, 2, true);
            // CMP r0, #1
            uint __sub1 = ctx.R0 - 1U; ctx.Z = __sub1 == 0;
            // BEQ 0x020d3c84
            if (ctx.Z) { S.Cycles += CT.JumpCycles(34421892U, true); goto L1; } else S.Cycles += CT.FetchCycles(34421824U, 1, true) + CT.FetchCycles(34421856U, 1, true);
            // CMP r0, #2
            uint __sub2 = ctx.R0 - 2U; ctx.Z = __sub2 == 0;
            // BEQ 0x020d3cae
            if (ctx.Z) { S.Cycles += CT.JumpCycles(34421934U, true); goto L3; } else S.Cycles += CT.FetchCycles(34421856U, 1, true);
            // B 0x020d3cbe
            S.Cycles += CT.JumpCycles(34421950U, true); goto L4;
            // Phase 0. Example: a counter of 1 becomes 0, which is not greater than 0, so the
            // phase moves to 1 and slot 20 is called; a counter of 3 becomes 2 and the step
            // returns 1.
            L0:
            S.Cycles += CT.FetchCycles(34421856U, 7, true);
            // MOV r0, #26
            ctx.R0 = 26U;
            // LDRSH r2, [r5, r0]
            ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            // SUB r2, r2, #1
            ctx.R2 = ctx.R2 - 1U;
            // STRH r2, [r5, #26]
            M.Write16(ctx.R5 + 26U, (ushort)ctx.R2);
            // LDRSH r0, [r5, r0]
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            // CMP r0, #0
            {
                // Only N, Z and V are set because BGT tests !Z && N == V and never reads C.
                uint __a = ctx.R0, __b = 0U, __r = __a - __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            // BGT 0x020d3cbe
            if (!ctx.Z && ctx.N == ctx.V) { S.Cycles += CT.JumpCycles(34421950U, true); goto L4; } else S.Cycles += CT.FetchCycles(34421856U, 7, true) + CT.FetchCycles(34421888U, 2, true);
            // LDRSH r0, [r5, r1]
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            // MOV r1, #3
            ctx.R1 = 3U;
            // MOV r2, #3
            ctx.R2 = 3U;
            // ADD r0, r0, #1
            {
                // Adds 1 to the signed phase read again from offset 24, so phase 0 is stored back
                // as 1 in the low 16 bits.
                uint __a = ctx.R0, __b = 1U, __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            // STRH r0, [r5, #24]
            M.Write16(ctx.R5 + 24U, (ushort)ctx.R0);
            // LDR r0, [r5, #44]
            ctx.R0 = Loads.Word(ctx.R5 + 44U);
            // LDR r3, [r0]
            ctx.R3 = Loads.Word(ctx.R0);
            // LDR r3, [r3, #20]
            ctx.R3 = Loads.Word(ctx.R3 + 20U);
            // BLX r3
            {
                // The return address 0x020d3c85 is L1 with bit 0 set for Thumb, and the target
                // comes from the helper object's table at offset 20.
                uint __dst = ctx.R3;
                ctx.R14 = 34421893U;
                S.Cycles += CT.JumpCycles(__dst, (__dst & 1U) != 0);
                LookupFunc(__dst).Invoke(ctx);
                // If an unwind is under way and it cannot resume at L1, this frame returns at once
                // without reaching the epilogue.
                if (IsUnwinding && !TryResumeAt(34421892U)) return;
            }
            // Phase 1, also reached straight after the slot-20 call. Example: a halfword of 0 at
            // helper+40 gives r3 = 128 and a bound of -(128 << 12) = -524288. The word at 32 loses
            // the word at 28 on every call, and the step returns 1 while that word is still
            // greater than the bound.
            L1:
            S.Cycles += CT.FetchCycles(34421888U, 11, true);
            // LDR r0, [r5, #44]
            ctx.R0 = Loads.Word(ctx.R5 + 44U);
            // LDR r2, [r5, #32]
            ctx.R2 = Loads.Word(ctx.R5 + 32U);
            // LDRH r3, [r0, #40]
            ctx.R3 = Loads.Halfword(ctx.R0 + 40U);
            // LDR r1, [r5, #28]
            ctx.R1 = Loads.Word(ctx.R5 + 28U);
            // ADD r3, r3, #128
            ctx.R3 = ctx.R3 + 128U;
            // SUB r2, r2, r1
            ctx.R2 = ctx.R2 - ctx.R1;
            // LSL r1, r3, #12
            ctx.R1 = ctx.R3 << 12;
            // NEG r1, r1
            ctx.R1 = 0U - ctx.R1;
            // STR r2, [r5, #32]
            M.Write32(ctx.R5 + 32U, ctx.R2);
            // CMP r2, r1
            {
                // A signed compare, so the bound test works for the negative values the
                // subtraction produces.
                uint __a = ctx.R2, __b = ctx.R1, __r = __a - __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            // BGT 0x020d3cbe
            if (!ctx.Z && ctx.N == ctx.V) { S.Cycles += CT.JumpCycles(34421950U, true); goto L4; } else S.Cycles += CT.FetchCycles(34421888U, 3, true);
            // LDR r1, [r0]
            ctx.R1 = Loads.Word(ctx.R0);
            // LDR r1, [r1, #24]
            ctx.R1 = Loads.Word(ctx.R1 + 24U);
            // BLX r1
            {
                // The return address 0x020d3ca1 points at L2; slot 24 is read from the same helper
                // table used for slot 20.
                uint __dst = ctx.R1;
                ctx.R14 = 34421921U;
                S.Cycles += CT.JumpCycles(__dst, (__dst & 1U) != 0);
                LookupFunc(__dst).Invoke(ctx);
                if (IsUnwinding && !TryResumeAt(34421920U)) return;
            }
            // Resets the counter to 2 and moves the phase from 1 to 2, so the next call enters L3.
            L2:
            S.Cycles += CT.FetchCycles(34421920U, 7, true);
            // MOV r0, #2
            ctx.R0 = 2U;
            // STRH r0, [r5, #26]
            M.Write16(ctx.R5 + 26U, (ushort)ctx.R0);
            // MOV r0, #24
            ctx.R0 = 24U;
            // LDRSH r0, [r5, r0]
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            // ADD r0, r0, #1
            ctx.R0 = ctx.R0 + 1U;
            // STRH r0, [r5, #24]
            M.Write16(ctx.R5 + 24U, (ushort)ctx.R0);
            // B 0x020d3cbe
            S.Cycles += CT.JumpCycles(34421950U, true); goto L4;
            // Phase 2. Example: a counter of 2 becomes 1 and the step returns 1; on the next call
            // 1 becomes 0, r4 is cleared and the step returns 0.
            L3:
            S.Cycles += CT.FetchCycles(34421920U, 7, true);
            // MOV r0, #26
            ctx.R0 = 26U;
            // LDRSH r1, [r5, r0]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            // SUB r1, r1, #1
            ctx.R1 = ctx.R1 - 1U;
            // STRH r1, [r5, #26]
            M.Write16(ctx.R5 + 26U, (ushort)ctx.R1);
            // LDRSH r0, [r5, r0]
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            // CMP r0, #0
            {
                uint __a = ctx.R0, __b = 0U, __r = __a - __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            // BGT 0x020d3cbe
            if (!ctx.Z && ctx.N == ctx.V) S.Cycles += CT.JumpCycles(34421950U, true);
            else {
                // Reached only when the decremented counter is zero or negative, which is the one
                // path that returns 0.
                S.Cycles += CT.FetchCycles(34421920U, 1, true);
                // MOV r4, #0
                ctx.R4 = 0U;
            }
            // Shared epilogue; r4 is 1 on every path except the exhausted phase-2 countdown.
            L4:
            uint __nr14, __dest;
            // Repeats when the popped address is 0x020d3cbe itself, so control re-enters this
            // epilogue.
            do {
                S.Cycles += 1 + CT.FetchCycles(34421920U, 1, true) + CT.FetchCycles(34421952U, 1, true);
                // ADD r0, r4, #0
                {
                    // ADD #0 copies r4 into r0 and sets the flags from that value.
                    uint __a = ctx.R4, __b = 0U, __r = __a + __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0;
                    ctx.C = __r < __a;
                    ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                    ctx.R0 = __r;
                }
                // POP { r3, r4, r5, pc }
                uint __cur = ctx.R13;
                // Reads the four words in push order; the fourth becomes the new PC.
                uint __addr = __cur;
                ctx.R3 = M.Read32(__addr);
                ctx.R4 = M.Read32(__addr + 4);
                ctx.R5 = M.Read32(__addr + 8);
                __nr14 = M.Read32(__addr + 12);
                S.Cycles -= CT.SequentialSaving(__addr, 4, false);
                ctx.R13 = __cur + 16U;
                S.Cycles += CT.JumpCycles(__nr14, (__nr14 & 1) != 0);
                // A popped address equal to the entry return address is the ordinary return path.
                if ((__nr14 & 0xFFFFFFFEU) == target) goto L5;
                __dest = __nr14 & 0xFFFFFFFEU;
                // A popped address that equals an internal label continues at that label inside
                // this method.
                if (__dest == 34421860U) goto L0;
                if (__dest == 34421892U) goto L1;
                if (__dest == 34421920U) goto L2;
                if (__dest == 34421934U) goto L3;
            } while (__dest == 34421950U);
            // Any other address from 34421838 to 34421953, which is inside this function but not a
            // known label, raises JumpError.
            if ((__nr14 & 0xFFFFFFFEU) - 34421838U < 116U) throw JumpError("FUN_020D3C4C", 34421952U, __nr14);
            uint __lr = ctx.R14;
            // Addresses outside the function go through IndirectJump, then TailJump with the link
            // register saved just before it and the entry target.
            IndirectJump(ctx, __nr14);
            TailJump(ctx, __lr, target);
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped address.
            L5:
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((__nr14 & 1U) << 5), 255);
        }
    }
}
