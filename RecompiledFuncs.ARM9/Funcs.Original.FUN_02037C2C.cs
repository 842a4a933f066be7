/*
 * Runs one ARM9 routine in Thumb state against the registers in RecompContext and emulated memory,
 * adding its cost to the scheduler's Cycles as it goes. It saves r3–r7 and the link register,
 * opens an 80-byte frame, calls FUN_020A532C with the incoming r0, then reads values through
 * FUN_02032D04 using the frame base and indices 1, 2 and 3. If FUN_020379B4 returns nonzero, it
 * reads indices 0, 4 and 5 and passes a 320-byte entry based at 0x219c9ac, or the address 0x44
 * bytes into it, to three more calls. Every call site has a label so a pending resume can re-enter
 * just after it. Both paths through the body set r0 to 0 before the frame is popped.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

#pragma warning disable IDE1006, CA1050
public static unsafe partial class Funcs
{

    public static partial class Original
    {
        public static void FUN_02037C2C(RecompContext ctx)
        {
            NoteEntry(0x2037c2c);
            // r12 keeps the caller's return address with its Thumb bit cleared. The final pop
            // compares the popped target against it to tell an ordinary return from a diverted
            // one. It is computed before the resume dispatch, so a resumed run compares against
            // the link value held in ctx at re-entry.
            uint r12 = ctx.R14 & 4294967294u;
            // When a resume is pending, the dispatch jumps to the label whose address matches it
            // and skips the push and frame setup. The stack frame and registers must therefore
            // still hold what the interrupted run left in ctx and memory. Each label sits just
            // after one call; 0x2037cac is also the shared exit.
            if (HasPendingResume) {
                if (TakePendingResume(0x2037c36)) goto L_02037C36;
                if (TakePendingResume(0x2037c48)) goto L_02037C48;
                if (TakePendingResume(0x2037c52)) goto L_02037C52;
                if (TakePendingResume(0x2037c5c)) goto L_02037C5C;
                if (TakePendingResume(0x2037c68)) goto L_02037C68;
                if (TakePendingResume(0x2037c74)) goto L_02037C74;
                if (TakePendingResume(0x2037c84)) goto L_02037C84;
                if (TakePendingResume(0x2037c8e)) goto L_02037C8E;
                if (TakePendingResume(0x2037c96)) goto L_02037C96;
                if (TakePendingResume(0x2037ca0)) goto L_02037CA0;
                if (TakePendingResume(0x2037cac)) goto L_02037CAC;
            }
            Cycles += CPUTiming.FetchCycles(0x2037c20, 5, true);
            // push {r3, r4, r5, r6, r7, r14}
            NoteBlock(ctx, 0x2037c2c);
            // Scheduler events are checked only here at entry; the rest of the routine adds to
            // Cycles without testing NextEvent.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x2037c2c);
            {
            uint oldSP = ctx.R13;
            uint newSP = oldSP - 24u;
            // Stores the six registers in ascending order, lowest register at the lowest address,
            // so r14 lands at newSP+20, where the final pop reads the return target. r3 fills
            // newSP+0 and is restored by the pop, so the caller's r3 comes back unchanged.
            Write32(newSP, ctx.R3); Write32(newSP + 4u, ctx.R4); Write32(newSP + 8u, ctx.R5); Write32(newSP + 12u, ctx.R6); Write32(newSP + 16u, ctx.R7); Write32(newSP + 20u, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(newSP, 6, true);
            // SP moves only after all six writes, so each write address comes from newSP rather
            // than from a register that is still changing.
            ctx.R13 = oldSP - 24u;
            }
            // sub sp, sp, #0x50
            ctx.R13 = ctx.R13 - 80u;
            // add r4, r0, #0
            {
            uint lhs = ctx.R0;
            uint rhs = 0u;
            uint sum = lhs + rhs;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            // r4 keeps the incoming r0 across the first call, which may overwrite r0. It is later
            // stored into the frame at offsets 4 and 12.
            ctx.R4 = sum;
            }
            // bl FUN_020a532c
            {
            Cycles += CPUTiming.JumpCycles(0x20a532c, true);
            // The link value is the return address with bit 0 set, which marks a Thumb return.
            // PushActiveCall gets the address without that bit, the same value that TryResumeAt
            // and the resume dispatch use.
            ctx.R14 = 0x2037c37;
            PushActiveCall(0x2037c36);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            // If the callee started an unwind and this call site is not the resume point, the
            // method returns at once. That leaves the registers and the pushed frame in place for
            // a later resume through the dispatch at the top.
            if (IsUnwinding && !TryResumeAt(0x2037c36)) return;
            }
// r0 now holds the first call's result. The frame base is copied to r7 so each later FUN_02032D04
// call can receive it in r0. The result goes to [sp] and [sp+8], and the saved argument in r4 goes
// to [sp+4] and [sp+12].
L_02037C36:
            Cycles += CPUTiming.FetchCycles(0x2037c20, 5, true)
                + CPUTiming.FetchCycles(0x2037c40, 4, true);
            // mov r7, sp
            ctx.R7 = ctx.R13;
            // str r0, [sp, #8]
            Write32(ctx.R13 + 8u, ctx.R0);
            // str r0, [sp]
            Write32(ctx.R13 + 0u, ctx.R0);
            // add r0, r7, #0
            {
            uint lhs = ctx.R7;
            uint rhs = 0u;
            uint sum = lhs + rhs;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            ctx.R0 = sum;
            }
            // mov r1, #1
            {
            // Index 1 is passed in r1. Its result becomes r5 and later the second argument of
            // FUN_020379B4.
            uint value = 1u;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0u;
            ctx.R1 = value;
            }
            // str r4, [sp, #0xc]
            Write32(ctx.R13 + 12u, ctx.R4);
            // str r4, [sp, #4]
            Write32(ctx.R13 + 4u, ctx.R4);
            // bl FUN_02032d04
            {
            Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x2037c49;
            PushActiveCall(0x2037c48);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2037c48)) return;
            }
// Each FUN_02032D04 call here follows the same pattern, with the frame base in r0 and a new index
// in r1: index 2's result goes to r4 and index 3's to r3 below.
L_02037C48:
            Cycles += CPUTiming.FetchCycles(0x2037c40, 5, true);
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // add r0, r7, #0
            {
            uint lhs = ctx.R7;
            uint rhs = 0u;
            uint sum = lhs + rhs;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            ctx.R0 = sum;
            }
            // mov r1, #2
            {
            uint value = 2u;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0u;
            ctx.R1 = value;
            }
            // bl FUN_02032d04
            {
            Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x2037c53;
            PushActiveCall(0x2037c52);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2037c52)) return;
            }
L_02037C52:
            Cycles += CPUTiming.FetchCycles(0x2037c40, 5, true);
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // add r0, r7, #0
            {
            uint lhs = ctx.R7;
            uint rhs = 0u;
            uint sum = lhs + rhs;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            ctx.R0 = sum;
            }
            // mov r1, #3
            {
            uint value = 3u;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0u;
            ctx.R1 = value;
            }
            // bl FUN_02032d04
            {
            Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x2037c5d;
            PushActiveCall(0x2037c5c);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2037c5c)) return;
            }
// Sets up FUN_020379B4 with r0 = sp+16, the frame space past the four stored words; 80 bytes of
// frame leave 64 bytes from there. r1 and r2 come from indices 1 and 2, and r3 from index 3.
L_02037C5C:
            Cycles += CPUTiming.FetchCycles(0x2037c40, 2, true)
                + CPUTiming.FetchCycles(0x2037c60, 4, true);
            // mov r3, r0
            ctx.R3 = ctx.R0;
            // add r0, sp, #0x10
            ctx.R0 = ctx.R13 + 16u;
            // mov r1, r5
            ctx.R1 = ctx.R5;
            // add r2, r4, #0
            {
            uint lhs = ctx.R4;
            uint rhs = 0u;
            uint sum = lhs + rhs;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            ctx.R2 = sum;
            }
            // bl FUN_020379b4
            {
            Cycles += CPUTiming.JumpCycles(0x20379b4, true);
            ctx.R14 = 0x2037c69;
            PushActiveCall(0x2037c68);
            Funcs.FUN_020379B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2037c68)) return;
            }
L_02037C68:
            Cycles += CPUTiming.FetchCycles(0x2037c60, 2, true);
            // adds r6, r0, #0
            {
            // This add sets Z from r0, so the branch below can test the result of FUN_020379B4
            // without a separate compare.
            uint lhs = ctx.R0;
            uint rhs = 0u;
            uint sum = lhs + rhs;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            ctx.R6 = sum;
            }
            // beq 0x02037cac
            if (ctx.Z)
            {
                // A zero result skips all the entry work and goes straight to the exit, which
                // still returns 0.
                Cycles += CPUTiming.JumpCycles(0x2037cac, true);
                goto L_02037CAC;
            }
            Cycles += CPUTiming.FetchCycles(0x2037c60, 4, true);
            // add r0, r7, #0
            {
            uint lhs = ctx.R7;
            uint rhs = 0u;
            uint sum = lhs + rhs;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            ctx.R0 = sum;
            }
            // mov r1, #0
            {
            // The result for index 0 picks which 320-byte entry the following code addresses.
            uint value = 0u;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0u;
            ctx.R1 = value;
            }
            // bl FUN_02032d04
            {
            Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x2037c75;
            PushActiveCall(0x2037c74);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2037c74)) return;
            }
// The lsl #2, add and lsl #6 below compute r4 = index*320. For index 2: r1 = 8, r0 = 10, r4 = 640,
// and with r5 = 0x219c9ac the entry address passed in r0 is 0x219cc2c.
L_02037C74:
            Cycles += CPUTiming.FetchCycles(0x2037c60, 6, true)
                + CPUTiming.FetchCycles(0x2037c80, 2, true);
            // mov r1, r0, lsl #2
            ctx.R1 = ctx.R0 << 2;
            // add r0, r0, r1
            ctx.R0 = ctx.R0 + ctx.R1;
            // Charges the literal-pool word read that supplies the constant for r5; the constant
            // itself is placed directly in the register.
            Cycles += CPUTiming.ReadWordCycles(0x2037cb4);
            // ldr r5, [pc, #0x38]
            ctx.R5 = 0x219c9acu;
            // lsl r4, r0, #6
            ctx.R4 = ctx.R0 << 6;
            // add r0, r5, r4
            ctx.R0 = ctx.R5 + ctx.R4;
            // add r1, r6, #0
            {
            // r1 carries the nonzero FUN_020379B4 result, so FUN_020BEFF0 receives the entry
            // address and that result.
            uint lhs = ctx.R6;
            uint rhs = 0u;
            uint sum = lhs + rhs;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            ctx.R1 = sum;
            }
            // bl FUN_020beff0
            {
            Cycles += CPUTiming.JumpCycles(0x20beff0, true);
            ctx.R14 = 0x2037c85;
            PushActiveCall(0x2037c84);
            Funcs.FUN_020BEFF0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2037c84)) return;
            }
// The entry address is rebuilt from r5 and r4 after the call and advanced by 0x44 (68 bytes) for
// FUN_02036FB0, with r1 = 1.
L_02037C84:
            Cycles += CPUTiming.FetchCycles(0x2037c80, 5, true);
            // add r0, r5, r4
            ctx.R0 = ctx.R5 + ctx.R4;
            // add r0, r0, #0x44
            {
            uint lhs = ctx.R0;
            uint rhs = 68u;
            uint sum = lhs + rhs;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            ctx.R0 = sum;
            }
            // mov r1, #1
            {
            uint value = 1u;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0u;
            ctx.R1 = value;
            }
            // bl FUN_02036fb0
            {
            Cycles += CPUTiming.JumpCycles(0x2036fb0, true);
            ctx.R14 = 0x2037c8f;
            PushActiveCall(0x2037c8e);
            Funcs.FUN_02036FB0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2037c8e)) return;
            }
// Indices 4 and 5 are read next. Index 4's result is held in r6 across the second read.
L_02037C8E:
            Cycles += CPUTiming.FetchCycles(0x2037c80, 4, true);
            // add r0, r7, #0
            {
            uint lhs = ctx.R7;
            uint rhs = 0u;
            uint sum = lhs + rhs;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            ctx.R0 = sum;
            }
            // mov r1, #4
            {
            uint value = 4u;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0u;
            ctx.R1 = value;
            }
            // bl FUN_02032d04
            {
            Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x2037c97;
            PushActiveCall(0x2037c96);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2037c96)) return;
            }
L_02037C96:
            Cycles += CPUTiming.FetchCycles(0x2037c80, 5, true);
            // mov r6, r0
            ctx.R6 = ctx.R0;
            // add r0, r7, #0
            {
            uint lhs = ctx.R7;
            uint rhs = 0u;
            uint sum = lhs + rhs;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            ctx.R0 = sum;
            }
            // mov r1, #5
            {
            uint value = 5u;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0u;
            ctx.R1 = value;
            }
            // bl FUN_02032d04
            {
            Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x2037ca1;
            PushActiveCall(0x2037ca0);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2037ca0)) return;
            }
// FUN_02036F70 gets the same entry+0x44 address as FUN_02036FB0, with index 4's result in r1 and
// index 5's in r2. Here the +68 is a plain add with no flag updates.
L_02037CA0:
            Cycles += CPUTiming.FetchCycles(0x2037ca0, 6, true);
            // mov r2, r0
            ctx.R2 = ctx.R0;
            // add r0, r5, r4
            ctx.R0 = ctx.R5 + ctx.R4;
            // add r0, r0, #0x44
            ctx.R0 = ctx.R0 + 68u;
            // add r1, r6, #0
            {
            uint lhs = ctx.R6;
            uint rhs = 0u;
            uint sum = lhs + rhs;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            ctx.R1 = sum;
            }
            // bl FUN_02036f70
            {
            Cycles += CPUTiming.JumpCycles(0x2036f70, true);
            ctx.R14 = 0x2037cad;
            PushActiveCall(0x2037cac);
            Funcs.FUN_02036F70(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2037cac)) return;
            }
// Shared exit for both the zero path and the completed path. The extra cycle is added once here,
// on top of the fetch cost.
L_02037CAC:
            Cycles += 1 + CPUTiming.FetchCycles(0x2037ca0, 3, true);
            // mov r0, #0
            {
            uint value = 0u;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0u;
            ctx.R0 = value;
            }
            // add sp, sp, #0x50
            ctx.R13 = ctx.R13 + 80u;
            // pop {r3, r4, r5, r6, r7, pc}
            {
            // The pop reads the same six slots the entry push wrote, because sp has just been
            // moved back past the 80-byte frame.
            uint sp = ctx.R13;
            uint address = sp + 0u;
                ctx.R3 = Read32(address);
                ctx.R4 = Read32(address + 4u);
                ctx.R5 = Read32(address + 8u);
                ctx.R6 = Read32(address + 12u);
                ctx.R7 = Read32(address + 16u);
                uint target = Read32(address + 20u);
            Cycles -= CPUTiming.SequentialSaving(address, 6, false);
            ctx.R13 = sp + 24u;
            Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A target equal to r12 is the ordinary return. Any other value means the saved return
            // slot was changed while the routine ran.
            if ((target & 4294967294u) != r12)
            {
            // A target at the exit label runs the exit block again, which releases another 80
            // bytes and pops six more words from the new sp.
            if ((target & 4294967294u) == 0x2037cac) goto L_02037CAC;
            // Any other target from 0x2037c2e up to 0x2037cb7 (0x2037c2e + 0x8a is excluded) lands
            // inside this routine and is not dispatched here, so it raises JumpError with the
            // pop's address 0x2037cb0.
            if ((target & 4294967294u) - 0x2037c2e < 0x8au) throw JumpError("FUN_02037C2C", 0x2037cb0, target);
            {
            // Targets outside the routine run through IndirectJump, and then TailJump continues
            // with the link value read before the jump and the r12 taken at entry.
            uint returnAddress = ctx.R14;
            IndirectJump(ctx, target);
            TailJump(ctx, returnAddress, r12);
            }
            }
            // This clears CPSR bit 5 (the T flag) and sets it from bit 0 of the popped target, so the caller
            // resumes in the state that its return address encodes.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (target & 1u) << 5, 255);
            }
        }

    }

}
#pragma warning restore
