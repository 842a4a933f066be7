/*
 * Emulates one Thumb routine on a shared register context (RecompContext), guest memory and a
 * cycle counter. R3 points to a stream object, R0 to a destination cursor, and R1 times R2 gives
 * the requested amount. The routine moves data from the object's buffered window into the
 * destination chunk by chunk through FUN_0200E468, calls FUN_0200E004 to refill or to serve a
 * large request directly, and keeps the total that was delivered. That total and the caller's R1
 * are then passed to FUN_020187F4, whose R0 becomes the result. Every call site has a matching
 * ret_ label so that a suspended call can be resumed in the middle of the routine.
 */
using LibRecomp;
using Scheduler = NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its inputs in guest registers: R0 destination, R1 multiplier kept on the stack, R2
        /// count, R3 object. It returns its result in ctx.R0 and pops the saved return address
        /// itself.
        /// </summary>
        public static void FUN_0200E050(RecompContext ctx)
        {
            NoteEntry(0x0200E050);
            // The caller's return address with the Thumb bit cleared. Each exit compares the
            // popped return address against it, so a normal return can be told apart from one
            // whose saved address changed on the guest stack.
            uint __localReturn = ctx.R14 & ~1u;

            // When execution is being resumed, control goes straight to the label just after the
            // call that was suspended, skipping the prologue. The guest stack frame and registers
            // are expected to be already in the state that call left.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0200E064)) goto ret_0200E064;
                if (TakePendingResume(0x0200E072)) goto ret_0200E072;
                if (TakePendingResume(0x0200E086)) goto ret_0200E086;
                if (TakePendingResume(0x0200E08C)) goto ret_0200E08C;
                if (TakePendingResume(0x0200E0A6)) goto ret_0200E0A6;
                if (TakePendingResume(0x0200E0CA)) goto ret_0200E0CA;
                if (TakePendingResume(0x0200E0E0)) goto ret_0200E0E0;
                if (TakePendingResume(0x0200E0F6)) goto ret_0200E0F6;
                if (TakePendingResume(0x0200E10E)) goto ret_0200E10E;
                if (TakePendingResume(0x0200E11C)) goto ret_0200E11C;
                if (TakePendingResume(0x0200E132)) goto ret_0200E132;
                if (TakePendingResume(0x0200E13C)) goto ret_0200E13C;
                if (TakePendingResume(0x0200E14A)) goto ret_0200E14A;
                if (TakePendingResume(0x0200E166)) goto ret_0200E166;
                if (TakePendingResume(0x0200E178)) goto ret_0200E178;
                if (TakePendingResume(0x0200E180)) goto ret_0200E180;
                if (TakePendingResume(0x0200E190)) goto ret_0200E190;
                if (TakePendingResume(0x0200E1A2)) goto ret_0200E1A2;
                if (TakePendingResume(0x0200E1C2)) goto ret_0200E1C2;
                if (TakePendingResume(0x0200E1D0)) goto ret_0200E1D0;
                if (TakePendingResume(0x0200E1D8)) goto ret_0200E1D8;
                if (TakePendingResume(0x0200E1E4)) goto ret_0200E1E4;
                if (TakePendingResume(0x0200E1E8)) goto ret_0200E1E8;
                if (TakePendingResume(0x0200E1F6)) goto ret_0200E1F6;
                if (TakePendingResume(0x0200E1FE)) goto ret_0200E1FE;
            }

            // Charges the fetch cost of the entry block before it runs. Scheduled events then run
            // once Cycles reaches NextEvent, so timers and interrupts can fire at this block
            // boundary.
            Scheduler.Cycles += FetchCycles(0x0200E040, 0x8, true) + FetchCycles(0x0200E060, 0x2, true);
            NoteBlock(ctx, 0x0200E050);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0200E050);
            {
                // Pushes R4–R7 and LR as five words below SP, with LR at the highest address. All
                // three exits pop them in the same order.
                uint ___sp = ctx.R13;
                uint ___addr = ___sp - 0x14;
                Write32(___addr, ctx.R4);
                Write32(___addr + 0x4u, ctx.R5);
                Write32(___addr + 0x8u, ctx.R6);
                Write32(___addr + 0xCu, ctx.R7);
                Write32(___addr + 0x10u, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(___addr, 0x5, true);
                ctx.R13 = ___sp - 0x14;
            }
            // Reserves a 0x1C-byte local frame. Its words hold: +0 the caller's R1, +4 a mode
            // flag, +8 a saved window base, +0xC the running total, +0x10 and +0x14 pointers to
            // the object's fields 0x24 and 0x28, and +0x18 the current chunk length.
            ctx.R13 = ctx.R13 - 0x1C;
            // R5 keeps the object pointer and R6 the destination cursor for the whole routine. R1
            // is parked at [SP] because R1 is reused as an argument register.
            ctx.R5 = ctx.R3;
            ctx.R6 = ctx.R0;
            Write32(ctx.R13, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R1 = 0x0;
            {
                // A move with flags: R4 takes the count from R2. The flags it sets are overwritten
                // before anyone reads them.
                uint __a = ctx.R2;
                uint __b = 0x0;
                uint __sum = __a + __b;
                ctx.N = ((int)__sum < 0);
                ctx.Z = (__sum == 0);
                ctx.C = __sum < __a;
                ctx.V = ((((__a ^ __sum) & (__b ^ __sum)) >> 31) != 0);
                ctx.R4 = __sum;
            }
            Scheduler.Cycles += JumpCycles(0x02010C8C, true);
            ctx.R14 = 0x0200E065;
            // Each guest call is wrapped by PushActiveCall/PopActiveCall with its return-point
            // address. If unwinding is in progress afterwards and resuming here is not accepted,
            // the method returns at once without touching the frame.
            PushActiveCall(0x0200E064);
            Funcs.FUN_02010C8C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200E064)) return;
        ret_0200E064:
            Scheduler.Cycles += FetchCycles(0x0200E060, 0x2, true);
            {
                uint __a = ctx.R0;
                uint __b = 0x0;
                uint __sum = __a - __b;
                ctx.Z = (__sum == 0);
                ctx.C = (__a >= __b);
                ctx.V = ((((__a ^ __b) & (__a ^ __sum)) >> 31) != 0);
            }
            // A nonzero result from the first FUN_02010C8C(object, 0) skips the second call.
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E072, true);
                goto label_0200E072;
            }
            Scheduler.Cycles += FetchCycles(0x0200E060, 0x5, true);
            ctx.R1 = 0x0;
            {
                uint __a = ctx.R5;
                uint __b = 0x0;
                uint __sum = __a + __b;
                ctx.C = __sum < __a;
                ctx.V = ((((__a ^ __sum) & (__b ^ __sum)) >> 31) != 0);
                ctx.R0 = __sum;
            }
            {
                // R1 becomes ~0, which is 0xFFFFFFFF. FUN_02010C8C is then called again with the
                // same object.
                uint __v = ~ctx.R1;
                ctx.N = ((int)__v < 0);
                ctx.Z = (__v == 0);
                ctx.R1 = __v;
            }
            Scheduler.Cycles += JumpCycles(0x02010C8C, true);
            ctx.R14 = 0x0200E073;
            PushActiveCall(0x0200E072);
            Funcs.FUN_02010C8C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200E072)) return;
        label_0200E072:
        ret_0200E072:
            Scheduler.Cycles += FetchCycles(0x0200E060, 0x3, true);
            // Multiplies the saved R1 by the count. For example, 4 × 3 gives 12 in R4, which is
            // the remaining amount to deliver for the rest of the routine.
            ctx.R0 = Word(ctx.R13);
            {
                uint __v = ctx.R0 * ctx.R4;
                ctx.R4 = __v;
                ctx.Z = (__v == 0);
            }
            // A zero product, or a nonzero byte at object+0xD, leaves through the early exit that
            // returns 0. Neither FUN_020187F4 nor any transfer runs on that path.
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E086, true);
                goto label_0200E086;
            }
            Scheduler.Cycles += FetchCycles(0x0200E060, 0x3, true);
            ctx.R0 = Read8(ctx.R5 + 0xD);
            {
                uint __a = ctx.R0;
                uint __b = 0x0;
                uint __sum = __a - __b;
                ctx.Z = (__sum == 0);
                ctx.C = (__a >= __b);
                ctx.V = ((((__a ^ __b) & (__a ^ __sum)) >> 31) != 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E086, true);
                goto label_0200E086;
            }
            Scheduler.Cycles += FetchCycles(0x0200E060, 0x1, true) + FetchCycles(0x0200E080, 0x3, true);
            // Shifting left by 22 and then right by 29 isolates bits 9..7 of the word at object+4.
            // When all three bits are 0 the routine returns 0. The shift also leaves bit 4 of the
            // original word in C, which nothing reads.
            ctx.R1 = Word(ctx.R5 + 0x4);
            ctx.R0 = ctx.R1 << 0x16;
            {
                uint result = ctx.R0 >> 29;
                ctx.Z = (result == 0);
                ctx.C = (ctx.R0 & 0x10000000) != 0;
                ctx.R0 = result;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E08C, true);
                goto label_0200E08C;
            }
        label_0200E086:
        ret_0200E086:
            Scheduler.Cycles += 0x1 + FetchCycles(0x0200E080, 0x3, true);
            // Early exit: drops the local frame, sets R0 to 0, then pops R4–R7 and the return
            // address.
            ctx.R13 = ctx.R13 + 0x1C;
            {
                uint __v = 0;
                ctx.N = ((int)__v < 0);
                ctx.Z = (__v == 0);
                ctx.R0 = __v;
            }
            {
                uint ___sp = ctx.R13;
                uint ___addr = ___sp;
                ctx.R4 = Read32(___addr);
                ctx.R5 = Read32(___addr + 0x4u);
                ctx.R6 = Read32(___addr + 0x8u);
                ctx.R7 = Read32(___addr + 0xCu);
                uint ___ret = Read32(___addr + 0x10u);
                Scheduler.Cycles -= SequentialSaving(___addr, 0x5, false);
                ctx.R13 = ___sp + 0x14;
                Scheduler.Cycles += JumpCycles(___ret, (___ret & 1) != 0);
                {
                    uint __retTarget = ___ret & ~1u;
                    // If the popped address differs from the entry LR and is one of this routine's
                    // own resume points, control jumps to that label inside the routine.
                    if (__retTarget != __localReturn)
                    {
                        switch (__retTarget)
                        {
                            case 0x0200E072: goto ret_0200E072;
                            case 0x0200E086: goto ret_0200E086;
                            case 0x0200E08C: goto ret_0200E08C;
                            case 0x0200E0A6: goto ret_0200E0A6;
                            case 0x0200E0CA: goto ret_0200E0CA;
                            case 0x0200E0E0: goto ret_0200E0E0;
                            case 0x0200E0F6: goto ret_0200E0F6;
                            case 0x0200E10E: goto ret_0200E10E;
                            case 0x0200E11C: goto ret_0200E11C;
                            case 0x0200E13C: goto ret_0200E13C;
                            case 0x0200E166: goto ret_0200E166;
                            case 0x0200E178: goto ret_0200E178;
                            case 0x0200E190: goto ret_0200E190;
                            case 0x0200E1A2: goto ret_0200E1A2;
                            case 0x0200E1D0: goto ret_0200E1D0;
                            case 0x0200E1D8: goto ret_0200E1D8;
                            case 0x0200E1E8: goto ret_0200E1E8;
                            case 0x0200E1F6: goto ret_0200E1F6;
                        }
                        // Any other address from 0x0200E052 up to 0x0200E201 lies inside this
                        // routine but is not a valid resume point, so it raises JumpError tagged
                        // with this exit's address.
                        if (__retTarget - 0x0200E052u < 0x1B0u)
                            throw JumpError("FUN_0200E050", 0x0200E08A, ___ret);
                        // An address outside the routine is entered through IndirectJump. TailJump
                        // then continues using the LR value from before the jump and the original
                        // local return.
                        uint __tailLR = ctx.R14;
                        IndirectJump(ctx, ___ret);
                        TailJump(ctx, __tailLR, __localReturn);
                    }
                }
                // CPSR bit 5 is the Thumb state bit. It is copied from bit 0 of the return address,
                // and the other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((___ret & 0x1) << 5), 0xFF);
                return;
            }
        // The mode flag at [SP+4] starts at 1. It drops to 0 only when bit 12 of the object word
        // is set and its bits 6..5 are neither 1 nor 2.
        label_0200E08C:
        ret_0200E08C:
            Scheduler.Cycles += FetchCycles(0x0200E080, 0x5, true);
            ctx.R0 = 0x1;
            Write32(ctx.R13 + 0x4, ctx.R0);
            // Shifting left by 19 and then right by 31 takes bit 12 of the object word, which is
            // still held in R1. When that bit is clear, the flag stays 1.
            ctx.R0 = ctx.R1 << 0x13;
            {
                uint result = ctx.R0 >> 31;
                ctx.Z = (result == 0);
                ctx.R0 = result;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E0A6, true);
                goto label_0200E0A6;
            }
            Scheduler.Cycles += FetchCycles(0x0200E080, 0x4, true);
            // Shifting left by 25 and then right by 30 takes bits 6..5. A value of 2 or 1 keeps
            // the flag at 1, and 0 or 3 falls through to clear it.
            ctx.R0 = ctx.R1 << 0x19;
            ctx.R0 = ctx.R0 >> 30;
            {
                uint __v = ctx.R0 ^ 0x2;
                ctx.Z = (__v == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E0A6, true);
                goto label_0200E0A6;
            }
            Scheduler.Cycles += FetchCycles(0x0200E080, 0x1, true) + FetchCycles(0x0200E0A0, 0x1, true);
            {
                uint __v = ctx.R0 ^ 0x1;
                ctx.Z = (__v == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E0A6, true);
                goto label_0200E0A6;
            }
            Scheduler.Cycles += FetchCycles(0x0200E0A0, 0x2, true);
            ctx.R0 = 0x0;
            Write32(ctx.R13 + 0x4, ctx.R0);
        label_0200E0A6:
        ret_0200E0A6:
            Scheduler.Cycles += FetchCycles(0x0200E0A0, 0x4, true);
            // Takes the low three bits of the word at object+8. A nonzero value skips the setup
            // step that follows.
            ctx.R0 = Word(ctx.R5 + 0x8);
            ctx.R1 = ctx.R0 << (32 - 0x3);
            {
                uint result = ctx.R1 >> 29;
                ctx.Z = (result == 0);
                ctx.R1 = result;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E0CA, true);
                goto label_0200E0CA;
            }
            Scheduler.Cycles += FetchCycles(0x0200E0A0, 0x6, true);
            // With the low three bits at zero, bits 4..2 of object+4 are tested against mask 2,
            // which is bit 3 of the word. When that bit is set, the low bits of object+8 are set
            // to 1 and FUN_0200DFF0(object) is called.
            ctx.R1 = Word(ctx.R5 + 0x4);
            ctx.R1 = ctx.R1 << 0x1B;
            ctx.R2 = ctx.R1 >> 29;
            ctx.R1 = 0x2;
            {
                uint result = ctx.R1 & ctx.R2;
                ctx.Z = (result == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E0CA, true);
                goto label_0200E0CA;
            }
            Scheduler.Cycles += FetchCycles(0x0200E0A0, 0x3, true) + FetchCycles(0x0200E0C0, 0x5, true);
            ctx.R1 = 0x7;
            // Clears bits 2..0 of the word and ORs in 1, so a word 0x…F8 becomes 0x…F9. Every
            // other bit is kept.
            ctx.R0 = ctx.R0 & ~ctx.R1;
            ctx.R1 = 0x1;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write32(ctx.R5 + 0x8, ctx.R0);
            {
                uint __a = ctx.R5;
                uint __b = 0x0;
                uint __sum = __a + __b;
                ctx.N = ((int)__sum < 0);
                ctx.Z = (__sum == 0);
                ctx.C = __sum < __a;
                ctx.V = ((((__a ^ __sum) & (__b ^ __sum)) >> 31) != 0);
                ctx.R0 = __sum;
            }
            Scheduler.Cycles += JumpCycles(0x0200DFF0, true);
            ctx.R14 = 0x0200E0CB;
            PushActiveCall(0x0200E0CA);
            Funcs.FUN_0200DFF0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200E0CA)) return;
        label_0200E0CA:
        ret_0200E0CA:
            Scheduler.Cycles += FetchCycles(0x0200E0C0, 0x5, true);
            // After the optional setup, the low three bits of object+8 must equal 1 to continue.
            // Any other value marks byte +0xD as 1, zeroes field +0x28, and returns 0.
            ctx.R0 = Word(ctx.R5 + 0x8);
            ctx.R0 = ctx.R0 << (32 - 0x3);
            ctx.R0 = ctx.R0 >> 29;
            {
                uint __a = ctx.R0;
                uint __b = 0x1;
                uint __sum = __a - __b;
                ctx.Z = (__sum == 0);
                ctx.C = (__a >= __b);
                ctx.V = ((((__a ^ __b) & (__a ^ __sum)) >> 31) != 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E0E0, true);
                goto label_0200E0E0;
            }
            Scheduler.Cycles += 0x1 + FetchCycles(0x0200E0C0, 0x6, true);
            ctx.R0 = 0x1;
            Write8(ctx.R5 + 0xD, (byte)ctx.R0);
            {
                uint __v = 0;
                ctx.N = ((int)__v < 0);
                ctx.Z = (__v == 0);
                ctx.R0 = __v;
            }
            // The frame is dropped before the store to object+0x28. This is harmless because R5
            // still holds the object pointer until the pop.
            ctx.R13 = ctx.R13 + 0x1C;
            Write32(ctx.R5 + 0x28, ctx.R0);
            {
                uint ___sp = ctx.R13;
                uint ___addr = ___sp;
                ctx.R4 = Read32(___addr);
                ctx.R5 = Read32(___addr + 0x4u);
                ctx.R6 = Read32(___addr + 0x8u);
                ctx.R7 = Read32(___addr + 0xCu);
                uint ___ret = Read32(___addr + 0x10u);
                Scheduler.Cycles -= SequentialSaving(___addr, 0x5, false);
                ctx.R13 = ___sp + 0x14;
                Scheduler.Cycles += JumpCycles(___ret, (___ret & 1) != 0);
                {
                    uint __retTarget = ___ret & ~1u;
                    if (__retTarget != __localReturn)
                    {
                        switch (__retTarget)
                        {
                            case 0x0200E072: goto ret_0200E072;
                            case 0x0200E086: goto ret_0200E086;
                            case 0x0200E08C: goto ret_0200E08C;
                            case 0x0200E0A6: goto ret_0200E0A6;
                            case 0x0200E0CA: goto ret_0200E0CA;
                            case 0x0200E0E0: goto ret_0200E0E0;
                            case 0x0200E0F6: goto ret_0200E0F6;
                            case 0x0200E10E: goto ret_0200E10E;
                            case 0x0200E11C: goto ret_0200E11C;
                            case 0x0200E13C: goto ret_0200E13C;
                            case 0x0200E166: goto ret_0200E166;
                            case 0x0200E178: goto ret_0200E178;
                            case 0x0200E190: goto ret_0200E190;
                            case 0x0200E1A2: goto ret_0200E1A2;
                            case 0x0200E1D0: goto ret_0200E1D0;
                            case 0x0200E1D8: goto ret_0200E1D8;
                            case 0x0200E1E8: goto ret_0200E1E8;
                            case 0x0200E1F6: goto ret_0200E1F6;
                        }
                        if (__retTarget - 0x0200E052u < 0x1B0u)
                            throw JumpError("FUN_0200E050", 0x0200E0DE, ___ret);
                        uint __tailLR = ctx.R14;
                        IndirectJump(ctx, ___ret);
                        TailJump(ctx, __tailLR, __localReturn);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((___ret & 0x1) << 5), 0xFF);
                return;
            }
        label_0200E0E0:
        ret_0200E0E0:
            Scheduler.Cycles += FetchCycles(0x0200E0E0, 0x4, true);
            ctx.R0 = 0x0;
            // Clears the running total at [SP+0xC]. When nothing is requested, both the buffered
            // loop and the direct path are skipped and control goes to the finishing steps.
            Write32(ctx.R13 + 0xC, ctx.R0);
            {
                uint __v = ctx.R4;
                ctx.Z = (__v == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E1A2, true);
                goto label_0200E1A2;
            }
            Scheduler.Cycles += FetchCycles(0x0200E0E0, 0x4, true);
            // Field 0x1C is compared with field 0x24. When they are equal and the flag is 0, the
            // buffered loop is skipped and the direct path at 0x0200E1A2 is tried.
            ctx.R2 = Word(ctx.R5 + 0x1C);
            ctx.R3 = Word(ctx.R5 + 0x24);
            {
                uint __v = ctx.R3 - ctx.R2;
                ctx.Z = (__v == 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E0F6, true);
                goto label_0200E0F6;
            }
            Scheduler.Cycles += FetchCycles(0x0200E0E0, 0x3, true);
            ctx.R0 = Word(ctx.R13 + 0x4);
            {
                uint __v = ctx.R0;
                ctx.Z = (__v == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E1A2, true);
                goto label_0200E1A2;
            }
        label_0200E0F6:
        ret_0200E0F6:
            Scheduler.Cycles += FetchCycles(0x0200E0E0, 0x5, true) + FetchCycles(0x0200E100, 0x7, true);
            // Remaining in window = length(+0x20) − (position(+0x24) − base(+0x1C)). For example,
            // base 0x1000, length 0x200 and position 0x1080 give 0x180, which is stored at +0x28.
            ctx.R1 = Word(ctx.R5 + 0x20);
            ctx.R0 = ctx.R3 - ctx.R2;
            ctx.R0 = ctx.R1 - ctx.R0;
            Write32(ctx.R5 + 0x28, ctx.R0);
            ctx.R0 = ctx.R5;
            // Stores the addresses of fields +0x24 and +0x28 in the frame. Each loop pass then
            // updates them through these pointers.
            Write32(ctx.R13 + 0x10, ctx.R0);
            ctx.R0 = ctx.R0 + 0x24;
            Write32(ctx.R13 + 0x10, ctx.R0);
            ctx.R0 = ctx.R5;
            Write32(ctx.R13 + 0x14, ctx.R0);
            ctx.R0 = ctx.R0 + 0x28;
            Write32(ctx.R13 + 0x14, ctx.R0);
        label_0200E10E:
        ret_0200E10E:
            Scheduler.Cycles += FetchCycles(0x0200E100, 0x5, true);
            // Start of the buffered loop. Events are checked on every pass, so a long transfer
            // still lets scheduled events run.
            NoteBlock(ctx, 0x0200E10E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0200E10E);
            // Chunk = min(remaining in window, remaining requested). The branch skips the clamp
            // when remaining ≤ requested (C clear or Z set), so 0x180 against 0x40 gives 0x40.
            ctx.R2 = Word(ctx.R5 + 0x28);
            ctx.R7 = 0x0;
            Write32(ctx.R13 + 0x18, ctx.R2);
            {
                uint __a = ctx.R2;
                uint __b = ctx.R4;
                uint __sum = __a - __b;
                ctx.Z = (__sum == 0);
                ctx.C = (__a >= __b);
            }
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E11C, true);
                goto label_0200E11C;
            }
            Scheduler.Cycles += FetchCycles(0x0200E100, 0x2, true);
            ctx.R2 = ctx.R4;
            Write32(ctx.R13 + 0x18, ctx.R4);
        label_0200E11C:
        ret_0200E11C:
            Scheduler.Cycles += FetchCycles(0x0200E100, 0x2, true) + FetchCycles(0x0200E120, 0x3, true);
            // Runs only when bits 6..5 of object+4 equal 1 and the chunk is nonzero. R2 still
            // holds the chunk when FUN_0200E4A8 is called with R0 = destination cursor and R1 =
            // 0xA.
            ctx.R0 = Word(ctx.R5 + 0x4);
            ctx.R0 = ctx.R0 << 0x19;
            ctx.R0 = ctx.R0 >> 30;
            {
                uint __v = ctx.R0 ^ 0x1;
                ctx.Z = (__v == 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E13C, true);
                goto label_0200E13C;
            }
            Scheduler.Cycles += FetchCycles(0x0200E120, 0x2, true);
            {
                uint __v = ctx.R2;
                ctx.Z = (__v == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E13C, true);
                goto label_0200E13C;
            }
            Scheduler.Cycles += FetchCycles(0x0200E120, 0x4, true);
            {
                uint __a = ctx.R6;
                uint __b = 0x0;
                uint __sum = __a + __b;
                ctx.C = __sum < __a;
                ctx.V = ((((__a ^ __sum) & (__b ^ __sum)) >> 31) != 0);
                ctx.R0 = __sum;
            }
            {
                uint __v = 0xA;
                ctx.N = ((int)__v < 0);
                ctx.Z = (__v == 0);
                ctx.R1 = __v;
            }
            Scheduler.Cycles += JumpCycles(0x0200E4A8, true);
            ctx.R14 = 0x0200E133;
            PushActiveCall(0x0200E132);
            Funcs.FUN_0200E4A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200E132)) return;
        ret_0200E132:
            Scheduler.Cycles += FetchCycles(0x0200E120, 0x2, true);
            {
                // R7 keeps the callee's result. A zero result leaves the chunk as it was, and zero
                // R7 also decides the refill test further down.
                uint __v = ctx.R0;
                ctx.Z = (__v == 0);
                ctx.R7 = __v;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E13C, true);
                goto label_0200E13C;
            }
            Scheduler.Cycles += FetchCycles(0x0200E120, 0x3, true);
            // A nonzero result shortens the chunk to R7 + 1 − R6, which runs from the cursor
            // through R7. For example, R6 = 0x2000 and R7 = 0x2004 give 5.
            ctx.R0 = ctx.R7 + 0x1;
            ctx.R2 = ctx.R0 - ctx.R6;
            Write32(ctx.R13 + 0x18, ctx.R2);
        label_0200E13C:
        ret_0200E13C:
            Scheduler.Cycles += FetchCycles(0x0200E120, 0x2, true) + FetchCycles(0x0200E140, 0x1, true);
            // Reloads the chunk from the frame, because the clamp branch may have left it only in
            // memory. A zero chunk skips the transfer call.
            ctx.R2 = Word(ctx.R13 + 0x18);
            {
                uint __v = ctx.R2;
                ctx.Z = (__v == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E166, true);
                goto label_0200E166;
            }
            Scheduler.Cycles += FetchCycles(0x0200E140, 0x4, true);
            // FUN_0200E468 receives R0 = window position (+0x24), R1 = destination cursor and R2 =
            // chunk length.
            ctx.R0 = Word(ctx.R5 + 0x24);
            {
                uint __a = ctx.R6;
                uint __b = 0x0;
                uint __sum = __a + __b;
                ctx.N = ((int)__sum < 0);
                ctx.Z = (__sum == 0);
                ctx.C = __sum < __a;
                ctx.V = ((((__a ^ __sum) & (__b ^ __sum)) >> 31) != 0);
                ctx.R1 = __sum;
            }
            Scheduler.Cycles += JumpCycles(0x0200E468, true);
            ctx.R14 = 0x0200E14B;
            PushActiveCall(0x0200E14A);
            Funcs.FUN_0200E468(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200E14A)) return;
        ret_0200E14A:
            Scheduler.Cycles += FetchCycles(0x0200E140, 0xB, true) + FetchCycles(0x0200E160, 0x3, true);
            // Advances after the chunk: the cursor R6 and position +0x24 each grow by the chunk,
            // while the requested R4 and remaining +0x28 each shrink by it. All four stay
            // consistent with one another.
            ctx.R1 = Word(ctx.R13 + 0x18);
            ctx.R0 = Word(ctx.R13 + 0x10);
            ctx.R6 = ctx.R6 + ctx.R1;
            ctx.R0 = Word(ctx.R0);
            ctx.R4 = ctx.R4 - ctx.R1;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = Word(ctx.R13 + 0x10);
            Write32(ctx.R0, ctx.R1);
            ctx.R0 = Word(ctx.R13 + 0x14);
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = Word(ctx.R13 + 0x18);
            ctx.R1 = ctx.R1 - ctx.R0;
            ctx.R0 = Word(ctx.R13 + 0x14);
            Write32(ctx.R0, ctx.R1);
        label_0200E166:
        ret_0200E166:
            Scheduler.Cycles += FetchCycles(0x0200E160, 0x3, true);
            // Refill happens only when the window is empty, or when the FUN_0200E4A8 search found
            // a match (R7 ≠ 0). It also happens when bits 6..5 are 0. Otherwise the pass goes on
            // to add the chunk to the total.
            ctx.R0 = Word(ctx.R5 + 0x28);
            {
                uint __v = ctx.R0;
                ctx.Z = (__v == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E178, true);
                goto label_0200E178;
            }
            Scheduler.Cycles += FetchCycles(0x0200E160, 0x2, true);
            {
                uint __v = ctx.R7;
                ctx.Z = (__v == 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E178, true);
                goto label_0200E178;
            }
            Scheduler.Cycles += FetchCycles(0x0200E160, 0x4, true);
            ctx.R0 = Word(ctx.R5 + 0x4);
            ctx.R0 = ctx.R0 << 0x19;
            {
                uint result = ctx.R0 >> 30;
                ctx.Z = (result == 0);
                ctx.R0 = result;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E190, true);
                goto label_0200E190;
            }
        label_0200E178:
        ret_0200E178:
            Scheduler.Cycles += FetchCycles(0x0200E160, 0x4, true);
            {
                uint __a = ctx.R5;
                uint __b = 0x0;
                uint __sum = __a + __b;
                ctx.C = __sum < __a;
                ctx.V = ((((__a ^ __sum) & (__b ^ __sum)) >> 31) != 0);
                ctx.R0 = __sum;
            }
            {
                uint __v = 0x0;
                ctx.N = ((int)__v < 0);
                ctx.Z = (__v == 0);
                ctx.R1 = __v;
            }
            // FUN_0200E004(object, 0) is the refill. A nonzero result marks byte +0xD as 1,
            // empties the window, and zeroes R4, so no further data is taken.
            Scheduler.Cycles += JumpCycles(0x0200E004, true);
            ctx.R14 = 0x0200E181;
            PushActiveCall(0x0200E180);
            Funcs.FUN_0200E004(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200E180)) return;
        ret_0200E180:
            Scheduler.Cycles += FetchCycles(0x0200E180, 0x2, true);
            {
                uint __v = ctx.R0;
                ctx.Z = (__v == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E190, true);
                goto label_0200E190;
            }
            Scheduler.Cycles += FetchCycles(0x0200E180, 0x6, true);
            ctx.R0 = 0x1;
            Write8(ctx.R5 + 0xD, (byte)ctx.R0);
            ctx.R0 = 0x0;
            Write32(ctx.R5 + 0x28, ctx.R0);
            ctx.R4 = 0x0;
            Scheduler.Cycles += JumpCycles(0x0200E1A2, true);
            goto label_0200E1A2;
        label_0200E190:
        ret_0200E190:
            Scheduler.Cycles += FetchCycles(0x0200E180, 0x6, true);
            // Adds the chunk to the total at [SP+0xC]. The loop repeats only while requested data
            // remains and the flag is nonzero. With the flag at 0, it leaves after one pass.
            ctx.R1 = Word(ctx.R13 + 0x18);
            ctx.R0 = Word(ctx.R13 + 0xC);
            ctx.R0 = ctx.R0 + ctx.R1;
            Write32(ctx.R13 + 0xC, ctx.R0);
            {
                uint __v = ctx.R4;
                ctx.Z = (__v == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E1A2, true);
                goto label_0200E1A2;
            }
            Scheduler.Cycles += FetchCycles(0x0200E180, 0x2, true) + FetchCycles(0x0200E1A0, 0x1, true);
            ctx.R0 = Word(ctx.R13 + 0x4);
            {
                uint __v = ctx.R0;
                ctx.Z = (__v == 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E10E, true);
                goto label_0200E10E;
            }
        label_0200E1A2:
        ret_0200E1A2:
            Scheduler.Cycles += FetchCycles(0x0200E1A0, 0x2, true);
            {
                // The direct path runs only when data is still requested and the flag is 0.
                // Otherwise control goes to the finishing steps.
                uint __v = ctx.R4;
                ctx.Z = (__v == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E1E8, true);
                goto label_0200E1E8;
            }
            Scheduler.Cycles += FetchCycles(0x0200E1A0, 0x3, true);
            ctx.R0 = Word(ctx.R13 + 0x4);
            {
                uint __v = ctx.R0;
                ctx.Z = (__v == 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E1E8, true);
                goto label_0200E1E8;
            }
            Scheduler.Cycles += FetchCycles(0x0200E1A0, 0xA, true) + FetchCycles(0x0200E1C0, 0x1, true);
            // Saves base (+0x1C) on the stack and length (+0x20) in R7. It then points the window
            // at the destination itself: base = cursor, length = remaining request, position =
            // cursor + remaining.
            ctx.R0 = Word(ctx.R5 + 0x1C);
            ctx.R7 = Word(ctx.R5 + 0x20);
            Write32(ctx.R13 + 0x8, ctx.R0);
            ctx.R0 = ctx.R6 + ctx.R4;
            Write32(ctx.R5 + 0x24, ctx.R0);
            {
                uint __a = ctx.R5;
                uint __b = 0x0;
                uint __sum = __a + __b;
                ctx.N = ((int)__sum < 0);
                ctx.Z = (__sum == 0);
                ctx.C = __sum < __a;
                ctx.V = ((((__a ^ __sum) & (__b ^ __sum)) >> 31) != 0);
                ctx.R0 = __sum;
            }
            // FUN_0200E004 gets R1 = address of [SP+0x18], so the chunk slot can receive a count
            // from the callee.
            ctx.R1 = ctx.R13 + 0x18;
            Write32(ctx.R5 + 0x1C, ctx.R6);
            Write32(ctx.R5 + 0x20, ctx.R4);
            Scheduler.Cycles += JumpCycles(0x0200E004, true);
            ctx.R14 = 0x0200E1C3;
            PushActiveCall(0x0200E1C2);
            Funcs.FUN_0200E004(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200E1C2)) return;
        ret_0200E1C2:
            Scheduler.Cycles += FetchCycles(0x0200E1C0, 0x2, true);
            {
                uint __v = ctx.R0;
                ctx.Z = (__v == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E1D0, true);
                goto label_0200E1D0;
            }
            // A nonzero result marks byte +0xD as 1 and zeroes +0x28. In that case the count at
            // [SP+0x18] is not added to the total.
            Scheduler.Cycles += FetchCycles(0x0200E1C0, 0x5, true);
            ctx.R0 = 0x1;
            Write8(ctx.R5 + 0xD, (byte)ctx.R0);
            ctx.R0 = 0x0;
            Write32(ctx.R5 + 0x28, ctx.R0);
            Scheduler.Cycles += JumpCycles(0x0200E1D8, true);
            goto label_0200E1D8;
        label_0200E1D0:
        ret_0200E1D0:
            Scheduler.Cycles += FetchCycles(0x0200E1C0, 0x4, true);
            // On success, the value at [SP+0x18] is added to the total.
            ctx.R1 = Word(ctx.R13 + 0x18);
            ctx.R0 = Word(ctx.R13 + 0xC);
            ctx.R0 = ctx.R0 + ctx.R1;
            Write32(ctx.R13 + 0xC, ctx.R0);
        label_0200E1D8:
        ret_0200E1D8:
            Scheduler.Cycles += FetchCycles(0x0200E1C0, 0x4, true) + FetchCycles(0x0200E1E0, 0x2, true);
            // Puts back the saved base and length on both outcomes, then calls
            // FUN_0200DFF0(object) and clears +0x28.
            ctx.R0 = Word(ctx.R13 + 0x8);
            Write32(ctx.R5 + 0x20, ctx.R7);
            Write32(ctx.R5 + 0x1C, ctx.R0);
            {
                uint __a = ctx.R5;
                uint __b = 0x0;
                uint __sum = __a + __b;
                ctx.N = ((int)__sum < 0);
                ctx.Z = (__sum == 0);
                ctx.C = __sum < __a;
                ctx.V = ((((__a ^ __sum) & (__b ^ __sum)) >> 31) != 0);
                ctx.R0 = __sum;
            }
            Scheduler.Cycles += JumpCycles(0x0200DFF0, true);
            ctx.R14 = 0x0200E1E5;
            PushActiveCall(0x0200E1E4);
            Funcs.FUN_0200DFF0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200E1E4)) return;
        ret_0200E1E4:
            Scheduler.Cycles += FetchCycles(0x0200E1E0, 0x2, true);
            ctx.R0 = 0x0;
            Write32(ctx.R5 + 0x28, ctx.R0);
        label_0200E1E8:
        ret_0200E1E8:
            Scheduler.Cycles += FetchCycles(0x0200E1E0, 0x5, true);
            // Unless bits 6..5 of object+4 equal 2, the remaining count at +0x28 is cleared before
            // finishing.
            ctx.R0 = Word(ctx.R5 + 0x4);
            ctx.R0 = ctx.R0 << 0x19;
            ctx.R0 = ctx.R0 >> 30;
            {
                uint __a = ctx.R0;
                uint __b = 0x2;
                uint __sum = __a - __b;
                ctx.N = ((int)__sum < 0);
                ctx.Z = (__sum == 0);
                ctx.C = (__a >= __b);
                ctx.V = ((((__a ^ __b) & (__a ^ __sum)) >> 31) != 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200E1F6, true);
                goto label_0200E1F6;
            }
            Scheduler.Cycles += FetchCycles(0x0200E1E0, 0x2, true);
            {
                uint __v = 0;
                ctx.N = ((int)__v < 0);
                ctx.Z = (__v == 0);
                ctx.R0 = __v;
            }
            Write32(ctx.R5 + 0x28, ctx.R0);
        label_0200E1F6:
        ret_0200E1F6:
            Scheduler.Cycles += FetchCycles(0x0200E1E0, 0x4, true);
            // Passes R0 = running total and R1 = the caller's original R1 to FUN_020187F4. The
            // JumpCycles flag of false here, unlike the other calls, marks an ARM-state target.
            // The routine returns whatever R0 that call leaves.
            ctx.R0 = Word(ctx.R13 + 0xC);
            ctx.R1 = Word(ctx.R13);
            Scheduler.Cycles += JumpCycles(0x020187F4, false);
            ctx.R14 = 0x0200E1FF;
            PushActiveCall(0x0200E1FE);
            Funcs.FUN_020187F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200E1FE)) return;
        ret_0200E1FE:
            Scheduler.Cycles += 0x1 + FetchCycles(0x0200E1E0, 0x1, true) + FetchCycles(0x0200E200, 0x1, true);
            // Normal exit. R0 is not touched by the frame release or the pop, so the value from
            // FUN_020187F4 reaches the caller.
            ctx.R13 = ctx.R13 + 0x1C;
            {
                uint ___sp = ctx.R13;
                uint ___addr = ___sp;
                ctx.R4 = Read32(___addr);
                ctx.R5 = Read32(___addr + 0x4u);
                ctx.R6 = Read32(___addr + 0x8u);
                ctx.R7 = Read32(___addr + 0xCu);
                uint ___ret = Read32(___addr + 0x10u);
                Scheduler.Cycles -= SequentialSaving(___addr, 0x5, false);
                ctx.R13 = ___sp + 0x14;
                Scheduler.Cycles += JumpCycles(___ret, (___ret & 1) != 0);
                {
                    uint __retTarget = ___ret & ~1u;
                    if (__retTarget != __localReturn)
                    {
                        switch (__retTarget)
                        {
                            case 0x0200E072: goto ret_0200E072;
                            case 0x0200E086: goto ret_0200E086;
                            case 0x0200E08C: goto ret_0200E08C;
                            case 0x0200E0A6: goto ret_0200E0A6;
                            case 0x0200E0CA: goto ret_0200E0CA;
                            case 0x0200E0E0: goto ret_0200E0E0;
                            case 0x0200E0F6: goto ret_0200E0F6;
                            case 0x0200E10E: goto ret_0200E10E;
                            case 0x0200E11C: goto ret_0200E11C;
                            case 0x0200E13C: goto ret_0200E13C;
                            case 0x0200E166: goto ret_0200E166;
                            case 0x0200E178: goto ret_0200E178;
                            case 0x0200E190: goto ret_0200E190;
                            case 0x0200E1A2: goto ret_0200E1A2;
                            case 0x0200E1D0: goto ret_0200E1D0;
                            case 0x0200E1D8: goto ret_0200E1D8;
                            case 0x0200E1E8: goto ret_0200E1E8;
                            case 0x0200E1F6: goto ret_0200E1F6;
                        }
                        if (__retTarget - 0x0200E052u < 0x1B0u)
                            throw JumpError("FUN_0200E050", 0x0200E200, ___ret);
                        uint __tailLR = ctx.R14;
                        IndirectJump(ctx, ___ret);
                        TailJump(ctx, __tailLR, __localReturn);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((___ret & 0x1) << 5), 0xFF);
            }
        }
    }
}
