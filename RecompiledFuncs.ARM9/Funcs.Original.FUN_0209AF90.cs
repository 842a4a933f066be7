/*
 * Runs an emulated ARM routine that walks 23 records of 0x1A4 bytes, starting 0x18 past the
 * address in R0. For each record it loads the record's first word, reads the word 8 bytes past
 * that, and calls that word as a function. R4, R5, R6 and LR are saved on the emulated stack
 * around the loop, with R4 as the base, R5 as the index and R6 as the stride. Each block charges
 * its cycles to the scheduler and runs due events. A pending resume can re-enter at the loop head
 * or just after the call.
 */
using System.Runtime;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
#pragma warning disable IDE1006

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0209AF90(RecompContext ctx) {
            Recomp.NoteEntry(0x209AF90u);
            // Bit 0 is cleared so that the popped return address can be compared with this value
            // whatever its Thumb bit.
            uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
            // A resume skips the prologue, so the stack and R4 to R6 must already hold the loop
            // state.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x209AF9Cu)) goto lbl_L0;
                if (Recomp.TakePendingResume(0x209AFA8u)) goto lbl_L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209AF80u, 6, true);
            Recomp.NoteBlock(ctx, 0x209AF90u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x209AF90u);
            uint sp = ctx.R13;
            uint adr_0 = sp - 0x10;
            // Pushes R4, R5, R6 and LR upward from SP-0x10, and the epilogue pops them from the
            // same slots.
            Memory.Write32(adr_0, ctx.R4);
            Memory.Write32(adr_0 + 0x4, ctx.R5);
            Memory.Write32(adr_0 + 0x8, ctx.R6);
            Memory.Write32(adr_0 + 0xc, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(adr_0, 4, true);
            ctx.R13 = sp - 0x10;
            ctx.R4 = ctx.R0;
            ctx.R6 = 0x69;
            ctx.R5 = 0x0;
            ctx.R4 = ctx.R4 + 0x18;
            // 0x69 << 2 gives the stride 0x1A4 (420), so for R5 = 2 the record is at R4 + 840.
            ctx.R6 = ctx.R6 << 2;
            lbl_L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209AF80u, 0x2, true) + CPUTiming.FetchCycles(0x209AFA0u, 0x4, true);
            Recomp.NoteBlock(ctx, 0x209AF9Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x209AF9Cu);
            uint tmp;
            ctx.R0 = ctx.R5;
            tmp = ctx.R6 * ctx.R0;
            ctx.R0 = tmp;
            uint addLeft = ctx.R4;
            uint addRight = ctx.R0;
            uint sum = addLeft + addRight;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < addLeft;
            ctx.V = (int)((addLeft ^ sum) & (addRight ^ sum)) < 0;
            ctx.R0 = sum;
            // R0 still holds the record address when the target is called, so the callee receives
            // it as its argument.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x8);
            ctx.R14 = 0x209AFA9;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
            ctx.R14 = 0x209AFA9;
            Recomp.LookupFunc(ctx.R1)(ctx);
            // If the callee is unwinding and this frame cannot resume after the call, control
            // leaves here.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209AFA8u)) return;
            lbl_L1: ;
            uint tmp_3;
            {
                uint tmp_x;
                uint tmp_addr;
                do {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x209AFA0u, 3, true);
                    ctx.R5 = ctx.R5 + 0x1;
                    uint tmp_saved;
                    tmp_saved = ctx.R5;
                    tmp_x = ctx.R5 - 0x17;
                    ctx.N = (int)tmp_x < 0;
                    ctx.Z = tmp_x == 0;
                    ctx.C = tmp_saved >= 0x17;
                    ctx.V = (int)((tmp_saved ^ 0x17) & (tmp_saved ^ tmp_x)) < 0;
                    // N != V means R5 < 23 as a signed compare, so R5 runs from 0 to 22 and the
                    // loop makes 23 calls.
                    if (ctx.N != ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x209AF9Cu, true);
                        goto lbl_L0;
                    }
                    Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x209AFA0u, 0x1, true);
                    uint sp_0 = ctx.R13;
                    uint adr_1 = sp_0;
                    ctx.R4 = Memory.Read32(adr_1);
                    ctx.R5 = Memory.Read32(adr_1 + 0x4);
                    ctx.R6 = Memory.Read32(adr_1 + 0x8);
                    tmp_3 = Memory.Read32(adr_1 + 0xc);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(adr_1, 4, false);
                    ctx.R13 = sp_0 + 0x10;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_3, (tmp_3 & 1) != 0);
                    tmp_addr = tmp_3 & 0xFFFFFFFEu;
                    // A popped address equal to the caller's return ends normally, while the loop
                    // head or the post-call address re-enters the loop.
                    if (tmp_addr == returnAddr) goto lbl_L2;
                    if (tmp_addr == 0x209AF9C) goto lbl_L0;
                } while (tmp_addr == 0x209AFA8);
                // Any other target inside this routine's bytes has no label here and throws, and
                // targets outside it are jumped to indirectly.
                if ((tmp_3 & 0xFFFFFFFEu) - 0x209AF92 < 0x1E) throw Recomp.JumpError("FUN_0209AF90", 0x209AFAEu, tmp_3);
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_3);
                Recomp.TailJump(ctx, lr, returnAddr);
            }
            lbl_L2: ;
            // CPSR bit 5 is the Thumb flag and is set from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((tmp_3 & 1u)) << 5), 0xff);
        }
    }
}
