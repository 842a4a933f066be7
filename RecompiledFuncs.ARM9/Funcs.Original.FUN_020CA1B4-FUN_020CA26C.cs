/*
 * Three guest ARM9 Thumb routines run against a shared RecompContext. They move values between ctx
 * registers and NTRModern.ARM9.Memory, and charge each fetch, load, store and jump to
 * Scheduler.Cycles. At block starts they give the event scheduler a turn once Cycles reaches
 * NextEvent. Each call to another Funcs method is bracketed by PushActiveCall and PopActiveCall,
 * with R14 set to an odd return address, and is followed by an unwind check that either returns at
 * once or lets execution go on. Each method ends by comparing its return address with the one
 * captured at entry: a match is a normal return, otherwise FUN_020CA1C4 may re-enter one of its
 * own labels, and any other target throws JumpError or is handed to IndirectJump and TailJump.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

using ARM9 = LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Loads a word from R0+4 into R0 and two words from R1+4 and R1+8 into R1 and R2, passes
        /// them to FUN_020A5B2C, then returns 1 in R0 with R3 and the return address restored from
        /// an 8-byte frame.
        /// </summary>
        public static void FUN_020CA1B4(RecompContext ctx)
        {
            ARM9.Recomp.NoteEntry(34382260u);
            // Captures the caller's return address with the Thumb bit cleared before any call
            // overwrites R14; the epilogue compares the popped address against it.
            var __ret = ctx.R14 & ~1u;
            // A pending resume at the point just after the call skips the prologue and the call
            // and continues at the tail that sets R0 to 1 and returns; otherwise the whole body
            // runs.
            if (!ARM9.Recomp.HasPendingResume || !ARM9.Recomp.TakePendingResume(34382272u))
            {
                Scheduler.Cycles += 1 + ARM9.CPUTiming.FetchCycles(34382240u, 6, thumb: true);
                ARM9.Recomp.NoteBlock(ctx, 34382260u);
                // Events are serviced only when the accumulated cycles have reached NextEvent, so
                // a block starting below the threshold runs on without a scheduler turn here.
                if (Scheduler.Cycles >= Scheduler.NextEvent) ARM9.Recomp.HandleEvents(ctx, 34382260u);
                var _sp = ctx.R13;
                var _m = _sp - 8;
                // R3 and R14 are stored below the current stack pointer before R13 is lowered,
                // pushing two words; R14 sits at the higher address so the epilogue reads it as
                // the return target.
                NTRModern.ARM9.Memory.Write32(_m + 0, ctx.R3);
                NTRModern.ARM9.Memory.Write32(_m + 4, ctx.R14);
                // Subtracts the saving for a run of two sequential accesses starting at _m, with
                // true marking a write as against the false used on loads.
                Scheduler.Cycles -= ARM9.CPUTiming.SequentialSaving(_m, 2, true);
                ctx.R13 = _sp - 8;
                {
                    // R3 = R1 + 4 with all four flags set as for an add; with R1 = 4096, R3
                    // becomes 4100, the load below reads R1 from 4100 and R2 from 4104, and R3 is
                    // left at 4108.
                    var _rn = ctx.R1;
                    var _op2 = (uint)(4u);
                    var _r = (uint)(_rn + _op2);
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _rn;
                    ctx.V = ((int)((_rn ^ _r) & (_op2 ^ _r))) < 0;
                    ctx.R3 = _r;
                }
                // R0 is replaced by the word at offset 4 of the structure it pointed to, so the
                // incoming R0 value is lost from here on.
                ctx.R0 = ARM9.Loads.Word(ctx.R0 + 4u);
                {
                    var _a = ctx.R3;
                    var _al = (uint)(_a);
                    ctx.R1 = NTRModern.ARM9.Memory.Read32(_al);
                    ctx.R2 = NTRModern.ARM9.Memory.Read32(_al + 4);
                    Scheduler.Cycles -= ARM9.CPUTiming.SequentialSaving(_al, 2, false);
                    ctx.R3 = _a + 8;
                }
                Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34233132u, thumb: true);
                // The odd value marks a Thumb return; masking bit 0 gives the same address the
                // resume checks use for this call site.
                ctx.R14 = 34382273u;
                ARM9.Recomp.PushActiveCall(34382272u);
                Funcs.FUN_020A5B2C(ctx);
                ARM9.Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at this return point, the method
                // returns at once without popping its frame, leaving the unwind to carry on.
                if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(34382272u)) return;
            }
            Scheduler.Cycles += 1 + ARM9.CPUTiming.FetchCycles(34382272u, 2, thumb: true);
            // The result is a constant 1 in R0, with N and Z set for that value, whatever
            // FUN_020A5B2C returned.
            ctx.N = (int)(1u) < 0;
            ctx.Z = 1u == 0;
            ctx.R0 = 1u;
            // Pops R3 and the saved return address; the popped value decides where control goes,
            // not the current R14, which the call overwrote.
            var _sr = ctx.R13;
            var _al1 = _sr;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_al1 + 0);
            var _t = NTRModern.ARM9.Memory.Read32(_al1 + 4);
            Scheduler.Cycles -= ARM9.CPUTiming.SequentialSaving(_al1, 2, false);
            ctx.R13 = _sr + 8;
            Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
            // A popped address equal to the caller's return address is a plain return; any other
            // value is a jump taken from here.
            if ((_t & ~1u) != __ret)
            {
                // The unsigned subtraction makes this a range test: a target inside this method's
                // 14-byte span raises JumpError, while one below the base wraps to a large value
                // and fails the test.
                if ((_t & ~1u) - 34382262u < 14u) throw ARM9.Recomp.JumpError("FUN_020CA1B4", 34382274u, _t);
                // R14 is read before IndirectJump runs and is passed with __ret to TailJump
                // afterwards.
                var __tgt = ctx.R14;
                ARM9.Recomp.IndirectJump(ctx, _t);
                ARM9.Recomp.TailJump(ctx, __tgt, __ret);
            }
            // Sets CPSR bit 5 (T) from bit 0 of the return address, so the state matches the
            // address returned to.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t & 1u) << 5), 255);
        }

        /// <summary>
        /// Saves R3 to R7 and the return address and reserves a 16-byte buffer; every path out
        /// leaves 0 in R0, so its effects come from the callees, chiefly an optional table scan
        /// that counts up to ten hits before calling FUN_02079684 with 31.
        /// </summary>
        public static void FUN_020CA1C4(RecompContext ctx)
        {
            ARM9.Recomp.NoteEntry(34382276u);
            var __ret = ctx.R14 & ~1u;
            // When a pending resume exists, each known return point is tried in turn and control
            // jumps to the first one taken; if none matches, execution falls through to the normal
            // start.
            if (ARM9.Recomp.HasPendingResume)
            {
                if (ARM9.Recomp.TakePendingResume(34382286u)) goto Resume_34382286;
                if (ARM9.Recomp.TakePendingResume(34382304u)) goto Resume_34382304;
                if (ARM9.Recomp.TakePendingResume(34382314u)) goto Resume_34382314;
                if (ARM9.Recomp.TakePendingResume(34382324u)) goto Resume_34382324;
                if (ARM9.Recomp.TakePendingResume(34382326u)) goto Resume_34382326;
                if (ARM9.Recomp.TakePendingResume(34382332u)) goto Resume_34382332;
                if (ARM9.Recomp.TakePendingResume(34382344u)) goto Resume_34382344;
                if (ARM9.Recomp.TakePendingResume(34382360u)) goto Resume_34382360;
                if (ARM9.Recomp.TakePendingResume(34382396u)) goto Resume_34382396;
                if (ARM9.Recomp.TakePendingResume(34382412u)) goto Resume_34382412;
                if (ARM9.Recomp.TakePendingResume(34382414u)) goto Resume_34382414;
                if (ARM9.Recomp.TakePendingResume(34382416u)) goto Resume_34382416;
                if (ARM9.Recomp.TakePendingResume(34382420u)) goto Resume_34382420;
            }
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382272u, 5, thumb: true);
            ARM9.Recomp.NoteBlock(ctx, 34382276u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) ARM9.Recomp.HandleEvents(ctx, 34382276u);
            // Pushes six words, R3 to R7 and R14, with R14 at the highest address so it is popped
            // as the return target.
            var ___sp = ctx.R13;
            var ___m = ___sp - 24;
            NTRModern.ARM9.Memory.Write32(___m + 0, ctx.R3);
            NTRModern.ARM9.Memory.Write32(___m + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(___m + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(___m + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(___m + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(___m + 20, ctx.R14);
            Scheduler.Cycles -= ARM9.CPUTiming.SequentialSaving(___m, 6, true);
            ctx.R13 = ___sp - 24;
            // A further 16 bytes are reserved below the saved registers; this is the four-word
            // buffer filled after the first call and released again before the pop.
            ctx.R13 = ctx.R13 - 16u;
            {
                // R4 keeps the incoming R0 across the call, since R0 receives the callee's result.
                var _rn = ctx.R0;
                var _op2 = (uint)(0u);
                var _r = (uint)(_rn + _op2);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _rn;
                ctx.V = ((int)((_rn ^ _r) & (_op2 ^ _r))) < 0;
                ctx.R4 = _r;
            }
            Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34231084u, thumb: true);
            ctx.R14 = 34382287u;
            ARM9.Recomp.PushActiveCall(34382286u);
            Funcs.FUN_020A532C(ctx);
            ARM9.Recomp.PopActiveCall();
            if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(34382286u)) return;
            Resume_34382286:;
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382272u, 9, thumb: true);
            // R5 holds the buffer address; the buffer is filled as result, argument, result,
            // argument at offsets 0, 4, 8 and 12, using the FUN_020A532C result in R0 and the
            // saved argument in R4.
            ctx.R5 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R0);
            {
                var _rn = ctx.R5;
                var _op2 = (uint)(0u);
                var _r = (uint)(_rn + _op2);
                ctx.C = _r < _rn;
                ctx.V = ((int)((_rn ^ _r) & (_op2 ^ _r))) < 0;
                // R0 = buffer address; C and V are updated as for an add of zero, and N and Z are
                // set just below by the move of 0 into R1.
                ctx.R0 = _r;
            }
            ctx.N = (int)(0u) < 0;
            ctx.Z = 0u == 0;
            ctx.R1 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(33762564u, thumb: true);
            ctx.R14 = 34382305u;
            ARM9.Recomp.PushActiveCall(34382304u);
            // FUN_02032D04 is called with the buffer and 0, then again with the buffer and 1; the
            // first result is kept in R4 and the second in R5.
            Funcs.FUN_02032D04(ctx);
            ARM9.Recomp.PopActiveCall();
            if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(34382304u)) return;
            Resume_34382304:;
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382304u, 5, thumb: true);
            ctx.R4 = ctx.R0;
            {
                var _rn = ctx.R5;
                var _op2 = (uint)(0u);
                var _r = (uint)(_rn + _op2);
                ctx.C = _r < _rn;
                ctx.V = ((int)((_rn ^ _r) & (_op2 ^ _r))) < 0;
                ctx.R0 = _r;
            }
            ctx.N = (int)(1u) < 0;
            ctx.Z = 1u == 0;
            ctx.R1 = 1u;
            Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(33762564u, thumb: true);
            ctx.R14 = 34382315u;
            ARM9.Recomp.PushActiveCall(34382314u);
            Funcs.FUN_02032D04(ctx);
            ARM9.Recomp.PopActiveCall();
            if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(34382314u)) return;
            Resume_34382314:;
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382304u, 2, thumb: true);
            ctx.Z = ctx.R0 == 0;
            ctx.R5 = ctx.R0;
            // Zero from the second query selects FUN_02086E5C, nonzero selects FUN_02086ED0; both
            // receive the first query's result in R0, and both paths meet at the check of R5
            // below.
            if (ctx.Z)
            {
                Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34382326u, thumb: true);
                goto Resume_34382326;
            }
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382304u, 3, thumb: true);
            {
                var _rn = ctx.R4;
                var _op2 = (uint)(0u);
                var _r = (uint)(_rn + _op2);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _rn;
                ctx.V = ((int)((_rn ^ _r) & (_op2 ^ _r))) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34107088u, thumb: true);
            ctx.R14 = 34382325u;
            ARM9.Recomp.PushActiveCall(34382324u);
            Funcs.FUN_02086ED0(ctx);
            ARM9.Recomp.PopActiveCall();
            if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(34382324u)) return;
            Resume_34382324:;
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382304u, 1, thumb: true);
            Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34382332u, thumb: true);
            goto Resume_34382332;
            Resume_34382326:;
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382304u, 3, thumb: true);
            {
                var _rn = ctx.R4;
                var _op2 = (uint)(0u);
                var _r = (uint)(_rn + _op2);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _rn;
                ctx.V = ((int)((_rn ^ _r) & (_op2 ^ _r))) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34106972u, thumb: true);
            ctx.R14 = 34382333u;
            ARM9.Recomp.PushActiveCall(34382332u);
            Funcs.FUN_02086E5C(ctx);
            ARM9.Recomp.PopActiveCall();
            if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(34382332u)) return;
            Resume_34382332:;
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382304u, 2, thumb: true);
            {
                // R5 is compared with zero as it stands after those calls; zero ends the method
                // with R0 set to 0.
                var _rn = (uint)(ctx.R5);
                uint _op2 = 0u;
                var _r = (uint)(_rn - _op2);
                ctx.Z = _r == 0;
                ctx.C = _rn >= _op2;
                ctx.V = ((int)((_rn ^ _op2) & (_rn ^ _r))) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34382420u, thumb: true);
                goto Resume_34382420;
            }
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382336u, 4, thumb: true);
            ctx.R0 = 2u;
            ctx.N = (int)(31u) < 0;
            ctx.Z = 31u == 0;
            ctx.R1 = 31u;
            Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34381412u, thumb: true);
            ctx.R14 = 34382345u;
            ARM9.Recomp.PushActiveCall(34382344u);
            // FUN_020C9E64 is called with 2 and 31; a nonzero result ends the method, and only a
            // zero result goes on to the scan.
            Funcs.FUN_020C9E64(ctx);
            ARM9.Recomp.PopActiveCall();
            if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(34382344u)) return;
            Resume_34382344:;
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382336u, 2, thumb: true);
            {
                var _rn = (uint)(ctx.R0);
                uint _op2 = 0u;
                var _r = (uint)(_rn - _op2);
                ctx.Z = _r == 0;
                ctx.C = _rn >= _op2;
                ctx.V = ((int)((_rn ^ _op2) & (_rn ^ _r))) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34382420u, thumb: true);
                goto Resume_34382420;
            }
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382336u, 6, thumb: true);
            // ReadWordCycles charges a word read at the given address, while the constant itself
            // is assigned directly.
            Scheduler.Cycles += ARM9.CPUTiming.ReadWordCycles(34382428u);
            ctx.R0 = 34495372u;
            // R5 is the scan index and R4 the hit count, both starting at 0; R6 is the loop bound
            // read from memory and R7 the base of 20-byte records.
            ctx.R5 = 0u;
            ctx.R4 = 0u;
            ctx.R6 = ARM9.Loads.Word(ctx.R0);
            Scheduler.Cycles += ARM9.CPUTiming.ReadWordCycles(34382432u);
            ctx.R7 = 34500992u;
            // The loop enters at its test, so a bound of 0 or a negative bound runs the body zero
            // times.
            Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34382416u, thumb: true);
            goto Resume_34382416;
            Resume_34382360:;
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382336u, 4, thumb: true) + ARM9.CPUTiming.FetchCycles(34382368u, 14, thumb: true);
            ARM9.Recomp.NoteBlock(ctx, 34382360u);
            // Each iteration starts a block, so events can be serviced once per pass.
            if (Scheduler.Cycles >= Scheduler.NextEvent) ARM9.Recomp.HandleEvents(ctx, 34382360u);
            Scheduler.Cycles += ARM9.CPUTiming.ReadWordCycles(34382436u);
            ctx.R0 = 34496316u;
            // The index times 8 reads one byte per 8-byte entry; that byte picks a 20-byte record
            // from R7, whose halfwords at 16 and 18 are summed, multiplied by 10 and used 6 bytes
            // before a second table. With R5 = 2, a byte of 3 and halfwords 4 and 5, the reads are
            // at offsets 16, 60 and 84.
            ctx.R1 = ctx.R5 << 3;
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
            ctx.R0 = 20u;
            var tmp19 = ctx.R1 * ctx.R0;
            ctx.R0 = tmp19;
            ctx.R1 = ctx.R7 + ctx.R0;
            ctx.R2 = ARM9.Loads.Halfword(ctx.R1 + 16u);
            ctx.R1 = ARM9.Loads.Halfword(ctx.R1 + 18u);
            ctx.R0 = 33u;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R2 = 10u;
            var tmp23 = ctx.R1 * ctx.R2;
            ctx.R2 = tmp23;
            Scheduler.Cycles += ARM9.CPUTiming.ReadWordCycles(34382440u);
            ctx.R1 = 34502412u;
            ctx.R1 = ctx.R1 + ctx.R2;
            {
                var _rn = (uint)(ctx.R1);
                uint _op2 = 6u;
                var _r = (uint)(_rn - _op2);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _rn >= _op2;
                ctx.V = ((int)((_rn ^ _op2) & (_rn ^ _r))) < 0;
                ctx.R1 = _r;
            }
            // The halfword found becomes the second argument to FUN_020C9E64, with 33 as the
            // first.
            ctx.R1 = ARM9.Loads.Halfword(ctx.R1);
            Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34381412u, thumb: true);
            ctx.R14 = 34382397u;
            ARM9.Recomp.PushActiveCall(34382396u);
            Funcs.FUN_020C9E64(ctx);
            ARM9.Recomp.PopActiveCall();
            if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(34382396u)) return;
            Resume_34382396:;
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382368u, 2, thumb: true);
            ctx.Z = ctx.R0 == 0;
            // A zero result skips to the index increment without counting a hit.
            if (ctx.Z)
            {
                Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34382414u, thumb: true);
                goto Resume_34382414;
            }
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382400u, 3, thumb: true);
            ctx.R4 = ctx.R4 + 1u;
            {
                var _rn = (uint)(ctx.R4);
                uint _op2 = 10u;
                var _r = (uint)(_rn - _op2);
                ctx.N = (int)_r < 0;
                ctx.C = _rn >= _op2;
                ctx.V = ((int)((_rn ^ _op2) & (_rn ^ _r))) < 0;
            }
            // N differing from V means R4 < 10 as signed values, so the scan goes on; on the tenth
            // hit FUN_02079684 is called with 31 and the method exits without finishing the scan.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34382414u, thumb: true);
                goto Resume_34382414;
            }
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382400u, 3, thumb: true);
            ctx.N = (int)(31u) < 0;
            ctx.Z = 31u == 0;
            ctx.R0 = 31u;
            Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34051716u, thumb: true);
            ctx.R14 = 34382413u;
            ARM9.Recomp.PushActiveCall(34382412u);
            Funcs.FUN_02079684(ctx);
            ARM9.Recomp.PopActiveCall();
            if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(34382412u)) return;
            Resume_34382412:;
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382400u, 1, thumb: true);
            Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34382420u, thumb: true);
            goto Resume_34382420;
            Resume_34382414:;
            // Misses and hits below ten both land here to advance the index.
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382400u, 1, thumb: true);
            ctx.R5 = ctx.R5 + 1u;
            Resume_34382416:;
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382400u, 2, thumb: true);
            {
                var _rn = (uint)(ctx.R5);
                uint _op2 = ctx.R6;
                var _r = (uint)(_rn - _op2);
                ctx.N = (int)_r < 0;
                ctx.C = _rn >= _op2;
                ctx.V = ((int)((_rn ^ _op2) & (_rn ^ _r))) < 0;
            }
            // A signed R5 < R6 loops back to the body; otherwise the scan ends and falls into the
            // exit.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(34382360u, thumb: true);
                goto Resume_34382360;
            }
            // Every path, the early exits included, reaches this exit, which sets R0 to 0,
            // releases the 16-byte buffer and pops the six saved words.
            Resume_34382420:;
            Scheduler.Cycles += 1 + ARM9.CPUTiming.FetchCycles(34382400u, 3, thumb: true);
            ctx.N = (int)(0u) < 0;
            ctx.Z = 0u == 0;
            ctx.R0 = 0u;
            ctx.R13 = ctx.R13 + 16u;
            var _sp = ctx.R13;
            var _p = _sp;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_p + 0);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_p + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_p + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_p + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_p + 16);
            var _t = NTRModern.ARM9.Memory.Read32(_p + 20);
            Scheduler.Cycles -= ARM9.CPUTiming.SequentialSaving(_p, 6, false);
            ctx.R13 = _sp + 24;
            Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
            if ((_t & ~1u) != __ret)
            {
                // A popped address matching one of the method's own labels continues there rather
                // than leaving the method.
                switch (_t & ~1u)
                {
                    case 34382326u: goto Resume_34382326;
                    case 34382332u: goto Resume_34382332;
                    case 34382360u: goto Resume_34382360;
                    case 34382414u: goto Resume_34382414;
                    case 34382416u: goto Resume_34382416;
                    case 34382420u: goto Resume_34382420;
                }
                // Other addresses inside the method's 166-byte span are not valid entry points and
                // raise JumpError; addresses outside it go through IndirectJump and TailJump.
                if ((_t & ~1u) - 34382278u < 166u) throw ARM9.Recomp.JumpError("FUN_020CA1C4", 34382424u, _t);
                var __tgt = ctx.R14;
                ARM9.Recomp.IndirectJump(ctx, _t);
                ARM9.Recomp.TailJump(ctx, __tgt, __ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t & 1u) << 5), 255);
        }

        /// <summary>
        /// Returns 0 in R0, with N and Z set for that value, without touching memory or the stack.
        /// </summary>
        public static void FUN_020CA26C(RecompContext ctx)
        {
            ARM9.Recomp.NoteEntry(34382444u);
            var __ret = ctx.R14 & ~1u;
            Scheduler.Cycles += ARM9.CPUTiming.FetchCycles(34382432u, 2, thumb: true);
            ARM9.Recomp.NoteBlock(ctx, 34382444u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) ARM9.Recomp.HandleEvents(ctx, 34382444u);
            ctx.N = (int)(0u) < 0;
            ctx.Z = 0u == 0;
            ctx.R0 = 0u;
            // With no stack frame, the live R14 is the return target and is checked against the
            // address captured at entry.
            var __tgt = ctx.R14;
            Scheduler.Cycles += ARM9.CPUTiming.JumpCycles(__tgt, (__tgt & 1u) != 0);
            if ((__tgt & ~1u) != __ret)
            {
                // After the mask only an even value can pass, so the single address 34382446
                // triggers JumpError.
                if ((__tgt & ~1u) - 34382446u < 2u) throw ARM9.Recomp.JumpError("FUN_020CA26C", 34382446u, __tgt);
                var __lr = ctx.R14;
                ARM9.Recomp.IndirectJump(ctx, __tgt);
                ARM9.Recomp.TailJump(ctx, __lr, __ret);
            }
            // Thumb state comes from R14 here, because no return address was popped.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
