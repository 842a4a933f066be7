/*
 * Carries out five ARM7 routines on a shared RecompContext, whose registers and flags they change
 * and whose stack they use through Memory. Each routine pushes R4 and the link register and keeps
 * its incoming R0 in R4. It then calls FUN_027E0228 with R0 = 32768 and passes the kept value on
 * to later routines. Finally it pops R4 and a return address and branches there. Every call site
 * has a resume address, so after unwinding a routine can be re-entered and continue right after
 * the call that TakePendingResume matches. Scheduler.Cycles grows by fixed amounts per block and
 * is checked against Scheduler.NextEvent at entry.
 */
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Same shape as FUN_027E0A64 and FUN_027E0AB0; the only difference is the R1 value given
        /// to FUN_027E0C60, which is 64 here.
        /// </summary>
        public static void FUN_027E0A18(RecompContext ctx) {
            Recomp.NoteEntry(41814552u);
            // Bit 0 is cleared so that this value can be compared with the popped address, which
            // is masked the same way. A return address with or without its Thumb bit then counts
            // as the plain return to this caller.
            uint returnTarget = ctx.R14 & 4294967294u;
            // On re-entry each TakePendingResume is tried in call order, and the first match jumps
            // straight past its call. The push is skipped on that path, so the stack frame and R4
            // must still be as the first run left them.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41814564u)) goto L0;
                if (Recomp.TakePendingResume(41814576u)) goto L1;
            }
            // The block's fixed cost is added before the NextEvent check, so HandleEvents sees
            // this block's cycles already counted.
            Scheduler.Cycles += 26L;
            Recomp.NoteBlock(ctx, 41814552u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41814552u);
            // The frame is 8 bytes: R4 goes in the lower word and the incoming R14 in the word
            // above it. The epilogue pops them back in that same order.
            uint oldSp = ctx.R13;
            uint sp = (uint)(oldSp - 8u);
            Memory.Write32(sp, ctx.R4);
            Memory.Write32(sp + 4u, ctx.R14);
            // The SequentialSaving cost of the two stores is taken off the fixed 26-cycle charge,
            // so the net cost depends on the address of the new frame.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2);
            // R13 is lowered only after both stores, which went to oldSp - 8 and oldSp - 4.
            ctx.R13 = (uint)(oldSp - 8u);
            // Adding zero copies R0 into R4, where it survives the calls below. Since sum equals
            // src, the V expression is zero and V ends false.
            uint src = ctx.R0;
            uint imm = 0u;
            uint sum = src + imm;
            ctx.V = (int)((src ^ sum) & (imm ^ sum)) < 0;
            ctx.R4 = sum;
            ctx.R0 = 2u;
            // 2 shifted left by 14 gives 32768 (0x8000), the argument for FUN_027E0228.
            uint subj_0 = ((uint)(ctx.R0 << 14));
            ctx.N = (int)subj_0 < 0;
            ctx.Z = subj_0 == 0u;
            // C takes the last bit shifted out, bit 18 of R0 (262144 is 1 << 18). For R0 = 2 that
            // bit is 0, so C, N and Z all end false.
            ctx.C = (ctx.R0 & 262144u) != 0u;
            ctx.R0 = subj_0;
            Scheduler.Cycles += 18L;
            // The link is the call-site address plus one, an odd value, while PushActiveCall and
            // the resume checks use the even address.
            ctx.R14 = 41814565u;
            Recomp.PushActiveCall(41814564u);
            Funcs.FUN_027E0228(ctx);
            Recomp.PopActiveCall();
            // Unwinding carries on outward unless TryResumeAt claims this call site. When it does,
            // control falls through to L0 just as after a normal return.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814564u)) return;
            L0:
            Scheduler.Cycles += 12L;
            // FUN_027E0C60 gets R0 = 134, R1 = 64, R2 = the entry R0 kept in R4, and R3 = 1.
            ctx.R0 = 134u;
            ctx.R1 = 64u;
            uint addBase = ctx.R4;
            uint addImm = 0u;
            uint addSum = addBase + addImm;
            // Because the added value is zero, both C and V come out false here.
            ctx.C = addSum < addBase;
            ctx.V = (int)((addBase ^ addSum) & (addImm ^ addSum)) < 0;
            ctx.R2 = addSum;
            uint movValue = 1u;
            ctx.N = (int)movValue < 0;
            ctx.Z = movValue == 0u;
            ctx.R3 = movValue;
            Scheduler.Cycles += 18L;
            ctx.R14 = 41814577u;
            Recomp.PushActiveCall(41814576u);
            Funcs.FUN_027E0C60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814576u)) return;
            L1:
            Scheduler.Cycles += 10L;
            // R4 is restored from the lower word of the frame and R13 moves up 4 bytes.
            uint popSp = ctx.R13;
            uint popAddr = popSp;
            ctx.R4 = Memory.Read32(popAddr);
            ctx.R13 = (uint)(popSp + 4u);
            // The saved return address is popped into R3 and not into the program counter, so R3
            // is overwritten whenever the routine returns.
            uint retSp = ctx.R13;
            uint retAddr = retSp;
            ctx.R3 = Memory.Read32(retAddr);
            ctx.R13 = (uint)(retSp + 4u);
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // If the address read back from the frame matches the entry link, the routine just
            // returns to its C# caller; otherwise control is sent to the popped address.
            if ((target & ~1u) != returnTarget) {
                // The unsigned subtraction turns this into a range test. Targets 41814554 to
                // 41814581 land inside this routine and throw. For example, 41814560 gives 6 < 28
                // and throws, while 41814550 wraps to about 4.29 billion and goes on to
                // IndirectJump.
                if ((target & ~1u) - 41814554u < 28) throw Recomp.JumpError("FUN_027E0A18", 41814580u, target);
                // R14 is read before IndirectJump runs the target and is then handed to TailJump
                // along with the entry return address.
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnTarget);
            }
            // Sets CPSR bit 5 (value 32) from bit 0 of the popped target.
            ctx.WriteCPSR(((ctx.CPSR & ~32u) | (target & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Same prologue and first call as FUN_027E0A18, followed by a chain of four calls; it
        /// differs from FUN_027E0A84 only in passing R1 = 64 to FUN_027E0668.
        /// </summary>
        public static void FUN_027E0A38(RecompContext ctx) {
            Recomp.NoteEntry(41814584u);
            uint returnTarget = ctx.R14 & 4294967294u;
            // There are five resume points, one per call, tried in call order.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41814596u)) goto L0;
                if (Recomp.TakePendingResume(41814600u)) goto L1;
                if (Recomp.TakePendingResume(41814608u)) goto L2;
                if (Recomp.TakePendingResume(41814616u)) goto L3;
                if (Recomp.TakePendingResume(41814620u)) goto L4;
            }
            Scheduler.Cycles += 26L;
            Recomp.NoteBlock(ctx, 41814584u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41814584u);
            uint oldSp = ctx.R13;
            uint sp = (uint)(oldSp - 8u);
            Memory.Write32(sp, ctx.R4);
            Memory.Write32(sp + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2);
            ctx.R13 = (uint)(oldSp - 8u);
            uint src = ctx.R0;
            uint imm = 0u;
            uint sum = src + imm;
            ctx.V = (int)((src ^ sum) & (imm ^ sum)) < 0;
            ctx.R4 = sum;
            ctx.R0 = 2u;
            uint subj_0 = ((uint)(ctx.R0 << 14));
            ctx.N = (int)subj_0 < 0;
            ctx.Z = subj_0 == 0u;
            ctx.C = (ctx.R0 & 262144u) != 0u;
            ctx.R0 = subj_0;
            Scheduler.Cycles += 18L;
            ctx.R14 = 41814597u;
            Recomp.PushActiveCall(41814596u);
            Funcs.FUN_027E0228(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814596u)) return;
            L0:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 18L;
            ctx.R14 = 41814601u;
            Recomp.PushActiveCall(41814600u);
            Funcs.FUN_027E065C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814600u)) return;
            L1:
            Scheduler.Cycles += 8L;
            // FUN_027E0668 gets R0 = 6 and R1 = 64; moving 64 leaves N and Z false.
            ctx.R0 = 6u;
            uint movImm = 64u;
            ctx.N = (int)movImm < 0;
            ctx.Z = movImm == 0u;
            ctx.R1 = movImm;
            Scheduler.Cycles += 18L;
            ctx.R14 = 41814609u;
            Recomp.PushActiveCall(41814608u);
            Funcs.FUN_027E0668(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814608u)) return;
            L2:
            Scheduler.Cycles += 8L;
            // The entry R0 kept in R4 is passed again as R0, with R1 = 1, to FUN_027E0674.
            uint addBase = ctx.R4;
            uint addImm = 0u;
            uint addSum = addBase + addImm;
            ctx.C = addSum < addBase;
            ctx.V = (int)((addBase ^ addSum) & (addImm ^ addSum)) < 0;
            ctx.R0 = addSum;
            uint movValue = 1u;
            ctx.N = (int)movValue < 0;
            ctx.Z = movValue == 0u;
            ctx.R1 = movValue;
            Scheduler.Cycles += 18L;
            ctx.R14 = 41814617u;
            Recomp.PushActiveCall(41814616u);
            Funcs.FUN_027E0674(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814616u)) return;
            L3:
            Scheduler.Cycles += 4L;
            // FUN_027E0680 is called with the registers exactly as FUN_027E0674 left them.
            Scheduler.Cycles += 18L;
            ctx.R14 = 41814621u;
            Recomp.PushActiveCall(41814620u);
            Funcs.FUN_027E0680(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814620u)) return;
            L4:
            Scheduler.Cycles += 10L;
            uint popSp = ctx.R13;
            uint popAddr = popSp;
            ctx.R4 = Memory.Read32(popAddr);
            ctx.R13 = (uint)(popSp + 4u);
            uint retSp = ctx.R13;
            uint retAddr = retSp;
            ctx.R3 = Memory.Read32(retAddr);
            ctx.R13 = (uint)(retSp + 4u);
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnTarget) {
                // The guarded range here is 40 bytes wide, 41814586 to 41814625; any target inside
                // it throws rather than jumping.
                if ((target & ~1u) - 41814586u < 40) throw Recomp.JumpError("FUN_027E0A38", 41814624u, target);
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnTarget);
            }
            // CPSR bit 5 is the ARM Thumb state bit, so returning leaves the CPU in the state
            // chosen by bit 0 of the popped address, as an interworking branch does.
            ctx.WriteCPSR(((ctx.CPSR & ~32u) | (target & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Identical to FUN_027E0A18 except that FUN_027E0C60 receives R1 = 48.
        /// </summary>
        public static void FUN_027E0A64(RecompContext ctx) {
            Recomp.NoteEntry(41814628u);
            uint returnTarget = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41814640u)) goto L0;
                if (Recomp.TakePendingResume(41814652u)) goto L1;
            }
            Scheduler.Cycles += 26L;
            Recomp.NoteBlock(ctx, 41814628u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41814628u);
            uint oldSp = ctx.R13;
            uint sp = (uint)(oldSp - 8u);
            Memory.Write32(sp, ctx.R4);
            Memory.Write32(sp + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2);
            ctx.R13 = (uint)(oldSp - 8u);
            uint src = ctx.R0;
            uint imm = 0u;
            uint sum = src + imm;
            ctx.V = (int)((src ^ sum) & (imm ^ sum)) < 0;
            ctx.R4 = sum;
            ctx.R0 = 2u;
            uint subj_0 = ((uint)(ctx.R0 << 14));
            ctx.N = (int)subj_0 < 0;
            ctx.Z = subj_0 == 0u;
            ctx.C = (ctx.R0 & 262144u) != 0u;
            ctx.R0 = subj_0;
            Scheduler.Cycles += 18L;
            ctx.R14 = 41814641u;
            Recomp.PushActiveCall(41814640u);
            Funcs.FUN_027E0228(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814640u)) return;
            L0:
            Scheduler.Cycles += 12L;
            ctx.R0 = 134u;
            // 48 is the only argument that differs from the matching call in FUN_027E0A18.
            ctx.R1 = 48u;
            uint addBase = ctx.R4;
            uint addImm = 0u;
            uint addSum = addBase + addImm;
            ctx.C = addSum < addBase;
            ctx.V = (int)((addBase ^ addSum) & (addImm ^ addSum)) < 0;
            ctx.R2 = addSum;
            uint movValue = 1u;
            ctx.N = (int)movValue < 0;
            ctx.Z = movValue == 0u;
            ctx.R3 = movValue;
            Scheduler.Cycles += 18L;
            ctx.R14 = 41814653u;
            Recomp.PushActiveCall(41814652u);
            Funcs.FUN_027E0C60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814652u)) return;
            L1:
            Scheduler.Cycles += 10L;
            uint popSp = ctx.R13;
            uint popAddr = popSp;
            ctx.R4 = Memory.Read32(popAddr);
            ctx.R13 = (uint)(popSp + 4u);
            uint retSp = ctx.R13;
            uint retAddr = retSp;
            ctx.R3 = Memory.Read32(retAddr);
            ctx.R13 = (uint)(retSp + 4u);
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnTarget) {
                // Throws for masked targets 41814630 to 41814657; lower addresses wrap to large
                // unsigned values and fall through to IndirectJump.
                if ((target & ~1u) - 41814630u < 28) throw Recomp.JumpError("FUN_027E0A64", 41814656u, target);
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnTarget);
            }
            // The Thumb bit is taken from the popped target on both the plain-return path and the
            // redirected path.
            ctx.WriteCPSR(((ctx.CPSR & ~32u) | (target & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Four-call chain matching FUN_027E0A38, but FUN_027E0668 receives R1 = 48.
        /// </summary>
        public static void FUN_027E0A84(RecompContext ctx) {
            Recomp.NoteEntry(41814660u);
            uint returnTarget = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41814672u)) goto L0;
                if (Recomp.TakePendingResume(41814676u)) goto L1;
                if (Recomp.TakePendingResume(41814684u)) goto L2;
                if (Recomp.TakePendingResume(41814692u)) goto L3;
                if (Recomp.TakePendingResume(41814696u)) goto L4;
            }
            Scheduler.Cycles += 26L;
            Recomp.NoteBlock(ctx, 41814660u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41814660u);
            uint oldSp = ctx.R13;
            uint sp = (uint)(oldSp - 8u);
            Memory.Write32(sp, ctx.R4);
            Memory.Write32(sp + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2);
            ctx.R13 = (uint)(oldSp - 8u);
            uint src = ctx.R0;
            uint imm = 0u;
            uint sum = src + imm;
            ctx.V = (int)((src ^ sum) & (imm ^ sum)) < 0;
            ctx.R4 = sum;
            ctx.R0 = 2u;
            uint subj_0 = ((uint)(ctx.R0 << 14));
            ctx.N = (int)subj_0 < 0;
            ctx.Z = subj_0 == 0u;
            ctx.C = (ctx.R0 & 262144u) != 0u;
            ctx.R0 = subj_0;
            Scheduler.Cycles += 18L;
            ctx.R14 = 41814673u;
            Recomp.PushActiveCall(41814672u);
            Funcs.FUN_027E0228(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814672u)) return;
            L0:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 18L;
            ctx.R14 = 41814677u;
            Recomp.PushActiveCall(41814676u);
            Funcs.FUN_027E065C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814676u)) return;
            L1:
            Scheduler.Cycles += 8L;
            ctx.R0 = 6u;
            // 48 replaces the 64 that FUN_027E0A38 passes at this point.
            uint movImm = 48u;
            ctx.N = (int)movImm < 0;
            ctx.Z = movImm == 0u;
            ctx.R1 = movImm;
            Scheduler.Cycles += 18L;
            ctx.R14 = 41814685u;
            Recomp.PushActiveCall(41814684u);
            Funcs.FUN_027E0668(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814684u)) return;
            L2:
            Scheduler.Cycles += 8L;
            uint addBase = ctx.R4;
            uint addImm = 0u;
            uint addSum = addBase + addImm;
            ctx.C = addSum < addBase;
            ctx.V = (int)((addBase ^ addSum) & (addImm ^ addSum)) < 0;
            // R0 again carries the entry value kept in R4 since the prologue.
            ctx.R0 = addSum;
            uint movValue = 1u;
            ctx.N = (int)movValue < 0;
            ctx.Z = movValue == 0u;
            ctx.R1 = movValue;
            Scheduler.Cycles += 18L;
            ctx.R14 = 41814693u;
            Recomp.PushActiveCall(41814692u);
            Funcs.FUN_027E0674(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814692u)) return;
            L3:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 18L;
            ctx.R14 = 41814697u;
            Recomp.PushActiveCall(41814696u);
            Funcs.FUN_027E0680(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814696u)) return;
            L4:
            Scheduler.Cycles += 10L;
            uint popSp = ctx.R13;
            uint popAddr = popSp;
            ctx.R4 = Memory.Read32(popAddr);
            ctx.R13 = (uint)(popSp + 4u);
            uint retSp = ctx.R13;
            uint retAddr = retSp;
            ctx.R3 = Memory.Read32(retAddr);
            ctx.R13 = (uint)(retSp + 4u);
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnTarget) {
                // Throws for masked targets 41814662 to 41814701.
                if ((target & ~1u) - 41814662u < 40) throw Recomp.JumpError("FUN_027E0A84", 41814700u, target);
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnTarget);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~32u) | (target & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Third variant of the one-call shape, passing R1 = 112 to FUN_027E0C60.
        /// </summary>
        public static void FUN_027E0AB0(RecompContext ctx) {
            Recomp.NoteEntry(41814704u);
            uint returnTarget = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41814716u)) goto L0;
                if (Recomp.TakePendingResume(41814728u)) goto L1;
            }
            Scheduler.Cycles += 26L;
            Recomp.NoteBlock(ctx, 41814704u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41814704u);
            uint oldSp = ctx.R13;
            uint sp = (uint)(oldSp - 8u);
            Memory.Write32(sp, ctx.R4);
            Memory.Write32(sp + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2);
            ctx.R13 = (uint)(oldSp - 8u);
            uint src = ctx.R0;
            uint imm = 0u;
            uint sum = src + imm;
            ctx.V = (int)((src ^ sum) & (imm ^ sum)) < 0;
            ctx.R4 = sum;
            ctx.R0 = 2u;
            uint subj_0 = ((uint)(ctx.R0 << 14));
            ctx.N = (int)subj_0 < 0;
            ctx.Z = subj_0 == 0u;
            ctx.C = (ctx.R0 & 262144u) != 0u;
            ctx.R0 = subj_0;
            Scheduler.Cycles += 18L;
            ctx.R14 = 41814717u;
            Recomp.PushActiveCall(41814716u);
            Funcs.FUN_027E0228(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814716u)) return;
            L0:
            Scheduler.Cycles += 12L;
            ctx.R0 = 134u;
            // 112 is the only value that differs from FUN_027E0A18 and FUN_027E0A64.
            ctx.R1 = 112u;
            uint addBase = ctx.R4;
            uint addImm = 0u;
            uint addSum = addBase + addImm;
            ctx.C = addSum < addBase;
            ctx.V = (int)((addBase ^ addSum) & (addImm ^ addSum)) < 0;
            ctx.R2 = addSum;
            uint movValue = 1u;
            ctx.N = (int)movValue < 0;
            ctx.Z = movValue == 0u;
            ctx.R3 = movValue;
            Scheduler.Cycles += 18L;
            ctx.R14 = 41814729u;
            Recomp.PushActiveCall(41814728u);
            Funcs.FUN_027E0C60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41814728u)) return;
            L1:
            Scheduler.Cycles += 10L;
            uint popSp = ctx.R13;
            uint popAddr = popSp;
            ctx.R4 = Memory.Read32(popAddr);
            ctx.R13 = (uint)(popSp + 4u);
            uint retSp = ctx.R13;
            uint retAddr = retSp;
            ctx.R3 = Memory.Read32(retAddr);
            ctx.R13 = (uint)(retSp + 4u);
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnTarget) {
                // Throws for masked targets 41814706 to 41814733; anything else that misses the
                // entry link goes to IndirectJump and TailJump.
                if ((target & ~1u) - 41814706u < 28) throw Recomp.JumpError("FUN_027E0AB0", 41814732u, target);
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnTarget);
            }
            // As in the other routines, the popped address decides the Thumb bit that is written
            // last.
            ctx.WriteCPSR(((ctx.CPSR & ~32u) | (target & 1u) << 5), 0xFF);
        }
    }
}
