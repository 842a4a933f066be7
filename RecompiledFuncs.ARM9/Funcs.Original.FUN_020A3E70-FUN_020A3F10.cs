/*
 * These routines run ARM Thumb functions against a RecompContext, moving values between registers,
 * guest memory and the cycle counter in Scheduler. Most of them take an object pointer in R0, keep
 * it in R4 across calls to other Funcs methods, and hand the same pointer back in R0. FUN_020A3EA8
 * has no stack frame: it decrements counters inside the object and returns 1 or 0. Each routine
 * follows the same order: a resume check, an entry cycle charge, event handling, a push of R4 and
 * R14, the body, a pop, and a return. That return either goes back to the caller or becomes an
 * indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Decrements the word at 0x021A7550, then passes R0+0x2C, R0+24, R0 and R0 to four calls
        /// in turn. It stores a constant at R0+24 before the second call and returns the incoming
        /// R0.
        /// </summary>
        public static void FUN_020A3E70(RecompContext ctx)
        {
            NoteEntry(0x020A3E70u);
            // The caller's return address with the Thumb bit cleared, taken before any call
            // overwrites R14. The epilogue compares the popped PC with it to tell a plain return
            // from a jump elsewhere.
            uint _tailReturn = ctx.R14 & ~1u;
            // When execution resumes after an unwind, control jumps straight to the label after
            // the matching call. That skips the push, so the epilogue's pop relies on R13 and the
            // two saved words still being as the earlier pass left them.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020A3E84u)) goto L_020A3E84;
                if (TakePendingResume(0x020A3E90u)) goto L_020A3E90;
                if (TakePendingResume(0x020A3E96u)) goto L_020A3E96;
                if (TakePendingResume(0x020A3E9Cu)) goto L_020A3E9C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3E60u, 8, true) + CPUTiming.FetchCycles(0x020A3E80u, 2, true);
            NoteBlock(ctx, 0x020A3E70u);
            // Events are serviced once per entry, after the block's fetch cost is charged and
            // before any guest memory is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020A3E70u);
            }
            // Push of R4 and R14: R4 goes to SP-8 and R14 to SP-4, then SP drops by 8. The
            // epilogue pops them in the same layout.
            uint spBase = ctx.R13;
            uint spPreDec = spBase - 8u;
            Memory.Write32(spPreDec, ctx.R4);
            Memory.Write32(spPreDec + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spPreDec, 2, true);
            ctx.R13 = spBase - 8u;
            // R4 keeps the incoming pointer for the whole body, because each callee may change R0
            // to R3.
            ctx.R4 = ctx.R0;
            // Charges the word read that supplies the constant address loaded on the next line.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3EA0u);
            ctx.R0 = 0x021A7550u;
            ctx.R1 = Loads.Word(ctx.R0);
            // There is no underflow check, so a stored 0 becomes 0xFFFFFFFF.
            ctx.R1 -= 0x00000001u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R0;
                uint _b = 0x0000002Cu;
                uint _r = _a + _b;
                // C is set when the unsigned sum wraps. V is set when both operands share a sign
                // that differs from the result. For example, 0xFFFFFFF0 + 0x2C gives 0x1C with C
                // true and V false.
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C4E8u, true);
            // Bit 0 is set so that a return through R14 resumes in Thumb state at 0x020A3E84.
            ctx.R14 = 0x020A3E85u;
            PushActiveCall(0x020A3E84u);
            Funcs.FUN_0202C4E8(ctx);
            PopActiveCall();
            // If a callee starts unwinding and this frame is not the resume point, the method
            // returns at once and skips its own pop. The frame stays on the guest stack for the
            // resumed pass to pop.
            if (IsUnwinding && !TryResumeAt(0x020A3E84u)) return;
        L_020A3E84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3E80u, 6, true);
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3EA4u);
            ctx.R1 = 0x02108438u;
            {
                uint _a = ctx.R0;
                uint _b = 24u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // The address is R4+24, the same value just placed in R0, so the next call receives a
            // pointer to the word written here.
            Memory.Write32(ctx.R4 + 24u, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209E9CCu, true);
            ctx.R14 = 0x020A3E91u;
            PushActiveCall(0x020A3E90u);
            Funcs.FUN_0209E9CC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A3E90u)) return;
        L_020A3E90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3E80u, 3, true);
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R0;
                uint _b = 0x00000000u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ACu, true);
            ctx.R14 = 0x020A3E97u;
            PushActiveCall(0x020A3E96u);
            Funcs.FUN_020250AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A3E96u)) return;
        L_020A3E96:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3E80u, 3, true);
            // Adding 0 copies R4 into R0 and sets N and Z from it. C and V always come out false,
            // because adding zero can neither wrap nor overflow.
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R0;
                uint _b = 0x00000000u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x020A3E9Du;
            PushActiveCall(0x020A3E9Cu);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A3E9Cu)) return;
        L_020A3E9C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A3E80u, 2, true);
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R0;
                uint _b = 0x00000000u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // Pop of R4 and PC from the two words pushed in the prologue. R0 still holds the
            // incoming pointer as the return value.
            uint spBase2 = ctx.R13;
            uint sp = spBase2;
            ctx.R4 = Memory.Read32(sp);
            uint _pc = Memory.Read32(sp + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
            ctx.R13 = spBase2 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
            // A match means an ordinary return to the caller. Any other popped address is handled
            // as an indirect jump.
            if ((_pc & ~1u) != _tailReturn)
            {
                // The unsigned subtraction checks for a target inside this method's own body,
                // 0x020A3E72 to 0x020A3EA7. A target such as 0x020A3E84 gives 0x12, which is below
                // 54, and throws. A target below the start wraps to a huge value and passes on.
                if ((_pc & ~1u) - (0x020A3E70u + 2u) < 54u) throw JumpError("FUN_020A3E70", 0x020A3E9Eu, _pc);
                uint _tailReturn2 = ctx.R14;
                // Runs the foreign target, then TailJump reconciles the R14 saved just before it
                // with the original return address.
                IndirectJump(ctx, _pc);
                TailJump(ctx, _tailReturn2, _tailReturn);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is rebuilt from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | (_pc & 1u) << 5);
        }

        /// <summary>
        /// Works on the object at R0. If the word at +0x5E4 is non-zero, it subtracts 0x1000 from
        /// the word at +104 and decrements the +0x5E4 word. It then decrements the halfword at
        /// +0x5DC and returns 1 if that halfword is still non-zero, or 0 if it has reached zero.
        /// </summary>
        public static void FUN_020A3EA8(RecompContext ctx)
        {
            NoteEntry(0x020A3EA8u);
            uint _tailReturn = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020A3EC0u)) goto L_020A3EC0;
                if (TakePendingResume(0x020A3ED2u)) goto L_020A3ED2;
            }
            // This is a leaf routine with no push. The return later goes through R14 directly
            // instead of a popped PC.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3EA0u, 4, true);
            NoteBlock(ctx, 0x020A3EA8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020A3EA8u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3ED8u);
            ctx.R2 = 0x000005E4u;
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R2);
            {
                uint _val = ctx.R1;
                ctx.Z = _val == 0;
            }
            // Only Z is tested. A zero counter skips the adjustment and charges just the branch
            // cost.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3EC0u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3EA0u, 8, true);
                ctx.R1 = 0x00000001u;
                ctx.R3 = Loads.Word(ctx.R0 + 104u);
                // 1 << 12 = 0x1000, so a field holding 0x3000 becomes 0x2000. A value below 0x1000
                // wraps around, because no check is made.
                ctx.R1 <<= 12;
                ctx.R1 = ctx.R3 - ctx.R1;
                Memory.Write32(ctx.R0 + 104u, ctx.R1);
                // The counter is read again instead of reusing R1, because R1 was overwritten by
                // the subtraction result.
                ctx.R1 = Loads.Word(ctx.R0 + ctx.R2);
                ctx.R1 -= 0x00000001u;
                Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
            }
        L_020A3EC0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3EC0u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3EDCu);
            ctx.R1 = 0x000005DCu;
            // Halfword decrement. For a stored 0, R2 becomes 0xFFFFFFFF and is truncated to 0xFFFF
            // on write. The reload is then non-zero, so the method returns 1.
            ctx.R2 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R2 -= 0x00000001u;
            Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R2);
            // The reload comes from memory, so the compare sees the truncated 16-bit value and not
            // the 32-bit R2.
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            {
                uint _a = ctx.R0;
                uint _b = 0x00000000u;
                uint _r = _a - _b;
                // This compare against 0 updates Z, C and V, but leaves N as the earlier code set
                // it.
                ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3ED2u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3EC0u, 2, true);
                {
                    // Result 1 for a counter that is still non-zero. N and Z are set as a
                    // flag-setting move would set them.
                    uint _r = 0x00000001u;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                    ctx.R0 = _r;
                }
                uint __tailBase = ctx.R14;
                uint _pc = __tailBase;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
                if ((_pc & ~1u) != _tailReturn)
                {
                    // A link target that falls on one of this method's own labels is continued in
                    // place instead of being dispatched as an outside jump.
                    if ((_pc & ~1u) == 0x020A3EC0u) goto L_020A3EC0;
                    if ((_pc & ~1u) == 0x020A3ED2u) goto L_020A3ED2;
                    // This covers the range 0x020A3EAA to 0x020A3EDF. A target inside it that is
                    // not one of the two labels cannot be reached and throws.
                    if ((_pc & ~1u) - (0x020A3EA8u + 2u) < 54u) throw JumpError("FUN_020A3EA8", 0x020A3ED0u, _pc);
                    uint _tailReturn2 = ctx.R14;
                    IndirectJump(ctx, _pc);
                    TailJump(ctx, _tailReturn2, _tailReturn);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | (ctx.R14 & 1u) << 5);
                return;
            }
        L_020A3ED2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3EC0u, 2, true);
            {
                // Result 0 when the halfword counter has just reached zero. Z ends up set and N
                // clear.
                uint _r = 0x00000000u;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.R0 = _r;
            }
            uint _pc2 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc2, (_pc2 & 1) != 0);
            if ((_pc2 & ~1u) != _tailReturn)
            {
                if ((_pc2 & ~1u) == 0x020A3EC0u) goto L_020A3EC0;
                if ((_pc2 & ~1u) == 0x020A3ED2u) goto L_020A3ED2;
                if ((_pc2 & ~1u) - (0x020A3EA8u + 2u) < 54u) throw JumpError("FUN_020A3EA8", 0x020A3ED4u, _pc2);
                uint _tailReturn2 = ctx.R14;
                IndirectJump(ctx, _pc2);
                TailJump(ctx, _tailReturn2, _tailReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | (ctx.R14 & 1u) << 5);
        }

        /// <summary>
        /// Stores a constant into the first word of the object at R0, then calls FUN_0209E9CC and
        /// FUN_0205799C with that same pointer. It returns the pointer in R0.
        /// </summary>
        public static void FUN_020A3EE0(RecompContext ctx)
        {
            NoteEntry(0x020A3EE0u);
            uint _tailReturn = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020A3EECu)) goto L_020A3EEC;
                if (TakePendingResume(0x020A3EF2u)) goto L_020A3EF2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3EE0u, 6, true);
            NoteBlock(ctx, 0x020A3EE0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020A3EE0u);
            }
            // Same push layout as the other framed routines: R4 at SP-8, R14 at SP-4.
            uint spBase = ctx.R13;
            uint spPreDec = spBase - 8u;
            Memory.Write32(spPreDec, ctx.R4);
            Memory.Write32(spPreDec + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spPreDec, 2, true);
            ctx.R13 = spBase - 8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3EF8u);
            ctx.R1 = 0x02108438u;
            {
                // The flag-setting move puts the pointer in R4 while R0 keeps it too. The store
                // below and the first call therefore both use offset 0 of the object.
                uint _a = ctx.R0;
                uint _b = 0x00000000u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R4 = _r;
            }
            Memory.Write32(ctx.R4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209E9CCu, true);
            // Bit 0 of the link value marks a Thumb return to 0x020A3EEC.
            ctx.R14 = 0x020A3EEDu;
            PushActiveCall(0x020A3EECu);
            Funcs.FUN_0209E9CC(ctx);
            PopActiveCall();
            // Unwinding returns without popping, as in FUN_020A3E70, so a later resume at a label
            // reuses the frame still on the stack.
            if (IsUnwinding && !TryResumeAt(0x020A3EECu)) return;
        L_020A3EEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3EE0u, 3, true);
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R0;
                uint _b = 0x00000000u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x020A3EF3u;
            PushActiveCall(0x020A3EF2u);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A3EF2u)) return;
        L_020A3EF2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A3EE0u, 2, true);
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R0;
                uint _b = 0x00000000u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // Restores R4 and reads the return PC from the frame. R13 goes back up by 8 only after
            // both words are read.
            uint spBase2 = ctx.R13;
            uint sp = spBase2;
            ctx.R4 = Memory.Read32(sp);
            uint _pc = Memory.Read32(sp + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
            ctx.R13 = spBase2 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
            if ((_pc & ~1u) != _tailReturn)
            {
                // The guarded range is 0x020A3EE2 to 0x020A3EFB. Targets outside it, including the
                // entry 0x020A3EE0 itself, are passed on to IndirectJump.
                if ((_pc & ~1u) - (0x020A3EE0u + 2u) < 26u) throw JumpError("FUN_020A3EE0", 0x020A3EF4u, _pc);
                uint _tailReturn2 = ctx.R14;
                IndirectJump(ctx, _pc);
                TailJump(ctx, _tailReturn2, _tailReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | (_pc & 1u) << 5);
        }

        /// <summary>
        /// Calls FUN_0202FAB8 with R0+24, then FUN_020250AC with the original pointer, and returns
        /// that pointer in R0.
        /// </summary>
        public static void FUN_020A3EFC(RecompContext ctx)
        {
            NoteEntry(0x020A3EFCu);
            uint _tailReturn = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020A3F06u)) goto L_020A3F06;
                if (TakePendingResume(0x020A3F0Cu)) goto L_020A3F0C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3EE0u, 2, true) + CPUTiming.FetchCycles(0x020A3F00u, 3, true);
            NoteBlock(ctx, 0x020A3EFCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020A3EFCu);
            }
            uint spBase = ctx.R13;
            uint spPreDec = spBase - 8u;
            Memory.Write32(spPreDec, ctx.R4);
            Memory.Write32(spPreDec + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spPreDec, 2, true);
            ctx.R13 = spBase - 8u;
            // The pointer is saved in R4 before R0 is offset, so the second call and the return
            // value see the unmodified address.
            ctx.R4 = ctx.R0;
            {
                uint _a = ctx.R0;
                uint _b = 0x00000018u;
                uint _r = _a + _b;
                // For R0 = 0x02200000 the first call receives 0x02200018. C would be set only if
                // the pointer were 0xFFFFFFE8 or above.
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FAB8u, true);
            ctx.R14 = 0x020A3F07u;
            PushActiveCall(0x020A3F06u);
            Funcs.FUN_0202FAB8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A3F06u)) return;
        L_020A3F06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3F00u, 3, true);
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R0;
                uint _b = 0x00000000u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ACu, true);
            ctx.R14 = 0x020A3F0Du;
            PushActiveCall(0x020A3F0Cu);
            Funcs.FUN_020250AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A3F0Cu)) return;
        L_020A3F0C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A3F00u, 2, true);
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R0;
                uint _b = 0x00000000u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            uint spBase2 = ctx.R13;
            uint sp = spBase2;
            ctx.R4 = Memory.Read32(sp);
            uint _pc = Memory.Read32(sp + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
            ctx.R13 = spBase2 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
            if ((_pc & ~1u) != _tailReturn)
            {
                // Rejects targets from 0x020A3EFE to 0x020A3F0F, which are inside this short body.
                if ((_pc & ~1u) - (0x020A3EFCu + 2u) < 18u) throw JumpError("FUN_020A3EFC", 0x020A3F0Eu, _pc);
                uint _tailReturn2 = ctx.R14;
                IndirectJump(ctx, _pc);
                TailJump(ctx, _tailReturn2, _tailReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | (_pc & 1u) << 5);
        }

        /// <summary>
        /// Runs the same two calls as FUN_020A3EFC and then FUN_0205799C on the same pointer. It
        /// returns the pointer in R0.
        /// </summary>
        public static void FUN_020A3F10(RecompContext ctx)
        {
            NoteEntry(0x020A3F10u);
            uint _tailReturn = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020A3F1Au)) goto L_020A3F1A;
                if (TakePendingResume(0x020A3F20u)) goto L_020A3F20;
                if (TakePendingResume(0x020A3F26u)) goto L_020A3F26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3F00u, 5, true);
            NoteBlock(ctx, 0x020A3F10u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020A3F10u);
            }
            uint spBase = ctx.R13;
            uint spPreDec = spBase - 8u;
            Memory.Write32(spPreDec, ctx.R4);
            Memory.Write32(spPreDec + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spPreDec, 2, true);
            ctx.R13 = spBase - 8u;
            // R4 holds the pointer across all three calls. Each callee receives it again through
            // R0, because a callee may change R0.
            ctx.R4 = ctx.R0;
            {
                uint _a = ctx.R0;
                uint _b = 0x00000018u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FAB8u, true);
            ctx.R14 = 0x020A3F1Bu;
            PushActiveCall(0x020A3F1Au);
            Funcs.FUN_0202FAB8(ctx);
            PopActiveCall();
            // Each of the three calls has its own resume label, so an unwind at any call can later
            // continue exactly after it.
            if (IsUnwinding && !TryResumeAt(0x020A3F1Au)) return;
        L_020A3F1A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3F00u, 3, true);
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R0;
                uint _b = 0x00000000u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ACu, true);
            ctx.R14 = 0x020A3F21u;
            PushActiveCall(0x020A3F20u);
            Funcs.FUN_020250AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A3F20u)) return;
        L_020A3F20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3F20u, 3, true);
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R0;
                uint _b = 0x00000000u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x020A3F27u;
            PushActiveCall(0x020A3F26u);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A3F26u)) return;
        L_020A3F26:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A3F20u, 2, true);
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R0;
                uint _b = 0x00000000u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            uint spBase2 = ctx.R13;
            uint sp = spBase2;
            ctx.R4 = Memory.Read32(sp);
            uint _pc = Memory.Read32(sp + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
            ctx.R13 = spBase2 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
            if ((_pc & ~1u) != _tailReturn)
            {
                // The guarded range is 0x020A3F12 to 0x020A3F29. An address there that is not the
                // caller's return address throws.
                if ((_pc & ~1u) - (0x020A3F10u + 2u) < 24u) throw JumpError("FUN_020A3F10", 0x020A3F28u, _pc);
                uint _tailReturn2 = ctx.R14;
                IndirectJump(ctx, _pc);
                TailJump(ctx, _tailReturn2, _tailReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | (_pc & 1u) << 5);
        }
    }
}
