/*
 * Runs one routine of ARM9 Thumb code on a RecompContext. The routine advances a tick counter and
 * a three-way state stored in the object passed in R0. Registers, condition flags and the guest
 * stack live in ctx, and guest memory is reached through Word, Read32 and Write32. Each block adds
 * its fetch and jump costs to Scheduler.Cycles so that due events can run partway through. Every
 * call to another guest routine sets R14 to a return address, is bracketed by PushActiveCall and
 * PopActiveCall, and checks IsUnwinding afterwards; a resumed call chain re-enters at the matching
 * label through the HasPendingResume table. Two exits restore R4 to R6, pop the saved return
 * address and leave R0 as 0 or 1.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
        /// <summary>
        /// Takes the object pointer in R0 and returns R0 = 0 only when state 3 finds FUN_020D4528
        /// returning zero; every other path returns 1. Word 36 of the object counts calls, word 40
        /// selects state 1, 2 or 3 (any other value returns 1 at once), and word 44 records which
        /// state led into state 3.
        /// </summary>
        public static void FUN_020D43FC(RecompContext ctx)  // size: 0x12C [original: ARM9]
        {
            NoteEntry(0x020D43FC);
            // This is the caller's return address with the Thumb bit masked off. Both exits
            // compare the popped target against it to tell a plain return from a jump elsewhere.
            var LR_MODE = ctx.R14 & 0xFFFFFFFE;
            // Resuming a suspended call chain skips the prologue and its push, and jumps straight
            // to the label placed at the matching address. For labels that follow a call, that
            // address is the R14 value set before the call, minus its Thumb bit.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020D4416)) goto L0;
                if (TakePendingResume(0x020D4428)) goto L1;
                if (TakePendingResume(0x020D442E)) goto L2;
                if (TakePendingResume(0x020D4434)) goto L3;
                if (TakePendingResume(0x020D4446)) goto L4;
                if (TakePendingResume(0x020D4456)) goto L5;
                if (TakePendingResume(0x020D4460)) goto L6;
                if (TakePendingResume(0x020D446A)) goto L7;
                if (TakePendingResume(0x020D4472)) goto L8;
                if (TakePendingResume(0x020D4482)) goto L9;
                if (TakePendingResume(0x020D4488)) goto L10;
                if (TakePendingResume(0x020D4490)) goto L11;
                if (TakePendingResume(0x020D44A4)) goto L12;
                if (TakePendingResume(0x020D44AA)) goto L13;
                if (TakePendingResume(0x020D44B2)) goto L14;
                if (TakePendingResume(0x020D44BA)) goto L15;
                if (TakePendingResume(0x020D44C0)) goto L16;
                if (TakePendingResume(0x020D44C8)) goto L17;
                if (TakePendingResume(0x020D44D2)) goto L18;
                if (TakePendingResume(0x020D44DA)) goto L19;
                if (TakePendingResume(0x020D44DE)) goto L20;
                if (TakePendingResume(0x020D44E4)) goto L21;
                if (TakePendingResume(0x020D44F4)) goto L22;
                if (TakePendingResume(0x020D44F6)) goto L23;
                if (TakePendingResume(0x020D4500)) goto L24;
                if (TakePendingResume(0x020D4504)) goto L25;
                if (TakePendingResume(0x020D450C)) goto L26;
                if (TakePendingResume(0x020D4512)) goto L27;
                if (TakePendingResume(0x020D451A)) goto L28;
            }
            // Charges the entry fetches, then services any due scheduler event before the guest
            // stack is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D43E0, (Byte)(2), true) + CPUTiming.FetchCycles(0x020D4400, (Byte)(6), true);
            NoteBlock(ctx,0x020D43FC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx,0x020D43FC);
            // Pushes R4, R5, R6 and R14 as four words starting at SP-16 in register order, which
            // is the layout both exits read back. SequentialSaving deducts cycles for the burst
            // store.
            var R13_off = ctx.R13;
            var R13_off_4 = R13_off - 16;
            Write32(R13_off_4, ctx.R4);
            Write32(R13_off_4 + 4, ctx.R5);
            Write32(R13_off_4 + 8, ctx.R6);
            Write32(R13_off_4 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_off_4, 4, true);
            ctx.R13 -= 16;
            // R5 keeps the object pointer for the whole routine because R0 is reused for arguments
            // and results.
            ctx.R5 = ctx.R0;
            // Increments word 36 and keeps the new count in R1. Every state compares R1, so the
            // tests see the count after the increment: a stored 255 becomes 256 in both R1 and
            // memory.
            ctx.R0 = Word(ctx.R5 + 36);
            ctx.R1 = ctx.R0 + (uint)1;
            ctx.R0 = Word(ctx.R5 + 40);
            Write32(ctx.R5 + 36, ctx.R1);
            // Dispatches on word 40. A value of 1 goes to L0, 2 to L3 and 3 to L6; any other
            // value, 0 included, goes straight to the exit that returns 1.
            var tmp_16 = ctx.R0 - (uint)1;
            ctx.Z = tmp_16 == (uint)0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4416, true);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4400, (Byte)(2), true);
            var tmp_18 = ctx.R0 - (uint)2;
            ctx.Z = tmp_18 == (uint)0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4434, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4400, (Byte)(2), true);
            var tmp_20 = ctx.R0;
            var tmp_21 = (uint)3;
            var tmp_22 = tmp_20 - tmp_21;
            ctx.Z = tmp_22 == (uint)0;
            ctx.C = tmp_20 >= tmp_21;
            ctx.V = (((tmp_20 ^ tmp_21) & (tmp_20 ^ tmp_22)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4460, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4400, (Byte)(1), true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D451A, true);
            goto L28;
        L0: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4400, (Byte)(4), true);
            // Builds 256 as 1 << 8. After the subtraction, N != V means signed less-than, so state
            // 1 returns 1 unchanged while the count is below 256. Example: count 255 gives
            // 0xFFFFFFFF with N set and V clear and takes the early return; count 256 gives 0 and
            // falls through.
            ctx.R0 = (uint)1;
            ctx.R0 = ctx.R0 << 8;
            var tmp_23 = ctx.R1;
            var tmp_24 = ctx.R0;
            var tmp_25 = tmp_23 - tmp_24;
            ctx.N = (((Int32)(tmp_25)) >> 31) != 0;
            ctx.C = tmp_23 >= tmp_24;
            ctx.V = (((tmp_23 ^ tmp_24) & (tmp_23 ^ tmp_25)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D451A, true);
                goto L28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4400, (Byte)(1), true) + CPUTiming.FetchCycles(0x020D4420, (Byte)(4), true);
            // Once the count reaches 256 in state 1, FUN_020D16B0 is called with R0 = 1 and R1 =
            // 8. R4 is set to 1 beforehand because the code reads R4 after the call as the value
            // to store in word 44.
            ctx.R0 = (uint)1;
            ctx.R1 = (uint)8;
            var tmp_26 = (uint)1;
            ctx.N = (((Int32)(tmp_26)) >> 31) != 0;
            ctx.Z = tmp_26 == 0;
            ctx.R4 = tmp_26;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D16B0, true);
            // Bit 0 set in the return address marks a Thumb return. The same value minus one is
            // the key that TryResumeAt and the resume table use for the label below.
            ctx.R14 = (uint)0x020D4429;
            PushActiveCall(0x020D4428);
            Funcs.FUN_020D16B0(ctx);
            PopActiveCall();
            // If the callee is unwinding and this frame is not the resume point, the routine
            // leaves without running the rest of its body, its epilogue included.
            if (IsUnwinding && !TryResumeAt(0x020D4428)) return;
        L1: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4420, (Byte)(3), true);
            // Moves to state 3 with word 44 = 1, recording that state 3 was entered from state 1.
            ctx.R0 = (uint)3;
            Write32(ctx.R5 + 40, ctx.R0);
            Write32(ctx.R5 + 44, ctx.R4);
        // Shared tail for both moves into state 3. Word 36 is cleared so that state 3's wait
        // counts from zero, and the routine returns 1.
        L2: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4420, (Byte)(3), true);
            NoteBlock(ctx,0x020D442E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx,0x020D442E);
            ctx.R0 = (uint)0;
            Write32(ctx.R5 + 36, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D451A, true);
            goto L28;
        L3: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4420, (Byte)(2), true);
            var tmp_29 = ctx.R1;
            var tmp_30 = (uint)128;
            var tmp_31 = tmp_29 - tmp_30;
            ctx.Z = tmp_31 == (uint)0;
            ctx.V = (((tmp_29 ^ tmp_30) & (tmp_29 ^ tmp_31)) >> 31) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4446, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4420, (Byte)(4), true) + CPUTiming.FetchCycles(0x020D4440, (Byte)(3), true);
            // ReadWordCycles charges the load of the constant address 0x0219E1EC from 0x020D4520.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4520);
            ctx.R0 = 0x0219E1EC;
            ctx.R2 = (uint)1;
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = (uint)0x83;
            var tmp_32 = ctx.R0 << 2;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = tmp_32;
            Write32(ctx.R1 + ctx.R0, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D451A, true);
            goto L28;
        L4: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4440, (Byte)(4), true);
            // Applies the same signed below-256 test as state 1. At 256 or more, state 2 calls
            // FUN_020D16B0 with R0 = 1 and R1 = 8.
            ctx.R0 = (uint)1;
            ctx.R0 = ctx.R0 << 8;
            var tmp_33 = ctx.R1;
            var tmp_34 = ctx.R0;
            var tmp_35 = tmp_33 - tmp_34;
            ctx.N = (((Int32)(tmp_35)) >> 31) != 0;
            ctx.C = tmp_33 >= tmp_34;
            ctx.V = (((tmp_33 ^ tmp_34) & (tmp_33 ^ tmp_35)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D451A, true);
                goto L28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4440, (Byte)(4), true);
            ctx.R0 = (uint)1;
            var tmp_36 = (uint)8;
            ctx.N = (((Int32)(tmp_36)) >> 31) != 0;
            ctx.Z = tmp_36 == 0;
            ctx.R1 = tmp_36;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D16B0, true);
            ctx.R14 = (uint)0x020D4457;
            PushActiveCall(0x020D4456);
            Funcs.FUN_020D16B0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D4456)) return;
        L5: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4440, (Byte)(5), true);
            // Moves to state 3 with word 44 = 2, marking entry from state 2. The jump to L2 then
            // clears the counter and returns 1.
            ctx.R0 = (uint)3;
            Write32(ctx.R5 + 40, ctx.R0);
            ctx.R0 = (uint)2;
            Write32(ctx.R5 + 44, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D442E, true);
            goto L2;
        L6: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4460, (Byte)(2), true);
            var tmp_39 = ctx.R1;
            var tmp_40 = (uint)8;
            var tmp_41 = tmp_39 - tmp_40;
            ctx.N = (((Int32)(tmp_41)) >> 31) != 0;
            ctx.Z = tmp_41 == 0;
            ctx.C = tmp_39 >= tmp_40;
            ctx.V = (((tmp_39 ^ tmp_40) & (tmp_39 ^ tmp_41)) >> 31) != 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D451A, true);
                goto L28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4460, (Byte)(3), true);
            // After the wait, FUN_020D3AC8 is called with R0 = 1, then the code branches on the
            // entry tag in word 44.
            var tmp_42 = (uint)1;
            ctx.N = (((Int32)(tmp_42)) >> 31) != 0;
            ctx.Z = tmp_42 == 0;
            ctx.R0 = tmp_42;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3AC8, true);
            ctx.R14 = (uint)0x020D446B;
            PushActiveCall(0x020D446A);
            Funcs.FUN_020D3AC8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D446A)) return;
        L7: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4460, (Byte)(3), true);
            // Tag 1 runs the two-slot loop at L8. Any other tag is tested for 2 at L11, and a tag
            // that is neither skips both and goes to L12.
            ctx.R0 = Word(ctx.R5 + 44);
            var tmp_43 = ctx.R0 - (uint)1;
            ctx.Z = tmp_43 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4490, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4460, (Byte)(1), true);
            // R4 is the slot index and takes the values 0 and 1. It is read again after the calls
            // in the loop body.
            ctx.R4 = (uint)0;
        L8: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4460, (Byte)(5), true);
            // Each pass of the slot loop records the block and services due events before reading
            // its slot.
            NoteBlock(ctx,0x020D4472);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx,0x020D4472);
            // The slot address is object + 24 + index * 4, so the loop visits words 24 and 28. An
            // empty slot (value 0) is skipped with no call.
            ctx.R0 = ctx.R4 << 2;
            ctx.R6 = ctx.R5 + ctx.R0;
            ctx.R0 = Word(ctx.R6 + 24);
            var tmp_44 = ctx.R0;
            var tmp_45 = (uint)0;
            var tmp_46 = tmp_44 - tmp_45;
            ctx.N = (((Int32)(tmp_46)) >> 31) != 0;
            ctx.Z = tmp_46 == 0;
            ctx.C = tmp_44 >= tmp_45;
            ctx.V = (((tmp_44 ^ tmp_45) & (tmp_44 ^ tmp_46)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4488, true);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4460, (Byte)(2), true) + CPUTiming.FetchCycles(0x020D4480, (Byte)(1), true);
            // For a non-empty slot, the first word of the pointed-to object is read as a table
            // address. The word at offset 24 of that table is then called with the object still in
            // R0.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 24);
            var tmp_47 = ctx.R1;
            ctx.R14 = (uint)0x020D4483;
            // The callee is resolved at run time through LookupFunc, and bit 0 of its address
            // selects Thumb timing in JumpCycles.
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_47, (tmp_47 & 1) != 0);
            ctx.R14 = (uint)0x020D4483;
            LookupFunc(tmp_47)(ctx);
            if (IsUnwinding && !TryResumeAt(0x020D4482)) return;
        L9: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4480, (Byte)(3), true);
            // The slot is reloaded from R6 because R0 holds whatever the indirect call left. The
            // slot value is then passed to FUN_020D3C24.
            ctx.R0 = Word(ctx.R6 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3C24, true);
            ctx.R14 = (uint)0x020D4489;
            PushActiveCall(0x020D4488);
            Funcs.FUN_020D3C24(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D4488)) return;
        L10: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4480, (Byte)(3), true);
            // The loop runs while the index is below 2 (signed test, N != V): index 1 returns to
            // L8 and index 2 falls through to L12.
            ctx.R4 += (uint)1;
            var tmp_48 = ctx.R4;
            var tmp_49 = (uint)2;
            var tmp_50 = tmp_48 - tmp_49;
            ctx.N = (((Int32)(tmp_50)) >> 31) != 0;
            ctx.V = (((tmp_48 ^ tmp_49) & (tmp_48 ^ tmp_50)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4472, true);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4480, (Byte)(1), true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D44A4, true);
            goto L12;
        L11: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4480, (Byte)(2), true);
            // Tag 2 calls FUN_0206A638 with R0 = the structure pointer stored at 0x0219E1EC plus
            // 480 (30 << 4) and R1 = 0.
            var tmp_51 = ctx.R0 - (uint)2;
            ctx.Z = tmp_51 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D44A4, true);
                goto L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4480, (Byte)(6), true) + CPUTiming.FetchCycles(0x020D44A0, (Byte)(2), true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4520);
            ctx.R0 = 0x0219E1EC;
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = (uint)30;
            ctx.R0 = ctx.R0 << 4;
            var tmp_52 = ctx.R1;
            var tmp_53 = ctx.R0;
            var tmp_54 = tmp_52 + tmp_53;
            ctx.C = tmp_54 < tmp_52;
            ctx.V = (((tmp_52 ^ tmp_54) & (tmp_53 ^ tmp_54)) >> 31) != 0;
            ctx.R0 = tmp_54;
            var tmp_55 = (uint)0;
            ctx.N = (((Int32)(tmp_55)) >> 31) != 0;
            ctx.Z = tmp_55 == 0;
            ctx.R1 = tmp_55;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = (uint)0x020D44A5;
            PushActiveCall(0x020D44A4);
            Funcs.FUN_0206A638(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D44A4)) return;
        L12: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D44A0, (Byte)(3), true);
            // Every tag path meets here. Adding 0 copies R5 into R0 and sets flags. FUN_020D4528's
            // result chooses between the return-0 path and L20, which sets a new state.
            var tmp_84 = ctx.R5;
            var tmp_85 = (uint)0;
            var tmp_86 = tmp_84 + tmp_85;
            ctx.N = (((Int32)(tmp_86)) >> 31) != 0;
            ctx.Z = tmp_86 == 0;
            ctx.C = tmp_86 < tmp_84;
            ctx.V = (((tmp_84 ^ tmp_86) & (tmp_85 ^ tmp_86)) >> 31) != 0;
            ctx.R0 = tmp_86;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4528, true);
            ctx.R14 = (uint)0x020D44AB;
            PushActiveCall(0x020D44AA);
            Funcs.FUN_020D4528(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D44AA)) return;
        L13: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D44A0, (Byte)(2), true);
            var tmp_56 = ctx.R0;
            var tmp_57 = (uint)0;
            var tmp_58 = tmp_56 - tmp_57;
            ctx.N = (((Int32)(tmp_58)) >> 31) != 0;
            ctx.Z = tmp_58 == 0;
            ctx.C = tmp_56 >= tmp_57;
            ctx.V = (((tmp_56 ^ tmp_57) & (tmp_56 ^ tmp_58)) >> 31) != 0;
            // On a zero result, FUN_02026F4C is called, and FUN_020249A8 follows only if that call
            // also returns 0. FUN_02026F38(0) and FUN_020D16B0(0, 8) then run either way.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D44DE, true);
                goto L20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D44A0, (Byte)(2), true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026F4C, true);
            ctx.R14 = (uint)0x020D44B3;
            PushActiveCall(0x020D44B2);
            Funcs.FUN_02026F4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D44B2)) return;
        L14: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D44A0, (Byte)(2), true);
            var tmp_59 = ctx.R0;
            var tmp_60 = (uint)0;
            var tmp_61 = tmp_59 - tmp_60;
            ctx.N = (((Int32)(tmp_61)) >> 31) != 0;
            ctx.Z = tmp_61 == 0;
            ctx.C = tmp_59 >= tmp_60;
            ctx.V = (((tmp_59 ^ tmp_60) & (tmp_59 ^ tmp_61)) >> 31) != 0;
            if (!ctx.Z)
            {
                // A nonzero result from FUN_02026F4C skips FUN_020249A8 and charges only the jump
                // before joining L15.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D44BA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D44A0, (Byte)(2), true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
                ctx.R14 = (uint)0x020D44BB;
                PushActiveCall(0x020D44BA);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D44BA)) return;
            }
        L15: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D44A0, (Byte)(3), true);
            var tmp_62 = (uint)0;
            ctx.N = (((Int32)(tmp_62)) >> 31) != 0;
            ctx.Z = tmp_62 == 0;
            ctx.R0 = tmp_62;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026F38, true);
            ctx.R14 = (uint)0x020D44C1;
            PushActiveCall(0x020D44C0);
            Funcs.FUN_02026F38(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D44C0)) return;
        L16: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D44C0, (Byte)(4), true);
            ctx.R0 = (uint)0;
            var tmp_63 = (uint)8;
            ctx.N = (((Int32)(tmp_63)) >> 31) != 0;
            ctx.Z = tmp_63 == 0;
            ctx.R1 = tmp_63;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D16B0, true);
            ctx.R14 = (uint)0x020D44C9;
            PushActiveCall(0x020D44C8);
            Funcs.FUN_020D16B0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D44C8)) return;
        L17: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D44C0, (Byte)(5), true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4524);
            // R4 now holds the fixed address 0x0227AD78. Its word 76 goes to FUN_020D4314 with R1
            // = 1, and its word 20 goes to FUN_020339F4 with R1 = 0. The state word stays 3 on
            // this path.
            ctx.R4 = 0x0227AD78;
            var tmp_64 = (uint)1;
            ctx.N = (((Int32)(tmp_64)) >> 31) != 0;
            ctx.Z = tmp_64 == 0;
            ctx.R1 = tmp_64;
            ctx.R0 = Word(ctx.R4 + 76);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4314, true);
            ctx.R14 = (uint)0x020D44D3;
            PushActiveCall(0x020D44D2);
            Funcs.FUN_020D4314(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D44D2)) return;
        L18: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D44C0, (Byte)(4), true);
            ctx.R0 = Word(ctx.R4 + 20);
            var tmp_65 = (uint)0;
            ctx.N = (((Int32)(tmp_65)) >> 31) != 0;
            ctx.Z = tmp_65 == 0;
            ctx.R1 = tmp_65;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020339F4, true);
            ctx.R14 = (uint)0x020D44DB;
            PushActiveCall(0x020D44DA);
            Funcs.FUN_020339F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D44DA)) return;
        L19: 
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D44C0, (Byte)(2), true);
            var tmp_66 = (uint)0;
            ctx.N = (((Int32)(tmp_66)) >> 31) != 0;
            ctx.Z = tmp_66 == 0;
            ctx.R0 = tmp_66;
            var R13_pop = ctx.R13;
            var R13_pop_base = R13_pop;
            ctx.R4 = Read32(R13_pop_base);
            ctx.R5 = Read32(R13_pop_base + 4);
            ctx.R6 = Read32(R13_pop_base + 8);
            var pop_target = Read32(R13_pop_base + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_pop_base, 4, false);
            ctx.R13 = R13_pop + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop_target, (pop_target & 1) != 0);
            // A target other than the caller's return address is followed as a jump. Known block
            // starts in this routine re-enter at their label, and any other address from
            // 0x020D43FE to 0x020D4527 raises JumpError. Addresses outside that range go through
            // IndirectJump, then TailJump with the saved R14 and LR_MODE.
            if ((pop_target & 0xFFFFFFFE) != LR_MODE)
            {
                switch (pop_target & 0xFFFFFFFE)
                {
                    case 0x020D4416: goto L0;
                    case 0x020D442E: goto L2;
                    case 0x020D4434: goto L3;
                    case 0x020D4446: goto L4;
                    case 0x020D4460: goto L6;
                    case 0x020D4472: goto L8;
                    case 0x020D4482: goto L9;
                    case 0x020D4488: goto L10;
                    case 0x020D4490: goto L11;
                    case 0x020D44A4: goto L12;
                    case 0x020D44BA: goto L15;
                    case 0x020D44DE: goto L20;
                    case 0x020D44F6: goto L23;
                    case 0x020D4500: goto L24;
                    case 0x020D450C: goto L26;
                    case 0x020D451A: goto L28;
                }
                // Unsigned subtraction wraps addresses below the start to large values, so one
                // comparison checks both ends. For example, 0x020D43F0 - 0x020D43FE is 0xFFFFFFF2,
                // which fails the < 0x12A test.
                if ((pop_target & 0xFFFFFFFE) - 0x020D43FE < 0x12A) throw JumpError("FUN_020D43FC", 0x020D44DC, pop_target);
                var pop_saved_LR = ctx.R14;
                IndirectJump(ctx, pop_target);
                TailJump(ctx, pop_saved_LR, LR_MODE);
            }
            // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address. The mask
            // 0xFFFFFFDF clears it first.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (pop_target & 1) << 5, 255);
            return;
        L20: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D44C0, (Byte)(1), true) + CPUTiming.FetchCycles(0x020D44E0, (Byte)(2), true);
            var tmp_67 = ctx.R5;
            var tmp_68 = (uint)0;
            var tmp_69 = tmp_67 + tmp_68;
            ctx.N = (((Int32)(tmp_69)) >> 31) != 0;
            ctx.Z = tmp_69 == 0;
            ctx.C = tmp_69 < tmp_67;
            ctx.V = (((tmp_67 ^ tmp_69) & (tmp_68 ^ tmp_69)) >> 31) != 0;
            ctx.R0 = tmp_69;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4574, true);
            ctx.R14 = (uint)0x020D44E5;
            PushActiveCall(0x020D44E4);
            Funcs.FUN_020D4574(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D44E4)) return;
        L21: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D44E0, (Byte)(2), true);
            var tmp_70 = ctx.R0;
            ctx.Z = tmp_70 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D44F6, true);
                goto L23;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D44E0, (Byte)(6), true);
            ctx.R0 = (uint)2;
            Write32(ctx.R5 + 40, ctx.R0);
            var tmp_71 = ctx.R5;
            var tmp_72 = (uint)0;
            var tmp_73 = tmp_71 + tmp_72;
            ctx.C = tmp_73 < tmp_71;
            ctx.V = (((tmp_71 ^ tmp_73) & (tmp_72 ^ tmp_73)) >> 31) != 0;
            ctx.R0 = tmp_73;
            var tmp_74 = (uint)1;
            ctx.N = (((Int32)(tmp_74)) >> 31) != 0;
            ctx.Z = tmp_74 == 0;
            ctx.R1 = tmp_74;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4598, true);
            ctx.R14 = (uint)0x020D44F5;
            PushActiveCall(0x020D44F4);
            Funcs.FUN_020D4598(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D44F4)) return;
        L22: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D44E0, (Byte)(1), true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4500, true);
            goto L24;
        L23: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D44E0, (Byte)(5), true);
            ctx.R0 = (uint)1;
            Write32(ctx.R5 + 40, ctx.R0);
            var tmp_75 = ctx.R5;
            var tmp_76 = (uint)0;
            var tmp_77 = tmp_75 + tmp_76;
            ctx.N = (((Int32)(tmp_77)) >> 31) != 0;
            ctx.Z = tmp_77 == 0;
            ctx.C = tmp_77 < tmp_75;
            ctx.V = (((tmp_75 ^ tmp_77) & (tmp_76 ^ tmp_77)) >> 31) != 0;
            ctx.R0 = tmp_77;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4628, true);
            ctx.R14 = (uint)0x020D4501;
            PushActiveCall(0x020D4500);
            Funcs.FUN_020D4628(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D4500)) return;
        L24: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4500, (Byte)(2), true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026F4C, true);
            ctx.R14 = (uint)0x020D4505;
            PushActiveCall(0x020D4504);
            Funcs.FUN_02026F4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D4504)) return;
        L25: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4500, (Byte)(2), true);
            var tmp_78 = ctx.R0;
            var tmp_79 = (uint)0;
            var tmp_80 = tmp_78 - tmp_79;
            ctx.N = (((Int32)(tmp_80)) >> 31) != 0;
            ctx.Z = tmp_80 == 0;
            ctx.C = tmp_78 >= tmp_79;
            ctx.V = (((tmp_78 ^ tmp_79) & (tmp_78 ^ tmp_80)) >> 31) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D450C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4500, (Byte)(2), true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
                ctx.R14 = (uint)0x020D450D;
                PushActiveCall(0x020D450C);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020D450C)) return;
            }
        L26: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4500, (Byte)(3), true);
            var tmp_81 = (uint)0;
            ctx.N = (((Int32)(tmp_81)) >> 31) != 0;
            ctx.Z = tmp_81 == 0;
            ctx.R0 = tmp_81;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026F38, true);
            ctx.R14 = (uint)0x020D4513;
            PushActiveCall(0x020D4512);
            Funcs.FUN_02026F38(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D4512)) return;
        L27: 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4500, (Byte)(4), true);
            ctx.R0 = (uint)0;
            var tmp_82 = (uint)8;
            ctx.N = (((Int32)(tmp_82)) >> 31) != 0;
            ctx.Z = tmp_82 == 0;
            ctx.R1 = tmp_82;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D16B0, true);
            ctx.R14 = (uint)0x020D451B;
            PushActiveCall(0x020D451A);
            Funcs.FUN_020D16B0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D451A)) return;
        L28: 
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D4500, (Byte)(2), true);
            var tmp_83 = (uint)1;
            ctx.N = (((Int32)(tmp_83)) >> 31) != 0;
            ctx.Z = tmp_83 == 0;
            ctx.R0 = tmp_83;
            var R13_pop_2 = ctx.R13;
            var R13_pop_base_2 = R13_pop_2;
            ctx.R4 = Read32(R13_pop_base_2);
            ctx.R5 = Read32(R13_pop_base_2 + 4);
            ctx.R6 = Read32(R13_pop_base_2 + 8);
            var pop_target_2 = Read32(R13_pop_base_2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_pop_base_2, 4, false);
            ctx.R13 = R13_pop_2 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop_target_2, (pop_target_2 & 1) != 0);
            // Handles the target as the first exit does, but the error reports 0x020D451C as the
            // site, so the two exits can be told apart.
            if ((pop_target_2 & 0xFFFFFFFE) != LR_MODE)
            {
                switch (pop_target_2 & 0xFFFFFFFE)
                {
                    case 0x020D4416: goto L0;
                    case 0x020D442E: goto L2;
                    case 0x020D4434: goto L3;
                    case 0x020D4446: goto L4;
                    case 0x020D4460: goto L6;
                    case 0x020D4472: goto L8;
                    case 0x020D4482: goto L9;
                    case 0x020D4488: goto L10;
                    case 0x020D4490: goto L11;
                    case 0x020D44A4: goto L12;
                    case 0x020D44BA: goto L15;
                    case 0x020D44DE: goto L20;
                    case 0x020D44F6: goto L23;
                    case 0x020D4500: goto L24;
                    case 0x020D450C: goto L26;
                    case 0x020D451A: goto L28;
                }
                if ((pop_target_2 & 0xFFFFFFFE) - 0x020D43FE < 0x12A) throw JumpError("FUN_020D43FC", 0x020D451C, pop_target_2);
                var pop_saved_LR_2 = ctx.R14;
                IndirectJump(ctx, pop_target_2);
                TailJump(ctx, pop_saved_LR_2, LR_MODE);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (pop_target_2 & 1) << 5, 255);
        }
        }
    }
}
