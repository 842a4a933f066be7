/*
 * Runs two emulated ARM9 Thumb routines that share the RecompContext registers, emulated memory
 * and the scheduler's cycle count. FUN_0202D504 reserves a 148-byte stack frame. When its second
 * argument is nonzero, it has FUN_0202D55C join its two argument strings into a frame buffer and
 * passes that buffer to FUN_02006CEC. If that call returns zero, it repeats the pattern with
 * FUN_020D0BC8 and a second buffer. FUN_0202D55C copies one string and appends up to four more,
 * skipping null pointers. Both routines charge cycles per block and can re-enter at labelled
 * resume points when the runtime resumes or unwinds.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a string pointer in R0 and an optional second pointer in R1, and returns in R0 the
        /// result of FUN_02006CEC, or of FUN_020D0BC8 when the first call returned zero.
        /// Callee-saved registers R4–R6 and the stack pointer come back as they were on entry.
        /// </summary>
        public static void FUN_0202D504(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202D504);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped link value against it to recognise an ordinary return.
            var rxOriginal = ctx.R14 & ~1U;
            // When the runtime is resuming into this function, control jumps straight to the label
            // after the call or branch being resumed, skipping the prologue because the frame
            // already exists.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202D520u)) goto resume_0x0202D520;
                if (Recomp.TakePendingResume(0x0202D526u)) goto resume_0x0202D526;
                if (Recomp.TakePendingResume(0x0202D52Au)) goto resume_0x0202D52A;
                if (Recomp.TakePendingResume(0x0202D52Eu)) goto resume_0x0202D52E;
                if (Recomp.TakePendingResume(0x0202D548u)) goto resume_0x0202D548;
                if (Recomp.TakePendingResume(0x0202D54Eu)) goto resume_0x0202D54E;
                if (Recomp.TakePendingResume(0x0202D552u)) goto resume_0x0202D552;
                if (Recomp.TakePendingResume(0x0202D556u)) goto resume_0x0202D556;
            }
            // Charges the fetch cost of the entry block first, so the event check that follows
            // sees the updated count.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D500, 5, true);
            Recomp.NoteBlock(ctx, 0x0202D504);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202D504);
            uint uVar1;
            uint uVar2;
            uint uVar3;
            // Pushes R3–R6 and LR as five words, from lowest to highest address; the epilogue pops
            // them in the same order at the same offsets.
            var rOld20d = ctx.R13;
            var rNew20d = rOld20d - 0x00000014;
            Memory.Write32(rNew20d + 0x00, ctx.R3);
            Memory.Write32(rNew20d + 0x04, ctx.R4);
            Memory.Write32(rNew20d + 0x08, ctx.R5);
            Memory.Write32(rNew20d + 0x0C, ctx.R6);
            Memory.Write32(rNew20d + 0x10, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rNew20d, 5, true);
            ctx.R13 = rOld20d - 0x00000014;
            // Locals: SP+0 and SP+4 hold extra arguments for FUN_0202D55C, SP+8 and SP+12 are
            // passed as R0 to the two outer calls, and SP+20..83 and SP+84..147 are two 64-byte
            // string buffers.
            ctx.R13 = ctx.R13 - 148;
            ctx.R5 = ctx.R0;
            uVar3 = ctx.R1;
            // A zero second pointer skips concatenation, and the first pointer is passed on
            // unchanged.
            var _z = uVar3 == 0x00000000; ctx.Z = _z;
            ctx.R4 = uVar3;
            if (_z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D526, true);
                goto resume_0x0202D526;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D500, 9, true);
            ctx.R3 = 0x00000000;
            ctx.R6 = ctx.R13 + 84;
            // The zeros at SP+0 and SP+4, together with R3 = 0, become FUN_0202D55C's third,
            // fourth and fifth string pointers. As a result, only R1 and R2 are copied.
            Memory.Write32(ctx.R13 + 0, ctx.R3);
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R5;
            uVar2 = ctx.R4;
            uVar1 = 0x00000000;
            // Adding zero leaves the value unchanged, so C and V always come out false, and N and
            // Z follow the value. For example, R4 = 0x80000000 sets N and clears Z.
            uint _10ac2 = uVar2 + uVar1; ctx.N = (int)_10ac2 < 0; ctx.Z = _10ac2 == 0; ctx.C = _10ac2 < uVar2; ctx.V = (int)((uVar2 ^ _10ac2) & (uVar1 ^ _10ac2)) < 0;
            ctx.R2 = _10ac2;
            Memory.Write32(ctx.R13 + 0x00000004, ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D55C, true);
            // The link value is the resume address 0x0202D520 with bit 0 set, 0x0202D521, which
            // marks a Thumb-mode return.
            ctx.R14 = 0x0202D521;
            Recomp.PushActiveCall(0x0202D520);
            Funcs.FUN_0202D55C(ctx);
            Recomp.PopActiveCall();
            // If an unwind passes through this call, execution continues here only when the
            // runtime accepts this resume point; otherwise this method returns and the unwind
            // propagates.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0202D520)) return;
            }
        resume_0x0202D520:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D520, 3, true);
            // FUN_02006CEC receives SP+12 in R0 and the joined string in the upper buffer (R6) in
            // R1.
            ctx.R0 = ctx.R13 + 12;
            uVar3 = ctx.R6;
            uVar2 = 0x00000000;
            uint _10d1d = uVar3 + uVar2; ctx.N = (int)_10d1d < 0; ctx.Z = _10d1d == 0; ctx.C = _10d1d < uVar3; ctx.V = (int)((uVar3 ^ _10d1d) & (uVar2 ^ _10d1d)) < 0;
            ctx.R1 = _10d1d;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D52A, true);
            goto resume_0x0202D52A;
        resume_0x0202D526:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D520, 2, true);
            // On the path without concatenation, R1 is the original first pointer saved in R5.
            ctx.R0 = ctx.R13 + 12;
            uVar1 = ctx.R5;
            uVar2 = 0x00000000;
            uint _10d35 = uVar1 + uVar2; ctx.N = (int)_10d35 < 0; ctx.Z = _10d35 == 0; ctx.C = _10d35 < uVar1; ctx.V = (int)((uVar1 ^ _10d35) & (uVar2 ^ _10d35)) < 0;
            ctx.R1 = _10d35;
        resume_0x0202D52A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D520, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006CEC, true);
            ctx.R14 = 0x0202D52F;
            Recomp.PushActiveCall(0x0202D52E);
            Funcs.FUN_02006CEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0202D52E)) return;
            }
        resume_0x0202D52E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D520, 2, true);
            // A nonzero result from FUN_02006CEC goes straight to the epilogue, and that value
            // stays in R0 as the return value.
            uint r0_0202D554 = ctx.R0;
            uVar3 = r0_0202D554;
            uVar2 = 0x00000000;
            uint _10e33 = uVar3 - uVar2; ctx.N = (int)_10e33 < 0; ctx.Z = _10e33 == 0; ctx.C = uVar3 >= uVar2; ctx.V = (int)((uVar3 ^ uVar2) & (uVar3 ^ _10e33)) < 0;
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D556, true);
                goto resume_0x0202D556;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D520, 2, true);
            // R4 still holds the second pointer, so this repeats the earlier choice between a
            // joined string and the plain first string.
            uint r4_0202D558 = ctx.R4;
            ctx.Z = r4_0202D558 == 0x00000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D54E, true);
                goto resume_0x0202D54E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D520, 5, true) + CPUTiming.FetchCycles(0x0202D540, 4, true);
            ctx.R3 = 0x00000000;
            // The second join writes into the lower buffer at SP+20, so the upper buffer's text is
            // left intact.
            ctx.R6 = ctx.R13 + 20;
            Memory.Write32(ctx.R13 + 0, ctx.R3);
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R5;
            r4_0202D558 = ctx.R4;
            uVar1 = r4_0202D558;
            uVar2 = 0x00000000;
            uint _10f0a = uVar1 + uVar2; ctx.N = (int)_10f0a < 0; ctx.Z = _10f0a == 0; ctx.C = _10f0a < uVar1; ctx.V = (int)((uVar1 ^ _10f0a) & (uVar2 ^ _10f0a)) < 0;
            ctx.R2 = _10f0a;
            Memory.Write32(ctx.R13 + 0x00000004, ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D55C, true);
            ctx.R14 = 0x0202D549;
            Recomp.PushActiveCall(0x0202D548);
            Funcs.FUN_0202D55C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0202D548)) return;
            }
        resume_0x0202D548:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D540, 3, true);
            // FUN_020D0BC8 receives SP+8 in R0 and the joined string in R1. Its R0 result becomes
            // this function's return value.
            ctx.R0 = ctx.R13 + 8;
            uVar3 = ctx.R6;
            uVar1 = 0x00000000;
            uint _10fb4 = uVar3 + uVar1; ctx.N = (int)_10fb4 < 0; ctx.Z = _10fb4 == 0; ctx.C = _10fb4 < uVar3; ctx.V = (int)((uVar3 ^ _10fb4) & (uVar1 ^ _10fb4)) < 0;
            ctx.R1 = _10fb4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D552, true);
            goto resume_0x0202D552;
        resume_0x0202D54E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D540, 2, true);
            // R1 is the unjoined first pointer, used when the second pointer is zero.
            ctx.R0 = ctx.R13 + 8;
            uVar2 = ctx.R5;
            uVar1 = 0x00000000;
            uint _10fd8 = uVar2 + uVar1; ctx.N = (int)_10fd8 < 0; ctx.Z = _10fd8 == 0; ctx.C = _10fd8 < uVar2; ctx.V = (int)((uVar2 ^ _10fd8) & (uVar1 ^ _10fd8)) < 0;
            ctx.R1 = _10fd8;
        resume_0x0202D552:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D540, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0BC8, true);
            ctx.R14 = 0x0202D557;
            Recomp.PushActiveCall(0x0202D556);
            Funcs.FUN_020D0BC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0202D556)) return;
            }
        resume_0x0202D556:;
            // Releases the 148-byte local area, then pops the five saved words, so R13 ends 168
            // bytes above its pre-release value, back at its entry value.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D540, 2, true);
            ctx.R13 = ctx.R13 + 148;
            uint ptr0202D5C0 = ctx.R13;
            uint addr0202D5C0 = ptr0202D5C0;
            ctx.R3 = Memory.Read32(addr0202D5C0);
            ctx.R4 = Memory.Read32(addr0202D5C0 + 0x00000004);
            ctx.R5 = Memory.Read32(addr0202D5C0 + 0x00000008);
            ctx.R6 = Memory.Read32(addr0202D5C0 + 0x0000000C);
            uint r14Bits0202D5C0 = Memory.Read32(addr0202D5C0 + 0x00000010);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0202D5C0, 5, false);
            ctx.R13 = ptr0202D5C0 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14Bits0202D5C0, (r14Bits0202D5C0 & 1) != 0);
            // Matching the caller's address is the normal return, which then sets the Thumb state
            // from the popped bit 0.
            if ((r14Bits0202D5C0 & ~1U) == rxOriginal) goto label_FUN_0202D504_Ret;
            // A popped address naming one of this function's own resume points continues inside
            // this method instead of returning.
            switch (r14Bits0202D5C0 & ~1U)
            {
            case 0x0202D526u: goto resume_0x0202D526;
            case 0x0202D52Au: goto resume_0x0202D52A;
            case 0x0202D54Eu: goto resume_0x0202D54E;
            case 0x0202D552u: goto resume_0x0202D552;
            case 0x0202D556u: goto resume_0x0202D556;
            }
            // Any other address from 0x0202D506 to 0x0202D559 falls inside this routine but has no
            // label, so it is reported as an error.
            if ((r14Bits0202D5C0 & ~1U) - 0x0202D506u < 0x54u)
            {
                throw Recomp.JumpError("FUN_0202D504", 0x0202D558, r14Bits0202D5C0);
            }
            // An address outside the routine is dispatched as an indirect jump, and TailJump is
            // then given the link value from before that jump along with the original return
            // address.
            var r14Before0202D5C0 = ctx.R14;
            Recomp.IndirectJump(ctx, r14Bits0202D5C0);
            Recomp.TailJump(ctx, r14Before0202D5C0, rxOriginal);
        // The CPSR Thumb bit (bit 5) follows bit 0 of the return address. For example, the return
        // address = 0x0202D521 sets it.
        label_FUN_0202D504_Ret:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r14Bits0202D5C0 & 1U) << 5), 0xFF);
        }
        /// <summary>
        /// Concatenates into the buffer at R0 the string at R1, then any non-null strings at R2, R3
        /// and the two words the caller left at its SP+0 and SP+4, and returns the buffer in R0.
        /// For example, R1 = "ab", R2 = "c" and the rest 0 gives "abc" followed by a zero byte.
        /// </summary>
        public static void FUN_0202D55C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202D55C);
            var rxOriginal = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202D56Cu)) goto resume_0x0202D56C;
                if (Recomp.TakePendingResume(0x0202D570u)) goto resume_0x0202D570;
                if (Recomp.TakePendingResume(0x0202D586u)) goto resume_0x0202D586;
                if (Recomp.TakePendingResume(0x0202D58Au)) goto resume_0x0202D58A;
                if (Recomp.TakePendingResume(0x0202D596u)) goto resume_0x0202D596;
                if (Recomp.TakePendingResume(0x0202D5A0u)) goto resume_0x0202D5A0;
                if (Recomp.TakePendingResume(0x0202D5A4u)) goto resume_0x0202D5A4;
                if (Recomp.TakePendingResume(0x0202D5AEu)) goto resume_0x0202D5AE;
                if (Recomp.TakePendingResume(0x0202D5B8u)) goto resume_0x0202D5B8;
                if (Recomp.TakePendingResume(0x0202D5BCu)) goto resume_0x0202D5BC;
                if (Recomp.TakePendingResume(0x0202D5C6u)) goto resume_0x0202D5C6;
                if (Recomp.TakePendingResume(0x0202D5D0u)) goto resume_0x0202D5D0;
                if (Recomp.TakePendingResume(0x0202D5D4u)) goto resume_0x0202D5D4;
                if (Recomp.TakePendingResume(0x0202D5DEu)) goto resume_0x0202D5DE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D540, 2, true) + CPUTiming.FetchCycles(0x0202D560, 6, true);
            Recomp.NoteBlock(ctx, 0x0202D55C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202D55C);
            uint uVar1;
            var rOld20d_0 = ctx.R13;
            // Pushes R3–R7 and LR as six words (24 bytes), which is why the caller's stack
            // arguments now sit at SP+24 and SP+28.
            var rNew20d_0 = rOld20d_0 - 0x00000018;
            Memory.Write32(rNew20d_0 + 0x00, ctx.R3);
            Memory.Write32(rNew20d_0 + 0x04, ctx.R4);
            Memory.Write32(rNew20d_0 + 0x08, ctx.R5);
            Memory.Write32(rNew20d_0 + 0x0C, ctx.R6);
            Memory.Write32(rNew20d_0 + 0x10, ctx.R7);
            Memory.Write32(rNew20d_0 + 0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rNew20d_0, 6, true);
            ctx.R13 = rOld20d_0 - 0x00000018;
            // R4 keeps the destination for the return value, R2 becomes the write cursor, and R0,
            // R6, R5 and R3 hold the second to fifth string pointers.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R2;
            ctx.R6 = ctx.R3;
            ctx.R5 = Loads.Word(ctx.R13 + 24);
            ctx.R3 = Loads.Word(ctx.R13 + 28);
            ctx.R2 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D570, true);
            // The first copy enters past the increment, so the first byte lands at the
            // destination's first byte. R1 is not checked for zero.
            goto resume_0x0202D570;
        resume_0x0202D56C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D560, 2, true);
            Recomp.NoteBlock(ctx, 0x0202D56C);
            // Each loop back-edge records the block and checks for due events, so long copies can
            // service events mid-string.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202D56C);
            ctx.R2 = ctx.R2 + 0x00000001;
            ctx.R1 = ctx.R1 + 0x00000001;
        resume_0x0202D570:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D560, 7, true);
            ctx.R7 = 0x00000000;
            // The byte is read sign-extended, and Write8 stores only its low 8 bits. The loop
            // tests the stored byte, so the zero terminator is copied before the loop stops,
            // leaving R2 pointing at it.
            ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R7);
            Memory.Write8((ctx.R2 + 0x00000000), (byte)ctx.R7);
            ctx.R7 = 0x00000000;
            ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R7);
            uint uVar8 = ctx.R7;
            ctx.Z = uVar8 == 0x00000000;
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D56C, true);
                goto resume_0x0202D56C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D560, 1, true) + CPUTiming.FetchCycles(0x0202D580, 1, true);
            uint r0_0202D5B2 = ctx.R0;
            // A null second pointer skips its copy; the cursor stays on the terminator.
            ctx.Z = r0_0202D5B2 == 0x00000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D596, true);
                goto resume_0x0202D596;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D580, 2, true);
            ctx.R7 = 0x00000000;
            // R7 = 0 serves as the zero offset for re-reading the byte just written.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D58A, true);
            goto resume_0x0202D58A;
        resume_0x0202D586:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D580, 2, true);
            Recomp.NoteBlock(ctx, 0x0202D586);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202D586);
            ctx.R2 = ctx.R2 + 0x00000001;
            ctx.R0 = ctx.R0 + 0x00000001;
        resume_0x0202D58A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D580, 6, true);
            ctx.R1 = 0x00000000;
            // Appending starts at the cursor, so the first copied byte overwrites the previous
            // terminator.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            Memory.Write8((ctx.R2 + 0x00000000), (byte)ctx.R1);
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R7);
            uint uVar7 = ctx.R1;
            ctx.Z = uVar7 == 0x00000000;
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D586, true);
                goto resume_0x0202D586;
            }
        resume_0x0202D596:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D580, 2, true);
            uint r6_0202D5D2 = ctx.R6;
            ctx.Z = r6_0202D5D2 == 0x00000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5AE, true);
                goto resume_0x0202D5AE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D580, 3, true);
            // R0 and R1 become zero offsets here, which frees them now that the second string is
            // done.
            ctx.R0 = 0x00000000;
            ctx.R1 = 0x00000000;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5A4, true);
            goto resume_0x0202D5A4;
        resume_0x0202D5A0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D5A0, 2, true);
            Recomp.NoteBlock(ctx, 0x0202D5A0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202D5A0);
            ctx.R2 = ctx.R2 + 0x00000001;
            ctx.R6 = ctx.R6 + 0x00000001;
        resume_0x0202D5A4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D5A0, 5, true);
            ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R0);
            Memory.Write8((ctx.R2 + 0x00000000), (byte)ctx.R7);
            ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            uVar1 = ctx.R7;
            ctx.Z = uVar1 == 0x00000000;
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5A0, true);
                goto resume_0x0202D5A0;
            }
        resume_0x0202D5AE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D5A0, 2, true);
            // R5 holds the caller's first stacked word, read from SP+24 at entry.
            uint r5_0202D5D0 = ctx.R5;
            ctx.Z = r5_0202D5D0 == 0x00000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5C6, true);
                goto resume_0x0202D5C6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D5A0, 3, true);
            ctx.R0 = 0x00000000;
            ctx.R1 = 0x00000000;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5BC, true);
            goto resume_0x0202D5BC;
        resume_0x0202D5B8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D5A0, 2, true);
            Recomp.NoteBlock(ctx, 0x0202D5B8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202D5B8);
            ctx.R2 = ctx.R2 + 0x00000001;
            ctx.R5 = ctx.R5 + 0x00000001;
        resume_0x0202D5BC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D5A0, 2, true) + CPUTiming.FetchCycles(0x0202D5C0, 3, true);
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            Memory.Write8((ctx.R2 + 0x00000000), (byte)ctx.R6);
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            uint uVar4 = ctx.R6;
            ctx.Z = uVar4 == 0x00000000;
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5B8, true);
                goto resume_0x0202D5B8;
            }
        resume_0x0202D5C6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D5C0, 2, true);
            // R3 holds the caller's second stacked word, read from SP+28 at entry.
            uint r3_0202D5E0 = ctx.R3;
            ctx.Z = r3_0202D5E0 == 0x00000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5DE, true);
                goto resume_0x0202D5DE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D5C0, 3, true);
            ctx.R0 = 0x00000000;
            ctx.R1 = 0x00000000;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5D4, true);
            goto resume_0x0202D5D4;
        resume_0x0202D5D0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D5C0, 2, true);
            Recomp.NoteBlock(ctx, 0x0202D5D0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202D5D0);
            ctx.R2 = ctx.R2 + 0x00000001;
            ctx.R3 = ctx.R3 + 0x00000001;
        resume_0x0202D5D4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D5C0, 5, true);
            ctx.R5 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R0);
            Memory.Write8((ctx.R2 + 0x00000000), (byte)ctx.R5);
            ctx.R5 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            uint uVar5 = ctx.R5;
            ctx.Z = uVar5 == 0x00000000;
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5D0, true);
                goto resume_0x0202D5D0;
            }
        resume_0x0202D5DE:;
            // After the last copy, R2 points at the joined text's final position, where a zero
            // byte is stored.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D5C0, 1, true) + CPUTiming.FetchCycles(0x0202D5E0, 3, true);
            ctx.R0 = 0x00000000;
            Memory.Write8((ctx.R2 + 0x00000000), (byte)ctx.R0);
            // The return value is the destination pointer saved in R4 at entry. Adding zero sets N
            // and Z from it and clears C and V.
            uint r0_0202D5F8 = ctx.R4;
            uint uVar3_0202D5F8 = r0_0202D5F8;
            uint uVar1_0202D5F8 = 0x00000000;
            uint _1114b = uVar3_0202D5F8 + uVar1_0202D5F8; ctx.N = (int)_1114b < 0; ctx.Z = _1114b == 0; ctx.C = _1114b < uVar3_0202D5F8; ctx.V = (int)((uVar3_0202D5F8 ^ _1114b) & (uVar1_0202D5F8 ^ _1114b)) < 0;
            ctx.R0 = _1114b;
            uint ptr0202D600 = ctx.R13;
            uint addr0202D600 = ptr0202D600;
            ctx.R3 = Memory.Read32(addr0202D600);
            ctx.R4 = Memory.Read32(addr0202D600 + 0x00000004);
            ctx.R5 = Memory.Read32(addr0202D600 + 0x00000008);
            ctx.R6 = Memory.Read32(addr0202D600 + 0x0000000C);
            ctx.R7 = Memory.Read32(addr0202D600 + 0x00000010);
            uint r14Bits0202D600 = Memory.Read32(addr0202D600 + 0x00000014);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0202D600, 6, false);
            ctx.R13 = ptr0202D600 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14Bits0202D600, (r14Bits0202D600 & 1) != 0);
            // Matching the caller's address is the ordinary return; other popped values go through
            // the same resume, error or indirect-jump handling as in FUN_0202D504.
            if ((r14Bits0202D600 & ~1U) == rxOriginal) goto label_FUN_0202D55C_Ret;
            switch (r14Bits0202D600 & ~1U)
            {
            case 0x0202D56Cu: goto resume_0x0202D56C;
            case 0x0202D570u: goto resume_0x0202D570;
            case 0x0202D586u: goto resume_0x0202D586;
            case 0x0202D58Au: goto resume_0x0202D58A;
            case 0x0202D596u: goto resume_0x0202D596;
            case 0x0202D5A0u: goto resume_0x0202D5A0;
            case 0x0202D5A4u: goto resume_0x0202D5A4;
            case 0x0202D5AEu: goto resume_0x0202D5AE;
            case 0x0202D5B8u: goto resume_0x0202D5B8;
            case 0x0202D5BCu: goto resume_0x0202D5BC;
            case 0x0202D5C6u: goto resume_0x0202D5C6;
            case 0x0202D5D0u: goto resume_0x0202D5D0;
            case 0x0202D5D4u: goto resume_0x0202D5D4;
            case 0x0202D5DEu: goto resume_0x0202D5DE;
            }
            // Covers addresses from 0x0202D55E to 0x0202D5E5 that fall inside this routine but
            // match no label.
            if ((r14Bits0202D600 & ~1U) - 0x0202D55Eu < 0x88u)
            {
                throw Recomp.JumpError("FUN_0202D55C", 0x0202D5E4, r14Bits0202D600);
            }
            var r14Before0202D600 = ctx.R14;
            Recomp.IndirectJump(ctx, r14Bits0202D600);
            Recomp.TailJump(ctx, r14Before0202D600, rxOriginal);
        // ctx.R14 is not reassigned on any path that reaches this label, so bit 0 of the entry
        // link value sets the Thumb state.
        label_FUN_0202D55C_Ret:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
