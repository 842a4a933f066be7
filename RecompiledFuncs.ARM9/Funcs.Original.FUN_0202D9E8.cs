/*
 * Runs one ARM9 Thumb routine against the guest registers in ctx and charges its cycles to the
 * scheduler as it goes. It reads the low two bits of the word at offset 80 of the object in R0 and
 * branches three ways. Value 2 passes the stack area at sp+48 through FUN_0202E090, FUN_0202DA64
 * and FUN_0202DAF4, then calls FUN_02026CE8. Value 3 calls FUN_0202E128, then either does the same
 * with the area at sp or calls FUN_0202E19C, chosen by the word at offset 92. Values 0 and 1
 * return at once, and every path leaves through the shared pop epilogue.
 */
using System;
using LibRecomp;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes guest arguments in ctx.R0 (an object base, kept in r5) and ctx.R1 (kept in r4),
        /// and expects ctx.R14 to hold the caller's return address.
        /// </summary>
        public static void FUN_0202D9E8(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0202d9e8);
            // The Thumb bit is cleared so the popped return address can be compared with it in the
            // epilogue whichever state the caller was in.
            uint entryLR = ctx.R14 & ~1u;
            // A pending resume names one of the call return points or branch targets below;
            // jumping straight to that label re-enters the routine after a call that was
            // interrupted, skipping the prologue.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202da00)) goto Entry_0202da00;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202da04)) goto Entry_0202da04;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202da14)) goto Entry_0202da14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202da1a)) goto Entry_0202da1a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202da20)) goto Entry_0202da20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202da24)) goto Entry_0202da24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202da26)) goto Entry_0202da26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202da2e)) goto Entry_0202da2e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202da42)) goto Entry_0202da42;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202da48)) goto Entry_0202da48;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202da50)) goto Entry_0202da50;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202da5a)) goto Entry_0202da5a;
            }
            // Each block charges fetch cycles for the instructions it runs, keyed by the block's
            // start address.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202d9e0, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0202d9e8);
            // Scheduled events are serviced only at block starts, once the accumulated cycle count
            // reaches NextEvent.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0202d9e8);
            }
            // stmdb sp!, { r4, r5, r6, lr } (push {r4, r5, r6, lr})
            uint R13 = ctx.R13;
            // The four registers go at sp-16, sp-12, sp-8 and sp-4 in ascending order, matching
            // the order in which the epilogue reads them back.
            uint ea = R13 - 16;
            NTRModern.ARM9.Memory.Write32(ea, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ea + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ea + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(ea + 12, ctx.R14);
            // The four words are written sequentially, so the SequentialSaving amount is taken
            // back from the cycle count.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea, 4, true);
            // sp moves only after all writes are done. The 96-byte subtraction that follows gives
            // sp+0 to sp+95 as local space above the saved registers, 112 bytes of frame in all.
            ctx.R13 = R13 - 16;
            // sub sp, sp, #96
            ctx.R13 = ctx.R13 - 96u;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // mov r4, r1
            ctx.R4 = ctx.R1;
            // ldr r1, [r5, #80]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 80u);
            // lsl r1, r1, #30
            ctx.R1 = ctx.R1 << 30;
            // lsr r1, r1, #30
            ctx.R1 = ctx.R1 >> 30;
            {
                // cmp r1, #2
                uint _lhs = (uint)(ctx.R1);
                // r1 now holds only bits 0 and 1 of the word at r5+80, because shifting left 30
                // and back right 30 clears the rest. For example, 0x0000000B becomes 0xC0000000
                // and then 3, which takes the second branch below.
                uint _rhs = (uint)(2);
                uint _result = unchecked(_lhs - _rhs);
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0u;
                // C follows the ARM subtract rule: it is set when no borrow occurs, so 2 minus 2
                // sets C and Z together.
                ctx.C = _lhs >= _rhs;
                // V is set when the operands differ in sign and the result's sign differs from
                // lhs. For example, 0x80000000 minus 1 gives 0x7FFFFFFF, and the masked XOR
                // 0x80000001 is negative, so V is set.
                ctx.V = (int)(((_lhs ^ _rhs) & (_lhs ^ _result))) < 0;
            }
            // beq 0x0202da00
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202da00, true);
                goto Entry_0202da00;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202d9e0, 2, true);
            }
            // cmp r1, #3
            {
                // cmp r1, #3
                uint _lhs = (uint)(ctx.R1);
                uint _rhs = (uint)(3);
                uint _result = unchecked(_lhs - _rhs);
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0u;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)(((_lhs ^ _rhs) & (_lhs ^ _result))) < 0;
            }
            // beq 0x0202da26
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202da26, true);
                goto Entry_0202da26;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202d9e0, 1, true);
            }
            // Values 0 and 1 fall through both compares and go straight to the epilogue, so
            // nothing is called.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202da5a, true);
            goto Entry_0202da5a;
        Entry_0202da00:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202da00, 2, true);
            // bl FUN_0202E090
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202e090, true);
            // The return address is stored with bit 0 set to mark Thumb state, while
            // PushActiveCall records the plain address that the resume labels use.
            ctx.R14 = 0x0202da05;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202da04);
            FUN_0202E090(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // After any call, if unwinding is under way and TryResumeAt does not accept this
            // return point, the routine stops here and leaves the registers and stack as they are.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202da04))
                return;
        // FUN_0202E090's result in r0, minus 16, becomes the fourth argument to FUN_0202DA64. The
        // first three arguments are the area at sp+48, the object and the entry R1.
        Entry_0202da04:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202da00, 8, true);
            // mov r3, r0
            ctx.R3 = ctx.R0;
            // add r6, sp, #48
            ctx.R6 = ctx.R13 + 48u;
            // mov r0, r6
            ctx.R0 = ctx.R6;
            // mov r1, r5
            ctx.R1 = ctx.R5;
            // mov r2, r4
            ctx.R2 = ctx.R4;
            {
                // sub r3, r3, #16
                uint _lhs = (uint)(ctx.R3);
                uint _rhs = (uint)(16);
                uint _result = unchecked(_lhs - _rhs);
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0u;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)(((_lhs ^ _rhs) & (_lhs ^ _result))) < 0;
                // Only r3 and the flags change here; nothing below reads these flags before the
                // next compare.
                ctx.R3 = _result;
            }
            // bl FUN_0202DA64
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202da64, true);
            ctx.R14 = 0x0202da15;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202da14);
            FUN_0202DA64(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202da14))
                return;
        // r6 still points at sp+48, because it is callee-saved in guest convention, so the same
        // area is handed to FUN_0202DAF4.
        Entry_0202da14:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202da00, 3, true);
            {
                // adds r0, r6, #0
                uint _lhs = (uint)(ctx.R6);
                uint _rhs = (uint)(0);
                uint _result = unchecked(_lhs + _rhs);
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0u;
                // Adding zero can never carry or overflow, so C and V always end up clear, while N
                // and Z reflect the copied value.
                ctx.C = _result < _lhs;
                ctx.V = (int)(((_lhs ^ _result) & (_rhs ^ _result))) < 0;
                ctx.R0 = _result;
            }
            // bl FUN_0202DAF4
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202daf4, true);
            ctx.R14 = 0x0202da1b;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202da1a);
            FUN_0202DAF4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202da1a))
                return;
        Entry_0202da1a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202da00, 3, true);
            // This charges the literal-pool read at 0x0202da60, from which the constant loaded
            // next is taken.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0202da60);
            // ldr r0, =0x020FAF94
            ctx.R0 = 0x020FAF94u;
            // str r0, [sp, #48]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 48u, ctx.R0);
            // ldr r0, [sp, #64]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 64u);
        // Both build paths join here with r0 holding the word at offset 16 of their stack area,
        // which becomes FUN_02026CE8's argument.
        Entry_0202da20:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202da20, 2, true);
            // This is a block start reached by a jump from the value-3 path as well as by
            // fall-through, so it notes the block and checks events again.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0202da20);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0202da20);
            }
            // bl FUN_02026CE8
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026ce8, true);
            ctx.R14 = 0x0202da25;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202da24);
            FUN_02026CE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202da24))
                return;
        Entry_0202da24:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202da20, 1, true);
            // b 0x0202da5a
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202da5a, true);
            goto Entry_0202da5a;
        // On the value-3 path r0 still holds the object pointer from entry, so FUN_0202E128 gets
        // the object and the word at offset 84 plus 16.
        Entry_0202da26:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202da20, 4, true);
            // ldr r1, [r5, #84]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 84u);
            {
                // add r1, r1, #16
                uint _lhs = (uint)(ctx.R1);
                uint _rhs = (uint)(16);
                uint _result = unchecked(_lhs + _rhs);
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0u;
                ctx.C = _result < _lhs;
                ctx.V = (int)(((_lhs ^ _result) & (_rhs ^ _result))) < 0;
                ctx.R1 = _result;
            }
            // bl FUN_0202E128
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202e128, true);
            ctx.R14 = 0x0202da2f;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202da2e);
            FUN_0202E128(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202da2e))
                return;
        // The word at offset 92 of the object selects between building in the area at sp, when it
        // is non-zero, and calling FUN_0202E19C, when it is zero.
        Entry_0202da2e:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202da20, 3, true);
            // ldr r0, [r5, #92]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 92u);
            {
                // cmp r0, #0
                uint _lhs = (uint)(ctx.R0);
                // Only Z is updated for this compare, since the branch below reads nothing else.
                ctx.Z = _lhs == 0u;
            }
            // beq 0x0202da50
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202da50, true);
                goto Entry_0202da50;
            }
            else
            {
                // The non-zero path runs on past the end of the current block, so it charges
                // fetches from both blocks.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202da20, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202da40, 1, true);
            }
            // mov r6, sp
            ctx.R6 = ctx.R13;
            // ldr r3, [r5, #100]
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 100u);
            // mov r0, r6
            ctx.R0 = ctx.R6;
            // mov r1, r5
            ctx.R1 = ctx.R5;
            {
                // adds r2, r4, #0
                uint _lhs = (uint)(ctx.R4);
                uint _rhs = (uint)(0);
                uint _result = unchecked(_lhs + _rhs);
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0u;
                ctx.C = _result < _lhs;
                ctx.V = (int)(((_lhs ^ _result) & (_rhs ^ _result))) < 0;
                ctx.R2 = _result;
            }
            // bl FUN_0202DA64
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202da64, true);
            ctx.R14 = 0x0202da43;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202da42);
            FUN_0202DA64(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202da42))
                return;
        Entry_0202da42:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202da40, 3, true);
            {
                // adds r0, r6, #0
                uint _lhs = (uint)(ctx.R6);
                uint _rhs = (uint)(0);
                uint _result = unchecked(_lhs + _rhs);
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0u;
                ctx.C = _result < _lhs;
                ctx.V = (int)(((_lhs ^ _result) & (_rhs ^ _result))) < 0;
                ctx.R0 = _result;
            }
            // bl FUN_0202DAF4
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202daf4, true);
            ctx.R14 = 0x0202da49;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202da48);
            FUN_0202DAF4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202da48))
                return;
        Entry_0202da48:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202da40, 4, true);
            // As on the value-2 path, the constant is written to the first word of the area and
            // the word at offset 16 of the same area is loaded before the shared call.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0202da60);
            // ldr r0, =0x020FAF94
            ctx.R0 = 0x020FAF94u;
            // str r0, [sp]
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            // ldr r0, [sp, #16]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
            // This jumps back to the shared FUN_02026CE8 block and reaches the epilogue from
            // there.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202da20, true);
            goto Entry_0202da20;
        // When the word at offset 92 is zero, FUN_0202E19C receives the object, the entry R1 and
        // the word at offset 100.
        Entry_0202da50:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202da40, 5, true);
            // ldr r2, [r5, #100]
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 100u);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            {
                // adds r1, r4, #0
                uint _lhs = (uint)(ctx.R4);
                uint _rhs = (uint)(0);
                uint _result = unchecked(_lhs + _rhs);
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0u;
                ctx.C = _result < _lhs;
                ctx.V = (int)(((_lhs ^ _result) & (_rhs ^ _result))) < 0;
                ctx.R1 = _result;
            }
            // bl FUN_0202E19C
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202e19c, true);
            ctx.R14 = 0x0202da5b;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202da5a);
            FUN_0202E19C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202da5a))
                return;
        // The call return points from 0x0202da24 and 0x0202da5a, and the value-0 and value-1 path,
        // all meet here.
        Entry_0202da5a:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202da40, 2, true);
            // add sp, sp, #96
            ctx.R13 = ctx.R13 + 96u;
            // This is declared outside the block so that Exit can read the popped address's Thumb
            // bit.
            uint target;
            {
                // ldmia sp!, { r4, r5, r6, pc } (pop {r4, r5, r6, pc})
                uint ea2 = ctx.R13;
                // The words are read in the same ascending order the prologue wrote them, and the
                // last word becomes the jump target instead of a register.
                uint r_old = ea2;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(r_old);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(r_old + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(r_old + 8);
                target = NTRModern.ARM9.Memory.Read32(r_old + 12);
                // The false flag here differs from the prologue's true, and it is passed to
                // SequentialSaving as it stands.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r_old, 4, false);
                ctx.R13 = ea2 + 16;
                // Bit 0 of the target tells JumpCycles whether the destination runs in Thumb
                // state.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0);
                // This is the normal case: the popped address is the caller's, so the routine just
                // returns to the C# caller.
                if ((target & ~1u) == entryLR)
                {
                    goto Exit;
                }
                // A popped address that lands on a known label inside this routine resumes there
                // directly.
                switch (target & ~1u)
                {
                    case 0x0202da00:
                        goto Entry_0202da00;
                    case 0x0202da20:
                        goto Entry_0202da20;
                    case 0x0202da26:
                        goto Entry_0202da26;
                    case 0x0202da50:
                        goto Entry_0202da50;
                    case 0x0202da5a:
                        goto Entry_0202da5a;
                }
                // The unsigned subtraction covers 0x0202d9ea up to 0x0202da63; addresses below the
                // start wrap to large values and fail the test. A target inside that range but not
                // on a label cannot be continued and raises JumpError.
                if ((target & ~1u) - 0x0202d9ea < 0x7a)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202D9E8", 0x0202da5c, target);
                }
                {
                    // IndirectJump may change ctx.R14, so the value before the jump is kept for
                    // TailJump along with the entry return address.
                    uint _savedLR = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _savedLR, entryLR);
                }
            }
        // Clears CPSR bit 5, the Thumb state bit, and then sets it from bit 0 of the popped
        // address. A return to 0x0202xxx1 therefore leaves the CPU in Thumb state.
        Exit:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((target & 1u) << 5), 0xFF);
        }

    }
}
