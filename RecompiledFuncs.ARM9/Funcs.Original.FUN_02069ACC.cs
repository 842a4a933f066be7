/*
 * Emulates a Thumb routine that takes an object pointer in r0 and stores 0x020FFD98 into its first
 * word. If the word at offset 0x24 is non-zero, that word p is used as a pointer. The routine then
 * calls the function whose address is at offset 12 of the block p's first word points to, with r0
 * = p. Next it calls FUN_0205799C with the object pointer and returns that pointer in r0. Both
 * calls have resume labels. The epilogue jumps back to the first label when the popped link value
 * equals 0x02069AE0.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069ACC(RecompContext ctx) {
            Recomp.NoteEntry(0x02069ACC);
            var __return = ctx.R14 & ~1u;

            // Resume from mid-function call (instance #1)
            if (Recomp.HasPendingResume) {
                // Each match skips the prologue and continues after the call whose return address
                // it names.
                if (Recomp.TakePendingResume(0x02069AE0)) goto resume_0x02069AE0;
                if (Recomp.TakePendingResume(0x02069AE6)) goto resume_0x02069AE6;
            }

            // Block at 0x02069ACC
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069AC0, 0x7, true);
            Recomp.NoteBlock(ctx, 0x02069ACC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069ACC);

            //  0x02069ACC: STMDB        sp!,{ r4 r14 }
            {
                uint addr = ctx.R13;
                uint newBase = addr - 8u;
                Memory.Write32(newBase + 0x0, ctx.R4);
                Memory.Write32(newBase + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newBase, 2, true);
                ctx.R13 = addr - 8u;
            }

            //  0x02069ACE: MOV          r4,r0
            ctx.R4 = ctx.R0;

            //  0x02069AD0: LDR          r0,[DAT_02069aec]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069AEC);
            // The literal is fixed here; only the cost of reading it at 0x02069AEC is charged.
            ctx.R0 = 0x020FFD98u;

            //  0x02069AD2: STR          r0,[r4,#0x0]
            Memory.Write32(ctx.R4 + (uint)(0x0), ctx.R0);

            //  0x02069AD4: LDR          r0,[r4,#0x24]
            ctx.R0 = Loads.Word(ctx.R4 + (uint)(36));

            //  0x02069AD6: CMP          r0,#0x0
            {
                // Z is set only when the word at offset 0x24 is zero. C is always set, since every
                // unsigned value is at least 0, and V is always clear.
                uint op1 = ctx.R0;
                uint op2 = 0u;
                uint result = op1 - op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (((op1 ^ op2) & (op1 ^ result)) & 0x80000000u) != 0;
            }

            //  0x02069AD8: BEQ          0x02069ae0
            if (ctx.Z) {
                // A zero word skips the indirect call and goes straight to 0x02069AE0, charging
                // only the taken-branch cost.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02069AE0, true);
            } else {
                //  0x02069ADA: LDR          r1,[r0,#0x0]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069AC0, 0x3, true);
                // Two dependent loads: first r1 = the first word at r0, then r1 = the word 12
                // bytes past that. r0 still holds the pointer, so the called function receives it
                // as its argument.
                ctx.R1 = Loads.Word(ctx.R0);

                //  0x02069ADC: LDR          r1,[r1,#0xc]
                ctx.R1 = Loads.Word(ctx.R1 + (uint)(12));

                //  0x02069ADE: BLX          r1
                ctx.R14 = 0x02069AE1u;
                // The target comes from memory, so LookupFunc finds the handler at run time. This
                // call is not bracketed by PushActiveCall/PopActiveCall.
                var target_0x02069ADE = ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_0x02069ADE, (target_0x02069ADE & 1u) != 0u);
                ctx.R14 = 0x02069AE1u;
                Recomp.LookupFunc(target_0x02069ADE).Invoke(ctx);
                // If the unwind cannot resume after this call, the function returns with its frame
                // still pushed.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069AE0)) return;
            }
            // This label is reached by falling through from either branch, by a pending resume, or
            // from the epilogue when the popped link value is 0x02069AE0.
            resume_0x02069AE0:

            //  0x02069AE0: ADD          r0,r4,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069AE0, 0x3, true);
            {
                // r0 is set to the object pointer again as the argument to FUN_0205799C.
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) & 0x80000000u) != 0;
                ctx.R0 = result;
            }

            //  0x02069AE2: BL           FUN_0205799c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x02069AE7u;
            Recomp.PushActiveCall(0x02069AE6);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            // If the unwind cannot resume at 0x02069AE6, the function returns without popping its
            // frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069AE6)) return;
            resume_0x02069AE6:

            //  0x02069AE6: ADD          r0,r4,#0x0
            Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x02069AE0, 0x2, true);
            {
                // r0 is set to the object pointer once more, which becomes the return value.
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) & 0x80000000u) != 0;
                ctx.R0 = result;
            }

            //  0x02069AE8: LDMIA        sp!,{ r4 r14 }
            uint newLr;
            {
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr + 0x0);
                newLr = Memory.Read32(addr + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(newLr, (newLr & 1u) != 0u);
                if ((newLr & ~1u) != __return) {
                    // A popped link value of exactly 0x02069AE0 re-runs the code from the
                    // instruction after the indirect call. Other addresses from 0x02069ACE up to
                    // 0x02069AF0 exclusive raise JumpError.
                    if ((newLr & ~1u) ==  0x02069AE0u)
                        goto resume_0x02069AE0;
                    if (((newLr & ~1u) >=  0x02069ACEu) & ((newLr & ~1u) <  0x02069AF0u))
                        throw Recomp.JumpError("FUN_02069ACC", 0x02069AE8u, newLr);
                    uint linkTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, newLr);
                    Recomp.TailJump(ctx, linkTarget, __return);
                }
            }
            // The Thumb bit is set from bit 0 of the popped link value.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((newLr & 0x1u) << 5), 0xFF);
        }
    }
}
