/*
 * Emulates three ARM7 routines that each get a buffer pointer from FUN_038050B8, fill it with
 * 16-bit fields and hand it to FUN_0380506C, charging guest cycles as they go. Each one pushes six
 * registers, moves its arguments into callee-saved registers that survive the first call, and pops
 * them before returning. The decimal constants are guest addresses: 41834240, for example, is
 * 0x027E5700, matching the hex markers. Cycles, NextEvent and the pending-resume and unwinding
 * flags are shared state, so a routine can re-enter mid-body at a block label or stop early while
 * the stack is unwound.
 */
using LibRecomp;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments: R0 chooses the layout (zero or not), the low 16 bits of R1 are stored
        /// directly, and R2 is passed on as R0 to FUN_037FE90C.
        /// </summary>
        public static void FUN_027E56E4(RecompContext ctx)
        {
            NoteEntry(41834212);
            // Entry return address with the Thumb bit cleared; the epilogue compares the popped
            // R14 with it to spot a return that has been redirected.
            uint _caller = ctx.R14 & ~(uint)1;
            // On resume, the first matching address jumps to the block that follows that call,
            // skipping the prologue and the cycle charge.
            if (HasPendingResume)
            {
                if (TakePendingResume(41834240)) goto block_1;
                if (TakePendingResume(41834304)) goto block_2;
                if (TakePendingResume(41834324)) goto block_3;
                if (TakePendingResume(41834368)) goto block_4;
                if (TakePendingResume(41834384)) goto block_5;
                if (TakePendingResume(41834392)) goto block_6;
            }
            Cycles += 46;
            NoteBlock(ctx, 41834212);

            // Events run before the body once the accumulated cycles reach the next scheduled
            // event.
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 41834212);
            }

            // Pushes R4–R8 and LR as 24 bytes below SP; block_6 reads them back in the same order.
            uint size = 6 * 4;
            uint sp = ctx.R13 - size;
            Write32(sp, ctx.R4);
            Write32(sp + 4, ctx.R5);
            Write32(sp + 8, ctx.R6);
            Write32(sp + 12, ctx.R7);
            Write32(sp + 16, ctx.R8);
            Write32(sp + 20, ctx.R14);
            Cycles -= SequentialSaving(sp, 6);
            ctx.R13 = ctx.R13 - size;
            // R3 holds the first literal word and is used as a base pointer; R5 becomes the word
            // stored 1360 bytes past it and is read again after the call.
            ctx.R3 = Word(41834400);
            ctx.R8 = ctx.R0;
            ctx.R5 = Word(ctx.R3 + 1360);
            ctx.R7 = ctx.R1;
            ctx.R6 = ctx.R2;
            Cycles += 4;

            // 0x027E56FC
            ctx.R14 = 41834240;
            PushActiveCall(41834240);
            FUN_038050B8(ctx);
            PopActiveCall();

            // While unwinding, execution stays in this routine only if this return address is the
            // one being resumed; otherwise it exits at once.
            if (IsUnwinding && !TryResumeAt(41834240))
            {
                return;
            }

        block_1:
            // 0x027E5700
            Cycles += 42;
            // The R0 returned by FUN_038050B8 becomes the buffer base R4; its halfword at +2 is
            // cleared on both paths.
            ctx.R4 = ctx.R0;
            ctx.R0 = 0;
            Write16(ctx.R4 + 2, (ushort)ctx.R0);
            // Compares the first argument with zero; Z is set only when it was 0, which selects
            // the 12-tagged layout at block_3.
            ctx.SetFlags_Sub(ctx.R8, 0u, ctx.R8 - 0u);

            // Both layouts store R1 (26) at +8, and R2 keeps 6 through to the FUN_037FE90C call on
            // either path.
            ctx.R1 = 26;
            ctx.R2 = 6;
            if (ctx.Z)
            {
                // 0x027E5718
                Cycles += 22;
                goto block_3;
            }

            // 0x027E571C
            Cycles += 94;
            // Nonzero layout: tag 8 at +0, 26 at +8, the second argument at +16, the low half of
            // the second literal at +18, and a destination of buffer+10 for FUN_037FE90C.
            ctx.R0 = 8;
            Write16(ctx.R4 + 0, (ushort)ctx.R0);
            Write16(ctx.R4 + 8, (ushort)ctx.R1);
            ctx.R0 = Word(41834404);
            ctx.R1 = ctx.R4 + 10;
            Write16(ctx.R4 + 18, (ushort)ctx.R0);
            Write16(ctx.R4 + 16, (ushort)ctx.R7);
            ctx.R0 = ctx.R6;
            Cycles += 4;

            // 0x027E573C
            ctx.R14 = 41834304;
            PushActiveCall(41834304);
            FUN_037FE90C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(41834304))
            {
                return;
            }

        block_2:
            // 0x027E5740
            Cycles += 52;
            // Copies the halfwords at R5+48 and R5+50 to +44 and +46, then skips the zero layout.
            ctx.R0 = Halfword(ctx.R5 + 48);
            Write16(ctx.R4 + 44, (ushort)ctx.R0);
            ctx.R0 = Halfword(ctx.R5 + 50);
            Write16(ctx.R4 + 46, (ushort)ctx.R0);
            Cycles += 22;
            goto block_5;

        block_3:
            // 0x027E5754
            Cycles += 104;
            // Zero layout: tag 12 at +0, 26 at +8, the literal at +12, and a destination of
            // buffer+16 for FUN_037FE90C.
            ctx.R0 = 12;
            Write16(ctx.R4 + 0, (ushort)ctx.R0);
            ctx.R0 = Word(41834404);
            Write16(ctx.R4 + 8, (ushort)ctx.R1);
            Write16(ctx.R4 + 12, (ushort)ctx.R0);
            ctx.R0 = ctx.R5;
            // 256 plus 136 reads the halfword at R5+392, which is stored at +10.
            ctx.R0 = ctx.R0 + 256;
            ctx.R1 = Halfword(ctx.R0 + 136);
            ctx.R0 = ctx.R6;
            Write16(ctx.R4 + 10, (ushort)ctx.R1);
            ctx.R1 = ctx.R4 + 16;
            Cycles += 4;

            // 0x027E577C
            ctx.R14 = 41834368;
            PushActiveCall(41834368);
            FUN_037FE90C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(41834368))
            {
                return;
            }

        block_4:
            // 0x027E5780
            Cycles += 48;
            // In this layout the same two R5 halfwords go to +22 and +24.
            ctx.R0 = Halfword(ctx.R5 + 48);
            Write16(ctx.R4 + 22, (ushort)ctx.R0);
            ctx.R0 = Halfword(ctx.R5 + 50);
            Write16(ctx.R4 + 24, (ushort)ctx.R0);

        block_5:
            Cycles += 8;
            // Both paths meet here and pass the buffer base in R0 to FUN_0380506C.
            ctx.R0 = ctx.R4;
            Cycles += 4;

            // 0x027E5794
            ctx.R14 = 41834392;
            PushActiveCall(41834392);
            FUN_0380506C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(41834392))
            {
                return;
            }

        block_6:
            Cycles += 10;
            // Restores R4–R8 and LR from the frame pushed at entry and releases its 24 bytes.
            sp = ctx.R13;
            ctx.R4 = Read32(sp);
            ctx.R5 = Read32(sp + 4);
            ctx.R6 = Read32(sp + 8);
            ctx.R7 = Read32(sp + 12);
            ctx.R8 = Read32(sp + 16);
            ctx.R14 = Read32(sp + 20);
            Cycles -= SequentialSaving(sp, 6);
            ctx.R13 = ctx.R13 + 24;
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            // A popped LR that differs from the entry one is treated as a jump; addresses of known
            // blocks go straight to their labels.
            if ((ctx.R14 & ~(uint)1) != _caller)
            {
                switch (ctx.R14 & ~(uint)1)
                {
                    case 41834324: goto block_3;
                    case 41834384: goto block_5;
                    default:
                        // Unmatched targets from entry+2 up to 41834400, the address of the first
                        // literal, lie inside this body and cannot be entered, so they throw.
                        if ((ctx.R14 & ~(uint)1) - 41834214u < 186u)
                        {
                            throw JumpError("FUN_027E56E4", 41834396, ctx.R14);
                        }

                        // Any other target is dispatched indirectly, and TailJump then continues
                        // from there on behalf of the original caller.
                        uint loadAddr = ctx.R14;
                        IndirectJump(ctx, ctx.R14);
                        TailJump(ctx, loadAddr, _caller);
                        break;
                }
            }
            // Bit 0 of the return address sets CPSR bit 5 (the Thumb state bit), so the return
            // enters ARM or Thumb state as encoded.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | (((ctx.R14 >> 0) & 1U) << 5), 0xFF);
        }
        /// <summary>
        /// Saves R3–R7 and LR, keeps arguments R0–R3 in R7–R4 across the first call, and returns no
        /// value of its own.
        /// </summary>
        public static void FUN_027E57A8(RecompContext ctx)
        {
            NoteEntry(41834408);
            uint _caller = ctx.R14 & ~(uint)1;
            if (HasPendingResume)
            {
                if (TakePendingResume(41834432)) goto block_1;
                if (TakePendingResume(41834468)) goto block_2;
            }
            Cycles += 38;
            NoteBlock(ctx, 41834408);

            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 41834408);
            }

            uint size = 6 * 4;
            uint sp = ctx.R13 - size;
            Write32(sp, ctx.R3);
            Write32(sp + 4, ctx.R4);
            Write32(sp + 8, ctx.R5);
            Write32(sp + 12, ctx.R6);
            Write32(sp + 16, ctx.R7);
            Write32(sp + 20, ctx.R14);
            Cycles -= SequentialSaving(sp, 6);
            ctx.R13 = ctx.R13 - size;
            ctx.R7 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R5 = ctx.R2;
            ctx.R4 = ctx.R3;
            Cycles += 4;

            // 0x027E57BC
            ctx.R14 = 41834432;
            PushActiveCall(41834432);
            FUN_038050B8(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(41834432))
            {
                return;
            }

        block_1:
            // 0x027E57C0
            Cycles += 120;
            ctx.R1 = 13;
            // Layout: 13 at +0, 1 at +2, then the low halves of the four arguments at +4, +6, +8
            // and +10 in argument order.
            Write16(ctx.R0 + 0, (ushort)ctx.R1);
            ctx.R1 = 1;
            Write16(ctx.R0 + 2, (ushort)ctx.R1);
            Write16(ctx.R0 + 4, (ushort)ctx.R7);
            Write16(ctx.R0 + 6, (ushort)ctx.R6);
            Write16(ctx.R0 + 8, (ushort)ctx.R5);
            Write16(ctx.R0 + 10, (ushort)ctx.R4);
            Cycles += 4;

            // 0x027E57E0
            ctx.R14 = 41834468;
            PushActiveCall(41834468);
            // R0 is not reassigned after FUN_038050B8, so the same buffer pointer is passed on.
            FUN_0380506C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(41834468))
            {
                return;
            }

        block_2:
            Cycles += 10;
            sp = ctx.R13;
            ctx.R3 = Read32(sp);
            ctx.R4 = Read32(sp + 4);
            ctx.R5 = Read32(sp + 8);
            ctx.R6 = Read32(sp + 12);
            ctx.R7 = Read32(sp + 16);
            ctx.R14 = Read32(sp + 20);
            Cycles -= SequentialSaving(sp, 6);
            ctx.R13 = ctx.R13 + 24;
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~(uint)1) != _caller)
            {
                // The 66-byte window runs from entry+2 up to 41834476, the address at which the
                // next routine begins.
                if ((ctx.R14 & ~(uint)1) - 41834410u < 66u)
                {
                    throw JumpError("FUN_027E57A8", 41834472, ctx.R14);
                }

                uint loadAddr = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, loadAddr, _caller);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | (((ctx.R14 >> 0) & 1U) << 5), 0xFF);
        }
        /// <summary>
        /// Same sequence as FUN_027E57A8, except that the tag written at +0 is 37 instead of 13.
        /// </summary>
        public static void FUN_027E57EC(RecompContext ctx)
        {
            NoteEntry(41834476);
            uint _caller = ctx.R14 & ~(uint)1;
            if (HasPendingResume)
            {
                if (TakePendingResume(41834500)) goto block_1;
                if (TakePendingResume(41834536)) goto block_2;
            }
            Cycles += 38;
            NoteBlock(ctx, 41834476);

            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 41834476);
            }

            uint size = 6 * 4;
            uint sp = ctx.R13 - size;
            Write32(sp, ctx.R3);
            Write32(sp + 4, ctx.R4);
            Write32(sp + 8, ctx.R5);
            Write32(sp + 12, ctx.R6);
            Write32(sp + 16, ctx.R7);
            Write32(sp + 20, ctx.R14);
            Cycles -= SequentialSaving(sp, 6);
            ctx.R13 = ctx.R13 - size;
            ctx.R7 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R5 = ctx.R2;
            ctx.R4 = ctx.R3;
            Cycles += 4;

            // 0x027E5800
            ctx.R14 = 41834500;
            PushActiveCall(41834500);
            FUN_038050B8(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(41834500))
            {
                return;
            }

        block_1:
            // 0x027E5804
            Cycles += 120;
            ctx.R1 = 37;
            Write16(ctx.R0 + 0, (ushort)ctx.R1);
            ctx.R1 = 1;
            Write16(ctx.R0 + 2, (ushort)ctx.R1);
            Write16(ctx.R0 + 4, (ushort)ctx.R7);
            Write16(ctx.R0 + 6, (ushort)ctx.R6);
            Write16(ctx.R0 + 8, (ushort)ctx.R5);
            Write16(ctx.R0 + 10, (ushort)ctx.R4);
            Cycles += 4;

            // 0x027E5824
            ctx.R14 = 41834536;
            PushActiveCall(41834536);
            FUN_0380506C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(41834536))
            {
                return;
            }

        block_2:
            Cycles += 10;
            sp = ctx.R13;
            ctx.R3 = Read32(sp);
            ctx.R4 = Read32(sp + 4);
            ctx.R5 = Read32(sp + 8);
            ctx.R6 = Read32(sp + 12);
            ctx.R7 = Read32(sp + 16);
            ctx.R14 = Read32(sp + 20);
            Cycles -= SequentialSaving(sp, 6);
            ctx.R13 = ctx.R13 + 24;
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~(uint)1) != _caller)
            {
                // The window covers entry+2 up to 41834544, 66 bytes past 41834478.
                if ((ctx.R14 & ~(uint)1) - 41834478u < 66u)
                {
                    throw JumpError("FUN_027E57EC", 41834540, ctx.R14);
                }

                uint loadAddr = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, loadAddr, _caller);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | (((ctx.R14 >> 0) & 1U) << 5), 0xFF);
        }
    }
}
