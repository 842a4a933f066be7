/*
 * Runs a group of ARM routines against a shared register context. Each method charges cycles to
 * the scheduler, handles events once the cycle count reaches the next event, and saves registers
 * to the stack in guest memory. It then calls other routines, restores the registers and returns
 * through R14. FUN_027F1988 reads a halfword selector and, depending on its value, calls
 * FUN_027F1A60 with different (R0, R1) pairs. FUN_027F1A30, FUN_027F1A44 and static_2_027F1A54
 * finish FUN_027F1988's work: they rely on its R6, R7 values and its 0x18-byte stack frame.
 * FUN_027F1A60 walks entries from one of several 12-byte slots until it reaches 0xFFFFFFFF, and
 * FUN_027F1AEC calls two routines in a fixed order.
 */
namespace RecompiledFuncs.ARM7;

using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;

public static partial class Funcs
{
    public static partial class Original
    {
        // ---- FUN_027F1988 ----
        public static void FUN_027F1988(RecompContext ctx)
        {
            NoteEntry(0x027F1988);
            // The caller's return address with the Thumb bit cleared, kept so the final return can
            // tell a plain return from a jump elsewhere.
            var lr = ctx.R14 & ~1u;
            // When a resume is pending, control skips the prologue and lands right after the call
            // whose return address matches. The registers and stack frame are expected to be in
            // the state they had at that call.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027F19C4u))
                {
                    goto resume_0x027F19C4;
                }
                if (TakePendingResume(0x027F19D0u))
                {
                    goto resume_0x027F19D0;
                }
                if (TakePendingResume(0x027F19DCu))
                {
                    goto resume_0x027F19DC;
                }
                if (TakePendingResume(0x027F19E8u))
                {
                    goto resume_0x027F19E8;
                }
                if (TakePendingResume(0x027F1A14u))
                {
                    goto resume_0x027F1A14;
                }
                if (TakePendingResume(0x027F1A18u))
                {
                    goto resume_0x027F1A18;
                }
                if (TakePendingResume(0x027F1A24u))
                {
                    goto resume_0x027F1A24;
                }
            }
            // The block's cycle cost is charged before the event check, so HandleEvents runs as
            // soon as the total reaches Scheduler.NextEvent.
            Scheduler.Cycles += 64;
            NoteBlock(ctx, 0x027F1988);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x027F1988u);
            // Pushes R3-R7 and R14 into a 0x18-byte frame. It is popped by FUN_027F1A44 or
            // static_2_027F1A54, never by this method itself, so every exit path must reach one of
            // those.
            ctx.R13 = ctx.R13 - 0x18;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            Memory.Write32(ctx.R13 + 0x8, ctx.R5);
            Memory.Write32(ctx.R13 + 0xc, ctx.R6);
            Memory.Write32(ctx.R13 + 0x10, ctx.R7);
            Memory.Write32(ctx.R13 + 0x14, ctx.R14);
            // A multi-register store costs less than six separate writes, so the saving for
            // sequential access is taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6);
            // Loads a base pointer from the word at 0x027F1A5C and dereferences it. R6 = 1 and R7
            // = 0 are kept as constants for the argument pairs passed below.
            ctx.R4 = Word(0x027F1A5Cu);
            ctx.R6 = 0x1;
            ctx.R2 = Word(ctx.R4);
            ctx.R7 = 0x0;
            ctx.R0 = ctx.R2 + 0x300;
            // The selector is the halfword at base + 0x350, which is 0x300 + 0x50.
            ctx.R1 = Halfword(ctx.R0 + 0x50);
            ctx.R0 = ctx.R2 + 0x2c;
            {
                // Sets N, Z, C and V as a compare of R1 with 1. For R1 = 1, n = 0, so Z and C are
                // set and N and V are clear.
                var n = ctx.R1 - 0x1;
                ctx.N = (int)n < 0;
                ctx.Z = n == 0;
                ctx.C = ctx.R1 >= 0x1;
                ctx.V = (int)((ctx.R1 ^ 0x1) & (ctx.R1 ^ n)) < 0;
            }
            // R5 = base + 0x2C + 0x400 = base + 0x42C. The fields at R5 + 0x3C, 0x3E and 0x90 are
            // read further down.
            ctx.R5 = ctx.R0 + 0x400;
            // Selector 1 falls through to the three-call sequence at 0x027F19C4. Any other value
            // is compared again below.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 12;
                {
                    var n = ctx.R1 - 0x2;
                    ctx.N = (int)n < 0;
                    ctx.Z = n == 0;
                    ctx.C = ctx.R1 >= 0x2;
                    ctx.V = (int)((ctx.R1 ^ 0x2) & (ctx.R1 ^ n)) < 0;
                }
                // The compare with 3 runs only when the value is not 2, so Z ends up set for
                // either 2 or 3.
                if (!ctx.Z)
                {
                    {
                        var n = ctx.R1 - 0x3;
                        ctx.N = (int)n < 0;
                        ctx.Z = n == 0;
                        ctx.C = ctx.R1 >= 0x3;
                        ctx.V = (int)((ctx.R1 ^ 0x3) & (ctx.R1 ^ n)) < 0;
                    }
                }
                // Selector 2 or 3 takes the two-step path at 0x027F1A18. For example, 3 fails the
                // test against 2 and then sets Z against 3.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_0x027F1A18;
                }
                // Every other selector, 0 included, continues in FUN_027F1A30 without setting R14.
                // That routine pops this frame and returns to this method's caller.
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                var target_FUN_027F1a30 = ctx.R14;
                Funcs.FUN_027F1A30(ctx);
                TailJump(ctx, target_FUN_027F1a30, lr);
                return;
            }
        // Selector 1 path: FUN_027F1A60 is called with (0, 1), then (1, 0), then (2, 1).
        resume_0x027F19C4:
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            Scheduler.Cycles += 22;
            // R14 is set to the address right after the call, and the same address is recorded as
            // an active call so that an unwind can resume here.
            ctx.R14 = 0x027F19D0;
            PushActiveCall(0x027F19D0);
            Funcs.FUN_027F1A60(ctx);
            PopActiveCall();
            // If an unwind is running and it cannot resume at this address, the method returns
            // immediately and leaves the frame for the unwind to handle.
            if (IsUnwinding && !TryResumeAt(0x027F19D0))
            {
                return;
            }
        resume_0x027F19D0:
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R7;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F19DC;
            PushActiveCall(0x027F19DC);
            Funcs.FUN_027F1A60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F19DC))
            {
                return;
            }
        resume_0x027F19DC:
            Scheduler.Cycles += 12;
            ctx.R1 = ctx.R6;
            ctx.R0 = 0x2;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F19E8;
            PushActiveCall(0x027F19E8);
            Funcs.FUN_027F1A60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F19E8))
            {
                return;
            }
        resume_0x027F19E8:
            Scheduler.Cycles += 14;
            // Reads the halfword at R5 + 0x3C, which is base + 0x468.
            ctx.R0 = Halfword(ctx.R5 + 0x3c);
            {
                var n = ctx.R0 - 0x0;
                ctx.N = (int)n < 0;
                ctx.Z = n == 0;
                ctx.C = ctx.R0 >= 0x0;
                ctx.V = (int)((ctx.R0 ^ 0x0) & (ctx.R0 ^ n)) < 0;
            }
            // When that halfword is zero, static_2_027F1A54 pops the frame and returns to the
            // caller without touching the fields.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                var target_static_2_027F1a54 = ctx.R14;
                Funcs.static_2_027F1A54(ctx);
                TailJump(ctx, target_static_2_027F1a54, lr);
                return;
            }
            Scheduler.Cycles += 66;
            // Stores R7 (0) into the halfword at R5 + 0x3C and decrements the halfword at R5 +
            // 0x3E. The decrement is cut to 16 bits, so 0 becomes 0xFFFF.
            Memory.Write16(ctx.R5 + 0x3c, (ushort)ctx.R7);
            ctx.R0 = Halfword(ctx.R5 + 0x3e);
            ctx.R0 = ctx.R0 - 0x1;
            Memory.Write16(ctx.R5 + 0x3e, (ushort)ctx.R0);
            // FUN_037F8860 gets R0 = base + 0x188, with the base re-read through R4, and R1 = the
            // word at R5 + 0x90.
            ctx.R0 = Word(ctx.R4);
            ctx.R1 = Word(ctx.R5 + 0x90);
            ctx.R0 = ctx.R0 + 0x188;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027F1A14;
            PushActiveCall(0x027F1A14);
            Funcs.FUN_037F8860(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F1A14))
            {
                return;
            }
        resume_0x027F1A14:
            Scheduler.Cycles += 4;
            // After FUN_037F8860 returns, this path ends the same way as the zero case, through
            // static_2_027F1A54.
            Scheduler.Cycles += 22;
            var target_static_2_027F1a54_2 = ctx.R14;
            Funcs.static_2_027F1A54(ctx);
            TailJump(ctx, target_static_2_027F1a54_2, lr);
            return;
        // Selector 2 or 3 path: FUN_027F1A60 is called with (0, 1), and FUN_027F1A44 then makes
        // the (1, 0) and (2, 0) calls.
        resume_0x027F1A18:
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F1A24;
            PushActiveCall(0x027F1A24);
            Funcs.FUN_027F1A60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F1A24))
            {
                return;
            }
        resume_0x027F1A24:
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R7;
            Scheduler.Cycles += 22;
            // R0 = 1 and R1 = 0 go to FUN_027F1A44 without changing R14. Its final pop of this
            // frame therefore returns straight to this method's caller.
            var target_FUN_027F1a44 = ctx.R14;
            Funcs.FUN_027F1A44(ctx);
            TailJump(ctx, target_FUN_027F1a44, lr);
        }

        // ---- FUN_027F1A30 ----
        public static void FUN_027F1A30(RecompContext ctx)
        {
            // Continues FUN_027F1988 for selectors other than 1, 2 and 3. It calls FUN_027F1A60
            // with (R7, R7), then hands off to FUN_027F1A44 with (R6, R7). Both registers must
            // still hold FUN_027F1988's values 1 and 0.
            NoteEntry(0x027F1A30);
            // The first call is skipped only when a resume targets its return address, 0x027F1A3C.
            if (!HasPendingResume || !TakePendingResume(0x027F1A3Cu))
            {
                Scheduler.Cycles += 12;
                NoteBlock(ctx, 0x027F1A30);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x027F1A30u);
                ctx.R0 = ctx.R7;
                ctx.R1 = ctx.R7;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027F1A3C;
                PushActiveCall(0x027F1A3C);
                Funcs.FUN_027F1A60(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1A3C))
                {
                    return;
                }
            }
            // No stack frame of its own is pushed, so FUN_027F1A44's pop removes the 0x18-byte
            // frame left by FUN_027F1988.
            Scheduler.Cycles += 8;
            ctx.R1 = ctx.R7;
            ctx.R0 = ctx.R6;
            Funcs.FUN_027F1A44(ctx);
        }

        // ---- FUN_027F1A44 ----
        public static void FUN_027F1A44(RecompContext ctx)
        {
            // Calls FUN_027F1A60 with the caller's R0 and R1, then with (2, R7). It then pops the
            // six-word frame pushed by FUN_027F1988 and returns through the saved R14.
            NoteEntry(0x027F1A44);
            var lr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027F1A48u))
                {
                    goto resume_0x027F1A48;
                }
                if (TakePendingResume(0x027F1A54u))
                {
                    goto resume_0x027F1A54;
                }
            }
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x027F1A44);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x027F1A44u);
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F1A48;
            PushActiveCall(0x027F1A48);
            Funcs.FUN_027F1A60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F1A48))
            {
                return;
            }
        resume_0x027F1A48:
            Scheduler.Cycles += 12;
            // For the selector paths above, R7 is 0, so this call is FUN_027F1A60(2, 0).
            ctx.R1 = ctx.R7;
            ctx.R0 = 0x2;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F1A54;
            PushActiveCall(0x027F1A54);
            Funcs.FUN_027F1A60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F1A54))
            {
                return;
            }
        resume_0x027F1A54:
            Scheduler.Cycles += 10;
            {
                // Restores R3-R7 and R14 from the frame in the same order they were stored, then
                // releases its 0x18 bytes.
                uint addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 0x4);
                ctx.R5 = Memory.Read32(addr + 0x8);
                ctx.R6 = Memory.Read32(addr + 0xc);
                ctx.R7 = Memory.Read32(addr + 0x10);
                ctx.R14 = Memory.Read32(addr + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6);
            }
            ctx.R13 = ctx.R13 + 0x18;
            {
                // If the restored R14 equals the entry return address, control simply returns to
                // the C# caller. Otherwise the target is treated as a jump.
                var target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != (lr & ~1u))
                {
                    // A target inside this routine's own code, other than a known resume point,
                    // cannot be reached from here and raises a JumpError.
                    if ((target & ~1u) >= 0x027F1A46u && (target & ~1u) < 0x027F1A5Cu)
                    {
                        throw JumpError("FUN_027F1A44", 0x027F1A58u, target);
                    }
                    // Any other target is dispatched through IndirectJump and then TailJump.
                    var _tgt = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, _tgt, lr);
                }
                // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address. An
                // odd R14 therefore continues in Thumb state.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1) << 5), 0xFF);
            }
        }

        // ---- static_2_027F1A54 ----
        public static void static_2_027F1A54(RecompContext ctx)
        {
            // Shared epilogue for FUN_027F1988's paths: it pops R3-R7 and R14 from the 0x18-byte
            // frame and returns. It pushes nothing itself, so it must only be reached while that
            // frame is on top of the stack.
            NoteEntry(0x027F1A54);
            var lr = ctx.R14 & ~1u;
            Scheduler.Cycles += 10;
            NoteBlock(ctx, 0x027F1A54);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x027F1A54u);
            {
                uint addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 0x4);
                ctx.R5 = Memory.Read32(addr + 0x8);
                ctx.R6 = Memory.Read32(addr + 0xc);
                ctx.R7 = Memory.Read32(addr + 0x10);
                ctx.R14 = Memory.Read32(addr + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6);
            }
            ctx.R13 = ctx.R13 + 0x18;
            {
                var target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != (lr & ~1u))
                {
                    // Only addresses within this epilogue, 0x027F1A56 up to 0x027F1A5C, count as
                    // internal targets here.
                    if ((target & ~1u) >= 0x027F1A56u && (target & ~1u) < 0x027F1A5Cu)
                    {
                        throw JumpError("static_2_027F1A54", 0x027F1A58u, target);
                    }
                    var _tgt = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, _tgt, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1) << 5), 0xFF);
            }
        }

        // ---- FUN_027F1A60 ----
        public static void FUN_027F1A60(RecompContext ctx)
        {
            // Takes a slot index in R0 and a flag in R1. It processes every entry reachable from
            // the slot's head value, with 0xFFFFFFFF ending the walk, and calls helpers according
            // to the index and flag.
            NoteEntry(0x027F1A60);
            var lr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027F1A98u))
                {
                    goto resume_0x027F1A98;
                }
                if (TakePendingResume(0x027F1AA0u))
                {
                    goto resume_0x027F1AA0;
                }
                if (TakePendingResume(0x027F1AB4u))
                {
                    goto resume_0x027F1AB4;
                }
                if (TakePendingResume(0x027F1AD4u))
                {
                    goto resume_0x027F1AD4;
                }
                if (TakePendingResume(0x027F1AE0u))
                {
                    goto resume_0x027F1AE0;
                }
            }
            Scheduler.Cycles += 68;
            NoteBlock(ctx, 0x027F1A60);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x027F1A60u);
            // Saves R3-R11 and R14 in a 0x28-byte frame, since the loop keeps its state in R4-R11
            // across calls.
            ctx.R13 = ctx.R13 - 0x28;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            Memory.Write32(ctx.R13 + 0x8, ctx.R5);
            Memory.Write32(ctx.R13 + 0xc, ctx.R6);
            Memory.Write32(ctx.R13 + 0x10, ctx.R7);
            Memory.Write32(ctx.R13 + 0x14, ctx.R8);
            Memory.Write32(ctx.R13 + 0x18, ctx.R9);
            Memory.Write32(ctx.R13 + 0x1c, ctx.R10);
            Memory.Write32(ctx.R13 + 0x20, ctx.R11);
            Memory.Write32(ctx.R13 + 0x24, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 10);
            // The slot table base is read through the pointer stored at 0x027F1AE8. It is re-read
            // later in the loop rather than kept in a register.
            ctx.R5 = Word(0x027F1AE8u);
            ctx.R2 = 0xc;
            ctx.R10 = ctx.R0;
            // The multiply cost depends on the value of the multiplier operand, here the constant
            // 12.
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R2);
            // R8 is the slot's byte offset, index × 12. For example, index 2 gives 24, so the head
            // word is read at base + 0x194 + 24.
            ctx.R8 = ctx.R10 * ctx.R2;
            ctx.R3 = Word(ctx.R5);
            // 0xC - 0xD wraps to 0xFFFFFFFF, the end marker compared against the head.
            ctx.R0 = ctx.R2 - 0xd;
            ctx.R2 = ctx.R3 + ctx.R8;
            ctx.R6 = Word(ctx.R2 + 0x194);
            ctx.R9 = ctx.R1;
            {
                var n = ctx.R6 - ctx.R0;
                ctx.N = (int)n < 0;
                ctx.Z = n == 0;
                ctx.C = ctx.R6 >= ctx.R0;
                ctx.V = (int)((ctx.R6 ^ ctx.R0) & (ctx.R6 ^ n)) < 0;
            }
            // An empty slot, with head 0xFFFFFFFF, goes straight to the epilogue without calling
            // any helper.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto resume_0x027F1AE0;
            }
            Scheduler.Cycles += 8;
            // R11 = 2 is the value stored into each entry, and R4 = 0xFFFFFFFF is the end marker
            // checked at the loop's bottom.
            ctx.R11 = 0x2;
            ctx.R4 = 0xffffffff;
        // Loop head. Each pass handles the entry in R6 and is also a resume point.
        resume_0x027F1A98:
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x027F1A98);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x027F1A98u);
            // The next value is taken from FUN_037F89D8 for the current entry before that entry is
            // processed, and kept in R7.
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027F1AA0;
            PushActiveCall(0x027F1AA0);
            Funcs.FUN_037F89D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F1AA0))
            {
                return;
            }
        resume_0x027F1AA0:
            Scheduler.Cycles += 12;
            ctx.R7 = ctx.R0;
            {
                var n = ctx.R10 - 0x2;
                ctx.N = (int)n < 0;
                ctx.Z = n == 0;
                ctx.C = ctx.R10 >= 0x2;
                ctx.V = (int)((ctx.R10 ^ 0x2) & (ctx.R10 ^ n)) < 0;
            }
            // Index 2 skips the FUN_027EC6F8 call. Any other index passes the entry address + 0x10
            // in R0.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R6 + 0x10;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027F1AB4;
                PushActiveCall(0x027F1AB4);
                Funcs.FUN_027EC6F8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1AB4))
                {
                    return;
                }
            }
        resume_0x027F1AB4:
            Scheduler.Cycles += 26;
            // Every visited entry gets the halfword 2 stored at offset 0x18, whatever the index or
            // flag.
            Memory.Write16(ctx.R6 + 0x18, (ushort)ctx.R11);
            {
                var n = ctx.R9 - 0x0;
                ctx.N = (int)n < 0;
                ctx.Z = n == 0;
                ctx.C = ctx.R9 >= 0x0;
                ctx.V = (int)((ctx.R9 ^ 0x0) & (ctx.R9 ^ n)) < 0;
            }
            // A zero flag skips FUN_027F0994. Otherwise it gets R0 = the slot's address (base +
            // 0x194 + index × 12) and R1 = the entry.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 22;
                ctx.R0 = Word(ctx.R5);
                ctx.R1 = ctx.R6;
                ctx.R0 = ctx.R0 + 0x194;
                ctx.R0 = ctx.R0 + ctx.R8;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027F1AD4;
                PushActiveCall(0x027F1AD4);
                Funcs.FUN_027F0994(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1AD4))
                {
                    return;
                }
            }
        resume_0x027F1AD4:
            Scheduler.Cycles += 12;
            // Advances to the value saved before processing, and loops again unless it is
            // 0xFFFFFFFF.
            ctx.R6 = ctx.R7;
            {
                var n = ctx.R7 - ctx.R4;
                ctx.N = (int)n < 0;
                ctx.Z = n == 0;
                ctx.C = ctx.R7 >= ctx.R4;
                ctx.V = (int)((ctx.R7 ^ ctx.R4) & (ctx.R7 ^ n)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto resume_0x027F1A98;
            }
        // Shared epilogue: restores R3-R11 and R14 and releases the 0x28-byte frame.
        resume_0x027F1AE0:
            {
                Scheduler.Cycles += 10;
                {
                    uint addr = ctx.R13;
                    ctx.R3 = Memory.Read32(addr);
                    ctx.R4 = Memory.Read32(addr + 0x4);
                    ctx.R5 = Memory.Read32(addr + 0x8);
                    ctx.R6 = Memory.Read32(addr + 0xc);
                    ctx.R7 = Memory.Read32(addr + 0x10);
                    ctx.R8 = Memory.Read32(addr + 0x14);
                    ctx.R9 = Memory.Read32(addr + 0x18);
                    ctx.R10 = Memory.Read32(addr + 0x1c);
                    ctx.R11 = Memory.Read32(addr + 0x20);
                    ctx.R14 = Memory.Read32(addr + 0x24);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 10);
                }
                ctx.R13 = ctx.R13 + 0x28;
                {
                    var target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    if ((target & ~1u) != (lr & ~1u))
                    {
                        // A return target that equals one of this routine's labels continues at
                        // that label instead of leaving the method.
                        switch (target & ~1u)
                        {
                            case 0x027F1A98u:
                                goto resume_0x027F1A98;
                            case 0x027F1AB4u:
                                goto resume_0x027F1AB4;
                            case 0x027F1AD4u:
                                goto resume_0x027F1AD4;
                            case 0x027F1AE0u:
                                goto resume_0x027F1AE0;
                        }
                        // Targets between 0x027F1A62 and 0x027F1AE8 that match no label raise a
                        // JumpError.
                        if ((target & ~1u) >= 0x027F1A62u && (target & ~1u) < 0x027F1AE8u)
                        {
                            throw JumpError("FUN_027F1A60", 0x027F1AE4u, target);
                        }
                        var _tgt = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, _tgt, lr);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1) << 5), 0xFF);
                }
            }
        }

        // ---- FUN_027F1AEC ----
        public static void FUN_027F1AEC(RecompContext ctx)
        {
            // Saves R3 and R14, calls FUN_027F1B04 with the caller's registers, then calls
            // FUN_027F09CC with R0 = 1. It then restores and returns through the saved R14.
            NoteEntry(0x027F1AEC);
            var lr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027F1AF4u))
                {
                    goto resume_0x027F1AF4;
                }
                if (TakePendingResume(0x027F1AFCu))
                {
                    goto resume_0x027F1AFC;
                }
            }
            Scheduler.Cycles += 22;
            NoteBlock(ctx, 0x027F1AEC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x027F1AECu);
            // An 8-byte frame holds R3 and R14, because both calls overwrite R14.
            ctx.R13 = ctx.R13 - 0x8;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2);
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F1AF4;
            PushActiveCall(0x027F1AF4);
            Funcs.FUN_027F1B04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F1AF4))
            {
                return;
            }
        resume_0x027F1AF4:
            Scheduler.Cycles += 8;
            // FUN_027F09CC runs only after FUN_027F1B04 has returned and any unwind has resumed
            // here.
            ctx.R0 = 0x1;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F1AFC;
            PushActiveCall(0x027F1AFC);
            Funcs.FUN_027F09CC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F1AFC))
            {
                return;
            }
        resume_0x027F1AFC:
            Scheduler.Cycles += 10;
            {
                uint addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr);
                ctx.R14 = Memory.Read32(addr + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2);
            }
            ctx.R13 = ctx.R13 + 0x8;
            {
                var target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != (lr & ~1u))
                {
                    // Targets from 0x027F1AEE up to 0x027F1B04 lie inside this routine, have no
                    // resume label, and raise a JumpError.
                    if ((target & ~1u) >= 0x027F1AEEu && (target & ~1u) < 0x027F1B04u)
                    {
                        throw JumpError("FUN_027F1AEC", 0x027F1B00u, target);
                    }
                    var _tgt = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, _tgt, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1) << 5), 0xFF);
            }
        }
    }
}
