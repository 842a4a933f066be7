/*
 * Four guest routines that run Thumb instruction sequences against the register context ctx and
 * emulated ARM9 memory, working on the block at 0x021a47f0 (the last one fills bytes from
 * 0x021a4874) and, in the first two, on 0x70-byte records at 0x021a0bcc indexed by R0. Every block
 * charges its timing to Scheduler.Cycles, and HandleEvents runs once Cycles reaches NextEvent.
 * Nested calls are wrapped in PushActiveCall/PopActiveCall, so an unwind can either end the
 * routine or resume it at the call site. On entry, a pending resume address picks the label to
 * restart from instead of the prologue. Each return takes a link value, popped or read from R14,
 * and compares it with the caller's return address: a match only writes the CPSR Thumb bit, while
 * any other target is a label of the same routine, a JumpError inside the routine's span, or an
 * indirect jump plus TailJump.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Clears words +0x30 and +0x28 of the block at 0x021a47f0, then reads the signed byte at
        /// offset 0x52 of record R0 (address 0x021a0bcc + R0*0x70). If that byte is nonzero, it
        /// scans entries 0..8 of the 16-byte-stride table at 0x021a4a08 for a first word equal to
        /// it. On a match it calls FUN_020185E8 twice with (index, 9), storing R1 from the first
        /// call at +0x30 and R0 from the second at +0x28. With a zero byte or no match, both words
        /// stay zero.
        /// </summary>
        public static void FUN_02078C68(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34049128u);
            // Caller's return address with the Thumb bit cleared; every return path compares its
            // target with this to tell a plain return from a jump elsewhere.
            uint targetThumbPc = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume restarts at the block holding that address and skips the push, so
            // the frame pushed before the interruption is the one popped at exit.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34049158u))
                {
                    goto LAB_02078ca6;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34049174u))
                {
                    goto LAB_02078cb8;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34049186u))
                {
                    goto LAB_02078cce;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34049190u))
                {
                    goto LAB_02078ccc;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34049192u))
                {
                    goto LAB_02078cd0;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34049196u))
                {
                    goto LAB_02078cd4;
                }
            }

            // Entry block timing is charged before it runs; NoteBlock records the block, and
            // HandleEvents runs when the accumulated cycles reach the next scheduled event.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049120u, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34049152u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34049128u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34049128u);
            {
                // Pushes r3, r4, r5 and lr as four words with the lowest register at the lowest
                // address, then lowers R13 by 16; SequentialSaving subtracts the gain from the
                // sequential multi-word store.
                uint _oldSp = ctx.R13;
                uint _sp = _oldSp - 16;
                NTRModern.ARM9.Memory.Write32(_sp, ctx.R3);
                NTRModern.ARM9.Memory.Write32(_sp + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_sp + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(_sp + 12u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 4, true);
                ctx.R13 = _oldSp - 16;
            }
            // push {r3,r4,r5,lr}
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34049200u);
            // Literal-pool load of the block base; ReadWordCycles charges the word read.
            ctx.R1 = 35276784u; // 021a47f0
            // mov r4, #0x0
            ctx.R4 = 0u;
            // str r4, [r1+0x30]
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 48u, ctx.R4);
            // str r4, [r1+0x28]
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 40u, ctx.R4);
            // mov r1, #0x70
            ctx.R1 = 112u;
            // mul r1, r0
            uint _result = ctx.R0 * ctx.R1;
            // R1 = R0 * 0x70 is the byte offset of record R0; for example, R0 = 2 gives 0xE0.
            ctx.R1 = _result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34049204u);
            ctx.R0 = 35261388u; // 021a0bcc
            // R1 now addresses record R0 in the table at 0x021a0bcc.
            ctx.R1 = ctx.R0 + ctx.R1;
            // mov r0, #0x52
            ctx.R0 = 82u;
            // ldrsb r2, [r1+r0]
            ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            // cmp r2, #0 sets all four flags; a zero byte branches straight to the shared exit,
            // leaving both cleared words at zero.
            uint _lhs = ctx.R2;
            uint _rhs = 0u;
            uint _result_1 = _lhs - _rhs;
            ctx.N = ((int)_result_1) < 0;
            ctx.Z = _result_1 == 0;
            ctx.C = _lhs >= _rhs;
            ctx.V = ((int)((_lhs ^ _rhs) & (_lhs ^ _result_1))) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34049196u, true);
                goto LAB_02078cd4;
            }
            // Nonzero byte: the lookup table base goes into R1, and the loop is entered at its
            // bound check with R4 = 0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049152u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34049208u);
            ctx.R1 = 35277320u; // 021a4a08
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34049192u, true);
            goto LAB_02078cd0;
        // Loop body: R0 = R4 * 16 selects entry R4; for example, R4 = 3 reads the word at
        // 0x021a4a08 + 0x30.
        LAB_02078ca6:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049152u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34049158u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34049158u);
            // lsl r0, r4, #0x4
            ctx.R0 = ctx.R4 << 4;
            // ldr r0, [r1+r0]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
            // Only Z is computed by this compare; a mismatch goes to the increment at
            // LAB_02078ccc.
            uint _lhs_1 = ctx.R2;
            uint _rhs_1 = ctx.R0;
            uint _result_2 = _lhs_1 - _rhs_1;
            ctx.Z = _result_2 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34049190u, true);
                goto LAB_02078ccc;
            }
            // Match: R0 = index (add r0, r4, #0, which also sets C and V) and R1 = 9 are the
            // arguments to FUN_020185E8.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049152u, 4, true);
            // add r0, r4, #0x0
            uint _lhs_2 = ctx.R4;
            uint _rhs_2 = 0u;
            uint _result_3 = _lhs_2 + _rhs_2;
            ctx.C = _result_3 < _lhs_2;
            ctx.V = (int)((_lhs_2 ^ _result_3) & (_rhs_2 ^ _result_3)) < 0;
            ctx.R0 = _result_3;
            // mov r1, #0x9
            uint _r1value_1 = 9u;
            ctx.N = ((int)_r1value_1) < 0;
            ctx.Z = _r1value_1 == 0;
            ctx.R1 = _r1value_1;
            // The return address is the call site plus 1, with the set low bit marking Thumb
            // state. If an unwind is in progress and cannot resume at this site, the routine
            // returns at once without popping its frame.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34049175u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34049174u);
            Funcs.FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34049174u))
            {
                return;
            }
        // Resume point after the first call: R0 is reloaded from R4 for the second call. R1, as
        // left by the first call, is stored at +0x30 before being overwritten with 9.
        LAB_02078cb8:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049152u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34049184u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34049200u);
            ctx.R5 = 35276784u; // 021a47f0
            // add r0, r4, #0x0
            uint _lhs_3 = ctx.R4;
            uint _rhs_3 = 0u;
            uint _result_4 = _lhs_3 + _rhs_3;
            ctx.C = _result_4 < _lhs_3;
            ctx.V = (int)((_lhs_3 ^ _result_4) & (_rhs_3 ^ _result_4)) < 0;
            ctx.R0 = _result_4;
            // str r1, [r5+0x30]
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 48u, ctx.R1);
            // mov r1, #0x9
            uint _r1value_2 = 9u;
            ctx.N = ((int)_r1value_2) < 0;
            ctx.Z = _r1value_2 == 0;
            ctx.R1 = _r1value_2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34049187u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34049186u);
            Funcs.FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34049186u))
            {
                return;
            }
        // After the second call, its R0 result goes to +0x28 and the routine returns.
        LAB_02078cce:;
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34049184u, 2, true);
            // str r0, [r5+0x28]
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 40u, ctx.R0);
            {
                // Pops r3, r4, r5 and the return target and raises R13 by 16; the target's low bit
                // sets the Thumb timing in JumpCycles and the T flag written below.
                uint _oldSp = ctx.R13;
                uint _sp = _oldSp;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_sp);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_sp + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_sp + 8u);
                uint _target = NTRModern.ARM9.Memory.Read32(_sp + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 4, false);
                ctx.R13 = _oldSp + 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
                // A target other than the caller's return address is dispatched. Known labels of
                // this routine continue inside it, and any other address within the routine's span
                // raises JumpError. Addresses outside the span become an indirect jump, followed
                // by TailJump with the current R14 and the caller's return address.
                if ((_target & 0xFFFFFFFEu) != targetThumbPc)
                {
                    switch (_target & 0xFFFFFFFEu)
                    {
                        case 34049158u: goto LAB_02078ca6;
                        case 34049190u: goto LAB_02078ccc;
                        case 34049192u: goto LAB_02078cd0;
                        case 34049196u: goto LAB_02078cd4;
                    }
                    if ((_target & 0xFFFFFFFEu) >= 34049130u && (_target & 0xFFFFFFFEu) < 34049212u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078C68", 34049188u, _target);
                    uint _tail_return = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_return, targetThumbPc);
                }
                // Sets the CPSR T flag (bit 5, cleared by mask 0xFFFFFFDF) from bit 0 of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_target & 1u) << 5), 0xFF);
            }
            return;
        // Mismatch: advance the index and fall into the bound check.
        LAB_02078ccc:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049184u, 1, true);
            ctx.R4 += 1u;
        // cmp r4, #9 with blt: N != V means R4 < 9 as signed, so indices 0 through 8 are tried. At
        // R4 = 9 the result is 0 with N = V = 0, and the loop falls through to the exit with both
        // words still zero.
        LAB_02078cd0:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049184u, 2, true);
            uint _lhs_9 = ctx.R4;
            uint _rhs_9 = 9u;
            uint _result_12 = _lhs_9 - _rhs_9;
            ctx.N = ((int)_result_12) < 0;
            ctx.Z = _result_12 == 0;
            ctx.C = _lhs_9 >= _rhs_9;
            ctx.V = (int)((_lhs_9 ^ _rhs_9) & (_lhs_9 ^ _result_12)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34049158u, true);
                goto LAB_02078ca6;
            }
        // Shared exit for the zero-byte and no-match paths; it pops the same frame as the match
        // path.
        LAB_02078cd4:;
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34049184u, 1, true);
            {
                uint _oldSp = ctx.R13;
                uint _sp = _oldSp;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_sp);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_sp + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_sp + 8u);
                uint _target = NTRModern.ARM9.Memory.Read32(_sp + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 4, false);
                ctx.R13 = _oldSp + 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
                if ((_target & 0xFFFFFFFEu) != targetThumbPc)
                {
                    switch (_target & 0xFFFFFFFEu)
                    {
                        case 34049158u: goto LAB_02078ca6;
                        case 34049190u: goto LAB_02078ccc;
                        case 34049192u: goto LAB_02078cd0;
                        case 34049196u: goto LAB_02078cd4;
                    }
                    if ((_target & 0xFFFFFFFEu) >= 34049130u && (_target & 0xFFFFFFFEu) < 34049212u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078C68", 34049196u, _target);
                    uint _tail_return = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_return, targetThumbPc);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_target & 1u) << 5), 0xFF);
            }
        }
        
        /// <summary>
        /// Clears +0x30 and +0x28 of the block at 0x021a47f0, then calls FUN_020C9EE4 with (6, 1).
        /// Only when that call returns 0 does it read the signed byte at offset 0x53 of record R0
        /// (0x021a0bcc + R0*0x70). If that byte is in 0..4, it is stored at +0x30; otherwise +0x30
        /// stays 0.
        /// </summary>
        public static void FUN_02078CBC(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34049212u);
            uint targetThumbPc = ctx.R14 & 0xFFFFFFFEu;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34049238u))
                {
                    goto LAB_02078cd8;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34049256u))
                {
                    goto LAB_02078d0c;
                }
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049184u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34049216u, 11, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34049212u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34049212u);
            {
                uint _oldSp = ctx.R13;
                uint _sp = _oldSp - 16;
                NTRModern.ARM9.Memory.Write32(_sp, ctx.R3);
                NTRModern.ARM9.Memory.Write32(_sp + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_sp + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(_sp + 12u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 4, true);
                ctx.R13 = _oldSp - 16;
            }
            // push {r3,r4,r5,lr}
            // mov r1, #0x70
            ctx.R1 = 112u;
            // mul r1, r0
            uint _result = ctx.R0 * ctx.R1;
            ctx.R1 = _result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34049260u);
            ctx.R2 = 35261388u; // 021a0bcc
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34049264u);
            // R4 keeps the block base, so the store to +0x30 after the call can reuse it.
            ctx.R4 = 35276784u; // 021a47f0
            // mov r0, #0x0
            ctx.R0 = 0u;
            // str r0, [r4+0x30]
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 48u, ctx.R0);
            // add r5, r1, r2
            uint _rhs = ctx.R1;
            // R5 = record address (0x021a0bcc + R0*0x70), read at offset 0x53 after the call; the
            // add also sets C and V.
            uint _result_1 = ctx.R2 + _rhs;
            ctx.C = _result_1 < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ _result_1) & (_rhs ^ _result_1)) < 0;
            ctx.R5 = _result_1;
            // str r0, [r4+0x28]
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 40u, ctx.R0);
            // mov r0, #0x6
            ctx.R0 = 6u;
            // mov r1, #0x1
            uint _r1value_1 = 1u;
            ctx.N = ((int)_r1value_1) < 0;
            ctx.Z = _r1value_1 == 0;
            ctx.R1 = _r1value_1;
            // Calls FUN_020C9EE4 with R0 = 6 and R1 = 1; its R0 result decides whether the record
            // byte is consulted.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34049239u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34049238u);
            Funcs.FUN_020C9EE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34049238u))
            {
                return;
            }
        // Resume point after the call: cmp r0, #0, and a nonzero result skips to the exit.
        LAB_02078cd8:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049216u, 2, true);
            uint _lhs_2 = ctx.R0;
            uint _rhs_2 = 0u;
            uint _result_3 = _lhs_2 - _rhs_2;
            ctx.N = ((int)_result_3) < 0;
            ctx.Z = _result_3 == 0;
            ctx.C = _lhs_2 >= _rhs_2;
            ctx.V = (int)((_lhs_2 ^ _rhs_2) & (_lhs_2 ^ _result_3)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049216u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34049248u, 1, true);
                // Signed byte at record offset 0x53, so bytes 0x80..0xFF read as negative values.
                ctx.R0 = 83u;
                ctx.R0 = (uint)((sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0));
                // A negative byte (N != V after cmp #0) goes straight to the exit.
                uint _lhs_3 = ctx.R0;
                uint _rhs_3 = 0u;
                uint _result_4 = _lhs_3 - _rhs_3;
                ctx.N = ((int)_result_4) < 0;
                ctx.Z = _result_4 == 0;
                ctx.C = _lhs_3 >= _rhs_3;
                ctx.V = (int)((_lhs_3 ^ _rhs_3) & (_lhs_3 ^ _result_4)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34049256u, true);
                    goto LAB_02078d0c;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049248u, 2, true);
                // cmp #5 with bge: N == V means R0 >= 5 signed, so only 0..4 reach the store. For
                // example, 4 - 5 = -1 sets N with V clear, so 4 is stored; 5 gives 0 and exits.
                uint _lhs_4 = ctx.R0;
                uint _rhs_4 = 5u;
                uint _result_5 = _lhs_4 - _rhs_4;
                ctx.N = ((int)_result_5) < 0;
                ctx.Z = _result_5 == 0;
                ctx.C = _lhs_4 >= _rhs_4;
                ctx.V = (int)((_lhs_4 ^ _rhs_4) & (_lhs_4 ^ _result_5)) < 0;
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34049256u, true);
                    goto LAB_02078d0c;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049248u, 1, true);
                // str r0, [r4+0x30]
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 48u, ctx.R0);
            }
            else
            {
                // Nonzero call result: charge the branch and fall into the exit.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34049256u, true);
            }
        LAB_02078d0c:;
            // The exit sits in a loop so that a popped target equal to this block's own address
            // can rerun it via continue. The ordinary path leaves by break after setting the T
            // flag.
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34049248u, 1, true);
                {
                    uint _oldSp = ctx.R13;
                    uint _sp = _oldSp;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(_sp);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(_sp + 4u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(_sp + 8u);
                    uint _target = NTRModern.ARM9.Memory.Read32(_sp + 12u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 4, false);
                    ctx.R13 = _oldSp + 16;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
                    if ((_target & 0xFFFFFFFEu) != targetThumbPc)
                    {
                        if ((_target & 0xFFFFFFFEu) == 34049256u) continue;
                        // Any other address inside the routine's span is rejected with JumpError.
                        if ((_target & 0xFFFFFFFEu) >= 34049214u && (_target & 0xFFFFFFFEu) < 34049268u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078CBC", 34049256u, _target);
                        uint _tail_return = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_return, targetThumbPc);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_target & 1u) << 5), 0xFF);
                }
                break;
            } while (true);
        }
        
        /// <summary>
        /// Calls FUN_020789B8, then sets word +0x50 of the block at 0x021a47f0 to 1 and word +0x3c
        /// to 0 before returning through the popped lr.
        /// </summary>
        public static void FUN_02078CF4(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34049268u);
            uint targetThumbPc = ctx.R14 & 0xFFFFFFFEu;
            // Without a resume pending at the call's return site, the push and call run. A resume
            // there skips both and continues with the stores, reusing the frame pushed before the
            // interruption.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34049274u))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049248u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34049268u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34049268u);
                {
                    uint _oldSp = ctx.R13;
                    uint _sp = _oldSp - 8;
                    NTRModern.ARM9.Memory.Write32(_sp, ctx.R3);
                    NTRModern.ARM9.Memory.Write32(_sp + 4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 2, true);
                    ctx.R13 = _oldSp - 8;
                }
                // push {r3,lr}
                // bl FUN_020789b8
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34048440u, true);
                ctx.R14 = 34049275u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34049274u);
                Funcs.FUN_020789B8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34049274u))
                {
                    return;
                }
            }
            // Post-call block; the literal-pool load of the base is charged separately by
            // ReadWordCycles.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34049248u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34049280u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34049288u);
            ctx.R0 = 35276784u; // 021a47f0
            // mov r1, #0x1
            ctx.R1 = 1u;
            // str r1, [r0+0x50]
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 80u, ctx.R1);
            // mov r1, #0x0
            uint _r1value_2 = 0u;
            ctx.N = ((int)_r1value_2) < 0;
            ctx.Z = _r1value_2 == 0;
            ctx.R1 = _r1value_2;
            // str r1, [r0+0x3c]
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 60u, ctx.R1);
            {
                // Pops r3 and the return target (8 bytes). With no internal labels, a target other
                // than the caller's return raises JumpError inside the routine's span and becomes
                // an indirect jump outside it.
                uint _oldSp = ctx.R13;
                uint _sp = _oldSp;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_sp);
                uint _target = NTRModern.ARM9.Memory.Read32(_sp + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 2, false);
                ctx.R13 = _oldSp + 8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
                if ((_target & 0xFFFFFFFEu) != targetThumbPc)
                {
                    if ((_target & 0xFFFFFFFEu) >= 34049270u && (_target & 0xFFFFFFFEu) < 34049292u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078CF4", 34049284u, _target);
                    uint _tail_return = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_return, targetThumbPc);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_target & 1u) << 5), 0xFF);
            }
        }
        
        /// <summary>
        /// Fills 18 bytes starting at 0x021a4874 with the low byte of -3 (0xFD), then returns
        /// through R14 without using the stack.
        /// </summary>
        public static void FUN_02078D0C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34049292u);
            uint targetThumbPc = ctx.R14 & 0xFFFFFFFEu;
            // A resume at the loop head skips the setup, so R0, R1 and R2 must still hold the
            // values they had when the loop was interrupted.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34049298u))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049280u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34049292u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34049292u);
                // mov r2, #0x0
                ctx.R2 = 0u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34049308u);
                ctx.R0 = 35276916u; // 021a4874
                // R1 = 0 - 3 wraps to 0xFFFFFFFD; only its low byte is written.
                ctx.R1 = ctx.R2 - 3u;
            }
            do
            {
                // Each iteration is its own block with a timing charge and an event check, so
                // events can run partway through the fill.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049280u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34049298u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34049298u);
                // Writes byte R2 of the run: R2 = 0 stores at 0x021a4874, and R2 = 17 stores at
                // 0x021a4885.
                uint _result = ctx.R0 + ctx.R2;
                NTRModern.ARM9.Memory.Write8(_result, (byte)ctx.R1);
                // add r2, #0x1
                ctx.R2 = ctx.R2 + 1u;
                // cmp r2, #0x12
                uint _lhs_1 = ctx.R2;
                // cmp r2, #18 with blt: while R2 < 18, N != V and the loop repeats. After the 18th
                // write R2 = 18, the result is 0, N and V are clear, and the loop exits.
                uint _rhs_1 = 18u;
                uint _result_1 = _lhs_1 - _rhs_1;
                ctx.N = ((int)_result_1) < 0;
                ctx.Z = _result_1 == 0;
                ctx.C = _lhs_1 >= _rhs_1;
                ctx.V = (int)((_lhs_1 ^ _rhs_1) & (_lhs_1 ^ _result_1)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34049298u, true);
                    continue;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34049280u, 1, true);
                // bx lr: the return target is R14 directly, since there is no stack frame to pop.
                uint _target = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
                if ((_target & 0xFFFFFFFEu) != targetThumbPc)
                {
                    // A target equal to the loop head resumes the loop via continue; other
                    // addresses inside the routine raise JumpError.
                    if ((_target & 0xFFFFFFFEu) == 34049298u) continue;
                    if ((_target & 0xFFFFFFFEu) >= 34049294u && (_target & 0xFFFFFFFEu) < 34049312u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078D0C", 34049306u, _target);
                    uint _tail_return = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_return, targetThumbPc);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                break;
            } while (true);
        }
        
    }
}
