/*
 * Emulates three Thumb guest routines against a shared RecompContext, charging cycle costs to
 * Scheduler.Cycles as blocks run and servicing due events at entry. FUN_020603E8 and FUN_02060440
 * load an object pointer from a fixed base address and call function pointers. Each pointer comes
 * from the table addressed by that object's first word and is resolved through Recomp.LookupFunc.
 * Both routines then update bit 1 of the halfword at offset 0x24 of a returned object, while
 * FUN_02060488 only stores its two arguments to fixed addresses. Every guest call is followed by
 * an unwinding check, and the label after it lets a pending resume re-enter the routine there. A
 * routine returns normally when the return address it ends with matches the R14 it was entered
 * with; otherwise control goes to an internal label, a JumpError or an indirect tail jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public unsafe static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0..R3 as four arguments and makes three calls. Slot 0xC of the object at
        /// base+0x58 gets R1 = first argument, R2 = 4100 and R3 = the second argument's low
        /// halfword. Slots 0x18 and 0x10 of the object returned by that first call then get the
        /// third and fourth arguments in R1. The routine finally sets bit 1 of that object's
        /// halfword at +0x24 when the fourth argument is nonzero, and returns the object in R0 with
        /// R3..R7 preserved.
        /// </summary>
        public static void FUN_020603E8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020603e8);
            // The entry return address without its Thumb bit; the epilogue compares the popped LR
            // with it to tell an ordinary return from a jump elsewhere.
            uint addrMask = ctx.R14 & ~1u;
            // With a resume pending, execution restarts at the label just after the interrupted
            // call, skipping the prologue and the calls before it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02060404)) goto L_02060404;
                if (Recomp.TakePendingResume(0x0206040e)) goto L_0206040e;
                if (Recomp.TakePendingResume(0x02060418)) goto L_02060418;
                if (Recomp.TakePendingResume(0x02060420)) goto L_02060420;
            }
            // Fetch costs are charged before the event check, so a block that crosses
            // Scheduler.NextEvent lets HandleEvents run before its first instruction.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020603e0, 12, true) + CPUTiming.FetchCycles(0x02060400, 2, true);
            Recomp.NoteBlock(ctx, 0x020603e8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020603e8);
            // Pushes R3..R7 and LR as six words below SP, lowest address first: saved R3 sits at
            // the new SP and saved LR at SP+20, and the epilogue reads them back in the same
            // order.
            uint _sp = ctx.R13;
            uint v1 = _sp - 24u;
            Memory.Write32(v1, ctx.R3);
            Memory.Write32(v1 + (uint)(4 * 1), ctx.R4);
            Memory.Write32(v1 + (uint)(4 * 2), ctx.R5);
            Memory.Write32(v1 + (uint)(4 * 3), ctx.R6);
            Memory.Write32(v1 + (uint)(4 * 4), ctx.R7);
            Memory.Write32(v1 + (uint)(4 * 5), ctx.R14);
            // Subtracts the saving the timing model grants for six sequential word stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v1, 6, true);
            ctx.R13 = _sp - 24u;
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060438);
            // R0 starts as a fixed base address; the word at +0x58 is the object whose table
            // supplies the first call's target.
            ctx.R0 = 35242104u;
            ctx.R4 = ctx.R1;
            ctx.R0 = Loads.Word(ctx.R0 + 0x58u);
            ctx.R5 = ctx.R3;
            // Shifting left then right by 16 zero-extends the second argument's low halfword, e.g.
            // 0x12345678 becomes 0x5678.
            ctx.R3 = ctx.R4 << 16;
            ctx.R4 = Loads.Word(ctx.R0);
            ctx.R7 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206043c);
            ctx.R2 = 4100u;
            ctx.R4 = Loads.Word(ctx.R4 + 0xcu);
            {
                // Copies the first argument to R1; adding zero can never overflow, so V always
                // ends up clear.
                uint a1 = ctx.R6;
                uint a2 = 0u;
                uint r = a1 + a2;
                ctx.V = (((a1 ^ r) & (a2 ^ r))) > 0x7fffffffu;
                ctx.R1 = r;
            }
            uint s = ctx.R3 >> 16;
            ctx.N = ((s)) >= 0x80000000u;
            ctx.Z = s == 0;
            // C takes bit 15 of the value being shifted, the last bit shifted out, which is always
            // 0 here because that value was just shifted left by 16.
            ctx.C = (ctx.R3 & 0x8000u) != 0;
            ctx.R3 = s;
            uint dest = ctx.R4;
            // Bit 0 set in the return address makes the callee come back in Thumb state at
            // 0x02060404.
            ctx.R14 = 0x02060405u;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest, (dest & 1) != 0);
            ctx.R14 = 0x02060405u;
            // The target is read from guest memory, so it is resolved at run time; an unwind that
            // cannot resume here leaves this routine at once.
            Recomp.LookupFunc(dest)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060404)) return;
            L_02060404:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060400, 5, true);
            // Loads slot 0x18 of the object the first call returned; R4 keeps that object for the
            // third call and as the final return value.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R4 = ctx.R0;
            ctx.R2 = Loads.Word(ctx.R2 + 0x18u);
            {
                uint a1_1 = ctx.R7;
                uint a2_1 = 0u;
                uint r_1 = a1_1 + a2_1;
                ctx.N = ((r_1)) >= 0x80000000u;
                ctx.Z = r_1 == 0;
                ctx.C = (r_1) < a1_1;
                ctx.V = (((a1_1 ^ r_1) & (a2_1 ^ r_1))) > 0x7fffffffu;
                ctx.R1 = r_1;
            }
            uint dest_1 = ctx.R2;
            ctx.R14 = 0x0206040fu;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest_1, (dest_1 & 1) != 0);
            ctx.R14 = 0x0206040fu;
            Recomp.LookupFunc(dest_1)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206040e)) return;
            L_0206040e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060400, 5, true);
            // Third call: slot 0x10 of the same object, with the fourth argument in R1.
            ctx.R0 = ctx.R4;
            ctx.R2 = Loads.Word(ctx.R0);
            {
                uint a1_2 = ctx.R5;
                uint a2_2 = 0u;
                uint r_2 = a1_2 + a2_2;
                ctx.N = ((r_2)) >= 0x80000000u;
                ctx.Z = r_2 == 0;
                ctx.C = (r_2) < a1_2;
                ctx.V = (((a1_2 ^ r_2) & (a2_2 ^ r_2))) > 0x7fffffffu;
                ctx.R1 = r_2;
            }
            ctx.R2 = Loads.Word(ctx.R2 + 0x10u);
            uint dest_2 = ctx.R2;
            ctx.R14 = 0x02060419u;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest_2, (dest_2 & 1) != 0);
            ctx.R14 = 0x02060419u;
            Recomp.LookupFunc(dest_2)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060418)) return;
            L_02060418:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060400, 3, true);
            // R2 becomes 1 when the fourth argument is nonzero and 0 otherwise; the nonzero path
            // pays the branch cost, the zero path one more fetched instruction.
            ctx.R2 = 1u;
            uint a_ = ctx.R5;
            ctx.Z = a_ == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060420u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060400, 1, true);
                ctx.R2 = 0u;
            }
            L_02060420:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02060420, 11, true);
            // Read-modify-write of the halfword at +0x24: bit 1 is cleared, then bit 0 of R2 is
            // moved to bit 1 (<<31 then >>30 turns 1 into 2) and ORed in, so 0x0007 stays 0x0007
            // when R2 is 1 and becomes 0x0005 when R2 is 0.
            ctx.R1 = Loads.Halfword(ctx.R4 + 0x24u);
            ctx.R0 = 2u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R2 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 30;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 0x24u, (ushort)ctx.R0);
            // Returns the object from the first call in R0.
            uint a = ctx.R4;
            uint b = 0u;
            uint r1 = a + b;
            ctx.N = ((r1)) >= 0x80000000u;
            ctx.Z = r1 == 0;
            ctx.C = (r1) < a;
            ctx.V = (((a ^ r1) & (b ^ r1))) > 0x7fffffffu;
            ctx.R0 = r1;
            // Pops the six saved words; R3..R7 are restored and the saved LR in v8 decides where
            // control goes.
            v1 = ctx.R13;
            uint v2 = v1;
            uint v3 = Memory.Read32(v2);
            uint v4 = Memory.Read32(v2 + (uint)(4 * 1));
            uint v5 = Memory.Read32(v2 + (uint)(4 * 2));
            uint v6 = Memory.Read32(v2 + (uint)(4 * 3));
            uint v7 = Memory.Read32(v2 + (uint)(4 * 4));
            uint v8 = Memory.Read32(v2 + (uint)(4 * 5));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v2, 6, false);
            ctx.R13 = v1 + 24u;
            ctx.R3 = v3;
            ctx.R4 = v4;
            ctx.R5 = v5;
            ctx.R6 = v6;
            ctx.R7 = v7;
            Scheduler.Cycles += CPUTiming.JumpCycles(v8, (v8 & 1) != 0);
            // A popped LR matching the entry address is an ordinary return; one pointing at a
            // resume label inside this routine continues there.
            if (addrMask == (v8 & ~1u)) goto L_return;
            switch (v8 & ~1u)
            {
                case 0x02060404u:
                    goto L_02060404;
                case 0x0206040eu:
                    goto L_0206040e;
                case 0x02060418u:
                    goto L_02060418;
                case 0x02060420u:
                    goto L_02060420;
            }
            // Unsigned subtraction makes this a single range test: any other target from
            // 0x020603ea to 0x0206043f lies inside the routine but is no known label, so it raises
            // JumpError, while lower targets wrap to large values and pass.
            if ((v8 & ~1u) - 0x020603eau < 86) throw Recomp.JumpError("FUN_020603E8", 0x02060434u, v8);
            uint d_05 = ctx.R14;
            // Any other target leaves through IndirectJump, and TailJump then gets the R14 held
            // just before it and the entry mask.
            Recomp.IndirectJump(ctx, v8);
            Recomp.TailJump(ctx, d_05, addrMask);
        // On return, CPSR bit 5, the Thumb state, is taken from bit 0 of the return address.
        L_return:
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | (((v8 & 1) & 0x1u) << 5)), 255); return;
        }

        /// <summary>
        /// Takes R0 and R1 as two arguments and calls FUN_0206F570 with the word at base+0x40. Slot
        /// 0xC of the object at base+0x58 then gets R1 = the low halfword of the word at offset 4
        /// of that result, R2 = first argument and R3 = second argument. Only when FUN_02060368,
        /// called on the second argument, returns zero is slot 0x10 of the slot-0xC result invoked
        /// with R1 = 0 and bit 1 of its halfword at +0x24 cleared, the slot and bit FUN_020603E8
        /// writes.
        /// </summary>
        public static void FUN_02060440(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02060440);
            uint addrMask = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0206044e)) goto L_0206044e;
                if (Recomp.TakePendingResume(0x02060462)) goto L_02060462;
                if (Recomp.TakePendingResume(0x0206046a)) goto L_0206046a;
                if (Recomp.TakePendingResume(0x02060478)) goto L_02060478;
                if (Recomp.TakePendingResume(0x02060480)) goto L_02060480;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060440, 7, true);
            Recomp.NoteBlock(ctx, 0x02060440);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02060440);
            // Pushes R4, R5, R6 and LR as four words; R6 then keeps the base address for both of
            // its loads.
            uint _sp = ctx.R13;
            uint v1 = _sp - 16u;
            Memory.Write32(v1, ctx.R4);
            Memory.Write32(v1 + (uint)(4 * 1), ctx.R5);
            Memory.Write32(v1 + (uint)(4 * 2), ctx.R6);
            Memory.Write32(v1 + (uint)(4 * 3), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v1, 4, true);
            ctx.R13 = _sp - 16u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060484);
            ctx.R6 = 35242104u;
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R6 + 0x40u);
            {
                // R4 keeps the second argument across the calls.
                uint a1 = ctx.R1;
                uint a2 = 0u;
                uint r = a1 + a2;
                ctx.N = ((r)) >= 0x80000000u;
                ctx.Z = r == 0;
                ctx.C = (r) < a1;
                ctx.V = (((a1 ^ r) & (a2 ^ r))) > 0x7fffffffu;
                ctx.R4 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206f570u, true);
            ctx.R14 = 0x0206044fu;
            // Direct calls are bracketed by PushActiveCall and PopActiveCall with their resume
            // address, unlike the table calls resolved through LookupFunc.
            Recomp.PushActiveCall(0x0206044e);
            Funcs.FUN_0206F570(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206044e)) return;
            L_0206044e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060440, 9, true) + CPUTiming.FetchCycles(0x02060460, 1, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = Loads.Word(ctx.R1 + 0x4u);
            ctx.R0 = Loads.Word(ctx.R6 + 0x58u);
            ctx.R2 = ctx.R5;
            ctx.R5 = Loads.Word(ctx.R0);
            // Zero-extends the loaded word's low halfword, as in FUN_020603E8.
            ctx.R1 = ctx.R1 << 16;
            ctx.R5 = Loads.Word(ctx.R5 + 0xcu);
            ctx.R1 = ctx.R1 >> 16;
            {
                uint a1_1 = ctx.R4;
                uint a2_1 = 0u;
                uint r_1 = a1_1 + a2_1;
                ctx.N = ((r_1)) >= 0x80000000u;
                ctx.Z = r_1 == 0;
                ctx.C = (r_1) < a1_1;
                ctx.V = (((a1_1 ^ r_1) & (a2_1 ^ r_1))) > 0x7fffffffu;
                ctx.R3 = r_1;
            }
            uint dest = ctx.R5;
            ctx.R14 = 0x02060463u;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest, (dest & 1) != 0);
            ctx.R14 = 0x02060463u;
            Recomp.LookupFunc(dest)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060462)) return;
            L_02060462:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060460, 4, true);
            // R5 keeps the object returned by the slot 0xC call for use after the FUN_02060368
            // check.
            ctx.R5 = ctx.R0;
            {
                uint a1_2 = ctx.R4;
                uint a2_2 = 0u;
                uint r_2 = a1_2 + a2_2;
                ctx.N = ((r_2)) >= 0x80000000u;
                ctx.Z = r_2 == 0;
                ctx.C = (r_2) < a1_2;
                ctx.V = (((a1_2 ^ r_2) & (a2_2 ^ r_2))) > 0x7fffffffu;
                ctx.R0 = r_2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060368u, true);
            ctx.R14 = 0x0206046bu;
            Recomp.PushActiveCall(0x0206046a);
            Funcs.FUN_02060368(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206046a)) return;
            L_0206046a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060460, 2, true);
            {
                // A nonzero FUN_02060368 result skips to the epilogue and is returned unchanged in
                // R0.
                uint cmp_ = ctx.R0;
                uint b = 0u;
                uint r_3 = cmp_ - b;
                ctx.N = ((r_3)) >= 0x80000000u;
                ctx.Z = r_3 == 0;
                ctx.C = cmp_ >= b;
                ctx.V = (((cmp_ ^ b) & (cmp_ ^ r_3))) > 0x7fffffffu;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060480u, true);
                goto L_02060480;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060460, 5, true);
            // Zero path: the object goes in R0 and R1 is set to 0 before slot 0x10 is loaded from
            // its table.
            uint a_1 = ctx.R5;
            uint b_1 = 0u;
            uint r1 = a_1 + b_1;
            ctx.C = (r1) < a_1;
            ctx.V = (((a_1 ^ r1) & (b_1 ^ r1))) > 0x7fffffffu;
            ctx.R0 = r1;
            ctx.R2 = Loads.Word(ctx.R0);
            uint b_2 = 0u;
            ctx.N = ((b_2)) >= 0x80000000u;
            ctx.Z = b_2 == 0;
            ctx.R1 = b_2;
            ctx.R2 = Loads.Word(ctx.R2 + 0x10u);
            uint dest_1 = ctx.R2;
            ctx.R14 = 0x02060479u;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest_1, (dest_1 & 1) != 0);
            ctx.R14 = 0x02060479u;
            Recomp.LookupFunc(dest_1)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060478)) return;
            L_02060478:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060460, 4, true);
            // Clears only bit 1, e.g. 0x0007 becomes 0x0005; R0 keeps the mask 2, which is the
            // value this path returns.
            ctx.R1 = Loads.Halfword(ctx.R5 + 0x24u);
            ctx.R0 = 2u;
            uint r_4 = ctx.R1 & ~ctx.R0;
            ctx.N = ((r_4)) >= 0x80000000u;
            ctx.Z = r_4 == 0;
            ctx.R1 = r_4;
            Memory.Write16(ctx.R5 + 0x24u, (ushort)ctx.R1);
        L_02060480:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02060480, 1, true);
            // Pops R4..R6 and the saved LR, which chooses between return, internal label and jump.
            v1 = ctx.R13;
            uint v2 = v1;
            uint v3 = Memory.Read32(v2);
            uint v4 = Memory.Read32(v2 + (uint)(4 * 1));
            uint v5 = Memory.Read32(v2 + (uint)(4 * 2));
            uint v6 = Memory.Read32(v2 + (uint)(4 * 3));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v2, 4, false);
            ctx.R13 = v1 + 16u;
            ctx.R4 = v3;
            ctx.R5 = v4;
            ctx.R6 = v5;
            Scheduler.Cycles += CPUTiming.JumpCycles(v6, (v6 & 1) != 0);
            if (addrMask == (v6 & ~1u)) goto L_return;
            // The switch covers the labels after the table call, the second-to-last call and the
            // epilogue; labels after the direct calls are entered only through a pending resume.
            switch (v6 & ~1u)
            {
                case 0x02060462u:
                    goto L_02060462;
                case 0x02060478u:
                    goto L_02060478;
                case 0x02060480u:
                    goto L_02060480;
            }
            // Targets from 0x02060442 to 0x02060487 that match no label raise JumpError.
            if ((v6 & ~1u) - 0x02060442u < 70) throw Recomp.JumpError("FUN_02060440", 0x02060480u, v6);
            uint d_05 = ctx.R14;
            Recomp.IndirectJump(ctx, v6);
            Recomp.TailJump(ctx, d_05, addrMask);
        L_return:
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | (((v6 & 1) & 0x1u) << 5)), 255); return;
        }

        /// <summary>
        /// A leaf with no stack frame: stores R0 to offset 0x58 of one fixed base and R1 to offset
        /// 0x38 of the base the other two routines read, then returns through R14. R2 and R0 are
        /// left holding the two base addresses.
        /// </summary>
        public static void FUN_02060488(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02060488);
            uint addrMask = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060480, 5, true);
            Recomp.NoteBlock(ctx, 0x02060488);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02060488);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060494);
            ctx.R2 = 34601228u;
            Memory.Write32(ctx.R2 + 0x58u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060498);
            ctx.R0 = 35242104u;
            Memory.Write32(ctx.R0 + 0x38u, ctx.R1);
            uint lr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);
            if (addrMask == (lr & ~1u)) goto L_return;
            // Targets from 0x0206048a to 0x0206049b fall inside this routine and raise JumpError.
            if ((lr & ~1u) - 0x0206048au < 18) throw Recomp.JumpError("FUN_02060488", 0x02060490u, lr);
            uint d = ctx.R14;
            Recomp.IndirectJump(ctx, lr);
            Recomp.TailJump(ctx, d, addrMask);
        L_return:
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | (((ctx.R14 & 1) & 0x1u) << 5)), 255); return;
        }

    }
}
