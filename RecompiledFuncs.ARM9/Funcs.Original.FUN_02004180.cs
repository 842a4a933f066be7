/*
 * Runs the guest routine at 0x02004180 on the register file in ctx, adding each block's fetch,
 * load and jump costs to Scheduler.Cycles. It first calls the hook whose address is stored at
 * 0x02113d24 when that word is nonzero. It then pushes R0–R3, R13 and R14 into the six words just
 * below 0x02000000 and moves R13 there. When the CPU mode bits are Abort (0x17) or Undefined
 * (0x1b), it calls FUN_020041F4, which reads that six-word area through R12. It ends spinning in
 * one of two idle loops that keep feeding HandleEvents, and its only return statements are the
 * unwind checks after its calls.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using Mem = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        // 02004180 Size: 116
        public static void FUN_02004180(RecompContext ctx) {
            NoteEntry(0x02004180);
            // When execution is being resumed partway through, jump straight to the label for the
            // matching return site instead of rerunning the earlier blocks.
            if (HasPendingResume) {
                if (TakePendingResume(0x02004194)) goto l02004194_0;
                if (TakePendingResume(0x020041b8)) goto l020041b8_0;
                if (TakePendingResume(0x020041bc)) goto l020041bc_0;
                if (TakePendingResume(0x020041c8)) goto l020041c8_0;
                if (TakePendingResume(0x020041d4)) goto l020041d4_0;
                if (TakePendingResume(0x020041d8)) goto l020041d8_0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004180, 5);
            NoteBlock(ctx, 0x02004180);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004180);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020041ec);
            ctx.R12 = 0x02113d24;
            // R12 now holds the hook address stored at 0x02113d24; zero means no hook.
            ctx.R12 = Loads.Word(ctx.R12);
            {
                uint a = ctx.R12;
                uint b = 0x0;
                uint res = a - b;
                ctx.N = ((int)res < 0);
                ctx.Z = (res == 0);
                ctx.C = a >= b;
                ctx.V = (((int)((a) ^ (b))) & ((int)((a) ^ (res)))) < 0;
            }
            if (!ctx.Z) {
                ctx.R14 = 0x02004194;
            }
            if (!ctx.Z) {
                // Conditional call: only a nonzero hook address is called, with R14 set so the
                // callee returns to 0x02004194.
                uint newPC = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
                ctx.R14 = 0x02004194;
                LookupFunc(newPC)(ctx);
                // If an unwind is in progress and does not resume at this return site, leave so it
                // carries on past this method.
                if (IsUnwinding && !TryResumeAt(0x02004194)) return;
            }
        l02004194_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004180, 3) + CPUTiming.FetchCycles(0x020041a0, 5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020041f0);
            ctx.R12 = 0x02000000;
            {
                uint temp = ctx.R12;
                // Six words are stored downward from 0x02000000, so R12 ends at 0x01FFFFE8 and the
                // area holds R0, R1, R2, R3, R13 and R14 in that order; FUN_02004208 reads them
                // back through R12.
                ctx.R12 = temp - 0x18;
                Mem.Write32((uint)(ctx.R12 + 0x0), ctx.R0);
                Mem.Write32((uint)(ctx.R12 + 0x4), ctx.R1);
                Mem.Write32((uint)(ctx.R12 + 0x8), ctx.R2);
                Mem.Write32((uint)(ctx.R12 + 0xc), ctx.R3);
                Mem.Write32((uint)(ctx.R12 + 0x10), ctx.R13);
                Mem.Write32((uint)(ctx.R12 + 0x14), ctx.R14);
                // The six stores are sequential, so their saving is taken off the charged cycles.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R12, 6, true);
            }
            // R0 keeps only bit 0 of the old stack pointer, and R13 moves onto the saved area so
            // later pushes land below it.
            ctx.R0 = ctx.R13 & 1;
            ctx.R13 = ctx.R12;
            ctx.R1 = ctx.CPSR;
            // The low five CPSR bits are the ARM mode field; the exclusive-or with 0x17 is zero
            // only in Abort mode.
            ctx.R1 = ctx.R1 & 0x1f;
            {
                uint a = ctx.R1;
                uint b = 0x17;
                uint res = a ^ b;
                ctx.N = ((int)res < 0);
                ctx.Z = (res == 0);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020041bc, false);
                goto l020041bc_0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020041a0, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020041f4, false);
            ctx.R14 = 0x020041b8;
            PushActiveCall(0x020041b8);
            Funcs.FUN_020041F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020041b8)) return;
        l020041b8_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020041a0, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020041c8, false);
            goto l020041c8_0;
        l020041bc_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020041a0, 1) + CPUTiming.FetchCycles(0x020041c0, 1);
            {
                // Reached when not in Abort mode: a second test against 0x1b (Undefined mode)
                // decides whether FUN_020041F4 is still called, and any other mode skips the call.
                uint a = ctx.R1;
                uint b = 0x1b;
                uint res = a ^ b;
                ctx.N = ((int)res < 0);
                ctx.Z = (res == 0);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020041c8, false);
                goto l020041c8_0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020041c0, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020041f4, false);
            ctx.R14 = 0x020041c8;
            PushActiveCall(0x020041c8);
            Funcs.FUN_020041F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020041c8)) return;
        l020041c8_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020041c0, 3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020041ec);
            ctx.R12 = 0x02113d24;
            // The hook word is read again after any FUN_020041F4 call, and Z records whether it is
            // zero.
            ctx.R12 = Loads.Word(ctx.R12);
            {
                uint a = ctx.R12;
                uint b = 0x0;
                uint res = a - b;
                ctx.Z = (res == 0);
            }
        l020041d4_0:
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020041c0, 1);
                NoteBlock(ctx, 0x020041d4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020041d4);
                if (!ctx.Z) break;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020041d4, false);
            } while (true);
        l020041d8_0:
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020041c0, 2);
                NoteBlock(ctx, 0x020041d8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020041d8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020041d8, false);
            } while (true);
        }
    }
}
