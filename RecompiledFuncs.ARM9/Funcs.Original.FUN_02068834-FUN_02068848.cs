/*
 * Two short Thumb routines run against the emulated ARM9 register context. Each saves r4 and the
 * link register on the emulated stack, stores a fixed word at the address held in r0, calls
 * FUN_020621B0, and finally copies r4 (the entry r0) back into r0. The second routine also calls
 * FUN_0205799C before returning. Both charge instruction costs to the shared Cycles counter,
 * service due events at entry, and record resume addresses so that an unwinding Recomp can later
 * re-enter them just after a call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
#pragma warning disable CS0164 // Fall-through to intentional labels.

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // 0x02068834-0x02068844
        public static void FUN_02068834(RecompContext ctx) {
            Recomp.NoteEntry(0x02068834);
            // The Thumb bit is masked off so the epilogue's comparison with the popped PC ignores
            // mode. A match means a plain return, and anything else goes through IndirectJump and
            // TailJump.
            uint _lr = ctx.R14 & ~1u;
            // When a resume for 0x02068840 is taken, the prologue, store and call are all skipped.
            // Execution then continues at the post-call instruction using whatever values ctx
            // already holds.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02068840)) {
            Cycles += CPUTiming.FetchCycles(0x02068820, 6, true);
            Recomp.NoteBlock(ctx, 0x02068834);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x02068834); }
            // 0x02068834: stmdb r13!, {r4, r14}
            { uint r13b = ctx.R13; uint old = r13b - 8; Write32(old + 0, ctx.R4); Write32(old + 4, ctx.R14); Cycles -= CPUTiming.SequentialSaving(old, 2, true); } ctx.R13 -= 8;
            // 0x02068836: ldr r1, [0x02068844] [PC-rel]
            Cycles += CPUTiming.ReadWordCycles(0x02068844);
            // The literal-pool load is folded into a constant. Only the memory read's cycle cost
            // is still charged.
            ctx.R1 = 0x020FFEA0;
            // 0x02068838: adds r4, r0, #0
            { uint rn = ctx.R0; uint op2 = 0u; uint res = rn + op2; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (op2 ^ res)) < 0; ctx.R4 = res; }
            // 0x0206883A: str r1, [r4]
            Write32(ctx.R4, ctx.R1);
            // 0x0206883C: bl 0x020621b0 → FUN_020621B0
            Cycles += CPUTiming.JumpCycles(0x020621B0, true);
            // Bit 0 set marks a Thumb return, so 0x02068840 becomes 0x02068841.
            ctx.R14 = 0x02068841; // return address (LR is 0x02068841)
            Recomp.PushActiveCall(0x02068840); Funcs.FUN_020621B0(ctx); Recomp.PopActiveCall();
            // If unwinding is in progress and this call site is not the resume target, the method
            // returns at once. The 8 bytes pushed on the emulated stack are left in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02068840)) { return; }
            } // end pending-resume block
            // 0x02068840: adds r0, r4, #0
            Cycles += 1 + CPUTiming.FetchCycles(0x02068840, 2, true);
            { uint rn = ctx.R4; uint op2 = 0u; uint res = rn + op2; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (op2 ^ res)) < 0; ctx.R0 = res; }
            // 0x02068842: ldmia r13!, {r4, r15}
            { uint addrB = ctx.R13; uint via = addrB; ctx.R4 = Read32(via + 0); uint pcv = Read32(via + 4); Cycles -= CPUTiming.SequentialSaving(via, 2, false); ctx.R13 = addrB + 8; Cycles += CPUTiming.JumpCycles(pcv, (pcv & 1u) != 0); if ((pcv & ~1u) != _lr) { if ((pcv & ~1u) - 0x02068836u < 0x12u) throw Recomp.JumpError("FUN_02068834", 0x02068842, pcv); uint _retLR = ctx.R14; Recomp.IndirectJump(ctx, pcv); Recomp.TailJump(ctx, _retLR, _lr); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pcv & 1u) << 5), 0xFF); }
        }

        // 0x02068848-0x0206885c
        public static void FUN_02068848(RecompContext ctx) {
            Recomp.NoteEntry(0x02068848);
            uint _lr = ctx.R14 & ~1u;
            // Each resume address matches one label placed directly after its call, so taking one
            // skips every earlier step.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02068854)) { goto resume_2ee_L02068854; }
                if (Recomp.TakePendingResume(0x0206885A)) { goto resume_2ee_L0206885A; }
            }
            Cycles += CPUTiming.FetchCycles(0x02068840, 6, true);
            Recomp.NoteBlock(ctx, 0x02068848);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x02068848); }
            // 0x02068848: stmdb r13!, {r4, r14}
            { uint r13b = ctx.R13; uint old = r13b - 8; Write32(old + 0, ctx.R4); Write32(old + 4, ctx.R14); Cycles -= CPUTiming.SequentialSaving(old, 2, true); } ctx.R13 -= 8;
            // 0x0206884A: ldr r1, [0x02068860] [PC-rel]
            Cycles += CPUTiming.ReadWordCycles(0x02068860);
            // The constant differs from the first routine's, but the same store-then-call pattern
            // follows.
            ctx.R1 = 0x020FFEB4;
            // 0x0206884C: adds r4, r0, #0
            { uint rn = ctx.R0; uint op2 = 0u; uint res = rn + op2; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (op2 ^ res)) < 0; ctx.R4 = res; }
            // 0x0206884E: str r1, [r4]
            Write32(ctx.R4, ctx.R1);
            // 0x02068850: bl 0x020621b0 → FUN_020621B0
            Cycles += CPUTiming.JumpCycles(0x020621B0, true);
            ctx.R14 = 0x02068855; // return address (LR is 0x02068855)
            Recomp.PushActiveCall(0x02068854); Funcs.FUN_020621B0(ctx); Recomp.PopActiveCall();
            // Only the return at the end of the method is skipped here. Otherwise control falls
            // through into the label below, which is also where the first resume enters.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02068854)) { return; }
            resume_2ee_L02068854:
            // 0x02068854: adds r0, r4, #0
            Cycles += CPUTiming.FetchCycles(0x02068840, 3, true);
            { uint rn = ctx.R4; uint op2 = 0u; uint res = rn + op2; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (op2 ^ res)) < 0; ctx.R0 = res; }
            // 0x02068856: bl 0x0205799c → FUN_0205799C
            Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            // The return address is 0x0206885A with the Thumb bit set.
            ctx.R14 = 0x0206885B;
            Recomp.PushActiveCall(0x0206885A); Funcs.FUN_0205799C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206885A)) { return; }
            // After FUN_0205799C returns, the epilogue pops r4 and PC. A popped PC from 0x0206884A
            // through 0x02068863 raises JumpError, because the unsigned difference is below 0x1A
            // there. An address below the start wraps to a huge value and passes the check.
            resume_2ee_L0206885A:
            // 0x0206885A: adds r0, r4, #0
            Cycles += 1 + CPUTiming.FetchCycles(0x02068840, 2, true);
            { uint rn = ctx.R4; uint op2 = 0u; uint res = rn + op2; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (op2 ^ res)) < 0; ctx.R0 = res; }
            // 0x0206885C: ldmia r13!, {r4, r15}
            { uint addrB = ctx.R13; uint via = addrB; ctx.R4 = Read32(via + 0); uint pcv = Read32(via + 4); Cycles -= CPUTiming.SequentialSaving(via, 2, false); ctx.R13 = addrB + 8; Cycles += CPUTiming.JumpCycles(pcv, (pcv & 1u) != 0); if ((pcv & ~1u) != _lr) { if ((pcv & ~1u) - 0x0206884Au < 0x1Au) throw Recomp.JumpError("FUN_02068848", 0x0206885C, pcv); uint _retLR = ctx.R14; Recomp.IndirectJump(ctx, pcv); Recomp.TailJump(ctx, _retLR, _lr); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pcv & 1u) << 5), 0xFF); }
        }
    }
}
