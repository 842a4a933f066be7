/*
 * Emulates a Thumb routine that works on an object passed in R0, with R1 as a second argument. The
 * first call sets bit 31 of the word at offset 4 and does the work; any later call sees that bit
 * already set and goes straight to the epilogue. The work is an optional virtual call on the
 * object at offset 24, then two FUN_020AB930 calls for each 20-byte entry of the array at offset
 * 32, then FUN_020ABB38 and FUN_020ABB24. After each call, a pending resume or an unwind can
 * re-enter at the matching label. A shared epilogue then either returns to the caller or
 * dispatches on the popped link register.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020AA39C(RecompContext ctx) {
            Recomp.NoteEntry(0x020AA39C);
            // Bit 0 of the link register is the Thumb flag, so it is cleared here to compare with
            // the popped return address in the epilogue.
            uint returnAddr = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, execution re-enters at the label for the call site being
            // resumed and skips the prologue; otherwise it falls through to a normal entry.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x020AA3BE)) goto L0;
if (Recomp.TakePendingResume(0x020AA3C6)) goto L1;
if (Recomp.TakePendingResume(0x020AA3D8)) goto L2;
if (Recomp.TakePendingResume(0x020AA3E2)) goto L3;
if (Recomp.TakePendingResume(0x020AA3E4)) goto L4;
if (Recomp.TakePendingResume(0x020AA3F4)) goto L5;
if (Recomp.TakePendingResume(0x020AA3FC)) goto L6; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA380, 2, true) + CPUTiming.FetchCycles(0x020AA3A0, 7, true);
            Recomp.NoteBlock(ctx, 0x020AA39C);
            // Pending scheduler events run once the cycle count reaches the next event time,
            // before any guest state changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AA39C);
            // Six registers are pushed. The slot at SP+0 (saved R3) is later reused as the loop
            // limit, so R3 holds that count on return on the working path.
            ctx.R13 = ctx.R13 - 24U;
            Memory.Write32(ctx.R13 + 0U, ctx.R3);
            Memory.Write32(ctx.R13 + 4U, ctx.R4);
            Memory.Write32(ctx.R13 + 8U, ctx.R5);
            Memory.Write32(ctx.R13 + 12U, ctx.R6);
            Memory.Write32(ctx.R13 + 16U, ctx.R7);
            Memory.Write32(ctx.R13 + 20U, ctx.R14);
            // This subtracts a timing discount for the six sequential stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            ctx.R5 = ctx.R0; //mr r5, r0;
            ctx.R2 = Loads.Word(ctx.R5 + 4U); //ldr r2, [r5, #4];
            ctx.R0 = 2U; //mov r0, #2;
            // 2 shifted left by 30 gives 0x80000000, the bit tested as a once-only guard.
            ctx.R0 = ctx.R0 << 30; //lsl r0, r0, #30;
            ctx.R3 = ctx.R2; //mr r3, r2;
            var tmp0 = ctx.R1 + 0U; //add r6, r1, #0;
            ctx.C = tmp0 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ tmp0) & (0U ^ tmp0)) < 0;
            ctx.R6 = tmp0;
            var tmp = ctx.R3 & ctx.R0; //tst r3, r0;
            ctx.N = (int)tmp < 0;
            ctx.Z = tmp == 0;
            // If the guard bit was already set, nothing else runs and registers are simply
            // restored.
            if (!ctx.Z) { //bne _020AA3FC;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA3FC, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA3A0, 5, true);
            ctx.R0 = ctx.R0 | ctx.R2; //orr r0, r2;
            // The guard bit is written back before any call, so a reentrant call during the work
            // also takes the early exit.
            Memory.Write32(ctx.R5 + 4U, ctx.R0); //str r0, [r5, #4];
            ctx.R0 = Loads.Word(ctx.R5 + 24U); //ldr r0, [r5, #24];
            var tmp2 = ctx.R0 - 0U; //sub r0, #0;
            ctx.N = (int)tmp2 < 0;
            ctx.Z = tmp2 == 0;
            ctx.C = ctx.R0 >= 0U;
            ctx.V = (int)((ctx.R0 ^ 0U) & (ctx.R0 ^ tmp2)) < 0;
            // A null pointer at offset 24 skips the virtual call.
            if (ctx.Z) { //beq _020AA3BE;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA3BE, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA3A0, 3, true);
                ctx.R2 = Loads.Word(ctx.R0); //ldr r2, [r0];
                // This reads the fourth slot of the object's function table, at byte 12 of the
                // first word.
                ctx.R2 = Loads.Word(ctx.R2 + 12U); //ldr r2, [r2, #12];
                ctx.R14 = 0x020AA3BFU; //mov lr, pc;
                // Cycle cost depends on whether the target's bit 0 selects Thumb mode.
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R2, (ctx.R2 & 1) == 1); //bx r2;
                ctx.R14 = 0x020AA3BFU; //mov lr, pc;
                // The handler for the guest address in R2 is looked up and called, with R0 still
                // pointing at the sub-object.
                Recomp.LookupFunc(ctx.R2)(ctx);
                // If an unwind is in progress and cannot resume at this call site, control returns
                // at once so the unwind keeps going up the chain.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA3BE)) return;
            }
L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA3A0, 1, true) + CPUTiming.FetchCycles(0x020AA3C0, 3, true);
            // The entry count at offset 36 is kept in the stack slot, not a register, and R4 is
            // the index.
            ctx.R0 = Loads.Word(ctx.R5 + 36U); //ldr r0, [r5, #36];
            ctx.R4 = 0U; //mov r4, #0;
            Memory.Write32(ctx.R13 + 0U, ctx.R0); //str r0, [sp];
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA3E4, true);
            goto L4;
L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA3C0, 9, true);
            Recomp.NoteBlock(ctx, 0x020AA3C6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AA3C6);
            ctx.R0 = 20U; //mov r0, #20;
            ctx.R7 = ctx.R4; //mr r7, r4;
            // Entries are 20 bytes apart. For example, index 2 gives R7 = 40, so the first call
            // gets base + 48 and the second gets base + 40.
            ctx.R7 = ctx.R0 * ctx.R7; //mul r7, r0, r7;
            ctx.R0 = Loads.Word(ctx.R5 + 32U); //ldr r0, [r5, #32];
            // R6 keeps the caller's R1 so that every call gets the same second argument.
            ctx.R1 = ctx.R6; //mr r1, r6;
            ctx.R0 = ctx.R0 + ctx.R7; //add r0, r7;
            var tmp3 = ctx.R0 + 8U; //add r0, #8;
            ctx.N = (int)tmp3 < 0;
            ctx.Z = tmp3 == 0;
            ctx.C = tmp3 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ tmp3) & (8U ^ tmp3)) < 0;
            ctx.R0 = tmp3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930, true);
            ctx.R14 = 0x020AA3D9U; //mov lr, pc;
            Recomp.PushActiveCall(0x020AA3D8);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA3D8)) return;
L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA3C0, 4, true) + CPUTiming.FetchCycles(0x020AA3E0, 1, true);
            // The base is reloaded because the call may have changed R0 through R3.
            ctx.R0 = Loads.Word(ctx.R5 + 32U); //ldr r0, [r5, #32];
            ctx.R1 = ctx.R6; //mr r1, r6;
            var tmp7 = ctx.R0 + ctx.R7; //add r0, r7;
            ctx.N = (int)tmp7 < 0;
            ctx.Z = tmp7 == 0;
            ctx.C = tmp7 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ tmp7) & (ctx.R7 ^ tmp7)) < 0;
            ctx.R0 = tmp7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930, true);
            ctx.R14 = 0x020AA3E3U; //mov lr, pc;
            Recomp.PushActiveCall(0x020AA3E2);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA3E2)) return;
L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA3E0, 1, true);
            ctx.R4 = ctx.R4 + 1U; //add r4, #1;
L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA3E0, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0U); //ldr r0, [sp];
            // The comparison is signed (blt), so a zero or negative count runs no iterations.
            var tmp4 = ctx.R4 - ctx.R0; //cmp r4, r0;
            ctx.N = (int)tmp4 < 0;
            ctx.V = (int)((ctx.R4 ^ ctx.R0) & (ctx.R4 ^ tmp4)) < 0;
            if (ctx.N != ctx.V) { //blt _020AA3C6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA3C6, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA3E0, 5, true);
            ctx.R0 = Loads.Word(ctx.R5 + 20U); //ldr r0, [r5, #20];
            ctx.R1 = ctx.R5; //mr r1, r5;
            // The first argument is the pointer at offset 20 plus 68, and the object itself goes
            // in R1.
            var tmp8 = ctx.R0 + 68U; //add r0, #68;
            ctx.N = (int)tmp8 < 0;
            ctx.Z = tmp8 == 0;
            ctx.C = tmp8 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ tmp8) & (68U ^ tmp8)) < 0;
            ctx.R0 = tmp8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB38, true);
            ctx.R14 = 0x020AA3F5U; //mov lr, pc;
            Recomp.PushActiveCall(0x020AA3F4);
            Funcs.FUN_020ABB38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA3F4)) return;
L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA3E0, 4, true);
            // The saved R1 goes first, with the object second, the reverse of the previous call.
            ctx.R0 = ctx.R6; //mr r0, r6;
            var tmp9 = ctx.R5 + 0U; //add r1, r5, #0;
            ctx.N = (int)tmp9 < 0;
            ctx.Z = tmp9 == 0;
            ctx.C = tmp9 < ctx.R5;
            ctx.V = (int)((ctx.R5 ^ tmp9) & (0U ^ tmp9)) < 0;
            ctx.R1 = tmp9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB24, true);
            ctx.R14 = 0x020AA3FDU; //mov lr, pc;
            Recomp.PushActiveCall(0x020AA3FC);
            Funcs.FUN_020ABB24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA3FC)) return;
L6:
            uint tmp5;
            uint target;
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AA3E0, 1, true);
                var tmp6 = ctx.R13;
                // This pops the saved registers. The popped link value is kept in tmp5 and is not
                // written to R14.
                ctx.R3 = Memory.Read32(tmp6 + 0U); //pop {r3, r4, r5, r6, r7, r14};
                ctx.R4 = Memory.Read32(tmp6 + 4U); //pop {r3, r4, r5, r6, r7, r14};
                ctx.R5 = Memory.Read32(tmp6 + 8U); //pop {r3, r4, r5, r6, r7, r14};
                ctx.R6 = Memory.Read32(tmp6 + 12U); //pop {r3, r4, r5, r6, r7, r14};
                ctx.R7 = Memory.Read32(tmp6 + 16U); //pop {r3, r4, r5, r6, r7, r14};
                tmp5 = Memory.Read32(tmp6 + 20U); //pop {r3, r4, r5, r6, r7, r14};
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp6, 6, false);
                ctx.R13 = tmp6 + 24U; //add r13, #24;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp5, (tmp5 & 1U) == 1); //bx r14;
                // A match with the caller's return address leaves the loop and finishes with a
                // normal return.
                if ((tmp5 & ~1U) == returnAddr) goto return_0;
                target = tmp5 & ~1U;
                // Popped addresses that are labels in this routine continue there. The epilogue's
                // own address repeats the pop.
                switch (target) {
                    case 0x020AA3BEU:
                        goto L0;
                    case 0x020AA3C6U:
                        goto L1;
                    case 0x020AA3E4U:
                        goto L4;
                }
            } while (target == 0x020AA3FCU);
            // The unsigned subtraction wraps addresses below the routine to large values. The
            // check therefore catches only targets inside the routine that have no label.
            if (target - 0x020AA39EU < 0x60U)
                throw Recomp.JumpError("FUN_020AA39C", 0x020AA3FC, tmp5);
            var returnTmp = ctx.R14;
            // Any other target is run as an indirect jump and then handed to a tail jump with the
            // caller's return address.
            Recomp.IndirectJump(ctx, tmp5);
            Recomp.TailJump(ctx, returnTmp, returnAddr);
return_0:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((tmp5 & 1U) << 5), 0xFF);
            return;
        }
    }
}
