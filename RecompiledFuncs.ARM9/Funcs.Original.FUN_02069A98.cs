/*
 * Emulates a Thumb routine that pushes r1–r3 and r14 as a 16-byte frame, then overwrites its first
 * two slots with 0 and 1 to serve as stack arguments. It then calls FUN_020302FC with r0 + 0x34,
 * r1 = 0, r2 = 0 and r3 = 0x1000. r0 is not touched after the call, so the callee's r0 is
 * returned. The only resume point is the return from that call, so a resume pending at 0x02069AAC
 * skips the whole first block.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069A98(RecompContext ctx) {
            Recomp.NoteEntry(0x02069A98);
            var __return = ctx.R14 & ~1u;

            // Resume from mid-function call (instance #2)
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02069AAC)) {

                // Block at 0x02069A98
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069A80, 0x4, true) + CPUTiming.FetchCycles(0x02069AA0, 0x6, true);
                // This block runs only when no resume at 0x02069AAC is pending.
                Recomp.NoteBlock(ctx, 0x02069A98);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069A98);

                //  0x02069A98: STMDB        sp!,{ r1 r2 r3 r14 }
                {
                    // After the push, the frame holds r1, r2, r3 and r14 at sp+0, +4, +8 and +0xC.
                    uint addr = ctx.R13;
                    uint newBase = addr - 16u;
                    Memory.Write32(newBase + 0x0, ctx.R1);
                    Memory.Write32(newBase + 0x4, ctx.R2);
                    Memory.Write32(newBase + 0x8, ctx.R3);
                    Memory.Write32(newBase + 0xc, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(newBase, 4, true);
                    ctx.R13 = addr - 16u;
                }

                //  0x02069A9A: MOV          r1,#0x0
                ctx.R1 = 0u;

                //  0x02069A9C: STR          r1,[sp,#0x0]=>local_20
                Memory.Write32(ctx.R13 + 0x0, ctx.R1);

                //  0x02069A9E: MOV          r3,#0x1
                ctx.R3 = 1u;

                //  0x02069AA0: STR          r3,[sp,#0x4]=>local_1c
                Memory.Write32(ctx.R13 + 0x4, ctx.R3);

                //  0x02069AA2: ADD          r0,r0,#0x34
                {
                    // Only V is updated by this ADD. The LSL that follows sets N, Z and C itself.
                    uint op1 = ctx.R0;
                    uint op2 = 52u;
                    uint result = op1 + op2;
                    ctx.V = (((op1 ^ result) & (op2 ^ result)) & 0x80000000u) != 0;
                    ctx.R0 = result;
                }

                //  0x02069AA4: MOV          r2,#0x0
                ctx.R2 = 0u;

                //  0x02069AA6: LSL          r3,r3,#0xc
                {
                    // Shifting left by 12 turns r3 = 1 into 0x1000. C takes bit 20 of the input,
                    // the last bit shifted out, which is 0 here.
                    uint result = ctx.R3 << 12;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = (ctx.R3 & 0x100000u) != 0;
                    ctx.R3 = result;
                }

                //  0x02069AA8: BL           FUN_020302fc
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020302FC, true);
                // The return address is set with bit 0 set, so the callee returns in Thumb state.
                ctx.R14 = 0x02069AADu;
                Recomp.PushActiveCall(0x02069AAC);
                Funcs.FUN_020302FC(ctx);
                Recomp.PopActiveCall();
                // On an unwind that cannot resume here, the function returns with the 16-byte
                // frame still pushed.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069AAC)) return;
            }

            //  0x02069AAC: LDMIA        sp!,{ r1 r2 r3 r14 }
            Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x02069AA0, 0x1, true);
            uint newLr;
            {
                // r1 and r2 are reloaded from the slots that were written with 0 and 1 before the
                // call, not from their values at entry, unless the callee changed those slots.
                uint addr = ctx.R13;
                ctx.R1 = Memory.Read32(addr + 0x0);
                ctx.R2 = Memory.Read32(addr + 0x4);
                ctx.R3 = Memory.Read32(addr + 0x8);
                newLr = Memory.Read32(addr + 0xc);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = addr + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(newLr, (newLr & 1u) != 0u);
                // A mismatch with __return raises JumpError for addresses from 0x02069A9A up to
                // 0x02069AAE exclusive; anything else is followed with IndirectJump and TailJump.
                if ((newLr & ~1u) != __return) {
                    if (((newLr & ~1u) >=  0x02069A9Au) & ((newLr & ~1u) <  0x02069AAEu))
                        throw Recomp.JumpError("FUN_02069A98", 0x02069AACu, newLr);
                    uint linkTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, newLr);
                    Recomp.TailJump(ctx, linkTarget, __return);
                }
            }
            // The Thumb bit in CPSR comes from bit 0 of the popped link value.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((newLr & 0x1u) << 5), 0xFF);
        }
    }
}
