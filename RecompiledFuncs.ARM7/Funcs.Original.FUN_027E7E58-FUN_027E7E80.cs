/*
 * Runs a group of ARM7 guest routines against a shared RecompContext: ctx.R0–R14 and the N/Z/C/V
 * flags hold the CPU registers, and Memory holds guest memory. static_2_027E7DB0 updates halfword
 * fields reached through R8 and the stack, calls helpers, then falls straight into FUN_027E7E58,
 * which frees a 716-byte frame and pops the saved registers. FUN_027E7E80 builds and frees its own
 * frame around a chain of calls, one of them made through the jump stub FUN_027E7E74. Every
 * routine adds fixed costs to Scheduler.Cycles and services events once the count reaches
 * Scheduler.NextEvent; HasPendingResume lets an unwound call chain re-enter at the label after any
 * call.
 */
using LibRecomp;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.CPUTiming;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Relies on the caller's frame: it reads SP+116 and SP+200 and passes SP+204 as a buffer,
        /// and its tail, FUN_027E7E58, expects SP to sit 716 bytes below nine saved words (R4–R11
        /// and the return address).
        /// </summary>
        public static void static_2_027E7DB0(RecompContext ctx)
        {
            NoteEntry(0x027E7DB0);
            // When a callee unwound earlier, TakePendingResume picks the call site to continue
            // after, so the work before that call is not repeated.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027E7DD8)) goto label_0x027E7DD8;
                if (TakePendingResume(0x027E7DF4)) goto label_0x027E7DF4;
                if (TakePendingResume(0x027E7E44)) goto label_0x027E7E44;
            }
            Scheduler.Cycles += 74;
            NoteBlock(ctx, 0x027E7DB0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x027E7DB0);
            ctx.R5 = 0;
            // Clears the halfword at R8+158 using R5, which is still 0 here; R5 is later reused as
            // the zero stack argument at SP+4.
            Memory.Write16((uint)(ctx.R8 + 158), (ushort)ctx.R5);
            ctx.R7 = Word(0x027E7E6C);
            ctx.R1 = Halfword((uint)(ctx.R13 + 200));
            // The mask is the literal word minus 215, so a literal W masks the halfword at SP+200
            // with W−215. R7 keeps the unmodified W for the stores further down.
            ctx.R0 = unchecked(ctx.R7 - 215);
            ctx.R0 = ctx.R1 & ctx.R0;
            Memory.Write16((uint)(ctx.R13 + 200), (ushort)ctx.R0);
            ctx.R6 = Word((uint)(ctx.R13 + 116));
            // R4 copies the zero in R5. It is later zero-extended into the fourth stack argument
            // and stored at R8+110, so both of those receive 0.
            ctx.R4 = ctx.R5;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E7DD8;
            PushActiveCall(0x027E7DD8);
            Funcs.FUN_037FE584(ctx);
            PopActiveCall();
            // If the callee is unwinding and execution cannot resume at this return address, the
            // method returns at once. A later call with a pending resume re-enters at the label
            // below.
            if (IsUnwinding && !TryResumeAt(0x027E7DD8)) return;
            label_0x027E7DD8:
            Scheduler.Cycles += 60;
            // The two signed halfwords at R8+98 and R8+100 are each incremented between the calls
            // to FUN_037FE584 and FUN_037FE598. The store keeps only the low 16 bits, so 0x7FFF
            // becomes 0x8000 (−32768).
            ctx.R1 = SignedHalfword((uint)(ctx.R8 + 98));
            ctx.R1 = unchecked(ctx.R1 + 1);
            Memory.Write16((uint)(ctx.R8 + 98), (ushort)ctx.R1);
            ctx.R1 = SignedHalfword((uint)(ctx.R8 + 100));
            ctx.R1 = unchecked(ctx.R1 + 1);
            Memory.Write16((uint)(ctx.R8 + 100), (ushort)ctx.R1);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E7DF4;
            PushActiveCall(0x027E7DF4);
            Funcs.FUN_037FE598(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E7DF4)) return;
            label_0x027E7DF4:
            Scheduler.Cycles += 172;
            // Shifting left and then right by 16 on a uint zero-extends the low halfword. For
            // example, R6 = 0x12345678 gives 0x5678.
            ctx.R0 = ctx.R6 << 16;
            ctx.R0 = ctx.R0 >> 16;
            // Six argument words are written at SP..SP+20: the low halves of R6 and R4, zero, the
            // halfword at the literal address, the masked halfword and the word at R8+124. R0–R3
            // carry SP+204, 0, 0 and the low half of R7.
            Memory.Write32((uint)ctx.R13, ctx.R0);
            ctx.R0 = Word(0x027E7E70);
            Memory.Write32((uint)(ctx.R13 + 4), ctx.R5);
            ctx.R1 = Halfword(ctx.R0);
            ctx.R0 = ctx.R4 << 16;
            Memory.Write32((uint)(ctx.R13 + 8), ctx.R1);
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32((uint)(ctx.R13 + 12), ctx.R0);
            ctx.R0 = Halfword((uint)(ctx.R13 + 200));
            ctx.R3 = ctx.R7 << 16;
            Memory.Write32((uint)(ctx.R13 + 16), (uint)ctx.R0);
            ctx.R2 = Word((uint)(ctx.R8 + 124));
            ctx.R1 = 0;
            Memory.Write32((uint)(ctx.R13 + 20), (uint)ctx.R2);
            ctx.R0 = (uint)(ctx.R13 + 204);
            ctx.R2 = ctx.R1;
            ctx.R3 = ctx.R3 >> 16;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027E7E44;
            PushActiveCall(0x027E7E44);
            Funcs.FUN_027E323C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E7E44)) return;
            label_0x027E7E44:
            Scheduler.Cycles += 78;
            // Stores R6, the masked halfword, the literal value W and zero (R4) into consecutive
            // halfwords at R8+104..110.
            Memory.Write16((uint)(ctx.R8 + 104), (ushort)ctx.R6);
            ctx.R0 = Halfword((uint)(ctx.R13 + 200));
            Memory.Write16((uint)(ctx.R8 + 106), (ushort)ctx.R0);
            Memory.Write16((uint)(ctx.R8 + 108), (ushort)ctx.R7);
            Memory.Write16((uint)(ctx.R8 + 110), (ushort)ctx.R4);
            // The final step is a direct call rather than a return, because FUN_027E7E58 finishes
            // this routine's frame teardown and return.
            Funcs.FUN_027E7E58(ctx);
        }

        public static void FUN_027E7E58(RecompContext ctx)
        {
            NoteEntry(0x027E7E58);
            {
                // __ret records where the host caller expects control to come back, with the Thumb
                // bit cleared, so the popped return address can be compared with it.
                var __ret = ctx.R14 & 0xFFFFFFFE;
                Scheduler.Cycles += 14;
                NoteBlock(ctx, 0x027E7E58);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x027E7E58);
                // 716 bytes of locals are discarded before the nine saved words are read back; the
                // order R4..R11 and then R14 matches their stack layout.
                ctx.R13 = ctx.R13 + (uint)716;
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr);
                ctx.R5 = Memory.Read32((uint)(addr + 4));
                ctx.R6 = Memory.Read32((uint)(addr + 8));
                ctx.R7 = Memory.Read32((uint)(addr + 12));
                ctx.R8 = Memory.Read32((uint)(addr + 16));
                ctx.R9 = Memory.Read32((uint)(addr + 20));
                ctx.R10 = Memory.Read32((uint)(addr + 24));
                ctx.R11 = Memory.Read32((uint)(addr + 28));
                ctx.R14 = Memory.Read32((uint)(addr + 32));
                // The block cost is reduced by SequentialSaving for the nine consecutive word
                // reads.
                Scheduler.Cycles -= SequentialSaving((uint)(addr), 9);
                ctx.R13 = (uint)(addr + 36);
                uint targetHost = ctx.R14;
                Scheduler.Cycles += JumpCycles(targetHost, (targetHost & 1) != 0);
                // A popped address equal to __ret means an ordinary return to the host caller. An
                // address inside this routine's own body cannot be reached and raises JumpError.
                // Any other address is followed by IndirectJump and TailJump.
                if ((targetHost & 0xFFFFFFFE) == __ret) goto __epilogue;
                if ((targetHost & 0xFFFFFFFE) >= (uint)0x027E7E5A && (targetHost & 0xFFFFFFFE) < (uint)0x027E7E64) throw JumpError("FUN_027E7E58", 0x027E7E60, targetHost);
                {
                    uint callerLR = ctx.R14;
                    IndirectJump(ctx, targetHost);
                    TailJump(ctx, callerLR, __ret);
                }
                __epilogue: ;
            }
            // Copies bit 0 of R14 into CPSR bit 5, the Thumb state flag, so an odd return address
            // resumes in Thumb state. For example, R14 = 0x02001235 sets the bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
        }

        /// <summary>
        /// Jumps to the address held in the literal word at 0x027E7E7C. R14 is left unchanged, so
        /// the target returns directly to this routine's caller.
        /// </summary>
        public static void FUN_027E7E74(RecompContext ctx)
        {
            NoteEntry(0x027E7E74);
            {
                var __ret = ctx.R14 & 0xFFFFFFFE;
                Scheduler.Cycles += 10;
                NoteBlock(ctx, 0x027E7E74);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x027E7E74);
                ctx.R12 = Word(0x027E7E7C);
                // R12 is used as the branch register because the code treats it as freely
                // changeable, which leaves R0–R3 intact for the target.
                uint targetHost = ctx.R12;
                Scheduler.Cycles += JumpCycles(targetHost, (targetHost & 1) != 0);
                if ((targetHost & 0xFFFFFFFE) == __ret) goto __epilogue;
                if ((targetHost & 0xFFFFFFFE) >= (uint)0x027E7E76 && (targetHost & 0xFFFFFFFE) < (uint)0x027E7E7C) throw JumpError("FUN_027E7E74", 0x027E7E78, targetHost);
                {
                    uint callerLR = ctx.R14;
                    IndirectJump(ctx, targetHost);
                    TailJump(ctx, callerLR, __ret);
                }
                __epilogue: ;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
        }

        public static void FUN_027E7E80(RecompContext ctx)
        {
            NoteEntry(0x027E7E80);
            {
                var __ret = ctx.R14 & 0xFFFFFFFE;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x027E7E98)) goto label_0x027E7E98;
                    if (TakePendingResume(0x027E7E9C)) goto label_0x027E7E9C;
                    if (TakePendingResume(0x027E7EC0)) goto label_0x027E7EC0;
                    if (TakePendingResume(0x027E7EE4)) goto label_0x027E7EE4;
                    if (TakePendingResume(0x027E7EE8)) goto label_0x027E7EE8;
                    if (TakePendingResume(0x027E7EEC)) goto label_0x027E7EEC;
                    if (TakePendingResume(0x027E7F1C)) goto label_0x027E7F1C;
                    if (TakePendingResume(0x027E7F20)) goto label_0x027E7F20;
                    if (TakePendingResume(0x027E7F58)) goto label_0x027E7F58;
                }
                Scheduler.Cycles += 42;
                NoteBlock(ctx, 0x027E7E80);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x027E7E80);
                // Pushes R4–R8 and R14 (24 bytes), then reserves 536 bytes of locals. The exit at
                // label 0x027E7F58 undoes both steps in reverse.
                uint addr = ctx.R13;
                addr = addr - 24;
                Memory.Write32((uint)(addr), ctx.R4);
                Memory.Write32((uint)(addr + 4), ctx.R5);
                Memory.Write32((uint)(addr + 8), ctx.R6);
                Memory.Write32((uint)(addr + 12), ctx.R7);
                Memory.Write32((uint)(addr + 16), ctx.R8);
                Memory.Write32((uint)(addr + 20), ctx.R14);
                Scheduler.Cycles -= SequentialSaving((uint)(addr), 6);
                ctx.R13 = addr;
                ctx.R13 = ctx.R13 - (uint)536;
                ctx.R1 = Word(0x027E7F64);
                // R4 keeps the incoming R0 because calls overwrite R0; it is later masked and
                // passed to several calls.
                ctx.R4 = ctx.R0;
                // R7 becomes the base pointer read from offset 0x550 of the literal address, and
                // every later field access goes through it.
                ctx.R7 = Word(ctx.R1 + 0x550);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E7E98;
                PushActiveCall(0x027E7E98);
                Funcs.FUN_037FE584(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E7E98)) return;
                label_0x027E7E98:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E7E9C;
                PushActiveCall(0x027E7E9C);
                Funcs.FUN_037FE598(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E7E9C)) return;
                label_0x027E7E9C:
                Scheduler.Cycles += 46;
                // 256 + 0x82 gives offset 0x182 from R7. R4 is ANDed with the halfword there, and
                // that value is both passed to FUN_027E7E74 and kept.
                ctx.R0 = ctx.R7 + (uint)256;
                ctx.R0 = Halfword(ctx.R0 + 0x82);
                ctx.R1 = Word(0x027E7F68);
                ctx.R4 = ctx.R4 & ctx.R0;
                ctx.R8 = Halfword((uint)(ctx.R7 + 58));
                ctx.R0 = ctx.R4;
                ctx.R5 = Halfword(ctx.R1);
                ctx.R6 = Halfword((uint)(ctx.R7 + 106));
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E7EC0;
                PushActiveCall(0x027E7EC0);
                Funcs.FUN_027E7E74(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E7EC0)) return;
                label_0x027E7EC0:
                Scheduler.Cycles += 30;
                ctx.R1 = unchecked(ctx.R8 + 12);
                Scheduler.Cycles += Multiply(ctx.R0);
                {
                    // Computes (R8+12)×R0 + 41 and rounds it down to a multiple of 32. For
                    // example, R8 = 20 and R0 = 3 gives 32×3 + 41 = 137, which becomes 128.
                    uint __product = unchecked(ctx.R1 * ctx.R0);
                    uint val = __product;
                    ctx.R0 = val;
                    ctx.R0 = unchecked(ctx.R0 + 41);
                    ctx.R1 = Halfword((uint)(ctx.R7 + 114));
                    ctx.R0 = unchecked(ctx.R0 & 0xFFFFFFE0);
                    uint ctxRn = ctx.R1;
                    uint cmpB = ctx.R0;
                    uint result = unchecked(ctxRn - cmpB);
                    // These flags follow an ARM compare of the halfword at R7+114 against the
                    // rounded value. N == V below means signed greater-or-equal.
                    ctx.N = (result >> 31) != 0;
                    ctx.Z = result == 0;
                    ctx.C = ctxRn >= cmpB;
                    ctx.V = (((ctxRn ^ cmpB) & (ctxRn ^ result)) >> 31) != 0;
                }
                // If the halfword is at least the computed value, execution continues at
                // 0x027E7EEC. Otherwise FUN_037FCA3C is called with R0 = 2, then FUN_027E2994, and
                // the routine exits. For example, 100 against 128 gives N=1 and V=0, so it takes
                // the call path.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 22;
                    goto label_0x027E7EEC;
                }
                Scheduler.Cycles += 8;
                ctx.R0 = 2;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E7EE4;
                PushActiveCall(0x027E7EE4);
                Funcs.FUN_037FCA3C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E7EE4)) return;
                label_0x027E7EE4:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E7EE8;
                PushActiveCall(0x027E7EE8);
                Funcs.FUN_027E2994(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E7EE8)) return;
                label_0x027E7EE8:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                goto label_0x027E7F58;
                label_0x027E7EEC:
                Scheduler.Cycles += 30;
                // Compares the signed halfword at R7+98 with 1 and, only if it differs, the one at
                // R7+100. Z ends set if either equals 1.
                ctx.R0 = SignedHalfword((uint)(ctx.R7 + 98));
                {
                    uint ctxRn = ctx.R0;
                    uint cmpB = 1;
                    uint result = unchecked(ctxRn - cmpB);
                    ctx.N = (result >> 31) != 0;
                    ctx.Z = result == 0;
                    ctx.C = ctxRn >= cmpB;
                    ctx.V = (((ctxRn ^ cmpB) & (ctxRn ^ result)) >> 31) != 0;
                }
                if (!ctx.Z) Scheduler.Cycles += 2;
                if (!ctx.Z) ctx.R0 = SignedHalfword((uint)(ctx.R7 + 100));
                if (!ctx.Z)
                {
                    uint ctxRn = ctx.R0;
                    uint cmpB = 1;
                    uint result = unchecked(ctxRn - cmpB);
                    ctx.N = (result >> 31) != 0;
                    ctx.Z = result == 0;
                    ctx.C = ctxRn >= cmpB;
                    ctx.V = (((ctxRn ^ cmpB) & (ctxRn ^ result)) >> 31) != 0;
                }
                // If neither halfword equals 1, bit 15 of R6 is cleared and R0 becomes 0 for the
                // stack argument at SP+4. Otherwise FUN_027E8824 supplies R0 and bit 15 is set.
                if (!ctx.Z) ctx.R6 = ctx.R6 & 0xFFFF7FFF;
                if (!ctx.Z) ctx.R0 = 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto label_0x027E7F20;
                }
                Scheduler.Cycles += 26;
                ctx.R0 = Halfword((uint)(ctx.R7 + 110));
                ctx.R1 = Halfword((uint)(ctx.R7 + 108));
                ctx.R3 = Halfword((uint)(ctx.R7 + 64));
                // FUN_027E8824 receives the halfwords at R7+110 and R7+108 in R0 and R1, the
                // masked R4 in R2, and the halfword at R7+64 in R3.
                ctx.R2 = ctx.R4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E7F1C;
                PushActiveCall(0x027E7F1C);
                Funcs.FUN_027E8824(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E7F1C)) return;
                label_0x027E7F1C:
                Scheduler.Cycles += 4;
                ctx.R6 = ctx.R6 | 0x8000;
                label_0x027E7F20:
                Scheduler.Cycles += 128;
                // Builds six argument words at SP..SP+20: the low half of R4, R0 from the branch
                // above, R5, zero, the low half of R6, and zero. The buffer pointer SP+24 goes in
                // R0, and R2 and R3 are zero.
                ctx.R1 = ctx.R4 << 16;
                ctx.R1 = ctx.R1 >> 16;
                Memory.Write32((uint)ctx.R13, ctx.R1);
                uint blockaddr = ctx.R13 + 4;
                Memory.Write32((uint)(blockaddr), ctx.R0);
                Memory.Write32((uint)(blockaddr + 4), ctx.R5);
                Scheduler.Cycles -= SequentialSaving((uint)(blockaddr), 2);
                ctx.R2 = 0;
                ctx.R0 = ctx.R6 << 16;
                Memory.Write32((uint)(ctx.R13 + 12), ctx.R2);
                ctx.R0 = ctx.R0 >> 16;
                Memory.Write32((uint)(ctx.R13 + 16), ctx.R0);
                ctx.R1 = Word(0x027E7F6C);
                ctx.R0 = ctx.R13 + (uint)24;
                ctx.R3 = ctx.R2;
                Memory.Write32((uint)(ctx.R13 + 20), ctx.R2);
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E7F58;
                PushActiveCall(0x027E7F58);
                Funcs.FUN_027E323C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E7F58)) return;
                label_0x027E7F58:
                {
                    Scheduler.Cycles += 14;
                    ctx.R13 = ctx.R13 + (uint)536;
                    uint addr2 = ctx.R13;
                    ctx.R4 = Memory.Read32(addr2);
                    ctx.R5 = Memory.Read32((uint)(addr2 + 4));
                    ctx.R6 = Memory.Read32((uint)(addr2 + 8));
                    ctx.R7 = Memory.Read32((uint)(addr2 + 12));
                    ctx.R8 = Memory.Read32((uint)(addr2 + 16));
                    ctx.R14 = Memory.Read32((uint)(addr2 + 20));
                    Scheduler.Cycles -= SequentialSaving((uint)(addr2), 6);
                    ctx.R13 = (uint)(addr2 + 24);
                }
                uint targetHost = ctx.R14;
                Scheduler.Cycles += JumpCycles(targetHost, (targetHost & 1) != 0);
                if ((targetHost & 0xFFFFFFFE) == __ret) goto __epilogue;
                // A popped return address equal to one of this routine's own labels continues at
                // that label. Any other address inside the body raises JumpError.
                if ((targetHost & 0xFFFFFFFE) == (uint)0x027E7EEC) goto label_0x027E7EEC;
                if ((targetHost & 0xFFFFFFFE) == (uint)0x027E7F20) goto label_0x027E7F20;
                if ((targetHost & 0xFFFFFFFE) == (uint)0x027E7F58) goto label_0x027E7F58;
                if ((targetHost & 0xFFFFFFFE) >= (uint)0x027E7E82 && (targetHost & 0xFFFFFFFE) < (uint)0x027E7F64) throw JumpError("FUN_027E7E80", 0x027E7F60, targetHost);
                {
                    uint callerLR = ctx.R14;
                    IndirectJump(ctx, targetHost);
                    TailJump(ctx, callerLR, __ret);
                }
                __epilogue: ;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
        }
    }
}
