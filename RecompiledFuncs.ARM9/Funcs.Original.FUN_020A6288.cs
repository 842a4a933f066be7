/*
 * Runs the ARM9 Thumb routine at 0x020A6288 on the registers and memory held in ctx. It keeps R0
 * in R5 and R1 in R4, then calls FUN_0200FFC8. Its result picks one of two paths: FUN_02010990
 * followed by FUN_02017C1C, or FUN_02010C04 alone. Each path points R1 at the stack slot holding
 * the caller's R2 and returns 0 if that slot then equals the original R0. Otherwise it may
 * decrement a count on the object referenced from R4+4, stores the new result there, writes a tag
 * word to R4 and returns 1. Cycle costs go to Scheduler throughout, and each call can be resumed
 * at the label after it once an unwind has passed through.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A6288(RecompContext ctx)
        {
            // The argument is this routine's entry address, 0x020A6288, written in decimal.
            Recomp.NoteEntry(34235016u);
            // This is the caller's return address with the Thumb bit cleared. Every exit compares
            // the popped return address with it to tell a plain return from a jump somewhere else.
            uint func_020A6288_return = ctx.R14 & ~1u;
            // This is set when an earlier run unwound out of this body. Each address tested is a
            // label below, so execution continues there with the registers already in ctx and the
            // prologue is not repeated.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A6294u))
                    goto L_020A6294;
                if (Recomp.TakePendingResume(0x020A62A0u))
                    goto L_020A62A0;
                if (Recomp.TakePendingResume(0x020A62A4u))
                    goto L_020A62A4;
                if (Recomp.TakePendingResume(0x020A62B0u))
                    goto L_020A62B0;
                if (Recomp.TakePendingResume(0x020A62D0u))
                    goto L_020A62D0;
                if (Recomp.TakePendingResume(0x020A62DAu))
                    goto L_020A62DA;
                if (Recomp.TakePendingResume(0x020A62E2u))
                    goto L_020A62E2;
                if (Recomp.TakePendingResume(0x020A62EEu))
                    goto L_020A62EE;
                if (Recomp.TakePendingResume(0x020A630Eu))
                    goto L_020A630E;
            }
            // The entry block's fetch cost is charged first. Pending scheduler events then run
            // once the cycle count reaches the next event time.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6280u, 6, true);
            Recomp.NoteBlock(ctx, 0x020A6288u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020A6288u);
            // R2-R6 and R14 are pushed into a 24-byte frame. R2 sits at the new SP, so a later
            // Loads.Word(ctx.R13) reads whatever that slot holds at that moment.
            var r13_1 = ctx.R13;
            var r13_0 = r13_1 - 24u;
            Write32(r13_0, ctx.R2);
            Write32(r13_0 + 4u, ctx.R3);
            Write32(r13_0 + 8u, ctx.R4);
            Write32(r13_0 + 12u, ctx.R5);
            Write32(r13_0 + 16u, ctx.R6);
            Write32(r13_0 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0, 6, true);
            ctx.R13 = r13_1 - 24u;
            // R4 keeps the second argument until the end blocks, which read and rewrite the words
            // at R4 and R4+4.
            ctx.R4 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6318u);
            // R1 gets a fixed value as FUN_0200FFC8's second argument. The line above charges its
            // read cost at 0x020A6318.
            ctx.R1 = 0x0210930Du;
            // Adding zero copies R0 into R5 and sets N and Z from it, while C and V always come
            // out false. For example, R0 = 0x80000000 gives N set and Z, C and V clear.
            uint n_1 = ctx.R0;
            uint v_1 = 0u;
            uint r0_0 = n_1 + v_1;
            ctx.N = (int)r0_0 < 0;
            ctx.Z = r0_0 == 0u;
            ctx.C = r0_0 < n_1;
            ctx.V = (int)((n_1 ^ r0_0) & (v_1 ^ r0_0)) < 0;
            ctx.R5 = r0_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FFC8u, true);
            // 0x020A6295 has bit 0 set to mark a Thumb return to 0x020A6294, the label right after
            // this call.
            ctx.R14 = 0x020A6295u;
            // PushActiveCall and PopActiveCall bracket the call. If an unwind is in progress
            // afterwards and TryResumeAt does not accept this point, the routine returns at once.
            // Re-entry then comes back through the pending-resume check.
            Recomp.PushActiveCall(0x020A6294u);
            Funcs.FUN_0200FFC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6294u))
                return;
        L_020A6294:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6280u, 3, true);
            uint r0_1 = ctx.R0;
            ctx.Z = r0_1 == 0u;
            // R1 is pointed at the frame's first slot before the branch, so whichever path is
            // taken passes that address to its next call.
            ctx.R1 = ctx.R13;
            // A zero result from FUN_0200FFC8 selects the path through FUN_02010C04 at 0x020A62DA.
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A62DAu, true);
                goto L_020A62DA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6280u, 3, true);
            // R0 is reloaded from the saved original argument, because FUN_0200FFC8's result was
            // needed only for the branch above.
            uint n_2 = ctx.R5;
            uint v_2 = 0u;
            uint r0_2 = n_2 + v_2;
            ctx.N = (int)r0_2 < 0;
            ctx.Z = r0_2 == 0u;
            ctx.C = r0_2 < n_2;
            ctx.V = (int)((n_2 ^ r0_2) & (v_2 ^ r0_2)) < 0;
            ctx.R0 = r0_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010990u, true);
            ctx.R14 = 0x020A62A1u;
            Recomp.PushActiveCall(0x020A62A0u);
            Funcs.FUN_02010990(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A62A0u))
                return;
        L_020A62A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A62A0u, 2, true);
            // FUN_02017C1C receives FUN_02010990's result in R0. Its own result is kept in R6 and
            // is stored at R4+4 on the exit that returns 1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017C1Cu, false);
            ctx.R14 = 0x020A62A5u;
            Recomp.PushActiveCall(0x020A62A4u);
            Funcs.FUN_02017C1C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A62A4u))
                return;
        L_020A62A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A62A0u, 4, true);
            ctx.R6 = ctx.R0;
            // The first frame slot is read back and compared with the original R0 in R5. If they
            // are equal, the routine takes the exit that returns 0.
            ctx.R0 = Loads.Word(ctx.R13);
            uint n_3 = ctx.R5;
            uint v_3 = ctx.R0;
            uint r0_3 = n_3 - v_3;
            ctx.Z = r0_3 == 0u;
            ctx.C = n_3 >= v_3;
            ctx.V = (int)((n_3 ^ v_3) & (n_3 ^ r0_3)) < 0;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A62B0u, true);
            }
            else
            {
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A62A0u, 2, true);
                uint r0_4 = 0u;
                ctx.N = (int)r0_4 < 0;
                ctx.Z = r0_4 == 0u;
                ctx.R0 = r0_4;
                // R2-R6 and the return address are popped in push order, and SP moves back up by
                // 24 bytes.
                var r13_2 = ctx.R13;
                uint address_0 = r13_2;
                ctx.R2 = Read32(address_0);
                ctx.R3 = Read32(address_0 + 4u);
                ctx.R4 = Read32(address_0 + 8u);
                ctx.R5 = Read32(address_0 + 12u);
                ctx.R6 = Read32(address_0 + 16u);
                uint r14_0 = Read32(address_0 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address_0, 6, false);
                ctx.R13 = r13_2 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_0, (r14_0 & 1u) != 0);
                // A popped return address that differs from the entry one is treated as a jump. A
                // label in this body continues in place. Any other address from 0x020A628A up to
                // 0x020A6323 (0x020A628A + 154) raises JumpError. Addresses outside the body go
                // through IndirectJump and then TailJump.
                if ((r14_0 & ~1u) != func_020A6288_return)
                {
                    switch (r14_0 & ~1u)
                    {
                        case 0x020A62B0u: goto L_020A62B0;
                        case 0x020A62D0u: goto L_020A62D0;
                        case 0x020A62DAu: goto L_020A62DA;
                        case 0x020A62EEu: goto L_020A62EE;
                        case 0x020A630Eu: goto L_020A630E;
                    }
                    if ((r14_0 & ~1u) - 0x020A628Au < 154u)
                        throw Recomp.JumpError("FUN_020A6288", 0x020A62AEu, r14_0);
                    uint tmp_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_0);
                    Recomp.TailJump(ctx, tmp_0, func_020A6288_return);
                }
                // Bit 5 of CPSR is the Thumb bit; it is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r14_0 & 1u) << 5), 0xFF);
                return;
            }
        // This tests bit 27 of the word at R4, since 2 << 26 = 0x08000000. C takes bit 6 of 2, the
        // last bit shifted out, which is 0.
        L_020A62B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A62A0u, 5, true);
            ctx.R0 = 2u;
            ctx.R1 = Loads.Word(ctx.R4);
            uint r0_5 = ctx.R0 << 26;
            ctx.C = (ctx.R0 & 0x40u) != 0u;
            ctx.R0 = r0_5;
            uint result_0 = ctx.R0 & ctx.R1;
            ctx.Z = result_0 == 0u;
            // When the bit is clear, the count step is skipped and the new values are stored at
            // once.
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A62D0u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A62A0u, 3, true) + CPUTiming.FetchCycles(0x020A62C0u, 5, true);
                // The word at offset 4 of the object whose address is at R4+4 is decremented. Both
                // words are then loaded again so the new count can be tested for zero.
                ctx.R1 = Loads.Word(ctx.R4 + 4u);
                ctx.R0 = Loads.Word(ctx.R1 + 4u);
                ctx.R0 = ctx.R0 - 1u;
                Write32(ctx.R1 + 4u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 4u);
                ctx.R1 = Loads.Word(ctx.R0 + 4u);
                uint n_4 = ctx.R1;
                uint v_4 = 0u;
                uint r0_6 = n_4 - v_4;
                ctx.N = (int)r0_6 < 0;
                ctx.Z = r0_6 == 0u;
                ctx.C = n_4 >= v_4;
                ctx.V = (int)((n_4 ^ v_4) & (n_4 ^ r0_6)) < 0;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A62D0u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A62C0u, 3, true);
                    // When the count reaches zero, the routine calls the function whose address is
                    // at offset 8 of the table pointed to by the object's first word, with the
                    // object in R0. LookupFunc finds the callee at run time.
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 8u);
                    uint r1_1 = ctx.R1;
                    ctx.R14 = 0x020A62D1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r1_1, (r1_1 & 1u) != 0);
                    ctx.R14 = 0x020A62D1u;
                    Recomp.LookupFunc(r1_1)(ctx);
                    // An unwind out of the indirect call can resume at 0x020A62D0, which is also
                    // where the normal flow continues.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A62D0u))
                        return;
                }
            }
        L_020A62D0:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A62C0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A631Cu);
            // FUN_02017C1C's result goes to R4+4 and the tag 0x05000004 to R4, then R0 = 1 is
            // returned. The other path writes 0x05000002 instead.
            ctx.R0 = 0x05000004u;
            Write32(ctx.R4 + 4u, ctx.R6);
            Write32(ctx.R4, ctx.R0);
            uint r0_7 = 1u;
            ctx.N = (int)r0_7 < 0;
            ctx.Z = r0_7 == 0u;
            ctx.R0 = r0_7;
            var r13_3 = ctx.R13;
            uint address_1 = r13_3;
            ctx.R2 = Read32(address_1);
            ctx.R3 = Read32(address_1 + 4u);
            ctx.R4 = Read32(address_1 + 8u);
            ctx.R5 = Read32(address_1 + 12u);
            ctx.R6 = Read32(address_1 + 16u);
            uint r14_1 = Read32(address_1 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_1, 6, false);
            ctx.R13 = r13_3 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1u) != 0);
            // This is the same jump dispatch as the exit that returns 0, but it reports 0x020A62D8
            // as the jump site.
            if ((r14_1 & ~1u) != func_020A6288_return)
            {
                switch (r14_1 & ~1u)
                {
                    case 0x020A62B0u: goto L_020A62B0;
                    case 0x020A62D0u: goto L_020A62D0;
                    case 0x020A62DAu: goto L_020A62DA;
                    case 0x020A62EEu: goto L_020A62EE;
                    case 0x020A630Eu: goto L_020A630E;
                }
                if ((r14_1 & ~1u) - 0x020A628Au < 154u)
                    throw Recomp.JumpError("FUN_020A6288", 0x020A62D8u, r14_1);
                uint tmp_1 = ctx.R14;
                Recomp.IndirectJump(ctx, r14_1);
                Recomp.TailJump(ctx, tmp_1, func_020A6288_return);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r14_1 & 1u) << 5), 0xFF);
            return;
        // This path runs when FUN_0200FFC8 returned 0. FUN_02010C04 gets the original R0, R1 still
        // pointing at the first frame slot, and R2 = 10.
        L_020A62DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A62C0u, 3, true) + CPUTiming.FetchCycles(0x020A62E0u, 1, true);
            uint n_5 = ctx.R5;
            uint v_5 = 0u;
            uint r0_8 = n_5 + v_5;
            ctx.C = r0_8 < n_5;
            ctx.V = (int)((n_5 ^ r0_8) & (v_5 ^ r0_8)) < 0;
            ctx.R0 = r0_8;
            // N and Z here come from the value 10, so both end up clear. C and V come from adding
            // zero.
            uint r2_0 = 10u;
            ctx.N = (int)r2_0 < 0;
            ctx.Z = r2_0 == 0u;
            ctx.R2 = r2_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010C04u, true);
            ctx.R14 = 0x020A62E3u;
            Recomp.PushActiveCall(0x020A62E2u);
            Funcs.FUN_02010C04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A62E2u))
                return;
        L_020A62E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A62E0u, 4, true);
            // This mirrors the first path. The call's result is kept in R6, and the routine
            // returns 0 if the frame slot now equals the original R0.
            ctx.R6 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13);
            uint n_6 = ctx.R5;
            uint v_6 = ctx.R0;
            uint r0_9 = n_6 - v_6;
            ctx.Z = r0_9 == 0u;
            ctx.C = n_6 >= v_6;
            ctx.V = (int)((n_6 ^ v_6) & (n_6 ^ r0_9)) < 0;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A62EEu, true);
            }
            else
            {
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A62E0u, 2, true);
                uint r0_10 = 0u;
                ctx.N = (int)r0_10 < 0;
                ctx.Z = r0_10 == 0u;
                ctx.R0 = r0_10;
                var r13_4 = ctx.R13;
                uint address_2 = r13_4;
                ctx.R2 = Read32(address_2);
                ctx.R3 = Read32(address_2 + 4u);
                ctx.R4 = Read32(address_2 + 8u);
                ctx.R5 = Read32(address_2 + 12u);
                ctx.R6 = Read32(address_2 + 16u);
                uint r14_2 = Read32(address_2 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address_2, 6, false);
                ctx.R13 = r13_4 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_2, (r14_2 & 1u) != 0);
                // The dispatch matches the earlier exits, but 0x020A62EC is the jump site
                // reported.
                if ((r14_2 & ~1u) != func_020A6288_return)
                {
                    switch (r14_2 & ~1u)
                    {
                        case 0x020A62B0u: goto L_020A62B0;
                        case 0x020A62D0u: goto L_020A62D0;
                        case 0x020A62DAu: goto L_020A62DA;
                        case 0x020A62EEu: goto L_020A62EE;
                        case 0x020A630Eu: goto L_020A630E;
                    }
                    if ((r14_2 & ~1u) - 0x020A628Au < 154u)
                        throw Recomp.JumpError("FUN_020A6288", 0x020A62ECu, r14_2);
                    uint tmp_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_2);
                    Recomp.TailJump(ctx, tmp_2, func_020A6288_return);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r14_2 & 1u) << 5), 0xFF);
                return;
            }
        L_020A62EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A62E0u, 5, true);
            // The bit-27 test, count decrement and table call match the block at 0x020A62B0, but
            // they continue at 0x020A630E instead.
            ctx.R0 = 2u;
            ctx.R1 = Loads.Word(ctx.R4);
            uint r0_11 = ctx.R0 << 26;
            ctx.C = (ctx.R0 & 0x40u) != 0u;
            ctx.R0 = r0_11;
            uint result_1 = ctx.R0 & ctx.R1;
            ctx.Z = result_1 == 0u;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A630Eu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A62E0u, 4, true) + CPUTiming.FetchCycles(0x020A6300u, 4, true);
                ctx.R1 = Loads.Word(ctx.R4 + 4u);
                ctx.R0 = Loads.Word(ctx.R1 + 4u);
                ctx.R0 = ctx.R0 - 1u;
                Write32(ctx.R1 + 4u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 4u);
                ctx.R1 = Loads.Word(ctx.R0 + 4u);
                uint n_7 = ctx.R1;
                uint v_7 = 0u;
                uint r0_12 = n_7 - v_7;
                ctx.N = (int)r0_12 < 0;
                ctx.Z = r0_12 == 0u;
                ctx.C = n_7 >= v_7;
                ctx.V = (int)((n_7 ^ v_7) & (n_7 ^ r0_12)) < 0;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A630Eu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6300u, 3, true);
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 8u);
                    uint r1_2 = ctx.R1;
                    ctx.R14 = 0x020A630Fu;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r1_2, (r1_2 & 1u) != 0);
                    ctx.R14 = 0x020A630Fu;
                    Recomp.LookupFunc(r1_2)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A630Eu))
                        return;
                }
            }
        // This exit is written as a loop. When the popped return address is 0x020A630E itself, the
        // block runs again, so that address has no case in the switch.
        L_020A630E:
            uint r14_3;
            do
            {
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6300u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6320u);
                // The tag 0x05000002 marks the FUN_02010C04 path. Otherwise this block matches the
                // one at 0x020A62D0.
                ctx.R0 = 0x05000002u;
                Write32(ctx.R4 + 4u, ctx.R6);
                Write32(ctx.R4, ctx.R0);
                uint r0_13 = 1u;
                ctx.N = (int)r0_13 < 0;
                ctx.Z = r0_13 == 0u;
                ctx.R0 = r0_13;
                var r13_5 = ctx.R13;
                uint address_3 = r13_5;
                ctx.R2 = Read32(address_3);
                ctx.R3 = Read32(address_3 + 4u);
                ctx.R4 = Read32(address_3 + 8u);
                ctx.R5 = Read32(address_3 + 12u);
                ctx.R6 = Read32(address_3 + 16u);
                r14_3 = Read32(address_3 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address_3, 6, false);
                ctx.R13 = r13_5 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_3, (r14_3 & 1u) != 0);
                if ((r14_3 & ~1u) == func_020A6288_return)
                    goto L_020A630E_return;
                switch (r14_3 & ~1u)
                {
                    case 0x020A62B0u: goto L_020A62B0;
                    case 0x020A62D0u: goto L_020A62D0;
                    case 0x020A62DAu: goto L_020A62DA;
                    case 0x020A62EEu: goto L_020A62EE;
                }
            }
            while ((r14_3 & ~1u) == 0x020A630Eu);
            // This is reached only for a popped address that is neither the entry return nor a
            // label here. 0x020A6316 is reported as the jump site.
            if ((r14_3 & ~1u) - 0x020A628Au < 154u)
                throw Recomp.JumpError("FUN_020A6288", 0x020A6316u, r14_3);
            uint tmp_3 = ctx.R14;
            Recomp.IndirectJump(ctx, r14_3);
            Recomp.TailJump(ctx, tmp_3, func_020A6288_return);
        L_020A630E_return: ;
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r14_3 & 1u) << 5), 0xFF);
            return;
        }
    }
}
