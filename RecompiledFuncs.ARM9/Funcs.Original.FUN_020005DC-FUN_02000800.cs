/*
 * Five short wrappers each run a software interrupt with a fixed number and then return through
 * R14. A longer routine at 0x02000800 waits on a halfword, sets R13 after three CPSR writes, calls
 * helpers, zeroes a word range, issues CP15 writes per 32-byte line and then jumps on. Every block
 * charges emulated cycles to NTRModern.ARM9.Scheduler.Cycles and calls HandleEvents once Cycles
 * reaches NextEvent, so scheduled events run in step with the emulated code. Calls to other
 * recompiled functions are bracketed by PushActiveCall and PopActiveCall, then followed by an
 * unwinding check; TakePendingResume lets the long routine be re-entered at the label after a call
 * or loop head. Returns compare the target with the caller's return address captured at entry and
 * fall back to IndirectJump and TailJump otherwise.
 */
namespace RecompiledFuncs.ARM9;

/// <summary>
/// Recompiled functions from the original binary.
/// </summary>
public static partial class Funcs
{
    /// <summary>
    /// Functions from the original binary.
    /// </summary>
    public static partial class Original
    {
        /// <summary>
        /// A function at address 0x020005dc.
        /// </summary>
        public static void FUN_020005DC(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020005DC);
            // ia is the caller's return address with bit 0 cleared; the closing return check
            // compares against it, so a plain return to the caller needs no dispatch.
            uint ia = ctx.R14 & 0xFFFFFFFE;
            // The first FetchCycles argument is the entry address rounded down to 32 bytes:
            // 0x020005DC & ~0x1F = 0x020005C0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020005C0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020005DC);
            // Pending scheduler events run before the block body once Cycles has reached
            // NextEvent; the same check follows every NoteBlock in this file.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020005DC);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0xFFFF0008);
            // The jump to 0xFFFF0008 is charged first, then SWI runs the handler for number 0xC.
            LibRecomp.ARM9.Recomp.SWI(ctx, 0xC);
            // Control comes back at entry + 2, charged as a jump with the second argument true and
            // noted as a new block.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020005DE, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020005DE);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020005DE);
            {
                // R14 is read again after the SWI instead of reusing ia, so a return address
                // changed by the handler is followed.
                uint lr = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr, (lr & 0x1u) != 0);
                // A target equal to ia is a normal return to the caller, leaving only the CPSR
                // update.
                if ((lr & 0xFFFFFFFEu) != ia)
                {
                    // Unsigned subtraction catches a target inside this two-byte function: lr
                    // 0x020005DE or 0x020005DF gives 0 after clearing bit 0 and throws, while
                    // anything below 0x020005DE wraps to a huge value and passes.
                    if ((lr & 0xFFFFFFFEu) - 0x020005DE < 0x2) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020005DC", 0x020005DE, lr);
                    // The current R14 is kept before IndirectJump so TailJump can compare it with
                    // ia once the jumped-to code returns.
                    uint _ibt792 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, lr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _ibt792, ia);
                }
            }
            // CPSR bit 5 is taken from bit 0 of R14: an odd return address sets it and an even one
            // clears it, with every other bit kept from CPSR.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1U) << 5), 0xFF);
        }

        /// <summary>
        /// A function at address 0x02000662.
        /// </summary>
        public static void FUN_02000662(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02000662);
            uint ia = ctx.R14 & 0xFFFFFFFE;
            // 0x02000662 rounded down to 32 bytes gives 0x02000660.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000660, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02000662);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02000662);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0xFFFF0008);
            // Same shape as FUN_020005DC, with SWI number 0x11 and the return block at 0x02000664.
            LibRecomp.ARM9.Recomp.SWI(ctx, 0x11);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02000664, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02000664);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02000664);
            {
                uint lr = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr, (lr & 0x1u) != 0);
                if ((lr & 0xFFFFFFFEu) != ia)
                {
                    // Only lr 0x02000664 or 0x02000665 throws here; other addresses go on to
                    // IndirectJump.
                    if ((lr & 0xFFFFFFFEu) - 0x02000664 < 0x2) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02000662", 0x02000664, lr);
                    uint _ibt793 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, lr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _ibt793, ia);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1U) << 5), 0xFF);
        }

        /// <summary>
        /// A function at address 0x020006c2.
        /// </summary>
        public static void FUN_020006C2(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020006C2);
            uint ia = ctx.R14 & 0xFFFFFFFE;
            // 0x020006C2 & ~0x1F = 0x020006C0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020006C0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020006C2);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020006C2);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0xFFFF0008);
            // SWI number 0xD; the return block is at 0x020006C4.
            LibRecomp.ARM9.Recomp.SWI(ctx, 0xD);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020006C4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020006C4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020006C4);
            {
                uint lr = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr, (lr & 0x1u) != 0);
                if ((lr & 0xFFFFFFFEu) != ia)
                {
                    if ((lr & 0xFFFFFFFEu) - 0x020006C4 < 0x2) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020006C2", 0x020006C4, lr);
                    uint _ibt794 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, lr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _ibt794, ia);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1U) << 5), 0xFF);
        }

        /// <summary>
        /// A function at address 0x02000732.
        /// </summary>
        public static void FUN_02000732(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02000732);
            uint ia = ctx.R14 & 0xFFFFFFFE;
            // 0x02000732 & ~0x1F = 0x02000720, so the fetch group starts 0x12 bytes before the
            // entry.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000720, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02000732);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02000732);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0xFFFF0008);
            // SWI number 0xB; the return block is at 0x02000734.
            LibRecomp.ARM9.Recomp.SWI(ctx, 0xB);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02000734, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02000734);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02000734);
            {
                uint lr = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr, (lr & 0x1u) != 0);
                if ((lr & 0xFFFFFFFEu) != ia)
                {
                    if ((lr & 0xFFFFFFFEu) - 0x02000734 < 0x2) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02000732", 0x02000734, lr);
                    uint _ibt795 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, lr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _ibt795, ia);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1U) << 5), 0xFF);
        }

        /// <summary>
        /// A function at address 0x0200078c.
        /// </summary>
        public static void FUN_0200078C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0200078C);
            uint ia = ctx.R14 & 0xFFFFFFFE;
            // 0x0200078C & ~0x1F = 0x02000780.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000780, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200078C);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200078C);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0xFFFF0008);
            // SWI number 0x6; the return block is at 0x0200078E.
            LibRecomp.ARM9.Recomp.SWI(ctx, 0x6);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200078E, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200078E);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200078E);
            {
                uint lr = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr, (lr & 0x1u) != 0);
                if ((lr & 0xFFFFFFFEu) != ia)
                {
                    if ((lr & 0xFFFFFFFEu) - 0x0200078E < 0x2) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200078C", 0x0200078E, lr);
                    uint _ibt796 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, lr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _ibt796, ia);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1U) << 5), 0xFF);
        }

        /// <summary>
        /// A function at address 0x02000800.
        /// </summary>
        public static void FUN_02000800(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02000800);
            // ia is taken before any resume jump, so the final return check compares against the
            // caller's address on every path.
            uint ia = ctx.R14 & 0xFFFFFFFE;
            // On re-entry the first resume address that matches picks the label to jump to; if
            // none matches, execution starts from the top.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02000808)) goto id_L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02000818)) goto id_L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02000878)) goto id_L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02000888)) goto id_L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02000898)) goto id_L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020008a4)) goto id_L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020008a8)) goto id_L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020008bc)) goto id_L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020008cc)) goto id_L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02000904)) goto id_L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02000908)) goto id_L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200090c)) goto id_L11;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000800, 2, false);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02000800);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02000800);
            // R12 stays 0x04000000 through the wait loop; the store writes that value to
            // 0x04000208.
            ctx.R12 = 67108864u;
            NTRModern.ARM9.Memory.Write32(ctx.R12 + 520u, ctx.R12);
            id_L0:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000800, 3, false);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02000808);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02000808);
            // Reads the halfword at R12 + 6 = 0x04000006 and loops back to id_L0 while it is
            // nonzero; the HandleEvents check at the label lets scheduled events run between
            // reads.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword((ctx.R12 + 6u));
            {
                // Compare with zero; only Z is used by the branch below.
                uint x = ctx.R0;
                uint y = 0u;
                uint r = x - y;
                ctx.N = (r & 0x80000000U) != 0;
                ctx.Z = (r == 0);
                ctx.C = (x >= y);
                ctx.V = (((x ^ y) & (x ^ r)) & 0x80000000U) != 0;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02000808);
                goto id_L0;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000800, 1, false);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02000a78);
            // R14 is set to the address after the call, as the callee's return check expects;
            // afterwards, an unwinding state that cannot resume at 0x02000818 leaves this function
            // at once.
            ctx.R14 = 0x02000818;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02000818);
            Funcs.FUN_02000A78(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02000818)) return;
            id_L1:;
            // Fetch cycles for the straight run up to the next call are charged in one sum before
            // the first block note.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000800, 2, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000820, 8, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000840, 8, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000860, 6, false);
            // CPSR receives 19 under mask 0x1, then R13 is set.
            ctx.R0 = 19u;
            ctx.WriteCPSR(ctx.R0, 0x1);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02000820);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02000820);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02000918);
            // R13 = 0x027E0000 + 0x3FC0 = 0x027E3FC0.
            ctx.R0 = 41811968u;
            ctx.R0 = ctx.R0 + 0x3fc0u;
            ctx.R13 = ctx.R0;
            // After CPSR receives 18: R0 = 0x027E3FC0 - 0x40 = 0x027E3F80 and R13 = 0x027E3F7C.
            ctx.R0 = 18u;
            ctx.WriteCPSR(ctx.R0, 0x1);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02000834);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02000834);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02000918);
            ctx.R0 = 41811968u;
            ctx.R0 = ctx.R0 + 0x3fc0u;
            ctx.R0 = ctx.R0 - 0x40u;
            ctx.R13 = ctx.R0 - 0x4u;
            // Another 4 is subtracted only when bit 2 of R13 is clear; 0x7C has bit 2 set, so R13
            // stays 0x027E3F7C.
            uint _ix = ctx.R13 & 0x4u;
            ctx.Z = _ix == 0;
            if (ctx.Z)
            {
                ctx.R13 = ctx.R13 - 0x4u;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200091c);
            // R1 = 0x027E3F80 - 1024 = 0x027E3B80, kept for R13 after CPSR receives 31 under mask
            // 0xF.
            ctx.R1 = 1024u;
            ctx.R1 = ctx.R0 - ctx.R1;
            ctx.R0 = 31u;
            ctx.WriteCPSR(ctx.R0, 0xF);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200085c);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200085c);
            // R13 = 0x027E3B7C; unlike the block above, 4 more comes off when bit 2 is set, so R13
            // ends at 0x027E3B78.
            ctx.R13 = ctx.R1 - 0x4u;
            uint _iy = ctx.R13 & 0x4u;
            // _iy is 0 or 4, so its bit 31 is clear and N is always false.
            ctx.N = (_iy & 0x80000000u) != ((0x0u) << 31);
            ctx.Z = _iy == 0;
            if (!ctx.Z)
            {
                ctx.R13 = ctx.R13 - 0x4u;
            }
            // Arguments for FUN_0200093C are passed in R0, R1 and R2: here 0, 0x027E0000 and 16384
            // (0x4000).
            ctx.R0 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02000918);
            ctx.R1 = 41811968u;
            ctx.R2 = 16384u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200093c);
            ctx.R14 = 0x02000878;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02000878);
            Funcs.FUN_0200093C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02000878)) return;
            id_L2:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000860, 2, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000880, 2, false);
            // Same helper, called with 0, 0x05000000 and 1024.
            ctx.R0 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02000920);
            ctx.R1 = 83886080u;
            ctx.R2 = 1024u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200093c);
            ctx.R14 = 0x02000888;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02000888);
            Funcs.FUN_0200093C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02000888)) return;
            id_L3:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000880, 4, false);
            // Same helper, called with 512, 0x07000000 and 1024.
            ctx.R0 = 512u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02000924);
            ctx.R1 = 117440512u;
            ctx.R2 = 1024u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200093c);
            ctx.R14 = 0x02000898;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02000898);
            Funcs.FUN_0200093C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02000898)) return;
            id_L4:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000880, 2, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020008a0, 1, false);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02000928);
            // R1 = 0x02000B88; the word at offset 20 becomes R0 for FUN_02000950.
            ctx.R1 = 33557384u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R1 + 20u));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02000950);
            ctx.R14 = 0x020008a4;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020008a4);
            Funcs.FUN_02000950(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020008a4)) return;
            id_L5:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020008a0, 1, false);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020009fc);
            ctx.R14 = 0x020008a8;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020008a8);
            // FUN_020009FC gets the registers exactly as the previous call left them.
            Funcs.FUN_020009FC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020008a8)) return;
            id_L6:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020008a0, 5, false);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02000928);
            // Words at 0x02000B88 + 12 and + 16 give a start in R1 and an end in R2; R3 keeps the
            // start for the second loop and R0 = 0 is the value stored.
            ctx.R0 = 33557384u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R0 + 12u));
            ctx.R2 = LibRecomp.ARM9.Loads.Word((ctx.R0 + 16u));
            ctx.R3 = ctx.R1;
            ctx.R0 = 0u;
            id_L7:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020008a0, 1, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020008c0, 2, false);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020008bc);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020008bc);
            {
                // Unsigned loop that stores R0 at R1 and steps by 4 while R1 < R2: start 0x100,
                // end 0x108 writes 0x100 and 0x104; a start at or past the end writes nothing.
                uint x = ctx.R1;
                uint y = ctx.R2;
                ctx.C = (x >= y);
            }
            if (!ctx.C)
            {
                ctx.R1 = ctx.R1 + 0x4u;
                NTRModern.ARM9.Memory.Write32(ctx.R1 - 0x4u, ctx.R0);
            }
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020008bc);
                goto id_L7;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020008c0, 1, false);
            // The saved start is rounded down to 32 bytes, so 0x0212 becomes 0x0200.
            ctx.R1 = ctx.R3 & 0xffffffe0U;
            id_L8:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020008c0, 5, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020008e0, 1, false);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020008cc);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020008cc);
            // Each pass makes three CP15 register-7 writes, one with R0 and two with the line
            // address in R1, then steps R1 by 32.
            NTRModern.ARM9.CP15.Write(0, 7, 10, 4, ctx.R0);
            NTRModern.ARM9.CP15.Write(0, 7, 5, 1, ctx.R1);
            NTRModern.ARM9.CP15.Write(0, 7, 14, 1, ctx.R1);
            ctx.R1 = ctx.R1 + 0x20u;
            {
                uint x = ctx.R1;
                uint y = ctx.R2;
                uint r = x - y;
                ctx.N = (r & 0x80000000U) != 0;
                ctx.Z = (r == 0);
                ctx.C = (x >= y);
                ctx.V = (((x ^ y) & (x ^ r)) & 0x80000000U) != 0;
            }
            // Loops on signed less-than (N != V), unlike the unsigned test above; the body always
            // runs once, so start 0x200 and end 0x240 covers 0x200 and 0x220.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020008cc);
                goto id_L8;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020008e0, 7, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000900, 1, false);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200092c);
            // Stores R0, still 0 from before the loops, to 0x02FFFF9C.
            ctx.R1 = 50331548u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02000918);
            // R1 = 0x027E3FC0 + 0x3C = 0x027E3FFC, the word that receives the constant 33526376.
            ctx.R1 = 41811968u;
            ctx.R1 = ctx.R1 + 0x3fc0u;
            ctx.R1 = ctx.R1 + 0x3cu;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02000930);
            ctx.R0 = 33526376u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02019d0c);
            ctx.R14 = 0x02000904;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02000904);
            // FUN_02019D0C gets the registers as left by the loops and stores above.
            Funcs.FUN_02019D0C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02000904)) return;
            id_L9:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000900, 1, false);
            // The second JumpCycles argument is true here, as for an odd target in the return
            // checks.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202b020, true);
            ctx.R14 = 0x02000908;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02000908);
            Funcs.FUN_0202B020(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02000908)) return;
            id_L10:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000900, 1, false);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201aa1c, true);
            ctx.R14 = 0x0200090c;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0200090c);
            Funcs.FUN_0201AA1C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200090c)) return;
            id_L11:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02000900, 3, false);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02000934);
            // The jump target is 0x02000BC5 with bit 0 set; R14 = 0xFFFF0000 is the return address
            // the target receives.
            ctx.R1 = 33557445u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02000938);
            ctx.R14 = 0xFFFF0000u;
            uint _ibt797;
            {
                _ibt797 = ctx.R1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_ibt797, (_ibt797 & 0x1u) != 0);
                // A target equal to ia is treated as a return and jumps nowhere.
                if ((_ibt797 & 0xFFFFFFFEu) != ia)
                {
                    // Targets at three loop heads in this function go straight back to their
                    // labels.
                    switch (_ibt797 & 0xFFFFFFFEu)
                    {
                        case 0x02000808:
                            goto id_L0;
                        case 0x020008bc:
                            goto id_L7;
                        case 0x020008cc:
                            goto id_L8;
                    }
                    // Other targets from 0x02000802 to 0x0200093B throw; 0x02000BC4 - 0x02000802 =
                    // 0x3C2 exceeds 0x13A, so this target reaches IndirectJump.
                    if ((_ibt797 & 0xFFFFFFFEu) - 0x02000802 < 0x13A) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02000800", 0x02000914, _ibt797);
                    // R14 (0xFFFF0000) is saved before the jump so TailJump can compare it with
                    // ia.
                    uint _ibt798 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _ibt797);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _ibt798, ia);
                }
            }
            // CPSR bit 5 follows bit 0 of the return address, as in the wrappers. It is clear for
            // 0xFFFF0000.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_ibt797 & 0x1U) << 5), 0xFF);
        }
    }

}
