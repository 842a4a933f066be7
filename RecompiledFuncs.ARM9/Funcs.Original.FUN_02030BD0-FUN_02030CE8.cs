/*
 * Each method mirrors one routine of emulated ARM code on a RecompContext: it moves values between
 * its registers and N/Z/C/V flags, reads and writes emulated memory through Memory and Loads, and
 * charges the work to Scheduler.Cycles. Each one notes its entry address, charges fetch cycles,
 * and calls Recomp.HandleEvents once the cycle count reaches Scheduler.NextEvent. Methods that
 * call others save registers on the emulated stack first. They mark each call with
 * PushActiveCall/PopActiveCall and can be re-entered at a return point through the pending-resume
 * labels. On exit, each method compares its jump target with the R14 it was entered with; a
 * mismatch goes to an in-method label, a JumpError, or an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes an object pointer in R0. If the word at +0x190 is nonzero, it calls FUN_01FF9A60
        /// with that word, the address of offset +0x160 and 0x30; 0x160 + 0x30 = 0x190, so that
        /// range ends where the tested word sits. Either way it then calls FUN_02030B30 with the
        /// pointer plus 0x18.
        /// </summary>
        public static void FUN_02030BD0(RecompContext ctx) {
            Recomp.NoteEntry(33754064u);
            // Bit 0 is cleared so that a return target with the Thumb bit set still compares equal
            // to the caller's address at exit.
            uint returnAddress = ctx.R14 & ~1u;
            // A pending resume skips the prologue and continues just after one of the two calls;
            // the stack frame pushed earlier is still in place, so the later pop stays balanced.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33754088u)) goto L0;
                if (Recomp.TakePendingResume(33754096u)) goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33754048u, 7, true);
            Recomp.NoteBlock(ctx, 33754064u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33754064u);
            // R4 and LR go into an 8-byte frame at the lower address, R4 first, and
            // SequentialSaving refunds cycles for the two consecutive word writes.
            uint sp = ctx.R13;
            uint pushAddr = (sp - (0x8u));
            Memory.Write32(pushAddr, ctx.R4);
            Memory.Write32((pushAddr + 0x4u), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
            ctx.R13 = (sp - (0x8u));
            ctx.R1 = 0x19u;
            ctx.R4 = ctx.R0;
            // 0x19 << 4 = 0x190, the offset of the tested word; R4 keeps the base pointer because
            // R0 is overwritten.
            ctx.R1 = (ctx.R1 << 0x4);
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R1);
            uint loaded = (ctx.R0);
            ctx.Z = (loaded) == 0x0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33754088u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33754048u, 1, true) + CPUTiming.FetchCycles(33754080u, 4, true);
                // 0x190 - 0x30 = 0x160, so R1 becomes base + 0x160 as the second argument; R0
                // still holds the nonzero loaded word.
                ctx.R1 = (ctx.R1 - (0x30u));
                uint lhs = (ctx.R4);
                uint rhs = (ctx.R1);
                uint sum = (lhs + rhs);
                ctx.C = (sum) < (lhs);
                ctx.V = ((int)(((lhs ^ sum) & (rhs ^ sum))) < 0);
                ctx.R1 = (sum);
                uint length = (0x30u);
                ctx.N = ((int)(length)) < 0;
                ctx.Z = (length) == 0x0u;
                ctx.R2 = (length);
                Scheduler.Cycles += 0x2;
                // The return address has bit 0 set, marking a Thumb return to the instruction at
                // 33754088 (label L0).
                ctx.R14 = 33754089u;
                Recomp.PushActiveCall(33754088u);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                // While unwinding, execution stops here unless this return point takes the resume,
                // in which case it continues to L0.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33754088u)) return;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33754080u, 4, true);
            // R4 is advanced by 0x18 as well as R0; the epilogue restores R4 from the stack, so
            // the change does not reach the caller.
            ctx.R4 = (ctx.R4 + (0x18u));
            uint addLhs = (ctx.R4);
            uint addRhs = (0x0u);
            uint addResult = (addLhs + addRhs);
            ctx.N = ((int)(addResult)) < 0;
            ctx.Z = (addResult) == 0x0u;
            ctx.C = (addResult) < (addLhs);
            ctx.V = ((int)(((addLhs ^ addResult) & (addRhs ^ addResult))) < 0);
            ctx.R0 = (addResult);
            Scheduler.Cycles += CPUTiming.JumpCycles(33753904u, true);
            ctx.R14 = 33754097u;
            Recomp.PushActiveCall(33754096u);
            Funcs.FUN_02030B30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33754096u)) return;
            L1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33754080u, 1, true);
            // Pops the saved R4 and the saved LR; the LR value becomes the jump target, and R13
            // goes back to its entry value.
            uint popSp = (ctx.R13);
            uint popAddr = (popSp);
            ctx.R4 = Memory.Read32(popAddr);
            uint returnSlot = (popAddr + 0x4u);
            uint target = Memory.Read32(returnSlot);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = (popSp + 0x8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0);
            // Any target other than the caller's address is either the L0 return point, an address
            // inside this routine (an error), or a foreign address reached through an indirect
            // jump followed by TailJump to the caller.
            if ((target & ~1u) != returnAddress) {
                if ((target & ~1u) == 33754088u) goto L0;
                // The unsigned subtraction wraps targets below 33754066 to huge values, so one
                // comparison covers the window [33754066, 33754098).
                if ((target & ~1u) - 33754066u < 32u) throw Recomp.JumpError("FUN_02030BD0", 33754096u, target);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddress);
            }
            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address on exit.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 0x1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Subtracts 0x18 from R0 and leaves R2 as it was. It then continues at the fixed Thumb
        /// address 0x0202FA89 by pushing that value and popping it as the jump target.
        /// </summary>
        public static void FUN_02030BF4(RecompContext ctx) {
            Recomp.NoteEntry(33754100u);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33754080u, 6, true) + CPUTiming.FetchCycles(33754112u, 3, true);
            Recomp.NoteBlock(ctx, 33754100u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33754100u);
            uint sp = ctx.R13;
            Memory.Write32((sp - (0x4u)), ctx.R2);
            ctx.R13 = (sp - (0x4u));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33754120u);
            // Adding 0xFFFFFFE8 is subtracting 0x18: with R0 = 0x1018 the sum is 0x1000, and C is
            // set because the addition wraps; C is clear only when R0 < 0x18.
            ctx.R2 = (0xFFFFFFE8u);
            uint lhs = (ctx.R2);
            uint rhs = (ctx.R0);
            uint sum = (lhs + rhs);
            ctx.N = ((int)(sum)) < 0;
            ctx.Z = (sum) == 0x0u;
            ctx.C = (sum) < (lhs);
            ctx.V = ((int)(((lhs ^ sum) & (rhs ^ sum))) < 0);
            ctx.R0 = (sum);
            // R2 is restored from the stack and parked in R12 so that R2 can carry the jump
            // address through the push and then get its value back.
            uint popSp = (ctx.R13);
            uint popAddr = (popSp);
            ctx.R2 = Memory.Read32(popAddr);
            ctx.R13 = (popSp + 0x4u);
            ctx.R12 = (ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33754124u);
            ctx.R2 = (0x0202FA89u);
            uint pushSp = (ctx.R13);
            Memory.Write32((pushSp - (0x4u)), ctx.R2);
            ctx.R13 = (pushSp - (0x4u));
            ctx.R2 = (ctx.R12);
            uint returnSp = (ctx.R13);
            uint returnSlot = (returnSp);
            // The popped target is the constant just pushed, not the caller's LR; unless that
            // equals the return address, the method jumps there indirectly and then uses TailJump
            // to the saved return address.
            uint target = Memory.Read32(returnSlot);
            ctx.R13 = (returnSp + 0x4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0);
            if ((target & ~1u) != returnAddress) {
                // The window [33754102, 33754128) covers this routine's own addresses; the
                // constant target lies below it, wraps to a large value and does not throw.
                if ((target & ~1u) - 33754102u < 26u) throw Recomp.JumpError("FUN_02030BF4", 33754116u, target);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddress);
            }
            // Unlike the pop-based exits, the Thumb bit is taken from R14 rather than from the
            // jump target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Same shape as FUN_02030BF4: R0 drops by 0x18, R2 is kept, and control continues at the
        /// Thumb address 0x0202FA5D instead.
        /// </summary>
        public static void FUN_02030C10(RecompContext ctx) {
            Recomp.NoteEntry(33754128u);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33754112u, 8, true) + CPUTiming.FetchCycles(33754144u, 1, true);
            Recomp.NoteBlock(ctx, 33754128u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33754128u);
            uint sp = ctx.R13;
            Memory.Write32((sp - (0x4u)), ctx.R2);
            ctx.R13 = (sp - (0x4u));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33754148u);
            ctx.R2 = (0xFFFFFFE8u);
            uint lhs = (ctx.R2);
            uint rhs = (ctx.R0);
            uint sum = (lhs + rhs);
            ctx.N = ((int)(sum)) < 0;
            ctx.Z = (sum) == 0x0u;
            ctx.C = (sum) < (lhs);
            ctx.V = ((int)(((lhs ^ sum) & (rhs ^ sum))) < 0);
            ctx.R0 = (sum);
            uint popSp = (ctx.R13);
            uint popAddr = (popSp);
            ctx.R2 = Memory.Read32(popAddr);
            ctx.R13 = (popSp + 0x4u);
            ctx.R12 = (ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33754152u);
            ctx.R2 = (0x0202FA5Du);
            uint pushSp = (ctx.R13);
            Memory.Write32((pushSp - (0x4u)), ctx.R2);
            ctx.R13 = (pushSp - (0x4u));
            ctx.R2 = (ctx.R12);
            uint returnSp = (ctx.R13);
            uint returnSlot = (returnSp);
            uint target = Memory.Read32(returnSlot);
            ctx.R13 = (returnSp + 0x4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0);
            if ((target & ~1u) != returnAddress) {
                if ((target & ~1u) - 33754130u < 26u) throw Recomp.JumpError("FUN_02030C10", 33754144u, target);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Builds a 0x28-byte local area and calls FUN_020326DC. The arguments are a pointer into
        /// that area, the input object plus 0xA4, the caller's R1 and R2, and the stacked value 3.
        /// It returns 0 or a word from the filled area, depending on a flag bit there.
        /// </summary>
        public static void FUN_02030C2C(RecompContext ctx) {
            Recomp.NoteEntry(33754156u);
            uint returnAddress = ctx.R14 & ~1u;
            // The only resume point is the return from FUN_020326DC, so resuming skips the whole
            // prologue and the call.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33754196u)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(33754144u, 5, false) + CPUTiming.FetchCycles(33754176u, 5, false);
                Recomp.NoteBlock(ctx, 33754156u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33754156u);
                uint sp = (ctx.R13);
                uint pushAddr = (sp - (0x8u));
                Memory.Write32(pushAddr, ctx.R3);
                Memory.Write32((pushAddr + 0x4u), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
                ctx.R13 = (sp - (0x8u));
                // The frame below the saved R3/LR is 0x28 bytes: [sp] holds the stacked argument
                // 3, and the buffer starting at sp+4 is passed in R0.
                ctx.R13 = (ctx.R13 - (0x28u));
                // R14 temporarily keeps the caller's R0 so it can be offset by 0xA4 after R0 is
                // reused for the buffer pointer.
                ctx.R14 = (ctx.R0);
                ctx.R12 = (0x3u);
                ctx.R3 = (ctx.R2);
                ctx.R2 = (ctx.R1);
                ctx.R0 = (ctx.R13 + 0x4u);
                Memory.Write32(ctx.R13, ctx.R12);
                ctx.R1 = (ctx.R14 + 0xA4u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33760988u, false);
                ctx.R14 = 33754196u;
                Recomp.PushActiveCall(33754196u);
                Funcs.FUN_020326DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33754196u)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33754176u, 3, false) + CPUTiming.FetchCycles(33754208u, 8, false);
            // sp+0x22 is offset 0x1E into the buffer passed at sp+4; shifting left then right by
            // 31 keeps only bit 0, e.g. 0x0003 gives 1 and 0x0002 gives 0.
            ctx.R0 = Loads.Halfword(ctx.R13 + 0x22u);
            uint halfword = (ctx.R0);
            ctx.R0 = (halfword << 0x1F);
            ctx.R0 = (ctx.R0 >> 0x1F);
            uint flagLhs = (ctx.R0);
            uint flagRhs = (0x1u);
            uint flagDiff = (flagLhs - flagRhs);
            ctx.N = ((int)(flagDiff)) < 0;
            ctx.Z = (flagDiff) == 0x0u;
            ctx.C = (flagLhs) >= (flagRhs);
            ctx.V = ((int)(((flagLhs ^ flagRhs) & (flagLhs ^ flagDiff))) < 0);
            // The two conditional pairs invert the bit: bit 1 leads to R0 = 0, and bit 0 leads to
            // the word at sp+0x24, which is buffer offset 0x20.
            if (ctx.Z) ctx.R0 = (0x1u);
            if (!ctx.Z) ctx.R0 = (0x0u);
            uint cmpLhs = (ctx.R0);
            uint cmpRhs = (0x0u);
            uint cmpDiff = (cmpLhs - cmpRhs);
            ctx.N = ((int)(cmpDiff)) < 0;
            ctx.Z = (cmpDiff) == 0x0u;
            ctx.C = (cmpLhs) >= (cmpRhs);
            ctx.V = ((int)(((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpDiff))) < 0);
            if (!ctx.Z) ctx.R0 = (0x0u);
            if (ctx.Z) ctx.R0 = (Loads.Word(ctx.R13 + 0x24u));
            // Releases the 0x28-byte area before popping R3 and the return target, so the result
            // in R0 survives only in the register.
            ctx.R13 = (ctx.R13 + 0x28u);
            uint popSp = (ctx.R13);
            uint popAddr = (popSp);
            ctx.R3 = Memory.Read32(popAddr);
            uint returnSlot = (popAddr + 0x4u);
            uint target = Memory.Read32(returnSlot);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = (popSp + 0x8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0);
            if ((target & ~1u) != returnAddress) {
                // The window [33754158, 33754240) spans this routine; a target inside it that is
                // not the return address is treated as an invalid jump.
                if ((target & ~1u) - 33754158u < 82u) throw Recomp.JumpError("FUN_02030C2C", 33754236u, target);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 0x1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// A leaf routine with no stack use: it returns R0 + (R2 &amp; 0xFFFFF) * 12, leaving the
        /// masked index in R2 and 12 in R1.
        /// </summary>
        public static void FUN_02030CC4(RecompContext ctx) {
            Recomp.NoteEntry(33754308u);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33754304u, 5, false);
            Recomp.NoteBlock(ctx, 33754308u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33754308u);
            // Shifting left then right by 12 keeps the low 20 bits, so R2 = 0xABC00005 becomes 5.
            ctx.R1 = (ctx.R2 << 0xC);
            ctx.R2 = (ctx.R1 >> 0xC);
            ctx.R1 = (0xCu);
            uint index = (ctx.R2);
            uint stride = (ctx.R1);
            // With index 5 and R0 = 0x1000, the result is 0x1000 + 5 * 12 = 0x103C; no flags are
            // changed.
            uint result = (index * stride + ctx.R0);
            ctx.R0 = (result);
            // The return target comes straight from R14 because nothing was pushed.
            uint target = (ctx.R14);
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0);
            if ((target & ~1u) != returnAddress) {
                if ((target & ~1u) - 33754310u < 18u) throw Recomp.JumpError("FUN_02030CC4", 33754324u, target);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// A leaf that returns R0 + 0xC without touching flags or memory.
        /// </summary>
        public static void FUN_02030CD8(RecompContext ctx) {
            Recomp.NoteEntry(33754328u);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33754304u, 2, false);
            Recomp.NoteBlock(ctx, 33754328u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33754328u);
            ctx.R0 = (ctx.R0 + 0xCu);
            uint target = (ctx.R14);
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0);
            if ((target & ~1u) != returnAddress) {
                if ((target & ~1u) - 33754330u < 6u) throw Recomp.JumpError("FUN_02030CD8", 33754332u, target);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// A leaf that returns R0 + 0x20 without touching flags or memory.
        /// </summary>
        public static void FUN_02030CE0(RecompContext ctx) {
            Recomp.NoteEntry(33754336u);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33754336u, 2, false);
            Recomp.NoteBlock(ctx, 33754336u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33754336u);
            ctx.R0 = (ctx.R0 + 0x20u);
            uint target = (ctx.R14);
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0);
            if ((target & ~1u) != returnAddress) {
                if ((target & ~1u) - 33754338u < 6u) throw Recomp.JumpError("FUN_02030CE0", 33754340u, target);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Walks variable-length entries starting at object + 0xA4. Each step adds the value
        /// FUN_02030C80 returns for the current entry, until an entry whose 3-bit field at bits
        /// 28–30 of its +0x10 word equals 7. For that entry it returns its address plus
        /// FUN_02030C80's result. The loop has no other exit.
        /// </summary>
        public static void FUN_02030CE8(RecompContext ctx) {
            Recomp.NoteEntry(33754344u);
            uint returnAddress = ctx.R14 & ~1u;
            // There are four resume points: the loop head L0, the return from the first call L1,
            // the field test L2, and the return from the final call L3.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33754364u)) goto L0;
                if (Recomp.TakePendingResume(33754372u)) goto L1;
                if (Recomp.TakePendingResume(33754376u)) goto L2;
                if (Recomp.TakePendingResume(33754416u)) goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33754336u, 5, false);
            Recomp.NoteBlock(ctx, 33754344u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33754344u);
            uint sp = ctx.R13;
            uint pushAddr = (sp - (0x10u));
            Memory.Write32(pushAddr, ctx.R4);
            Memory.Write32((pushAddr + 0x4u), ctx.R5);
            Memory.Write32((pushAddr + 0x8u), ctx.R6);
            Memory.Write32((pushAddr + 0xCu), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 4, true);
            ctx.R13 = (sp - (0x10u));
            // R6 is the cursor; R4 = 0 and R5 = 1 are the constants selected by the field test
            // below.
            ctx.R6 = (ctx.R0 + 0xA4u);
            ctx.R4 = (0x0u);
            ctx.R5 = (0x1u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33754376u, false);
            // Entry goes straight to the test, so the first entry is examined before any advance.
            goto L2;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33754336u, 1, false) + CPUTiming.FetchCycles(33754368u, 1, false);
            Recomp.NoteBlock(ctx, 33754364u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33754364u);
            ctx.R0 = (ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(33754240u, false);
            ctx.R14 = 33754372u;
            Recomp.PushActiveCall(33754372u);
            Funcs.FUN_02030C80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33754372u)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33754368u, 1, false);
            // The cursor moves forward by the amount FUN_02030C80 returned for the entry it was
            // given.
            ctx.R6 = (ctx.R6 + ctx.R0);
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33754368u, 6, false) + CPUTiming.FetchCycles(33754400u, 2, false);
            // word << 1 >> 29 isolates bits 28–30: 0x70000000 gives 7 and stops the walk, while
            // 0x30000000 gives 3 and continues it.
            ctx.R0 = Loads.Word(ctx.R6 + 0x10u);
            uint word = (ctx.R0);
            ctx.R0 = (word << 0x1);
            ctx.R0 = (ctx.R0 >> 0x1D);
            uint kindLhs = (ctx.R0);
            uint kindRhs = (0x7u);
            uint kindDiff = (kindLhs - kindRhs);
            ctx.N = ((int)(kindDiff)) < 0;
            ctx.Z = (kindDiff) == 0x0u;
            ctx.C = (kindLhs) >= (kindRhs);
            ctx.V = ((int)(((kindLhs ^ kindRhs) & (kindLhs ^ kindDiff))) < 0);
            // R0 becomes 1 for any field other than 7 and 0 for 7, so the following compare with
            // zero decides whether to loop.
            if (!ctx.Z) ctx.R0 = (ctx.R5);
            if (ctx.Z) ctx.R0 = (ctx.R4);
            uint cmpLhs = (ctx.R0);
            uint cmpRhs = (0x0u);
            uint cmpDiff = (cmpLhs - cmpRhs);
            ctx.N = ((int)(cmpDiff)) < 0;
            ctx.Z = (cmpDiff) == 0x0u;
            ctx.C = (cmpLhs) >= (cmpRhs);
            ctx.V = ((int)(((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpDiff))) < 0);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33754364u, false);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33754400u, 2, false);
            ctx.R0 = (ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(33754240u, false);
            ctx.R14 = 33754416u;
            Recomp.PushActiveCall(33754416u);
            // The final call runs on the matching entry, and its result is added to the cursor
            // instead of being used to continue.
            Funcs.FUN_02030C80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33754416u)) return;
            L3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33754400u, 2, false);
            // The result is the address just past the matching entry, as measured by FUN_02030C80.
            ctx.R0 = (ctx.R6 + ctx.R0);
            uint popSp = (ctx.R13);
            uint popAddr = (popSp);
            ctx.R4 = Memory.Read32(popAddr);
            ctx.R5 = Memory.Read32((popAddr + 0x4u));
            ctx.R6 = Memory.Read32((popAddr + 0x8u));
            // The fourth popped word is the saved LR and becomes the return target; R4–R6 get
            // their caller values back.
            uint target = Memory.Read32((popAddr + 0xCu));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
            ctx.R13 = (popSp + 0x10u);
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0);
            if ((target & ~1u) != returnAddress) {
                // A popped target equal to the loop head or the test label re-enters the loop at
                // that label instead of leaving the routine.
                switch (target & ~1u) {
                case 33754364:
                goto L0;
                case 33754376:
                goto L2;
                default:
                if ((target & ~1u) - 33754346u < 78u) throw Recomp.JumpError("FUN_02030CE8", 33754420u, target);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddress);
                break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 0x1u) << 5), 0xFF);
        }
    }
}
