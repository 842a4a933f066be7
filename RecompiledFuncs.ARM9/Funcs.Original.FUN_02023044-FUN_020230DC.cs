/*
 * Three routines that run Thumb code on a shared RecompContext: registers live in ctx, memory goes
 * through Memory, and Scheduler.Cycles is charged as each block runs. Every method follows the
 * same frame: it pushes registers to the emulated stack and calls other Funcs with R0–R2 as
 * arguments. It records each call's return point so an unwind can resume there, then pops the
 * saved registers and settles the return. FUN_02023044 passes R0+0x18 plus a 0x44-byte stack
 * buffer to one routine, then R0+0xb8 to another. FUN_02023060 and FUN_020230DC fill the same word
 * layout at the address in R0 and return that address in R0, the first from its two extra
 * arguments and the second with fixed zeros and 0xFFFFFFFF.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable CA1050
namespace RecompiledFuncs.ARM9;
#pragma warning restore CA1050

#pragma warning disable CS0108 // hides inherited member.
public static partial class Funcs {
#pragma warning restore CS0108

    public static partial class Original {
        // 0x02023044 - 0x02023060
        public static void FUN_02023044(RecompContext ctx) {
            Recomp.NoteEntry(0x02023044);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped address against it to tell a plain return from a jump elsewhere.
            uint tailTarget_ = ctx.R14 & ~(uint)1;
            // When a pending resume names one of this method's call-return points, control jumps
            // straight past that call, skipping the prologue and every earlier step.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02023052)) goto L_02023052;
                if (Recomp.TakePendingResume(0x0202305A)) goto L_0202305A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023040, 7, true);
            Recomp.NoteBlock(ctx, 0x02023044);
            // Scheduled events are serviced at block entry once the cycle counter reaches
            // NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02023044);
            }
            // Emulated push of R3, R4 and LR: three ascending words below SP, with
            // SequentialSaving deducting the discount for sequential stores, then SP drops by 0xc.
            uint spAfterAlloc = ctx.R13;
            Memory.Write32(spAfterAlloc - 0xc, ctx.R3);
            Memory.Write32(spAfterAlloc - 0x8, ctx.R4);
            Memory.Write32(spAfterAlloc - 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spAfterAlloc - 0xc, 3, true);
            ctx.R13 = spAfterAlloc - 0xc;
            // A further 0x44 bytes are reserved; R1 below points at the base of this buffer, which
            // FUN_0202D7E0 receives with R0 = entry R0 + 0x18.
            ctx.R13 = ctx.R13 - 0x44;
            ctx.R4 = ctx.R0;
            // Flag-setting add: C is the unsigned wraparound test (sum < add), and V is set when
            // both operands share a sign the sum lacks. For example, R0 = 0x02100000 gives R0 =
            // 0x02100018 with N, Z, C and V all clear.
            uint add = ctx.R0; uint addend = 0x18;
            uint add_sum = add + addend;
            ctx.N = (int)add_sum < 0;
            ctx.Z = add_sum == 0;
            ctx.C = add_sum < add;
            ctx.V = (int)((add ^ add_sum) & (addend ^ add_sum)) < 0;
            ctx.R0 = add_sum;
            ctx.R1 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d7e0, true);
            // LR gets the return point with bit 0 set for Thumb, and PushActiveCall records the
            // same point so an unwind can come back here.
            ctx.R14 = 0x02023053;
            Recomp.PushActiveCall(0x02023052);
            Funcs.FUN_0202D7E0(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress that does not target this point, return at
            // once so the unwind carries on up the chain.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023052)) return;
            L_02023052:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023040, 4, true);
            // R4 still holds the entry R0, so FUN_02029A44 receives entry R0 + 0xb8; the zero
            // addend below is a flag-setting move.
            ctx.R4 = ctx.R4 + 0xb8;
            uint add1 = ctx.R4; uint addend1 = 0;
            uint add1_sum = add1 + addend1;
            ctx.N = (int)add1_sum < 0;
            ctx.Z = add1_sum == 0;
            ctx.C = add1_sum < add1;
            ctx.V = (int)((add1 ^ add1_sum) & (addend1 ^ add1_sum)) < 0;
            ctx.R0 = add1_sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029a44, true);
            ctx.R14 = 0x0202305b;
            Recomp.PushActiveCall(0x0202305A);
            Funcs.FUN_02029A44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202305A)) return;
            L_0202305A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02023040, 2, true);
            // The local buffer is released first so that popsp lands on the saved R3.
            ctx.R13 = ctx.R13 + 0x44;
            uint popsp;
            popsp = ctx.R13;
            ctx.R3 = Memory.Read32(popsp + 0);
            ctx.R4 = Memory.Read32(popsp + 4);
            uint poplr;
            poplr = Memory.Read32(popsp + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popsp + 0, 3, false);
            ctx.R13 = ctx.R13 + 0xc;
            Scheduler.Cycles += CPUTiming.JumpCycles(poplr, (poplr & 1) != 0);
            // A popped address equal to the entry LR is a plain return; any other address must be
            // dispatched from here.
            if ((poplr & ~(uint)1) != tailTarget_) {
                // The unsigned subtraction makes this a range test covering 0x02023046–0x0202305D,
                // this routine's own body. For example, 0x02023050 gives 0xA < 0x18 and throws,
                // while 0x02023040 wraps to 0xFFFFFFFA and passes.
                if ((poplr & ~(uint)1) - 0x02023046 < 0x18) throw Recomp.JumpError("FUN_02023044", 0x0202305c, poplr);
                uint return_lr = ctx.R14;
                // Any other target runs through IndirectJump, and TailJump then continues with the
                // LR read before that jump and the entry target.
                Recomp.IndirectJump(ctx, poplr);
                Recomp.TailJump(ctx, return_lr, tailTarget_);
            }
            // Bit 0 of the popped address sets CPSR bit 5 (the Thumb state bit): an odd address
            // selects Thumb and an even one selects ARM.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((poplr & 1u)) << 5), 0xff);
        }

        // 0x02023060 - 0x020230dc
        public static void FUN_02023060(RecompContext ctx) {
            Recomp.NoteEntry(0x02023060);
            uint tailTarget_ = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02023078)) goto L_02023078;
                if (Recomp.TakePendingResume(0x0202308c)) goto L_0202308c;
                if (Recomp.TakePendingResume(0x020230a0)) goto L_020230a0;
                if (Recomp.TakePendingResume(0x020230a8)) goto L_020230a8;
                if (Recomp.TakePendingResume(0x020230aa)) goto L_020230aa;
                if (Recomp.TakePendingResume(0x020230ac)) goto L_020230ac;
                if (Recomp.TakePendingResume(0x020230c0)) goto L_020230c0;
                if (Recomp.TakePendingResume(0x020230c4)) goto L_020230c4;
                if (Recomp.TakePendingResume(0x020230c8)) goto L_020230c8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023060, 12, true);
            Recomp.NoteBlock(ctx, 0x02023060);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02023060);
            }
            // Pushes R3–R7 and LR as six sequential words, then lowers SP by 0x18.
            uint spAfterAlloc = ctx.R13;
            Memory.Write32(spAfterAlloc - 0x18, ctx.R3);
            Memory.Write32(spAfterAlloc - 0x14, ctx.R4);
            Memory.Write32(spAfterAlloc - 0x10, ctx.R5);
            Memory.Write32(spAfterAlloc - 0xc, ctx.R6);
            Memory.Write32(spAfterAlloc - 0x8, ctx.R7);
            Memory.Write32(spAfterAlloc - 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spAfterAlloc - 0x18, 6, true);
            ctx.R13 = ctx.R13 - 0x18;
            // R5 holds the destination address for the whole routine and is returned in R0. R4
            // keeps the second argument and R7 the third across the calls.
            ctx.R5 = ctx.R0;
            // The literal-pool read is charged, and the loaded constant is inlined on the next
            // line.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020230d0);
            ctx.R0 = 0x020fa94c;
            ctx.R6 = 1;
            // Word 0 and word 4 (=1, from R6) are written before FUN_020238EC is called on R5+8.
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x8;
            ctx.R4 = ctx.R1;
            uint add1 = ctx.R2; uint addend1 = 0;
            uint add1_sum = add1 + addend1;
            ctx.N = (int)add1_sum < 0;
            ctx.Z = add1_sum == 0;
            ctx.C = add1_sum < add1;
            ctx.V = (int)((add1 ^ add1_sum) & (addend1 ^ add1_sum)) < 0;
            ctx.R7 = add1_sum;
            Memory.Write32(ctx.R5 + 0x4, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020238ec, true);
            ctx.R14 = 0x02023079;
            Recomp.PushActiveCall(0x02023078);
            Funcs.FUN_020238EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023078)) return;
            L_02023078:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023060, 4, true) + CPUTiming.FetchCycles(0x02023080, 6, true);
            // After the call, +0x18 keeps the second argument, and words 0 and +8 are overwritten
            // with two other constants.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020230d4);
            ctx.R0 = 0x020fa994;
            Memory.Write32(ctx.R5 + 0x18, ctx.R4);
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020230d8);
            ctx.R0 = 0x020fa9b4;
            // R4 becomes second argument + 0xb8 and is the base for the reads that follow.
            ctx.R4 = ctx.R4 + 0xb8;
            Memory.Write32(ctx.R5 + 0x8, ctx.R0);
            // FUN_0202A110 gets R0 = that base and R1 = the third argument; its result goes to
            // +0x1c.
            ctx.R0 = ctx.R4; uint add2 = ctx.R7; uint addend2 = 0;
            uint add2_sum = add2 + addend2;
            ctx.N = (int)add2_sum < 0;
            ctx.Z = add2_sum == 0;
            ctx.C = add2_sum < add2;
            ctx.V = (int)((add2 ^ add2_sum) & (addend2 ^ add2_sum)) < 0;
            ctx.R1 = add2_sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202a110, true);
            ctx.R14 = 0x0202308d;
            Recomp.PushActiveCall(0x0202308c);
            Funcs.FUN_0202A110(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202308c)) return;
            L_0202308c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023080, 4, true);
            Memory.Write32(ctx.R5 + 0x1c, ctx.R0);
            // If the word at base + 0xc is zero, FUN_0202A134 is skipped and +0x20 receives 0.
            ctx.R0 = Loads.Word(ctx.R4 + 0xc);
            uint tst = ctx.R0;
            ctx.Z = tst == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020230aa, true);
                goto L_020230aa;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023080, 5, true);
            ctx.R1 = Loads.Word(ctx.R4);
            // Shifting left 29 and then logically right 29 keeps the low 3 bits; for example,
            // 0x0000000A yields 2, so R6 stays 1.
            ctx.R1 = ctx.R1 << 29;
            ctx.R1 = ctx.R1 >> 29;
            uint diff = ctx.R1 - 0x2;
            ctx.Z = diff == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020230a0, true);
                goto L_020230a0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023080, 1, true);
            // Any other low-bit value clears R6, so the R1 passed below is 1 only when those bits
            // equal 2.
            ctx.R6 = 0;
            L_020230a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020230a0, 4, true);
            // FUN_0202A134 receives R0 = the nonzero word just tested, R1 = that 0/1 flag and R2 =
            // the third argument; its R0 is stored at +0x20.
            ctx.R1 = ctx.R6;
            uint add3 = ctx.R7; uint addend3 = 0;
            uint add3_sum = add3 + addend3;
            ctx.N = (int)add3_sum < 0;
            ctx.Z = add3_sum == 0;
            ctx.C = add3_sum < add3;
            ctx.V = (int)((add3 ^ add3_sum) & (addend3 ^ add3_sum)) < 0;
            ctx.R2 = add3_sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202a134, true);
            ctx.R14 = 0x020230a9;
            Recomp.PushActiveCall(0x020230a8);
            Funcs.FUN_0202A134(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020230a8)) return;
            L_020230a8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020230a0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020230ac, true);
            goto L_020230ac;
            L_020230aa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020230a0, 1, true);
            ctx.R0 = 0;
            L_020230ac:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020230a0, 8, true);
            Memory.Write32(ctx.R5 + 0x20, ctx.R0);
            // Re-reads the word at second argument + 0xb8 through the pointer saved at +0x18.
            ctx.R0 = Loads.Word(ctx.R5 + 0x18);
            ctx.R0 = ctx.R0 + 0xb8;
            ctx.R0 = Loads.Word(ctx.R0);
            // Extracts bits 10–14 as a 5-bit value: 0x00001400 << 17 = 0x28000000, and >> 27 gives
            // 5.
            ctx.R0 = ctx.R0 << 17;
            ctx.R0 = ctx.R0 >> 27;
            // Values 1 and 5 both reach L_020230c0 and produce 0; every other value goes to
            // L_020230c4 and produces 0xFFFFFFFF.
            uint diff1 = ctx.R0 - 0x1;
            ctx.Z = diff1 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020230c0, true);
                goto L_020230c0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020230a0, 2, true);
            uint diff2 = ctx.R0 - 0x5;
            ctx.Z = diff2 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020230c4, true);
                goto L_020230c4;
            }
            L_020230c0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020230c0, 2, true);
            ctx.R0 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020230c8, true);
            goto L_020230c8;
            L_020230c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020230c0, 2, true);
            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0;
            L_020230c8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020230c0, 4, true);
            // The same value goes to both +0x28 and +0x24.
            Memory.Write32(ctx.R5 + 0x28, ctx.R0);
            Memory.Write32(ctx.R5 + 0x24, ctx.R0);
            // Returns the destination address in R0, with the flags of a move.
            ctx.R0 = ctx.R5; uint add4 = ctx.R0; uint addend4 = 0;
            uint add4_sum = add4 + addend4;
            ctx.N = (int)add4_sum < 0;
            ctx.Z = add4_sum == 0;
            ctx.C = add4_sum < add4;
            ctx.V = (int)((add4 ^ add4_sum) & (addend4 ^ add4_sum)) < 0;
            ctx.R0 = add4_sum;
            uint popsp1;
            popsp1 = ctx.R13;
            ctx.R3 = Memory.Read32(popsp1 + 0);
            ctx.R4 = Memory.Read32(popsp1 + 4);
            ctx.R5 = Memory.Read32(popsp1 + 8);
            ctx.R6 = Memory.Read32(popsp1 + 12);
            ctx.R7 = Memory.Read32(popsp1 + 16);
            uint poplr1;
            poplr1 = Memory.Read32(popsp1 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popsp1 + 0, 6, false);
            ctx.R13 = ctx.R13 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(poplr1, (poplr1 & 1) != 0);
            if ((poplr1 & ~(uint)1) != tailTarget_) {
                // A popped address equal to one of this routine's branch labels re-enters the body
                // at that label.
                switch (poplr1 & ~(uint)1) {
                    case 0x020230a0: goto L_020230a0;
                    case 0x020230aa: goto L_020230aa;
                    case 0x020230ac: goto L_020230ac;
                    case 0x020230c0: goto L_020230c0;
                    case 0x020230c4: goto L_020230c4;
                    case 0x020230c8: goto L_020230c8;
                }
                // Addresses in 0x02023062–0x020230DB that matched no label raise a JumpError.
                if ((poplr1 & ~(uint)1) - 0x02023062 < 0x7a) throw Recomp.JumpError("FUN_02023060", 0x020230ce, poplr1);
                uint return_lr1 = ctx.R14;
                Recomp.IndirectJump(ctx, poplr1);
                Recomp.TailJump(ctx, return_lr1, tailTarget_);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((poplr1 & 1u)) << 5), 0xff);
        }

        /// <summary>
        /// Writes the same header words as FUN_02023060 and calls FUN_020238EC on R0+8 in the same
        /// way, but the trailing fields are fixed instead of taken from arguments.
        /// </summary>
        public static void FUN_020230DC(RecompContext ctx) {
            Recomp.NoteEntry(0x020230dc);
            uint tailTarget_ = ctx.R14 & ~(uint)1;
            // The prologue and first call run unless the pending resume targets 0x020230f0, the
            // only call-return point here.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020230f0)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020230c0, 2, true) + CPUTiming.FetchCycles(0x020230e0, 8, true);
                Recomp.NoteBlock(ctx, 0x020230dc);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020230dc);
                }
                uint spAfterAlloc = ctx.R13;
                Memory.Write32(spAfterAlloc - 0x8, ctx.R4);
                Memory.Write32(spAfterAlloc - 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAfterAlloc - 0x8, 2, true);
                ctx.R13 = ctx.R13 - 0x8;
                // R4 holds the destination across the call and is returned in R0.
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202310c);
                ctx.R0 = 0x020fa94c;
                Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = 0x1;
                Memory.Write32(ctx.R4 + 0x4, ctx.R0);
                ctx.R0 = ctx.R4;
                uint add = ctx.R0; uint addend = 0x8;
                uint add_sum = add + addend;
                ctx.N = (int)add_sum < 0;
                ctx.Z = add_sum == 0;
                ctx.C = add_sum < add;
                ctx.V = (int)((add ^ add_sum) & (addend ^ add_sum)) < 0;
                ctx.R0 = add_sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020238ec, true);
                ctx.R14 = 0x020230f1;
                Recomp.PushActiveCall(0x020230f0);
                Funcs.FUN_020238EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020230f0)) return;
            }
            // Charges the post-call instructions and the literal-pool reads for both constants in
            // one step.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020230e0, 8, true) + CPUTiming.FetchCycles(0x02023100, 5, true) + CPUTiming.ReadWordCycles(0x02023110);
            ctx.R0 = 0x020fa994;
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02023114);
            ctx.R0 = 0x020fa9b4;
            Memory.Write32(ctx.R4 + 0x8, ctx.R0);
            // Fields +0x18, +0x1c and +0x20 become 0; then 0 − 1 wraps to 0xFFFFFFFF, which is
            // stored at +0x28 and +0x24.
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 0x18, ctx.R0);
            Memory.Write32(ctx.R4 + 0x1c, ctx.R0);
            Memory.Write32(ctx.R4 + 0x20, ctx.R0);
            ctx.R0 = ctx.R0 - 0x1;
            Memory.Write32(ctx.R4 + 0x28, ctx.R0);
            Memory.Write32(ctx.R4 + 0x24, ctx.R0);
            ctx.R0 = ctx.R4;
            uint add1 = ctx.R0; uint addend1 = 0;
            uint add1_sum = add1 + addend1;
            ctx.N = (int)add1_sum < 0;
            ctx.Z = add1_sum == 0;
            ctx.C = add1_sum < add1;
            ctx.V = (int)((add1 ^ add1_sum) & (addend1 ^ add1_sum)) < 0;
            ctx.R0 = add1_sum;
            uint popsp;
            popsp = ctx.R13;
            ctx.R4 = Memory.Read32(popsp + 0);
            uint poplr;
            poplr = Memory.Read32(popsp + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popsp + 0, 2, false);
            ctx.R13 = ctx.R13 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(poplr, (poplr & 1) != 0);
            if ((poplr & ~(uint)1) != tailTarget_) {
                // The unsigned range test rejects addresses 0x020230DE–0x02023117 with a
                // JumpError; other mismatched addresses go through IndirectJump.
                if ((poplr & ~(uint)1) - 0x020230de < 0x3a) throw Recomp.JumpError("FUN_020230DC", 0x02023108, poplr);
                uint return_lr = ctx.R14;
                Recomp.IndirectJump(ctx, poplr);
                Recomp.TailJump(ctx, return_lr, tailTarget_);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((poplr & 1u)) << 5), 0xff);
        }
    }
}
