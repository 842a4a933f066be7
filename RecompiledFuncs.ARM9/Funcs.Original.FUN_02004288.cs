/*
 * Calls a handler registered at 0x02113d2c when that word is nonzero, and otherwise just returns.
 * When a handler is present, it switches CPSR to 0x9f (System mode, IRQs masked) and carries the
 * current stack pointer into that mode. It then pushes System mode's previous R13 and the old CPSR
 * there before calling FUN_02004058. After that it passes the record at 0x02113d50 in R0 and the
 * word at 0x02113d28 in R1, sets R14 to 0x020042d8, and jumps to the handler instead of returning
 * normally.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using Mem = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        // 02004288 Size: 124
        public static void FUN_02004288(RecompContext ctx) {
            uint newPC;
            NoteEntry(0x02004288);
            uint savedReturnPC = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x020042bc)) goto l020042bc_0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004280, 5);
            NoteBlock(ctx, 0x02004288);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004288);
            {
                uint temp = ctx.R13;
                ctx.R13 = temp - 0x8;
                // R3 and R14 are pushed together; the early exit pops them back, with R14's word
                // going straight to the PC.
                Mem.Write32((uint)(ctx.R13 + 0x0), ctx.R3);
                Mem.Write32((uint)(ctx.R13 + 0x4), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020042ec);
            ctx.R0 = 0x02113d24;
            // 0x02113d24 + 0x8 = 0x02113d2c is the same word later loaded into R12 as the jump
            // target, so the handler is only reached when it is nonzero.
            ctx.R0 = Loads.Word((uint)(ctx.R0 + 0x8));
            {
                uint a = ctx.R0;
                uint b = 0x0;
                uint res = a - b;
                ctx.N = ((int)res < 0);
                ctx.Z = (res == 0);
                ctx.C = a >= b;
                ctx.V = (((int)((a) ^ (b))) & ((int)((a) ^ (res)))) < 0;
            }
            // Zero handler: the pushed R3 is restored and the saved R14 becomes the new PC, ending
            // the routine here.
            if (ctx.Z) {
                Scheduler.Cycles += 1;
                {
                    uint temp = ctx.R13;
                    ctx.R3 = Mem.Read32((uint)(temp + 0x0));
                    uint val = Mem.Read32((uint)(temp + 0x4));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp, 2, false);
                    ctx.R13 = temp + 0x8;
                    {
                        newPC = val;
                        Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
                        if ((newPC & ~1u) != savedReturnPC) {
                            if ((newPC & ~1u) - 0x0200428A < 0x7a) throw JumpError("FUN_02004288", 0x02004298, newPC);
                            uint retLR = ctx.R14;
                            IndirectJump(ctx, newPC);
                            TailJump(ctx, retLR, savedReturnPC);
                        }
                    }
                    // The Thumb bit follows bit 0 of the popped return address.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (newPC & 1) << 5, 0xff);
                    return;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004280, 1) + CPUTiming.FetchCycles(0x020042a0, 7);
            // R2 keeps the caller's CPSR and R0 keeps its stack pointer across the switch to 0x9f.
            ctx.R2 = ctx.CPSR;
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020042f0);
            ctx.R1 = 0x9f;
            ctx.WriteCPSR(ctx.R1, 0x0f);
            NoteBlock(ctx, 0x020042ac);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020042ac);
            // After the switch, R13 is System mode's banked stack pointer; it is kept in R1 and
            // replaced by the caller's, so System mode continues on that same stack.
            ctx.R1 = ctx.R13;
            ctx.R13 = ctx.R0;
            uint stackTop = ctx.R13;
            {
                // Pushes R1 (the previous System R13) and R2 (the previous CPSR) into the 8 bytes
                // below the adopted stack pointer.
                uint temp = stackTop - 0x8;
                Mem.Write32((uint)(temp + 0x0), ctx.R1);
                Mem.Write32((uint)(temp + 0x4), ctx.R2);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp, 2, true);
                ctx.R13 = stackTop - 0x8;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004058, false);
            ctx.R14 = 0x020042bc;
            PushActiveCall(0x020042bc);
            Funcs.FUN_02004058(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020042bc)) return;
        l020042bc_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020042a0, 1) + CPUTiming.FetchCycles(0x020042c0, 6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020042f4);
            ctx.R0 = 0x02113d50;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020042f8);
            ctx.R1 = 0x02113d28;
            // R1 gets the word at 0x02113d28 and R12 the handler address from 0x02113d2c, while R0
            // points at the record FUN_02004208 filled.
            ctx.R1 = Loads.Word(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020042fc);
            ctx.R12 = 0x02113d2c;
            ctx.R12 = Loads.Word(ctx.R12);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004300);
            // R14 is set to 0x020042d8 before the jump, so the handler returns there rather than
            // to this routine's caller.
            ctx.R14 = 0x020042d8;
            uint tmp = ctx.R12;
            {
                newPC = tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
                // The handler address normally differs from the caller's return address, so it is
                // run through IndirectJump and then TailJump; only a handler inside
                // 0x0200428A–0x02004303 throws.
                if ((newPC & ~1u) != savedReturnPC) {
                    if ((newPC & ~1u) - 0x0200428A < 0x7a) throw JumpError("FUN_02004288", 0x020042d4, newPC);
                    uint retLR = ctx.R14;
                    IndirectJump(ctx, newPC);
                    TailJump(ctx, retLR, savedReturnPC);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (newPC & 1) << 5, 0xff);
            return;
        }
    }
}
