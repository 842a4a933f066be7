/*
 * Runs a guest Thumb routine on ctx that drives a small state machine for the block whose address
 * arrives in R0, kept in R4 throughout. A signed halfword at offset 136 picks a target through a
 * jump table in guest memory. One target swaps the object pointer at 132 for a new one from
 * FUN_020B4FF8. One pushes the current pointer onto an 8-byte-per-entry stack counted by the
 * halfword at 142. One pops that stack back into 132, and one goes straight to a shared tail;
 * values above 3 also go to that tail. Objects are driven through function pointers read from a
 * table at their first word, and every call site is a resumable point.
 */
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using System.Runtime.CompilerServices;
using LibRecomp;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to hold the state block address and R13 to point at a guest stack with 16
        /// free bytes below it; R4, R5, R6 and the return address are saved there and restored
        /// before leaving.
        /// </summary>
        public static void FUN_020B4E58(RecompContext ctx)
        {
            // This function uses the Link Register to return at the end, so we have to save it
            NoteEntry((uint)34295384);
            // Bit 0 of the return address is the Thumb marker; clearing it lets the epilogue
            // compare the popped address against the caller's address alone.
            var lr = ctx.R14 & ~1u;
            // Each address maps to the label with the same value in hex, either a point just after
            // a call or a branch target. Resuming skips the prologue, so the frame already on the
            // guest stack and R4–R6 must still hold what the interrupted run left.
            if(HasPendingResume)
            {
                if(TakePendingResume((uint)34295398)) goto L_020b4e66;
                if(TakePendingResume((uint)34295418)) goto L_020b4e7a;
                if(TakePendingResume((uint)34295438)) goto L_020b4e8e;
                if(TakePendingResume((uint)34295452)) goto L_020b4e9c;
                if(TakePendingResume((uint)34295460)) goto L_020b4ea4;
                if(TakePendingResume((uint)34295470)) goto L_020b4eae;
                if(TakePendingResume((uint)34295480)) goto L_020b4eb8;
                if(TakePendingResume((uint)34295486)) goto L_020b4ebe;
                if(TakePendingResume((uint)34295520)) goto L_020b4ee0;
                if(TakePendingResume((uint)34295536)) goto L_020b4ef0;
                if(TakePendingResume((uint)34295582)) goto L_020b4f1e;
                if(TakePendingResume((uint)34295592)) goto L_020b4f28;
                if(TakePendingResume((uint)34295618)) goto L_020b4f42;
                if(TakePendingResume((uint)34295632)) goto L_020b4f50;
                if(TakePendingResume((uint)34295640)) goto L_020b4f58;
                if(TakePendingResume((uint)34295702)) goto L_020b4f96;
                if(TakePendingResume((uint)34295724)) goto L_020b4fac;
                if(TakePendingResume((uint)34295768)) goto L_020b4fd8;
                if(TakePendingResume((uint)34295794)) goto L_020b4ff2;
            }
            // Every FetchCycles base address is 32-byte aligned, so a block that crosses such a
            // line is charged in two parts, here 4 then 2.
            Scheduler.Cycles += (long)(FetchCycles(34295360, 4, true) + FetchCycles(34295392, 2, true));
            NoteBlock(ctx, 34295384);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34295384);
            // Prologue: R4, R5, R6 and R14 go to four consecutive words below SP, lowest address
            // first, and SP drops by 16.
            uint sp = ctx.R13;
            uint frame = sp - 16;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R5);
            Memory.Write32(frame + 8, ctx.R6);
            Memory.Write32(frame + 12, ctx.R14);
            // A credit for the four consecutive stores is subtracted after they are written.
            Scheduler.Cycles -= (long)SequentialSaving(frame, 4, true);
            ctx.R13 = sp - 16;
            ctx.R4 = ctx.R0;
            ctx.R0 = (uint)136;
            // The signed halfword at offset 136 is the state selector.
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            uint lhs = ctx.R0;
            uint rhs = 3;
            uint res = lhs - rhs;
            ctx.Z = res == 0;
            // C is set as "no borrow", so together with Z the test below is unsigned lower-or-same
            // against 3.
            ctx.C = lhs >= rhs;
            // States 0 to 3 use the table. A negative halfword becomes a large unsigned value,
            // e.g. -1 gives 0xFFFFFFFF, and like any value above 3 it skips to L_020b4fac.
            if(!ctx.C || ctx.Z)
            {
            {
                Scheduler.Cycles += (long)JumpCycles(34295398, true);
                goto L_020b4e66;
            }
            }
            Scheduler.Cycles += (long)FetchCycles(34295392, 1, true);
            Scheduler.Cycles += (long)JumpCycles(34295724, true);
            goto L_020b4fac;
            L_020b4e66:
            Scheduler.Cycles += (long)FetchCycles(34295392, 6, true);
            // Doubling the state indexes 2-byte entries. The entry address is 34295404 + 2*state +
            // 6 = 34295410 + 2*state, so state 0 reads from 34295410 and state 3 from 34295416.
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 34295404;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            // Sign-extends the 16-bit entry so the offset added to 34295412 can also be negative;
            // an entry of 6 gives 34295418, which is L_020b4e7a.
            ctx.R0 = (uint)((int)(ctx.R0 << 16) >> 16);
            uint jumpTarget = 34295412 + ctx.R0;
            Scheduler.Cycles += (long)JumpCycles(jumpTarget, true);
            var target = jumpTarget & ~1u;
            // The split at 34295520 only narrows each switch; exactly four targets are accepted
            // across both branches.
            if(target <= 34295520)
            {
            switch(target)
            {
                case 34295418:
                goto L_020b4e7a;
                case 34295520:
                goto L_020b4ee0;
            }
            }
            else
            {
            switch(target)
            {
                case 34295592:
                goto L_020b4f28;
                case 34295724:
                goto L_020b4fac;
            }
            }
            // Reached when the table yields any target other than the four cases.
            throw SwitchError("FUN_020B4E58", 34295408, jumpTarget);
            // Swap case, first step: if the pointer at 132 is non-null, slot 20 of its table is
            // called with R1 set to the halfword at 138.
            L_020b4e7a:
            Scheduler.Cycles += (long)(FetchCycles(34295392, 3, true) + FetchCycles(34295424, 2, true));
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 132;
            ctx.R0 = Loads.Word(ctx.R0);
            lhs = ctx.R0;
            rhs = 0;
            res = lhs - rhs;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if(ctx.Z)
            {
            {
                Scheduler.Cycles += (long)JumpCycles(34295460, true);
                goto L_020b4ea4;
            }
            }
            Scheduler.Cycles += (long)FetchCycles(34295424, 5, true);
            uint offset = 138;
            ctx.N = (int)offset < 0;
            ctx.Z = offset == 0;
            ctx.R1 = offset;
            // R2 becomes the object's first word, its function table. The handler is the word 20
            // bytes into it, while R0 still holds the object.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            ctx.R2 = Loads.Word(ctx.R2 + 20);
            uint handler = (uint)ctx.R2;
            // The return address has bit 0 set so the callee comes back in Thumb state to
            // 34295438, which is L_020b4e8e.
            ctx.R14 = (uint)34295439;
            Scheduler.Cycles += (long)JumpCycles(handler, (handler & 1) != 0);
            ctx.R14 = (uint)34295439;
            LookupFunc(handler).Invoke(ctx);
            // If unwinding is in progress and this point is not accepted for resumption, the
            // function returns at once. The epilogue is skipped and the frame stays on the guest
            // stack.
            if(IsUnwinding && !TryResumeAt((uint)34295438))
            return;
            // The pointer at 132 is reloaded because R0 carries the callee's result after a call
            // under the ARM calling convention.
            L_020b4e8e:
            Scheduler.Cycles += (long)FetchCycles(34295424, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 132;
            ctx.R0 = Loads.Word(ctx.R0);
            lhs = ctx.R0;
            rhs = 0;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if(ctx.Z)
            {
            {
                Scheduler.Cycles += (long)JumpCycles(34295460, true);
                goto L_020b4ea4;
            }
            }
            Scheduler.Cycles += (long)FetchCycles(34295424, 2, true);
            Scheduler.Cycles += (long)JumpCycles(34297472, true);
            ctx.R14 = (uint)34295453;
            // Direct calls are bracketed with their call-site address; the indirect LookupFunc
            // calls here are not.
            PushActiveCall((uint)34295452);
            Funcs.FUN_020B5680(ctx);
            PopActiveCall();
            if(IsUnwinding && !TryResumeAt((uint)34295452))
            return;
            // Clears the pointer at 132 once FUN_020B5680 has been called with it.
            L_020b4e9c:
            Scheduler.Cycles += (long)(FetchCycles(34295424, 2, true) + FetchCycles(34295456, 2, true));
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 132;
            Memory.Write32(ctx.R0, ctx.R1);
            // Reached with 132 cleared or already null. FUN_020B4FF8 gets R0 = state block and R1
            // = halfword at 138, and its result becomes the new pointer at 132.
            L_020b4ea4:
            Scheduler.Cycles += (long)FetchCycles(34295456, 5, true);
            // R5 keeps offset 138 across the call; as a callee-saved register it is still 138 at
            // L_020b4ebe.
            ctx.R5 = 138;
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
            lhs = ctx.R4;
            rhs = (uint)0;
            // R0 is copied from R4 through an add of zero, which also updates all four flags.
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = (uint)res;
            Scheduler.Cycles += (long)JumpCycles(34295800, true);
            ctx.R14 = (uint)34295471;
            PushActiveCall((uint)34295470);
            Funcs.FUN_020B4FF8(ctx);
            PopActiveCall();
            if(IsUnwinding && !TryResumeAt((uint)34295470))
            return;
            // The returned pointer is stored at 132 without a test, and R1 is loaded with the
            // halfword at 140 for the slot-8 call.
            L_020b4eae:
            Scheduler.Cycles += (long)FetchCycles(34295456, 5, true);
            ctx.R1 = ctx.R4;
            lhs = ctx.R1;
            rhs = 132;
            res = lhs + rhs;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R1 = res;
            Memory.Write32(ctx.R1, ctx.R0);
            offset = 140;
            ctx.N = (int)offset < 0;
            ctx.Z = offset == 0;
            ctx.R1 = offset;
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            // Shared with the push case, which branches back here from L_020b4f1e. R0 is the
            // pointer just returned and stored, not a reload from 132.
            L_020b4eb8:
            Scheduler.Cycles += (long)FetchCycles(34295456, 3, true);
            // Event handling runs here because this label is the target of that backward branch.
            NoteBlock(ctx, 34295480);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34295480);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 8);
            handler = (uint)ctx.R2;
            ctx.R14 = (uint)34295487;
            Scheduler.Cycles += (long)JumpCycles(handler, (handler & 1) != 0);
            ctx.R14 = (uint)34295487;
            LookupFunc(handler).Invoke(ctx);
            if(IsUnwinding && !TryResumeAt((uint)34295486))
            return;
            // Copies the halfword at 138 into 140 and sets bit 1 of the flags halfword at 144. It
            // then resets the state at 136 to 0 before joining the shared tail.
            L_020b4ebe:
            Scheduler.Cycles += (long)(FetchCycles(34295456, 1, true) + FetchCycles(34295488, 16, true));
            ctx.R0 = ctx.R4;
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
            ctx.R0 = ctx.R0 + 140;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 144;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 2;
            // OR with 2 sets bit 1 and keeps the rest; 0x0001 becomes 0x0003. Bit 1 is tested at
            // L_020b4fd8 to decide the slot-16 call.
            ctx.R1 = (uint)(ushort)ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 144;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 136;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Scheduler.Cycles += (long)JumpCycles(34295724, true);
            goto L_020b4fac;
            // Push case, first step: calls slot 28 of the object at 132 with R1 = halfword at 138.
            // Unlike the swap case, the pointer is not tested first.
            L_020b4ee0:
            Scheduler.Cycles += (long)FetchCycles(34295520, 8, true);
            ctx.R0 = ctx.R4;
            lhs = ctx.R0;
            rhs = (uint)132;
            res = lhs + rhs;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = (uint)res;
            ctx.R0 = Loads.Word(ctx.R0);
            offset = 138;
            ctx.N = (int)offset < 0;
            ctx.Z = offset == 0;
            ctx.R5 = offset;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
            ctx.R2 = Loads.Word(ctx.R2 + 28);
            handler = (uint)ctx.R2;
            ctx.R14 = (uint)34295537;
            Scheduler.Cycles += (long)JumpCycles(handler, (handler & 1) != 0);
            ctx.R14 = (uint)34295537;
            LookupFunc(handler).Invoke(ctx);
            if(IsUnwinding && !TryResumeAt((uint)34295536))
            return;
            L_020b4ef0:
            Scheduler.Cycles += (long)(FetchCycles(34295520, 8, true) + FetchCycles(34295552, 15, true));
            // Stack entry i spans 8 bytes from R4 + 8*i, with the saved pointer at +4 and a saved
            // halfword at +8. With the count at 142 equal to 2, the pointer goes to R4+20 and the
            // halfword at 140 to R4+24.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 132;
            ctx.R1 = (uint)142;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            ctx.R6 = (uint)140;
            ctx.R0 = ctx.R0 << 3;
            ctx.R0 = ctx.R4 + ctx.R0;
            Memory.Write32(ctx.R0 + 4, ctx.R2);
            ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R6);
            ctx.R2 = ctx.R2 << 3;
            ctx.R2 = ctx.R4 + ctx.R2;
            Memory.Write16(ctx.R2 + 8, (ushort)ctx.R0);
            // The count is reloaded and incremented, so 2 becomes 3 and the next push uses the
            // following entry.
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            ctx.R1 = ctx.R0 + 1;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 142;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // Gets a new object from FUN_020B4FF8 as the swap case does. The pushed object is only
            // saved, not passed to FUN_020B5680.
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
            lhs = ctx.R4;
            rhs = (uint)0;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = (uint)res;
            Scheduler.Cycles += (long)JumpCycles(34295800, true);
            ctx.R14 = (uint)34295583;
            PushActiveCall((uint)34295582);
            Funcs.FUN_020B4FF8(ctx);
            PopActiveCall();
            if(IsUnwinding && !TryResumeAt((uint)34295582))
            return;
            // Stores the new pointer at 132, loads R1 from the halfword at 140 (R6 still 140) and
            // reuses the slot-8 call and the rest of the swap case.
            L_020b4f1e:
            Scheduler.Cycles += (long)(FetchCycles(34295552, 1, true) + FetchCycles(34295584, 4, true));
            ctx.R1 = ctx.R4;
            lhs = ctx.R1;
            rhs = 132;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R1 = res;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R6);
            Scheduler.Cycles += (long)JumpCycles(34295480, true);
            goto L_020b4eb8;
            // Pop case, first step: reads the top entry at R4 + 8*(count - 1). With a count of 3
            // that base is R4+16 and its halfword comes from R4+24. It then calls slot 20 of the
            // object at 132 with R1 set to that halfword.
            L_020b4f28:
            Scheduler.Cycles += (long)(FetchCycles(34295584, 12, true) + FetchCycles(34295616, 1, true));
            ctx.R1 = (uint)142;
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 132;
            ctx.R1 = ctx.R1 - 1;
            ctx.R1 = ctx.R1 << 3;
            lhs = ctx.R4;
            rhs = ctx.R1;
            res = lhs + rhs;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R2 = (uint)res;
            offset = 8;
            ctx.N = (int)offset < 0;
            ctx.Z = offset == 0;
            ctx.R1 = offset;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 20);
            handler = (uint)ctx.R2;
            ctx.R14 = (uint)34295619;
            Scheduler.Cycles += (long)JumpCycles(handler, (handler & 1) != 0);
            ctx.R14 = (uint)34295619;
            LookupFunc(handler).Invoke(ctx);
            if(IsUnwinding && !TryResumeAt((uint)34295618))
            return;
            // As in the swap case, a non-null current pointer is passed to FUN_020B5680 and 132 is
            // then cleared.
            L_020b4f42:
            Scheduler.Cycles += (long)FetchCycles(34295616, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 132;
            ctx.R0 = Loads.Word(ctx.R0);
            lhs = ctx.R0;
            rhs = 0;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if(ctx.Z)
            {
            {
                Scheduler.Cycles += (long)JumpCycles(34295640, true);
                goto L_020b4f58;
            }
            }
            Scheduler.Cycles += (long)FetchCycles(34295616, 2, true);
            Scheduler.Cycles += (long)JumpCycles(34297472, true);
            ctx.R14 = (uint)34295633;
            PushActiveCall((uint)34295632);
            Funcs.FUN_020B5680(ctx);
            PopActiveCall();
            if(IsUnwinding && !TryResumeAt((uint)34295632))
            return;
            L_020b4f50:
            Scheduler.Cycles += (long)FetchCycles(34295616, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 132;
            Memory.Write32(ctx.R0, ctx.R1);
            // Decrements the count and moves the entry's pointer back into 132, zeroing it in the
            // entry. It also restores 140 from the entry's halfword. With a count of 3 it becomes
            // 2, the pointer comes from R4+20 and the halfword from R4+24.
            L_020b4f58:
            Scheduler.Cycles += (long)(FetchCycles(34295616, 4, true) + FetchCycles(34295648, 16, true) + FetchCycles(34295680, 11, true));
            ctx.R1 = (uint)142;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            // R5 = 0 survives the slot-24 call as a callee-saved register and is written to the
            // state at 136 afterwards.
            ctx.R5 = 0;
            ctx.R2 = ctx.R0 - (uint)1;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 142;
            Memory.Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            ctx.R0 = ctx.R0 << 3;
            ctx.R3 = ctx.R4 + ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R2 = Loads.Word(ctx.R3 + 4);
            ctx.R0 = ctx.R0 + 132;
            Memory.Write32(ctx.R0, ctx.R2);
            Memory.Write32(ctx.R3 + 4, ctx.R5);
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            ctx.R0 = ctx.R0 << 3;
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R0 = 8;
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 140;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            lhs = ctx.R0;
            rhs = (uint)132;
            res = lhs + rhs;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = (uint)res;
            // Slot 24 is called on the restored object with R1 = halfword at 138, again without a
            // null test.
            ctx.R0 = Loads.Word(ctx.R0);
            offset = (uint)138;
            ctx.N = (int)offset < 0;
            ctx.Z = offset == 0;
            ctx.R1 = offset;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            ctx.R2 = Loads.Word(ctx.R2 + 24);
            handler = (uint)ctx.R2;
            ctx.R14 = (uint)34295703;
            Scheduler.Cycles += (long)JumpCycles(handler, (handler & 1) != 0);
            ctx.R14 = (uint)34295703;
            LookupFunc(handler).Invoke(ctx);
            if(IsUnwinding && !TryResumeAt((uint)34295702))
            return;
            // Sets bit 1 of the flags halfword, resets the state to 0 and falls through to the
            // shared tail.
            L_020b4f96:
            Scheduler.Cycles += (long)(FetchCycles(34295680, 5, true) + FetchCycles(34295712, 6, true));
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 144;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 2;
            ctx.R1 = (uint)(ushort)ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 144;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 136;
            Memory.Write16(ctx.R0, (ushort)ctx.R5);
            // Shared tail, reached by every path. It calls slot 12 only when an object is present
            // and bit 0 of the halfword at 144 is set.
            L_020b4fac:
            Scheduler.Cycles += (long)FetchCycles(34295712, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 132;
            ctx.R0 = Loads.Word(ctx.R0);
            lhs = ctx.R0;
            ctx.Z = lhs == 0;
            if(ctx.Z)
            {
            {
                Scheduler.Cycles += (long)JumpCycles(34295768, true);
                goto L_020b4fd8;
            }
            }
            Scheduler.Cycles += (long)(FetchCycles(34295712, 5, true) + FetchCycles(34295744, 1, true));
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 144;
            ctx.R1 = Loads.Halfword(ctx.R1);
            // Shifting left 31 then right 31 isolates bit 0; 0x0003 gives 1 and 0x0002 gives 0.
            ctx.R1 = ctx.R1 << 31;
            uint bit = ctx.R1 >> 31;
            ctx.Z = bit == 0;
            ctx.R1 = bit;
            if(ctx.Z)
            {
            {
                Scheduler.Cycles += (long)JumpCycles(34295768, true);
                goto L_020b4fd8;
            }
            }
            Scheduler.Cycles += (long)FetchCycles(34295744, 11, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 144;
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = 1;
            // Bit 0 is cleared before the call, so slot 12 runs again only after something sets
            // bit 0 anew.
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = ctx.R4;
            lhs = ctx.R1;
            rhs = (uint)144;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            // When the slot-12 handler runs, R1 holds the address R4+144, not a flag value.
            ctx.R1 = res;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            handler = (uint)ctx.R1;
            ctx.R14 = (uint)34295769;
            Scheduler.Cycles += (long)JumpCycles(handler, (handler & 1) != 0);
            ctx.R14 = (uint)34295769;
            LookupFunc(handler).Invoke(ctx);
            if(IsUnwinding && !TryResumeAt((uint)34295768))
            return;
            // Reloads 132 after the slot-12 call, then calls slot 16 only when an object is
            // present and bit 1 of 144 is set. Bit 1 is left set.
            L_020b4fd8:
            Scheduler.Cycles += (long)(FetchCycles(34295744, 4, true) + FetchCycles(34295776, 1, true));
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 132;
            ctx.R0 = Loads.Word(ctx.R0);
            lhs = ctx.R0;
            rhs = 0;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if(ctx.Z)
            {
            {
                Scheduler.Cycles += (long)JumpCycles(34295794, true);
                goto L_020b4ff2;
            }
            }
            Scheduler.Cycles += (long)FetchCycles(34295776, 5, true);
            lhs = ctx.R4;
            rhs = (uint)144;
            res = lhs + rhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            // R4 is repointed at the flags halfword; only the epilogue follows, and it reloads R4
            // from the frame.
            ctx.R4 = res;
            ctx.R1 = Loads.Halfword(ctx.R4);
            // Shifting left 30 then right 31 isolates bit 1; 0x0002 gives 1 and 0x0001 gives 0. C
            // takes original bit 0, the last bit shifted out.
            ctx.R1 = ctx.R1 << 30;
            bit = ctx.R1 >> 31;
            ctx.N = (int)bit < 0;
            ctx.Z = bit == 0;
            ctx.C = (ctx.R1 & 1073741824) != 0;
            ctx.R1 = bit;
            if(ctx.Z)
            {
            {
                Scheduler.Cycles += (long)JumpCycles(34295794, true);
                goto L_020b4ff2;
            }
            }
            Scheduler.Cycles += (long)FetchCycles(34295776, 3, true);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 16);
            handler = (uint)ctx.R1;
            ctx.R14 = (uint)34295795;
            Scheduler.Cycles += (long)JumpCycles(handler, (handler & 1) != 0);
            ctx.R14 = (uint)34295795;
            LookupFunc(handler).Invoke(ctx);
            if(IsUnwinding && !TryResumeAt((uint)34295794))
            return;
            // Epilogue: the return address comes from the saved frame, not from ctx.R14, which the
            // calls above have overwritten.
            L_020b4ff2:
            Scheduler.Cycles += (long)((long)1 + FetchCycles(34295776, 1, true));
            sp = ctx.R13;
            frame = sp;
            ctx.R4 = Memory.Read32(frame);
            ctx.R5 = Memory.Read32(frame + 4);
            ctx.R6 = Memory.Read32(frame + 8);
            uint returnAddress = (uint)Memory.Read32(frame + 12);
            Scheduler.Cycles -= (long)SequentialSaving(frame, 4, false);
            ctx.R13 = sp + 16;
            Scheduler.Cycles += (long)JumpCycles(returnAddress, (returnAddress & 1) != 0);
            // The popped address matches the caller's, so this is a plain return.
            if((returnAddress & ~1u) == lr)
            goto L_exit;
            target = returnAddress & ~1u;
            // A popped address that names a label in this function continues there.
            switch(target)
            {
                case 34295398:
                goto L_020b4e66;
                case 34295418:
                goto L_020b4e7a;
                case 34295438:
                goto L_020b4e8e;
                case 34295460:
                goto L_020b4ea4;
                case 34295480:
                goto L_020b4eb8;
                case 34295486:
                goto L_020b4ebe;
                case 34295520:
                goto L_020b4ee0;
                case 34295536:
                goto L_020b4ef0;
                case 34295592:
                goto L_020b4f28;
                case 34295618:
                goto L_020b4f42;
                case 34295640:
                goto L_020b4f58;
                case 34295702:
                goto L_020b4f96;
                case 34295724:
                goto L_020b4fac;
                case 34295768:
                goto L_020b4fd8;
                case 34295794:
                goto L_020b4ff2;
            }
            // 34295386 plus 410 spans this function's body. An address inside it that is not a
            // label stops with JumpError.
            if((returnAddress & ~1u) - 34295386 < (uint)410)
            throw JumpError("FUN_020B4E58", 34295794, returnAddress);
            // Any other address is entered through IndirectJump. TailJump then gets the R14
            // snapshot and the caller's address, and control falls into L_exit.
            var lrSnap = ctx.R14;
            IndirectJump(ctx, returnAddress);
            TailJump(ctx, lrSnap, lr);
            L_exit:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1) << 5, 0xFF);
            return;
        }
    }
}
