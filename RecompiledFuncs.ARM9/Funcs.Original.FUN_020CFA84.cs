/*
 * Updates the 32-bit field at offset 152 of the object passed in R0 to the value passed in R1, and
 * does nothing when the field already holds that value. For new values 1 and 2 it first calls
 * FUN_0205A270 with R0=7, R2=0, a literal word in R1, and R3 set to 2 or 1 respectively. Value 0,
 * and any value from 3 upward, is stored without a call. R3, R4, R5 and LR are saved on the
 * emulated stack and restored at exit. Each step charges the shared Cycles counter, which the
 * scheduler checks against NextEvent.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CFA84(RecompContext ctx)
        {
            NoteEntry(0x020CFA84);
            // Caller's return address with the Thumb bit cleared; the exit path compares the
            // popped PC with it to tell an ordinary return from a jump elsewhere.
            uint _lr_ = ctx.R14 & ~1u;
            // When the scheduler is resuming a suspended call chain, execution restarts at the
            // recorded label instead of the entry, which skips the prologue because the stack
            // frame already exists.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020CFAA0))
                    goto L_020CFAA0;
                if (TakePendingResume(0x020CFAAA))
                    goto L_020CFAAA;
                if (TakePendingResume(0x020CFAB2))
                    goto L_020CFAB2;
                if (TakePendingResume(0x020CFAB6))
                    goto L_020CFAB6;
                if (TakePendingResume(0x020CFABA))
                    goto L_020CFABA;
            }
            Cycles += FetchCycles(0x020CFA80, 7, true);
            NoteBlock(ctx, 0x020CFA84);
            // Pending scheduler events run here, before the block changes any register or memory.
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x020CFA84);
            }
            uint sp = ctx.R13;
            uint pushAddress = sp - 16u;
            Memory.Write32(pushAddress, ctx.R3);
            Memory.Write32(pushAddress + 4u, ctx.R4);
            Memory.Write32(pushAddress + 8u, ctx.R5);
            Memory.Write32(pushAddress + 12u, ctx.R14);
            // The four stores are consecutive, so SequentialSaving is taken off the cycle count.
            Cycles -= SequentialSaving(pushAddress, 4, true);
            ctx.R13 = sp - 16u;
            // R5 keeps the object address and R4 the requested value across the call below; both
            // were saved in the prologue, so the caller gets its own values back.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 152u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R4 = ctx.R1;
            uint current = ctx.R0;
            uint requested = ctx.R4;
            uint difference = current - requested;
            // CMP flags of current minus requested: with current 2 and requested 2 the difference
            // is 0, so Z is set and control jumps straight to the epilogue without writing memory.
            ctx.N = (int)difference < 0;
            ctx.Z = difference == 0u;
            ctx.C = current >= requested;
            // V is signed overflow: it is set when the operands differ in sign and the result's
            // sign differs from current.
            ctx.V = (int)((current ^ requested) & (current ^ difference)) < 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020CFABA, true);
                goto L_020CFABA;
            }
            Cycles += FetchCycles(0x020CFA80, 2, true);
            // A requested value of 0 is stored directly, with no call.
            ctx.Z = ctx.R4 == 0u;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020CFAB6, true);
                goto L_020CFAB6;
            }
            Cycles += FetchCycles(0x020CFA80, 2, true);
            uint mode = ctx.R4;
            uint modeMinusOne = mode - 1u;
            // Value 1 takes the call path with R3=2; value 2 is tested next and uses R3=1.
            ctx.Z = modeMinusOne == 0u;
            ctx.C = mode >= 1u;
            ctx.V = (int)((mode ^ 1u) & (mode ^ modeMinusOne)) < 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020CFAA0, true);
                goto L_020CFAA0;
            }
            Cycles += FetchCycles(0x020CFA80, 2, true);
            uint modeMinusTwo = mode - 2u;
            ctx.Z = modeMinusTwo == 0u;
            ctx.C = mode >= 2u;
            ctx.V = (int)((mode ^ 2u) & (mode ^ modeMinusTwo)) < 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020CFAAA, true);
                goto L_020CFAAA;
            }
            // Every value from 3 upward reaches here and is stored like 0, without a call.
            Cycles += FetchCycles(0x020CFA80, 1, true);
            Cycles += JumpCycles(0x020CFAB6, true);
            goto L_020CFAB6;
        L_020CFAA0:
            Cycles += FetchCycles(0x020CFAA0, 5, true);
            // Arguments for FUN_0205A270: R0=7, R1 a literal word whose read is charged by
            // ReadWordCycles, R2=0, and R3=2.
            ctx.R0 = 7u;
            Cycles += ReadWordCycles(0x020CFABC);
            ctx.R1 = 0x02112917u;
            ctx.R2 = 0u;
            ctx.N = false;
            ctx.Z = false;
            ctx.R3 = 2u;
            Cycles += JumpCycles(0x020CFAB2, true);
            goto L_020CFAB2;
        L_020CFAAA:
            Cycles += FetchCycles(0x020CFAA0, 4, true);
            Cycles += ReadWordCycles(0x020CFAC0);
            ctx.R1 = 0x02112928u;
            ctx.R0 = 7u;
            ctx.R2 = 0u;
            ctx.N = false;
            ctx.Z = false;
            ctx.R3 = 1u;
        L_020CFAB2:
            Cycles += FetchCycles(0x020CFAA0, 2, true);
            Cycles += JumpCycles(0x0205A270, true);
            // Bit 0 of the link value marks a Thumb-state return; PushActiveCall records
            // L_020CFAB6 so an unwind during the call can re-enter there.
            ctx.R14 = 0x020CFAB7;
            PushActiveCall(0x020CFAB6);
            Funcs.FUN_0205A270(ctx);
            PopActiveCall();
            // If the callee is unwinding and this frame is not the resume target, return at once
            // and leave the rest for when the scheduler resumes here.
            if (IsUnwinding && !TryResumeAt(0x020CFAB6))
            {
                return;
            }
        L_020CFAB6:
            Cycles += FetchCycles(0x020CFAA0, 2, true);
            // Writes the requested value to object+152. The flags mirror an ADDS: C is the
            // unsigned carry, set only when object+152 wraps past 0xFFFFFFFF.
            uint objectAddress = ctx.R5;
            uint fieldAddress = objectAddress + 152u;
            ctx.N = (int)fieldAddress < 0;
            ctx.Z = fieldAddress == 0u;
            ctx.C = fieldAddress < objectAddress;
            ctx.V = (int)((objectAddress ^ fieldAddress) & (152u ^ fieldAddress)) < 0;
            ctx.R5 = fieldAddress;
            Memory.Write32(ctx.R5, ctx.R4);
            // Declared before the loop so that L_return can still read it after the loop exits.
            uint _pc_;
        L_020CFABA:
            do
            {
                // One extra cycle is charged on top of the fetch for the register-restoring load.
                Cycles += 1L + FetchCycles(0x020CFAA0, 1, true);
                uint popAddress = ctx.R13;
                ctx.R3 = Memory.Read32(popAddress);
                ctx.R4 = Memory.Read32(popAddress + 4u);
                ctx.R5 = Memory.Read32(popAddress + 8u);
                _pc_ = Memory.Read32(popAddress + 12u);
                Cycles -= SequentialSaving(popAddress, 4, false);
                ctx.R13 = popAddress + 16u;
                // Bit 0 of the popped PC is the interworking bit; when set, execution continues in
                // Thumb state.
                bool __branchLink__ = (_pc_ & 1u) != 0;
                Cycles += JumpCycles(_pc_, __branchLink__);
                // Normal case: the saved LR comes back unchanged, so control returns to the
                // caller.
                if ((_pc_ & ~1u) == _lr_)
                {
                    goto L_return;
                }
                // A popped PC equal to one of this function's labels continues there; if it equals
                // L_020CFABA itself, the loop repeats the pop.
                switch ((_pc_ & ~1u))
                {
                case 0x020CFAA0: goto L_020CFAA0;
                case 0x020CFAAA: goto L_020CFAAA;
                case 0x020CFAB2: goto L_020CFAB2;
                case 0x020CFAB6: goto L_020CFAB6;
                }
            } while ((_pc_ & ~1u) == 0x020CFABAu);
            // A target inside this function that has no label cannot be continued, so JumpError is
            // thrown; targets outside it run through IndirectJump and then TailJump.
            if ((_pc_ & ~1u) >= 0x020CFA86u && (_pc_ & ~1u) <= 0x020CFAC3u)
            {
                throw JumpError(nameof(FUN_020CFA84), 0x020CFABA, _pc_);
            }
            // TailJump receives R14 as captured before IndirectJump, together with the entry LR.
            uint savedLr = ctx.R14;
            IndirectJump(ctx, _pc_);
            TailJump(ctx, savedLr, _lr_);
        // Sets the T bit (0x20) from bit 0 of the return address so the CPU state matches the
        // return address.
        L_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pc_ & 1u) << 5), 255);
        }
    }
}
