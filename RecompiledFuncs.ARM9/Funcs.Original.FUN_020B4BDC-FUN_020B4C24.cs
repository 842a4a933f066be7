/*
 * Three Thumb routines of the ARM9 program, each run on a RecompContext and each adding its cycle
 * costs to Scheduler.Cycles as it goes. FUN_020B4BDC and FUN_020B4C00 store the low halfword of
 * the incoming R0 at 0x0210B3CE. Each then calls FUN_01FF979C with R0 = 0, R1 = a buffer address
 * and R2 = 0x408, and returns that buffer address in R0. Their two buffers sit next to each other,
 * since 0x021A84F0 + 0x408 = 0x021A88F8. FUN_020B4C24 calls FUN_020B56A8 and then FUN_020CF324.
 * Each routine pushes two registers at entry, pops them before returning, and can re-enter just
 * after a call when a pending resume names that call's return address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Returns 0x021A88F8 in R0, with N and Z set from it, and restores R4. R1 and R2 are left
        /// as the call leaves them. entryThumb holds the caller's LR with bit 0 cleared, so the
        /// return below can tell a normal return from a changed return address.
        /// </summary>
        public static void FUN_020B4BDC(RecompContext ctx) {
            Recomp.NoteEntry(0x020B4BDC);
            var entryThumb = ctx.R14 & ~1u;
            // When a resume is pending at 0x020B4BEE, the call's return point, everything up to
            // and including the call is skipped and execution goes straight to the epilogue.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B4BEE))) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4BC0, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4BE0, 7, true);
            Recomp.NoteBlock(ctx, 0x020B4BDC);
            // Once the accumulated cycles reach the next scheduled event, the pending events are
            // handled before this block's work runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B4BDC); }
            // Pushes R4 at R13 - 8 and LR at R13 - 4, then lowers R13 by 8. The pop below reads
            // both back at the same offsets.
            var tPush_98267 = ctx.R13;
            var aPush_98267 = tPush_98267 - 8u;
            Memory.Write32(aPush_98267, ctx.R4);
            Memory.Write32(aPush_98267 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(aPush_98267, 2, true);
            ctx.R13 = tPush_98267 - 8u;
            // Each constant load is charged as a word read at the address the value comes from.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4BF4u);
            ctx.R1 = 0x0210B3CCu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4BF8u);
            ctx.R4 = 0x021A88F8u;
            // Stores only the low 16 bits of the incoming R0, at 0x0210B3CE. This has to happen
            // before R0 is set to 0 for the call.
            Memory.Write16(ctx.R1 + 2u, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4BFCu);
            ctx.R2 = 0x00000408u;
            ctx.R0 = 0x00000000u;
            // R1 = R4 + 0 with flags. Adding zero always leaves C and V clear, and N and Z follow
            // the value, so 0x021A88F8 gives N = 0 and Z = 0.
            var tAdds_1442399 = ctx.R4;
            var tAdds_65533 = 0x00000000u;
            var tAdds_100141 = tAdds_1442399 + tAdds_65533;
            ctx.N = (int)tAdds_100141 < 0; ctx.Z = tAdds_100141 == 0; ctx.C = tAdds_100141 < tAdds_1442399; ctx.V = (int)((tAdds_1442399 ^ tAdds_100141) & (tAdds_65533 ^ tAdds_100141)) < 0;
            ctx.R1 = tAdds_100141;
            Scheduler.Cycles += 2;
            // Bit 0 of 0x020B4BEF marks a Thumb return to 0x020B4BEE. The active-call entry
            // brackets the call so an unwind can find this return point.
            ctx.R14 = 0x020B4BEFu;
            Recomp.PushActiveCall(0x020B4BEEu);
            FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and the unwind cannot resume here, return at once without
            // running the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B4BEEu)) { return; }
            }
            // Sets R0 from R4 again and ignores whatever the callee left in R0, so the result is
            // always the buffer address.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B4BE0u, 2, true);
            var tAdds_37130 = ctx.R4;
            var tAdds_33292 = 0x00000000u;
            var tAdds_51152 = tAdds_37130 + tAdds_33292;
            ctx.N = (int)tAdds_51152 < 0; ctx.Z = tAdds_51152 == 0; ctx.C = tAdds_51152 < tAdds_37130; ctx.V = (int)((tAdds_37130 ^ tAdds_51152) & (tAdds_33292 ^ tAdds_51152)) < 0;
            ctx.R0 = tAdds_51152;
            var tAdds_73960 = ctx.R13;
            var aPop_95104 = tAdds_73960;
            ctx.R4 = Memory.Read32(aPop_95104);
            var cPop_29915 = Memory.Read32(aPop_95104 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(aPop_95104, 2, false);
            ctx.R13 = tAdds_73960 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(cPop_29915, (cPop_29915 & 1u) != 0);
            // A return to the caller's own LR is the plain case and falls through to the CPSR
            // update.
            if ((cPop_29915 & ~1u) != entryThumb) {
                // One unsigned subtraction checks both bounds, because a target below 0x020B4BDE
                // wraps to a large value. For example, 0x020B4BF0 gives 0x12, which is under the
                // 0x22 limit, so it throws. The entry address 0x020B4BDC wraps and does not throw.
                if ((cPop_29915 & ~1u) - 0x020B4BDEu < (0x020B4C00u - 0x020B4BDEu)) { throw Recomp.JumpError("FUN_020B4BDC", 0x020B4BF0u, cPop_29915); }
                var oldRa = ctx.R14;
                // Any other target runs as an indirect jump, after which TailJump is given the LR
                // held before the jump and the caller's LR.
                Recomp.IndirectJump(ctx, cPop_29915);
                Recomp.TailJump(ctx, oldRa, entryThumb);
            }
            // Copies bit 0 of the return address into CPSR bit 5 (value 32), so the Thumb state
            // matches the return address.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | (((cPop_29915 & 1u) << 5) & 32u), 0xFF);
        }
        /// <summary>
        /// Same steps as FUN_020B4BDC, but the call gets the buffer 0x021A84F0 and that address is
        /// returned in R0. Both routines store the incoming halfword at the same place, 0x0210B3CE.
        /// </summary>
        public static void FUN_020B4C00(RecompContext ctx) {
            Recomp.NoteEntry(0x020B4C00);
            var entryThumb = ctx.R14 & ~1u;
            // A pending resume at 0x020B4C12, the call's return point, skips straight to the
            // epilogue.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B4C12))) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4C00, 9, true);
            Recomp.NoteBlock(ctx, 0x020B4C00);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B4C00); }
            var tPush_1423 = ctx.R13;
            var aPush_1423 = tPush_1423 - 8u;
            Memory.Write32(aPush_1423, ctx.R4);
            Memory.Write32(aPush_1423 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(aPush_1423, 2, true);
            ctx.R13 = tPush_1423 - 8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4C18u);
            ctx.R1 = 0x0210B3CCu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4C1Cu);
            ctx.R4 = 0x021A84F0u;
            Memory.Write16(ctx.R1 + 2u, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4C20u);
            ctx.R2 = 0x00000408u;
            ctx.R0 = 0x00000000u;
            var tAdds_75351 = ctx.R4;
            var tAdds_43115 = 0x00000000u;
            var tAdds_90560 = tAdds_75351 + tAdds_43115;
            ctx.N = (int)tAdds_90560 < 0; ctx.Z = tAdds_90560 == 0; ctx.C = tAdds_90560 < tAdds_75351; ctx.V = (int)((tAdds_75351 ^ tAdds_90560) & (tAdds_43115 ^ tAdds_90560)) < 0;
            ctx.R1 = tAdds_90560;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020B4C13u;
            Recomp.PushActiveCall(0x020B4C12u);
            FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B4C12u)) { return; }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B4C00u, 2, true);
            var tAdds_91418 = ctx.R4;
            var tAdds_78375 = 0x00000000u;
            var tAdds_80765 = tAdds_91418 + tAdds_78375;
            ctx.N = (int)tAdds_80765 < 0; ctx.Z = tAdds_80765 == 0; ctx.C = tAdds_80765 < tAdds_91418; ctx.V = (int)((tAdds_91418 ^ tAdds_80765) & (tAdds_78375 ^ tAdds_80765)) < 0;
            ctx.R0 = tAdds_80765;
            var tAdds_52874 = ctx.R13;
            var aPop_52374 = tAdds_52874;
            ctx.R4 = Memory.Read32(aPop_52374);
            var cPop_53088 = Memory.Read32(aPop_52374 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(aPop_52374, 2, false);
            ctx.R13 = tAdds_52874 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(cPop_53088, (cPop_53088 & 1u) != 0);
            if ((cPop_53088 & ~1u) != entryThumb) {
                // Return targets from 0x020B4C02 up to, but not including, 0x020B4C24 count as
                // jumps into this routine and throw. For example, 0x020B4C20 gives 0x1E, which is
                // under the 0x22 limit.
                if ((cPop_53088 & ~1u) - 0x020B4C02u < (0x020B4C24u - 0x020B4C02u)) { throw Recomp.JumpError("FUN_020B4C00", 0x020B4C14u, cPop_53088); }
                var oldRa = ctx.R14;
                Recomp.IndirectJump(ctx, cPop_53088);
                Recomp.TailJump(ctx, oldRa, entryThumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | (((cPop_53088 & 1u) << 5) & 32u), 0xFF);
        }
        /// <summary>
        /// Saves R3 and LR around two calls. R0–R2 reach FUN_020B56A8 as received, and FUN_020CF324
        /// sees whatever the first call left in them. The caller gets back whatever the second call
        /// leaves in R0.
        /// </summary>
        public static void FUN_020B4C24(RecompContext ctx) {
            Recomp.NoteEntry(0x020B4C24);
            var entryThumb = ctx.R14 & ~1u;
            // There is one resume point per call. A pending resume at 0x020B4C2A jumps to rh_32762
            // and runs the second call. One at 0x020B4C2E jumps to rh_72803 and runs only the
            // epilogue.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B4C2A)) { goto rh_32762; }
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B4C2E)) { goto rh_72803; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4C20, 3, true);
            Recomp.NoteBlock(ctx, 0x020B4C24);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B4C24); }
            var tPush_13693 = ctx.R13;
            var aPush_13693 = tPush_13693 - 8u;
            // R3 is pushed with LR only to keep the stack pair. The final pop restores R3 from R13
            // and takes the return address from R13 + 4.
            Memory.Write32(aPush_13693, ctx.R3);
            Memory.Write32(aPush_13693 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(aPush_13693, 2, true);
            ctx.R13 = tPush_13693 - 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B56A8u, true);
            ctx.R14 = 0x020B4C2Bu;
            Recomp.PushActiveCall(0x020B4C2Au);
            FUN_020B56A8(ctx);
            Recomp.PopActiveCall();
            // Stop here if the first call is unwinding past this routine; otherwise the second
            // call follows.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B4C2Au)) { return; }
            rh_32762:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4C20, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF324u, true);
            ctx.R14 = 0x020B4C2Fu;
            Recomp.PushActiveCall(0x020B4C2Eu);
            FUN_020CF324(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B4C2Eu)) { return; }
            rh_72803:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B4C20u, 1, true);
            var tPop_24494 = ctx.R13;
            var aPop_24494 = tPop_24494;
            ctx.R3 = Memory.Read32(aPop_24494);
            var cPop_66251 = Memory.Read32(aPop_24494 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(aPop_24494, 2, false);
            ctx.R13 = tPop_24494 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(cPop_66251, (cPop_66251 & 1u) != 0);
            if ((cPop_66251 & ~1u) != entryThumb) {
                // Only targets from 0x020B4C26 to 0x020B4C2F count as a bad jump into this
                // routine. A target of 0x020B4C24 wraps and goes to the indirect-jump path
                // instead.
                if ((cPop_66251 & ~1u) - 0x020B4C26u < (0x020B4C30u - 0x020B4C26u)) { throw Recomp.JumpError("FUN_020B4C24", 0x020B4C2Eu, cPop_66251); }
                var oldRa = ctx.R14;
                Recomp.IndirectJump(ctx, cPop_66251);
                Recomp.TailJump(ctx, oldRa, entryThumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | (((cPop_66251 & 1u) << 5) & 32u), 0xFF);
        }
    }
}
