/*
 * Calls, through LookupFunc, the function pointer at offset 8 of a table and returns the callee's
 * R0 unchanged. The table's address is the first word of the structure whose pointer R0 holds the
 * address of, and that structure pointer is passed as R0. R3 and LR are pushed around the call and
 * popped afterwards. The pop loop then returns, repeats, raises JumpError or takes an indirect
 * jump, depending on the popped address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0206BF90(RecompContext ctx) {
                Recomp.NoteEntry(0x206BF90);
                uint returnTarget = ctx.R14 & ~1u;
                // A pending resume at 0x206BF9A skips the push and the call and goes straight to
                // the pop loop.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x206BF9A)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF80, 5, true);
                    Recomp.NoteBlock(ctx, 0x206BF90);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206BF90);
                    uint r13 = ctx.R13;
                    uint r13_0x_8 = r13 - 0x8u;
                    Memory.Write32(r13_0x_8, ctx.R3);
                    Memory.Write32(r13_0x_8 + 0x4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0x_8, 2, true);
                    ctx.R13 = r13 - 0x8u;
                    // R0 is replaced by the word it points to before the two table loads, and that
                    // word is also the call's argument.
                    ctx.R0 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 0x8);
                    uint node_4379_tmp = ctx.R1;
                    ctx.R14 = 0x206BF9B;
                    Scheduler.Cycles += CPUTiming.JumpCycles(node_4379_tmp, (node_4379_tmp & 1u) != 0);
                    ctx.R14 = 0x206BF9B;
                    Recomp.LookupFunc(node_4379_tmp)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BF9A)) return;
                }
                uint node_4382_tmp;
                // The loop repeats only when the popped address is the resume point 0x206BF9A. A
                // match with the entry LR returns, and return_0 then sets the CPSR Thumb bit from
                // bit 0 of the popped address.
                while (true) {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206BF80, 1, true);
                    uint r13_0x_8 = ctx.R13;
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0x_8, 2, false);
                    ctx.R13 = r13_0x_8 + 0x8u;
                    node_4382_tmp = Memory.Read32(r13_0x_8 + 0x4);
                    uint node_4380_tmp = Memory.Read32(r13_0x_8 + 0x0);
                    ctx.R3 = node_4380_tmp;
                    Scheduler.Cycles += CPUTiming.JumpCycles(node_4382_tmp, (node_4382_tmp & 1u) != 0);
                    if ((node_4382_tmp & ~1u) == returnTarget) {
                        goto return_0;
                    }
                    if ((node_4382_tmp & ~1u) == 0x206BF9A) {
                        continue;
                    }
                    // Addresses from 0x206BF92 to 0x206BF9B lie inside this routine but are not
                    // continuation points, so they raise JumpError; any other address goes through
                    // IndirectJump and TailJump.
                    if ((node_4382_tmp & ~1u) - 0x206BF92 < 10) {
                        throw Recomp.JumpError("FUN_0206BF90", 0x206BF9A, node_4382_tmp);
                    }
                    uint returnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, node_4382_tmp);
                    Recomp.TailJump(ctx, returnAddr, returnTarget);
                    break;
                }
            return_0:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF | (node_4382_tmp & 1u) << 5), 0xFF);
            }
        }
    }
}
