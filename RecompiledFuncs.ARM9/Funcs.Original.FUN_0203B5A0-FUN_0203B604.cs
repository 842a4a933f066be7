/*
 * Two routines each run a guest CPU function against a RecompContext, keeping registers, flags,
 * the emulated stack and the cycle count in step with it. A stage counter splits each routine into
 * blocks that end at a call to another Funcs routine. When a pending resume names one of those
 * call return points, the routine restarts at the block after it. Both routines save registers and
 * R14 to the emulated stack and reserve a 16-byte local area. They fill that area before passing
 * its address to FUN_02032D04, then restore the saved words and leave through the popped return
 * address. FUN_0203B5A0 returns 0 in R0 and FUN_0203B604 returns 1.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Function at 0203B5A0
        public static void FUN_0203B5A0(RecompContext ctx) {
            NoteEntry(0x0203B5A0);
            // Clearing bit 0 lets the popped return address match whether or not it carries the
            // Thumb bit, so R14 = 0x02001235 gives 0x02001234.
            uint callerReturn = ctx.R14 & 0xfffffffe;
            int stage = 0;
            // Each address is the return point of one call below, and only the first match is
            // consumed. For example, a pending 0x0203B5BE gives stage 2, which skips the prologue
            // and both earlier calls.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203B5AA)) stage = 1;
                else if (Recomp.TakePendingResume(0x0203B5BE)) stage = 2;
                else if (Recomp.TakePendingResume(0x0203B5CE)) stage = 3;
                else if (Recomp.TakePendingResume(0x0203B5E2)) stage = 4;
                else if (Recomp.TakePendingResume(0x0203B5E8)) stage = 5;
                else if (Recomp.TakePendingResume(0x0203B5F4)) stage = 6;
            }
            // This is assigned in the epilogue before every break, so the CPSR write after the
            // loop always sees a value. The only other ways out of the loop are return and throw.
            uint returnAddress;
            // The loop repeats only when the popped return address is a branch target inside this
            // function, and it resumes at the stage for that target.
            while (true) {
                // Every block runs when stage is at or below its number, so starting at stage k
                // runs block k and all later blocks in order.
                if (stage <= 0) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B5A0, 5, true);
                    Recomp.NoteBlock(ctx, 0x0203B5A0);
                    // Pending scheduler events are handled before the stack is touched, at the
                    // function's entry address.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203B5A0);
                    // This pushes R4, R5, R6 and R14 in ascending address order. The epilogue
                    // reads them back at the same offsets, so the two layouts must change
                    // together.
                    uint stackPointer = ctx.R13;
                    uint frame = stackPointer - 0x10;
                    Memory.Write32(frame, ctx.R4);
                    Memory.Write32(frame + 4, ctx.R5);
                    Memory.Write32(frame + 8, ctx.R6);
                    Memory.Write32(frame + 0xc, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                    ctx.R13 = stackPointer - 0x10;
                    // A second 16 bytes is the local area, which puts it 0x20 below the entry
                    // stack pointer.
                    ctx.R13 = ctx.R13 - 0x10;
                    // This copies the entry R0 into R4 with add-zero flag rules, so C and V always
                    // come out false. R4 later fills two slots of the local area.
                    uint target = ctx.R0;
                    uint operand = 0;
                    uint result = target + operand;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < target;
                    ctx.V = (int)((target ^ result) & (operand ^ result)) < 0;
                    ctx.R4 = result;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                    // Bit 0 is set to mark a Thumb return, while PushActiveCall records the even
                    // address that resume checks use.
                    ctx.R14 = 0x0203B5AB;
                    Recomp.PushActiveCall(0x0203B5AA);
                    Funcs.FUN_020A532C(ctx);
                    Recomp.PopActiveCall();
                    // If an unwind is in progress and cannot resume at this point, the routine
                    // returns at once. The pending resume then brings execution back into the
                    // matching stage later.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B5AA)) return;
                }
                if (stage <= 1) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B5A0, 10, true);
                    // R5 keeps the local area address. The area gets the first call's R0 at
                    // offsets 0 and 8 and the entry R0 (now in R4) at offsets 4 and 12. R0 = area
                    // address, R1 = 0 and R6 = 0 are then passed to FUN_02032D04.
                    ctx.R5 = ctx.R13;
                    Memory.Write32(ctx.R13 + 8, ctx.R0);
                    Memory.Write32(ctx.R13, ctx.R0);
                    uint target2 = ctx.R5;
                    uint operand2 = 0;
                    uint result2 = target2 + operand2;
                    ctx.C = result2 < target2;
                    ctx.V = (int)((target2 ^ result2) & (operand2 ^ result2)) < 0;
                    ctx.R0 = result2;
                    ctx.R1 = 0;
                    Memory.Write32(ctx.R13 + 12, ctx.R4);
                    Memory.Write32(ctx.R13 + 4, ctx.R4);
                    uint clearedR6 = 0;
                    ctx.N = (int)clearedR6 < 0;
                    ctx.Z = clearedR6 == 0;
                    ctx.R6 = clearedR6;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                    ctx.R14 = 0x0203B5BF;
                    Recomp.PushActiveCall(0x0203B5BE);
                    Funcs.FUN_02032D04(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B5BE)) return;
                }
                if (stage <= 2) {
                    // The left shift followed by an unsigned right shift keeps the low 16 bits:
                    // 0x12345678 becomes 0x5678 in R2.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B5A0, 1, true) + CPUTiming.FetchCycles(0x0203B5C0, 7, true);
                    ctx.R0 = ctx.R0 << 0x10;
                    ctx.R2 = ctx.R0 >> 0x10;
                    // Only the literal word reads are charged for. Their values appear inline, and
                    // R0 is then loaded from the word stored at 0x0219C0D0.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203B5FC);
                    ctx.R0 = 0x0219C0D0;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203B600);
                    ctx.R1 = 0x1004;
                    ctx.R0 = Loads.Word(ctx.R0);
                    uint target3 = ctx.R0;
                    uint operand3 = 0x10;
                    uint result3 = target3 + operand3;
                    ctx.N = (int)result3 < 0;
                    ctx.Z = result3 == 0;
                    ctx.C = result3 < target3;
                    ctx.V = (int)((target3 ^ result3) & (operand3 ^ result3)) < 0;
                    // FUN_020BDC98 receives that loaded word plus 0x10 in R0, 0x1004 in R1 and the
                    // 16-bit value in R2.
                    ctx.R0 = result3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDC98, true);
                    ctx.R14 = 0x0203B5CF;
                    Recomp.PushActiveCall(0x0203B5CE);
                    Funcs.FUN_020BDC98(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B5CE)) return;
                }
                if (stage <= 3) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B5C0, 2, true);
                    uint target4 = ctx.R0;
                    uint operand4 = 0;
                    uint result4 = target4 - operand4;
                    ctx.Z = result4 == 0;
                    ctx.C = target4 >= operand4;
                    ctx.V = (int)((target4 ^ operand4) & (target4 ^ result4)) < 0;
                    // A zero result sets stage to 6, which is above every block number, so the
                    // stage 4 and 5 blocks are skipped and control falls straight to the epilogue.
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203B5F4, true);
                        stage = 6;
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B5C0, 3, true);
                        // The word at offset 0x28 of the returned pointer goes into R4. If it is
                        // zero, the routine skips to the epilogue the same way.
                        ctx.R4 = Loads.Word(ctx.R0 + 0x28);
                        uint target5 = ctx.R4;
                        uint operand5 = 0;
                        uint result5 = target5 - operand5;
                        ctx.Z = result5 == 0;
                        ctx.C = target5 >= operand5;
                        ctx.V = (int)((target5 ^ operand5) & (target5 ^ result5)) < 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203B5F4, true);
                            stage = 6;
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B5C0, 4, true) + CPUTiming.FetchCycles(0x0203B5E0, 1, true);
                            uint target6 = ctx.R5;
                            uint operand6 = 0;
                            uint result6 = target6 + operand6;
                            ctx.C = result6 < target6;
                            ctx.V = (int)((target6 ^ result6) & (operand6 ^ result6)) < 0;
                            // FUN_02032D04 is called a second time with the local area address and
                            // R1 = 1. R5 is preset to 1 for the stage 5 call.
                            ctx.R0 = result6;
                            ctx.R1 = 1;
                            uint one = 1;
                            ctx.N = (int)one < 0;
                            ctx.Z = one == 0;
                            ctx.R5 = one;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                            ctx.R14 = 0x0203B5E3;
                            Recomp.PushActiveCall(0x0203B5E2);
                            Funcs.FUN_02032D04(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B5E2)) return;
                        }
                    }
                }
                if (stage <= 4) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B5E0, 2, true);
                    uint status = ctx.R0;
                    // A nonzero result from the second call leaves R5 at 1. A zero result copies
                    // R6, which was cleared before the first FUN_02032D04 call, so R5 becomes 0 or
                    // 1.
                    ctx.Z = status == 0;
                    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203B5E8, true); }
                    else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B5E0, 1, true);
                    ctx.R5 = ctx.R6;
                    }
                }
                if (stage <= 5) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B5E0, 6, true);
                    // R4 advances to 0x44 past the pointer loaded from offset 0x28. That address
                    // goes to FUN_02032B14 together with R1 = R5 (0 or 1) and R2 = 0.
                    ctx.R4 = ctx.R4 + 0x44;
                    ctx.R0 = ctx.R4;
                    uint target7 = ctx.R5;
                    uint operand7 = 0;
                    uint result7 = target7 + operand7;
                    ctx.C = result7 < target7;
                    ctx.V = (int)((target7 ^ result7) & (operand7 ^ result7)) < 0;
                    ctx.R1 = result7;
                    uint clearedR2 = 0;
                    ctx.N = (int)clearedR2 < 0;
                    ctx.Z = clearedR2 == 0;
                    ctx.R2 = clearedR2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032B14, true);
                    ctx.R14 = 0x0203B5F5;
                    Recomp.PushActiveCall(0x0203B5F4);
                    Funcs.FUN_02032B14(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B5F4)) return;
                }
                // In the epilogue, R0 is set to 0 as the return value. Releasing the local area
                // then brings R13 back to the saved register words.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203B5E0, 3, true);
                uint returnCode = 0;
                ctx.N = (int)returnCode < 0;
                ctx.Z = returnCode == 0;
                ctx.R0 = returnCode;
                ctx.R13 = ctx.R13 + 0x10;
                uint savedFrame = ctx.R13;
                // The words are read back in the order they were pushed, and R13 ends at the entry
                // stack pointer.
                ctx.R4 = Memory.Read32(savedFrame);
                ctx.R5 = Memory.Read32(savedFrame + 4);
                ctx.R6 = Memory.Read32(savedFrame + 8);
                returnAddress = Memory.Read32(savedFrame + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 4, false);
                ctx.R13 = savedFrame + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                uint returnTarget = returnAddress & 0xfffffffe;
                // A match with the entry R14 is the normal return.
                if (returnTarget == callerReturn)
                    break;
                // Return addresses that are branch targets inside this function re-enter the loop
                // at the matching stage.
                if (returnTarget == 0x0203B5E8) { stage = 5; continue; }
                if (returnTarget == 0x0203B5F4) { stage = 6; continue; }
                // Any other address inside this function's range has no stage to resume at, so it
                // raises a jump error.
                if (returnTarget >= 0x0203B5A2 && returnTarget <= 0x0203B603) {
                    throw Recomp.JumpError("FUN_0203B5A0", 0x0203B5F8, returnAddress);
                }
                // An address outside the function is followed through IndirectJump. TailJump then
                // runs with the R14 value from before that jump and with the original caller's
                // return address.
                uint linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, linkRegister, callerReturn);
                break;
            }
            // Sets the CPSR Thumb bit (bit 5, 0x20) from bit 0 of the return address. For example,
            // the return address = 0x0203B5AB sets it, and an even return address clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1) << 5), 0xff);
        }
        
        // Function at 0203B604
        public static void FUN_0203B604(RecompContext ctx) {
            // Entry handling matches FUN_0203B5A0, with a smaller frame holding only R4 and R14
            // plus the same 16-byte local area.
            NoteEntry(0x0203B604);
            uint callerReturn = ctx.R14 & 0xfffffffe;
            int stage = 0;
            if (Recomp.HasPendingResume) {
                // Each address is the return point of one call, except 0x0203B628, which is the
                // target of the branch that skips setting R4 to 1.
                if (Recomp.TakePendingResume(0x0203B60E)) stage = 1;
                else if (Recomp.TakePendingResume(0x0203B622)) stage = 2;
                else if (Recomp.TakePendingResume(0x0203B628)) stage = 3;
                else if (Recomp.TakePendingResume(0x0203B62E)) stage = 4;
                else if (Recomp.TakePendingResume(0x0203B636)) stage = 5;
            }
            uint returnAddress;
            while (true) {
                if (stage <= 0) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B600, 5, true);
                    Recomp.NoteBlock(ctx, 0x0203B604);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203B604);
                    // This pushes R4 at the lower address and R14 above it, which is the layout
                    // the epilogue reads back.
                    uint stackPointer = ctx.R13;
                    uint frame = stackPointer - 8;
                    Memory.Write32(frame, ctx.R4);
                    Memory.Write32(frame + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                    ctx.R13 = stackPointer - 8;
                    ctx.R13 = ctx.R13 - 0x10;
                    // The entry R0 is kept in R4 so that it can be stored twice into the local
                    // area after FUN_020A532C returns.
                    uint target = ctx.R0;
                    uint operand = 0;
                    uint result = target + operand;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < target;
                    ctx.V = (int)((target ^ result) & (operand ^ result)) < 0;
                    ctx.R4 = result;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                    ctx.R14 = 0x0203B60F;
                    Recomp.PushActiveCall(0x0203B60E);
                    Funcs.FUN_020A532C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B60E)) return;
                }
                if (stage <= 1) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B600, 9, true) + CPUTiming.FetchCycles(0x0203B620, 1, true);
                    // The local area receives the call result at offsets 0 and 8 and the entry R0
                    // at offsets 4 and 12. FUN_02032D04 gets R0 = area address and R1 = 0. R4 is
                    // cleared as a 0/1 result holder.
                    ctx.R1 = ctx.R13;
                    Memory.Write32(ctx.R13 + 8, ctx.R0);
                    Memory.Write32(ctx.R13, ctx.R0);
                    uint target2 = ctx.R1;
                    uint operand2 = 0;
                    uint result2 = target2 + operand2;
                    ctx.C = result2 < target2;
                    ctx.V = (int)((target2 ^ result2) & (operand2 ^ result2)) < 0;
                    ctx.R0 = result2;
                    ctx.R1 = 0;
                    Memory.Write32(ctx.R13 + 12, ctx.R4);
                    Memory.Write32(ctx.R13 + 4, ctx.R4);
                    uint clearedR4 = 0;
                    ctx.N = (int)clearedR4 < 0;
                    ctx.Z = clearedR4 == 0;
                    ctx.R4 = clearedR4;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                    ctx.R14 = 0x0203B623;
                    Recomp.PushActiveCall(0x0203B622);
                    Funcs.FUN_02032D04(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B622)) return;
                }
                if (stage <= 2) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B620, 2, true);
                    // Subtracting 1 and testing for zero checks for exactly 1, so R4 becomes 1
                    // only when FUN_02032D04 returned 1. A return of 2 or 0 leaves R4 at 0.
                    uint target3 = ctx.R0 - 1;
                    ctx.Z = target3 == 0;
                    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203B628, true); }
                    else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B620, 1, true);
                    ctx.R4 = 1;
                    }
                }
                if (stage <= 3) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B620, 3, true);
                    // That 0 or 1 is passed in R0 to FUN_0205885C.
                    uint target4 = ctx.R4;
                    uint operand4 = 0;
                    uint result4 = target4 + operand4;
                    ctx.N = (int)result4 < 0;
                    ctx.Z = result4 == 0;
                    ctx.C = result4 < target4;
                    ctx.V = (int)((target4 ^ result4) & (operand4 ^ result4)) < 0;
                    ctx.R0 = result4;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205885C, true);
                    ctx.R14 = 0x0203B62F;
                    Recomp.PushActiveCall(0x0203B62E);
                    Funcs.FUN_0205885C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B62E)) return;
                }
                if (stage <= 4) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203B620, 4, true);
                    // This reloads offset 4 of the local area, which holds the entry R0, and
                    // passes it to FUN_020A4490 with R1 = 0.
                    ctx.R0 = Loads.Word(ctx.R13 + 4);
                    uint clearedR1 = 0;
                    ctx.N = (int)clearedR1 < 0;
                    ctx.Z = clearedR1 == 0;
                    ctx.R1 = clearedR1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
                    ctx.R14 = 0x0203B637;
                    Recomp.PushActiveCall(0x0203B636);
                    Funcs.FUN_020A4490(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B636)) return;
                }
                // In the epilogue, R0 is set to 1 as the return value. The local area is released
                // before the two saved words are read back.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203B620, 3, true);
                uint returnCode = 1;
                ctx.N = (int)returnCode < 0;
                ctx.Z = returnCode == 0;
                ctx.R0 = returnCode;
                ctx.R13 = ctx.R13 + 0x10;
                uint savedFrame = ctx.R13;
                ctx.R4 = Memory.Read32(savedFrame);
                returnAddress = Memory.Read32(savedFrame + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 2, false);
                ctx.R13 = savedFrame + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                uint returnTarget = returnAddress & 0xfffffffe;
                if (returnTarget == callerReturn)
                    break;
                // Only the skip-branch target resumes inside this function. Other in-range
                // addresses raise a jump error, and addresses outside it are followed through an
                // indirect jump.
                if (returnTarget == 0x0203B628) { stage = 3; continue; }
                if (returnTarget >= 0x0203B606 && returnTarget <= 0x0203B63B) {
                    throw Recomp.JumpError("FUN_0203B604", 0x0203B63A, returnAddress);
                }
                uint linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, linkRegister, callerReturn);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1) << 5), 0xff);
        }
    }
}
