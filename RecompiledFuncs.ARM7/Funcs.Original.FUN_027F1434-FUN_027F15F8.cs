/*
 * Four routines run against an emulated ARM7 register context. Each adds its cycle cost to the
 * scheduler, saves callee-saved registers on the guest stack, and works through guest memory
 * reads, writes and calls to other Funcs routines. It then pops the saved link value and returns,
 * tail-jumps, or re-enters one of its own labels. Each routine except FUN_027F1540 saves registers
 * on entry. Each finds its data block through a word stored at a fixed literal-pool address. Each
 * call is bracketed by PushActiveCall and PopActiveCall, and the label after it is where the
 * pending-resume checks at entry can jump back in during an unwind.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using Memory = NTRModern.ARM7.Memory;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a record pointer in R0 and a flag in R1 and bumps a counter. It then runs one of
        /// two call sequences, chosen by bits 2-3 of the halfword at R0+0x14, and clears a halfword
        /// in the block. Finally, depending on a bit elsewhere in the block, on the flag and on
        /// three halfword fields, it calls FUN_027F09CC with 1, 0 or 2, or FUN_027ECCE0 with 0.
        /// </summary>
        public static void FUN_027F1434(RecompContext ctx)
        {
            NoteEntry(0x027F1434);
            uint __lr = ctx.R14 & ~1u;
            // During a replayed unwind, each TakePendingResume that matches a return address jumps
            // straight to the code after that call, skipping the cycle charge and the stack push
            // below.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027F1470)) goto l_FUN_027F1470;
                if (TakePendingResume(0x027F1480)) goto l_FUN_027F1480;
                if (TakePendingResume(0x027F148C)) goto l_FUN_027F148C;
                if (TakePendingResume(0x027F1490)) goto l_FUN_027F1490;
                if (TakePendingResume(0x027F149C)) goto l_FUN_027F149C;
                if (TakePendingResume(0x027F14F4)) goto l_FUN_027F14F4;
                if (TakePendingResume(0x027F1508)) goto l_FUN_027F1508;
                if (TakePendingResume(0x027F1524)) goto l_FUN_027F1524;
                if (TakePendingResume(0x027F1528)) goto l_FUN_027F1528;
                if (TakePendingResume(0x027F1530)) goto l_FUN_027F1530;
            }
            // The entry block's cost is charged up front, and scheduler events are serviced only
            // here at entry, not between the later blocks of this method.
            Scheduler.Cycles += 92;
            NoteBlock(ctx, 0x027F1434);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F1434);
            // Pushes R3-R7 and R14 into a 24-byte frame, lowest register at the lowest address;
            // the epilogue pops them at the same offsets, so the two layouts must stay matched.
            uint sp_14 = ctx.R13;
            ctx.R13 = sp_14 - 0x18;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R6);
            Memory.Write32(ctx.R13 + 16, ctx.R7);
            Memory.Write32(ctx.R13 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6);
            // R2 becomes the block base, loaded through the pool word. R6 keeps the incoming
            // record and R5 the incoming flag for the rest of the routine.
            ctx.R2 = Word(0x027F1538);
            ctx.R6 = ctx.R0;
            ctx.R2 = Word(ctx.R2);
            ctx.R5 = ctx.R1;
            // Increments the word counter at base+0x554 with a plain read-add-write. R4 becomes
            // base+0x17c, and every later field offset taken from R4 is relative to that.
            ctx.R1 = Word(ctx.R2 + 0x554);
            ctx.R4 = ctx.R2 + 0x17c;
            ctx.R1 = ctx.R1 + 1;
            Memory.Write32(ctx.R2 + 0x554, ctx.R1);
            ctx.R1 = Halfword(ctx.R6 + 0x14);
            ctx.R7 = 0;
            // Shifting left 28 and then right 30 isolates bits 2-3 of the halfword. 0x000C gives
            // 0xC0000000 and then 3, so the branch is taken; 0x0003 gives 0x30000000 and then 0,
            // so the call sequence below runs. C receives bit 1, the last bit shifted out, and N
            // is always false because the result is at most 3.
            ctx.R1 = ctx.R1 << 28;
            uint s = ctx.R1 >> 30;
            ctx.N = (int)s < 0;
            ctx.Z = s == 0;
            ctx.C = (ctx.R1 & 0x20000000u) != 0;
            ctx.R1 = s;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 12 + 10; goto l_FUN_027F1490;
            }
            // Zero field: calls FUN_027EC66C with R0 still the record, R1 zero and R2 the block
            // base. It then calls FUN_037F88E0 with base+0x1ac, base+0x1a0 and record-16, then
            // FUN_027F0F30 with the record and 0.
            Scheduler.Cycles += 12 + 4 + 10;
            ctx.R14 = 0x027f1470u;
            PushActiveCall(0x027F1470);
            Funcs.FUN_027EC66C(ctx);
            PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not claim this return point, the
            // method returns at once without running its epilogue.
            if (IsUnwinding && !TryResumeAt(0x027F1470)) return;
            l_FUN_027F1470:
            Scheduler.Cycles += 12 + 4;
            ctx.R0 = ctx.R4 + 48;
            ctx.R1 = ctx.R4 + 36;
            ctx.R2 = ctx.R6 - 16;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027f1480u;
            PushActiveCall(0x027F1480);
            Funcs.FUN_037F88E0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F1480)) return;
            l_FUN_027F1480:
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R7;
            Scheduler.Cycles += 12 + 10;
            ctx.R14 = 0x027f148cu;
            PushActiveCall(0x027F148C);
            Funcs.FUN_027F0F30(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F148C)) return;
            l_FUN_027F148C:
            Scheduler.Cycles += 4 + 12 + 10;
            // Both branches meet at 0x027F149C. R7 was set to zero before the branch and is the
            // value stored below.
            goto l_FUN_027F149C;
            // Nonzero field: a single call to FUN_027F0994 with base+0x1ac and record-16.
            l_FUN_027F1490:
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R4 + 48;
            ctx.R1 = ctx.R6 - 16;
            Scheduler.Cycles += 12 + 10;
            ctx.R14 = 0x027f149cu;
            PushActiveCall(0x027F149C);
            Funcs.FUN_027F0994(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F149C)) return;
            l_FUN_027F149C:
            Scheduler.Cycles += 48 + 4 + 12;
            // Reloads the base through the pool instead of reusing R2, which the calls above may
            // have changed, then clears the halfword at base+0x454.
            ctx.R1 = Word(0x027F1538);
            ctx.R0 = Word(ctx.R1);
            ctx.R0 = ctx.R0 + 0x400;
            Memory.Write16(ctx.R0 + 0x54, (ushort)ctx.R7);
            ctx.R0 = Word(ctx.R1);
            ctx.R0 = Word(ctx.R0 + 0x45c);
            ctx.R0 = Halfword(ctx.R0 + 0xc);
            // Shifting left 18 and then right 31 keeps bit 13 of the halfword at
            // [[base+0x45c]+0xc]. For 0x2000 the result is 1, which skips the two halfword writes
            // and the calls with codes 1 and 0 and goes straight to the base+0x1b4 check.
            ctx.R0 = ctx.R0 << 18;
            uint s1 = ctx.R0 >> 31;
            ctx.Z = s1 == 0;
            ctx.R0 = s1;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 12 + 10; goto l_FUN_027F1508;
            }
            Scheduler.Cycles += 58;
            ctx.R1 = Word(0x027F153C);
            ctx.R0 = 8;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R0 = 5;
            Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
            // A zero flag in R5 also skips the calls with codes 1 and 0.
            uint __r5 = ctx.R5;
            ctx.Z = __r5 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 12 + 10; goto l_FUN_027F1508;
            }
            Scheduler.Cycles += 14;
            // Compares the halfword at base+0x1a8 against zero as CMP does, setting all four
            // flags, though only Z decides the branch. A nonzero value calls FUN_027F09CC with
            // R0=1.
            ctx.R0 = Halfword(ctx.R4 + 0x2c);
            uint __t = ctx.R0;
            uint __t_op = 0;
            uint __t_result = __t - __t_op;
            ctx.N = (int)__t_result < 0;
            ctx.Z = __t_result == 0;
            ctx.C = __t >= __t_op;
            ctx.V = (int)((__t ^ __t_op) & (__t ^ __t_result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 12 + 10;
            }
            else
            {
                Scheduler.Cycles += 8;
                ctx.R0 = 1;
                Scheduler.Cycles += 12 + 10;
                ctx.R14 = 0x027f14f4u;
                PushActiveCall(0x027F14F4);
                Funcs.FUN_027F09CC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F14F4)) return;
            }
            l_FUN_027F14F4:
            Scheduler.Cycles += 14;
            // Same test for the halfword at base+0x19c; a nonzero value calls FUN_027F09CC with
            // R0=0.
            ctx.R0 = Halfword(ctx.R4 + 0x20);
            uint __t1 = ctx.R0;
            uint __t1_op = 0;
            uint __t1_result = __t1 - __t1_op;
            ctx.N = (int)__t1_result < 0;
            ctx.Z = __t1_result == 0;
            ctx.C = __t1 >= __t1_op;
            ctx.V = (int)((__t1 ^ __t1_op) & (__t1 ^ __t1_result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 12 + 10;
            }
            else
            {
                Scheduler.Cycles += 8;
                ctx.R0 = 0;
                Scheduler.Cycles += 12 + 10;
                ctx.R14 = 0x027f1508u;
                PushActiveCall(0x027F1508);
                Funcs.FUN_027F09CC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1508)) return;
            }
            // Every path reaches this point. A zero halfword at base+0x1b4 leads to FUN_027ECCE0
            // with 0. Otherwise a nonzero R5 leads to FUN_027F09CC with 2, and a zero R5 goes
            // straight to the epilogue.
            l_FUN_027F1508:
            Scheduler.Cycles += 14;
            ctx.R0 = Halfword(ctx.R4 + 0x38);
            uint __t2 = ctx.R0;
            uint __t2_op = 0;
            uint __t2_result = __t2 - __t2_op;
            ctx.N = (int)__t2_result < 0;
            ctx.Z = __t2_result == 0;
            ctx.C = __t2 >= __t2_op;
            ctx.V = (int)((__t2 ^ __t2_op) & (__t2 ^ __t2_result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 12 + 10; goto l_FUN_027F1528;
            }
            Scheduler.Cycles += 8;
            uint __t3 = ctx.R5;
            uint __t3_op = 0;
            uint __t3_result = __t3 - __t3_op;
            ctx.N = (int)__t3_result < 0;
            ctx.Z = __t3_result == 0;
            ctx.C = __t3 >= __t3_op;
            ctx.V = (int)((__t3 ^ __t3_op) & (__t3 ^ __t3_result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 12 + 10; goto l_FUN_027F1530;
            }
            Scheduler.Cycles += 8;
            ctx.R0 = 2;
            Scheduler.Cycles += 12 + 10;
            ctx.R14 = 0x027f1524u;
            PushActiveCall(0x027F1524);
            Funcs.FUN_027F09CC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F1524)) return;
            l_FUN_027F1524:
            Scheduler.Cycles += 4 + 12 + 10;
            goto l_FUN_027F1530;
            l_FUN_027F1528:
            Scheduler.Cycles += 8;
            ctx.R0 = 0;
            Scheduler.Cycles += 12 + 10;
            ctx.R14 = 0x027f1530u;
            PushActiveCall(0x027F1530);
            Funcs.FUN_027ECCE0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F1530)) return;
            l_FUN_027F1530:
            uint lr, r, a, to;
            // Pops R3-R7 and R14 and branches to the restored R14. A return address equal to the
            // caller's address saved at entry ends the method. One that lands on a label of this
            // routine jumps back into the body, and the loop repeats while it lands on the
            // epilogue itself.
            do
            {
                Scheduler.Cycles += 10;
                lr = ctx.R13;
                r = lr;
                ctx.R3 = Memory.Read32(r);
                ctx.R4 = Memory.Read32(r + 4);
                ctx.R5 = Memory.Read32(r + 8);
                ctx.R6 = Memory.Read32(r + 12);
                ctx.R7 = Memory.Read32(r + 16);
                ctx.R14 = Memory.Read32(r + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r, 6);
                ctx.R13 = lr + 24;
                a = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(a, (a & 1) != 0);
                if ((a & 0xFFFF_FFFE) == __lr) goto l_end;
                to = a & 0xFFFF_FFFE;
                if (to == 0x027F1490) goto l_FUN_027F1490;
                if (to == 0x027F149C) goto l_FUN_027F149C;
                if (to == 0x027F14F4) goto l_FUN_027F14F4;
                if (to == 0x027F1508) goto l_FUN_027F1508;
                if (to == 0x027F1528) goto l_FUN_027F1528;
            } while (to == 0x027F1530);
            // Unsigned subtraction turns this into a range test. Targets from 0x027F1436 to
            // 0x027F1537 lie inside this routine but match no label, so they throw; for example,
            // 0x027F1500 gives 0xCA, which is below 0x102. Any other target, including addresses
            // below the start that wrap to huge values, goes to IndirectJump and then TailJump
            // with the link value captured just before.
            if ((a & 0xFFFF_FFFE) - 0x027F1436 < 0x102) throw JumpError("FUN_027F1434", 0x027F1534u, a);
            lr = ctx.R14;
            IndirectJump(ctx, a);
            TailJump(ctx, lr, __lr);
            // Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit, so a return address with
            // bit 0 set continues in Thumb state.
            l_end:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes a record in R0 and reads the low byte of the halfword at [R0+8]+4. It adds that
        /// byte to the counter at base+0x5a8, or, when the byte is zero, increments the counter at
        /// base+0x5ac instead. It then increments the halfword at R0+4 and zeroes the halfword at
        /// R0. For example, a byte of 3 adds 3 to base+0x5a8 and leaves base+0x5ac unchanged.
        /// </summary>
        public static void FUN_027F1540(RecompContext ctx)
        {
            NoteEntry(0x027F1540);
            uint __lr = ctx.R14 & ~1u;
            Scheduler.Cycles += 106;
            NoteBlock(ctx, 0x027F1540);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F1540);
            ctx.R2 = Word(ctx.R0 + 0x8);
            ctx.R1 = Word(0x027F1584);
            ctx.R3 = Halfword(ctx.R2 + 0x4);
            ctx.R2 = Word(ctx.R1);
            // Only the low eight bits count, so 0x0100 masks to 0 and takes the increment path.
            // The repeated Z-guarded blocks stand for conditional instructions; nothing in them
            // changes Z, so exactly one group of three runs.
            uint __r3 = ctx.R3 & 0xff;
            ctx.N = (int)__r3 < 0;
            ctx.Z = __r3 == 0;
            ctx.R3 = __r3;
            if (ctx.Z)
            {
                Scheduler.Cycles += 2; ctx.R1 = Word(ctx.R2 + 0x5ac);
            }
            if (ctx.Z)
            {
                ctx.R1 = ctx.R1 + 1;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 14; Memory.Write32(ctx.R2 + 0x5ac, ctx.R1);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2; ctx.R1 = Word(ctx.R2 + 0x5a8);
            }
            if (!ctx.Z)
            {
                ctx.R1 = ctx.R1 + ctx.R3;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 14; Memory.Write32(ctx.R2 + 0x5a8, ctx.R1);
            }
            ctx.R2 = Halfword(ctx.R0 + 0x4);
            ctx.R1 = 0;
            // The halfword counter at R0+4 wraps at 16 bits: 0xFFFF plus 1 stores 0.
            ctx.R2 = ctx.R2 + 1;
            Memory.Write16(ctx.R0 + 0x4, (ushort)ctx.R2);
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            uint lr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);
            // No frame was pushed, so the return goes straight through R14. A target inside this
            // routine from 0x027F1542 to 0x027F1583 throws, and any other foreign target is jumped
            // to indirectly.
            if ((lr & 0xFFFF_FFFE) != __lr)
            {
                if ((lr & 0xFFFF_FFFE) - 0x027F1542 < 0x42) throw JumpError("FUN_027F1540", 0x027F1580u, lr);
                uint a = ctx.R14;
                IndirectJump(ctx, lr);
                TailJump(ctx, a, __lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_037FBE0C with 0x1000000 and keeps the result in R5. When bit 7 of the halfword
        /// at base+0x33a is clear, it calls FUN_027EAC44 with 0. It then writes 0xC0 through the
        /// pool word at 0x027F15F4, zeroes the halfwords at base+0x47c and base+0x490, and passes
        /// the kept result to FUN_037FBDD4.
        /// </summary>
        public static void FUN_027F1588(RecompContext ctx)
        {
            NoteEntry(0x027F1588);
            uint __lr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027F15A4)) goto l_FUN_027F15A4;
                if (TakePendingResume(0x027F15C8)) goto l_FUN_027F15C8;
                if (TakePendingResume(0x027F15E8)) goto l_FUN_027F15E8;
            }
            Scheduler.Cycles += 46;
            NoteBlock(ctx, 0x027F1588);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F1588);
            uint sp_14 = ctx.R13;
            ctx.R13 = sp_14 - 0x10;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4);
            // R5 holds the pool pointer only until the first call returns. The base is read
            // through it once more before R5 is overwritten with that call's result.
            ctx.R5 = Word(0x027F15F0);
            ctx.R0 = 0x1000000;
            ctx.R1 = Word(ctx.R5);
            ctx.R1 = ctx.R1 + 0x2c;
            ctx.R4 = ctx.R1 + 0x400;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027f15a4u;
            PushActiveCall(0x027F15A4);
            Funcs.FUN_037FBE0C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F15A4)) return;
            l_FUN_027F15A4:
            Scheduler.Cycles += 32;
            ctx.R1 = Word(ctx.R5);
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R1 + 0x300;
            ctx.R0 = Halfword(ctx.R0 + 0x3a);
            // Shifting left 24 and then right 31 isolates bit 7. 0x0080 gives 1 and skips the
            // call; 0x007F gives 0 and calls FUN_027EAC44 with R0=0.
            ctx.R0 = ctx.R0 << 24;
            uint s = ctx.R0 >> 31;
            ctx.N = (int)s < 0;
            ctx.Z = s == 0;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R0 = s;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 12 + 10;
            }
            else
            {
                Scheduler.Cycles += 8;
                ctx.R0 = 0;
                Scheduler.Cycles += 12 + 10;
                ctx.R14 = 0x027f15c8u;
                PushActiveCall(0x027F15C8);
                Funcs.FUN_027EAC44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F15C8)) return;
            }
            l_FUN_027F15C8:
            Scheduler.Cycles += 76;
            // R4, which is base+0x42c, must survive the optional call, because the two halfword
            // stores below address through it.
            ctx.R0 = Word(0x027F15F4);
            ctx.R1 = 0xc0;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = 0;
            Memory.Write16(ctx.R4 + 0x50, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            Memory.Write16(ctx.R4 + 0x64, (ushort)ctx.R1);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027f15e8u;
            PushActiveCall(0x027F15E8);
            Funcs.FUN_037FBDD4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F15E8)) return;
            l_FUN_027F15E8:
            Scheduler.Cycles += 10;
            uint lr = ctx.R13;
            uint r = lr;
            ctx.R3 = Memory.Read32(r);
            ctx.R4 = Memory.Read32(r + 4);
            ctx.R5 = Memory.Read32(r + 8);
            ctx.R14 = Memory.Read32(r + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r, 4);
            ctx.R13 = lr + 16;
            uint a = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(a, (a & 1) != 0);
            // A return address of 0x027F15C8 re-enters the body at that label. Other targets from
            // 0x027F158A to 0x027F15EF throw, and the rest go to IndirectJump.
            if ((a & 0xFFFF_FFFE) != __lr)
            {
                if ((a & 0xFFFF_FFFE) == 0x027F15C8) goto l_FUN_027F15C8;
                if ((a & 0xFFFF_FFFE) - 0x027F158A < 0x66) throw JumpError("FUN_027F1588", 0x027F15ECu, a);
                uint tt = ctx.R14;
                IndirectJump(ctx, a);
                TailJump(ctx, tt, __lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Uses the same bracket as FUN_027F1588 with a two-register frame. It calls FUN_037FBE0C
        /// with 0x1000000 and then writes 2 through the pool word at 0x027F1648. If the halfword at
        /// base+0x468 is nonzero, it calls FUN_037FAB44. Finally it hands the first call's result
        /// to FUN_037FBDD4.
        /// </summary>
        public static void FUN_027F15F8(RecompContext ctx)
        {
            NoteEntry(0x027F15F8);
            uint __lr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027F1614)) goto l_FUN_027F1614;
                if (TakePendingResume(0x027F1634)) goto l_FUN_027F1634;
                if (TakePendingResume(0x027F163C)) goto l_FUN_027F163C;
            }
            Scheduler.Cycles += 46;
            NoteBlock(ctx, 0x027F15F8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F15F8);
            uint sp_14 = ctx.R13;
            ctx.R13 = sp_14 - 0x8;
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2);
            ctx.R1 = Word(0x027F1644);
            ctx.R0 = 0x1000000;
            ctx.R1 = Word(ctx.R1);
            ctx.R1 = ctx.R1 + 0x2c;
            ctx.R4 = ctx.R1 + 0x400;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027f1614u;
            PushActiveCall(0x027F1614);
            Funcs.FUN_037FBE0C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F1614)) return;
            l_FUN_027F1614:
            Scheduler.Cycles += 46;
            ctx.R1 = Word(0x027F1648);
            ctx.R2 = 2;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            // The field is read through R4 (base+0x42c) before R4 is overwritten with the
            // FUN_037FBE0C result, so these two lines cannot be swapped.
            ctx.R1 = Halfword(ctx.R4 + 0x3c);
            ctx.R4 = ctx.R0;
            uint __r1 = ctx.R1;
            uint __r1_op = 0;
            uint __r1_result = __r1 - __r1_op;
            ctx.N = (int)__r1_result < 0;
            ctx.Z = __r1_result == 0;
            ctx.C = __r1 >= __r1_op;
            ctx.V = (int)((__r1 ^ __r1_op) & (__r1 ^ __r1_result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 12 + 10;
            }
            else
            {
                // FUN_037FAB44 receives R0 still holding the FUN_037FBE0C result, R1 the nonzero
                // halfword and R2 the value 2.
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027f1634u;
                PushActiveCall(0x027F1634);
                Funcs.FUN_037FAB44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1634)) return;
            }
            l_FUN_027F1634:
            Scheduler.Cycles += 8;
            // The result kept in R4 across the optional call is what FUN_037FBDD4 receives.
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027f163cu;
            PushActiveCall(0x027F163C);
            Funcs.FUN_037FBDD4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F163C)) return;
            l_FUN_027F163C:
            Scheduler.Cycles += 10;
            uint lr = ctx.R13;
            uint r = lr;
            ctx.R4 = Memory.Read32(r);
            ctx.R14 = Memory.Read32(r + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r, 2);
            ctx.R13 = lr + 8;
            uint a = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(a, (a & 1) != 0);
            // A return address of 0x027F1634 re-enters the body at that label. Other targets from
            // 0x027F15FA to 0x027F1643 throw, and any other target goes to IndirectJump.
            if ((a & 0xFFFF_FFFE) != __lr)
            {
                if ((a & 0xFFFF_FFFE) == 0x027F1634) goto l_FUN_027F1634;
                if ((a & 0xFFFF_FFFE) - 0x027F15FA < 0x4a) throw JumpError("FUN_027F15F8", 0x027F1640u, a);
                uint tt = ctx.R14;
                IndirectJump(ctx, a);
                TailJump(ctx, tt, __lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
