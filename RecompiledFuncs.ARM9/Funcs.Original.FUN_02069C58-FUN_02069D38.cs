/*
 * Runs a series of short ARM9 routines against a RecompContext register file. Their time goes into
 * the shared Scheduler.Cycles counter, and they read and write guest memory through SysMem. Each
 * routine records its entry and block, charges fetch cycles and runs any due scheduler events. It
 * then does its register and memory work and leaves through a computed target. That target is
 * compared with the caller's R14 to choose between a plain C# return and an indirect dispatch.
 * FUN_02069C68 alone makes a direct call, to FUN_0205799C, with active-call and resume checks
 * around it. The last eight routines share one shape: lower R0 by a fixed amount, then tail-jump
 * to a fixed odd address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using SysMem = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Stores the fixed word 0x020FFDE8 at the address in R0 and returns through R14. R1 is
        /// left holding that word, and no flags change.
        /// </summary>
        public static void FUN_02069C58(RecompContext ctx) {
            Recomp.NoteEntry(0x02069C58);
            // This is the return address with bit 0 cleared. A jump whose cleared target equals
            // this value ends as an ordinary C# return instead of a dispatch.
            uint tailLR = ctx.R14 & 0xFFFFFFFE;
            // The fetch cost is charged before the event check, so a block that crosses the
            // NextEvent deadline has its events handled before any of its register or memory work.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069C40, 3, true);
            Recomp.NoteBlock(ctx, 0x02069C58);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069C58);
            // Charges a word read at 0x02069C60, the load that yields the constant placed in R1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069C60);
            ctx.R1 = 0x020FFDE8;
            // R0 is used as the destination address exactly as the caller left it.
            SysMem.Write32(ctx.R0, ctx.R1);
            uint jumpTmp4 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTmp4, (jumpTmp4 & 1) != 0);
            // The range test treats a cleared target from 0x02069C5A up to 0x02069C63, inside this
            // routine's own span, as a JumpError. Any other target that differs from the caller's
            // return address goes to IndirectJump, and then TailJump finishes using the saved R14.
            if ((jumpTmp4 & 0xFFFFFFFE) != tailLR) { if ((jumpTmp4 & 0xFFFFFFFE) - 0x02069C5A < 0xA) { throw Recomp.JumpError("FUN_02069C58", 0x02069C5C, jumpTmp4); } uint saveLR = ctx.R14; Recomp.IndirectJump(ctx, jumpTmp4); Recomp.TailJump(ctx, saveLR, tailLR); }
            // Sets CPSR bit 5 (mask 0x20, the Thumb state bit) from bit 0 of R14 and keeps every
            // other CPSR bit. An odd return address selects Thumb state and an even one ARM state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Only returns. No register, flag or memory changes, just the fetch and jump cycles.
        /// </summary>
        public static void FUN_02069C64(RecompContext ctx) {
            Recomp.NoteEntry(0x02069C64);
            uint tailLR = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069C60, 1, true);
            Recomp.NoteBlock(ctx, 0x02069C64);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069C64);
            uint jumpTmp2 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTmp2, (jumpTmp2 & 1) != 0);
            // With no range test here, any target other than the caller's return address goes
            // straight to IndirectJump.
            if ((jumpTmp2 & 0xFFFFFFFE) != tailLR) { uint saveLR = ctx.R14; Recomp.IndirectJump(ctx, jumpTmp2); Recomp.TailJump(ctx, saveLR, tailLR); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Saves R4 and R14 on the stack, keeps R0 in R4 and calls FUN_0205799C. It then hands the
        /// kept value back in R0 and restores R4, so whatever R0 the callee produced is replaced.
        /// </summary>
        public static void FUN_02069C68(RecompContext ctx) {
            Recomp.NoteEntry(0x02069C68);
            uint tailLR = ctx.R14 & 0xFFFFFFFE;
            // When a pending resume targets 0x02069C70, the call's return point, the push and the
            // call are skipped. The pop further down then relies on the frame pushed by the
            // interrupted run.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x02069C70))) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069C60, 4, true);
                Recomp.NoteBlock(ctx, 0x02069C68);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069C68);
                // Two-word push of R4 then R14, lowest address first. With R13 = 0x02300000 the
                // words land at 0x022FFFF8 and 0x022FFFFC, and R13 ends at 0x022FFFF8.
                uint addend = ctx.R13;
                uint ea = addend - 8;
                SysMem.Write32(ea, ctx.R4);
                SysMem.Write32(ea + 4, ctx.R14);
                // Adjusts the counter by the saving CPUTiming reports for two consecutive writes
                // starting at ea.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 2, true);
                ctx.R13 = addend - 8;
                // Adding zero copies R0 into R4 while setting flags. N and Z follow the value, and
                // C and V always come out false because the sum cannot wrap. For R0 = 0x80000000,
                // N is true and Z false.
                uint lhs = ctx.R0;
                uint rhs = 0;
                uint result = lhs + rhs;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R4 = result;
                // R14 becomes 0x02069C71: the return point 0x02069C70 with bit 0 set, so the
                // callee returns into Thumb state.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x02069C71;
                // Push and pop bracket the call with its return point and must stay paired,
                // including on the resume path.
                Recomp.PushActiveCall(0x02069C70);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at 0x02069C70, the routine exits
                // at once. R4, R0 and the stack frame are left as the callee ended them.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069C70))
                    return;
            }
            // The resumed and normal paths join here, so this charge applies on both.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069C60, 2, true);
            // R4 still holds the entry R0 only if FUN_0205799C left R4 unchanged. The zero add
            // copies it to R0 with fresh flags, C and V false.
            uint lhs2 = ctx.R4;
            uint rhs2 = 0;
            uint result2 = lhs2 + rhs2;
            ctx.N = (int)(result2) < 0;
            ctx.Z = result2 == 0;
            ctx.C = result2 < lhs2;
            ctx.V = (int)((lhs2 ^ result2) & (rhs2 ^ result2)) < 0;
            ctx.R0 = result2;
            // Pops R4 and the return target from the frame built at entry, putting R13 back up by
            // 8 to its entry value.
            uint addend2 = ctx.R13;
            uint ea2 = addend2;
            ctx.R4 = SysMem.Read32(ea2);
            uint ea3 = (ea2 + 4);
            uint jumpTmp8 = SysMem.Read32(ea3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea2, 2, false);
            ctx.R13 = addend2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTmp8, (jumpTmp8 & 1) != 0);
            // A cleared target from 0x02069C6A up to 0x02069C73 counts as a jump into this
            // routine's own body and raises a JumpError.
            if ((jumpTmp8 & 0xFFFFFFFE) != tailLR) { if ((jumpTmp8 & 0xFFFFFFFE) - 0x02069C6A < 0xA) { throw Recomp.JumpError("FUN_02069C68", 0x02069C6A + 8, jumpTmp8); } uint saveLR = ctx.R14; Recomp.IndirectJump(ctx, jumpTmp8); Recomp.TailJump(ctx, saveLR, tailLR); }
            // Here the Thumb bit comes from bit 0 of the popped target, not from R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jumpTmp8 & 1) << 5), 255);
        }

        /// <summary>
        /// Lowers R0 by 0x34 and tail-jumps to 0x02069A7C in Thumb state. R2 is restored and R14
        /// untouched, so the target sees the caller's return address.
        /// </summary>
        public static void FUN_02069C74(RecompContext ctx) {
            Recomp.NoteEntry(0x02069C74);
            uint tailLR = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02069C60, 6, true) + CPUTiming.FetchCycles(0x02069C80, 3, true);
            Recomp.NoteBlock(ctx, 0x02069C74);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069C74);
            // R2 is pushed so it can hold the constant briefly and be restored right after the
            // add.
            uint ea = (ctx.R13 - 4);
            SysMem.Write32(ea, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069C88);
            // Adding 0xFFFFFFCC wraps to R0 - 0x34. R0 = 0x02100040 gives 0x0210000C with C set.
            // R0 = 0x10 gives 0xFFFFFFDC with N set and C clear.
            ctx.R2 = 0xFFFFFFCC;
            uint lhs = ctx.R2;
            uint rhs = ctx.R0;
            uint result = lhs + rhs;
            ctx.N = (int)(result) < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // Restores the pushed R2 and copies it to R12, freeing R2 for the jump target.
            uint addend = ctx.R13;
            uint ea2 = addend;
            ctx.R2 = SysMem.Read32(ea2);
            ctx.R13 = addend + 4;
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069C8C);
            // The target is pushed and then popped into returnLR, not moved. R2 comes back from
            // R12 and R13 returns to its entry value.
            ctx.R2 = 0x02069A7D;
            uint ea3 = (ctx.R13 - 4);
            SysMem.Write32(ea3, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            ctx.R2 = ctx.R12;
            uint addend2 = ctx.R13;
            uint ea4 = addend2;
            uint returnLR = SysMem.Read32(ea4);
            ctx.R13 = addend2 + 4;
            // Bit 0 of the target is set, so JumpCycles is charged for entering Thumb state.
            Scheduler.Cycles += CPUTiming.JumpCycles(returnLR, (returnLR & 1) != 0);
            // The fixed target 0x02069A7C lies below 0x02069C76, so the unsigned difference wraps
            // past 0x1A and the range test never fires for it. It normally differs from the
            // caller's return address, so IndirectJump runs.
            if ((returnLR & 0xFFFFFFFE) != tailLR) { if ((returnLR & 0xFFFFFFFE) - 0x02069C76 < 0x1A) { throw Recomp.JumpError("FUN_02069C74", 0x02069C84, returnLR); } uint saveLR = ctx.R14; Recomp.IndirectJump(ctx, returnLR); Recomp.TailJump(ctx, saveLR, tailLR); }
            // R14 is unchanged here, so the T bit follows the caller's return address rather than
            // the jump target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Same shape as FUN_02069C74: R0 is lowered by 0x34, but the tail jump goes to 0x020698F8
        /// in Thumb state.
        /// </summary>
        public static void FUN_02069C90(RecompContext ctx) {
            Recomp.NoteEntry(0x02069C90);
            uint tailLR = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02069C80, 8, true) + CPUTiming.FetchCycles(0x02069CA0, 1, true);
            Recomp.NoteBlock(ctx, 0x02069C90);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069C90);
            uint ea = (ctx.R13 - 4);
            SysMem.Write32(ea, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069CA4);
            // For R0 = 0x34 the sum is exactly zero: Z and C set, N and V clear.
            ctx.R2 = 0xFFFFFFCC;
            uint lhs = ctx.R2;
            uint rhs = ctx.R0;
            uint result = lhs + rhs;
            ctx.N = (int)(result) < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            uint addend = ctx.R13;
            uint ea2 = addend;
            ctx.R2 = SysMem.Read32(ea2);
            ctx.R13 = addend + 4;
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069CA8);
            // Odd value, so the popped target enters Thumb state at 0x020698F8.
            ctx.R2 = 0x020698F9;
            uint ea3 = (ctx.R13 - 4);
            SysMem.Write32(ea3, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            ctx.R2 = ctx.R12;
            uint addend2 = ctx.R13;
            uint ea4 = addend2;
            uint returnLR = SysMem.Read32(ea4);
            ctx.R13 = addend2 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnLR, (returnLR & 1) != 0);
            // A JumpError is raised only for cleared targets from 0x02069C92 up to 0x02069CAB.
            if ((returnLR & 0xFFFFFFFE) != tailLR) { if ((returnLR & 0xFFFFFFFE) - 0x02069C92 < 0x1A) { throw Recomp.JumpError("FUN_02069C90", 0x02069CA0, returnLR); } uint saveLR = ctx.R14; Recomp.IndirectJump(ctx, returnLR); Recomp.TailJump(ctx, saveLR, tailLR); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Lowers R0 by 0x1C, since 0xFFFFFFE4 wraps to minus 0x1C, and tail-jumps to 0x02069A7C,
        /// the target FUN_02069C74 reaches with a 0x34 offset.
        /// </summary>
        public static void FUN_02069CAC(RecompContext ctx) {
            Recomp.NoteEntry(0x02069CAC);
            uint tailLR = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02069CA0, 9, true);
            Recomp.NoteBlock(ctx, 0x02069CAC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069CAC);
            uint ea = (ctx.R13 - 4);
            SysMem.Write32(ea, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069CC0);
            // R0 = 0x02100020 gives 0x02100004 with C set and V clear.
            ctx.R2 = 0xFFFFFFE4;
            uint lhs = ctx.R2;
            uint rhs = ctx.R0;
            uint result = lhs + rhs;
            ctx.N = (int)(result) < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            uint addend = ctx.R13;
            uint ea2 = addend;
            ctx.R2 = SysMem.Read32(ea2);
            ctx.R13 = addend + 4;
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069CC4);
            ctx.R2 = 0x02069A7D;
            uint ea3 = (ctx.R13 - 4);
            SysMem.Write32(ea3, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            ctx.R2 = ctx.R12;
            uint addend2 = ctx.R13;
            uint ea4 = addend2;
            uint returnLR = SysMem.Read32(ea4);
            ctx.R13 = addend2 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnLR, (returnLR & 1) != 0);
            // A JumpError is raised only for cleared targets from 0x02069CAE up to 0x02069CC7.
            if ((returnLR & 0xFFFFFFFE) != tailLR) { if ((returnLR & 0xFFFFFFFE) - 0x02069CAE < 0x1A) { throw Recomp.JumpError("FUN_02069CAC", 0x02069CBC, returnLR); } uint saveLR = ctx.R14; Recomp.IndirectJump(ctx, returnLR); Recomp.TailJump(ctx, saveLR, tailLR); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Lowers R0 by 0x1C, then tail-jumps to 0x0206990C in Thumb state.
        /// </summary>
        public static void FUN_02069CC8(RecompContext ctx) {
            Recomp.NoteEntry(0x02069CC8);
            uint tailLR = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02069CC0, 9, true);
            Recomp.NoteBlock(ctx, 0x02069CC8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069CC8);
            uint ea = (ctx.R13 - 4);
            SysMem.Write32(ea, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069CDC);
            // R0 = 0 gives 0xFFFFFFE4: N set and C clear, since no unsigned wrap occurs.
            ctx.R2 = 0xFFFFFFE4;
            uint lhs = ctx.R2;
            uint rhs = ctx.R0;
            uint result = lhs + rhs;
            ctx.N = (int)(result) < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            uint addend = ctx.R13;
            uint ea2 = addend;
            ctx.R2 = SysMem.Read32(ea2);
            ctx.R13 = addend + 4;
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069CE0);
            ctx.R2 = 0x0206990D;
            uint ea3 = (ctx.R13 - 4);
            SysMem.Write32(ea3, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            ctx.R2 = ctx.R12;
            uint addend2 = ctx.R13;
            uint ea4 = addend2;
            uint returnLR = SysMem.Read32(ea4);
            ctx.R13 = addend2 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnLR, (returnLR & 1) != 0);
            // A JumpError is raised only for cleared targets from 0x02069CCA up to 0x02069CE3.
            if ((returnLR & 0xFFFFFFFE) != tailLR) { if ((returnLR & 0xFFFFFFFE) - 0x02069CCA < 0x1A) { throw Recomp.JumpError("FUN_02069CC8", 0x02069CD8, returnLR); } uint saveLR = ctx.R14; Recomp.IndirectJump(ctx, returnLR); Recomp.TailJump(ctx, saveLR, tailLR); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Lowers R0 by 0x1C and tail-jumps to 0x020698F8, the target FUN_02069C90 reaches with a
        /// 0x34 offset.
        /// </summary>
        public static void FUN_02069CE4(RecompContext ctx) {
            Recomp.NoteEntry(0x02069CE4);
            uint tailLR = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02069CE0, 9, true);
            Recomp.NoteBlock(ctx, 0x02069CE4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069CE4);
            uint ea = (ctx.R13 - 4);
            SysMem.Write32(ea, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069CF8);
            ctx.R2 = 0xFFFFFFE4;
            uint lhs = ctx.R2;
            uint rhs = ctx.R0;
            uint result = lhs + rhs;
            ctx.N = (int)(result) < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            // V is set only when the signed result crosses the bottom of the range. R0 =
            // 0x80000000 gives 0x7FFFFFE4 with both V and C set.
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            uint addend = ctx.R13;
            uint ea2 = addend;
            ctx.R2 = SysMem.Read32(ea2);
            ctx.R13 = addend + 4;
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069CFC);
            ctx.R2 = 0x020698F9;
            uint ea3 = (ctx.R13 - 4);
            SysMem.Write32(ea3, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            ctx.R2 = ctx.R12;
            uint addend2 = ctx.R13;
            uint ea4 = addend2;
            uint returnLR = SysMem.Read32(ea4);
            ctx.R13 = addend2 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnLR, (returnLR & 1) != 0);
            // A JumpError is raised only for cleared targets from 0x02069CE6 up to 0x02069CFF.
            if ((returnLR & 0xFFFFFFFE) != tailLR) { if ((returnLR & 0xFFFFFFFE) - 0x02069CE6 < 0x1A) { throw Recomp.JumpError("FUN_02069CE4", 0x02069CF4, returnLR); } uint saveLR = ctx.R14; Recomp.IndirectJump(ctx, returnLR); Recomp.TailJump(ctx, saveLR, tailLR); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Lowers R0 by 0x1C, then tail-jumps to 0x02069830 in Thumb state.
        /// </summary>
        public static void FUN_02069D00(RecompContext ctx) {
            Recomp.NoteEntry(0x02069D00);
            uint tailLR = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02069D00, 9, true);
            Recomp.NoteBlock(ctx, 0x02069D00);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069D00);
            uint ea = (ctx.R13 - 4);
            SysMem.Write32(ea, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069D14);
            ctx.R2 = 0xFFFFFFE4;
            uint lhs = ctx.R2;
            uint rhs = ctx.R0;
            uint result = lhs + rhs;
            ctx.N = (int)(result) < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            uint addend = ctx.R13;
            uint ea2 = addend;
            ctx.R2 = SysMem.Read32(ea2);
            ctx.R13 = addend + 4;
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069D18);
            ctx.R2 = 0x02069831;
            uint ea3 = (ctx.R13 - 4);
            SysMem.Write32(ea3, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            ctx.R2 = ctx.R12;
            uint addend2 = ctx.R13;
            uint ea4 = addend2;
            uint returnLR = SysMem.Read32(ea4);
            ctx.R13 = addend2 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnLR, (returnLR & 1) != 0);
            // A JumpError is raised only for cleared targets from 0x02069D02 up to 0x02069D1B.
            if ((returnLR & 0xFFFFFFFE) != tailLR) { if ((returnLR & 0xFFFFFFFE) - 0x02069D02 < 0x1A) { throw Recomp.JumpError("FUN_02069D00", 0x02069D10, returnLR); } uint saveLR = ctx.R14; Recomp.IndirectJump(ctx, returnLR); Recomp.TailJump(ctx, saveLR, tailLR); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Lowers R0 by 0x1C, then tail-jumps to 0x020697B0 in Thumb state. Its fetch charge is
        /// split between the blocks at 0x02069D00 and 0x02069D20.
        /// </summary>
        public static void FUN_02069D1C(RecompContext ctx) {
            Recomp.NoteEntry(0x02069D1C);
            uint tailLR = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02069D00, 2, true) + CPUTiming.FetchCycles(0x02069D20, 7, true);
            Recomp.NoteBlock(ctx, 0x02069D1C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069D1C);
            uint ea = (ctx.R13 - 4);
            SysMem.Write32(ea, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069D30);
            ctx.R2 = 0xFFFFFFE4;
            uint lhs = ctx.R2;
            uint rhs = ctx.R0;
            uint result = lhs + rhs;
            ctx.N = (int)(result) < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            uint addend = ctx.R13;
            uint ea2 = addend;
            ctx.R2 = SysMem.Read32(ea2);
            ctx.R13 = addend + 4;
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069D34);
            ctx.R2 = 0x020697B1;
            uint ea3 = (ctx.R13 - 4);
            SysMem.Write32(ea3, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            ctx.R2 = ctx.R12;
            uint addend2 = ctx.R13;
            uint ea4 = addend2;
            uint returnLR = SysMem.Read32(ea4);
            ctx.R13 = addend2 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnLR, (returnLR & 1) != 0);
            // A JumpError is raised only for cleared targets from 0x02069D1E up to 0x02069D37.
            if ((returnLR & 0xFFFFFFFE) != tailLR) { if ((returnLR & 0xFFFFFFFE) - 0x02069D1E < 0x1A) { throw Recomp.JumpError("FUN_02069D1C", 0x02069D2C, returnLR); } uint saveLR = ctx.R14; Recomp.IndirectJump(ctx, returnLR); Recomp.TailJump(ctx, saveLR, tailLR); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Lowers R0 by 0x1C, then tail-jumps to 0x0206979C in Thumb state. Its fetch charge is
        /// split between the blocks at 0x02069D20 and 0x02069D40.
        /// </summary>
        public static void FUN_02069D38(RecompContext ctx) {
            Recomp.NoteEntry(0x02069D38);
            uint tailLR = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02069D20, 4, true) + CPUTiming.FetchCycles(0x02069D40, 5, true);
            Recomp.NoteBlock(ctx, 0x02069D38);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069D38);
            uint ea = (ctx.R13 - 4);
            SysMem.Write32(ea, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069D4C);
            ctx.R2 = 0xFFFFFFE4;
            uint lhs = ctx.R2;
            uint rhs = ctx.R0;
            uint result = lhs + rhs;
            ctx.N = (int)(result) < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            uint addend = ctx.R13;
            uint ea2 = addend;
            ctx.R2 = SysMem.Read32(ea2);
            ctx.R13 = addend + 4;
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069D50);
            ctx.R2 = 0x0206979D;
            uint ea3 = (ctx.R13 - 4);
            SysMem.Write32(ea3, ctx.R2);
            ctx.R13 = ctx.R13 - 4;
            ctx.R2 = ctx.R12;
            uint addend2 = ctx.R13;
            uint ea4 = addend2;
            uint returnLR = SysMem.Read32(ea4);
            ctx.R13 = addend2 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnLR, (returnLR & 1) != 0);
            // A JumpError is raised only for cleared targets from 0x02069D3A up to 0x02069D53. The
            // fixed target lies below that range and wraps past it.
            if ((returnLR & 0xFFFFFFFE) != tailLR) { if ((returnLR & 0xFFFFFFFE) - 0x02069D3A < 0x1A) { throw Recomp.JumpError("FUN_02069D38", 0x02069D48, returnLR); } uint saveLR = ctx.R14; Recomp.IndirectJump(ctx, returnLR); Recomp.TailJump(ctx, saveLR, tailLR); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
