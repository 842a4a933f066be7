/*
 * Runs an ARM9 Thumb routine on an emulated register context. It pushes R4 and the return address
 * onto the emulated stack and keeps the object pointer from R0 in R4. It writes a fixed word into
 * the object's first word. It then checks six word fields at offsets 88, 68, 72, 80, 76 and 84;
 * for each nonzero one it calls a handler with that field in R0 and then zeroes the field. Finally
 * it calls FUN_0205799C on the object, returns the object pointer in R0 and pops the saved
 * registers. Every step adds its cost to NTRModern.ARM9.Scheduler.Cycles, and the labels let a
 * pending resume re-enter partway through.
 */
namespace RecompiledFuncs.ARM9;

using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to hold the object address and R13 to hold a valid emulated stack pointer;
        /// R14 holds the caller's return address, with bit 0 set for Thumb.
        /// </summary>
        public static void FUN_0202BA74(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0202ba74);
            // Caller's return address with the Thumb bit cleared; the epilogue compares the popped
            // address against it to decide between a plain return and a jump.
            uint entry_ia = ctx.R14 & 0xfffffffe;
            // The resume addresses come in pairs: the return point of each call site, and the
            // branch target that skips that call. Each address maps to its label, so an
            // interrupted run continues exactly where it stopped.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202ba86))
                    goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202ba8a))
                    goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202ba96))
                    goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202ba9a))
                    goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202baa4))
                    goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202baa8))
                    goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202bab2))
                    goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202bab6))
                    goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202bac0))
                    goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202bac4))
                    goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202bace))
                    goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202bad2))
                    goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202bad8))
                    goto L12;
            }
            // Charges fetch cost for the opening instructions before running them, so the event
            // check below sees an up-to-date cycle count.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202ba60, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202ba80, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0202ba74);
            // Scheduled events are serviced only here at entry; the later blocks add cycles
            // without checking NextEvent.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0202ba74);
            // Push of R4 and LR: with SP = 0x02100000, R4 goes to 0x020FFFF8, LR to 0x020FFFFC,
            // and SP becomes 0x020FFFF8.
            uint old_sp_0202ba7c = ctx.R13;
            uint sp_8_0202ba7c = old_sp_0202ba7c - 8;
            Write32(sp_8_0202ba7c, ctx.R4);
            Write32(sp_8_0202ba7c + 4, (ctx.R14));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_8_0202ba7c, 2, true);
            // SP is lowered only after both writes, and the epilogue pops the same two words from
            // this address.
            ctx.R13 = old_sp_0202ba7c - 8;
            // R4 keeps the object pointer across every call below, because R0 is reused as the
            // argument and result register.
            ctx.R4 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0202badc);
            // Constant loaded from a literal; the cycle charge above is for that literal read.
            ctx.R0 = 0x020fae2c;
            Write32(ctx.R4, ctx.R0);
            // Field at offset 88. The compare with zero sets Z only when the field is zero; C is
            // always set and V always clear, since subtracting 0 cannot borrow or overflow.
            ctx.R0 = Word(ctx.R4 + 88);
            unchecked
            {
                uint v24_0202ba7c = ctx.R0;
                uint v25_0202ba7c = (uint)0x0;
                uint v26_0202ba7c = v24_0202ba7c - v25_0202ba7c;
                ctx.N = (int)(v26_0202ba7c) < 0;
                ctx.Z = v26_0202ba7c == 0;
                ctx.C = v24_0202ba7c >= v25_0202ba7c;
                ctx.V = (int)((v24_0202ba7c ^ v25_0202ba7c) & (v24_0202ba7c ^ v26_0202ba7c)) < 0;
            }
            // Zero field: skip both the call and the clear, and charge the cost of the taken
            // branch.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202ba8a, true);
                goto L1;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202ba80, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026ce8, true);
            // Return address is the resume point plus 1, so bit 0 marks Thumb state for the
            // callee's return.
            ctx.R14 = 0x0202ba87;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202ba86);
            Funcs.FUN_02026CE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this call's return point, the
            // routine leaves at once, without clearing the field or popping the stack.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202ba86))
            {
                return;
            }
    L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202ba80, 2, true);
            ctx.R0 = 0x0;
            // Clears the field only after its handler returns, so a zero field means no handler
            // call is due.
            Write32(ctx.R4 + 88, ctx.R0);
    L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202ba80, 3, true);
            // Field at offset 68, tested for zero in the same way as offset 88.
            ctx.R0 = Word(ctx.R4 + 68);
            unchecked
            {
                uint v27_0202ba7c = ctx.R0;
                uint v28_0202ba7c = (uint)0x0;
                uint v29_0202ba7c = v27_0202ba7c - v28_0202ba7c;
                ctx.N = (int)(v29_0202ba7c) < 0;
                ctx.Z = v29_0202ba7c == 0;
                ctx.C = v27_0202ba7c >= v28_0202ba7c;
                ctx.V = (int)((v27_0202ba7c ^ v28_0202ba7c) & (v27_0202ba7c ^ v29_0202ba7c)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202ba9a, true);
                goto L3;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202ba80, 3, true);
            // Indirect call: reads the word the field points to, then the word 12 bytes past that,
            // and calls that address. R0 still holds the field value as the argument.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 12);
            uint v30_0202ba7c = ctx.R1;
            ctx.R14 = 0x0202ba97;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v30_0202ba7c, (v30_0202ba7c & 1u) != 0u);
            ctx.R14 = 0x0202ba97;
            // The target is resolved at run time, and JumpCycles charged its cost using bit 0 of
            // the target as the Thumb flag.
            LibRecomp.ARM9.Recomp.LookupFunc(v30_0202ba7c)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202ba96))
            {
                return;
            }
    L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202ba80, 2, true);
            ctx.R0 = 0x0;
            Write32(ctx.R4 + 68, ctx.R0);
    L3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202ba80, 3, true);
            // Offset 72 uses FUN_02023664, the same handler as offset 76 further down.
            ctx.R0 = Word(ctx.R4 + 72);
            unchecked
            {
                uint v31_0202ba7c = ctx.R0;
                uint v32_0202ba7c = (uint)0x0;
                uint v33_0202ba7c = v31_0202ba7c - v32_0202ba7c;
                ctx.N = (int)(v33_0202ba7c) < 0;
                ctx.Z = v33_0202ba7c == 0;
                ctx.C = v31_0202ba7c >= v32_0202ba7c;
                ctx.V = (int)((v31_0202ba7c ^ v32_0202ba7c) & (v31_0202ba7c ^ v33_0202ba7c)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202baa8, true);
                goto L5;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202baa0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023664, true);
            ctx.R14 = 0x0202baa5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202baa4);
            Funcs.FUN_02023664(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202baa4))
            {
                return;
            }
    L4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202baa0, 2, true);
            ctx.R0 = 0x0;
            Write32(ctx.R4 + 72, ctx.R0);
    L5:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202baa0, 3, true);
            // Offset 80 uses FUN_0202364C, the same handler as offset 84 further down.
            ctx.R0 = Word(ctx.R4 + 80);
            unchecked
            {
                uint v34_0202ba7c = ctx.R0;
                uint v35_0202ba7c = (uint)0x0;
                uint v36_0202ba7c = v34_0202ba7c - v35_0202ba7c;
                ctx.N = (int)(v36_0202ba7c) < 0;
                ctx.Z = v36_0202ba7c == 0;
                ctx.C = v34_0202ba7c >= v35_0202ba7c;
                ctx.V = (int)((v34_0202ba7c ^ v35_0202ba7c) & (v34_0202ba7c ^ v36_0202ba7c)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202bab6, true);
                goto L7;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202baa0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202364c, true);
            ctx.R14 = 0x0202bab3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202bab2);
            Funcs.FUN_0202364C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202bab2))
            {
                return;
            }
    L6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202baa0, 2, true);
            ctx.R0 = 0x0;
            // Same rule as every field here: zeroed only on the path that called its handler.
            Write32(ctx.R4 + 80, ctx.R0);
    L7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202baa0, 3, true);
            // Field at offset 76, handled with FUN_02023664.
            ctx.R0 = Word(ctx.R4 + 76);
            unchecked
            {
                uint v37_0202ba7c = ctx.R0;
                uint v38_0202ba7c = (uint)0x0;
                uint v39_0202ba7c = v37_0202ba7c - v38_0202ba7c;
                ctx.N = (int)(v39_0202ba7c) < 0;
                ctx.Z = v39_0202ba7c == 0;
                ctx.C = v37_0202ba7c >= v38_0202ba7c;
                ctx.V = (int)((v37_0202ba7c ^ v38_0202ba7c) & (v37_0202ba7c ^ v39_0202ba7c)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202bac4, true);
                goto L9;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202baa0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02023664, true);
            ctx.R14 = 0x0202bac1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202bac0);
            Funcs.FUN_02023664(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202bac0))
            {
                return;
            }
    L8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202bac0, 2, true);
            ctx.R0 = 0x0;
            Write32(ctx.R4 + 76, ctx.R0);
    L9:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202bac0, 3, true);
            // Field at offset 84, the last one checked before the final call.
            ctx.R0 = Word(ctx.R4 + 84);
            unchecked
            {
                uint v40_0202ba7c = ctx.R0;
                uint v41_0202ba7c = (uint)0x0;
                uint v42_0202ba7c = v40_0202ba7c - v41_0202ba7c;
                ctx.N = (int)(v42_0202ba7c) < 0;
                ctx.Z = v42_0202ba7c == 0;
                ctx.C = v40_0202ba7c >= v41_0202ba7c;
                ctx.V = (int)((v40_0202ba7c ^ v41_0202ba7c) & (v40_0202ba7c ^ v42_0202ba7c)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202bad2, true);
                goto L11;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202bac0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202364c, true);
            ctx.R14 = 0x0202bacf;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202bace);
            Funcs.FUN_0202364C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202bace))
            {
                return;
            }
    L10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202bac0, 2, true);
            ctx.R0 = 0x0;
            Write32(ctx.R4 + 84, ctx.R0);
    L11:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202bac0, 3, true);
            // Adding 0 copies R4 into R0 and sets the flags. C and V are always clear, and Z is
            // set only when R4 is zero; for example, R4 = 0x02100040 gives N = false and Z =
            // false.
            uint v43_0202ba7c = ctx.R4;
            uint v44_0202ba7c = (uint)0x0;
            uint v45_0202ba7c = v43_0202ba7c + v44_0202ba7c;
            ctx.N = (int)(v45_0202ba7c) < 0;
            ctx.Z = v45_0202ba7c == 0;
            ctx.C = v45_0202ba7c < v43_0202ba7c;
            ctx.V = (int)((v43_0202ba7c ^ v45_0202ba7c) & (v44_0202ba7c ^ v45_0202ba7c)) < 0;
            ctx.R0 = v45_0202ba7c;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205799c, true);
            ctx.R14 = 0x0202bad9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202bad8);
            // FUN_0205799C receives the object pointer in R0 after all six fields have been
            // processed.
            Funcs.FUN_0205799C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202bad8))
            {
                return;
            }
    L12:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202bac0, 2, true);
            uint v46_0202ba7c = ctx.R4;
            uint v47_0202ba7c = (uint)0x0;
            uint v48_0202ba7c = v46_0202ba7c + v47_0202ba7c;
            ctx.N = (int)(v48_0202ba7c) < 0;
            ctx.Z = v48_0202ba7c == 0;
            ctx.C = v48_0202ba7c < v46_0202ba7c;
            ctx.V = (int)((v46_0202ba7c ^ v48_0202ba7c) & (v47_0202ba7c ^ v48_0202ba7c)) < 0;
            ctx.R0 = v48_0202ba7c;
            uint old_sp_pop_0202ba7c = ctx.R13;
            uint sp_0202ba7c = old_sp_pop_0202ba7c;
            // Pops R4 and the saved return address from the two words written at entry, then
            // raises SP by 8 to undo the push.
            ctx.R4 = Read32(sp_0202ba7c);
            uint v49_0202ba7c = Read32(sp_0202ba7c + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_0202ba7c, 2, false);
            ctx.R13 = old_sp_pop_0202ba7c + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v49_0202ba7c, (v49_0202ba7c & 1u) != 0u);
            // A normal return takes this test false: with the caller's LR 0x02000123, entry_ia is
            // 0x02000122, the popped value masks to the same address, and only the Thumb bit is
            // set in CPSR.
            if ((v49_0202ba7c & 0xfffffffe) != entry_ia)
            {
                // Captures the current R14 so TailJump gets it together with entry_ia.
                uint ret_ia = ctx.R14;
                // A popped address equal to one of this routine's labels continues execution
                // inside this method instead of leaving it.
                switch (v49_0202ba7c & 0xfffffffe)
                {
                    case 0x0202ba8a:
                        goto L1;
                    case 0x0202ba96:
                        goto L2;
                    case 0x0202ba9a:
                        goto L3;
                    case 0x0202baa8:
                        goto L5;
                    case 0x0202bab6:
                        goto L7;
                    case 0x0202bac4:
                        goto L9;
                    case 0x0202bad2:
                        goto L11;
                }
                // An address inside this routine's range that matches no label, such as
                // 0x0202ba90, cannot be entered and raises a jump error.
                if ((v49_0202ba7c & 0xfffffffe) >= 0x0202ba76 && (v49_0202ba7c & 0xfffffffe) <= 0x0202badf)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202BA74", 0x0202bada, v49_0202ba7c);
                }
                // Any other address is handed to IndirectJump, and TailJump then finishes using
                // the captured R14 and entry_ia.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, v49_0202ba7c);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ret_ia, entry_ia);
            }
            // Bit 5 of CPSR is the Thumb state flag; here it is taken from bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v49_0202ba7c & 0x1) << 5), 255);
        }
    }
}
