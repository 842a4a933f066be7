/*
 * Searches a tree of address ranges for the deepest node whose range holds a key, returning that
 * node's address in R0, or 0 when nothing matches. The emulated routine saves R4-R6 and LR on the
 * ARM9 stack, takes a list head in R0 and the key in R1, and steps through nodes by calling
 * FUN_0201AEF0(head, current), treating each nonzero result as the next node. A node whose word at
 * +0x18 is at most the key and whose word at +0x1C is above it is searched again through its child
 * list at +0xC by a call back to 0x0201af10. A nonzero inner result wins; otherwise the node
 * itself is returned.
 */
namespace RecompiledFuncs.ARM9;

using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Result comes back in R0, and R4-R6 are restored from the pushed frame before every
        /// normal return. Each nesting level of the search adds another 16-byte frame on the
        /// emulated stack.
        /// </summary>
        public static void FUN_0201AF10(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201af10);
            // Bit 0 of LR only marks a Thumb caller, so it is cleared for comparison. FUN_0201AF50
            // sets R14 to 0x0201af5d, which gives 0x0201af5c; the epilogues compare the popped
            // return address with this value to tell a normal return from any other jump.
            uint ctxReturnAddr = ctx.R14 & ~1u;
            // When an unwind is being resumed, control jumps straight to the label for the pending
            // address: one label per call return point and per branch target. This skips the
            // prologue, so no second frame is pushed.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201af1c)) goto L_0201af1c;
                if (Recomp.TakePendingResume(0x0201af20)) goto L_0201af20;
                if (Recomp.TakePendingResume(0x0201af36)) goto L_0201af36;
                if (Recomp.TakePendingResume(0x0201af3e)) goto L_0201af3e;
                if (Recomp.TakePendingResume(0x0201af46)) goto L_0201af46;
                if (Recomp.TakePendingResume(0x0201af4a)) goto L_0201af4a;
                if (Recomp.TakePendingResume(0x0201af4c)) goto L_0201af4c;
            }
            // Charges fetch cycles for the prologue block first, then lets the scheduler run any
            // events that have become due before the block's work.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af00, 6, true);
            Recomp.NoteBlock(ctx, 0x0201af10);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201af10);
            }
            uint spCap_0 = ctx.R13;
            // Pushes R4, R5, R6 and LR as four words, lowest register at the lowest address, 16
            // bytes below the incoming SP. The pops at both exits read back the same layout, and
            // the SequentialSaving amount for the four consecutive stores is subtracted.
            uint spWrite_1 = spCap_0 - 0x10;
            NTRModern.ARM9.Memory.Write32(spWrite_1, ctx.R4);
            NTRModern.ARM9.Memory.Write32(spWrite_1 + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(spWrite_1 + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(spWrite_1 + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spWrite_1, 4, true);
            ctx.R13 = spCap_0 - 0x10;
            // R5 keeps the key and R6 keeps the list head for the whole search, because each call
            // overwrites R0 and R1.
            ctx.R5 = ctx.R1; // MOV r5, r1;
            // R1 = 0 is the second argument to the first FUN_0201AEF0 call; later calls pass the
            // current node there instead.
            ctx.R1 = 0; // MOV r1, #0;
            // ADDS with 0 copies R0 while setting flags. C and V always end false, because adding
            // zero never carries or overflows.
            uint alu_2 = ctx.R0;
            uint alu_3 = 0x00000000;
            uint alu_4 = alu_2 + alu_3;
            ctx.N = (int)alu_4 < 0;
            ctx.Z = alu_4 == 0;
            ctx.C = alu_4 < alu_2;
            ctx.V = (int)((alu_2 ^ alu_4) & (alu_3 ^ alu_4)) < 0;
            ctx.R6 = alu_4; // ADDS r6, r0, #0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201aef0, true);
            // The return address has bit 0 set to mark Thumb, while PushActiveCall records the
            // even address. After the call, an unwind that cannot resume at this point makes the
            // method return at once.
            ctx.R14 = 0x0201af1d;
            Recomp.PushActiveCall(0x0201af1c);
            Funcs.FUN_0201AEF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201af1c)) return;
        L_0201af1c:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af00, 2, true);
            uint alu_5 = ctx.R0;
            uint alu_6 = 0x00000000;
            uint alu_7 = alu_5 + alu_6;
            ctx.Z = alu_7 == 0;
            ctx.C = alu_7 < alu_5;
            ctx.V = (int)((alu_5 ^ alu_7) & (alu_6 ^ alu_7)) < 0;
            ctx.R4 = alu_7; // ADDS r4, r0, #0;
            // A zero first node means the list is empty, so the search ends through the shared
            // exit that returns 0.
            if (ctx.Z) // BEQ 0x0201af4a;
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201af4a, true);
                goto L_0201af4a;
            }
        L_0201af20:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af20, 3, true);
            Recomp.NoteBlock(ctx, 0x0201af20);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201af20);
            }
            // Loop head for the node in R4: the word at +0x18 is the lower bound, and BHI skips
            // the node when that bound is above the key. With bound 0x100 and key 0x80, the
            // difference is nonzero with no borrow, so C is set and Z is clear and the node is
            // skipped. With key 0x100, Z is set and execution falls through, so the lower bound is
            // inclusive.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x18);
            uint alu_8 = ctx.R0;
            uint alu_9 = ctx.R5;
            uint alu_10 = alu_8 - alu_9;
            ctx.Z = alu_10 == 0;
            ctx.C = alu_8 >= alu_9;
            if (ctx.C && !ctx.Z) // BHI 0x0201af3e;
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201af3e, true);
                goto L_0201af3e;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af20, 3, true);
            // The word at +0x1C is the upper bound, and BHS skips the node when key >= bound, so
            // this bound is exclusive. For range 0x100 to 0x200, key 0x1FF continues and key 0x200
            // is skipped.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x1c);
            uint alu_11 = ctx.R5;
            uint alu_12 = ctx.R0;
            ctx.C = alu_11 >= alu_12;
            if (ctx.C) // BHS 0x0201af3e;
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201af3e, true);
                goto L_0201af3e;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af20, 5, true);
            // The node's range holds the key, so its list head at +0xC and the same key are passed
            // to 0x0201af10, this routine's own entry address, to look for a deeper match.
            ctx.R0 = ctx.R4; // MOV r0, r4;
            ctx.R0 = ctx.R0 + 0xc;
            uint alu_13 = ctx.R5;
            uint alu_14 = 0x00000000;
            uint alu_15 = alu_13 + alu_14;
            ctx.N = (int)alu_15 < 0;
            ctx.Z = alu_15 == 0;
            ctx.C = alu_15 < alu_13;
            ctx.V = (int)((alu_13 ^ alu_15) & (alu_14 ^ alu_15)) < 0;
            ctx.R1 = alu_15; // ADDS r1, r5, #0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201af10, true);
            ctx.R14 = 0x0201af37;
            Recomp.PushActiveCall(0x0201af36);
            Funcs.FUN_0201AF10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201af36)) return;
        L_0201af36:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af20, 2, true);
            // A nonzero inner result is the deeper match and is returned unchanged through the
            // exit at 0x0201af4c. A zero result falls through, and the current node is returned
            // instead.
            uint alu_16 = ctx.R0;
            uint alu_17 = 0x00000000;
            uint alu_18 = alu_16 - alu_17;
            ctx.N = (int)alu_18 < 0;
            ctx.Z = alu_18 == 0;
            ctx.C = alu_16 >= alu_17;
            ctx.V = (int)((alu_16 ^ alu_17) & (alu_16 ^ alu_18)) < 0;
            if (!ctx.Z) // BNE 0x0201af4c;
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201af4c, true);
                goto L_0201af4c;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201af20, 2, true);
            uint alu_19 = ctx.R4;
            uint alu_20 = 0x00000000;
            uint alu_21 = alu_19 + alu_20;
            ctx.N = (int)alu_21 < 0;
            ctx.Z = alu_21 == 0;
            ctx.C = alu_21 < alu_19;
            ctx.V = (int)((alu_19 ^ alu_21) & (alu_20 ^ alu_21)) < 0;
            // R0 takes the current node as the result before R4-R6 are restored from the frame.
            ctx.R0 = alu_21; // ADDS r0, r4, #0;
            uint spCap_22 = ctx.R13;
            uint spRead_23 = spCap_22;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(spRead_23);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(spRead_23 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(spRead_23 + 8);
            uint _pop_24 = NTRModern.ARM9.Memory.Read32(spRead_23 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spRead_23, 4, false);
            ctx.R13 = spCap_22 + 0x10;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_pop_24, (_pop_24 & 1) != 0);
            // A popped address that differs from the entry return address is handled as a jump. If
            // it matches a label here, execution continues at that label. Any other address inside
            // this routine throws. An address outside the routine goes through IndirectJump and
            // then TailJump, with the R14 read beforehand.
            if ((_pop_24 & ~1u) != ctxReturnAddr)
            {
                switch (_pop_24 & ~1u)
                {
                case 0x0201af20: goto L_0201af20;
                case 0x0201af3e: goto L_0201af3e;
                case 0x0201af4a: goto L_0201af4a;
                case 0x0201af4c: goto L_0201af4c;
                }
                if (((_pop_24 & ~1u) >= 0x0201af12) && ((_pop_24 & ~1u) < 0x0201af4e))
                {
                    throw Recomp.JumpError("FUN_0201AF10", 0x0201af3c, _pop_24);
                }
                uint _tailTarget_25 = ctx.R14;
                Recomp.IndirectJump(ctx, _pop_24);
                Recomp.TailJump(ctx, _tailTarget_25, ctxReturnAddr);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_pop_24 & 1u) << 5, 0xFF);
            return;
        L_0201af3e:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af20, 1, true) + CPUTiming.FetchCycles(0x0201af40, 3, true);
            // The node does not match, so the saved head in R6 and the current node in R4 go to
            // FUN_0201AEF0, whose result becomes the next node. A nonzero result loops back to the
            // bound checks at 0x0201af20; zero falls through and returns 0.
            ctx.R0 = ctx.R6; // MOV r0, r6;
            uint alu_26 = ctx.R4;
            uint alu_27 = 0x00000000;
            uint alu_28 = alu_26 + alu_27;
            ctx.N = (int)alu_28 < 0;
            ctx.Z = alu_28 == 0;
            ctx.C = alu_28 < alu_26;
            ctx.V = (int)((alu_26 ^ alu_28) & (alu_27 ^ alu_28)) < 0;
            ctx.R1 = alu_28; // ADDS r1, r4, #0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201aef0, true);
            ctx.R14 = 0x0201af47;
            Recomp.PushActiveCall(0x0201af46);
            Funcs.FUN_0201AEF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201af46)) return;
        L_0201af46:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af40, 2, true);
            uint alu_29 = ctx.R0;
            uint alu_30 = 0x00000000;
            uint alu_31 = alu_29 + alu_30;
            ctx.Z = alu_31 == 0;
            ctx.C = alu_31 < alu_29;
            ctx.V = (int)((alu_29 ^ alu_31) & (alu_30 ^ alu_31)) < 0;
            ctx.R4 = alu_31; // ADDS r4, r0, #0;
            if (!ctx.Z) // BNE 0x0201af20;
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201af20, true);
                goto L_0201af20;
            }
        L_0201af4a:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0201af40, 1, true);
            // MOVS r0, #0 sets Z and clears N, giving the not-found result 0.
            uint alu_32 = 0x00000000;
            ctx.N = (int)alu_32 < 0;
            ctx.Z = alu_32 == 0;
            ctx.R0 = alu_32; // MOVS r0, #0;
        L_0201af4c:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201af40, 1, true);
            uint spCap_33 = ctx.R13;
            uint spRead_34 = spCap_33;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(spRead_34);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(spRead_34 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(spRead_34 + 8);
            uint _pop_35 = NTRModern.ARM9.Memory.Read32(spRead_34 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spRead_34, 4, false);
            ctx.R13 = spCap_33 + 0x10;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_pop_35, (_pop_35 & 1) != 0);
            if ((_pop_35 & ~1u) != ctxReturnAddr)
            {
                switch (_pop_35 & ~1u)
                {
                case 0x0201af20: goto L_0201af20;
                case 0x0201af3e: goto L_0201af3e;
                case 0x0201af4a: goto L_0201af4a;
                case 0x0201af4c: goto L_0201af4c;
                }
                if (((_pop_35 & ~1u) >= 0x0201af12) && ((_pop_35 & ~1u) < 0x0201af4e))
                {
                    throw Recomp.JumpError("FUN_0201AF10", 0x0201af4c, _pop_35);
                }
                uint _tailTarget_36 = ctx.R14;
                Recomp.IndirectJump(ctx, _pop_35);
                Recomp.TailJump(ctx, _tailTarget_36, ctxReturnAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_pop_35 & 1u) << 5, 0xFF);
        }
    }
}
