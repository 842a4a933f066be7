/*
 * A set of small Thumb-mode guest routines that run against a RecompContext register file. Each
 * charges fetch and jump cycles to Scheduler.Cycles and calls Recomp.HandleEvents once the count
 * reaches Scheduler.NextEvent. Eight of them only return, and four of those first set R0 to 1.
 * FUN_020D9B9C stores a constant word and a zero halfword through R0. FUN_020D9BCC, FUN_020D9BF4
 * and FUN_020D9C18 each build a five-word outgoing stack area, shift R2 and R3 down into R0 and
 * R2, and call FUN_0200A268. Every routine leaves the same way: a plain return when the return
 * address equals the entry R14, otherwise an indirect jump, then the CPSR Thumb bit is set from
 * bit 0 of that address.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using M = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Stores the fixed word 0x0211375C at the address in R0 and a zero halfword at R0+4. It
        /// leaves R1 = 0 with N clear and Z set, and does not change R0.
        /// </summary>
        public static void FUN_020D9B9C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9B9Cu);
            // lr holds the entry return address with bit 0 masked off. The exit compares the final
            // target against it to choose between a plain return and an indirect jump.
            uint lr = ctx.R14 & ~1u;
            // Charges instruction-fetch cycles through two FetchCycles calls, for 2 and 3 Thumb
            // instructions, before any of the block's effects.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B80, 2, thumb: true) + CPUTiming.FetchCycles(0x020D9BA0, 3, thumb: true);
            Recomp.NoteBlock(ctx, 0x020D9B9Cu);
            // Events are handled after the fetch cost is added but before any register or memory
            // change, so a handler sees the registers as they were on entry.
            if ((long)Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D9B9Cu); }
            // Adds the cost of the word load that supplies the constant placed in R1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9BA8);
            ctx.R1 = 0x0211375Cu;
            M.Write32(ctx.R0, ctx.R1);
            {
                uint t = (0u);
                // This sets flags the way a Thumb MOVS of zero does: N false and Z true, with C
                // and V left as they were.
                ctx.N = (int)t < 0; ctx.Z = (t == 0);
                ctx.R1 = t;
            }
            // Only the low 16 bits of R1 are written, two bytes past the word just stored.
            M.Write16(ctx.R0 + 4, (ushort)ctx.R1);
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != lr)
            {
                // Unsigned wraparound turns this into a single range test. A target below
                // 0x020D9B9E wraps to a huge value and passes. A target from 0x020D9B9E to
                // 0x020D9BAB (difference 0 to 13) lies inside this routine's own code and throws;
                // for example, 0x020D9BA0 gives a difference of 2.
                if ((target & ~1u) - 0x020D9B9Eu <= 13) { throw Recomp.JumpError("FUN_020D9B9C", 0x020D9BA4u, target); }
                uint __savedLR = ctx.R14;
                // IndirectJump runs the code at target. TailJump then receives both the R14 saved
                // before that jump and the entry return address.
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, __savedLR, lr);
            }
            // Bit 5 of CPSR, the Thumb state bit, is taken from bit 0 of R14. An odd return
            // address keeps Thumb state and an even one selects ARM state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Only charges one fetched instruction and returns. No register or flag changes apart from
        /// the CPSR Thumb bit at exit.
        /// </summary>
        public static void FUN_020D9BAC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9BACu);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9BA0, 1, thumb: true);
            Recomp.NoteBlock(ctx, 0x020D9BACu);
            if ((long)Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D9BACu); }
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // Unlike the routines with a body, there is no JumpError range test here, so any
            // target other than the entry return address is dispatched.
            if ((target & ~1u) != lr)
            {
                uint __savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, __savedLR, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Returns 1 in R0, with N and Z both cleared by the move; C and V are untouched.
        /// </summary>
        public static void FUN_020D9BB0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9BB0u);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9BA0, 2, thumb: true);
            Recomp.NoteBlock(ctx, 0x020D9BB0u);
            if ((long)Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D9BB0u); }
            {
                uint t = (1u);
                ctx.N = (int)t < 0; ctx.Z = (t == 0);
                ctx.R0 = t;
            }
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != lr)
            {
                // Only 0x020D9BB2 and 0x020D9BB3 fall in this two-byte window. For example,
                // 0x020D9BB3 masks to 0x020D9BB2, giving a difference of 0, so it throws.
                if ((target & ~1u) - 0x020D9BB2u <= 1) { throw Recomp.JumpError("FUN_020D9BB0", 0x020D9BB2u, target); }
                uint __savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, __savedLR, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Same empty return as FUN_020D9BAC, charged as one fetched instruction.
        /// </summary>
        public static void FUN_020D9BB4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9BB4u);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9BA0, 1, thumb: true);
            Recomp.NoteBlock(ctx, 0x020D9BB4u);
            if ((long)Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D9BB4u); }
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != lr)
            {
                uint __savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, __savedLR, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Same body as FUN_020D9BB0: R0 = 1 with N and Z cleared. Its range test covers 0x020D9BBA
        /// and 0x020D9BBB.
        /// </summary>
        public static void FUN_020D9BB8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9BB8u);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9BA0, 2, thumb: true);
            Recomp.NoteBlock(ctx, 0x020D9BB8u);
            if ((long)Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D9BB8u); }
            {
                uint t = (1u);
                ctx.N = (int)t < 0; ctx.Z = (t == 0);
                ctx.R0 = t;
            }
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != lr)
            {
                if ((target & ~1u) - 0x020D9BBAu <= 1) { throw Recomp.JumpError("FUN_020D9BB8", 0x020D9BBAu, target); }
                uint __savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, __savedLR, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Empty return, charged as one fetched instruction.
        /// </summary>
        public static void FUN_020D9BBC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9BBCu);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9BA0, 1, thumb: true);
            Recomp.NoteBlock(ctx, 0x020D9BBCu);
            if ((long)Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D9BBCu); }
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != lr)
            {
                uint __savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, __savedLR, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Sets R0 = 1 like FUN_020D9BB0, but its fetch cost is counted from 0x020D9BC0 rather than
        /// 0x020D9BA0.
        /// </summary>
        public static void FUN_020D9BC0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9BC0u);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9BC0, 2, thumb: true);
            Recomp.NoteBlock(ctx, 0x020D9BC0u);
            if ((long)Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D9BC0u); }
            {
                uint t = (1u);
                ctx.N = (int)t < 0; ctx.Z = (t == 0);
                ctx.R0 = t;
            }
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != lr)
            {
                if ((target & ~1u) - 0x020D9BC2u <= 1) { throw Recomp.JumpError("FUN_020D9BC0", 0x020D9BC2u, target); }
                uint __savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, __savedLR, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Empty return, charged against the 0x020D9BC0 fetch window.
        /// </summary>
        public static void FUN_020D9BC4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9BC4u);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9BC0, 1, thumb: true);
            Recomp.NoteBlock(ctx, 0x020D9BC4u);
            if ((long)Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D9BC4u); }
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != lr)
            {
                uint __savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, __savedLR, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Sets R0 = 1 with N and Z cleared. Targets 0x020D9BCA and 0x020D9BCB throw.
        /// </summary>
        public static void FUN_020D9BC8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9BC8u);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9BC0, 2, thumb: true);
            Recomp.NoteBlock(ctx, 0x020D9BC8u);
            if ((long)Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D9BC8u); }
            {
                uint t = (1u);
                ctx.N = (int)t < 0; ctx.Z = (t == 0);
                ctx.R0 = t;
            }
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != lr)
            {
                if ((target & ~1u) - 0x020D9BCAu <= 1) { throw Recomp.JumpError("FUN_020D9BC8", 0x020D9BCAu, target); }
                uint __savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, __savedLR, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Calls FUN_0200A268 with R0 = incoming R2, R1 unchanged, R2 = incoming R3, and R3 = the
        /// first word on the caller's stack. It also passes five stacked words: the caller's second
        /// stacked word, then 1, 8, 10 and 2. Only LR is saved, so the caller's R3 is not
        /// preserved.
        /// </summary>
        public static void FUN_020D9BCC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9BCCu);
            uint lr = ctx.R14 & ~1u;
            uint r13, addr, _ea, _eb;
            // When a pending resume targets 0x020D9BEE, the prologue and call are skipped and
            // execution goes straight to the epilogue. That path relies on the 24-byte frame still
            // being on the stack from the interrupted run.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020D9BEE)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9BC0, 10, thumb: true) + CPUTiming.FetchCycles(0x020D9BE0, 7, thumb: true);
                Recomp.NoteBlock(ctx, 0x020D9BCCu);
                if ((long)Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D9BCCu); }
                r13 = ctx.R13;
                M.Write32(r13 - 4, ctx.R14);
                // After pushing LR, SP is 4 below entry; the next line reserves 20 more bytes, so
                // SP ends 24 below entry.
                ctx.R13 = r13 - 4;
                ctx.R13 = ctx.R13 - 20;
                // With SP 24 below entry, SP+28 is entry SP+4, the caller's second stacked word.
                // For example, entry SP 0x1000 gives SP 0x0FE8 and a load from 0x1004.
                ctx.R0 = Loads.Word(ctx.R13 + 28);
                M.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 1;
                M.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 8;
                M.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = 10u;
                M.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = 2u;
                M.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = ctx.R2;
                // Adding zero reproduces an ADDS flag update. C and V always come out false, and N
                // and Z follow R3.
                _ea = ctx.R3;
                _eb = 0;
                uint _rsA = _ea + _eb;
                ctx.N = (int)_rsA < 0; ctx.Z = (_rsA == 0); ctx.C = _rsA < _ea;
                ctx.V = (int)((_ea ^ _rsA) & (_eb ^ _rsA)) < 0;
                ctx.R2 = _rsA;
                // SP+24 is the entry SP, so R3 receives the caller's first stacked word. R3 was
                // already copied into R2 above.
                ctx.R3 = Loads.Word(ctx.R13 + 24);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268, thumb: true);
                // Bit 0 set marks a Thumb return to 0x020D9BEE. PushActiveCall records the same
                // site so unwinding can find this frame.
                ctx.R14 = 0x020D9BEF;
                Recomp.PushActiveCall(0x020D9BEE);
                Funcs.FUN_0200A268(ctx);
                Recomp.PopActiveCall();
                // If unwinding is in progress and cannot resume at 0x020D9BEE, the routine returns
                // at once without freeing its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9BEE)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9BE0, 2, thumb: true);
            // Frees the 20-byte area; the next steps pop the saved LR into target and restore SP
            // to its entry value.
            ctx.R13 = ctx.R13 + 20;
            addr = ctx.R13;
            uint target = M.Read32(addr);
            ctx.R13 = addr + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != lr)
            {
                // The window runs from 0x020D9BCE to 0x020D9BF1 (difference 0 to 35). For example,
                // a popped 0x020D9BF1 masks to 0x020D9BF0, a difference of 34, and throws.
                if ((target & ~1u) - 0x020D9BCEu <= 35) { throw Recomp.JumpError("FUN_020D9BCC", 0x020D9BF0u, target); }
                uint __savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, __savedLR, lr);
            }
            // The Thumb bit comes from the popped target rather than R14, because R14 was
            // overwritten with 0x020D9BEF before the call.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Same frame shape as FUN_020D9BCC, but the first two stacked words are 0 and R3 is set to
        /// 0 instead of a caller's stacked word. Nothing is read from the caller's stack.
        /// </summary>
        public static void FUN_020D9BF4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9BF4u);
            uint lr = ctx.R14 & ~1u;
            uint r13, addr, _ea, _eb, _ec;
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020D9C14)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9BE0, 6, thumb: true) + CPUTiming.FetchCycles(0x020D9C00, 10, thumb: true);
                Recomp.NoteBlock(ctx, 0x020D9BF4u);
                if ((long)Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D9BF4u); }
                r13 = ctx.R13;
                M.Write32(r13 - 4, ctx.R14);
                ctx.R13 = r13 - 4;
                ctx.R13 = ctx.R13 - 20;
                ctx.R0 = 0;
                M.Write32(ctx.R13, ctx.R0);
                // R0 still holds 0, so both the first and second outgoing words are zero.
                M.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 8;
                M.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = 10u;
                M.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = 2u;
                M.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = ctx.R2;
                _ea = ctx.R3;
                _eb = 0;
                uint _rsA = _ea + _eb;
                // Only C and V are taken from this add, and both are always false. N and Z come
                // from the zero move into R3 below, ending as N false and Z true.
                ctx.C = _rsA < _ea;
                ctx.V = (int)((_ea ^ _rsA) & (_eb ^ _rsA)) < 0;
                ctx.R2 = _rsA;
                _ec = 0;
                ctx.N = (int)_ec < 0; ctx.Z = (_ec == 0);
                ctx.R3 = _ec;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268, thumb: true);
                ctx.R14 = 0x020D9C15;
                Recomp.PushActiveCall(0x020D9C14);
                Funcs.FUN_0200A268(ctx);
                Recomp.PopActiveCall();
                // On an unwind that cannot resume at 0x020D9C14, the routine returns with its
                // 24-byte frame still in place.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9C14)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9C00, 2, thumb: true);
            ctx.R13 = ctx.R13 + 20;
            addr = ctx.R13;
            uint target = M.Read32(addr);
            ctx.R13 = addr + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != lr)
            {
                // The window covers 0x020D9BF6 through 0x020D9C17; a target of 0x020D9C16 gives a
                // difference of 32 and throws.
                if ((target & ~1u) - 0x020D9BF6u <= 33) { throw Recomp.JumpError("FUN_020D9BF4", 0x020D9C16u, target); }
                uint __savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, __savedLR, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Pushes R3, R4 and LR, so the caller's R3 and R4 survive the call. It calls FUN_0200A268
        /// with R0 = R2, R2 = R3, R3 = the caller's first stacked word, and stacked words: the
        /// caller's second stacked word, then 1, 9, 1 and 1.
        /// </summary>
        public static void FUN_020D9C18(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9C18u);
            uint lr = ctx.R14 & ~1u;
            uint r13, addr, _ea, _eb, _ec;
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020D9C36)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9C00, 4, thumb: true) + CPUTiming.FetchCycles(0x020D9C20, 11, thumb: true);
                Recomp.NoteBlock(ctx, 0x020D9C18u);
                if ((long)Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D9C18u); }
                r13 = ctx.R13;
                // The three saved words go in ascending order: R3 at the lowest address, R4 next,
                // LR highest, matching the pop below.
                addr = r13 - 12;
                M.Write32(addr, ctx.R3);
                M.Write32(addr + 4, ctx.R4);
                M.Write32(addr + 8, ctx.R14);
                // Sequential STM/pop of 3 regs
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 3, true);
                ctx.R13 = r13 - 12;
                ctx.R13 = ctx.R13 - 20;
                // SP is now 32 below entry (12 bytes pushed plus 20 reserved), so SP+36 is entry
                // SP+4. For example, entry 0x1000 gives SP 0x0FE0 and a load from 0x1004.
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                // R4 holds 1 for three stores, at SP+4, SP+12 and SP+16; this is why R4 is pushed.
                ctx.R4 = 1u;
                M.Write32(ctx.R13, ctx.R0);
                M.Write32(ctx.R13 + 4, ctx.R4);
                ctx.R0 = 9u;
                M.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = ctx.R2;
                _ea = ctx.R3;
                _eb = 0;
                uint _rsA = _ea + _eb;
                ctx.N = (int)_rsA < 0; ctx.Z = (_rsA == 0); ctx.C = _rsA < _ea;
                ctx.V = (int)((_ea ^ _rsA) & (_eb ^ _rsA)) < 0;
                ctx.R2 = _rsA;
                M.Write32(ctx.R13 + 12, ctx.R4);
                // SP+32 is the entry SP, so R3 gets the caller's first stacked word after its
                // incoming value moved to R2.
                ctx.R3 = Loads.Word(ctx.R13 + 32);
                M.Write32(ctx.R13 + 16, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268, thumb: true);
                ctx.R14 = 0x020D9C37;
                Recomp.PushActiveCall(0x020D9C36);
                Funcs.FUN_0200A268(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9C36)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9C20, 2, thumb: true);
            ctx.R13 = ctx.R13 + 20;
            addr = ctx.R13;
            {
                uint _a = addr;
                // Restores R3 and R4 from the pushed copies, then reads the saved return address.
                // SP ends back at its entry value.
                ctx.R3 = M.Read32(_a);
                ctx.R4 = M.Read32(_a + 4);
                uint t = M.Read32(_a + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 3, false);
                ctx.R13 = addr + 12;
                uint target = t;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != lr)
                {
                    // The window covers 0x020D9C1A through 0x020D9C39 (difference 0 to 31). A
                    // target of 0x020D9C38 gives 30 and throws.
                    if ((target & ~1u) - 0x020D9C1Au <= 31) { throw Recomp.JumpError("FUN_020D9C18", 0x020D9C38u, target); }
                    uint __savedLR = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, __savedLR, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target & 1) << 5, 0xFF);
            }
        }
    }
}
