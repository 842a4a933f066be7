/*
 * Runs a Thumb routine on the emulated ARM9 context, updating guest registers, flags, stack memory
 * and the scheduler's cycle count as it goes. The routine takes a base pointer in R0 and saves
 * registers on the guest stack. It zeroes the byte at R0+42 and calls FUN_0200E480 on R0+6496. It
 * then loops, calling helpers and testing one bit of a helper's result. It returns 1 when that bit
 * is set, and 0xFFFFFFFF when a word at a fixed address becomes nonzero or a counter passes 1800.
 * Each call site can also be re-entered through the pending-resume checks at the top.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Works entirely through ctx and the shared Memory and Scheduler state. It gives no C#
        /// return value; the guest result is left in ctx.R0 (1 or 0xFFFFFFFF on the normal exits).
        /// </summary>
        public static void FUN_020527C8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020527C8);
            // The caller's LR with the Thumb bit cleared. Both exits compare the popped PC against
            // this to decide between a plain C# return and redirecting control.
            uint returnMarker = ctx.R14 & 0xFFFFFFFE;
            // On re-entry, each address is the return address of one call or a branch target in
            // this routine, and control goes straight to its label. The stack frame and locals are
            // not rebuilt, so they must still be in guest memory from the interrupted run.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020527E6)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020527F4)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02052802)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02052810)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02052816)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02052828)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02052836)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0205283A)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02052840)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02052856)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0205286A)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0205286E)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02052872)) goto L12;
            }
            // Each block charges its instruction fetches up front. Scheduled events are handled
            // once the running count reaches NextEvent, so they fall between blocks rather than
            // inside one.
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x020527C0, 12, true)) + (LibRecomp.ARM9.CPUTiming.FetchCycles(0x020527E0, 3, true));
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020527C8);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020527C8);
            }
            // push {r1, r2, r3, r4, r5, r6, r7, lr}
            uint sp = (ctx.R13);
            // Eight words fill sp-32 up to sp-4: R1 at the lowest address and LR at the highest.
            // The pop at either exit reads them back in the same order.
            uint _addr_2052766 = (uint)((sp - 32));
            NTRModern.ARM9.Memory.Write32((_addr_2052766), (ctx.R1));
            NTRModern.ARM9.Memory.Write32((_addr_2052766) + 4, (ctx.R2));
            NTRModern.ARM9.Memory.Write32((_addr_2052766) + 8, (ctx.R3));
            NTRModern.ARM9.Memory.Write32((_addr_2052766) + 12, (ctx.R4));
            NTRModern.ARM9.Memory.Write32((_addr_2052766) + 16, (ctx.R5));
            NTRModern.ARM9.Memory.Write32((_addr_2052766) + 20, (ctx.R6));
            NTRModern.ARM9.Memory.Write32((_addr_2052766) + 24, (ctx.R7));
            NTRModern.ARM9.Memory.Write32((_addr_2052766) + 28, (ctx.R14));
            // Subtracted because the eight stores are sequential accesses, which cost less than
            // eight separate ones.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_addr_2052766, 8, true);
            ctx.R13 = (uint)((sp - 32));
            // R5 holds the base pointer for the whole routine; every object access below is R5
            // plus an offset.
            ctx.R5 = (ctx.R0);
            ctx.R0 = 1;
            // The slots that held R2 and R1 are reused as locals: [sp+4] is a run-once flag set to
            // 1, and [sp] keeps the incoming R1 for the call at L9. Because of this, the pops give
            // back these locals in R1–R3 rather than the pushed values.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 4), (ctx.R0));
            ctx.R0 = (ctx.R5);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13), (ctx.R1));
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02052878));
            ctx.R6 = 6496;
            ctx.R4 = 0;
            // The strb below writes zero because R4 was just set to 0. R4 then becomes the pass
            // counter that L4 increments.
            ctx.R0 = (uint)(ctx.R0 + 42);
            // strb r4, [r0]
            NTRModern.ARM9.Memory.Write8((ctx.R0), (byte)(ctx.R4));
            // add
            uint _ra2295 = (ctx.R5);
            uint _rb2295 = (ctx.R6);
            // Only C and V are updated here, and nothing reads them before they are next set.
            uint _r2295 = unchecked(_ra2295 + _rb2295);
            ctx.C = (_r2295 < _ra2295);
            ctx.V = (int)(((_ra2295 ^ _r2295) & (_rb2295 ^ _r2295))) < 0;
            ctx.R0 = _r2295;
            // mov r1, #0
            ctx.R1 = 0;
            // mov
            uint _r2302 = 200;
            ctx.N = (int)_r2302 < 0;
            ctx.Z = _r2302 == 0;
            ctx.R2 = (uint)_r2302;
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200E480, true));
            // bl at 0x020527e6 (target FUN_0200E480)
            ctx.R14 = 0x020527e7;
            // Records the call site so an unwind can find it; the matching PopActiveCall runs even
            // if the callee starts an unwind.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020527E6);
            RecompiledFuncs.ARM9.Funcs.FUN_0200E480(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee left an unwind in progress that cannot resume at this call site, the
            // frame returns at once. In that case SP is not restored and the pushed words stay on
            // the guest stack.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020527E6))
            {
                return;
            }
            L0:
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x020527E0, 7, true));
            // Sets R7 = 6296 and R6 = 6288 for later offsets from R5. For example, with R5 =
            // 0x1000, L5 writes a byte at 0x1000+6296 and L8 reads a word at 0x1000+6288.
            ctx.R0 = (ctx.R6);
            ctx.R7 = (ctx.R6);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 8), (ctx.R0));
            ctx.R0 = (uint)(ctx.R0 - 200);
            ctx.R7 = (uint)(ctx.R7 - 200);
            // Overwrites the 6496 stored just above, so [sp+8] ends up holding 6296, which L5
            // reads back.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 8), (ctx.R0));
            ctx.R6 = (uint)(ctx.R6 - 208);
            // Loop head, reached again from L12 after every pass that does not return.
            L1:
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x020527E0, 4, true));
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020527F4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020527F4);
            }
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205287C));
            ctx.R0 = 34809040;
            // ldr r0, [r0, #56]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 56);
            uint _r2311 = ctx.R0;
            ctx.Z = _r2311 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02052802, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x020527E0, 2, true)) + (LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052800, 1, true));
                NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02052880));
                ctx.R0 = 1800;
                uint _ra2312 = (ctx.R4);
                uint _rb2312 = (ctx.R0);
                uint _r2312 = unchecked((_ra2312 - _rb2312));
                ctx.N = (int)_r2312 < 0;
                ctx.Z = _r2312 == 0;
                ctx.V = (int)(((_ra2312 ^ _rb2312) & (_ra2312 ^ _r2312))) < 0;
                // Branches to the loop body at L4 while R4 <= 1800 as a signed compare. Otherwise
                // it falls into L2, which repeats the same compare. C is not set on this path,
                // though L2 sets it.
                if (ctx.Z || (ctx.N != ctx.V))
                {
                    NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(0x02052816, true));
                    goto L4;
                }
            }
            L2:
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052800, 3, true));
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02052880));
            ctx.R0 = 1800;
            uint _ra2315 = (ctx.R4);
            uint _rb2315 = (ctx.R0);
            uint _r2315 = unchecked((_ra2315 - _rb2315));
            ctx.N = (int)_r2315 < 0;
            ctx.Z = _r2315 == 0;
            ctx.C = _ra2315 >= _rb2315;
            ctx.V = (int)(((_ra2315 ^ _rb2315) & (_ra2315 ^ _r2315))) < 0;
            // When R4 <= 1800 here, only the fixed word was nonzero, and control returns
            // 0xFFFFFFFF at once. When R4 > 1800, FUN_020D6E70 is called first with R0 = 36154996
            // and R1 = 0. R4 starts at 0 and is compared before each increment, so the body at L4
            // runs for R4 = 0 through 1800. That is at most 1801 passes, provided the calls leave
            // R4 unchanged.
            if (ctx.Z || (ctx.N != ctx.V))
            {
                NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(0x02052810, true));
                goto L3;
            }
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052800, 4, true)) + (LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02052884));
            ctx.R0 = 36154996;
            // mov
            uint _r2316 = 0;
            ctx.N = (int)_r2316 < 0;
            ctx.Z = _r2316 == 0;
            ctx.R1 = (uint)_r2316;
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D6E70, true));
            // bl at 0x02052810 (target FUN_020D6E70)
            ctx.R14 = 0x02052811;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02052810);
            RecompiledFuncs.ARM9.Funcs.FUN_020D6E70(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02052810))
            {
                return;
            }
            L3:
            NTRModern.ARM9.Scheduler.Cycles += (1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052800, 3, true));
            // MVN of 0 gives 0xFFFFFFFF, the failure result left in R0.
            ctx.R0 = 0;
            // mvn
            uint _r2320 = ~(ctx.R0);
            ctx.N = (int)_r2320 < 0;
            ctx.Z = _r2320 == 0;
            ctx.R0 = (uint)_r2320;
            // Pops the frame pushed at entry and raises SP by 32. SequentialSaving is subtracted
            // here with false, where the push passed true.
            uint _n2322 = (ctx.R13);
            uint _addr2322 = (_n2322);
            ctx.R1 = NTRModern.ARM9.Memory.Read32((_addr2322));
            ctx.R2 = NTRModern.ARM9.Memory.Read32((_addr2322) + 4);
            ctx.R3 = NTRModern.ARM9.Memory.Read32((_addr2322) + 8);
            ctx.R4 = NTRModern.ARM9.Memory.Read32((_addr2322) + 12);
            ctx.R5 = NTRModern.ARM9.Memory.Read32((_addr2322) + 16);
            ctx.R6 = NTRModern.ARM9.Memory.Read32((_addr2322) + 20);
            ctx.R7 = NTRModern.ARM9.Memory.Read32((_addr2322) + 24);
            // The popped LR slot holds the return target, which may differ from the LR seen on
            // entry if the stack was changed.
            uint _ldrpc2322 = NTRModern.ARM9.Memory.Read32((_addr2322) + 28);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_addr2322, 8, false);
            ctx.R13 = (uint)(_n2322 + 32);
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(_ldrpc2322, (_ldrpc2322 & 1) != 0));
            uint _rv2322;
            /* pop {pc} */
            if ((_ldrpc2322 & ~1u) != returnMarker)
            {
                // A popped address that lands on one of this routine's resume points continues
                // there instead of leaving.
                switch (_ldrpc2322 & ~1u)
                {
                    case 0x020527F4: goto L1;
                    case 0x02052802: goto L2;
                    case 0x02052810: goto L3;
                    case 0x02052816: goto L4;
                    case 0x0205283A: goto L7;
                    case 0x0205286E: goto L11;
                }
                // The unsigned subtraction makes addresses below 0x020527CA wrap to large values,
                // so only 0x020527CA up to 0x0205288B raise the error. For example, 0x02052800 -
                // 0x020527CA = 0x36 < 0xC2 throws, while 0x02000000 wraps and falls through to the
                // indirect jump.
                if ((_ldrpc2322 & ~1u) - 0x020527CA < 0xC2u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020527C8", 0x02052814, _ldrpc2322); // within-leaf jump
                }
                // The current R14 is handed to TailJump along with returnMarker after IndirectJump
                // runs the popped target.
                _rv2322 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _ldrpc2322);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _rv2322, returnMarker);
            }
            // Bit 5 of CPSR is the Thumb bit, taken here from bit 0 of the return address.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((_ldrpc2322 & 1) << 5)), 0xFF);
            return;
            L4:
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052800, 4, true));
            // Reads the run-once flag. It is 1 only until L6 clears it, so the block up to L6 runs
            // on the first pass only, unless control resumes inside it.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            ctx.R4 = (uint)(ctx.R4 + 1);
            uint _ra2319 = ctx.R0;
            uint _rb2319 = 0;
            uint _r2319 = unchecked((_ra2319 - _rb2319));
            ctx.N = (int)_r2319 < 0;
            ctx.Z = _r2319 == 0;
            ctx.C = _ra2319 >= _rb2319;
            ctx.V = (int)(((_ra2319 ^ _rb2319) & (_ra2319 ^ _r2319))) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205283A, true);
                goto L7;
            }
            // First-pass setup: FUN_0200E480 is called on R5+6296 with R1 = 0 and R2 = 200, the
            // same arguments as the entry call but 200 bytes lower.
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052800, 1, true)) + (LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052820, 4, true));
            uint _ra2299 = (ctx.R5);
            uint _rb2299 = (ctx.R7);
            uint _r2299 = unchecked(_ra2299 + _rb2299);
            ctx.C = (_r2299 < _ra2299);
            ctx.V = (int)(((_ra2299 ^ _r2299) & (_rb2299 ^ _r2299))) < 0;
            ctx.R0 = _r2299;
            // mov r1, #0
            ctx.R1 = 0;
            // mov
            uint _r2308 = 200;
            ctx.N = (int)_r2308 < 0;
            ctx.Z = _r2308 == 0;
            ctx.R2 = (uint)_r2308;
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200E480, true));
            // bl at 0x02052828 (target FUN_0200E480)
            ctx.R14 = 0x02052829;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02052828);
            RecompiledFuncs.ARM9.Funcs.FUN_0200E480(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02052828))
            {
                return;
            }
            L5:
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052820, 7, true));
            // [sp+8] holds 6296, so the byte 88 goes to R5+6296. FUN_020D7070 then gets R0 =
            // 36154996 and R1 = R5+6296.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
            ctx.R1 = 88;
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R5 + ctx.R0), (byte)(ctx.R1));
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02052884));
            ctx.R0 = 36154996;
            // add
            uint _ra2305 = (ctx.R5);
            uint _rb2305 = (ctx.R7);
            uint _r2305 = unchecked(_ra2305 + _rb2305);
            ctx.N = (int)_r2305 < 0;
            ctx.Z = _r2305 == 0;
            ctx.C = (_r2305 < _ra2305);
            ctx.V = (int)(((_ra2305 ^ _r2305) & (_rb2305 ^ _r2305))) < 0;
            ctx.R1 = _r2305;
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D7070, true));
            // bl at 0x02052836 (target FUN_020D7070)
            ctx.R14 = 0x02052837;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02052836);
            RecompiledFuncs.ARM9.Funcs.FUN_020D7070(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02052836))
            {
                return;
            }
            L6:
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052820, 2, true));
            // mov r0, #0
            uint _r2309 = 0;
            ctx.N = (int)_r2309 < 0;
            ctx.Z = _r2309 == 0;
            ctx.R0 = (uint)_r2309;
            // Clears the flag at [sp+4] so later passes branch from L4 straight to L7.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 4), (ctx.R0));
            // Runs on every pass. FUN_020D7128 is called with R0 = 36154996, and its R0 result is
            // the value tested at L8.
            L7:
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052820, 3, true));
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02052884));
            ctx.R0 = 36154996;
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D7128, true));
            // bl at 0x02052840 (target FUN_020D7128)
            ctx.R14 = 0x02052841;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02052840);
            RecompiledFuncs.ARM9.Funcs.FUN_020D7128(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02052840))
            {
                return;
            }
            L8:
            NTRModern.ARM9.Scheduler.Cycles += (1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052840, 5, true));
            // R6 is 6288, so R1 is the word at R5+6288. It is used as a bit index into the R0
            // result from FUN_020D7128.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R6);
            ctx.R2 = 1;
            // Only the low byte of R1 is used as the shift count. For example, R1 = 3 gives mask
            // 8, so the test below checks bit 3 of R0.
            uint _r2326 = LibRecomp.Shifter.LSL(ctx.R2, ctx.R1 & 255);
            ctx.C = LibRecomp.Shifter.LSLCarry(ctx.R2, ctx.R1 & 255, ctx.C);
            ctx.R2 = (uint)_r2326;
            uint _r2328 = ctx.R0 & ctx.R2;
            ctx.N = (int)_r2328 < 0;
            ctx.Z = _r2328 == 0;
            // If the bit is clear, the pass ends through L11 and the loop goes on. If it is set,
            // the routine finishes with result 1.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205286E, true);
                goto L11;
            }
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052840, 6, true)) + (LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02052878));
            ctx.R4 = 6496;
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02052884));
            ctx.R0 = 36154996;
            // FUN_020D703C gets R0 = 36154996, R1 = index+1 and R2 = R5+6496.
            ctx.R1 = (uint)(ctx.R1 + 1);
            // add
            uint _ra2337 = (ctx.R5);
            uint _rb2337 = (ctx.R4);
            uint _r2337 = unchecked(_ra2337 + _rb2337);
            ctx.N = (int)_r2337 < 0;
            ctx.Z = _r2337 == 0;
            ctx.C = (_r2337 < _ra2337);
            ctx.V = (int)(((_ra2337 ^ _r2337) & (_rb2337 ^ _r2337))) < 0;
            ctx.R2 = _r2337;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D703C, true);
            // bl at 0x02052856 (target FUN_020D703C)
            ctx.R14 = 0x02052857;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02052856);
            RecompiledFuncs.ARM9.Funcs.FUN_020D703C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02052856))
            {
                return;
            }
            L9:
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052840, 5, true)) + (LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052860, 5, true));
            // add
            uint _ra2343 = (ctx.R5);
            uint _rb2343 = (ctx.R4);
            uint _r2343 = unchecked(_ra2343 + _rb2343);
            ctx.R0 = _r2343;
            // R1 is the incoming argument saved at [sp] on entry. It scales a 112-byte stride from
            // 35261388. For example, R1 = 2 gives R3 = 224 and R1 = 35261612, while R0 = R5+6500.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02052888));
            ctx.R4 = 35261388;
            ctx.R2 = 112;
            ctx.R3 = (ctx.R1);
            // The product is unchecked, so a large R1 wraps modulo 2^32, as the guest multiply
            // does.
            uint _r2346 = unchecked(ctx.R2 * ctx.R3);
            ctx.R3 = _r2346;
            ctx.R0 = (uint)(ctx.R0 + 4);
            // add
            uint _ra2347 = (ctx.R4);
            uint _rb2347 = (ctx.R3);
            uint _r2347 = unchecked(_ra2347 + _rb2347);
            ctx.N = (int)_r2347 < 0;
            ctx.Z = _r2347 == 0;
            ctx.C = (_r2347 < _ra2347);
            ctx.V = (int)(((_ra2347 ^ _r2347) & (_rb2347 ^ _r2347))) < 0;
            ctx.R1 = _r2347;
            // A flat two cycles is charged for this call; the other calls in this routine use
            // JumpCycles.
            NTRModern.ARM9.Scheduler.Cycles += 2;
            // bl at 0x0205286a (target FUN_01FF9A60)
            ctx.R14 = 0x0205286B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205286A);
            RecompiledFuncs.ARM9.Funcs.FUN_01FF9A60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205286A))
            {
                return;
            }
            L10:
            NTRModern.ARM9.Scheduler.Cycles += (1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052860, 2, true));
            // Success result. The pop and return logic that follows mirrors the failure exit at
            // L3.
            uint _r2348 = 1;
            ctx.N = (int)_r2348 < 0;
            ctx.Z = _r2348 == 0;
            ctx.R0 = (uint)_r2348;
            uint _n2350 = (ctx.R13);
            uint _addr2350 = (_n2350);
            ctx.R1 = NTRModern.ARM9.Memory.Read32((_addr2350));
            ctx.R2 = NTRModern.ARM9.Memory.Read32((_addr2350) + 4);
            ctx.R3 = NTRModern.ARM9.Memory.Read32((_addr2350) + 8);
            ctx.R4 = NTRModern.ARM9.Memory.Read32((_addr2350) + 12);
            ctx.R5 = NTRModern.ARM9.Memory.Read32((_addr2350) + 16);
            ctx.R6 = NTRModern.ARM9.Memory.Read32((_addr2350) + 20);
            ctx.R7 = NTRModern.ARM9.Memory.Read32((_addr2350) + 24);
            uint _ldrpc2350 = NTRModern.ARM9.Memory.Read32((_addr2350) + 28);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_addr2350, 8, false);
            ctx.R13 = (uint)(_n2350 + 32);
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(_ldrpc2350, (_ldrpc2350 & 1) != 0));
            // Same dispatch as the failure exit: internal resume points first, then the error
            // range, then an indirect jump through the popped address.
            if ((_ldrpc2350 & ~1u) != returnMarker)
            {
                switch (_ldrpc2350 & ~1u)
                {
                    case 0x020527F4: goto L1;
                    case 0x02052802: goto L2;
                    case 0x02052810: goto L3;
                    case 0x02052816: goto L4;
                    case 0x0205283A: goto L7;
                    case 0x0205286E: goto L11;
                }
                if ((_ldrpc2350 & ~1u) - 0x020527CA < 0xC2u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020527C8", 0x0205286C, _ldrpc2350); // within-leaf jump
                }
                _rv2322 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _ldrpc2350);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _rv2322, returnMarker);
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((_ldrpc2350 & 1) << 5)), 0xFF);
            return;
            // Bit-clear path: FUN_020249A8 is called with the registers as the bit test left them,
            // R0 being the FUN_020D7128 result, R1 the index and R2 the mask.
            L11:
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052860, 2, true));
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(0x020249A8, true));
            // bl at 0x02052872 (target FUN_020249A8)
            ctx.R14 = 0x02052873;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02052872);
            RecompiledFuncs.ARM9.Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02052872))
            {
                return;
            }
            L12:
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.FetchCycles(0x02052860, 1, true));
            // Goes back to the loop head at L1, where the fixed word and the R4 counter are
            // checked again before the next pass.
            NTRModern.ARM9.Scheduler.Cycles += (LibRecomp.ARM9.CPUTiming.JumpCycles(0x020527F4, true));
            goto L1;
        }
    }
}
