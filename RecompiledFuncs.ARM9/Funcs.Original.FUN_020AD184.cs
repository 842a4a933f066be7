/*
 * Runs one ARM9 Thumb routine against the shared RecompContext register file, charging CPU cycles
 * to the global scheduler as it goes. It saves R4–R7 and the link register, opens a 60-byte stack
 * area, and keeps R0 as an object pointer in R5 and R1 as an optional source pointer in R4. A
 * fixed chain of calls first prepares the object through stack temporaries. Then either the
 * object's fields at offsets 48, 64, 72, 76 and 80 are filled from the source, or, when R1 is
 * zero, they are built from the value FUN_020A8BA0 returns for 44. FUN_020A6830 then runs on the
 * object, and R0 returns 1. Each call site is also a resume point, and the closing pop handles
 * return targets that land back inside the routine.
 */
using System.Numerics;
using System;
using System.Runtime.CompilerServices;

using LibRecomp;
using LibRecomp.ARM9;
using NTR = NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020AD184(RecompContext ctx)
        {
            // Records entry at the routine's start address; the Thumb call address is this value
            // with bit 0 set.
            Recomp.NoteEntry(0x20ad184);
            // Bit 0 of the incoming link register only marks Thumb state, so it is cleared here to
            // give the plain address that the final pop is compared against.
            uint returnAddress = ctx.R14 & ~1u;
            // When a resume is pending, each check asks for one call-site address and, on a match,
            // jumps straight to the label after that call, skipping the prologue and all earlier
            // calls. For example, a pending 0x20ad1c6 lands on _004 and carries on from the field
            // stores.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20ad1a2)) { goto _000;}
                if (Recomp.TakePendingResume(0x20ad1a8)) { goto _001;}
                if (Recomp.TakePendingResume(0x20ad1b4)) { goto _002;}
                if (Recomp.TakePendingResume(0x20ad1c0)) { goto _003;}
                if (Recomp.TakePendingResume(0x20ad1c6)) { goto _004;}
                if (Recomp.TakePendingResume(0x20ad1e0)) { goto _005;}
                if (Recomp.TakePendingResume(0x20ad1ec)) { goto _006;}
                if (Recomp.TakePendingResume(0x20ad1fa)) { goto _007;}
                if (Recomp.TakePendingResume(0x20ad204)) { goto _008;}
                if (Recomp.TakePendingResume(0x20ad20a)) { goto _009;}
                if (Recomp.TakePendingResume(0x20ad20c)) { goto _010;}
                if (Recomp.TakePendingResume(0x20ad218)) { goto _011;}
                if (Recomp.TakePendingResume(0x20ad224)) { goto _012;}
                if (Recomp.TakePendingResume(0x20ad240)) { goto _013;}
                if (Recomp.TakePendingResume(0x20ad246)) { goto _014;}
            }
            // Fetch cycles for the whole first run of instructions are charged up front; events
            // are then serviced only once the scheduler's cycle count reaches NextEvent.
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad180, 14, true) + CPUTiming.FetchCycles(0x20ad1a0, 1, true);
            Recomp.NoteBlock(ctx, 0x20ad184);
            if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x20ad184);
            }
            {
                // Pushes R4–R7 and R14 as five words below the stack pointer, lowest register at
                // the lowest address, and moves R13 down 20 bytes so the epilogue can pop them in
                // the same order.
                uint stackOperand = ctx.R13; uint stackAddress = stackOperand - 20u;
                NTR.Memory.Write32(stackAddress, ctx.R4);
                NTR.Memory.Write32(stackAddress + 4u, ctx.R5);
                NTR.Memory.Write32(stackAddress + 8u, ctx.R6);
                NTR.Memory.Write32(stackAddress + 12u, ctx.R7);
                NTR.Memory.Write32(stackAddress + 16u, ctx.R14);
                NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddress, 5, true);
                ctx.R13 = stackOperand - 20u;
            }
            // Opens 60 bytes of locals. Slots used later are sp+0, sp+8 (seeded with 0x1000001),
            // sp+12 (zeroed), sp+16 and sp+24.
            ctx.R13 = ctx.R13 - 60u;
            // R5 keeps the incoming object pointer for the rest of the routine, since R0 is reused
            // as an argument and result register.
            ctx.R5 = ctx.R0;
            NTR.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad24c);
            ctx.R0 = 0x1000001u;
            ctx.R6 = ctx.R13 + 8u;
            NTR.Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R0 = ctx.R5;
            // R4 keeps the incoming R1; whether it is zero picks between the two later paths.
            ctx.R4 = ctx.R1;
            ctx.R7 = 0u;
            ctx.R1 = ctx.R2;
            ctx.R0 = ctx.R0 + 24u;
            {
                uint addend = ctx.R6; uint sum = addend + 0u;
                // Adding zero cannot carry or overflow, so C and V always come out false here and
                // only N and Z reflect the copied value. The same holds for every "+ 0u" block
                // below.
                ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
                ctx.R2 = sum;
            }
            // First call: R0 = object+24, R1 = the caller's R2, R2 = pointer to the sp+8 slot.
            NTR.Memory.Write32(ctx.R13 + 12u, ctx.R7);
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4678, true);
            // The return address is the call site plus 1; the set bit 0 marks a Thumb return. The
            // same pattern recurs at every call.
            ctx.R14 = 0x20ad1a3;
            Recomp.PushActiveCall(0x20ad1a2);
            Funcs.FUN_020A4678(ctx);
            Recomp.PopActiveCall();
            // If the callee unwinds and this call site cannot take the resume, the whole routine
            // returns at once. Otherwise control falls through to the label, which is also where a
            // pending resume for this site lands.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad1a2)) { return; }
            _000:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad1a0, 3, true);
            {
                uint addend = ctx.R6; uint sum = addend + 0u;
                ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
                ctx.R0 = sum;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
            ctx.R14 = 0x20ad1a9;
            Recomp.PushActiveCall(0x20ad1a8);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad1a8)) { return; }
            _001:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad1a0, 6, true);
            // The constant 4 is written to object+104 and later read back as the second argument
            // to FUN_020AC9C8.
            ctx.R0 = 4u;
            ctx.R6 = ctx.R13 + 16u;
            NTR.Memory.Write32(ctx.R5 + 104u, ctx.R0);
            {
                uint addend = ctx.R6; uint sum = addend + 0u;
                ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
                ctx.R0 = sum;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ac9b8, true);
            ctx.R14 = 0x20ad1b5;
            Recomp.PushActiveCall(0x20ad1b4);
            Funcs.FUN_020AC9B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad1b4)) { return; }
            _002:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad1a0, 6, true);
            ctx.R0 = ctx.R5;
            // R1 is reloaded from object+104 rather than reused from a register, so it carries
            // whatever the earlier store left there.
            ctx.R1 = Word(ctx.R5 + 104u);
            ctx.R0 = ctx.R0 + 108u;
            {
                uint addend = ctx.R6; uint sum = addend + 0u;
                ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
                ctx.R2 = sum;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ac9c8, true);
            ctx.R14 = 0x20ad1c1;
            Recomp.PushActiveCall(0x20ad1c0);
            Funcs.FUN_020AC9C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad1c0)) { return; }
            _003:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad1c0, 3, true);
            // The sp+24 slot is passed alone to FUN_020A414C, the same routine that already
            // received the sp+8 slot.
            ctx.R0 = ctx.R13 + 24u;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
            ctx.R14 = 0x20ad1c7;
            Recomp.PushActiveCall(0x20ad1c6);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad1c6)) { return; }
            _004:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad1c0, 7, true);
            // The word FUN_020AC9C8 left at object+108 is copied to object+96. Offsets 100, 40 and
            // 36 are cleared with R7, which still holds 0.
            ctx.R0 = Word(ctx.R5 + 108u);
            NTR.Memory.Write32(ctx.R5 + 100u, ctx.R7);
            NTR.Memory.Write32(ctx.R5 + 96u, ctx.R0);
            NTR.Memory.Write32(ctx.R5 + 40u, ctx.R7);
            NTR.Memory.Write32(ctx.R5 + 36u, ctx.R7);
            // A nonzero source pointer takes the copy path at _010; zero takes the build path just
            // below.
            ctx.Z = ctx.R4 == 0u;
            if (!ctx.Z)
            {
                NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad20c, true);
                goto _010;
            }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad1c0, 6, true);
            ctx.R0 = ctx.R5;
            {
                // This add updates only C and V; N and Z are set right after from the constant 44.
                uint addend = ctx.R0; uint sum = addend + 140u;
                ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (140u ^ sum)) < 0;
                ctx.R0 = sum;
            }
            // R6 takes the word stored at object+140 and passes it as the second argument to
            // FUN_020AC0DC.
            ctx.R6 = Word(ctx.R0);
            ctx.R0 = 44u;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0u;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8ba0, true);
            ctx.R14 = 0x20ad1e1;
            Recomp.PushActiveCall(0x20ad1e0);
            Funcs.FUN_020A8BA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad1e0)) { return; }
            _005:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad1e0, 2, true);
            // FUN_020A8BA0's result becomes the new R4. When it is zero, FUN_020AC0DC is skipped
            // and only the branch cost is charged.
            ctx.R4 = ctx.R0;
            ctx.Z = ctx.R4 == 0u;
            if (ctx.Z)
            {
                NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad1ec, true);
            }
            else
            {
                NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad1e0, 4, true);
                ctx.R1 = ctx.R6;
                {
                    // R7 still holds zero, so FUN_020AC0DC receives 0 as its third argument.
                    uint addend = ctx.R7; uint sum = addend + 0u;
                    ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
                    ctx.R2 = sum;
                }
                NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ac0dc, true);
                ctx.R14 = 0x20ad1ed;
                Recomp.PushActiveCall(0x20ad1ec);
                Funcs.FUN_020AC0DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad1ec)) { return; }
            }
            _006:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad1e0, 7, true);
            ctx.R0 = 0u;
            // R6 now points at the sp+0 local, which is used as the working value for the next
            // three calls.
            ctx.R6 = ctx.R13;
            // Clears offset 24 of the value in R4 before it is passed with sp+0 to FUN_020A4554.
            NTR.Memory.Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = ctx.R6;
            {
                uint addend = ctx.R4; uint sum = addend + 0u;
                ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
                ctx.R1 = sum;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4554, true);
            ctx.R14 = 0x20ad1fb;
            Recomp.PushActiveCall(0x20ad1fa);
            Funcs.FUN_020A4554(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad1fa)) { return; }
            _007:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad1e0, 3, true) + CPUTiming.FetchCycles(0x20ad200, 2, true);
            // FUN_020A4174 gets object+48 as its first argument and the sp+0 local as its second.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 48u;
            {
                uint addend = ctx.R6; uint sum = addend + 0u;
                ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
                ctx.R1 = sum;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4174, true);
            ctx.R14 = 0x20ad205;
            Recomp.PushActiveCall(0x20ad204);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad204)) { return; }
            _008:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad200, 3, true);
            {
                uint addend = ctx.R6; uint sum = addend + 0u;
                ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
                ctx.R0 = sum;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
            ctx.R14 = 0x20ad20b;
            Recomp.PushActiveCall(0x20ad20a);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad20a)) { return; }
            _009:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad200, 1, true);
            // The build path skips the copy steps and goes straight to the final call on the
            // object.
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad240, true);
            goto _013;
            _010:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad200, 6, true);
            // Copy path: each FUN_020A4174 call pairs the same offset in the object and the
            // source, first 48, then 64, then 80 further down.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R0 + 48u;
            {
                uint addend = ctx.R1; uint sum = addend + 48u;
                ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (48u ^ sum)) < 0;
                ctx.R1 = sum;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4174, true);
            ctx.R14 = 0x20ad219;
            Recomp.PushActiveCall(0x20ad218);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad218)) { return; }
            _011:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad200, 4, true) + CPUTiming.FetchCycles(0x20ad220, 2, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R0 + 64u;
            {
                uint addend = ctx.R1; uint sum = addend + 64u;
                ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (64u ^ sum)) < 0;
                ctx.R1 = sum;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4174, true);
            ctx.R14 = 0x20ad225;
            Recomp.PushActiveCall(0x20ad224);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad224)) { return; }
            _012:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad220, 14, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 72u;
            // Single byte at source+72 is copied to object+72.
            ctx.R1 = NTR.Memory.Read8(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 72u;
            NTR.Memory.Write8(ctx.R0, (byte)ctx.R1);
            // Loads the word at source+76, advances R4 by 80 to source+80, then stores the word at
            // object+76. The advanced R4 becomes the source for the offset-80 call.
            ctx.R0 = Word(ctx.R4 + 76u) ; ctx.R4 = ctx.R4 + 80u; NTR.Memory.Write32(ctx.R5 + 76u, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 80u;
            {
                uint addend = ctx.R4; uint sum = addend + 0u;
                ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
                ctx.R1 = sum;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4174, true);
            ctx.R14 = 0x20ad241;
            Recomp.PushActiveCall(0x20ad240);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad240)) { return; }
            _013:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad240, 3, true);
            {
                // Both paths join here; the object pointer alone goes to FUN_020A6830.
                uint addend = ctx.R5; uint sum = addend + 0u;
                ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
                ctx.R0 = sum;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a6830, true);
            ctx.R14 = 0x20ad247;
            Recomp.PushActiveCall(0x20ad246);
            Funcs.FUN_020A6830(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad246)) { return; }
            _014:
            NTR.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20ad240, 3, true);
            // R0 = 1 is the return value on both paths; N and Z are set from it.
            ctx.R0 = 1u;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0u;
            // Frees the 60-byte local area so R13 points at the saved R4–R7 and return word again.
            ctx.R13 = ctx.R13 + 60u;
            uint jumpTarget;
            {
                uint stackOperand = ctx.R13; uint stackAddress = stackOperand;
                ctx.R4 = NTR.Memory.Read32(stackAddress);
                ctx.R5 = NTR.Memory.Read32(stackAddress + 4u);
                ctx.R6 = NTR.Memory.Read32(stackAddress + 8u);
                ctx.R7 = NTR.Memory.Read32(stackAddress + 12u);
                // Last saved word is the old R14; it becomes the jump target instead of a
                // register.
                jumpTarget = NTR.Memory.Read32(stackAddress + 16u);
                NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddress, 5, false);
                ctx.R13 = stackOperand + 20u;
                // Jump cost is charged with Thumb state taken from bit 0 of the popped target.
                NTR.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0);
                // A target equal to the entry return address is an ordinary return. Other targets
                // that match a known label resume inside this routine; for example, a popped
                // 0x20ad1ed masks to 0x20ad1ec and goes to _006.
                if ((jumpTarget & ~1u) != returnAddress)
                {
                    switch (jumpTarget & ~1u)
                    {
                        case 0x20ad1ec: goto _006;
                        case 0x20ad20c: goto _010;
                        case 0x20ad240: goto _013;
                    }
                    // Unsigned subtraction wraps any target below 0x20ad186 to a large value, so
                    // only targets from 0x20ad186 to 0x20ad24f pass this test. Such a target is
                    // inside this routine but has no label, and it throws.
                    if ((jumpTarget & ~1u) - 0x20ad186 < 0xca)
                    {
                        throw Recomp.JumpError("FUN_020AD184", 0x20ad24a, jumpTarget);
                    }
                    {
                        // Any other target is an outside address; it is reached through
                        // IndirectJump, and TailJump is then given the caller's R14 and this
                        // routine's own return address.
                        uint callerReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, jumpTarget);
                        Recomp.TailJump(ctx, callerReturn, returnAddress);
                    }
                }
            }
            // The T bit (bit 5) is taken from bit 0 of the return address, and the other CPSR bits
            // are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jumpTarget & 1u) << 5), 0xFF);
        }
    }
}
