/*
 * Four Thumb-mode routines run against a RecompContext register file and emulated memory. Each
 * charges fetch, jump and literal-load cycles to Scheduler.Cycles and services due events through
 * Recomp.HandleEvents on entry. Each call to another routine sits between Recomp.PushActiveCall
 * and PopActiveCall. If the callee leaves Recomp.IsUnwinding set, the routine returns unless
 * Recomp.TryResumeAt accepts that call's return address, and a later entry that takes the pending
 * resume skips straight past the finished call. Every routine ends by comparing its return address
 * with the LR it was entered with: a match restores the Thumb bit, an address inside the routine's
 * own range throws Recomp.JumpError (apart from one re-entry point in FUN_02095128), and any other
 * address goes through Recomp.IndirectJump and Recomp.TailJump.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using Recomp = LibRecomp.ARM9.Recomp;
using Timing = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Fills a seven-word outgoing stack area from the record in R0 (words at offsets 12, 48
        /// and 52, plus its low halfword), the caller's two stack arguments and the constant 1. It
        /// then calls FUN_0209AFB0 with R0 = old R1, R1 and R2 = the low bytes of old R2 and R3,
        /// and R3 = the word at offset 16. The routine returns whatever FUN_0209AFB0 left in R0.
        /// </summary>
        public static void FUN_020950AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020950ACu);
            // Entry LR with bit 0 cleared; the epilogue compares the popped return address against
            // it to choose between a plain return and an indirect jump.
            uint lr_0x020950ac = ctx.R14 & ~1u;
            // A pending resume at 0x020950DE means FUN_0209AFB0 has already returned, so the
            // prologue and the call are skipped and only the epilogue runs on the current
            // registers and stack.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020950DEu)))
            {
                Scheduler.Cycles += Timing.FetchCycles(0x020950A0u, 10, true) + Timing.FetchCycles(0x020950C0u, 15, true);
                Recomp.NoteBlock(ctx, 0x020950ACu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020950ACu);
                // Pushes R3, R4 and LR (12 bytes, lowest address first) so the epilogue can pop
                // them in the same order.
                ctx.R13 = ctx.R13 - 12u;
                Memory.Write32(ctx.R13, ctx.R3);
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                Memory.Write32(ctx.R13 + 8u, ctx.R14);
                Scheduler.Cycles -= Timing.SequentialSaving(ctx.R13, 3, true);
                // Reserves 28 bytes for seven outgoing words; after this the caller's own stack
                // arguments sit at SP+40 and SP+44 (28 reserved + 12 saved bytes).
                ctx.R13 = ctx.R13 - 28u;
                // R4 keeps the record pointer because R0 is reused as the scratch register for
                // every store below.
                ctx.R4 = ctx.R0;
                ctx.R0 = Word(ctx.R4 + 12u);
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = Word(ctx.R4 + 48u);
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = Word(ctx.R4 + 52u);
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 40u);
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 44u);
                Memory.Write32(ctx.R13 + 16u, ctx.R0);
                // Halfword zero-extends, so a field holding 0xFFFF is passed as 0x0000FFFF.
                ctx.R0 = Halfword(ctx.R4);
                Memory.Write32(ctx.R13 + 20u, ctx.R0);
                ctx.R0 = 1u;
                Memory.Write32(ctx.R13 + 24u, ctx.R0);
                { uint _a = ctx.R1, _b = 0u, _r = _a + _b; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
                // Shifting left and then right by 24 keeps only the low byte, zero-extended: R2 =
                // 0x1234 gives R1 = 0x34.
                ctx.R1 = ctx.R2 << 24;
                ctx.R2 = ctx.R3 << 24;
                ctx.R3 = Word(ctx.R4 + 16u);
                ctx.R1 = ctx.R1 >> 24;
                { uint _r = ctx.R2 >> 24; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = (ctx.R2 & 0x00800000u) != 0; ctx.R2 = _r; }
                Scheduler.Cycles += Timing.JumpCycles(0x0209AFB0u, true);
                // The return address has bit 0 set to mark Thumb state; the resume point
                // 0x020950DE is its even form.
                ctx.R14 = 0x020950DFu;
                Recomp.PushActiveCall(0x020950DEu);
                Funcs.FUN_0209AFB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x020950DEu)) return;
                }
            }
            // Drops the 28-byte argument area, then pops R3, R4 and the saved return address; R0
            // is left alone so the callee's result passes through.
            Scheduler.Cycles += 1 + Timing.FetchCycles(0x020950C0u, 1, true) + Timing.FetchCycles(0x020950E0u, 1, true);
            ctx.R13 = ctx.R13 + 28u;
            uint sp_0x020950e4 = ctx.R13;
            ctx.R3 = Memory.Read32(sp_0x020950e4);
            ctx.R4 = Memory.Read32(sp_0x020950e4 + 4u);
            uint _addr = Memory.Read32(sp_0x020950e4 + 8u);
            Scheduler.Cycles -= Timing.SequentialSaving(sp_0x020950e4, 3, false);
            ctx.R13 = sp_0x020950e4 + 12u;
            Scheduler.Cycles += Timing.JumpCycles(_addr, (_addr & 1u) != 0);
            if ((_addr & ~1u) != lr_0x020950ac)
            {
                // A return address inside this routine (0x020950AE to 0x020950E1) cannot be served
                // by a tail jump and is raised as an error.
                if ((_addr & ~1u) >= 0x020950AEu && (_addr & ~1u) <= 0x020950E1u)
                    throw Recomp.JumpError("FUN_020950AC", 0x020950E0u, _addr);
                uint _r = ctx.R14;
                Recomp.IndirectJump(ctx, _addr);
                Recomp.TailJump(ctx, _r, lr_0x020950ac);
            }
            // Sets the Thumb bit (CPSR bit 5) from bit 0 of the return address, and keeps every
            // other CPSR bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_addr & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Calls FUN_020C41EC with the incoming R0 and R1 and uses its R0 result as a destination.
        /// The two signed halfwords at old R1 are scaled by 4096 and stored at offsets 36 and 40,
        /// and half of the second one goes to offset 44. It then calls FUN_02056E50 with R0 = old
        /// R0 + 280 and R1 = old R1.
        /// </summary>
        public static void FUN_020950E4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020950E4u);
            uint lr_0x020950e4 = ctx.R14 & ~1u;
            // Zero runs everything, 0x020950EE skips the first call, and 0x02095114 skips both
            // calls and goes straight to the epilogue.
            uint resumePoint = 0u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020950EEu)) resumePoint = 0x020950EEu;
                else if (Recomp.TakePendingResume(0x02095114u)) resumePoint = 0x02095114u;
            }
            if (resumePoint == 0u)
            {
                Scheduler.Cycles += Timing.FetchCycles(0x020950E0u, 5, true);
                Recomp.NoteBlock(ctx, 0x020950E4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020950E4u);
                ctx.R13 = ctx.R13 - 16u;
                Memory.Write32(ctx.R13, ctx.R3);
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                Memory.Write32(ctx.R13 + 8u, ctx.R5);
                Memory.Write32(ctx.R13 + 12u, ctx.R14);
                Scheduler.Cycles -= Timing.SequentialSaving(ctx.R13, 4, true);
                // R5 and R4 keep the incoming R0 and R1 across FUN_020C41EC, which may change the
                // argument registers.
                ctx.R5 = ctx.R0;
                { uint _a = ctx.R1, _b = 0u, _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R4 = _r; }
                Scheduler.Cycles += Timing.JumpCycles(0x020C41ECu, true);
                ctx.R14 = 0x020950EFu;
                Recomp.PushActiveCall(0x020950EEu);
                Funcs.FUN_020C41EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x020950EEu)) return;
                }
            }
            if (resumePoint != 0x02095114u)
            {
                Scheduler.Cycles += Timing.FetchCycles(0x020950E0u, 9, true) + Timing.FetchCycles(0x02095100u, 10, true);
                ctx.R1 = 0u;
                // Sign-extends the halfword at R4+0, and the shift by 12 multiplies it by 4096, so
                // -3 is stored as 0xFFFFD000.
                ctx.R1 = SignedHalfword(ctx.R4 + ctx.R1);
                ctx.R1 = ctx.R1 << 12;
                Memory.Write32(ctx.R0 + 36u, ctx.R1);
                ctx.R1 = 2u;
                ctx.R2 = SignedHalfword(ctx.R4 + ctx.R1);
                ctx.R1 = ctx.R2 << 12;
                Memory.Write32(ctx.R0 + 40u, ctx.R1);
                // Adds 1 to a negative value before the arithmetic shift so the halving rounds
                // toward zero: -5 becomes -4 and then -2, stored as -8192, while 5 becomes 2,
                // stored as 8192.
                ctx.R1 = ctx.R2 >> 31;
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R1 = (uint)((int)ctx.R1 >> 1);
                ctx.R1 = ctx.R1 << 12;
                Memory.Write32(ctx.R0 + 44u, ctx.R1);
                // 70 << 2 = 280, so R0 points 280 bytes past the object kept in R5.
                ctx.R0 = 70u;
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R5 + ctx.R0;
                { uint _a = ctx.R4, _b = 0u, _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R1 = _r; }
                Scheduler.Cycles += Timing.JumpCycles(0x02056E50u, true);
                ctx.R14 = 0x02095115u;
                Recomp.PushActiveCall(0x02095114u);
                Funcs.FUN_02056E50(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02095114u)) return;
                }
            }
            // Pops R3, R4, R5 and the return address; R0 still holds FUN_02056E50's result.
            Scheduler.Cycles += 1 + Timing.FetchCycles(0x02095100u, 1, true);
            uint sp_0x02095154 = ctx.R13;
            ctx.R3 = Memory.Read32(sp_0x02095154);
            ctx.R4 = Memory.Read32(sp_0x02095154 + 4u);
            ctx.R5 = Memory.Read32(sp_0x02095154 + 8u);
            uint _addr = Memory.Read32(sp_0x02095154 + 12u);
            Scheduler.Cycles -= Timing.SequentialSaving(sp_0x02095154, 4, false);
            ctx.R13 = sp_0x02095154 + 16u;
            Scheduler.Cycles += Timing.JumpCycles(_addr, (_addr & 1u) != 0);
            if ((_addr & ~1u) != lr_0x020950e4)
            {
                if ((_addr & ~1u) >= 0x020950E6u && (_addr & ~1u) <= 0x02095115u)
                    throw Recomp.JumpError("FUN_020950E4", 0x02095114u, _addr);
                uint _r = ctx.R14;
                Recomp.IndirectJump(ctx, _addr);
                Recomp.TailJump(ctx, _r, lr_0x020950e4);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_addr & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Copies three consecutive words (12 bytes) from the address in R1 to the address in R0.
        /// It is a leaf routine with no stack frame that returns through R14. R1 is overwritten
        /// only by the third load, after the first two loads have used it as the source base, so R2
        /// and R1 end up holding the second and third words.
        /// </summary>
        public static void FUN_02095118(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02095118u);
            uint lr_0x02095118 = ctx.R14 & ~1u;
            Scheduler.Cycles += Timing.FetchCycles(0x02095100u, 4, true) + Timing.FetchCycles(0x02095120u, 3, true);
            Recomp.NoteBlock(ctx, 0x02095118u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02095118u);
            ctx.R2 = Word(ctx.R1);
            Memory.Write32(ctx.R0, ctx.R2);
            ctx.R2 = Word(ctx.R1 + 4u);
            ctx.R1 = Word(ctx.R1 + 8u);
            Memory.Write32(ctx.R0 + 4u, ctx.R2);
            Memory.Write32(ctx.R0 + 8u, ctx.R1);
            uint _addr = ctx.R14;
            Scheduler.Cycles += Timing.JumpCycles(_addr, (_addr & 1u) != 0);
            if ((_addr & ~1u) != lr_0x02095118)
            {
                if ((_addr & ~1u) >= 0x0209511Au && (_addr & ~1u) <= 0x02095125u)
                    throw Recomp.JumpError("FUN_02095118", 0x02095124u, _addr);
                uint _r = ctx.R14;
                Recomp.IndirectJump(ctx, _addr);
                Recomp.TailJump(ctx, _r, lr_0x02095118);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Puts one of two constants in R0, chosen by whether R1 is zero, and passes it to
        /// FUN_02026998. It then calls FUN_02026E04 and writes 25608 and 1 to the first two words
        /// at the address that call leaves in R0. The routine returns FUN_02026998's result.
        /// </summary>
        public static void FUN_02095128(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02095128u);
            uint lr_0x02095128 = ctx.R14 & ~1u;
            // 0x02095132 reruns from the FUN_02026998 call on the current registers, 0x02095136
            // starts at the FUN_02026E04 call, and 0x0209513C goes straight to the stores and the
            // epilogue.
            uint resumePoint = 0u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02095132u)) resumePoint = 0x02095132u;
                else if (Recomp.TakePendingResume(0x02095136u)) resumePoint = 0x02095136u;
                else if (Recomp.TakePendingResume(0x0209513Cu)) resumePoint = 0x0209513Cu;
            }
            if (resumePoint == 0u)
            {
                Scheduler.Cycles += Timing.FetchCycles(0x02095120u, 4, true);
                Recomp.NoteBlock(ctx, 0x02095128u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02095128u);
                ctx.R13 = ctx.R13 - 8u;
                Memory.Write32(ctx.R13, ctx.R4);
                Memory.Write32(ctx.R13 + 4u, ctx.R14);
                Scheduler.Cycles -= Timing.SequentialSaving(ctx.R13, 2, true);
                Scheduler.Cycles += Timing.ReadWordCycles(0x02095148u);
                // This constant is kept when R1 is non-zero and replaced by 25608 when R1 is zero;
                // both come from literal words, hence the ReadWordCycles charges.
                ctx.R0 = 4294941688u;
                { uint _a = ctx.R1, _b = 0u, _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += Timing.JumpCycles(0x02095132u, true);
                }
                else
                {
                    Scheduler.Cycles += Timing.FetchCycles(0x02095120u, 1, true);
                    Scheduler.Cycles += Timing.ReadWordCycles(0x0209514Cu);
                    ctx.R0 = 25608u;
                }
            }
            // The loop exists only so that a return address of 0x02095132 can re-enter the body at
            // the FUN_02026998 call; every other path ends in return or an exception.
            while (true)
            {
                if (resumePoint == 0u || resumePoint == 0x02095132u)
                {
                    Scheduler.Cycles += Timing.FetchCycles(0x02095120u, 2, true);
                    Scheduler.Cycles += Timing.JumpCycles(0x02026998u, true);
                    ctx.R14 = 0x02095137u;
                    Recomp.PushActiveCall(0x02095136u);
                    Funcs.FUN_02026998(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x02095136u)) return;
                    }
                }
                if (resumePoint != 0x0209513Cu)
                {
                    // R4 holds FUN_02026998's result across the next call and later becomes the
                    // returned R0.
                    Scheduler.Cycles += Timing.FetchCycles(0x02095120u, 3, true);
                    { uint _a = ctx.R0, _b = 0u, _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R4 = _r; }
                    Scheduler.Cycles += Timing.JumpCycles(0x02026E04u, true);
                    ctx.R14 = 0x0209513Du;
                    Recomp.PushActiveCall(0x0209513Cu);
                    Funcs.FUN_02026E04(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x0209513Cu)) return;
                    }
                }
                Scheduler.Cycles += 1 + Timing.FetchCycles(0x02095120u, 2, true) + Timing.FetchCycles(0x02095140u, 4, true);
                Scheduler.Cycles += Timing.ReadWordCycles(0x0209514Cu);
                ctx.R1 = 25608u;
                // The stores go to the address R0 holds after FUN_02026E04, not to FUN_02026998's
                // result kept in R4.
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                Memory.Write32(ctx.R0 + 4u, ctx.R1);
                { uint _a = ctx.R4, _b = 0u, _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
                // Pops R4 and the return address, giving the caller back its R4 after it served as
                // the saved result.
                uint sp_0x0209514c = ctx.R13;
                ctx.R4 = Memory.Read32(sp_0x0209514c);
                uint _addr = Memory.Read32(sp_0x0209514c + 4u);
                Scheduler.Cycles -= Timing.SequentialSaving(sp_0x0209514c, 2, false);
                ctx.R13 = sp_0x0209514c + 8u;
                Scheduler.Cycles += Timing.JumpCycles(_addr, (_addr & 1u) != 0);
                if ((_addr & ~1u) != lr_0x02095128)
                {
                    // A return to 0x02095132 loops back to the call sequence with R0 holding the
                    // value just copied from R4, rather than being treated as a bad jump.
                    if ((_addr & ~1u) == 0x02095132u)
                    {
                        resumePoint = 0x02095132u;
                        continue;
                    }
                    // Any other address from 0x0209512A to 0x0209514F lands inside this routine
                    // and is raised as an error.
                    if ((_addr & ~1u) >= 0x0209512Au && (_addr & ~1u) <= 0x0209514Fu)
                        throw Recomp.JumpError("FUN_02095128", 0x02095146u, _addr);
                    uint _r = ctx.R14;
                    Recomp.IndirectJump(ctx, _addr);
                    Recomp.TailJump(ctx, _r, lr_0x02095128);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_addr & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
