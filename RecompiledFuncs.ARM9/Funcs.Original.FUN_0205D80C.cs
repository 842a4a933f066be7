/*
 * Tests bit 10 of the word at offset 256 of the object in R0. When that bit is clear, it calls
 * FUN_02032B14 with R0 advanced by 68 and with R1 and R2 set to zero; when the bit is set, the
 * call is skipped. R3 and the return address are pushed around the work, and the single resume
 * point is the epilogue label after the call.
 */
namespace RecompiledFuncs.ARM9 {
    using System;
    using System.Runtime.CompilerServices;
    using LibRecomp;
    using LibRecomp.ARM9;
    using NTRModern.ARM9;

    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0205D80C(RecompContext ctx) {
                Recomp.NoteEntry(33937420);
                uint __returnAddr = (ctx.R14 & ~1u);
                // The full body runs when no resume is pending or when the pending one is not this
                // method's single point; a resume at 33937444 jumps over the body to the epilogue.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33937444)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33937408, 7, true);
                    Recomp.NoteBlock(ctx, 33937420);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33937420);
                    uint spValue = ctx.R13;
                    uint spAdjusted = spValue - 8;
                    Memory.Write32(spAdjusted, ctx.R3);
                    Memory.Write32(spAdjusted + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spAdjusted, 2, true);
                    ctx.R13 = spValue - 8;
                    ctx.R1 = 1;
                    // 256 is built as 1 << 8 to give the load offset from the object in R0.
                    ctx.R1 = ctx.R1 << 8;
                    ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
                    // A left shift by 21 followed by the right shift by 31 leaves bit 10 of the
                    // loaded word in R1; a word of 0x400 gives 1, and 0x3FF gives 0.
                    ctx.R1 = ctx.R1 << 21;
                    {
                        uint __op1 = (ctx.R1 >> 31);
                        ctx.N = (int)__op1 < 0;
                        ctx.Z = __op1 == 0;
                        // Carry takes the last bit shifted out, which is bit 30 of the shifted
                        // value and bit 9 of the loaded word.
                        ctx.C = (ctx.R1 & 0x40000000u) != 0;
                        ctx.R1 = __op1;
                    }
                    // When bit 10 is set, the call is skipped and control goes to the epilogue.
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33937444, true);
                        goto L_0205D844;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(33937408, 3, true) + CPUTiming.FetchCycles(33937440, 2, true);
                    {
                        // R0 now points 68 bytes into the object, and this step updates only C and
                        // V.
                        uint __op1 = ctx.R0;
                        uint __op2 = 68;
                        uint __r = __op1 + __op2;
                        ctx.C = __r < __op1;
                        ctx.V = ((~(__op1 ^ __op2) & (__op2 ^ __r)) >> 31) != 0;
                        ctx.R0 = __r;
                    }
                    ctx.R1 = 0;
                    {
                        // Setting R2 to zero also sets N and Z, so Z is true going into the call.
                        uint __op1 = 0;
                        uint __r = __op1;
                        ctx.N = (int)__r < 0;
                        ctx.Z = __r == 0;
                        ctx.R2 = __r;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(33762068, true);
                    ctx.R14 = 33937445;
                    // The direct call is bracketed by PushActiveCall and PopActiveCall with its
                    // resume address, and the link value is that address plus 1.
                    Recomp.PushActiveCall(33937444);
                    Funcs.FUN_02032B14(ctx);
                    Recomp.PopActiveCall();
                    // During an unwind that this point does not accept, the method returns without
                    // popping the stack; otherwise control falls into the epilogue.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33937444)) return;
                }
                L_0205D844:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33937440, 1, true);
                uint __spValue = ctx.R13;
                uint __spRead = __spValue;
                // Pops R3 and the saved return address and raises SP by 8.
                ctx.R3 = Memory.Read32(__spRead);
                uint __returnTarget = Memory.Read32(__spRead + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__spRead, 2, false);
                ctx.R13 = __spValue + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__returnTarget, (__returnTarget & 1) != 0);
                if ((__returnTarget & ~1u) != __returnAddr) {
                    switch (__returnTarget & ~1u) {
                        case 33937444: goto L_0205D844;
                    }
                    // LR was clobbered (unknown value) — this is usually decomp odd behavior or an optimized switch
                    if ((__returnTarget & ~1u) - (33937420 + 2) < 24) throw Recomp.JumpError("FUN_0205D80C", 33937444, __returnTarget);
                    uint __tailLR = (ctx.R14);
                    Recomp.IndirectJump(ctx, __returnTarget);
                    Recomp.TailJump(ctx, __tailLR, __returnAddr);
                }
                // CPSR bit 5 is copied from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__returnTarget & 1u) << 5), 0xff);
            }
        }
    }
}
