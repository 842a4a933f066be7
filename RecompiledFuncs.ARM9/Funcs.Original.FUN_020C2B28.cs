/*
 * Reads a signed byte at 0x219F804+3 to choose a repeat count. A non-negative value picks the
 * halfword at 0x219CFDA plus index times 0x140. A negative one takes the halfword at offset 0x2E
 * of the first of three fixed records whose bit 4 at offset 0x2C is clear, or zero if none is. It
 * then calls FUN_020C2390 and FUN_020290F0 with addresses of stack locals, and only on a nonzero
 * result hands those locals to FUN_020C2694. A counted loop follows, then a final run of
 * FUN_020C2718 calls, and every call site has a resume label so an unwound run can re-enter
 * mid-body.
 */
using System;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;



public static partial class Funcs {

    public static partial class Original {
        /// <summary>
        /// The entry R0 is kept in R6 and decides whether the loop's inner calls run; the method
        /// returns nothing in C#, so all effects stay in ctx registers and guest memory.
        /// </summary>
        public static void FUN_020C2B28(RecompContext ctx) {
            NoteEntry(0x020C2B28);
            // Bit 0 of LR marks a Thumb caller; clearing it gives the address the epilogue
            // compares against the popped return value to tell a plain return from a jump
            // elsewhere.
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            // When an unwound run is being resumed, the pending address picks the label to
            // continue at, skipping the prologue; each address is a branch target or the point
            // right after a call below. If none matches, execution falls through to the normal
            // entry.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020C2B44)) { goto L0; }
                if (Recomp.TakePendingResume(0x020C2B4E)) { goto L1; }
                if (Recomp.TakePendingResume(0x020C2B52)) { goto L2; }
                if (Recomp.TakePendingResume(0x020C2B5E)) { goto L3; }
                if (Recomp.TakePendingResume(0x020C2B6A)) { goto L4; }
                if (Recomp.TakePendingResume(0x020C2B6C)) { goto L5; }
                if (Recomp.TakePendingResume(0x020C2B88)) { goto L6; }
                if (Recomp.TakePendingResume(0x020C2B92)) { goto L7; }
                if (Recomp.TakePendingResume(0x020C2BAA)) { goto L8; }
                if (Recomp.TakePendingResume(0x020C2BB0)) { goto L9; }
                if (Recomp.TakePendingResume(0x020C2BC2)) { goto L10; }
                if (Recomp.TakePendingResume(0x020C2BCC)) { goto L11; }
                if (Recomp.TakePendingResume(0x020C2BD2)) { goto L12; }
                if (Recomp.TakePendingResume(0x020C2BD8)) { goto L13; }
                if (Recomp.TakePendingResume(0x020C2BF0)) { goto L14; }
                if (Recomp.TakePendingResume(0x020C2BF4)) { goto L15; }
                if (Recomp.TakePendingResume(0x020C2BF6)) { goto L16; }
                if (Recomp.TakePendingResume(0x020C2C00)) { goto L17; }
                if (Recomp.TakePendingResume(0x020C2C06)) { goto L18; }
                if (Recomp.TakePendingResume(0x020C2C0C)) { goto L19; }
                if (Recomp.TakePendingResume(0x020C2C26)) { goto L20; }
            }
            // Charges fetch cycles for the entry block, then services scheduled events once the
            // running cycle count reaches NextEvent.
            Cycles += CPUTiming.FetchCycles(0x020C2B20, 8, true);
            Recomp.NoteBlock(ctx, 0x020C2B28);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 0x020C2B28);
            }
            uint tmp = ctx.R13;

            // Pushes R3 to R7 and LR as six words below the old stack pointer, lowest register at
            // the lowest address; the epilogue pops them in the same layout.
            uint spF8 = tmp - 0x18;
            Write32(spF8, ctx.R3);
            Write32(spF8 + 4, ctx.R4);
            Write32(spF8 + 8, ctx.R5);
            Write32(spF8 + 12, ctx.R6);
            Write32(spF8 + 16, ctx.R7);
            Write32(spF8 + 20, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(spF8, 6, true);
            ctx.R13 = tmp - 0x18;
            // Adding 0xFFFFFFD8 subtracts 0x28, reserving a 40-byte local area: sp+0x0 to sp+0x8
            // later hold outgoing stack arguments and sp+0xC to sp+0x1C hold locals whose
            // addresses are passed to callees.
            ctx.R13 += 0xFFFFFFD8;
            Cycles += CPUTiming.ReadWordCycles(0x020C2C2C);
            ctx.R1 = unchecked(0x219F804);
            // The entry R0 is copied to R6 first because R0 is reused at once as the byte offset
            // 3.
            ctx.R6 = ctx.R0;
            ctx.R0 = 0x3;
            // Sign-extends the byte at 0x219F807 so values 0x80 to 0xFF become negative for the
            // signed compare below.
            ctx.R1 = (uint) (sbyte) Read8((ctx.R1 + ctx.R0));
            uint tmp1 = ctx.R1;
            uint tmp2 = unchecked(0);
            uint tmp3 = unchecked(tmp1 - tmp2);
            
            ctx.N = (int) (tmp3) < 0;
            ctx.V = (int) ((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
            // Comparing with zero leaves N != V exactly when the byte is negative as a signed
            // value, which sends control to the fallback search at L0.
            if (ctx.N != ctx.V) {
                Cycles += CPUTiming.JumpCycles(0x020C2B44, true);
                goto L0;
            }
            
            Cycles += CPUTiming.FetchCycles(0x020C2B20, 4, true) + CPUTiming.FetchCycles(0x020C2B40, 2, true);
            // Computes index*5 and then shifts by 6, giving index*320 (0x140); for index 2 this is
            // 10<<6 = 0x280, so the count is the halfword at 0x219CFDA+0x280 = 0x219D25A.
            ctx.R0 = unchecked(ctx.R1 << 2);
            ctx.R0 = unchecked(ctx.R1 + ctx.R0);
            ctx.R1 = unchecked(ctx.R0 << 6);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C30);
            ctx.R0 = unchecked(0x219CFDA);
            ctx.R5 = Loads.Halfword((ctx.R0 + ctx.R1));
            Cycles += CPUTiming.JumpCycles(0x020C2B6C, true);
            goto L5;
            
            L0: 
            Cycles += CPUTiming.FetchCycles(0x020C2B40, 5, true);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C34);
            ctx.R0 = unchecked(0x219CE6C);
            ctx.R1 = Loads.Halfword((ctx.R0 + 0x2C));
            // Shifting left 27 then right 31 isolates bit 4 of the halfword at offset 0x2C of the
            // record at 0x219CE6C; Z is set when that bit is clear.
            ctx.R1 = unchecked(ctx.R1 << 27);
            uint x = ctx.R1;
            ctx.Z = unchecked(x >> 31) == 0;
            ctx.R1 = unchecked((x >> 31));
            // A set bit moves on to the next record; a clear bit falls into L1 with R0 still
            // pointing at this record.
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020C2B52, true);
                goto L2;
            }
            
            // Shared by all three fixed records: R0 holds whichever record was found with bit 4
            // clear, and its halfword at offset 0x2E becomes the loop count in R5.
            L1: 
            Cycles += CPUTiming.FetchCycles(0x020C2B40, 2, true);
            NoteBlock(ctx, 0x020C2B4E);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x020C2B4E);
            }
            ctx.R5 = Loads.Halfword((ctx.R0 + 0x2E));
            Cycles += CPUTiming.JumpCycles(0x020C2B6C, true);
            goto L5;
            
            // Same bit-4 test on the record 0x140 bytes lower, at 0x219CD2C; a clear bit reaches
            // L1 with R0 pointing here.
            L2: 
            Cycles += CPUTiming.FetchCycles(0x020C2B40, 5, true);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C38);
            ctx.R0 = unchecked(0x219CD2C);
            ctx.R1 = Loads.Halfword((ctx.R0 + 0x2C));
            ctx.R1 = unchecked(ctx.R1 << 27);
            uint tmp4 = ctx.R1;
            ctx.Z = unchecked(tmp4 >> 31) == 0;
            ctx.R1 = unchecked((tmp4 >> 31));
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020C2B5E, true);
                goto L3;
            }
            
            Cycles += CPUTiming.FetchCycles(0x020C2B40, 1, true);
            Cycles += CPUTiming.JumpCycles(0x020C2B4E, true);
            goto L1;
            
            // Last candidate, 0x219CBEC; if its bit 4 is also set, L4 sets the count to zero so
            // the loop body never runs.
            L3: 
            Cycles += CPUTiming.FetchCycles(0x020C2B40, 1, true) + CPUTiming.FetchCycles(0x020C2B60, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C3C);
            ctx.R0 = unchecked(0x219CBEC);
            ctx.R1 = Loads.Halfword((ctx.R0 + 0x2C));
            ctx.R1 = unchecked(ctx.R1 << 27);
            uint tmp5 = ctx.R1;
            ctx.Z = unchecked(tmp5 >> 31) == 0;
            ctx.R1 = unchecked((tmp5 >> 31));
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020C2B6A, true);
                goto L4;
            }
            
            Cycles += CPUTiming.FetchCycles(0x020C2B60, 1, true);
            Cycles += CPUTiming.JumpCycles(0x020C2B4E, true);
            goto L1;
            
            L4: 
            Cycles += CPUTiming.FetchCycles(0x020C2B60, 1, true);
            ctx.R5 = unchecked(0x0);
            
            L5: 
            Cycles += CPUTiming.FetchCycles(0x020C2B60, 10, true) + CPUTiming.FetchCycles(0x020C2B80, 4, true);
            // Fills the three outgoing stack-argument slots with the addresses sp+0x14, sp+0x10
            // and sp+0xC; with R2 = sp+0x1C and R3 = sp+0x18, FUN_020C2390 receives five local
            // addresses after R0 = 0x21A9C84 and R1 = 0.
            ctx.R0 = unchecked(ctx.R13 + 0x14);
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = unchecked(ctx.R13 + 0x10);
            Write32((ctx.R13 + 0x4), ctx.R0);
            ctx.R0 = unchecked(ctx.R13 + 0xC);
            ctx.R7 = unchecked(ctx.R13 + 0x1C);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C40);
            // R4 is set to 0x21A9C84 here and read again as the first argument to FUN_020C2694
            // before L8 turns it into the loop counter.
            ctx.R4 = unchecked(0x21A9C84);
            Write32((ctx.R13 + 0x8), ctx.R0);
            ctx.R0 = unchecked(ctx.R4);
            ctx.R1 = unchecked(0x0);
            uint tmp6 = unchecked(ctx.R7);
            uint tmp7 = unchecked(0x0);
            uint tmp8 = unchecked(tmp6 + tmp7);
            
            ctx.N = (int) (tmp8) < 0;
            ctx.Z = tmp8 == 0;
            ctx.C = tmp8 < tmp6;
            ctx.V = (int) ((tmp6 ^ tmp8) & (tmp7 ^ tmp8)) < 0;
            // Adding zero only copies R7 (sp+0x1C) into R2 while setting flags.
            ctx.R2 = unchecked(tmp8);
            ctx.R3 = unchecked(ctx.R13 + 0x18);
            // Each call sets LR to the return address with bit 0 set for Thumb and brackets the
            // call with PushActiveCall and PopActiveCall. Afterwards it returns at once if an
            // unwind is in progress and cannot resume at this return address; otherwise execution
            // continues at the following label.
            Cycles += CPUTiming.JumpCycles(0x020C2390, true);
            ctx.R14 = unchecked(0x020C2B89);
            Recomp.PushActiveCall(0x020C2B88);
            FUN_020C2390(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2B88)) { return; }
            L6: 
            Cycles += CPUTiming.FetchCycles(0x020C2B80, 5, true);
            // Passes the local address sp+0x1C, still in R7, as R0 and 0x219CA20 as R1; R7 then
            // keeps 0x219CA20 for the FUN_020C2694 call.
            ctx.R0 = unchecked(ctx.R7);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C44);
            ctx.R7 = unchecked(0x219CA20);
            uint tmp9 = unchecked(ctx.R7);
            uint tmpA = unchecked(0x0);
            uint tmpB = unchecked(tmp9 + tmpA);
            
            ctx.N = (int) (tmpB) < 0;
            ctx.Z = tmpB == 0;
            ctx.C = tmpB < tmp9;
            ctx.V = (int) ((tmp9 ^ tmpB) & (tmpA ^ tmpB)) < 0;
            ctx.R1 = unchecked(tmpB);
            Cycles += CPUTiming.JumpCycles(0x020290F0, false);
            ctx.R14 = unchecked(0x020C2B93);
            Recomp.PushActiveCall(0x020C2B92);
            FUN_020290F0(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2B92)) { return; }
            L7: 
            Cycles += CPUTiming.FetchCycles(0x020C2B80, 2, true);
            uint tmpC = ctx.R0;
            ctx.Z = unchecked(tmpC) == 0;
            // A zero result from FUN_020290F0 skips FUN_020C2694 and goes straight to the loop
            // setup.
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020C2BAA, true);
                goto L8;
            }
            
            Cycles += CPUTiming.FetchCycles(0x020C2B80, 5, true) + CPUTiming.FetchCycles(0x020C2BA0, 5, true);
            // Moves the locals at sp+0x10 and sp+0xC into the two stack-argument slots and loads
            // sp+0x18 and sp+0x14 into R2 and R3, so FUN_020C2694 gets the values then held there,
            // with R0 = 0x21A9C84 and R1 = 0x219CA20.
            ctx.R0 = unchecked(Loads.Word((ctx.R13 + 0x10)));
            ctx.R1 = unchecked(ctx.R7);
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = unchecked(Loads.Word((ctx.R13 + 0xC)));
            Write32((ctx.R13 + 0x4), ctx.R0);
            ctx.R2 = unchecked(Loads.Word((ctx.R13 + 0x18)));
            ctx.R3 = unchecked(Loads.Word((ctx.R13 + 0x14)));
            uint tmpD = unchecked(ctx.R4);
            uint tmpE = unchecked(0x0);
            uint tmpF = unchecked(tmpD + tmpE);
            
            ctx.N = (int) (tmpF) < 0;
            ctx.Z = tmpF == 0;
            ctx.C = tmpF < tmpD;
            ctx.V = (int) ((tmpD ^ tmpF) & (tmpE ^ tmpF)) < 0;
            ctx.R0 = unchecked(tmpF);
            Cycles += CPUTiming.JumpCycles(0x020C2694, true);
            ctx.R14 = unchecked(0x020C2BAB);
            Recomp.PushActiveCall(0x020C2BAA);
            FUN_020C2694(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2BAA)) { return; }
            L8: 
            Cycles += CPUTiming.FetchCycles(0x020C2BA0, 3, true);
            // R4 becomes the loop counter starting at 0 and R7 the base 0x219CEAC for the indexed
            // FUN_020C2718 call; control enters at the loop test L16, so a count of zero or less
            // runs no iteration.
            ctx.R4 = unchecked(0x0);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C48);
            ctx.R7 = unchecked(0x219CEAC);
            Cycles += CPUTiming.JumpCycles(0x020C2BF6, true);
            goto L16;
            
            // Loop body; the event check here lets scheduled events run once per iteration.
            L9: 
            Cycles += CPUTiming.FetchCycles(0x020C2BA0, 8, true) + CPUTiming.FetchCycles(0x020C2BC0, 1, true);
            NoteBlock(ctx, 0x020C2BB0);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x020C2BB0);
            }
            // Calls FUN_020C2694 with zeroed stack arguments, R0 = 0x21A9C84, R1 = 0x20F8FC4, R2 =
            // 0x7FFFFFFF and R3 = 0, the same on every iteration.
            ctx.R0 = unchecked(0x0);
            Write32(ctx.R13, ctx.R0);
            Write32((ctx.R13 + 0x4), ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C40);
            ctx.R0 = unchecked(0x21A9C84);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C4C);
            ctx.R1 = unchecked(0x20F8FC4);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C50);
            ctx.R2 = unchecked(0x7FFFFFFF);
            uint tmp22 = unchecked(0x0);
            
            ctx.N = (int) (tmp22) < 0;
            ctx.Z = tmp22 == 0;
            ctx.R3 = unchecked(tmp22);
            Cycles += CPUTiming.JumpCycles(0x020C2694, true);
            ctx.R14 = unchecked(0x020C2BC3);
            Recomp.PushActiveCall(0x020C2BC2);
            FUN_020C2694(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2BC2)) { return; }
            L10: 
            Cycles += CPUTiming.FetchCycles(0x020C2BC0, 2, true);
            uint tmp10 = unchecked(ctx.R6);
            uint tmp11 = unchecked(0x0);
            uint tmp12 = unchecked(tmp10 - tmp11);
            
            ctx.N = (int) (tmp12) < 0;
            ctx.Z = tmp12 == 0;
            ctx.C = tmp10 >= tmp11;
            ctx.V = (int) ((tmp10 ^ tmp11) & (tmp10 ^ tmp12)) < 0;
            // A nonzero entry R0 skips the rest of this iteration's calls and only advances the
            // counter.
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020C2BF4, true);
                goto L15;
            }
            
            // Calls FUN_020C2718 on 0x219CAEC, 0x219CC2C and 0x219CD6C in turn, each 0x140 bytes
            // apart.
            Cycles += CPUTiming.FetchCycles(0x020C2BC0, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C54);
            ctx.R0 = unchecked(0x219CAEC);
            Cycles += CPUTiming.JumpCycles(0x020C2718, true);
            ctx.R14 = unchecked(0x020C2BCD);
            Recomp.PushActiveCall(0x020C2BCC);
            FUN_020C2718(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2BCC)) { return; }
            L11: 
            Cycles += CPUTiming.FetchCycles(0x020C2BC0, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C58);
            ctx.R0 = unchecked(0x219CC2C);
            Cycles += CPUTiming.JumpCycles(0x020C2718, true);
            ctx.R14 = unchecked(0x020C2BD3);
            Recomp.PushActiveCall(0x020C2BD2);
            FUN_020C2718(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2BD2)) { return; }
            L12: 
            Cycles += CPUTiming.FetchCycles(0x020C2BC0, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C5C);
            ctx.R0 = unchecked(0x219CD6C);
            Cycles += CPUTiming.JumpCycles(0x020C2718, true);
            ctx.R14 = unchecked(0x020C2BD9);
            Recomp.PushActiveCall(0x020C2BD8);
            FUN_020C2718(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2BD8)) { return; }
            L13: 
            Cycles += CPUTiming.FetchCycles(0x020C2BC0, 4, true) + CPUTiming.FetchCycles(0x020C2BE0, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C2C);
            ctx.R1 = unchecked(0x219F804);
            ctx.R0 = unchecked(0x3);
            ctx.R1 = (uint) (sbyte) Read8((ctx.R1 + ctx.R0));
            // Adding 0xFFFFFFFC to 3 gives -1, so the signed compare that follows skips the
            // indexed call only when the byte is below -1.
            ctx.R0 = unchecked(ctx.R0 + 0xFFFFFFFC);
            uint tmp13 = ctx.R1;
            uint tmp14 = unchecked(ctx.R0);
            uint tmp15 = unchecked(tmp13 - tmp14);
            
            ctx.N = (int) (tmp15) < 0;
            ctx.Z = tmp15 == 0;
            ctx.C = tmp13 >= tmp14;
            ctx.V = (int) ((tmp13 ^ tmp14) & (tmp13 ^ tmp15)) < 0;
            if (ctx.N != ctx.V) {
                Cycles += CPUTiming.JumpCycles(0x020C2BF0, true);
                goto L14;
            }
            
            Cycles += CPUTiming.FetchCycles(0x020C2BE0, 6, true);
            // Computes 0x219CEAC + index*0x140 as the record for FUN_020C2718; index 0 gives
            // 0x219CEAC and index -1 gives 0x219CD6C, the same address as the third fixed call.
            ctx.R0 = unchecked(ctx.R1 << 2);
            ctx.R0 = unchecked(ctx.R1 + ctx.R0);
            ctx.R0 = unchecked(ctx.R0 << 6);
            uint tmp16 = unchecked(ctx.R7);
            uint tmp17 = unchecked(ctx.R0);
            uint tmp18 = unchecked(tmp16 + tmp17);
            
            ctx.N = (int) (tmp18) < 0;
            ctx.Z = tmp18 == 0;
            ctx.C = tmp18 < tmp16;
            ctx.V = (int) ((tmp16 ^ tmp18) & (tmp17 ^ tmp18)) < 0;
            ctx.R0 = unchecked(tmp18);
            Cycles += CPUTiming.JumpCycles(0x020C2718, true);
            ctx.R14 = unchecked(0x020C2BF1);
            Recomp.PushActiveCall(0x020C2BF0);
            FUN_020C2718(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2BF0)) { return; }
            // Runs FUN_020249A8 on every iteration that reached the FUN_020C2718 calls, whether or
            // not the indexed call was made; no argument register is set here.
            L14: 
            Cycles += CPUTiming.FetchCycles(0x020C2BE0, 2, true);
            Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = unchecked(0x020C2BF5);
            Recomp.PushActiveCall(0x020C2BF4);
            FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2BF4)) { return; }
            L15: 
            Cycles += CPUTiming.FetchCycles(0x020C2BE0, 1, true);
            // Advances the counter; the entry-R0 skip and the full path both join here.
            ctx.R4 = unchecked(ctx.R4 + 0x1);
            
            L16: 
            Cycles += CPUTiming.FetchCycles(0x020C2BE0, 2, true);
            // Signed compare of counter against count: N != V means R4 < R5, so another iteration
            // runs.
            uint tmp19 = unchecked(ctx.R4);
            uint tmp1A = unchecked(ctx.R5);
            uint tmp1B = unchecked(tmp19 - tmp1A);
            
            ctx.N = (int) (tmp1B) < 0;
            ctx.Z = tmp1B == 0;
            ctx.C = tmp19 >= tmp1A;
            ctx.V = (int) ((tmp19 ^ tmp1A) & (tmp19 ^ tmp1B)) < 0;
            if (ctx.N != ctx.V) {
                Cycles += CPUTiming.JumpCycles(0x020C2BB0, true);
                goto L9;
            }
            
            // After the loop the three fixed FUN_020C2718 calls run once more, whatever the entry
            // R0 was.
            Cycles += CPUTiming.FetchCycles(0x020C2BE0, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C54);
            ctx.R0 = unchecked(0x219CAEC);
            Cycles += CPUTiming.JumpCycles(0x020C2718, true);
            ctx.R14 = unchecked(0x020C2C01);
            Recomp.PushActiveCall(0x020C2C00);
            FUN_020C2718(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2C00)) { return; }
            L17: 
            Cycles += CPUTiming.FetchCycles(0x020C2C00, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C58);
            ctx.R0 = unchecked(0x219CC2C);
            Cycles += CPUTiming.JumpCycles(0x020C2718, true);
            ctx.R14 = unchecked(0x020C2C07);
            Recomp.PushActiveCall(0x020C2C06);
            FUN_020C2718(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2C06)) { return; }
            L18: 
            Cycles += CPUTiming.FetchCycles(0x020C2C00, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C5C);
            ctx.R0 = unchecked(0x219CD6C);
            Cycles += CPUTiming.JumpCycles(0x020C2718, true);
            ctx.R14 = unchecked(0x020C2C0D);
            Recomp.PushActiveCall(0x020C2C0C);
            FUN_020C2718(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2C0C)) { return; }
            L19: 
            Cycles += CPUTiming.FetchCycles(0x020C2C00, 6, true);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C2C);
            ctx.R1 = unchecked(0x219F804);
            ctx.R0 = unchecked(0x3);
            // Repeats the earlier index test, holding the byte in R2 this time because R1 is then
            // set to the base 0x219CEAC.
            ctx.R2 = (uint) (sbyte) Read8((ctx.R1 + ctx.R0));
            ctx.R0 = unchecked(ctx.R0 + 0xFFFFFFFC);
            uint tmp1C = ctx.R2;
            uint tmp1D = unchecked(ctx.R0);
            uint tmp1E = unchecked(tmp1C - tmp1D);
            
            ctx.N = (int) (tmp1E) < 0;
            ctx.Z = tmp1E == 0;
            ctx.C = tmp1C >= tmp1D;
            ctx.V = (int) ((tmp1C ^ tmp1D) & (tmp1C ^ tmp1E)) < 0;
            if (ctx.N != ctx.V) {
                Cycles += CPUTiming.JumpCycles(0x020C2C26, true);
                goto L20;
            }
            
            Cycles += CPUTiming.FetchCycles(0x020C2C00, 4, true) + CPUTiming.FetchCycles(0x020C2C20, 3, true);
            // Same address arithmetic as inside the loop: for index 1 this gives 0x219CEAC + 0x140
            // = 0x219CFEC.
            ctx.R0 = unchecked(ctx.R2 << 2);
            ctx.R0 = unchecked(ctx.R2 + ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x020C2C48);
            ctx.R1 = unchecked(0x219CEAC);
            ctx.R0 = unchecked(ctx.R0 << 6);
            uint tmp1F = unchecked(ctx.R1);
            uint tmp20 = unchecked(ctx.R0);
            uint tmp21 = unchecked(tmp1F + tmp20);
            
            ctx.N = (int) (tmp21) < 0;
            ctx.Z = tmp21 == 0;
            ctx.C = tmp21 < tmp1F;
            ctx.V = (int) ((tmp1F ^ tmp21) & (tmp20 ^ tmp21)) < 0;
            ctx.R0 = unchecked(tmp21);
            Cycles += CPUTiming.JumpCycles(0x020C2718, true);
            ctx.R14 = unchecked(0x020C2C27);
            Recomp.PushActiveCall(0x020C2C26);
            FUN_020C2718(ctx);
            Recomp.PopActiveCall();
            
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2C26)) { return; }
            L20: 
            uint r14_78;
            uint target;
            do {
                Cycles += 1 + CPUTiming.FetchCycles(0x020C2C20, 2, true);
                // Releases the 0x28-byte local area, pops R3 to R7 and the saved LR, and leaves sp
                // at its value on entry.
                ctx.R13 += 0x28;
                uint r13_6C = ctx.R13;
                uint sp6C = r13_6C;
                ctx.R3 = Read32(sp6C);
                ctx.R4 = Read32(sp6C + 4);
                ctx.R5 = Read32(sp6C + 8);
                ctx.R6 = Read32(sp6C + 12);
                ctx.R7 = Read32(sp6C + 16);
                r14_78 = Read32(sp6C + 20);
                Cycles -= CPUTiming.SequentialSaving(sp6C, 6, false);
                ctx.R13 = r13_6C + 0x18;
                Cycles += CPUTiming.JumpCycles(r14_78, (r14_78 & 1) != 0);
                // A popped address equal to the caller's return address is the normal exit.
                if ((r14_78 & ~(uint) 1) == returnAddress) {
                    goto L21;
                }
                target = r14_78 & ~(uint) 1;
                // Otherwise the popped address is treated as a jump target, and known labels in
                // this method continue there.
                switch (target) {
                    case 0x020C2B44: goto L0;
                    case 0x020C2B4E: goto L1;
                    case 0x020C2B52: goto L2;
                    case 0x020C2B5E: goto L3;
                    case 0x020C2B6A: goto L4;
                    case 0x020C2B6C: goto L5;
                    case 0x020C2BAA: goto L8;
                    case 0x020C2BB0: goto L9;
                    case 0x020C2BF0: goto L14;
                    case 0x020C2BF4: goto L15;
                    case 0x020C2BF6: goto L16;
                }
            } while (target == 0x020C2C26);
            
            // The unsigned subtraction makes this a range test for 0x020C2B2A up to 0x020C2C5F; a
            // target inside that span with no label is reported as a jump error.
            if (target - 0x020C2B2A < 0x136) {
                throw Recomp.JumpError("FUN_020C2B28", 0x020C2C28, r14_78);
            }
            // Targets outside the method go through IndirectJump, and TailJump is then given the
            // LR value read before that jump and the entry return address.
            uint callerReturn = ctx.R14;
            Recomp.IndirectJump(ctx, r14_78);
            Recomp.TailJump(ctx, callerReturn, returnAddress);
            
            L21: 
            {
                // Sets CPSR bit 5, ARM's Thumb-state flag, from bit 0 of the return address before
                // returning to the caller.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((r14_78 & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
