/*
 * Emulates three ARM9 Thumb routines on one shared register context. Each method steps through its
 * routine one instruction at a time: it updates ctx registers and flags, reads and writes emulated
 * memory through Memory and Loads, and charges Scheduler.Cycles for each block and branch.
 * FUN_020A4594 calls FUN_020A8BA0 with r0 = 36 and, when the result is nonzero, fills fields at
 * that base; FUN_020A463C zeroes the three words at offset 24. It then builds two 8-byte records
 * on its own stack and passes them to further routines. FUN_020A4648 walks an array of 8-byte
 * elements named by words at its argument, calls FUN_020A414C on each, then calls FUN_020A8C00.
 * Calls between routines pass through ctx with R14 holding the return address plus one, and each
 * epilogue checks the popped return address against the R14 seen on entry.
 */
using RecompiledFuncs.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /*
           Function: FUN_020a4594 @ 0x020a4594
        */
        public static void FUN_020A4594(LibRecomp.RecompContext ctx)
        {
            // Entry runs first in every path, including resumed ones, so the entry note is
            // recorded before any label dispatch happens.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020a4594);
            // The caller's return address is captured with bit 0 cleared before anything changes
            // R14. The epilogue compares against it to decide whether a plain C# return is enough.
            uint _retTag = (ctx.R14 & ~1u);
            // When a resume is pending, control goes straight to the matching label and skips the
            // prologue, so the registers and stack in ctx must already hold the state they had at
            // that point. Most labels listed sit right after a call; 0x020a4610 is a branch join.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a45a6)) goto L_0x020a45a6;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a45ae)) goto L_0x020a45ae;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a45ba)) goto L_0x020a45ba;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a45d0)) goto L_0x020a45d0;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a45d6)) goto L_0x020a45d6;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a45e8)) goto L_0x020a45e8;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a45fe)) goto L_0x020a45fe;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a4610)) goto L_0x020a4610;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a461a)) goto L_0x020a461a;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a4620)) goto L_0x020a4620;
            }

            // Fetch cost for the first block is charged in two parts, one per base address, before
            // the event check, so a scheduled event can fire at the start of the method.
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a4580, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a45a0, 3, true));

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a4594);
            // Pending events are handled only once the accumulated cycles reach NextEvent. Events
            // are checked at block entry, not after each instruction.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a4594);
            // push { r3, r4, r5, r6, r7, lr }
            uint _sp1 = ctx.R13;
            // The six registers take 24 bytes below the current stack pointer. They are written
            // before R13 moves, so the stores go below the live stack.
            uint _sp2 = _sp1 - 24;
            NTRModern.ARM9.Memory.Write32(_sp2, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_sp2 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_sp2 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_sp2 + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(_sp2 + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(_sp2 + 20, ctx.R14);
            // One SequentialSaving amount for the whole six-word run is taken back from the cycle
            // count after the stores.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp2, 6, true);
            ctx.R13 = _sp1 - 24;
            // sub sp, #0x10
            ctx.R13 = ctx.R13 - 16;
            // mov r6, r0
            ctx.R6 = ctx.R0;
            // add r0, #0x8c
            ctx.R0 = ctx.R0 + 140;
            // ldr r4, [r0]
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // mov r0, #0x24
            ctx.R0 = 36;
            // add r7, r1, #0
            uint _a2 = ctx.R1;
            // For an add with #0 the result equals the input, so C and V always come out false,
            // and N and Z follow the copied value. Later add-#0 moves repeat this pattern.
            uint _b2 = 0;
            uint _r2 = _a2 + _b2;
            ctx.N = (int)_r2 < 0;
            ctx.Z = _r2 == 0;
            ctx.C = _r2 < _a2;
            ctx.V = ((int)(_a2 ^ _r2) & (int)(_b2 ^ _r2)) < 0;
            ctx.R7 = _r2;
            // bl FUN_020a8ba0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a8ba0, true);
            // R14 is set to the next instruction's address with bit 0 set. The callee captures
            // 0x020a45a6 as its own return tag, which matches the active call pushed below.
            ctx.R14 = 0x020a45a7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020a45a6);
            Funcs.FUN_020A8BA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is under way and this call site does not accept the resume, the method
            // returns at once so the unwind carries on up the C# stack.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a45a6)) return;
            L_0x020a45a6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a45a0, 2, true);
            // add r5, r0, #0
            uint _a3 = ctx.R0;
            // The result of FUN_020A8BA0 in r0 is copied to r5. Z is set when it is zero, which
            // picks the branch below.
            uint _b3 = 0;
            uint _r3 = _a3 + _b3;
            ctx.N = (int)_r3 < 0;
            ctx.Z = _r3 == 0;
            ctx.C = _r3 < _a3;
            ctx.V = ((int)(_a3 ^ _r3) & (int)(_b3 ^ _r3)) < 0;
            ctx.R5 = _r3;
            // beq lab_020a45e8
            if (ctx.Z)
            {
                // A zero result skips all field setup and goes to 0x020a45e8, where r5 = 0 is
                // stored to the stack and the cmp below then sends control to the FUN_0200DFC8
                // call.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a45e8, true);
                goto L_0x020a45e8;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a45a0, 2, true);
            // bl FUN_020a450c
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a450c, true);
            ctx.R14 = 0x020a45af;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020a45ae);
            Funcs.FUN_020A450C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a45ae)) return;
            L_0x020a45ae:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a45a0, 6, true);
            // This charges the read of the literal word at 0x020a4624, which the ldr below loads
            // as a constant. Other ReadWordCycles calls do the same for their own literal
            // addresses.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020a4624);
            // ldr r0, =0x02109e44
            ctx.R0 = 34643524;
            // str r0, [r5]
            NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, #0x18
            uint _a4 = ctx.R0;
            // The base is r5 + 24. FUN_020A463C zeroes the words at offsets 24, 28 and 32, so with
            // offset 0 written here and offsets 12, 16 and 20 written later, the writes stay
            // within the 36 bytes named by r0 = 36.
            uint _b4 = 24;
            uint _r4 = _a4 + _b4;
            ctx.N = (int)_r4 < 0;
            ctx.Z = _r4 == 0;
            ctx.C = _r4 < _a4;
            ctx.V = ((int)(_a4 ^ _r4) & (int)(_b4 ^ _r4)) < 0;
            ctx.R0 = _r4;
            // bl FUN_020a463c
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a463c, true);
            ctx.R14 = 0x020a45bb;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020a45ba);
            Funcs.FUN_020A463C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a45ba)) return;
            L_0x020a45ba:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a45a0, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a45c0, 8, true);
            // The stack now gets an 8-byte record: [sp] holds the literal and [sp+4] holds 0. r7
            // points at it, and it goes to FUN_020A4678 in r2 with r0 = r5 + 24 and r1 = the
            // caller's r1 saved in r7.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020a4628);
            // ldr r0, =0x01000001
            ctx.R0 = 16777217;
            // mov r1, r7
            ctx.R1 = ctx.R7;
            // str r0, [sp]
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            // mov r0, #0
            ctx.R0 = 0;
            // str r0, [sp, #4]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r7, sp, #0
            ctx.R7 = ctx.R13;
            // add r0, #0x18
            ctx.R0 = ctx.R0 + 24;
            // add r2, r7, #0
            uint _a5 = ctx.R7;
            // r2 receives the stack pointer value held in r7, which is the address of the record
            // just built at [sp].
            uint _b5 = 0;
            uint _r5 = _a5 + _b5;
            ctx.N = (int)_r5 < 0;
            ctx.Z = _r5 == 0;
            ctx.C = _r5 < _a5;
            ctx.V = ((int)(_a5 ^ _r5) & (int)(_b5 ^ _r5)) < 0;
            ctx.R2 = _r5;
            // bl FUN_020a4678
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a4678, true);
            ctx.R14 = 0x020a45d1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020a45d0);
            Funcs.FUN_020A4678(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a45d0)) return;
            L_0x020a45d0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a45c0, 3, true);
            // add r0, r7, #0
            uint _a6 = ctx.R7;
            // The same stack record at sp is handed to FUN_020A414C in r0 once FUN_020A4678 has
            // returned.
            uint _b6 = 0;
            uint _r6 = _a6 + _b6;
            ctx.N = (int)_r6 < 0;
            ctx.Z = _r6 == 0;
            ctx.C = _r6 < _a6;
            ctx.V = ((int)(_a6 ^ _r6) & (int)(_b6 ^ _r6)) < 0;
            ctx.R0 = _r6;
            // bl FUN_020a414c
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a45d7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020a45d6);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a45d6)) return;
            L_0x020a45d6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a45c0, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a45e0, 4, true);
            // mov r0, #0
            ctx.R0 = 0;
            // str r0, [r5, #0xc]
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 12, ctx.R0);
            // str r0, [r5, #0x10]
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 16, ctx.R0);
            // str r4, [r5, #0x14]
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 20, ctx.R4);
            // add r4, #0x44
            ctx.R4 = ctx.R4 + 68;
            // mov r0, r4
            ctx.R0 = ctx.R4;
            // add r1, r5, #0
            uint _a7 = ctx.R5;
            // FUN_020ABB24 gets that same word plus 68 in r0 and the r5 base in r1.
            uint _b7 = 0;
            uint _r7 = _a7 + _b7;
            ctx.N = (int)_r7 < 0;
            ctx.Z = _r7 == 0;
            ctx.C = _r7 < _a7;
            ctx.V = ((int)(_a7 ^ _r7) & (int)(_b7 ^ _r7)) < 0;
            ctx.R1 = _r7;
            // bl FUN_020abb24
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020abb24, true);
            ctx.R14 = 0x020a45e9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020a45e8);
            Funcs.FUN_020ABB24(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a45e8)) return;
            L_0x020a45e8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a45e0, 5, true);
            // This label is the join of both paths. The second stack record is built at [sp+8],
            // holding the literal, and [sp+12], holding r5, which is 0 on the skip path.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020a462c);
            // ldr r0, =0x08000040
            ctx.R0 = 134217792;
            // str r5, [sp, #0xc]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R5);
            // str r0, [sp, #8]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
            // cmp r5, #0
            uint _a8 = ctx.R5;
            // Comparing with 0 always sets C (any value is >= 0) and clears V. Only Z decides the
            // bne below.
            uint _b8 = 0;
            uint _r8 = _a8 - _b8;
            ctx.Z = _r8 == 0;
            ctx.C = _a8 >= _b8;
            ctx.V = ((int)(_a8 ^ _b8) & (int)(_a8 ^ _r8)) < 0;
            // bne lab_020a45fe
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a45fe, true);
                goto L_0x020a45fe;
            }
            // This path runs only when r5 is zero. r0 to r3 are loaded with three literal words
            // and 181 before the call.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a45e0, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020a4630);
            // ldr r0, =0x02108fc0
            ctx.R0 = 34639808;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020a4634);
            // ldr r1, =0x02108fa8
            ctx.R1 = 34639784;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020a4638);
            // ldr r2, =0x02108b39
            ctx.R2 = 34638649;
            // mov r3, #0xb5
            uint _a9 = 181;
            // A mov of an immediate updates only N and Z. For 181 both come out false.
            ctx.N = ((int)_a9 < 0);
            ctx.Z = _a9 == 0;
            ctx.R3 = _a9;
            // bl FUN_0200dfc8
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200dfc8, true);
            ctx.R14 = 0x020a45ff;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020a45fe);
            Funcs.FUN_0200DFC8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a45fe)) return;
            L_0x020a45fe:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a45e0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a4600, 4, true);
            // mov r0, #2
            ctx.R0 = 2;
            // ldr r1, [sp, #8]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
            // lsl r0, r0, #0x1a
            ctx.R0 = ctx.R0 << 26;
            // tst r1, r0
            uint _r10 = ctx.R0 & ctx.R1;
            // tst updates only Z here. Z is set when no bit of 0x08000000 is present in the loaded
            // word.
            ctx.Z = _r10 == 0;
            // beq lab_020a4610
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a4610, true);
                goto L_0x020a4610;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a4600, 4, true);
            // ldr r1, [sp, #0xc]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
            // ldr r0, [r1, #4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4);
            // add r0, #1
            ctx.R0 = ctx.R0 + 1;
            // str r0, [r1, #4]
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 4, ctx.R0);
            // Both paths meet here. r4 = sp + 8 names the second record; r6 still holds the r0 the
            // method received.
            L_0x020a4610:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a4600, 5, true);
            // add r4, sp, #8
            ctx.R4 = ctx.R13 + 8;
            // mov r0, r6
            ctx.R0 = ctx.R6;
            // add r1, r4, #0
            uint _a11 = ctx.R4;
            // FUN_020B0008 gets the entry r0 in r0 and the second stack record in r1. After it
            // returns, the same record goes to FUN_020A414C.
            uint _b11 = 0;
            uint _r11 = _a11 + _b11;
            ctx.N = (int)_r11 < 0;
            ctx.Z = _r11 == 0;
            ctx.C = _r11 < _a11;
            ctx.V = ((int)(_a11 ^ _r11) & (int)(_b11 ^ _r11)) < 0;
            ctx.R1 = _r11;
            // bl FUN_020b0008
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020b0008, true);
            ctx.R14 = 0x020a461b;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020a461a);
            Funcs.FUN_020B0008(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a461a)) return;
            L_0x020a461a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a4600, 3, true);
            // add r0, r4, #0
            uint _a12 = ctx.R4;
            uint _b12 = 0;
            uint _r12 = _a12 + _b12;
            ctx.N = (int)_r12 < 0;
            ctx.Z = _r12 == 0;
            ctx.C = _r12 < _a12;
            ctx.V = ((int)(_a12 ^ _r12) & (int)(_b12 ^ _r12)) < 0;
            ctx.R0 = _r12;
            // bl FUN_020a414c
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a4621;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020a4620);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a4620)) return;
            L_0x020a4620:
            // add sp, #0x10
            // pop { r3, r4, r5, r6, r7, pc }
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a4620, 2, true);
            // The 16 local bytes are released first, so the pop reads the block pushed at entry.
            // Net stack change: -24 - 16 + 16 + 24 = 0.
            ctx.R13 = ctx.R13 + 16;
            uint _spFinal = ctx.R13;
            uint _popAddr = _spFinal;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_popAddr);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_popAddr + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_popAddr + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_popAddr + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_popAddr + 16);
            uint _retAddr = NTRModern.ARM9.Memory.Read32(_popAddr + 20);
            // As on entry, a SequentialSaving amount for the six-word read is taken back from the
            // cycle count.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_popAddr, 6, false);
            ctx.R13 = _spFinal + 24;
            // The branch cost depends on whether bit 0 of the popped address is set.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_retAddr, (_retAddr & 1) != 0);
            // A matching address means the routine returns to the caller that invoked this C#
            // method, so falling through to the CPSR write ends it normally.
            if ((_retAddr & ~1u) != _retTag)
            {
                // Popped addresses that equal a branch target in this method resume there in
                // place.
                switch (_retAddr & ~1u)
                {
                    case 0x020a45e8: goto L_0x020a45e8;
                    case 0x020a45fe: goto L_0x020a45fe;
                    case 0x020a4610: goto L_0x020a4610;
                    default:
                    uint _retTag2 = ctx.R14;
                    // Any other address inside this method's range, for example 0x020a45a6, is not
                    // a listed target and throws JumpError. Addresses outside the range go to
                    // IndirectJump and then TailJump with the R14 values.
                    if ((_retAddr & ~1u) >= 0x020a4596 && (_retAddr & ~1u) <= 0x020a463b) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A4594", 0x020a4622, _retAddr);
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _retAddr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _retTag2, _retTag);
                    break;
                }
            }
            // CPSR bit 5 (0x20) is set from bit 0 of the return address. An odd return address
            // sets it and an even one clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_retAddr & 1) << 5), 0xff);
        }

        /*
           Function: FUN_020a463c @ 0x020a463c
        */
        public static void FUN_020A463C(LibRecomp.RecompContext ctx)
        {
            // This routine makes no calls, so it has no resume labels and needs no dispatch at
            // entry.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020a463c);
            uint _retTag = (ctx.R14 & ~1u);

            // Fetch cost is charged in two parts again, one per base address, before the single
            // event check.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a4620, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a4640, 3, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a463c);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a463c);
            // mov r1, #0
            uint _a1 = 0;
            // mov r1, #0 leaves N false and Z true, and the zero is stored into three consecutive
            // words.
            ctx.N = ((int)_a1 < 0);
            ctx.Z = _a1 == 0;
            ctx.R1 = _a1;
            // str r1, [r0]
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            // str r1, [r0, #4]
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R1);
            // str r1, [r0, #8]
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 8, ctx.R1);
            // bx lr
            uint _retAddr = ctx.R14;
            // bx lr takes its target straight from R14 instead of from the stack, so R14 is still
            // the value captured on entry.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_retAddr, (_retAddr & 1) != 0);
            if ((_retAddr & ~1u) != _retTag)
            {
                switch (_retAddr & ~1u)
                {
                    default:
                    uint _retTag2 = ctx.R14;
                    // The only case is the fallback: an address inside 0x020a463e..0x020a4645
                    // throws, and any other mismatch is handled as an indirect jump.
                    if ((_retAddr & ~1u) >= 0x020a463e && (_retAddr & ~1u) <= 0x020a4645) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A463C", 0x020a4644, _retAddr);
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _retAddr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _retTag2, _retTag);
                    break;
                }
            }
            // The Thumb bit is taken from bit 0 of R14, which equals _retAddr here, since _retAddr
            // was read from R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xff);
        }

        /*
           Function: FUN_020a4648 @ 0x020a4648
        */
        public static void FUN_020A4648(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020a4648);
            uint _retTag = (ctx.R14 & ~1u);
            // The four resume targets are both loop labels, the join after FUN_020A414C, and the
            // point after FUN_020A8C00.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a4656)) goto L_0x020a4656;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a4660)) goto L_0x020a4660;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a4662)) goto L_0x020a4662;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a4672)) goto L_0x020a4672;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a4640, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a4648);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a4648);
            // push { r3, r4, r5, lr }
            uint _sp1 = ctx.R13;
            uint _sp2 = _sp1 - 16;
            // Four words (r3, r4, r5, lr) take 16 bytes. This routine reserves no locals, so R13
            // drops by just 16.
            NTRModern.ARM9.Memory.Write32(_sp2, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_sp2 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_sp2 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_sp2 + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp2, 4, true);
            ctx.R13 = _sp1 - 16;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // ldr r0, [r5, #8]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8);
            // cmp r0, #0
            uint _a2 = ctx.R0;
            // Only Z is updated by this compare. A zero at [r5+8] skips both the loop and the
            // FUN_020A8C00 call.
            ctx.Z = _a2 == 0;
            // beq lab_020a4672
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a4672, true);
                goto L_0x020a4672;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a4640, 2, true);
            // mov r4, #0
            ctx.R4 = 0;
            // b lab_020a4662
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a4662, true);
            goto L_0x020a4662;
            // Loop body. The block note and event check repeat on every iteration, so events can
            // fire partway through the loop.
            L_0x020a4656:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a4640, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a4656);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a4656);
            // ldr r1, [r5]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            // lsl r0, r4, #3
            ctx.R0 = ctx.R4 << 3;
            // add r0, r1, r0
            uint _a4 = ctx.R1;
            uint _b4 = ctx.R0;
            uint _r4 = _a4 + _b4;
            ctx.N = (int)_r4 < 0;
            ctx.Z = _r4 == 0;
            ctx.C = _r4 < _a4;
            ctx.V = ((int)(_a4 ^ _r4) & (int)(_b4 ^ _r4)) < 0;
            ctx.R0 = _r4;
            // bl FUN_020a414c
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020a4661;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020a4660);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind stops here, the frame stays as it is, and a later resume at 0x020a4660
            // continues with the index increment.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a4660)) return;
            L_0x020a4660:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a4660, 1, true);
            // add r4, r4, #1
            ctx.R4 = ctx.R4 + 1;
            L_0x020a4662:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a4660, 3, true);
            // ldr r0, [r5, #4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 4);
            // cmp r4, r0
            uint _a3 = ctx.R4;
            uint _b3 = ctx.R0;
            uint _r3 = _a3 - _b3;
            // C is set when index >= count, unsigned. bcc repeats the body while the index is
            // lower: count 3 visits indexes 0, 1 and 2.
            ctx.C = _a3 >= _b3;
            ctx.V = ((int)(_a3 ^ _b3) & (int)(_a3 ^ _r3)) < 0;
            // bcc lab_020a4656
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a4656, true);
                goto L_0x020a4656;
            }
            // After the loop, FUN_020A8C00 is called with r0 = the array base and r1 = [r5+8] * 8.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a4660, 5, true);
            // ldr r1, [r5, #8]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8);
            // ldr r0, [r5]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            // lsl r1, r1, #3
            uint _r5 = ctx.R1 << 3;
            ctx.N = (int)_r5 < 0;
            ctx.Z = _r5 == 0;
            // The carry out of a shift left by 3 is the last bit shifted out, which is bit 29 of
            // the original value, hence the 0x20000000 mask.
            ctx.C = (ctx.R1 & 0x20000000u) != 0;
            ctx.R1 = _r5;
            // bl FUN_020a8c00
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a8c00, true);
            ctx.R14 = 0x020a4673;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020a4672);
            Funcs.FUN_020A8C00(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a4672)) return;
            L_0x020a4672:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a4660, 2, true);
            // add r0, r5, #0
            uint _a6 = ctx.R5;
            uint _b6 = 0;
            uint _r6 = _a6 + _b6;
            ctx.N = (int)_r6 < 0;
            ctx.Z = _r6 == 0;
            ctx.C = _r6 < _a6;
            ctx.V = ((int)(_a6 ^ _r6) & (int)(_b6 ^ _r6)) < 0;
            ctx.R0 = _r6;
            // pop { r3, r4, r5, pc }
            uint _spFinal = ctx.R13;
            uint _popAddr2 = _spFinal;
            // The pop restores r3, r4 and r5 from the words pushed at entry and reads the return
            // address from the fourth word, so the caller's r5 comes back while r0 keeps the
            // argument.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_popAddr2);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_popAddr2 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_popAddr2 + 8);
            uint _retAddr = NTRModern.ARM9.Memory.Read32(_popAddr2 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_popAddr2, 4, false);
            ctx.R13 = _spFinal + 16;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_retAddr, (_retAddr & 1) != 0);
            if ((_retAddr & ~1u) != _retTag)
            {
                switch (_retAddr & ~1u)
                {
                    // Return addresses equal to loop or join labels resume in place. Other
                    // addresses in 0x020a464a..0x020a4675 throw JumpError, and any others go to
                    // the indirect jump path.
                    case 0x020a4656: goto L_0x020a4656;
                    case 0x020a4662: goto L_0x020a4662;
                    case 0x020a4672: goto L_0x020a4672;
                    default:
                    uint _retTag2 = ctx.R14;
                    if ((_retAddr & ~1u) >= 0x020a464a && (_retAddr & ~1u) <= 0x020a4675) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A4648", 0x020a4674, _retAddr);
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _retAddr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _retTag2, _retTag);
                    break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_retAddr & 1) << 5), 0xff);
        }
    }
}
