/*
 * Three routines run ARM Thumb code against the registers in RecompContext, with cycle costs
 * charged to Scheduler.Cycles and pending scheduler events handled at each entry block.
 * FUN_0201F02C clamps a 20.12 fixed-point value from a record, turns it into a bit index and
 * stores the matching masked word of a bit array through R0. FUN_0201F064 reads a flag word at R0,
 * writes one of several constants to a fixed address, and calls FUN_01FF97FC once or twice with a
 * chosen offset and count. FUN_0201F0C0 sets flag bits in the word at R0 and may first copy three
 * words from R1. Each returns through a shared dispatch: it goes back to the caller, jumps to one
 * of its own blocks, throws, or makes an indirect jump.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;
using LibRecomp;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Expects R0 to be the output address, R1 a record whose word 0 is a 20.12 value and
            /// whose word at +8 points to a header, and R2 a base bit index. R3 and R4 are saved
            /// and restored, so only R1, R2 and flags change for the caller.
            /// </summary>
            public static void FUN_0201F02C(RecompContext ctx) {
                Recomp.NoteEntry(0x0201F02CU);
                // The caller's return address without its Thumb bit; the exit dispatch compares
                // the final return target with it to decide on a plain return.
                uint followupReturn0201F0A4 = ctx.R14 & ~1U;
                // A pending resume at one of this method's block addresses enters that block
                // directly, skipping the entry cycle charge, the event check and the stack push.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0201F03EU)) goto L_0201F03E;
                    if (Recomp.TakePendingResume(0x0201F044U)) goto L_0201F044;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F020U, 7, true);
            L_0201F02C:
                Recomp.NoteBlock(ctx, 0x0201F02CU);
                // Events are serviced before any register or memory work, so the handler sees the
                // state as it was at entry.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0201F02CU);
                }
                // Pushes R3 then R4 (R3 at the lower address), as a Thumb PUSH does, because both
                // are used as scratch and must survive the call.
                uint stackBaseF02C = ctx.R13, stackF02C = stackBaseF02C - 8U;
                Memory.Write32(stackF02C, ctx.R3);
                Memory.Write32(stackF02C + 4U, ctx.R4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackF02C, 2, true);
                ctx.R13 = stackBaseF02C - 8U;
                // The header pointer must be read before R1 is overwritten by its own word 0,
                // because both loads use R1 as the base.
                ctx.R3 = Loads.Word(ctx.R1 + 8U);
                ctx.R1 = Loads.Word(ctx.R1);
                ctx.R4 = Loads.Halfword(ctx.R3 + 4U);
                // The halfword at header+4 becomes an exclusive upper bound in 20.12 form, e.g. 10
                // gives 40960.
                ctx.R4 = ctx.R4 << 12;
                uint cmpL = ctx.R1, cmpR = ctx.R4, cmpRes = cmpL - cmpR;
                ctx.N = (int)cmpRes < 0;
                ctx.V = (int)((cmpL ^ cmpR) & (cmpL ^ cmpRes)) < 0;
                // N differing from V means R1 < R4 as signed values, so in-range values go on to
                // the lower-bound check.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F03EU, true);
                    goto L_0201F03E;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F020U, 2, true);
                    // Values at or above the bound are clamped to bound-1, e.g. 40959, whose
                    // integer part is 9, the last valid row.
                    ctx.R1 = ctx.R4 - 1U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F044U, true);
                    goto L_0201F044;
                }
            L_0201F03E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F020U, 1, true) + CPUTiming.FetchCycles(0x0201F040U, 1, true);
                uint cmpL0, cmpR0, cmpRes0;
                cmpL0 = ctx.R1;
                cmpR0 = 0U;
                cmpRes0 = cmpL0 - cmpR0;
                ctx.N = (int)cmpRes0 < 0;
                ctx.V = (int)((cmpL0 ^ cmpR0) & (cmpL0 ^ cmpRes0)) < 0;
                // Non-negative values pass unchanged; negative ones are clamped to zero.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F044U, true);
                    goto L_0201F044;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F040U, 1, true);
                    ctx.R1 = 0U;
                }
            L_0201F044:
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F040U, 14, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F060U, 2, true);
                // Arithmetic shift keeps only the integer part of the clamped value.
                ctx.R4 = (uint)((int)ctx.R1 >> 12);
                ctx.R1 = Loads.Halfword(ctx.R3 + 6U);
                // Multiplies the row by the halfword at header+6 (the row stride in bits), then
                // adds the base index in R2.
                uint mulMultiplicand0F02C = ctx.R4, mulMultiplier0F02C = ctx.R1, mulRet0F02C = mulMultiplicand0F02C * mulMultiplier0F02C;
                ctx.R1 = mulRet0F02C;
                uint addAcc0F02C = ctx.R2, addSrc0F02C = ctx.R1, addRes0F02C = addAcc0F02C + addSrc0F02C;
                ctx.C = addRes0F02C < addAcc0F02C;
                ctx.R4 = addRes0F02C;
                // Example: 0x5800 with bound 10, stride 8 and R2=3 gives row 5, index 43, bit
                // 43&31=11 and mask 0x800.
                ctx.R1 = 31U;
                uint andL0F02C = ctx.R1, andR0F02C = ctx.R4, andRet0F02C = andL0F02C & andR0F02C;
                ctx.R1 = andRet0F02C;
                ctx.R2 = 1U;
                ctx.R2 = Shifter.LSL(ctx.R2, ctx.R1 & 255U);
                // The word offset is (index>>5)*4, here 4, so the word is read from header+12+4;
                // the bit array starts 12 bytes into the header.
                ctx.R1 = ctx.R4 >> 5;
                ctx.R1 = ctx.R1 << 2;
                uint addAcc1F02C = ctx.R3, addSrc1F02C = ctx.R1, addRes1F02C = addAcc1F02C + addSrc1F02C;
                ctx.C = addRes1F02C < addAcc1F02C;
                ctx.V = (int)((addAcc1F02C ^ addRes1F02C) & (addSrc1F02C ^ addRes1F02C)) < 0;
                ctx.R1 = addRes1F02C;
                ctx.R1 = Loads.Word(ctx.R1 + 12U);
                uint andL1F02C = ctx.R1, andR1F02C = ctx.R2, andRet1F02C = andL1F02C & andR1F02C;
                ctx.N = (int)andRet1F02C < 0;
                ctx.Z = andRet1F02C == 0U;
                ctx.R1 = andRet1F02C;
                // The stored value is the masked word, zero when the bit is clear and the single
                // mask bit when it is set, not a 0/1 boolean.
                Memory.Write32(ctx.R0, ctx.R1);
                uint tSP_F02C = ctx.R13;
                uint tF02C1 = tSP_F02C;
                // Pops R3 and R4 in push order, then releases the 8 bytes.
                ctx.R3 = Memory.Read32(tF02C1);
                ctx.R4 = Memory.Read32(tF02C1 + 4U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tF02C1, 2, false);
                ctx.R13 = tSP_F02C + 8U;
                uint tLR_F02C = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tLR_F02C, (tLR_F02C & 1U) != 0U);
                // A return to the entry caller leaves this method normally instead of going
                // through an indirect jump.
                if ((tLR_F02C & ~1U) == followupReturn0201F0A4) {
                    goto L_ExitF02C;
                }
                // A return target on one of this method's block starts continues inside this
                // method.
                switch (tLR_F02C & ~1U) {
                    case 0x0201F03EU: goto L_0201F03E;
                    case 0x0201F044U: goto L_0201F044;
                }
                // Any other target inside the method's code range is not a block start, so it is
                // reported as an error instead of jumped to.
                if ((tLR_F02C & ~1U) - 0x0201F02EU < 54U) {
                    throw Recomp.JumpError("FUN_0201F02C", 0x0201F062U, tLR_F02C);
                }
                uint followupSnapshot = ctx.R14;
                // Targets outside the method go through an indirect jump, with R14 snapshotted
                // before it for the tail jump.
                Recomp.IndirectJump(ctx, tLR_F02C);
                Recomp.TailJump(ctx, followupSnapshot, followupReturn0201F0A4);
            L_ExitF02C:
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 0x00000001U) << 5), 255);
                return;
            }
            /// <summary>
            /// R0 points to a flag word and, beyond it, data blocks at +4, +40 and +76. R4 keeps
            /// that base across the calls and is restored from the stack with the return address.
            /// </summary>
            public static void FUN_0201F064(RecompContext ctx) {
                Recomp.NoteEntry(0x0201F064U);
                uint followupReturn0201F12C = ctx.R14 & ~1U;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0201F084U)) goto L_0201F084;
                    if (Recomp.TakePendingResume(0x0201F090U)) goto L_0201F090;
                    if (Recomp.TakePendingResume(0x0201F0A2U)) goto L_0201F0A2;
                    if (Recomp.TakePendingResume(0x0201F0A6U)) goto L_0201F0A6;
                    if (Recomp.TakePendingResume(0x0201F0BAU)) goto L_0201F0BA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F060U, 6, true);
            L_0201F064:
                Recomp.NoteBlock(ctx, 0x0201F064U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0201F064U);
                }
                uint stackBaseF064 = ctx.R13, stackF064 = stackBaseF064 - 8U;
                Memory.Write32(stackF064, ctx.R4);
                Memory.Write32(stackF064 + 4U, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackF064, 2, true);
                ctx.R13 = stackBaseF064 - 8U;
                uint addAcc0F064 = ctx.R0, addSrc0F064 = 0U, addRes0F064 = addAcc0F064 + addSrc0F064;
                ctx.V = (int)((addAcc0F064 ^ addRes0F064) & (addSrc0F064 ^ addRes0F064)) < 0;
                ctx.R4 = addRes0F064;
                ctx.R1 = Loads.Word(ctx.R4);
                ctx.R0 = 4U;
                // Bit value 4 of the flag word selects one of two paths; each then tests bit value
                // 2.
                uint testL0F064 = ctx.R0, testR0F064 = ctx.R1, testRes0F064 = testL0F064 & testR0F064;
                ctx.Z = testRes0F064 == 0U;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F090U, true);
                    goto L_0201F090;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F060U, 4, true);
                ctx.R0 = 2U;
                uint testL1F064 = ctx.R0, testR1F064 = ctx.R1, testRes1F064 = testL1F064 & testR1F064;
                ctx.Z = testRes1F064 == 0U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201F0BCU);
                // The constant is loaded from the literal at 0x0201F0BC; R1 stays this address for
                // the write and is passed unchanged to FUN_01FF97FC.
                ctx.R1 = 67109888U;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F084U, true);
                    goto L_0201F084;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F060U, 4, true) + CPUTiming.FetchCycles(0x0201F080U, 2, true);
                    // With bits 4 and 2 both clear, 25 is written and the call gets R0=base+40 and
                    // R2=48; bit 2 alone gives 28, +76 and 12 instead.
                    ctx.R0 = 25U;
                    Memory.Write32(ctx.R1, ctx.R0);
                    ctx.R0 = ctx.R4;
                    uint addAcc1F064 = ctx.R0, addSrc1F064 = 40U, addRes1F064 = addAcc1F064 + addSrc1F064;
                    ctx.C = addRes1F064 < addAcc1F064;
                    ctx.V = (int)((addAcc1F064 ^ addRes1F064) & (addSrc1F064 ^ addRes1F064)) < 0;
                    ctx.R0 = addRes1F064;
                    ctx.R2 = 48U;
                    ctx.N = (int)ctx.R2 < 0;
                    ctx.Z = ctx.R2 == 0U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F0A2U, true);
                    goto L_0201F0A2;
                }
            L_0201F084:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F080U, 6, true);
                ctx.R0 = 28U;
                Memory.Write32(ctx.R1, ctx.R0);
                ctx.R0 = ctx.R4;
                uint addAcc2F064 = ctx.R0, addSrc2F064 = 76U, addRes2F064 = addAcc2F064 + addSrc2F064;
                ctx.C = addRes2F064 < addAcc2F064;
                ctx.V = (int)((addAcc2F064 ^ addRes2F064) & (addSrc2F064 ^ addRes2F064)) < 0;
                ctx.R0 = addRes2F064;
                ctx.R2 = 12U;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0U;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F0A2U, true);
                goto L_0201F0A2;
            L_0201F090:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F080U, 3, true);
                ctx.R0 = 2U;
                uint testL2F064 = ctx.R0, testR2F064 = ctx.R1, testRes2F064 = testL2F064 & testR2F064;
                ctx.Z = testRes2F064 == 0U;
                // With both bits 4 and 2 set, the first write and call are skipped entirely; bit 4
                // alone gives 26, +40 and 36.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F0A6U, true);
                    goto L_0201F0A6;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F080U, 5, true) + CPUTiming.FetchCycles(0x0201F0A0U, 1, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201F0BCU);
                    ctx.R1 = 67109888U;
                    ctx.R0 = 26U;
                    Memory.Write32(ctx.R1, ctx.R0);
                    ctx.R0 = ctx.R4;
                    uint addAcc3F064 = ctx.R0, addSrc3F064 = 40U, addRes3F064 = addAcc3F064 + addSrc3F064;
                    ctx.C = addRes3F064 < addAcc3F064;
                    ctx.V = (int)((addAcc3F064 ^ addRes3F064) & (addSrc3F064 ^ addRes3F064)) < 0;
                    ctx.R0 = addRes3F064;
                    ctx.R2 = 36U;
                    ctx.N = (int)ctx.R2 < 0;
                    ctx.Z = ctx.R2 == 0U;
                }
            L_0201F0A2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F0A0U, 2, true);
                Scheduler.Cycles += 2L;
                // The return address has bit 0 set to mark Thumb state; the active-call push and
                // pop bracket the call for unwinding.
                ctx.R14 = 0x0201F0A7U;
                Recomp.PushActiveCall(0x0201F0A6U);
                Funcs.FUN_01FF97FC(ctx);
                Recomp.PopActiveCall();
                // While unwinding, execution continues here only if a resume at 0x0201F0A6 is
                // accepted; otherwise the method returns at once, leaving its stack frame in
                // place.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201F0A6U)) {
                    return;
                }
            L_0201F0A6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F0A0U, 3, true);
                // The flag word is reloaded because the call may have changed it or R1.
                ctx.R1 = Loads.Word(ctx.R4);
                // A shift left by 31 leaves bit 1 in carry and makes Z true only when bit 0 is
                // clear; e.g. word 0x6 has bit 0 clear, so the second call runs.
                ctx.C = (ctx.R1 & 2U) != 0U;
                ctx.R1 = ctx.R1 << 31;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0U;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F0BAU, true);
                    goto L_0201F0BA;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F0A0U, 7, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201F0BCU);
                    ctx.R1 = 67109888U;
                    // When bit 0 is clear, 27 is written and the call gets R0=base+4, R2=12.
                    ctx.R0 = 27U;
                    Memory.Write32(ctx.R1, ctx.R0);
                    uint addAcc4F064 = ctx.R4, addSrc4F064 = 4U, addRes4F064 = addAcc4F064 + addSrc4F064;
                    ctx.C = addRes4F064 < addAcc4F064;
                    ctx.V = (int)((addAcc4F064 ^ addRes4F064) & (addSrc4F064 ^ addRes4F064)) < 0;
                    ctx.R0 = addRes4F064;
                    ctx.R2 = 12U;
                    ctx.N = (int)ctx.R2 < 0;
                    ctx.Z = ctx.R2 == 0U;
                    Scheduler.Cycles += 2L;
                    ctx.R14 = 0x0201F0BBU;
                    Recomp.PushActiveCall(0x0201F0BAU);
                    Funcs.FUN_01FF97FC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201F0BAU)) {
                        return;
                    }
                }
            L_0201F0BA:
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F0A0U, 1, true);
                uint tSP_F064 = ctx.R13;
                uint tF1064a = tSP_F064;
                ctx.R4 = Memory.Read32(tF1064a);
                // The return target is popped from the stack into a local, not R14, so it is the
                // R14 saved at entry.
                uint tLR_F064 = Memory.Read32(tF1064a + 4U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tF1064a, 2, false);
                ctx.R13 = tSP_F064 + 8U;
                Scheduler.Cycles += CPUTiming.JumpCycles(tLR_F064, (tLR_F064 & 1U) != 0U);
                if ((tLR_F064 & ~1U) == followupReturn0201F12C) {
                    goto L_ExitF064;
                }
                switch (tLR_F064 & ~1U) {
                    case 0x0201F084U: goto L_0201F084;
                    case 0x0201F090U: goto L_0201F090;
                    case 0x0201F0A2U: goto L_0201F0A2;
                    case 0x0201F0A6U: goto L_0201F0A6;
                    case 0x0201F0BAU: goto L_0201F0BA;
                }
                if ((tLR_F064 & ~1U) - 0x0201F066U < 90U) {
                    throw Recomp.JumpError("FUN_0201F064", 0x0201F0BAU, tLR_F064);
                }
                uint followupSnapshot = ctx.R14;
                Recomp.IndirectJump(ctx, tLR_F064);
                Recomp.TailJump(ctx, followupSnapshot, followupReturn0201F12C);
            L_ExitF064:
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((tLR_F064 & 0x00000001U) << 5), 255);
                return;
            }
            /// <summary>
            /// A leaf routine with no stack frame. R0 points to a word of flags followed by three
            /// words, R1 to a source of three words, and bit value 4 of R3 selects the path. R2 and
            /// R1 are clobbered.
            /// </summary>
            public static void FUN_0201F0C0(RecompContext ctx) {
                Recomp.NoteEntry(0x0201F0C0U);
                uint followupReturn0201F14C = ctx.R14 & ~1U;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0201F0D0U)) goto L_0201F0D0;
                    if (Recomp.TakePendingResume(0x0201F0DCU)) goto L_0201F0DC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F0C0U, 3, true);
            L_0201F0C0:
                Recomp.NoteBlock(ctx, 0x0201F0C0U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0201F0C0U);
                }
                ctx.R2 = 4U;
                // When R3 has bit 4 clear, the three words are copied; when it is set, the copy is
                // skipped and only bit 0 is set.
                uint testL0F0C0 = ctx.R2, testR0F0C0 = ctx.R3, testRes0F0C0 = testL0F0C0 & testR0F0C0;
                ctx.Z = testRes0F0C0 == 0U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F0D0U, true);
                    goto L_0201F0D0;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F0C0U, 5, true);
                    ctx.R2 = Loads.Word(ctx.R0);
                    ctx.R1 = 1U;
                    // Read-modify-write keeps the other flag bits; R1 is overwritten here, so the
                    // source pointer is no longer needed on this path.
                    ctx.R1 = ctx.R1 | ctx.R2;
                    Memory.Write32(ctx.R0, ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F0DCU, true);
                    goto L_0201F0DC;
                }
            L_0201F0D0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F0C0U, 6, true);
                // Copies source words 0, 1 and 2 to R0+4, +8 and +12; the first word is stored
                // before the next two are loaded.
                ctx.R2 = Loads.Word(ctx.R1);
                Memory.Write32(ctx.R0 + 4U, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R1 + 4U);
                ctx.R1 = Loads.Word(ctx.R1 + 8U);
                Memory.Write32(ctx.R0 + 8U, ctx.R2);
                Memory.Write32(ctx.R0 + 12U, ctx.R1);
            L_0201F0DC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F0C0U, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F0E0U, 3, true);
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R1 = 24U;
                // Both paths end by setting bit values 8 and 16 (24); e.g. a flag word of 0 with
                // R3 bit 4 set becomes 0x19.
                uint orL0F0C0 = ctx.R1, orR0F0C0 = ctx.R2, orRet0F0C0 = orL0F0C0 | orR0F0C0;
                ctx.N = (int)orRet0F0C0 < 0;
                ctx.Z = orRet0F0C0 == 0U;
                ctx.R1 = orRet0F0C0;
                Memory.Write32(ctx.R0, ctx.R1);
                uint tLR_F0C0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tLR_F0C0, (tLR_F0C0 & 1U) != 0U);
                // With no stack frame, the return target is R14 as received, so the comparison
                // with the entry value normally leads straight to the exit.
                if ((tLR_F0C0 & ~1U) == followupReturn0201F14C) {
                    goto L_ExitF0C0;
                }
                switch (tLR_F0C0 & ~1U) {
                    case 0x0201F0D0U: goto L_0201F0D0;
                    case 0x0201F0DCU: goto L_0201F0DC;
                }
                if ((tLR_F0C0 & ~1U) - 0x0201F0C2U < 36U) {
                    throw Recomp.JumpError("FUN_0201F0C0", 0x0201F0E4U, tLR_F0C0);
                }
                uint followupSnapshot = ctx.R14;
                Recomp.IndirectJump(ctx, tLR_F0C0);
                Recomp.TailJump(ctx, followupSnapshot, followupReturn0201F14C);
            L_ExitF0C0:
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 0x00000001U) << 5), 255);
                return;
            }
        }
    }
}
