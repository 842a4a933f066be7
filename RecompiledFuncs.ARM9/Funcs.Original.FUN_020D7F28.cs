/*
 * Reads the halfword at R0 + 2. When it equals 8, it sets word 0x0227B4C0 + 0x1c to 9 and calls
 * FUN_02004C7C; either way it pops R3 and the return address and returns. FUN_020D7E4C stores this
 * routine's address with the Thumb bit, 0x020D7F29, into word +0x24 of that same block.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // Address: 0x020d7f28
            public static void FUN_020D7F28(RecompContext ctx) {
                Recomp.NoteEntry(34438952U);
                uint ret = ctx.R14 & ~1u;
                // The only resume point is the return from FUN_02004C7C, so a pending resume there
                // skips straight to the epilogue.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34438970U)) goto L_020d7f3a;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7F20, 4, true);
                Recomp.NoteBlock(ctx, 34438952U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34438952U);
                // Pushes R3 and R14 into an 8-byte frame that the epilogue pops at the same
                // offsets.
                uint tmp1 = ctx.R13;
                uint addr = tmp1 - 8;
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = tmp1 - 8;
                // R0 is overwritten with the halfword, so on the path where it is not 8 the caller
                // receives that halfword in R0.
                ctx.R0 = Loads.Halfword(ctx.R0 + 0x2);
                uint tmp6 = ctx.R0;
                uint tmp7 = 0x8;
                uint tmp8 = tmp6 - tmp7;
                ctx.N = (int)tmp8 < 0;
                ctx.Z = (tmp8 == 0u);
                ctx.C = (tmp6 >= tmp7);
                ctx.V = ((int)((tmp6 ^ tmp7) & (tmp6 ^ tmp8)) < 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7F3A, true);
                    goto L_020d7f3a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7F20, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7F3C);
                ctx.R0 = 0x0227B4C0;
                uint tmp10 = 0x00000009u;
                ctx.N = (int)tmp10 < 0;
                ctx.Z = (tmp10 == 0u);
                ctx.R1 = tmp10;
                Memory.Write32(ctx.R0 + 0x1c, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004c7c, true);
                ctx.R14 = 0x020d7f3b;
                Recomp.PushActiveCall(34438970U);
                Funcs.FUN_02004C7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34438970U)) return;
                L_020d7f3a: ;
                uint tmp15;
                // The loop runs the pop again when the popped address is 0x020D7F3A, this
                // epilogue's own address, since it is the only label here. Any other address from
                // 0x020D7F2A up to 0x020D7F3F (34438954 plus 22 bytes) throws. Addresses outside
                // that range go through IndirectJump and TailJump.
                while (true) {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7F20, 1, true);
                    uint tmp13 = ctx.R13;
                    uint tmp14 = tmp13;
                    ctx.R3 = Memory.Read32(tmp14);
                    tmp15 = Memory.Read32(tmp14 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp14, 2, false);
                    ctx.R13 = tmp13 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp15, (tmp15 & 1) != 0);
                    if ((tmp15 & ~1u) != ret) {
                        if ((tmp15 & ~1u) == 34438970U) continue;
                        if ((tmp15 & ~1u) - 34438954U < 22U) throw Recomp.JumpError("FUN_020D7F28", 34438970U, tmp15);
                        uint rb=ctx.R14; Recomp.IndirectJump(ctx, tmp15); Recomp.TailJump(ctx, rb, ret);
                    }
                    break;
                }
                // Sets the Thumb bit in CPSR from bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp15 & 0x1u) << 5), 255);
            }
        }
    }
}
