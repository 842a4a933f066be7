/*
 * Runs three guest routines against a RecompContext's registers, flags and guest memory, charging
 * cycle costs to the Scheduler as they go. Each routine adds fetch cycles, notes its block and
 * services any due events before touching state. Each then saves two registers in an 8-byte frame
 * below R13 and pops them in an epilogue that returns, follows an indirect jump or throws. The
 * first two call other guest routines and can be re-entered after those calls through the
 * pending-resume mechanism, while the third only stores its arguments. All three multiply an index
 * by 176 to reach fields of an entry near fixed guest addresses.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Tests bit 8 of the 176-byte entry selected by R0. When that bit is set, it calls
        /// FUN_02087174 with R0 = 100 and writes 5 to a fixed byte if the result is below 45.
        /// </summary>
        public static void FUN_02092C70(RecompContext ctx)
        {
            Recomp.NoteEntry(34155632u);
            // Bit 0 is cleared so the entry return address can be compared with popped addresses
            // whatever their Thumb bit.
            uint r14 = ctx.R14 & 4294967294u;
            // A pending resume skips the prologue and restarts either just after the call (L0) or
            // at the epilogue (L1), with the two addresses tried in that order.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34155656u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34155666u))
                {
                    goto L1;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34155616u, 8, true) + CPUTiming.FetchCycles(34155648u, 1, true);
            Recomp.NoteBlock(ctx, 34155632u);
            // Events are serviced before any register or memory change, so a handler sees the
            // state as it was at entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34155632u);
            uint r13 = ctx.R13;
            // R3 and R14 are written below R13 before R13 is lowered, and the epilogue pops them
            // back in the same order.
            uint offset = r13 - 8u;
            Memory.Write32(offset, ctx.R3);
            Memory.Write32(offset + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(offset, 2, true);
            ctx.R13 = r13 - 8u;
            ctx.R2 = ctx.R0;
            ctx.R1 = 176u;
            // Example: R0 = 2 gives R2 = 352, so the word is read from 35282672 + 352. For large
            // R0 the product wraps modulo 2^32.
            uint num = ctx.R1 * ctx.R2;
            ctx.R2 = num;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34155668u);
            ctx.R0 = 35282672u;
            uint r0_0 = ctx.R1;
            uint r1 = 80u;
            // R1 becomes 176 + 80 = 256, so the AND below tests only bit 8 of the loaded word. The
            // C and V flags set by this addition are not read here.
            uint num2 = r0_0 + r1;
            ctx.C = num2 < r0_0;
            ctx.V = (((r0_0 ^ num2) & (r1 ^ num2)) & 0x80000000u) != 0;
            ctx.R1 = num2;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
            uint r0_2 = ctx.R0 & ctx.R1;
            ctx.N = (r0_2 & 0x80000000u) != 0;
            ctx.Z = r0_2 == 0;
            // With bit 8 clear, the call and the store are both skipped and control goes straight
            // to the epilogue.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34155666u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34155648u, 3, true);
            uint r0_3 = 100u;
            ctx.N = (r0_3 & 0x80000000u) != 0;
            ctx.Z = r0_3 == 0;
            ctx.R0 = r0_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(34107764u, true);
            // This return address has bit 0 set, which marks a Thumb return. PushActiveCall and
            // TryResumeAt use the same address without that bit.
            ctx.R14 = 34155657u;
            Recomp.PushActiveCall(34155656u);
            Funcs.FUN_02087174(ctx);
            Recomp.PopActiveCall();

            // If the callee started an unwind that does not resume here, the routine returns at
            // once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34155656u))
                return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34155648u, 2, true);
            uint r0_6 = ctx.R0;
            uint r1_2 = 45u;
            uint num3 = r0_6 - r1_2;
            ctx.N = (num3 & 0x80000000u) != 0;
            ctx.Z = num3 == 0;
            ctx.C = r0_6 >= r1_2;
            ctx.V = (((r0_6 ^ r1_2) & (r0_6 ^ num3)) & 0x80000000u) != 0;
            // The comparison is signed: N equal to V means R0 >= 45, which skips the store. Only a
            // result below 45, negatives included, writes 5 into byte 35282072 + 3. Example: 44
            // stores, 45 skips.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34155666u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34155648u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34155672u);
                ctx.R0 = 35282072u;
                uint r1_4 = 5u;
                ctx.N = (r1_4 & 0x80000000u) != 0;
                ctx.Z = r1_4 == 0;
                ctx.R1 = r1_4;
                Memory.Write8(ctx.R0 + 3u, (byte)ctx.R1);
            }
        L1:
            uint num4;
            // Pops the saved R3 and the return address, then dispatches on that address with bit 0
            // ignored. A match with the entry R14 returns normally, the epilogue's own address
            // pops another frame, and any other address inside this routine is rejected.
            while (true)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34155648u, 1, true);
                uint r13_3 = ctx.R13;
                uint addr = r13_3;
                ctx.R3 = Memory.Read32(addr);
                num4 = Memory.Read32(addr + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = r13_3 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(num4, (num4 & 1) != 0);
                if ((num4 & 0xFFFFFFFEu) == r14)
                    break;
                if ((num4 & 0xFFFFFFFEu) == 34155666u)
                {
                    continue;
                }
                // The unsigned subtraction makes this a range test: addresses 34155634 through
                // 34155675 throw, while any lower address wraps to a large value and falls through
                // to the indirect jump.
                if ((num4 & 0xFFFFFFFEu) - 34155634u <= 41u)
                {
                    throw Recomp.JumpError("FUN_02092C70", 34155666u, num4);
                }

                uint ret = ctx.R14;
                // Any other target runs as an indirect jump, after which TailJump receives the
                // current R14 and the entry return address.
                Recomp.IndirectJump(ctx, num4);
                Recomp.TailJump(ctx, ret, r14);
                break;
            }
            // Bit 5 of CPSR is the Thumb state bit. It is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((num4 & 1) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_02089A3C with R0 = 100 and R1 = R2 = 0. It then lowers the word at 35282072 +
        /// 48 to three times an entry halfword whenever that halfword is smaller, and sets a flag
        /// byte when it does.
        /// </summary>
        public static void FUN_02092C9C(RecompContext ctx)
        {
            Recomp.NoteEntry(34155676u);
            uint r14 = ctx.R14 & 4294967294u;
            // Resuming at L0 continues just after the call, while resuming at L1 goes straight to
            // the epilogue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34155688u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34155718u))
                {
                    goto L1;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34155648u, 2, true) + CPUTiming.FetchCycles(34155680u, 4, true);
            Recomp.NoteBlock(ctx, 34155676u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34155676u);
            uint r13 = ctx.R13;
            uint offset = r13 - 8u;
            Memory.Write32(offset, ctx.R3);
            Memory.Write32(offset + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(offset, 2, true);
            ctx.R13 = r13 - 8u;
            ctx.R0 = 100u;
            ctx.R1 = 0u;
            uint r2 = 0u;
            ctx.N = (r2 & 0x80000000u) != 0;
            ctx.Z = r2 == 0;
            ctx.R2 = r2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34118204u, true);
            ctx.R14 = 34155689u;
            Recomp.PushActiveCall(34155688u);
            Funcs.FUN_02089A3C(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34155688u))
                return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34155680u, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34155720u);
            ctx.R1 = 35282072u;
            ctx.R0 = 176u;
            // The word at 35282072 + 100 is the entry index. Example: index 3 gives offset 528, so
            // the halfword is read from 35282736 + 528.
            ctx.R2 = Loads.Word(ctx.R1 + 100u);
            ctx.R3 = ctx.R2;
            uint num = ctx.R0 * ctx.R3;
            ctx.R3 = num;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34155724u);
            ctx.R0 = 35282736u;
            ctx.R2 = Loads.Halfword(ctx.R0 + ctx.R3);
            ctx.R0 = Loads.Word(ctx.R1 + 48u);
            uint r2_5 = ctx.R2;
            uint r0_3 = ctx.R0;
            uint num2 = r2_5 - r0_3;
            ctx.N = (num2 & 0x80000000u) != 0;
            ctx.Z = num2 == 0;
            ctx.C = r2_5 >= r0_3;
            ctx.V = (((r2_5 ^ r0_3) & (r2_5 ^ num2)) & 0x80000000u) != 0;
            // Signed compare: when the halfword is at least the stored word, nothing is written.
            // Example: halfword 20 against a stored 70 writes 60 and sets byte 35282072 + 10 to 1.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34155718u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34155680u, 2, true) + CPUTiming.FetchCycles(34155712u, 3, true);
                // Three times the halfword is formed as R2 + (R2 << 1).
                ctx.R0 = ctx.R2 << 1;
                uint r3_4 = ctx.R2;
                uint r0_5 = ctx.R0;
                uint num3 = r3_4 + r0_5;
                ctx.C = num3 < r3_4;
                ctx.V = (((r3_4 ^ num3) & (r0_5 ^ num3)) & 0x80000000u) != 0;
                ctx.R0 = num3;
                Memory.Write32(ctx.R1 + 48u, ctx.R0);
                uint r0_7 = 1u;
                ctx.N = (r0_7 & 0x80000000u) != 0;
                ctx.Z = r0_7 == 0;
                ctx.R0 = r0_7;
                Memory.Write8(ctx.R1 + 10u, (byte)ctx.R0);
            }
        L1:
            uint num4;
            while (true)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34155712u, 1, true);
                uint r13_3 = ctx.R13;
                uint addr = r13_3;
                ctx.R3 = Memory.Read32(addr);
                num4 = Memory.Read32(addr + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = r13_3 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(num4, (num4 & 1) != 0);
                if ((num4 & 0xFFFFFFFEu) == r14)
                    break;
                if ((num4 & 0xFFFFFFFEu) == 34155718u)
                {
                    continue;
                }
                // The rejected range here is 34155678 through 34155727.
                if ((num4 & 0xFFFFFFFEu) - 34155678u <= 49u)
                {
                    throw Recomp.JumpError("FUN_02092C9C", 34155718u, num4);
                }

                uint ret = ctx.R14;
                Recomp.IndirectJump(ctx, num4);
                Recomp.TailJump(ctx, ret, r14);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((num4 & 1) << 5), 255);
        }

        /// <summary>
        /// Stores its arguments into the 176-byte entry selected by R0: R1 as a byte, R2 and R3 as
        /// halfwords, and a fifth byte taken from the caller's stack.
        /// </summary>
        public static void FUN_02092CD0(RecompContext ctx)
        {
            Recomp.NoteEntry(34155728u);
            // This routine has no call inside it, so it has no resume points and no pending-resume
            // check.
            uint r14 = ctx.R14 & 4294967294u;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34155712u, 8, true) + CPUTiming.FetchCycles(34155744u, 6, true);
            Recomp.NoteBlock(ctx, 34155728u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34155728u);
            uint r13 = ctx.R13;
            uint offset = r13 - 8u;
            Memory.Write32(offset, ctx.R4);
            Memory.Write32(offset + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(offset, 2, true);
            ctx.R13 = r13 - 8u;
            ctx.R4 = 176u;
            // Example: R0 = 1 gives R4 = 176, so the byte lands at 35282883, the halfwords at
            // 35282886 and 35282888, and the stack byte at 35282901.
            uint num = ctx.R0 * ctx.R4;
            ctx.R4 = num;
            ctx.N = (num & 0x80000000u) != 0;
            ctx.Z = num == 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34155756u);
            ctx.R0 = 35282707u;
            Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34155760u);
            ctx.R0 = 35282710u;
            Memory.Write16(ctx.R0 + ctx.R4, (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34155764u);
            ctx.R0 = 35282712u;
            Memory.Write16(ctx.R0 + ctx.R4, (ushort)ctx.R3);
            // After the 8-byte push, R13 + 8 is the word the caller left at the top of its stack.
            // Only its low byte is read.
            ctx.R0 = ctx.R13 + 8u;
            ctx.R1 = Memory.Read8(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34155768u);
            ctx.R0 = 35282725u;
            Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R1);
            uint r13_2 = ctx.R13;
            uint addr = r13_2;
            ctx.R4 = Memory.Read32(addr);
            uint num2 = Memory.Read32(addr + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R13 = r13_2 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(num2, (num2 & 1) != 0);
            // This epilogue dispatches like the others but has no repeat case. Addresses 34155730
            // through 34155771 throw.
            if ((num2 & 0xFFFFFFFEu) != r14)
            {
                if ((num2 & 0xFFFFFFFEu) - 34155730u <= 41u)
                {
                    throw Recomp.JumpError("FUN_02092CD0", 34155754u, num2);
                }

                uint ret = ctx.R14;
                Recomp.IndirectJump(ctx, num2);
                Recomp.TailJump(ctx, ret, r14);
            }
            // Unlike the other two routines, this one takes the Thumb bit from ctx.R14 rather than
            // from the popped address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
