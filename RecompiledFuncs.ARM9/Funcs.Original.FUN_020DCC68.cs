/*
 * Runs the Thumb routine at 0x020DCC68 on the register file in RecompContext and on guest memory,
 * adding estimated cycles to Scheduler.Cycles as it goes. It pushes R3–R7 and the link register,
 * follows pointers from R0 to an object in R3, reads a word from R2 into R4, and returns at once
 * if that word is zero. Otherwise it calls FUN_01FF9A60 with R0 = R1+4, R1 = R4 +
 * halfword(R1+2)*508 and a third argument R2. R2 is the halfword at offset 1414 of the R3 object,
 * unless the index matches that object's word at 1060 minus one; then R2 is the nonzero result of
 * FUN_020185E8, or that halfword again if the result is zero. Every exit pops the saved registers
 * and returns through the popped link address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020DCC68(RecompContext ctx)
        {
            // Entry return address with the Thumb bit cleared; each epilogue compares the popped
            // link address against it to tell a normal return from a redirected one.
            uint r14Save = ctx.R14 & ~1u;
            Recomp.NoteEntry(0x020DCC68);
            // When a resume is pending, each post-call address is offered to TakePendingResume in
            // turn, and the first accepted one continues right after its call instead of rerunning
            // the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020DCC9A)) goto label_020DCC9A;
                if (Recomp.TakePendingResume(0x020DCCA6)) goto label_020DCCA6;
                if (Recomp.TakePendingResume(0x020DCCA8)) goto label_020DCCA8;
                if (Recomp.TakePendingResume(0x020DCCB2)) goto label_020DCCB2;
                if (Recomp.TakePendingResume(0x020DCCB4)) goto label_020DCCB4;
                if (Recomp.TakePendingResume(0x020DCCC0)) goto label_020DCCC0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCC60, 9, true);
            Recomp.NoteBlock(ctx, 0x020DCC68);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020DCC68);
            // Pushes R3, R4, R5, R6, R7 and LR as six words from SP-24 upward, the same layout
            // every epilogue reads back.
            uint sp52 = ctx.R13;
            uint sp42 = sp52-24;
            Write32(sp42, ctx.R3);
            Write32(sp42+4, ctx.R4);
            Write32(sp42+8, ctx.R5);
            Write32(sp42+12, ctx.R6);
            Write32(sp42+16, ctx.R7);
            Write32(sp42+20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp42, 6, true);
            ctx.R13 = sp52-24;
            // R0 is followed twice, [R0+0x20] and then that plus 0xC, to reach the object whose
            // field at 0x24 becomes R3, the base for the offsets 1056, 1060 and 1414 used below.
            ctx.R0 = Loads.Word(ctx.R0 + 32u); // ldr r0,[r0, #0x20]
            ctx.R5 = ctx.R1; // mov r5,r1
            ctx.R0 = Loads.Word(ctx.R0 + 12u); // ldr r0,[r0, #0xc]
            ctx.R4 = Loads.Word(ctx.R2); // ldr r4,[r2]
            ctx.R3 = Loads.Word(ctx.R0 + 36u); // ldr r3,[r0, #0x24]
            ctx.R1 = Loads.Halfword(ctx.R5 + 2u); // ldrh r1,[r5, #0x2]
            {
                uint alu1 = ctx.R4; uint alu2 = 0; uint alur = alu1-alu2;
                ctx.N = (int)alur < 0; ctx.Z = alur == 0; ctx.C = alu1 >= alu2; ctx.V = (int)((alu1 ^ alu2) & (alu1 ^ alur)) < 0;
            } // cmp r4,#0x0
            // A zero word at [R2] skips all calls and goes straight to the shared epilogue at
            // 0x020DCCC0.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DCCC0, true); goto label_020DCCC0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCC60, 3, true) + CPUTiming.FetchCycles(0x020DCC80, 6, true);
            ctx.R0 = 127u; // mov r0,#0x7f (Fixup: 127)
            ctx.R0 = ctx.R0 << 2; // lsl r0,r0,#0x2
            ctx.R6 = ctx.R1; // mov r6,r1
            // R6 = index*508. The index is a halfword, so it is at most 65535, and 65535*508 =
            // 33,291,780 fits in 32 bits.
            uint mul10 = ctx.R0 * ctx.R6;
            ctx.R6 = mul10; // mul r6,r6,r0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DCCC4);
            ctx.R0 = 1060u; // mov r0,#0x424 (Fixup: 1060)
            ctx.R2 = Loads.Word(ctx.R3 + ctx.R0); // ldr r2,[r3, #0x424]
            // If the word at 1060 is 0, this wraps to 0xFFFFFFFF, which no halfword index can
            // equal, so the 0x020DCCB4 path is taken.
            ctx.R2 = ctx.R2 - 1u; // sub r2,r2,#0x1
            {
                // Only Z is updated because the branch below reads nothing else.
                uint alu11 = ctx.R1; uint alu12 = ctx.R2; uint alu14 = alu11-alu12;
                ctx.Z = alu14 == 0;
            } // cmp r1,r2
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DCCB4, true); goto label_020DCCB4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCC80, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DCCC8);
            ctx.R1 = 1414u;
            // 1060-4 gives offset 1056, so R0 is the word at [R3+1056] and R1 is the halfword at
            // 1414, the arguments for FUN_020185E8.
            ctx.R0 = ctx.R0 - 4u;
            ctx.R7 = Loads.Halfword(ctx.R3 + ctx.R1);
            ctx.R0 = Loads.Word(ctx.R3 + ctx.R0);
            uint add4 = ctx.R7;
            uint add5 = 0;
            uint add6 = add4 + add5;
            // Adding zero copies R7 into R1 and sets N and Z from it, with C and V cleared.
            ctx.N = (int)add6 < 0; ctx.Z = add6 == 0; ctx.C = add6 < add4; ctx.V = (int)((add4 ^ add6) & (add5 ^ add6)) < 0;
            ctx.R1 = add6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            // The return address carries bit 0 set so that it marks Thumb state.
            ctx.R14 = 0x020DCC9Bu;
            // If the callee is unwinding and the unwind cannot resume at 0x020DCC9A, this frame
            // exits without running its epilogue.
            Recomp.PushActiveCall(0x020DCC9A); Funcs.FUN_020185E8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DCC9A)) return;
        label_020DCC9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCC80, 2, true);
            // FUN_020185E8's result in R1 becomes the third argument; a zero result branches to
            // 0x020DCCA8, which passes the halfword in R7 instead.
            uint mov7 = ctx.R1;
            ctx.Z = mov7 == 0;
            ctx.R2 = mov7;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020DCCA8, true); goto label_020DCCA8; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCC80, 1, true) + CPUTiming.FetchCycles(0x020DCCA0, 3, true);
            ctx.R0 = ctx.R5 + 4u;
            uint add14 = ctx.R4;
            uint add15 = ctx.R6;
            // The sum is taken modulo 2^32; C records any carry out.
            uint add16 = add14 + add15;
            ctx.N = (int)add16 < 0; ctx.Z = add16 == 0; ctx.C = add16 < add14; ctx.V = (int)((add14 ^ add16) & (add15 ^ add16)) < 0;
            ctx.R1 = add16;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020DCCA7u;
            Recomp.PushActiveCall(0x020DCCA6); Funcs.FUN_01FF9A60(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DCCA6)) return;
        label_020DCCA6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DCCA0, 1, true);
            uint sp7 = ctx.R13; uint sp8 = sp7;
            ctx.R3 = Read32(sp8);
            ctx.R4 = Read32(sp8+4);
            ctx.R5 = Read32(sp8+8);
            ctx.R6 = Read32(sp8+12);
            ctx.R7 = Read32(sp8+16);
            uint lr9 = Read32(sp8+20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp8, 6, false);
            ctx.R13 = sp7+24;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr9, (lr9 & 1) != 0);
            // A popped link address that differs from the entry one is dispatched: labels in this
            // routine are jumped to directly, any other address from 0x020DCC6A up to 0x020DCCCC
            // raises JumpError, and an address outside that range goes through IndirectJump and
            // TailJump.
            if ((lr9 & ~1u) != r14Save) {
                switch (lr9 & ~1u) {
                    case 0x020DCCA8:  goto label_020DCCA8;
                    case 0x020DCCB4:  goto label_020DCCB4;
                    case 0x020DCCC0:  goto label_020DCCC0;
                }
                if ((lr9 & ~1u) >= 0x020DCC6Au && (lr9 & ~1u) < 0x020DCCCCu) {
                    throw Recomp.JumpError("FUN_020DCC68", 0x020DCCA6, lr9);
                }
                uint r14_tmp1 = ctx.R14;
                Recomp.IndirectJump(ctx, lr9); Recomp.TailJump(ctx, r14_tmp1, r14Save);
            }
            // Sets the Thumb flag, CPSR bit 5, from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR&~0x20u)|((lr9<<5)&0x20u), 0xFF);
            return;
        // Reached when FUN_020185E8 returned zero. It passes the halfword from offset 1414, still
        // in R7, as the third argument.
        label_020DCCA8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCCA0, 5, true);
            ctx.R0 = ctx.R5 + 4u;
            ctx.R1 = ctx.R4+ctx.R6;
            uint add30 = ctx.R7;
            uint add31 = 0;
            uint add32 = add30 + add31;
            ctx.N = (int)add32 < 0; ctx.Z = add32 == 0; ctx.C = add32 < add30; ctx.V = (int)((add30 ^ add32) & (add31 ^ add32)) < 0;
            ctx.R2 = add32;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020DCCB3u;
            Recomp.PushActiveCall(0x020DCCB2); Funcs.FUN_01FF9A60(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DCCB2)) return;
        label_020DCCB2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DCCA0, 1, true);
            uint sp21 = ctx.R13; uint sp22 = sp21;
            ctx.R3 = Read32(sp22);
            ctx.R4 = Read32(sp22+4);
            ctx.R5 = Read32(sp22+8);
            ctx.R6 = Read32(sp22+12);
            ctx.R7 = Read32(sp22+16);
            uint lr23 = Read32(sp22+20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp22, 6, false);
            ctx.R13 = sp21+24;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr23, (lr23 & 1) != 0);
            if ((lr23 & ~1u) != r14Save) {
                switch (lr23 & ~1u) {
                    case 0x020DCCA8:  goto label_020DCCA8;
                    case 0x020DCCB4:  goto label_020DCCB4;
                    case 0x020DCCC0:  goto label_020DCCC0;
                }
                if ((lr23 & ~1u) >= 0x020DCC6Au && (lr23 & ~1u) < 0x020DCCCCu) {
                    throw Recomp.JumpError("FUN_020DCC68", 0x020DCCB2, lr23);
                }
                uint r14_tmp2 = ctx.R14;
                Recomp.IndirectJump(ctx, lr23); Recomp.TailJump(ctx, r14_tmp2, r14Save);
            }
            ctx.WriteCPSR((ctx.CPSR&~0x20u)|((lr23<<5)&0x20u), 0xFF);
            return;
        // Reached when the index does not match. It reads the halfword at 1414 directly into R2,
        // with no call to FUN_020185E8.
        label_020DCCB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCCA0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DCCC8);
            ctx.R2 = 1414u;
            ctx.R0 = ctx.R5 + 4u; // add r0,r5,#0x4
            ctx.R2 = Loads.Halfword(ctx.R3 + ctx.R2);
            uint add40 = ctx.R4;
            uint add41 = ctx.R6;
            uint add42 = add40 + add41;
            ctx.N = (int)add42 < 0; ctx.Z = add42 == 0; ctx.C = add42 < add40; ctx.V = (int)((add40 ^ add42) & (add41 ^ add42)) < 0;
            ctx.R1 = add42;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020DCCC1u;
            Recomp.PushActiveCall(0x020DCCC0); Funcs.FUN_01FF9A60(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DCCC0)) return;
        // Shared epilogue, also the target of the zero-word branch. It is a loop because a popped
        // address of 0x020DCCC0 restarts the pop here rather than leaving.
        label_020DCCC0:
            uint sp33; uint sp34; uint lr35;
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DCCC0, 1, true);
                sp33 = ctx.R13; sp34 = sp33;
                ctx.R3 = Read32(sp34);
                ctx.R4 = Read32(sp34+4);
                ctx.R5 = Read32(sp34+8);
                ctx.R6 = Read32(sp34+12);
                ctx.R7 = Read32(sp34+16);
                lr35 = Read32(sp34+20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp34, 6, false);
                ctx.R13 = sp33+24;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr35, (lr35 & 1) != 0);
                // The normal return leaves the loop and falls through to setting the Thumb bit.
                if ((lr35 & ~1u) == r14Save) break;
                switch (lr35 & ~1u) {
                    case 0x020DCCA8:  goto label_020DCCA8;
                    case 0x020DCCB4:  goto label_020DCCB4;
                }
                if ((lr35 & ~1u) == 0x020DCCC0u) continue;
                if ((lr35 & ~1u) >= 0x020DCC6Au && (lr35 & ~1u) < 0x020DCCCCu) {
                    throw Recomp.JumpError("FUN_020DCC68", 0x020DCCC0, lr35);
                }
                uint r14_tmp3 = ctx.R14;
                Recomp.IndirectJump(ctx, lr35); Recomp.TailJump(ctx, r14_tmp3, r14Save);
                // After an indirect tail jump the loop is left as well, and the Thumb bit is taken
                // from the popped address.
                break;
            }
            ctx.WriteCPSR((ctx.CPSR&~0x20u)|((lr35<<5)&0x20u), 0xFF);
            return;
        }
    }
}
