/*
 * Five guest routines run here against the shared RecompContext registers, guest Memory and the
 * Scheduler cycle counter. Four of them build a two-word block on the guest stack: a constant
 * word, then a word derived from R1. They pass its address in R1 to FUN_020B0008 and then in R0 to
 * FUN_020A414C, and restore the saved registers. FUN_020A450C instead fills a three-word record at
 * R0 and returns at once. All five charge fetch, memory and jump cycles as they go and check the
 * return address against the caller's before leaving, and the four callers can resume mid-body
 * after an interrupted call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A4490(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A4490);
            // Holds the caller's return address with bit 0 cleared. The exit path compares the
            // popped address against it to choose between a plain return and an indirect jump.
            uint R14_2392197_original = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the point after the matching
            // call. That skips the cycle charge, the event check and the register push, so the
            // guest stack frame and R4 must still hold what the interrupted run left there.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A44A0)) goto resume_20A44A0;
                if (Recomp.TakePendingResume(0x020A44A6)) goto resume_20A44A6;
            }
            // Fetch cycles are charged before any work. If the total then reaches
            // Scheduler.NextEvent, pending events run before the body.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4480, 8, true);
            Recomp.NoteBlock(ctx, 0x020A4490);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A4490);
            {
                // Pushes R2, R3, R4 and R14 as four ascending words below R13, with R2 at the
                // lowest address, then lowers R13 by 16. The sequential-access discount reported
                // by CPUTiming is subtracted from the cycle count.
                uint R13_2392197 = ctx.R13;
                uint __209F4CC = R13_2392197 - 16;
                Memory.Write32(__209F4CC,  ctx.R2);
                Memory.Write32(__209F4CC + 4,  ctx.R3);
                Memory.Write32(__209F4CC + 8,  ctx.R4);
                Memory.Write32(__209F4CC + 12,  ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__209F4CC, 4, true);
                ctx.R13 = R13_2392197 - 16;
            }
            // Charges the cycle cost of loading the constant word that ends up in R2.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A44A8);
            ctx.R2 = 0x05000002;
            // R4 keeps the frame base so the same address can be handed to the second call. The
            // words at R13 and R13+4 form the argument block.
            ctx.R4 = ctx.R13;
            // The block's second word is the caller's R1.
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            {
                // Computes R1 = R4 + 0 with flags. N and Z follow the address, while C and V
                // always end false because adding zero cannot carry or overflow. R1 now points at
                // the block for FUN_020B0008.
                uint R12_2392191 = ctx.R4;
                uint __2392195 = 0u;
                uint __2392196 = R12_2392191 + __2392195;
                ctx.N = (int)__2392196 < 0;
                ctx.Z = __2392196 == 0;
                ctx.C = __2392196 < R12_2392191;
                ctx.V = (int)((R12_2392191 ^ __2392196) & (__2392195 ^ __2392196)) < 0;
                ctx.R1 = __2392196;
            }
            // The block's first word is the constant held in R2.
            Memory.Write32(ctx.R13, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
            // Sets the return address to 0x020A44A0 with bit 0 set, marking a Thumb return.
            // PushActiveCall records the same point without that bit.
            ctx.R14 = 0x020A44A1;
            Recomp.PushActiveCall(0x020A44A0);
            FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this return point is not the one being resumed, the
            // routine leaves at once. It does not restore registers or R13.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A44A0)) return;
        resume_20A44A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A44A0, 3, true);
            {
                // R0 takes the value of R4, the register the block address was placed in, as the
                // argument for FUN_020A414C.
                uint R12_2392191 = ctx.R4;
                uint __2392195 = 0u;
                uint __2392196 = R12_2392191 + __2392195;
                ctx.N = (int)__2392196 < 0;
                ctx.Z = __2392196 == 0;
                ctx.C = __2392196 < R12_2392191;
                ctx.V = (int)((R12_2392191 ^ __2392196) & (__2392195 ^ __2392196)) < 0;
                ctx.R0 = __2392196;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A44A7;
            Recomp.PushActiveCall(0x020A44A6);
            FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A44A6)) return;
        resume_20A44A6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A44A0, 1, true);
            uint R13_2392210_saved = ctx.R13;
            uint R14_2392210;
            {
                // Pops R2, R3 and R4, and reads the saved return address into a local instead of
                // R14. R13 is then raised by 16, matching the push.
                uint __209FCCC = R13_2392210_saved;
                ctx.R2 = Memory.Read32(__209FCCC);
                ctx.R3 = Memory.Read32(__209FCCC + 4);
                ctx.R4 = Memory.Read32(__209FCCC + 8);
                R14_2392210 = Memory.Read32(__209FCCC + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__209FCCC, 4, false);
                ctx.R13 = R13_2392210_saved + 16;
            }
            // The jump cost depends on whether bit 0 of the popped address selects a Thumb return.
            Scheduler.Cycles += CPUTiming.JumpCycles(R14_2392210, (R14_2392210 & 1) != 0);
            // A popped address equal to the caller's, ignoring bit 0, is a plain return. Anything
            // else is dispatched as a jump.
            if ((R14_2392210 & ~1u) != R14_2392197_original)
            {
                // Unsigned subtraction singles out addresses inside this body, 0x020A4492 through
                // 0x020A44AB. For example, 0x020A44A6 - 0x020A4492 = 20 < 26, so that address
                // throws. Addresses below 0x020A4492 wrap to huge values and pass on.
                if ((R14_2392210 & ~1u) - 0x020A4492 < 26)
                    throw Recomp.JumpError(nameof(FUN_020A4490), 0x020A44A6, R14_2392210);
                // R14 is captured before IndirectJump runs. TailJump then receives it together
                // with the caller's return address.
                uint R14_2392207 = ctx.R14;
                Recomp.IndirectJump(ctx, R14_2392210);
                Recomp.TailJump(ctx, R14_2392207, R14_2392197_original);
            }
            // Only CPSR bit 5 changes. It is copied from bit 0 of the popped return address,
            // which the pop above never writes.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((R14_2392210 & 1u) << 5), 0xFF);
        }

        public static void FUN_020A44AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A44AC);
            uint R14_2392197_original = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Besides the points after each call, the two labels where R1 is set to 0 or 1 can
                // also be resumed.
                if (Recomp.TakePendingResume(0x020A44BA)) goto resume_20A44BA;
                if (Recomp.TakePendingResume(0x020A44BC)) goto resume_20A44BC;
                if (Recomp.TakePendingResume(0x020A44C6)) goto resume_20A44C6;
                if (Recomp.TakePendingResume(0x020A44CC)) goto resume_20A44CC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A44A0, 5, true);
            Recomp.NoteBlock(ctx, 0x020A44AC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A44AC);
            {
                uint R13_2392197 = ctx.R13;
                uint __2392214 = R13_2392197 - 16;
                Memory.Write32(__2392214,  ctx.R2);
                Memory.Write32(__2392214 + 4,  ctx.R3);
                Memory.Write32(__2392214 + 8,  ctx.R4);
                Memory.Write32(__2392214 + 12,  ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__2392214, 4, true);
                ctx.R13 = R13_2392197 - 16;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A44D0);
            ctx.R2 = 0x01000008;
            {
                // Only Z is updated, from R1 == 0. N, C and V keep their incoming values.
                uint R1_2392195 = ctx.R1;
                ctx.Z = R1_2392195 == 0;
            }
            Memory.Write32(ctx.R13, ctx.R2);
            // Normalises R1 to a flag. Zero stays 0 through the fall-through into resume_20A44BA,
            // and any other value becomes 1 (R1 = 7 gives 1). Each path charges its own branch or
            // fetch cycles.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A44BA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A44A0, 2, true);
                ctx.R1 = 0x00000001;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A44BC, true);
                goto resume_20A44BC;
            }
        resume_20A44BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A44A0, 1, true);
            ctx.R1 = 0x00000000;
        resume_20A44BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A44A0, 2, true) + CPUTiming.FetchCycles(0x020A44C0, 3, true);
            // The constant is already stored at R13, so the 0/1 value becomes the second word.
            // From here the flow matches FUN_020A4490.
            ctx.R4 = ctx.R13;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            {
                uint R12_2392191 = ctx.R4;
                uint __2392195 = 0u;
                uint __2392196 = R12_2392191 + __2392195;
                ctx.N = (int)__2392196 < 0;
                ctx.Z = __2392196 == 0;
                ctx.C = __2392196 < R12_2392191;
                ctx.V = (int)((R12_2392191 ^ __2392196) & (__2392195 ^ __2392196)) < 0;
                ctx.R1 = __2392196;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
            ctx.R14 = 0x020A44C7;
            Recomp.PushActiveCall(0x020A44C6);
            FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A44C6)) return;
        resume_20A44C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A44C0, 3, true);
            {
                // R0 takes R4, which was set to the frame base at resume_20A44BC. Both branch
                // paths therefore hand the same block to FUN_020A414C.
                uint R4_2392204 = ctx.R4;
                uint __2392205 = 0u;
                uint __2392206 = R4_2392204 + __2392205;
                ctx.N = (int)__2392206 < 0;
                ctx.Z = __2392206 == 0;
                ctx.C = __2392206 < R4_2392204;
                ctx.V = (int)((R4_2392204 ^ __2392206) & (__2392205 ^ __2392206)) < 0;
                ctx.R0 = __2392206;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A44CD;
            Recomp.PushActiveCall(0x020A44CC);
            FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A44CC)) return;
        resume_20A44CC:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A44C0, 1, true);
            uint R13_2367009_saved = ctx.R13;
            uint R14_2367009;
            {
                uint __209FCCC = R13_2367009_saved;
                ctx.R2 = Memory.Read32(__209FCCC);
                ctx.R3 = Memory.Read32(__209FCCC + 4);
                ctx.R4 = Memory.Read32(__209FCCC + 8);
                R14_2367009 = Memory.Read32(__209FCCC + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__209FCCC, 4, false);
                ctx.R13 = R13_2367009_saved + 16;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(R14_2367009, (R14_2367009 & 1) != 0);
            if ((R14_2367009 & ~1u) != R14_2392197_original)
            {
                // A popped address that lands on either internal label continues in this body
                // instead of jumping out. On that path R13 is already raised by 16 and no new push
                // runs before the stores.
                switch (R14_2367009 & ~1u)
                {
                    case 0x020A44BA:
                        goto resume_20A44BA;
                    case 0x020A44BC:
                        goto resume_20A44BC;
                }
                // Any other address from 0x020A44AE through 0x020A44D3 (0x020A44AE + 37) lies
                // inside the routine and throws.
                if ((R14_2367009 & ~1u) - 0x020A44AE < 38)
                    throw Recomp.JumpError(nameof(FUN_020A44AC), 0x020A44CC, R14_2367009);
                uint R14_2367006 = ctx.R14;
                Recomp.IndirectJump(ctx, R14_2367009);
                Recomp.TailJump(ctx, R14_2367006, R14_2392197_original);
            }
            // Applies the same Thumb-bit update as in FUN_020A4490, taken from the popped return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((R14_2367009 & 1u) << 5), 0xFF);
        }

        public static void FUN_020A44D4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A44D4);
            uint R14_2392197_original = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A44E4)) goto resume_20A44E4;
                if (Recomp.TakePendingResume(0x020A44EA)) goto resume_20A44EA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A44C0, 6, true) + CPUTiming.FetchCycles(0x020A44E0, 2, true);
            Recomp.NoteBlock(ctx, 0x020A44D4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A44D4);
            {
                uint R13_2392197 = ctx.R13;
                uint __2392204 = R13_2392197 - 16;
                Memory.Write32(__2392204,  ctx.R2);
                Memory.Write32(__2392204 + 4,  ctx.R3);
                Memory.Write32(__2392204 + 8,  ctx.R4);
                Memory.Write32(__2392204 + 12,  ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__2392204, 4, true);
                ctx.R13 = R13_2392197 - 16;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A44EC);
            // Only the constant differs from FUN_020A4490. The block layout and both calls are the
            // same.
            ctx.R2 = 0x05000004;
            ctx.R4 = ctx.R13;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            {
                uint R12_2392191 = ctx.R4;
                uint __2392195 = 0u;
                uint __2392196 = R12_2392191 + __2392195;
                ctx.N = (int)__2392196 < 0;
                ctx.Z = __2392196 == 0;
                ctx.C = __2392196 < R12_2392191;
                ctx.V = (int)((R12_2392191 ^ __2392196) & (__2392195 ^ __2392196)) < 0;
                ctx.R1 = __2392196;
            }
            Memory.Write32(ctx.R13, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
            ctx.R14 = 0x020A44E5;
            Recomp.PushActiveCall(0x020A44E4);
            FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A44E4)) return;
        resume_20A44E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A44E0, 3, true);
            {
                // R0 again takes the frame base kept in R4, so FUN_020A414C sees the same block
                // that FUN_020B0008 received.
                uint R12_2392200 = ctx.R4;
                uint __2392201 = 0u;
                uint __2392202 = R12_2392200 + __2392201;
                ctx.N = (int)__2392202 < 0;
                ctx.Z = __2392202 == 0;
                ctx.C = __2392202 < R12_2392200;
                ctx.V = (int)((R12_2392200 ^ __2392202) & (__2392201 ^ __2392202)) < 0;
                ctx.R0 = __2392202;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A44EB;
            Recomp.PushActiveCall(0x020A44EA);
            FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A44EA)) return;
        resume_20A44EA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A44E0, 1, true);
            uint R13_2360212_saved = ctx.R13;
            uint R14_2360212;
            {
                uint __209FCCC = R13_2360212_saved;
                ctx.R2 = Memory.Read32(__209FCCC);
                ctx.R3 = Memory.Read32(__209FCCC + 4);
                ctx.R4 = Memory.Read32(__209FCCC + 8);
                R14_2360212 = Memory.Read32(__209FCCC + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__209FCCC, 4, false);
                ctx.R13 = R13_2360212_saved + 16;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(R14_2360212, (R14_2360212 & 1) != 0);
            if ((R14_2360212 & ~1u) != R14_2392197_original)
            {
                // The inside-body range is 0x020A44D6 through 0x020A44EF, 26 addresses. It
                // includes the return point 0x020A44EA after the second call.
                if ((R14_2360212 & ~1u) - 0x020A44D6 < 26)
                    throw Recomp.JumpError(nameof(FUN_020A44D4), 0x020A44EA, R14_2360212);
                uint R14_2360209 = ctx.R14;
                Recomp.IndirectJump(ctx, R14_2360212);
                Recomp.TailJump(ctx, R14_2360209, R14_2392197_original);
            }
            // Bit 5 comes from bit 0 of the popped return address, as in the other routines.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((R14_2360212 & 1u) << 5), 0xFF);
        }

        public static void FUN_020A44F0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A44F0);
            uint R14_2392197_original = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A4502)) goto resume_20A4502;
                if (Recomp.TakePendingResume(0x020A4508)) goto resume_20A4508;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A44E0, 8, true) + CPUTiming.FetchCycles(0x020A4500, 1, true);
            Recomp.NoteBlock(ctx, 0x020A44F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A44F0);
            {
                uint R13_2392197 = ctx.R13;
                uint __2392212 = R13_2392197 - 16;
                Memory.Write32(__2392212,  ctx.R2);
                Memory.Write32(__2392212 + 4,  ctx.R3);
                Memory.Write32(__2392212 + 8,  ctx.R4);
                Memory.Write32(__2392212 + 12,  ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__2392212, 4, true);
                ctx.R13 = R13_2392197 - 16;
            }
            // Builds R2 = 2 << 10 = 2048 (0x800) without a literal load. Unlike the sibling
            // routines, no ReadWordCycles charge is made here.
            ctx.R2 = 0x00000002;
            ctx.R2 = ctx.R2 << 10;
            ctx.R4 = ctx.R13;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            {
                uint R12_2392204 = ctx.R4;
                uint __2392205 = 0u;
                uint __2392206 = R12_2392204 + __2392205;
                ctx.N = (int)__2392206 < 0;
                ctx.Z = __2392206 == 0;
                ctx.C = __2392206 < R12_2392204;
                ctx.V = (int)((R12_2392204 ^ __2392206) & (__2392205 ^ __2392206)) < 0;
                ctx.R1 = __2392206;
            }
            Memory.Write32(ctx.R13, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
            ctx.R14 = 0x020A4503;
            Recomp.PushActiveCall(0x020A4502);
            FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4502)) return;
        resume_20A4502:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4500, 3, true);
            {
                // The block address in R4 becomes the argument in R0 for FUN_020A414C.
                uint R12_2392199 = ctx.R4;
                uint __2392200 = 0u;
                uint __2392201 = R12_2392199 + __2392200;
                ctx.N = (int)__2392201 < 0;
                ctx.Z = __2392201 == 0;
                ctx.C = __2392201 < R12_2392199;
                ctx.V = (int)((R12_2392199 ^ __2392201) & (__2392200 ^ __2392201)) < 0;
                ctx.R0 = __2392201;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A4509;
            Recomp.PushActiveCall(0x020A4508);
            FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4508)) return;
        resume_20A4508:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4500, 1, true);
            uint R13_2380811_saved = ctx.R13;
            uint R14_2380811;
            {
                uint __209FCCC = R13_2380811_saved;
                ctx.R2 = Memory.Read32(__209FCCC);
                ctx.R3 = Memory.Read32(__209FCCC + 4);
                ctx.R4 = Memory.Read32(__209FCCC + 8);
                R14_2380811 = Memory.Read32(__209FCCC + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__209FCCC, 4, false);
                ctx.R13 = R13_2380811_saved + 16;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(R14_2380811, (R14_2380811 & 1) != 0);
            if ((R14_2380811 & ~1u) != R14_2392197_original)
            {
                // The range runs from 0x020A44F2 through 0x020A4509. The return point after the
                // second call, 0x020A4508, falls inside it and would throw.
                if ((R14_2380811 & ~1u) - 0x020A44F2 < 24)
                    throw Recomp.JumpError(nameof(FUN_020A44F0), 0x020A4508, R14_2380811);
                uint R14_2380808 = ctx.R14;
                Recomp.IndirectJump(ctx, R14_2380811);
                Recomp.TailJump(ctx, R14_2380808, R14_2392197_original);
            }
            // Bit 5 is copied from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((R14_2380811 & 1u) << 5), 0xFF);
        }

        public static void FUN_020A450C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A450C);
            // No registers are pushed. R14 itself is the return address checked at exit.
            uint R14_2392197_original = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4500, 6, true);
            Recomp.NoteBlock(ctx, 0x020A450C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A450C);
            // Sets the flags as for setting R1 to zero: N false and Z true. C and V are left
            // untouched.
            ctx.N = false;
            ctx.Z = true;
            ctx.R1 = 0x00000000;
            // Zeros the words at R0+4 and R0+8 before the constant goes to R0+0, giving a
            // three-word record. R0 is not changed, so the caller still holds the record's
            // address.
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A4518);
            ctx.R1 = 0x0210907C;
            Memory.Write32(ctx.R0, ctx.R1);
            // The return target is R14 as it stood on entry, since nothing in between writes R14.
            uint R14_2392193 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(R14_2392193, (R14_2392193 & 1) != 0);
            if ((R14_2392193 & ~1u) != R14_2392197_original)
            {
                // Only 0x020A450E through 0x020A451B count as inside the routine. An address there
                // throws instead of jumping.
                if ((R14_2392193 & ~1u) - 0x020A450E < 14)
                    throw Recomp.JumpError(nameof(FUN_020A450C), 0x020A4516, R14_2392193);
                uint R14_2392195 = ctx.R14;
                Recomp.IndirectJump(ctx, R14_2392193);
                Recomp.TailJump(ctx, R14_2392195, R14_2392197_original);
            }
            // Bit 5 is taken from R14 bit 0, the same return address checked above.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
