/*
 * Two entry points each subtract 24 from R0, set flags as an add of a negative value, and jump to
 * a fixed odd target that passes through the stack. R2 and R13 end as they were on entry. Each
 * charges fetch and literal-read cycles and lets due events run before changing registers. A
 * target equal to the return address just returns, one inside the function's own span throws, and
 * any other is dispatched by an indirect jump followed by a tail jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069D54(RecompContext ctx) {
            Recomp.NoteEntry(0x0206_9d54);
            // Bit 0 of R14 marks Thumb state, so it is cleared only for the address comparison;
            // the raw R14 is still used for the CPSR update at the end.
            uint retAddr = ctx.R14 & 0xfffffffeU;
            Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x02069d40, 6, true) + CPUTiming.FetchCycles(0x02069d60, 3, true);
            Recomp.NoteBlock(ctx, 0x0206_9d54);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206_9d54);
            uint sp = ctx.R13;
            // R2 is pushed because it serves as scratch for the constant and the jump target.
            Memory.Write32(sp - 4U, ctx.R2);
            ctx.R13 = sp - 4U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069d68);
            ctx.R2 = 4294967272U;
            var t6 = ctx.R2;
            var t7 = ctx.R0;
            var t8 = (uint)unchecked((uint)t6 + (uint)t7);
            ctx.N = (int)t8 < default(int);
            ctx.Z = t8 == 0;
            // Carry means no borrow: R0 = 30 gives 6 with C set, while R0 = 10 wraps to 0xFFFFFFF2
            // with C clear and N set.
            ctx.C = t8 < t6;
            ctx.V = (int)((t6 ^ t8) & (t7 ^ t8)) < default(int);
            ctx.R0 = t8;
            sp = ctx.R13;
            ctx.R2 = Memory.Read32(sp);
            ctx.R13 = sp + 4U;
            // R12 holds the caller's R2 while R2 carries the literal through the stack.
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069d6c);
            ctx.R2 = 33985477U;
            sp = ctx.R13;
            Memory.Write32(sp - 4U, ctx.R2);
            ctx.R13 = sp - 4U;
            ctx.R2 = ctx.R12;
            sp = ctx.R13;
            // The popped value is odd, so JumpCycles treats it as a Thumb target, and the push and
            // pop leave R13 unchanged.
            uint target = Memory.Read32(sp);
            ctx.R13 = sp + 4U;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0);
            if ((target & 0xfffffffeU) != retAddr) {
                // Targets within the 26 bytes after the entry are reported as a jump error instead
                // of being dispatched.
                if ((target & 0xfffffffeU) - 0x02069d56U < 26U) throw Recomp.JumpError("FUN_02069D54", 0x02069d64, target);
                uint linkReg = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, linkReg, retAddr);
            }
            // Masking with 0xFFFFFFDF clears CPSR bit 5, which is then set from bit 0 of R14.
            ctx.WriteCPSR((uint)(((long)(ctx.CPSR) & 4294967263L) | ((long)((ctx.R14 & 1)) << 5)), 255);
        }
        /// <summary>
        /// Same sequence as FUN_02069D54, with its own literal and address span.
        /// </summary>
        public static void FUN_02069D70(RecompContext ctx) {
            Recomp.NoteEntry(0x0206_9d70);
            uint retAddr = ctx.R14 & 0xfffffffeU;
            Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x02069d60, 8, true) + CPUTiming.FetchCycles(0x02069d80, 1, true);
            Recomp.NoteBlock(ctx, 0x0206_9d70);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206_9d70);
            uint sp = ctx.R13;
            Memory.Write32(sp - 4U, ctx.R2);
            ctx.R13 = sp - 4U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069d84);
            ctx.R2 = 4294967272U;
            var t6 = ctx.R2;
            var t7 = ctx.R0;
            var t8 = (uint)unchecked((uint)t6 + (uint)t7);
            ctx.N = (int)t8 < default(int);
            ctx.Z = t8 == 0;
            ctx.C = t8 < t6;
            ctx.V = (int)((t6 ^ t8) & (t7 ^ t8)) < default(int);
            ctx.R0 = t8;
            sp = ctx.R13;
            ctx.R2 = Memory.Read32(sp);
            ctx.R13 = sp + 4U;
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069d88);
            ctx.R2 = 33985465U;
            sp = ctx.R13;
            Memory.Write32(sp - 4U, ctx.R2);
            ctx.R13 = sp - 4U;
            ctx.R2 = ctx.R12;
            sp = ctx.R13;
            uint target = Memory.Read32(sp);
            ctx.R13 = sp + 4U;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0);
            if ((target & 0xfffffffeU) != retAddr) {
                if ((target & 0xfffffffeU) - 0x02069d72U < 26U) throw Recomp.JumpError("FUN_02069D70", 0x02069d80, target);
                uint linkReg = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, linkReg, retAddr);
            }
            ctx.WriteCPSR((uint)(((long)(ctx.CPSR) & 4294967263L) | ((long)((ctx.R14 & 1)) << 5)), 255);
        }
    }
}
