/*
 * Emulates two Thumb routines on a shared RecompContext, keeping registers, condition flags, the
 * stack in Memory and Scheduler.Cycles in step. Each routine charges fetch cycles and lets due
 * events run. It then pushes its saved registers below R13, runs its body, pops them again and
 * returns through the popped link value. Calls to other Funcs routines set R14 to a return address
 * with bit 0 set and are bracketed by PushActiveCall and PopActiveCall. Labels named resume_ let a
 * pending resume re-enter a routine just after a call, and an unwinding callee makes the caller
 * leave at once unless TryResumeAt claims the return address.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_0200A994 @ 0x0200A994..0x0200A9C4 [Thumb]
        public static void FUN_0200A994(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200A994);
            // Entry link with bit 0 cleared; the epilogue compares the popped return address
            // against it to tell a plain return from any other jump.
            uint __lr = ctx.R14 & ~(uint)1u;
            // Each TakePendingResume matches one address just after a call or a branch target. A
            // match skips the prologue and the cycle charge below, carrying on with whatever
            // registers and stack ctx already holds.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200A9A4)) goto resume_0200A9A4;
                if (Recomp.TakePendingResume(0x0200A9AC)) goto resume_0200A9AC;
                if (Recomp.TakePendingResume(0x0200A9B2)) goto resume_0200A9B2;
                if (Recomp.TakePendingResume(0x0200A9BC)) goto resume_0200A9BC;
                if (Recomp.TakePendingResume(0x0200A9C0)) goto resume_0200A9C0;
            }
            // Charges the fetches from the entry up to the first call; the two FetchCycles calls
            // cover separate address blocks.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A980, 6, true) + CPUTiming.FetchCycles(0x0200A9A0, 2, true);
            Recomp.NoteBlock(ctx, 0x0200A994);
            // Events run before the frame is pushed, so they see the caller's R13.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200A994);
            }
            // Pushes R3 to R7 and R14 as six words, lowest register at the lowest address; the pop
            // in the epilogue reads back the same 24 bytes.
            uint sp = ctx.R13;
            uint push_sp = sp - 24u;
            Memory.Write32(push_sp, ctx.R3);
            Memory.Write32(push_sp + 4u, ctx.R4);
            Memory.Write32(push_sp + 8u, ctx.R5);
            Memory.Write32(push_sp + 12u, ctx.R6);
            Memory.Write32(push_sp + 16u, ctx.R7);
            Memory.Write32(push_sp + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(push_sp, 6, true);
            ctx.R13 = sp - 24u;
            // The arguments move into R5 (first) and R4 (second), registers this frame saved, so
            // they are kept here across the calls below.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R0 = 14u;
            {
                // Adding zero copies R5 into R1 and always leaves C and V clear; N and Z are not
                // touched.
                var a = ctx.R5;
                var b = 0U;
                var result = a + b;
                ctx.C = result < a;
                ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
                ctx.R1 = result;
            }
            {
                // With R2 = 0, the first call gets R0 = 14, R1 = first argument, R2 = 0.
                var result = 0U;
                ctx.N = result >> 31 != 0;
                ctx.Z = result == 0;
                ctx.R2 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006050, true);
            // Return address 0x0200A9A4 with bit 0 set to mark Thumb code; PushActiveCall takes
            // the even form.
            ctx.R14 = 0x0200A9A5;
            Recomp.PushActiveCall(0x0200A9A4);
            FUN_02006050(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress and TryResumeAt declines this address, the
            // routine returns without its epilogue, leaving R3 to R7 and R13 as they are.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A9A4)) return;
resume_0200A9A4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A9A0, 2, true);
            {
                // Compares R0 with zero: Z is set only when the call returned 0, C is always set
                // and V always clear. For example, R0 = 0 jumps straight to the epilogue, so the
                // loop never runs.
                var a = ctx.R0;
                var b = 0U;
                var result = a - b;
                ctx.N = result >> 31 != 0;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = ((a ^ b) & (a ^ result)) >> 31 != 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A9C0, true);
                goto resume_0200A9C0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A9A0, 2, true);
            // Loop values held in saved registers: R6 = 14 and R7 = 0 are copied into R0 and R2
            // before each repeat call.
            ctx.R6 = 14u;
            ctx.R7 = 0u;
resume_0200A9AC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A9A0, 3, true);
            // Loop head; the event check here lets due events run on every pass, not only at
            // entry.
            Recomp.NoteBlock(ctx, 0x0200A9AC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200A9AC);
            }
            {
                // Passes the second argument, kept in R4, as R0 to FUN_0200056A.
                var a = ctx.R4;
                var b = 0U;
                var result = a + b;
                ctx.N = result >> 31 != 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            // The target expression works out to 0x0200056A, because the shifted term is zero.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200056A + (0u << 30) * (1u - 0), true);
            ctx.R14 = 0x0200A9B3;
            Recomp.PushActiveCall(0x0200A9B2);
            FUN_0200056A(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A9B2)) return;
resume_0200A9B2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A9A0, 5, true);
            // Rebuilds the first call's arguments from R6, R5 and R7: R0 = 14, R1 = first
            // argument, R2 = 0.
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R5;
            {
                var a = ctx.R7;
                var b = 0U;
                var result = a + b;
                ctx.N = result >> 31 != 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((a ^ result) & (b ^ result)) >> 31 != 0;
                ctx.R2 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006050, true);
            ctx.R14 = 0x0200A9BD;
            Recomp.PushActiveCall(0x0200A9BC);
            FUN_02006050(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A9BC)) return;
resume_0200A9BC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A9A0, 2, true);
            {
                var a = ctx.R0;
                var b = 0U;
                var result = a - b;
                ctx.N = result >> 31 != 0;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = ((a ^ b) & (a ^ result)) >> 31 != 0;
            }
            // A nonzero result goes back to the loop head, so FUN_0200056A runs once for each
            // nonzero result of FUN_02006050; zero falls through to the epilogue.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A9AC, true);
                goto resume_0200A9AC;
            }
resume_0200A9C0:;
            // The body runs once; every path inside returns, throws or jumps to a label.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200A9C0, 1, true);
                uint pop_sp = ctx.R13;
                uint sp0 = pop_sp;
                ctx.R3 = Memory.Read32(sp0);
                ctx.R4 = Memory.Read32(sp0 + 4u);
                ctx.R5 = Memory.Read32(sp0 + 8u);
                ctx.R6 = Memory.Read32(sp0 + 12u);
                ctx.R7 = Memory.Read32(sp0 + 16u);
                // The saved R14 is read as the jump target instead of into a register, matching a
                // pop into the program counter.
                uint __dest_ret__ = Memory.Read32(sp0 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp0, 6, false);
                ctx.R13 = pop_sp + 24u;
                // Bit 0 of the target tells JumpCycles whether the destination is Thumb code.
                Scheduler.Cycles += CPUTiming.JumpCycles(__dest_ret__, (__dest_ret__ & 1u) != 0);
                // The popped address matches the caller's return address, so this is an ordinary
                // return. CPSR bit 5 is set from bit 0 of the popped return address and the other
                // bits are kept.
                if ((__dest_ret__ & ~(uint)1u) == __lr)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~(uint)32u) | ((__dest_ret__ & 1u) << 5), 0xFF);
                    return;
                }
                // The two label addresses re-enter this routine, the listed unlabeled halfwords
                // inside it throw, and every other target goes through IndirectJump.
                switch (__dest_ret__ & ~(uint)1u)
                {
                    case 0x0200A9AC:
                        goto resume_0200A9AC;
                    case 0x0200A9C0:
                        goto resume_0200A9C0;
                    // These addresses inside the routine have no label to resume at, so JumpError
                    // reports a jump from 0x0200A9C0.
                    case 0x0200A996:
                    case 0x0200A998:
                    case 0x0200A99A:
                    case 0x0200A99C:
                    case 0x0200A99E:
                    case 0x0200A9A0:
                    case 0x0200A9A2:
                    case 0x0200A9A4:
                    case 0x0200A9A6:
                    case 0x0200A9A8:
                    case 0x0200A9AA:
                    case 0x0200A9AE:
                    case 0x0200A9B0:
                    case 0x0200A9B2:
                    case 0x0200A9B4:
                    case 0x0200A9B6:
                    case 0x0200A9B8:
                    case 0x0200A9BA:
                    case 0x0200A9BC:
                    case 0x0200A9BE:
                        throw Recomp.JumpError(nameof(FUN_0200A994), 0x0200A9C0, __dest_ret__);
                    default:
                        // R14 is read before IndirectJump runs, and TailJump receives both it and
                        // the entry link value.
                        uint __dest_link__ = ctx.R14;
                        Recomp.IndirectJump(ctx, __dest_ret__);
                        Recomp.TailJump(ctx, __dest_link__, __lr);
                        ctx.WriteCPSR((ctx.CPSR & ~(uint)32u) | ((__dest_ret__ & 1u) << 5), 0xFF);
                        return;
                }
            } while (false);
        }

        // FUN_0200A9C4 @ 0x0200A9C4..0x0200A9E0 [Thumb]
        public static void FUN_0200A9C4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200A9C4);
            uint __lr = ctx.R14 & ~(uint)1u;
            // Two resume points: just after the call and at the epilogue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200A9CE)) goto resume_0200A9CE;
                if (Recomp.TakePendingResume(0x0200A9DA)) goto resume_0200A9DA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A9C0, 5, true);
            Recomp.NoteBlock(ctx, 0x0200A9C4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200A9C4);
            }
            // Pushes R3 and R14 as two words; the epilogue pops the same 8 bytes.
            uint sp = ctx.R13;
            uint push_sp = sp - 8u;
            Memory.Write32(push_sp, ctx.R3);
            Memory.Write32(push_sp + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(push_sp, 2, true);
            ctx.R13 = sp - 8u;
            // R2 = 15 << 8 = 0xF00 (3840). C takes bit 24 of the unshifted value, the last bit
            // shifted out, which is 0 for 15, and N and Z end up clear.
            ctx.R2 = 15u;
            {
                var result = ctx.R2 << 8;
                ctx.N = result >> 31 != 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R2 & 0x1000000) != 0;
                ctx.R2 = result;
            }
            // FUN_0200A9E0 gets R0 and R1 as this routine received them and R2 = 0xF00.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A9E0, true);
            ctx.R14 = 0x0200A9CF;
            Recomp.PushActiveCall(0x0200A9CE);
            FUN_0200A9E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A9CE)) return;
resume_0200A9CE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A9C0, 2, true);
            {
                // Z is set only when FUN_0200A9E0 returned 0.
                var a = ctx.R0;
                var b = 0U;
                var result = a - b;
                ctx.N = result >> 31 != 0;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = ((a ^ b) & (a ^ result)) >> 31 != 0;
            }
            // On a zero result, reads the word at 0x021166AC + 4 and stores a halfword 0 at that
            // pointer plus 22; on any other result nothing is written.
            if (ctx.Z)
            {
                // Four fetches plus the cycles of the word read at 0x0200A9DC.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A9C0, 4, true) + CPUTiming.ReadWordCycles(0x0200A9DC);
                ctx.R1 = 0x021166AC;
                {
                    var result = 0U;
                    ctx.N = result >> 31 != 0;
                    ctx.Z = result == 0;
                    ctx.R2 = result;
                }
                // R1 becomes the pointer read from 0x021166B0; the store below writes the low 16
                // bits of R2, which is 0.
                ctx.R1 = Loads.Word(ctx.R1 + 4u);
                Memory.Write16(ctx.R1 + 22u, (ushort)ctx.R2);
            }
            else
            {
                // A nonzero result only pays the branch cost before reaching the epilogue.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A9DA, true);
            }
resume_0200A9DA:;
            // Unlike the first routine's epilogue, a popped target of 0x0200A9DA loops back here
            // with continue and pops a further frame.
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200A9C0, 1, true);
                uint pop_sp = ctx.R13;
                uint sp0 = pop_sp;
                ctx.R3 = Memory.Read32(sp0);
                uint __dest_ret__ = Memory.Read32(sp0 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp0, 2, false);
                ctx.R13 = pop_sp + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__dest_ret__, (__dest_ret__ & 1u) != 0);
                // __lr had bit 0 cleared at entry, so a return address with bit 0 set still
                // compares equal.
                if ((__dest_ret__ & ~(uint)1u) == __lr)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~(uint)32u) | ((__dest_ret__ & 1u) << 5), 0xFF);
                    return;
                }
                switch (__dest_ret__ & ~(uint)1u)
                {
                    case 0x0200A9DA:
                        continue;
                    // Addresses inside this routine that are not resume points throw, naming
                    // 0x0200A9DA as where the jump came from.
                    case 0x0200A9C6:
                    case 0x0200A9C8:
                    case 0x0200A9CA:
                    case 0x0200A9CC:
                    case 0x0200A9CE:
                    case 0x0200A9D0:
                    case 0x0200A9D2:
                    case 0x0200A9D4:
                    case 0x0200A9D6:
                    case 0x0200A9D8:
                    case 0x0200A9DC:
                    case 0x0200A9DE:
                        throw Recomp.JumpError(nameof(FUN_0200A9C4), 0x0200A9DA, __dest_ret__);
                    default:
                        uint __dest_link__ = ctx.R14;
                        Recomp.IndirectJump(ctx, __dest_ret__);
                        Recomp.TailJump(ctx, __dest_link__, __lr);
                        ctx.WriteCPSR((ctx.CPSR & ~(uint)32u) | ((__dest_ret__ & 1u) << 5), 0xFF);
                        return;
                }
            }
        }
    }
}
