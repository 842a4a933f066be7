/*
 * These routines work on emulated ARM7 registers and memory, and mostly read or write single
 * fields at fixed offsets from R0. Each one records its entry, charges cycles, lets the scheduler
 * handle events once Cycles reaches NextEvent, does its work and then returns through the link
 * value. A return goes straight back when the target matches the address saved at entry. Otherwise
 * IndirectJump and TailJump carry control on. Two routines save R4 and the link value on the
 * emulated stack around a call to FUN_037FFE48, and they can pick up again after that call through
 * the pending-resume mechanism.
 */
namespace RecompiledFuncs.ARM7;
using System;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM7.Recomp;
using LibRecomp.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_037FFA88(LibRecomp.RecompContext ctx)
        {
            // retaddr is the caller's return address with bit 0 cleared; the exit path compares
            // jump targets against it to spot a plain return.
            NoteEntry(0x037FFA88u); uint retaddr = ctx.R14 & ~1u;
            uint block = 0x037FFA88u;
            // Taking a pending resume picks the starting block. If none is taken, block stays at
            // the entry address and the comparison below runs. Resuming at 0x037FFA9A goes
            // straight to the store with R1 as it stands.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037FFA92u)) { block = 0x037FFA92u; }
                else if (Recomp.TakePendingResume(0x037FFA9Au)) { block = 0x037FFA9Au; }
            }
            if (block == 0x037FFA88u)
            {
                // Charges the entry block's cycles and lets pending scheduler events run before
                // any register work.
                NTRModern.ARM7.Scheduler.Cycles += 4; Recomp.NoteBlock(ctx, 0x037FFA88u); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x037FFA88); }
                uint value = ctx.R1;
                // This is a signed comparison of R1 with 0x6D, and N equal to V means R1 >= 0x6D.
                // Example: R1 = 0x70 gives diff 3 with N and V both false, so the table path runs.
                // R1 = 0x10 gives a negative diff with V false, so the else path runs.
                uint diff = value - 0x6Du;
                ctx.N = (int)diff < 0;
                ctx.V = (int)((value ^ 0x6Du) & (value ^ diff)) < 0;
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    block = 0x037FFA92u;
                }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 6;
                    // Below 0x6D, R1 becomes 0xFF - R1 with full subtract flags; for example 0x10
                    // becomes 0xEF. C clears when R1 exceeds 0xFF as an unsigned value.
                    ctx.R2 = 0x000000FFu;
                    uint minuend = ctx.R2;
                    uint subtrahend = ctx.R1;
                    uint result = minuend - subtrahend;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = minuend >= subtrahend;
                    ctx.V = (int)((minuend ^ subtrahend) & (minuend ^ result)) < 0;
                    ctx.R1 = result;
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    block = 0x037FFA9Au;
                }
            }

            // The loop lets a return that lands on one of this routine's own block addresses carry
            // on there instead of leaving.
            while (true)
            {
                if (block == 0x037FFA92u)
                {
                    // On the table path, R2 = 0x7F - R1 indexes bytes starting at the address held
                    // as a word at 0x037FFAA0. For example R1 = 0x70 reads entry 0x0F, and R1 =
                    // 0x7F reads entry 0.
                    NTRModern.ARM7.Scheduler.Cycles += 12;
                    ctx.R2 = 0x0000007Fu;
                    uint minuend = ctx.R2;
                    uint subtrahend = ctx.R1;
                    uint result = minuend - subtrahend;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = minuend >= subtrahend;
                    ctx.V = (int)((minuend ^ subtrahend) & (minuend ^ result)) < 0;
                    ctx.R2 = result;
                    ctx.R1 = LibRecomp.ARM7.Loads.Word(0x037FFAA0u);
                    ctx.R1 = NTRModern.ARM7.Memory.Read8(ctx.R1 + ctx.R2);
                }

                NTRModern.ARM7.Scheduler.Cycles += 4;
                // Both paths meet here, and the low byte of R1 is stored at R0 + 28 before the
                // return.
                NTRModern.ARM7.Memory.Write8((ctx.R0 + 28), (byte)ctx.R1);
                uint target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                block = target & ~1u;
                if (block == retaddr) break;
                if (block != 0x037FFA92u && block != 0x037FFA9Au)
                {
                    // Unsigned subtraction turns the range test into one compare. Targets from
                    // 0x037FFA8A to 0x037FFA9D lie inside the routine but are not known blocks, so
                    // they raise JumpError. Addresses below the start wrap to large values and
                    // pass.
                    if (block - 0x037FFA8Au < 0x14u) throw JumpError("FUN_037FFA88", 0x037FFA9Cu, target);
                    uint returnTo = ctx.R14;
                    // Other targets go to IndirectJump, then TailJump gets the link value read
                    // just before it and the entry return address; the loop then ends.
                    IndirectJump(ctx, target);
                    TailJump(ctx, returnTo, retaddr);
                    break;
                }
            }
            // CPSR bit 5 is replaced by bit 0 of R14, so an odd link address sets it and an even
            // one clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        public static void FUN_037FFAA4(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x037FFAA4u); uint retaddr = ctx.R14 & ~1u;
            // When a resume at 0x037FFAAE is pending and taken, the prologue and call are skipped.
            // Execution then starts at the halfword store with the registers and stack as they
            // are.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FFAAEu))
            {
                NTRModern.ARM7.Scheduler.Cycles += 10; Recomp.NoteBlock(ctx, 0x037FFAA4u); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x037FFAA4); }
                uint stack = ctx.R13;
                // R4 goes to SP-8 and the incoming link value to SP-4, which matches the pops
                // below: R4 first, then the return address into R3.
                uint frame = stack - 8;
                NTRModern.ARM7.Memory.Write32(frame, ctx.R4);
                NTRModern.ARM7.Memory.Write32((frame + 4), ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2);
                ctx.R13 = stack - 8;
                // R0 is kept in R4 so the destination survives the call; R4's old value is
                // restored from the stack on exit.
                ctx.R4 = ctx.R0;
                uint value = ctx.R1;
                // Adding zero copies R1 into R0 as the call's argument and sets N and Z from it. C
                // and V always end false, since sum equals value.
                uint sum = value + 0u;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < value;
                ctx.V = (int)((value ^ sum) & (0u ^ sum)) < 0;
                ctx.R0 = sum;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                // The odd link value 0x037FFAAF marks the return point 0x037FFAAE with bit 0 set.
                ctx.R14 = 0x037FFAAFu;
                Recomp.PushActiveCall(0x037FFAAEu);
                Funcs.FUN_037FFE48(ctx);
                Recomp.PopActiveCall();
                // While unwinding, control stays here only if TryResumeAt accepts 0x037FFAAE.
                // Otherwise the routine returns at once and leaves its stack frame in place.
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x037FFAAEu)) { return; } }
            }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // The call's result in R0 is stored as a halfword at R4 + 30.
            NTRModern.ARM7.Memory.Write16((ctx.R4 + 30), (ushort)ctx.R0);
            ctx.R4 = NTRModern.ARM7.Memory.Read32(ctx.R13);
            ctx.R13 += 4;
            // The saved link value is popped into R3 and used as the target, so the exit state bit
            // comes from it rather than from the current R14.
            ctx.R3 = NTRModern.ARM7.Memory.Read32(ctx.R13);
            ctx.R13 += 4;
            uint target = ctx.R3;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != retaddr)
            {
                // Targets from 0x037FFAA6 to 0x037FFAB5 lie inside this routine and raise
                // JumpError.
                if ((target & ~1u) - 0x037FFAA6u < 0x10u) throw JumpError("FUN_037FFAA4", 0x037FFAB4u, target);
                uint returnTo = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, returnTo, retaddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
        }

        public static void FUN_037FFAB8(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x037FFAB8u); uint retaddr = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 4; Recomp.NoteBlock(ctx, 0x037FFAB8u); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x037FFAB8); }
            // Stores the low byte of R1 at R0 + 29 and leaves the flags unchanged.
            NTRModern.ARM7.Memory.Write8((ctx.R0 + 29), (byte)ctx.R1);
            uint target = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != retaddr)
            {
                // After bit 0 is cleared, only 0x037FFABA falls inside this routine, so only that
                // target raises JumpError.
                if ((target & ~1u) - 0x037FFABAu < 2u) throw JumpError("FUN_037FFAB8", 0x037FFABAu, target);
                uint returnTo = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, returnTo, retaddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        public static void FUN_037FFABC(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x037FFABCu); uint retaddr = ctx.R14 & ~1u;
            // Works like FUN_037FFAA4, with the resume point after the call at 0x037FFAC6.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FFAC6u))
            {
                NTRModern.ARM7.Scheduler.Cycles += 10; Recomp.NoteBlock(ctx, 0x037FFABCu); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x037FFABC); }
                uint stack = ctx.R13;
                uint frame = stack - 8;
                NTRModern.ARM7.Memory.Write32(frame, ctx.R4);
                NTRModern.ARM7.Memory.Write32((frame + 4), ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2);
                ctx.R13 = stack - 8;
                ctx.R4 = ctx.R0;
                uint value = ctx.R1;
                uint sum = value + 0u;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < value;
                ctx.V = (int)((value ^ sum) & (0u ^ sum)) < 0;
                ctx.R0 = sum;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x037FFAC7u;
                Recomp.PushActiveCall(0x037FFAC6u);
                Funcs.FUN_037FFE48(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x037FFAC6u)) { return; } }
            }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // The only difference from FUN_037FFAA4 is the destination: the halfword goes to R4 +
            // 32.
            NTRModern.ARM7.Memory.Write16((ctx.R4 + 32), (ushort)ctx.R0);
            ctx.R4 = NTRModern.ARM7.Memory.Read32(ctx.R13);
            ctx.R13 += 4;
            ctx.R3 = NTRModern.ARM7.Memory.Read32(ctx.R13);
            ctx.R13 += 4;
            uint target = ctx.R3;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != retaddr)
            {
                // Targets from 0x037FFABE to 0x037FFACD raise JumpError.
                if ((target & ~1u) - 0x037FFABEu < 0x10u) throw JumpError("FUN_037FFABC", 0x037FFACCu, target);
                uint returnTo = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, returnTo, retaddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
        }

        public static void FUN_037FFAD0(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x037FFAD0u); uint retaddr = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 6; Recomp.NoteBlock(ctx, 0x037FFAD0u); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x037FFAD0); }
            // Loads the constant 3 and updates only N and Z, which both end false; C and V keep
            // their earlier values.
            uint value = 3u;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0u;
            ctx.R1 = value;
            // Stores the byte 3 at R0 + 2.
            NTRModern.ARM7.Memory.Write8((ctx.R0 + 2), (byte)ctx.R1);
            uint target = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != retaddr)
            {
                if ((target & ~1u) - 0x037FFAD2u < 4u) throw JumpError("FUN_037FFAD0", 0x037FFAD4u, target);
                uint returnTo = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, returnTo, retaddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        public static void FUN_037FFAD8(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x037FFAD8u); uint retaddr = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 10; Recomp.NoteBlock(ctx, 0x037FFAD8u); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x037FFAD8); }
            // Keeps only bit 0 of the byte at R0 + 3 by shifting left and then right by 31. For
            // example 0x05 becomes 0x80000000 and then 1, while 0x04 becomes 0.
            ctx.R0 = NTRModern.ARM7.Memory.Read8((ctx.R0 + 3));
            ctx.R0 = ctx.R0 << 31;
            uint result = ctx.R0 >> 31;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            // C takes bit 30 of the shifted value, which is always zero after a left shift by 31,
            // so C ends false. N is false because the result is at most 1, and Z is set when bit 0
            // was clear.
            ctx.C = (ctx.R0 & 0x40000000u) != 0u;
            ctx.R0 = result;
            uint target = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != retaddr)
            {
                // Targets from 0x037FFADA to 0x037FFADF raise JumpError.
                if ((target & ~1u) - 0x037FFADAu < 6u) throw JumpError("FUN_037FFAD8", 0x037FFADEu, target);
                uint returnTo = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, returnTo, retaddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
