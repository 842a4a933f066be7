/*
 * Emulates three ARM9 Thumb routines on a RecompContext register file and charges their CPU cycles
 * to Scheduler.Cycles as each block runs. FUN_020CF534 picks a word from a two-row table at
 * 0x020e4330, calls it as a function, and adds scaled copies of its R2 and R3 arguments to the
 * value returned. FUN_020CF560 and FUN_020CF5A4 both call it through Funcs.FUN_020CF534 to get a
 * base address. They then call FUN_0205800C once, and call FUN_01FF979C once per 64-byte step up
 * to a count taken from the caller's stack. Every call site pushes an active-call marker, calls,
 * and pops the marker. It returns at once if an unwind that cannot resume there is under way. The
 * pending-resume checks at entry jump back to the label after that call.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a selector in R0, a word index in R1 and two addends in R2 and R3, and returns in
        /// R0 the called function's result plus R2*2 plus R3*64. R0 is reduced to 0 or 1 to choose
        /// a 16-byte row, and R1*4 picks the word within it. For example, R0=5 and R1=2 read the
        /// word at 0x020e4330+16+8=0x020e4348. R3, R4 and R5 are restored on exit; R1 and R2 are
        /// left as the called function leaves them.
        /// </summary>
        public static void FUN_020CF534(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20cf534);
            // _ret keeps the caller's return address with the Thumb bit cleared, so the exit
            // dispatch can tell a plain return from a jump elsewhere.
            uint _ret = ctx.R14 & ~1U;
            // Check for pending resume from a previous yield.
            if (Recomp.HasPendingResume)
            {
                // Each address tested here is the label just after a call, so a matching pending
                // resume skips the prologue and continues after that call instead of starting
                // over.
                if (Recomp.TakePendingResume(0x020cf542)) goto LAB_020cf542;
                if (Recomp.TakePendingResume(0x020cf544)) goto LAB_020cf544;
                if (Recomp.TakePendingResume(0x020cf550)) goto LAB_020cf550;
            }
            // The entry block's fetch cost is charged first; HandleEvents runs only once the
            // running total reaches Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf520, 5, true);
            Recomp.NoteBlock(ctx, 0x020cf534);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cf534);
            uint value;
            uint lhs;
            uint rhs;
            uint sum;
            uint sp;
            uint retAddr;
            {
                // Pushes R3, R4, R5 and LR with the lowest register at the lowest address, drops
                // SP by 16 and gives back the sequential-access saving from the cycle count.
                uint _sp = ctx.R13;
                uint _spW = _sp - 16;
                Memory.Write32(_spW, ctx.R3);
                Memory.Write32(_spW + 4, ctx.R4);
                Memory.Write32(_spW + 8, ctx.R5);
                Memory.Write32(_spW + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spW, 4, true);
                ctx.R13 = _sp - 16;
            }
            // R2 and R3 move into R4 and R5, which are restored on exit, because the indirect call
            // below may overwrite R0–R3.
            ctx.R5 = ctx.R2;
            ctx.R4 = ctx.R3;
            value = ctx.R0;
            // Turns R0 into a boolean. Zero reaches LAB_020cf542 and becomes 0; anything else
            // becomes 1. Both paths meet at LAB_020cf544 and differ only in the cycles charged.
            ctx.Z = value == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf542, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf520, 1, true) + CPUTiming.FetchCycles(0x020cf540, 1, true);
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf544, true);
                goto LAB_020cf544;
            }
        LAB_020cf542:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf540, 1, true);
            }
            ctx.R0 = 0;
        LAB_020cf544:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf540, 6, true);
            }
            // Row offset is 0 for a zero selector and 16 otherwise.
            ctx.R2 = ctx.R0 << 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cf55c);
            ctx.R0 = 0x020e4330;
            ctx.R1 = ctx.R1 << 2;
            lhs = ctx.R0;
            rhs = ctx.R2;
            sum = lhs + rhs;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < lhs;
            ctx.V = ((int)((lhs ^ sum) & (rhs ^ sum)) < 0);
            ctx.R0 = sum;
            // Loads the word at base + row offset + R1*4. R0 now holds that address, and its bit 0
            // is passed to JumpCycles as the Thumb flag.
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            value = ctx.R0;
            // 0x020cf551 is the resume label 0x020cf550 with the Thumb bit set.
            ctx.R14 = 0x020cf551;
            Scheduler.Cycles += CPUTiming.JumpCycles(value, (value & 1) != 0);
            ctx.R14 = 0x020cf551;
            // LookupFunc resolves the loaded address to a method, which runs on the same context.
            Recomp.LookupFunc(value)(ctx);
            // If an unwind is in progress and cannot stop here, return so it continues upward;
            // otherwise fall into LAB_020cf550.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cf550)) return;
        LAB_020cf550:
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020cf540, 5, true);
                // R0 becomes the result plus saved R2*2 plus saved R3*64. For example, a result of
                // 0x1000 with R2=3 and R3=1 gives 0x1000+6+64=0x1046.
                ctx.R1 = ctx.R5 << 1;
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R0 = ctx.R4 << 6;
                lhs = ctx.R1;
                rhs = ctx.R0;
                sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = ((int)((lhs ^ sum) & (rhs ^ sum)) < 0);
                ctx.R0 = sum;
                // Pops R3, R4, R5 and the saved LR in push order, then releases the 16 bytes.
                sp = ctx.R13;
                ctx.R3 = Memory.Read32(sp);
                ctx.R4 = Memory.Read32(sp + 4);
                ctx.R5 = Memory.Read32(sp + 8);
                retAddr = Memory.Read32(sp + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                ctx.R13 = sp + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1) != 0);
                {
                    // A return to the caller's own address goes to LAB_jret, and an address that
                    // is one of this method's labels jumps there. Any other address in
                    // 0x020cf536–0x020cf55f throws JumpError; the unsigned subtraction makes lower
                    // addresses fail that test. Anything outside the range runs through
                    // IndirectJump and then TailJump.
                    uint _jbase = (retAddr & ~1U);
                    if ((ulong)_jbase == ((ulong)_ret))
                        goto LAB_jret;
                    switch (_jbase)
                    {
                        case 0x020cf542: goto LAB_020cf542;
                        case 0x020cf544: goto LAB_020cf544;
                        case 0x020cf550: goto LAB_020cf550;
                    }

                    if (_jbase - 0x020cf536U < 42)
                        throw Recomp.JumpError("FUN_020CF534", 0x020cf558, retAddr);
                    uint _jret = ctx.R14;
                    Recomp.IndirectJump(ctx, retAddr);
                    Recomp.TailJump(ctx, _jret, _ret);
                }

            // CPSR bit 5 (the Thumb state bit) is set from bit 0 of the return address.
            LAB_jret:
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (retAddr & 1U) << 5, 0xff);
            }
            return;
        }

        /// <summary>
        /// Takes R0–R3 plus a count in the first stacked word. It gets a base from FUN_020CF534
        /// with selector 1, index R0 and addends R1 and R2, then calls FUN_0205800C. For i from 0
        /// while i &lt; count, it calls FUN_01FF979C with R0=0, R1=base+i*64 and R2=R3*2.
        /// </summary>
        public static void FUN_020CF560(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20cf560);
            uint _ret = ctx.R14 & ~1U;
            // Check for pending resume from a previous yield.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020cf578)) goto LAB_020cf578;
                if (Recomp.TakePendingResume(0x020cf58a)) goto LAB_020cf58a;
                if (Recomp.TakePendingResume(0x020cf58e)) goto LAB_020cf58e;
                if (Recomp.TakePendingResume(0x020cf59a)) goto LAB_020cf59a;
                if (Recomp.TakePendingResume(0x020cf59c)) goto LAB_020cf59c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf560, 12, true);
            Recomp.NoteBlock(ctx, 0x020cf560);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cf560);
            uint lhs;
            uint rhs;
            uint result;
            uint sp;
            uint retAddr;
            {
                uint _sp = ctx.R13;
                // Pushes R1–R7 and LR, 32 bytes in all; the R1 and R2 slots are also used as local
                // storage further down.
                uint _spW = _sp - 32;
                Memory.Write32(_spW, ctx.R1);
                Memory.Write32(_spW + 4, ctx.R2);
                Memory.Write32(_spW + 8, ctx.R3);
                Memory.Write32(_spW + 12, ctx.R4);
                Memory.Write32(_spW + 16, ctx.R5);
                Memory.Write32(_spW + 20, ctx.R6);
                Memory.Write32(_spW + 24, ctx.R7);
                Memory.Write32(_spW + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spW, 8, true);
                ctx.R13 = _sp - 32;
            }
            // Arguments are parked in R5, R7, R12 and R6 because R0–R3 are rebuilt for the call;
            // R12 holds the old R2 only until it reaches R3.
            ctx.R5 = ctx.R0;
            ctx.R7 = ctx.R1;
            ctx.R12 = ctx.R2;
            ctx.R6 = ctx.R3;
            ctx.R0 = 1;
            ctx.R1 = ctx.R5;
            // Adding 0 with flags acts as a flag-setting move: C and V come out clear, while N and
            // Z follow the value.
            lhs = ctx.R7;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
            ctx.R2 = result;
            ctx.R3 = ctx.R12;
            // SP+32 lies just above the 32 pushed bytes, so this reads the caller's first stacked
            // word, later used as the loop count.
            ctx.R4 = Loads.Word(ctx.R13 + 32);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf534, true);
            ctx.R14 = 0x020cf579;
            // The marker address equals the label after the call, which is also the address passed
            // to TryResumeAt below.
            Recomp.PushActiveCall(0x020cf578);
            Funcs.FUN_020CF534(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cf578)) return;
        LAB_020cf578:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf560, 4, true) + CPUTiming.FetchCycles(0x020cf580, 5, true);
            // R7 keeps the base address returned by FUN_020CF534. Only C and V are set here; N and
            // Z come from the zero placed in R3 just below.
            lhs = ctx.R0;
            rhs = 0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
            ctx.R7 = result;
            // R5 starts at 0, is stored to [SP], and then serves as the loop counter.
            ctx.R5 = 0;
            // FUN_0205800C gets R0=SP+4 and R1–R3 zero, and [SP] is set to 0. Those two slots were
            // filled by the push of R1 and R2, so the R1 and R2 popped at exit come from whatever
            // they hold then, not from the entry values.
            ctx.R0 = ctx.R13 + 4;
            ctx.R1 = 0;
            ctx.R2 = 0;
            result = 0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R3 = result;
            Memory.Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205800c, true);
            ctx.R14 = 0x020cf58b;
            Recomp.PushActiveCall(0x020cf58a);
            Funcs.FUN_0205800C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cf58a)) return;
        LAB_020cf58a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf580, 2, true);
            // R6 becomes R3*2 for every FUN_01FF979C call. The jump goes straight to the test, so
            // the body runs zero times when the count is 0 or negative.
            ctx.R6 = ctx.R6 << 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf59c, true);
            goto LAB_020cf59c;
        LAB_020cf58e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf580, 6, true);
            Recomp.NoteBlock(ctx, 0x020cf58e);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cf58e);
            // Loop body: R1 = base + i*64, so i=2 gives R7+128, and R2 is the doubled R3.
            ctx.R1 = ctx.R5 << 6;
            ctx.R0 = 0;
            ctx.R1 = ctx.R7 + ctx.R1;
            lhs = ctx.R6;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
            ctx.R2 = result;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020cf59b;
            Recomp.PushActiveCall(0x020cf59a);
            Funcs.FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cf59a)) return;
        LAB_020cf59a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf580, 1, true);
            ctx.R5 = ctx.R5 + 1;
        LAB_020cf59c:
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf580, 2, true);
                lhs = ctx.R5;
                rhs = ctx.R4;
                result = lhs - rhs;
                // Signed compare: N != V means i < count, so with count=3 FUN_01FF979C is called
                // for i = 0, 1 and 2.
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf58e, true);
                    goto LAB_020cf58e;
                }

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020cf5a0, 1, true);
                // Restores R1–R7 and the return address. R4–R7 hold their entry values again,
                // while R1 and R2 come from the reused slots.
                sp = ctx.R13;
                ctx.R1 = Memory.Read32(sp);
                ctx.R2 = Memory.Read32(sp + 4);
                ctx.R3 = Memory.Read32(sp + 8);
                ctx.R4 = Memory.Read32(sp + 12);
                ctx.R5 = Memory.Read32(sp + 16);
                ctx.R6 = Memory.Read32(sp + 20);
                ctx.R7 = Memory.Read32(sp + 24);
                retAddr = Memory.Read32(sp + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 8, false);
                ctx.R13 = sp + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1) != 0);
                {
                    uint _jbase = (retAddr & ~1U);
                    if ((ulong)_jbase == ((ulong)_ret))
                        goto LAB_jret;
                    switch (_jbase)
                    {
                        case 0x020cf58e: goto LAB_020cf58e;
                        case 0x020cf59c: goto LAB_020cf59c;
                    }

                    // Same exit dispatch as FUN_020CF534, but addresses in 0x020cf562–0x020cf5a1
                    // throw JumpError.
                    if (_jbase - 0x020cf562U < 64)
                        throw Recomp.JumpError("FUN_020CF560", 0x020cf5a0, retAddr);
                    uint _jret = ctx.R14;
                    Recomp.IndirectJump(ctx, retAddr);
                    Recomp.TailJump(ctx, _jret, _ret);
                }

            // Entered both after a plain return and after TailJump; CPSR bit 5 follows bit 0 of
            // the popped address.
            LAB_jret:
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (retAddr & 1U) << 5, 0xff);
            } while (false);
            return;
        }

        /// <summary>
        /// Runs the same sequence as FUN_020CF560, except that the index passed to FUN_020CF534 is
        /// the word at offset 0x10 from R0 rather than R0 itself, so R0 must point at readable
        /// memory.
        /// </summary>
        public static void FUN_020CF5A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20cf5a4);
            uint _ret = ctx.R14 & ~1U;
            // Check for pending resume from a previous yield.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020cf5bc)) goto LAB_020cf5bc;
                if (Recomp.TakePendingResume(0x020cf5ce)) goto LAB_020cf5ce;
                if (Recomp.TakePendingResume(0x020cf5d2)) goto LAB_020cf5d2;
                if (Recomp.TakePendingResume(0x020cf5de)) goto LAB_020cf5de;
                if (Recomp.TakePendingResume(0x020cf5e0)) goto LAB_020cf5e0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf5a0, 12, true);
            Recomp.NoteBlock(ctx, 0x020cf5a4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cf5a4);
            uint lhs;
            uint rhs;
            uint result;
            uint sp;
            uint retAddr;
            {
                uint _sp = ctx.R13;
                uint _spW = _sp - 32;
                Memory.Write32(_spW, ctx.R1);
                Memory.Write32(_spW + 4, ctx.R2);
                Memory.Write32(_spW + 8, ctx.R3);
                Memory.Write32(_spW + 12, ctx.R4);
                Memory.Write32(_spW + 16, ctx.R5);
                Memory.Write32(_spW + 20, ctx.R6);
                Memory.Write32(_spW + 24, ctx.R7);
                Memory.Write32(_spW + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spW, 8, true);
                ctx.R13 = _sp - 32;
            }
            ctx.R5 = ctx.R0;
            ctx.R7 = ctx.R1;
            ctx.R12 = ctx.R2;
            ctx.R6 = ctx.R3;
            // With R0=0x02100000 this reads the word at 0x02100010 and passes it as FUN_020CF534's
            // index.
            ctx.R1 = Loads.Word(ctx.R5 + 0x10);
            ctx.R0 = 1;
            lhs = ctx.R7;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
            ctx.R2 = result;
            ctx.R3 = ctx.R12;
            // First stacked word above the 32 pushed bytes, used as the loop count.
            ctx.R4 = Loads.Word(ctx.R13 + 32);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf534, true);
            ctx.R14 = 0x020cf5bd;
            Recomp.PushActiveCall(0x020cf5bc);
            Funcs.FUN_020CF534(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cf5bc)) return;
        LAB_020cf5bc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf5a0, 2, true) + CPUTiming.FetchCycles(0x020cf5c0, 7, true);
            lhs = ctx.R0;
            rhs = 0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
            ctx.R7 = result;
            ctx.R5 = 0;
            // FUN_0205800C gets R0=SP+4 and [SP]=0; both slots hold pushed R1 and R2, so the
            // values popped into those registers at exit come from them.
            ctx.R0 = ctx.R13 + 4;
            ctx.R1 = 0;
            ctx.R2 = 0;
            result = 0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R3 = result;
            Memory.Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205800c, true);
            ctx.R14 = 0x020cf5cf;
            Recomp.PushActiveCall(0x020cf5ce);
            Funcs.FUN_0205800C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cf5ce)) return;
        LAB_020cf5ce:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf5c0, 2, true);
            // R6 becomes R3*2; the jump to the test skips the body when the count is not above 0.
            ctx.R6 = ctx.R6 << 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf5e0, true);
            goto LAB_020cf5e0;
        LAB_020cf5d2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf5c0, 6, true);
            Recomp.NoteBlock(ctx, 0x020cf5d2);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cf5d2);
            // Loop body: R1 = base + i*64, R0=0 and R2 = doubled R3 for each FUN_01FF979C call.
            ctx.R1 = ctx.R5 << 6;
            ctx.R0 = 0;
            ctx.R1 = ctx.R7 + ctx.R1;
            lhs = ctx.R6;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
            ctx.R2 = result;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020cf5df;
            Recomp.PushActiveCall(0x020cf5de);
            Funcs.FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cf5de)) return;
        LAB_020cf5de:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf5c0, 1, true);
            ctx.R5 = ctx.R5 + 1;
        LAB_020cf5e0:
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf5e0, 2, true);
                lhs = ctx.R5;
                rhs = ctx.R4;
                result = lhs - rhs;
                // N != V means i < count as signed values, so a count of 2 runs i = 0 and 1.
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf5d2, true);
                    goto LAB_020cf5d2;
                }

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020cf5e0, 1, true);
                sp = ctx.R13;
                ctx.R1 = Memory.Read32(sp);
                ctx.R2 = Memory.Read32(sp + 4);
                ctx.R3 = Memory.Read32(sp + 8);
                ctx.R4 = Memory.Read32(sp + 12);
                ctx.R5 = Memory.Read32(sp + 16);
                ctx.R6 = Memory.Read32(sp + 20);
                ctx.R7 = Memory.Read32(sp + 24);
                retAddr = Memory.Read32(sp + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 8, false);
                ctx.R13 = sp + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1) != 0);
                {
                    uint _jbase = (retAddr & ~1U);
                    if ((ulong)_jbase == ((ulong)_ret))
                        goto LAB_jret;
                    switch (_jbase)
                    {
                        case 0x020cf5d2: goto LAB_020cf5d2;
                        case 0x020cf5e0: goto LAB_020cf5e0;
                    }

                    // Same exit dispatch as the other two methods; addresses in
                    // 0x020cf5a6–0x020cf5e5 throw JumpError.
                    if (_jbase - 0x020cf5a6U < 64)
                        throw Recomp.JumpError("FUN_020CF5A4", 0x020cf5e4, retAddr);
                    uint _jret = ctx.R14;
                    Recomp.IndirectJump(ctx, retAddr);
                    Recomp.TailJump(ctx, _jret, _ret);
                }

            LAB_jret:
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (retAddr & 1U) << 5, 0xff);
            } while (false);
            return;
        }
    }

}
