/*
 * Emulates four ARM9 Thumb routines on one shared RecompContext: guest registers, flags and the
 * stack pointer R13 live in ctx, and guest memory is reached through Memory and Loads. Each method
 * pushes its callee-saved registers and R14 onto the guest stack, charges its fetch and memory
 * cycles to Scheduler.Cycles, and runs its body. It then pops and picks how to return by comparing
 * the popped address with the R14 it was entered with. FUN_020D8EAC and FUN_020D8F5C call
 * FUN_02026998 and FUN_02026E04 and, when the first result is nonzero, pass it to FUN_020D8EFC,
 * which fills fields of that object. They then store the final value at offset 16 of the object
 * that came in R0. FUN_020D8F30 makes a chain of calls on the object in R0 and returns that same
 * object.
 */
using LibRecomp.ARM9;
using LibRecomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an object in R0 and a value in R1, keeping them in R5 and R6 across every call. It
        /// returns in R0 the halfword at 35250546 after bit 0 has been set in it.
        /// </summary>
        public static void FUN_020D8EAC(RecompContext ctx)
        {
            // The stack frame and return checks below depend on reentryReturn, the caller's R14
            // with bit 0 cleared. For example, a caller that sets R14 = 34442943 yields 34442942.
            Recomp.NoteEntry(34442924u);
            uint reentryReturn = ctx.R14 & 0xFFFFFFFEu;
            // On a pending resume, each call-site address is offered in turn to
            // Recomp.TakePendingResume, and the first one it accepts jumps straight to the label
            // after that call. This skips the cycle charge, the event check and the register push,
            // so the frame already on the guest stack is reused.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34442942u))
                    goto L_0200D9BA;
                if (Recomp.TakePendingResume(34442948u))
                    goto L_0200D9C4;
                if (Recomp.TakePendingResume(34442972u))
                    goto L_0200D9DC;
                if (Recomp.TakePendingResume(34442974u))
                    goto L_0200D9DE;
                if (Recomp.TakePendingResume(34442982u))
                    goto L_0200D9E6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34442912u, 9, true);
            Recomp.NoteBlock(ctx, 34442924u);
            // Scheduled events run only at block starts, before any guest state of this block
            // changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34442924u);
            // Pushes R4, R5, R6 and R14 as four words below R13, lowest address first, and only
            // then lowers R13 by 16. The epilogue pops them in the same order.
            uint _sp_7 = ctx.R13;
            uint _addr_8 = _sp_7 - 16u;
            Memory.Write32(_addr_8, ctx.R4);
            Memory.Write32(_addr_8 + 4u, ctx.R5);
            Memory.Write32(_addr_8 + 8u, ctx.R6);
            Memory.Write32(_addr_8 + 12u, ctx.R14);
            
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_8, 4, true);
            ctx.R13 = _sp_7 - 16u;
            // R5 keeps the object from R0, because R0 is overwritten by the first call's argument
            // and result.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34442996u);
            ctx.R0 = 36168068u;/// 0x0227E184
            // A move written as an add of zero: R6 takes R1 and the flags are recomputed. With a
            // zero addend the result equals the left operand, so C and V both come out false; for
            // example, R1 = 7 gives 7, C = 7 < 7 false.
            uint _left_16 = ctx.R1;
            uint _right_16 = 0u;
            uint _result_16 = _left_16 + _right_16;
            ctx.C = _result_16 < _left_16;
            ctx.V = (int)((_left_16 ^ _result_16) & (_right_16 ^ _result_16)) < 0;
            ctx.R6 = _result_16;
            // Only the low byte of R6 is stored, at the fixed address plus one.
            Memory.Write8(ctx.R0 + 1u, (byte)ctx.R6);
            ctx.R0 = 215u;/// 0xD7
            // ~0xD7 is 0xFFFFFF28, so N becomes true and Z false, and this value is FUN_02026998's
            // argument in R0.
            uint _not_19 = ~ctx.R0;
            ctx.N = (int)_not_19 < 0;
            ctx.Z = _not_19 == 0u;
            ctx.R0 = _not_19;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
            // R14 is the resume address plus one, so bit 0 marks a Thumb return: 34442943 masked
            // with ~1 gives 34442942, the callee's reentryReturn and also the address passed to
            // PushActiveCall and TryResumeAt.
            ctx.R14 = 34442943u;
            Recomp.PushActiveCall(34442942u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            // When the call left an unwind in progress, this method returns at once unless
            // Recomp.TryResumeAt accepts this call site, in which case execution carries on at the
            // label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442942u)) return;
            L_0200D9BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442912u, 1, true) + CPUTiming.FetchCycles(34442944u, 2, true);
            // R4 keeps FUN_02026998's result for the zero test below. R0 itself is unchanged and
            // becomes FUN_02026E04's argument.
            uint _left_25 = ctx.R0;
            uint _right_25 = 0u;
            uint _result_25 = _left_25 + _right_25;
            ctx.N = (int)_result_25 < 0;
            ctx.Z = _result_25 == 0u;
            ctx.C = _result_25 < _left_25;
            ctx.V = (int)((_left_25 ^ _result_25) & (_right_25 ^ _result_25)) < 0;
            ctx.R4 = _result_25;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 34442949u;
            Recomp.PushActiveCall(34442948u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442948u)) return;
            L_0200D9C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442944u, 6, true);
            ctx.R1 = 216u;/// 0xD8
            // The two words, 216 then 1, go through the pointer FUN_02026E04 returned in R0, not
            // through R4.
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            uint _test_33 = ctx.R4;
            ctx.Z = _test_33 == 0u;
            // When FUN_02026998 returned zero, FUN_020D8EFC is skipped and R4 stays 0, so 0 is
            // stored at R5+16 and FUN_020034DC receives 4.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442974u, true);
                goto L_0200D9DE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34442944u, 6, true);
            // Sets up FUN_020D8EFC's arguments: R0 is the object to fill, R1 the object kept in
            // R5, R2 the value kept in R6, and R3 zero, which FUN_020D8EFC stores at its offset
            // 212.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            uint _left_34 = ctx.R6;
            uint _right_34 = 0u;
            uint _result_34 = _left_34 + _right_34;
            ctx.C = _result_34 < _left_34;
            ctx.V = (int)((_left_34 ^ _result_34) & (_right_34 ^ _result_34)) < 0;
            ctx.R2 = _result_34;
            uint _mov_35 = 0u;
            ctx.N = (int)_mov_35 < 0;
            ctx.Z = _mov_35 == 0u;
            ctx.R3 = _mov_35;
            Scheduler.Cycles += CPUTiming.JumpCycles(34443004u, true);
            ctx.R14 = 34442973u;
            Recomp.PushActiveCall(34442972u);
            Funcs.FUN_020D8EFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442972u)) return;
            L_0200D9DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442944u, 1, true);
            // FUN_020D8EFC returns its own R0 argument, so R4 keeps the same nonzero value here.
            ctx.R4 = ctx.R0;
            L_0200D9DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442944u, 1, true) + CPUTiming.FetchCycles(34442976u, 3, true);
            // R0 = R4 + 4 is FUN_020034DC's argument, computed before R4 is stored at R5+16.
            uint _left_39 = ctx.R4;
            uint _right_39 = 4u;
            uint _result_39 = _left_39 + _right_39;
            ctx.N = (int)_result_39 < 0;
            ctx.Z = _result_39 == 0u;
            ctx.C = _result_39 < _left_39;
            ctx.V = (int)((_left_39 ^ _result_39) & (_right_39 ^ _result_39)) < 0;
            ctx.R0 = _result_39;
            Memory.Write32(ctx.R5 + 16u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33567964u, true);
            ctx.R14 = 34442983u;
            Recomp.PushActiveCall(34442982u);
            Funcs.FUN_020034DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442982u)) return;
            L_0200D9E6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34442976u, 6, true);
            // Read-modify-write of a halfword at a fixed address: bit 0 is set, the other bits are
            // kept, and the ORed value stays in R0 as the result.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34443000u);
            ctx.R1 = 35250546u;/// 0x0219E172
            ctx.R0 = 1u;
            ctx.R2 = Loads.Halfword(ctx.R1);/// ldrh r2, [r1]
            uint _bOp_42 = ctx.R0 | ctx.R2;
            ctx.N = (int)_bOp_42 < 0;
            ctx.Z = _bOp_42 == 0u;
            ctx.R0 = _bOp_42;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);/// strh r0, [r1]
            // Pops R4, R5 and R6 back from the frame pushed at entry and reads the saved R14 into
            // a local, then raises R13 by 16 to undo the push.
            uint _base_44 = ctx.R13;
            uint _addr_44 = _base_44;
            ctx.R4 = Memory.Read32(_addr_44);
            ctx.R5 = Memory.Read32(_addr_44 + 4u);
            ctx.R6 = Memory.Read32(_addr_44 + 8u);
            uint _r14_44 = Memory.Read32(_addr_44 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_44, 4, false);
            ctx.R13 = _base_44 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_r14_44, (_r14_44 & 1u) != 0u);
            // A normal return is when the popped address, bit 0 cleared, equals the caller's R14;
            // the method then just falls to the CPSR update. Any other address is handled as a
            // jump.
            if ((_r14_44 & ~1u) != reentryReturn)
            {
                // A popped address of 34442974 is the label that the zero branch above also
                // reaches, so control re-enters this method there.
                if ((_r14_44 & ~1u) == 34442974u)
                    goto L_0200D9DE;
                // Any other target from the entry plus two up to, but not including, the address
                // FUN_020D8EFC passes to NoteEntry lies inside this routine with no label to
                // reach, so it raises Recomp.JumpError.
                if ((_r14_44 & ~1u) >= 34442926u && (_r14_44 & ~1u) < 34443004u)
                    throw Recomp.JumpError("FUN_020D8EAC", 34442992u, _r14_44);
                // The caller's R14 is saved before Recomp.IndirectJump can change it, and is
                // passed with reentryReturn to Recomp.TailJump.
                uint _saveR14FB = ctx.R14;
                Recomp.IndirectJump(ctx, _r14_44);
                Recomp.TailJump(ctx, _saveR14FB, reentryReturn);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address, and clears it
            // when that bit is 0.
            ctx.WriteCPSR((ctx.CPSR &~ 32u) | ((_r14_44 & 1) << 5), 255);
        }
        
        /// <summary>
        /// Fills fields of the object in R0 from R1, R2 and R3, after first calling FUN_020D9F44
        /// with that object, 1024 and 24. It returns the object unchanged in R0.
        /// </summary>
        public static void FUN_020D8EFC(RecompContext ctx)
        {
            Recomp.NoteEntry(34443004u);
            uint reentryReturn = ctx.R14 & 0xFFFFFFFEu;
            // The locals are declared outside the branch so that the epilogue can reuse them when
            // a resume skips the prologue.
            uint _sp_7 = ctx.R13;
            uint _addr_8;
            uint _left_23;
            uint _right_23;
            uint _result_23;
            // There is one call site, so a single TakePendingResume check decides it. A pending
            // resume for some other address still runs the full body, because the test is false
            // only when this address is taken.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34443024u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34442976u, 2, true) + CPUTiming.FetchCycles(34443008u, 8, true);
                Recomp.NoteBlock(ctx, 34443004u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34443004u);
                // Pushes R3 through R7 and R14 as six words below R13, then lowers R13 by 24.
                _sp_7 = ctx.R13;
                _addr_8 = _sp_7 - 24u;
                Memory.Write32(_addr_8, ctx.R3);
                Memory.Write32(_addr_8 + 4u, ctx.R4);
                Memory.Write32(_addr_8 + 8u, ctx.R5);
                Memory.Write32(_addr_8 + 12u, ctx.R6);
                Memory.Write32(_addr_8 + 16u, ctx.R7);
                Memory.Write32(_addr_8 + 20u, ctx.R14);
                
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_8, 6, true);
                ctx.R13 = _sp_7 - 24u;
                // Arguments are moved to callee-saved registers before the call: R4 keeps R1, R6
                // keeps R2, R5 keeps R0 and R7 keeps R3. R0 is left unchanged, so FUN_020D9F44
                // gets the same object.
                ctx.R4 = ctx.R1;
                ctx.R1 = 1u;
                ctx.R6 = ctx.R2;
                // R1 = 1 << 10 = 1024, the second argument to FUN_020D9F44, with 24 as the third.
                ctx.R1 = ctx.R1 << 10;
                ctx.R2 = 24u;
                ctx.R5 = ctx.R0;
                _left_23 = ctx.R3;
                _right_23 = 0u;
                _result_23 = _left_23 + _right_23;
                ctx.N = (int)_result_23 < 0;
                ctx.Z = _result_23 == 0u;
                ctx.C = _result_23 < _left_23;
                ctx.V = (int)((_left_23 ^ _result_23) & (_right_23 ^ _result_23)) < 0;
                ctx.R7 = _result_23;
                Scheduler.Cycles += CPUTiming.JumpCycles(34447172u, true);
                ctx.R14 = 34443025u;
                Recomp.PushActiveCall(34443024u);
                Funcs.FUN_020D9F44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443024u)) return;
            }
            // After FUN_020D9F44 returns, its result in R0 is discarded and a fixed word is stored
            // at offset 0 of the object.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34443008u, 8, true) + CPUTiming.FetchCycles(34443040u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34443052u);
            ctx.R0 = 34682460u;/// 0x0211365C
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = ctx.R5;
            // The saved R1, R2 and R3 go to offsets 204, 208 and 212. For example, an object at
            // 0x1000 gets words at 0x10CC, 0x10D0 and 0x10D4.
            ctx.R0 = ctx.R0 + 204u;/// add r0, r0, #0xcc
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 208u;/// add r0, r0, #0xd0
            Memory.Write32(ctx.R0, ctx.R6);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 212u;/// add r0, r0, #0xd4
            Memory.Write32(ctx.R0, ctx.R7);
            // The result R0 is the object pointer from R5, passed as an add of zero so the flags
            // are recomputed.
            uint _left_33 = ctx.R5;
            uint _right_33 = 0u;
            uint _result_33 = _left_33 + _right_33;
            ctx.N = (int)_result_33 < 0;
            ctx.Z = _result_33 == 0u;
            ctx.C = _result_33 < _left_33;
            ctx.V = (int)((_left_33 ^ _result_33) & (_right_33 ^ _result_33)) < 0;
            ctx.R0 = _result_33;
            // Pops the six saved words and raises R13 by 24, restoring R3 through R7 for the
            // caller.
            _addr_8 = ctx.R13;
            _left_23 = _addr_8;
            ctx.R3 = Memory.Read32(_left_23);
            ctx.R4 = Memory.Read32(_left_23 + 4u);
            ctx.R5 = Memory.Read32(_left_23 + 8u);
            ctx.R6 = Memory.Read32(_left_23 + 12u);
            ctx.R7 = Memory.Read32(_left_23 + 16u);
            uint _r14_34 = Memory.Read32(_left_23 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_left_23, 6, false);
            ctx.R13 = _addr_8 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_r14_34, (_r14_34 & 1u) != 0u);
            if ((_r14_34 & ~1u) != reentryReturn)
            {
                // There are no internal labels, so any return target inside this routine's range
                // raises Recomp.JumpError instead of re-entering.
                if ((_r14_34 & ~1u) >= 34443006u && (_r14_34 & ~1u) < 34443056u)
                    throw Recomp.JumpError("FUN_020D8EFC", 34443048u, _r14_34);
                uint _saveR14FB = ctx.R14;
                Recomp.IndirectJump(ctx, _r14_34);
                Recomp.TailJump(ctx, _saveR14FB, reentryReturn);
            }
            ctx.WriteCPSR((ctx.CPSR &~ 32u) | ((_r14_34 & 1) << 5), 255);
        }
        
        /// <summary>
        /// Stores a fixed word at offset 0 of the object in R0 and calls FUN_02003450 on the object
        /// plus 4. If that returns zero, it calls FUN_020033E8 on the same address. It then calls
        /// FUN_02026CE8 with the word at offset 196 and returns the object.
        /// </summary>
        public static void FUN_020D8F30(RecompContext ctx)
        {
            Recomp.NoteEntry(34443056u);
            uint reentryReturn = ctx.R14 & 0xFFFFFFFEu;
            // Three call sites can be resumed, each jumping to the label right after its call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34443070u))
                    goto L_0200D9FE;
                if (Recomp.TakePendingResume(34443080u))
                    goto L_0200DA08;
                if (Recomp.TakePendingResume(34443090u))
                    goto L_0200DA12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34443040u, 7, true);
            Recomp.NoteBlock(ctx, 34443056u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34443056u);
            // Pushes only R4 and R14, then lowers R13 by 8. R4 keeps the object across all three
            // calls.
            uint _sp_7 = ctx.R13;
            uint _addr_8 = _sp_7 - 8u;
            Memory.Write32(_addr_8, ctx.R4);
            Memory.Write32(_addr_8 + 4u, ctx.R14);
            
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_8, 2, true);
            ctx.R13 = _sp_7 - 8u;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34443096u);
            ctx.R0 = 34682428u;/// 0x0211363C
            Memory.Write32(ctx.R4, ctx.R0);
            uint _left_26 = ctx.R4;
            uint _right_26 = 4u;
            uint _result_26 = _left_26 + _right_26;
            ctx.N = (int)_result_26 < 0;
            ctx.Z = _result_26 == 0u;
            ctx.C = _result_26 < _left_26;
            ctx.V = (int)((_left_26 ^ _result_26) & (_right_26 ^ _result_26)) < 0;
            ctx.R0 = _result_26;
            Scheduler.Cycles += CPUTiming.JumpCycles(33567824u, true);
            ctx.R14 = 34443071u;
            Recomp.PushActiveCall(34443070u);
            Funcs.FUN_02003450(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443070u)) return;
            L_0200D9FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34443040u, 1, true) + CPUTiming.FetchCycles(34443072u, 1, true);
            // A nonzero result from FUN_02003450 jumps past FUN_020033E8 to L_0200DA08. Only a
            // zero result runs the block below.
            uint _right_32 = 0u;
            uint _left_32 = ctx.R0;
            ctx.Z = _left_32 == _right_32;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34443080u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34443072u, 3, true);
                uint _left_33 = ctx.R4;
                uint _right_33 = 4u;
                uint _result_33 = _left_33 + _right_33;
                ctx.N = (int)_result_33 < 0;
                ctx.Z = _result_33 == 0u;
                ctx.C = _result_33 < _left_33;
                ctx.V = (int)((_left_33 ^ _result_33) & (_right_33 ^ _result_33)) < 0;
                ctx.R0 = _result_33;
                Scheduler.Cycles += CPUTiming.JumpCycles(33567720u, true);
                ctx.R14 = 34443081u;
                Recomp.PushActiveCall(34443080u);
                Funcs.FUN_020033E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443080u)) return;
            }
            L_0200DA08:
            Scheduler.Cycles += CPUTiming.FetchCycles(34443072u, 5, true);
            // Loads the word at object + 196, for example 0x10C4 for an object at 0x1000, and
            // passes that word, not its address, to FUN_02026CE8.
            ctx.R0 = ctx.R4;
            uint _left_36 = ctx.R0;
            uint _right_36 = 196u;
            uint _result_36 = _left_36 + _right_36;
            ctx.N = (int)_result_36 < 0;
            ctx.Z = _result_36 == 0u;
            ctx.C = _result_36 < _left_36;
            ctx.V = (int)((_left_36 ^ _result_36) & (_right_36 ^ _result_36)) < 0;
            ctx.R0 = _result_36;
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 34443091u;
            Recomp.PushActiveCall(34443090u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443090u)) return;
            L_0200DA12:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34443072u, 2, true);
            // The return value is the object saved in R4, so FUN_02026CE8's result is dropped.
            uint _left_41 = ctx.R4;
            uint _right_41 = 0u;
            uint _result_41 = _left_41 + _right_41;
            ctx.N = (int)_result_41 < 0;
            ctx.Z = _result_41 == 0u;
            ctx.C = _result_41 < _left_41;
            ctx.V = (int)((_left_41 ^ _result_41) & (_right_41 ^ _result_41)) < 0;
            ctx.R0 = _result_41;
            uint _base_43 = ctx.R13;
            uint _addr_43 = _base_43;
            ctx.R4 = Memory.Read32(_addr_43);
            uint _r14_43 = Memory.Read32(_addr_43 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_43, 2, false);
            ctx.R13 = _base_43 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_r14_43, (_r14_43 & 1u) != 0u);
            if ((_r14_43 & ~1u) != reentryReturn)
            {
                // A popped address of 34443080 is the call site inside the zero branch, so control
                // goes on at L_0200DA08 as if FUN_020033E8 had just returned.
                if ((_r14_43 & ~1u) == 34443080u)
                    goto L_0200DA08;
                // Any other target from the entry plus two up to the next routine's entry has no
                // label here and raises Recomp.JumpError.
                if ((_r14_43 & ~1u) >= 34443058u && (_r14_43 & ~1u) < 34443100u)
                    throw Recomp.JumpError("FUN_020D8F30", 34443092u, _r14_43);
                uint _saveR14FB = ctx.R14;
                Recomp.IndirectJump(ctx, _r14_43);
                Recomp.TailJump(ctx, _saveR14FB, reentryReturn);
            }
            ctx.WriteCPSR((ctx.CPSR &~ 32u) | ((_r14_43 & 1) << 5), 255);
        }
        
        /// <summary>
        /// Follows the same steps as FUN_020D8EAC but with no byte store at the start and no
        /// halfword update at the end. Its result is therefore whatever FUN_020034DC leaves in R0.
        /// </summary>
        public static void FUN_020D8F5C(RecompContext ctx)
        {
            Recomp.NoteEntry(34443100u);
            uint reentryReturn = ctx.R14 & 0xFFFFFFFEu;
            // The five resume addresses map one to one onto the labels that follow the calls and
            // the zero branch.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34443114u))
                    goto L_0200DA36;
                if (Recomp.TakePendingResume(34443120u))
                    goto L_0200DA40;
                if (Recomp.TakePendingResume(34443142u))
                    goto L_0200DA5C;
                if (Recomp.TakePendingResume(34443144u))
                    goto L_0200DA5E;
                if (Recomp.TakePendingResume(34443152u))
                    goto L_0200DA66;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34443072u, 2, true) + CPUTiming.FetchCycles(34443104u, 5, true);
            Recomp.NoteBlock(ctx, 34443100u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34443100u);
            uint _sp_7 = ctx.R13;
            uint _addr_8 = _sp_7 - 16u;
            Memory.Write32(_addr_8, ctx.R4);
            Memory.Write32(_addr_8 + 4u, ctx.R5);
            Memory.Write32(_addr_8 + 8u, ctx.R6);
            Memory.Write32(_addr_8 + 12u, ctx.R14);
            
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_8, 4, true);
            ctx.R13 = _sp_7 - 16u;
            ctx.R5 = ctx.R0;
            // Here the NOT does not touch the flags. The add of zero on R1 then sets N and Z from
            // R1 and clears C and V.
            ctx.R0 = 215u;/// 0xD7
            ctx.R0 = ~ctx.R0;
            uint _left_35 = ctx.R1;
            uint _right_35 = 0u;
            uint _result_35 = _left_35 + _right_35;
            ctx.N = (int)_result_35 < 0;
            ctx.Z = _result_35 == 0u;
            ctx.C = _result_35 < _left_35;
            ctx.V = (int)((_left_35 ^ _result_35) & (_right_35 ^ _result_35)) < 0;
            ctx.R6 = _result_35;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 34443115u;
            Recomp.PushActiveCall(34443114u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443114u)) return;
            L_0200DA36:
            Scheduler.Cycles += CPUTiming.FetchCycles(34443104u, 3, true);
            uint _left_36 = ctx.R0;
            uint _right_36 = 0u;
            uint _result_36 = _left_36 + _right_36;
            ctx.N = (int)_result_36 < 0;
            ctx.Z = _result_36 == 0u;
            ctx.C = _result_36 < _left_36;
            ctx.V = (int)((_left_36 ^ _result_36) & (_right_36 ^ _result_36)) < 0;
            ctx.R4 = _result_36;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 34443121u;
            Recomp.PushActiveCall(34443120u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443120u)) return;
            L_0200DA40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34443104u, 6, true);
            ctx.R1 = 216u;/// 0xD8
            // R3 = 1 is still in R3 when FUN_020D8EFC is called, because nothing resets it. That
            // routine therefore stores 1 at offset 212, where FUN_020D8EAC passes 0.
            ctx.R3 = 1u;
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0 + 4u, ctx.R3);
            uint _test_38 = ctx.R4;
            ctx.Z = _test_38 == 0u;
            // A zero result from FUN_02026998 skips FUN_020D8EFC and leaves R4 = 0. That zero is
            // stored at R5+16, and FUN_020034DC gets 4.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34443144u, true);
                goto L_0200DA5E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34443104u, 2, true) + CPUTiming.FetchCycles(34443136u, 3, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            uint _left_39 = ctx.R6;
            uint _right_39 = 0u;
            uint _result_39 = _left_39 + _right_39;
            ctx.N = (int)_result_39 < 0;
            ctx.Z = _result_39 == 0u;
            ctx.C = _result_39 < _left_39;
            ctx.V = (int)((_left_39 ^ _result_39) & (_right_39 ^ _result_39)) < 0;
            ctx.R2 = _result_39;
            // R0 is the object from FUN_02026998, R1 the object kept in R5, and R2 the value kept
            // in R6; R3 is still 1 from the store above.
            Scheduler.Cycles += CPUTiming.JumpCycles(34443004u, true);
            ctx.R14 = 34443143u;
            Recomp.PushActiveCall(34443142u);
            Funcs.FUN_020D8EFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443142u)) return;
            L_0200DA5C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34443136u, 1, true);
            ctx.R4 = ctx.R0;
            L_0200DA5E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34443136u, 4, true);
            // R0 = R4 + 4 becomes FUN_020034DC's argument, and R4 itself is stored at offset 16 of
            // the object kept in R5.
            uint _left_44 = ctx.R4;
            uint _right_44 = 4u;
            uint _result_44 = _left_44 + _right_44;
            ctx.N = (int)_result_44 < 0;
            ctx.Z = _result_44 == 0u;
            ctx.C = _result_44 < _left_44;
            ctx.V = (int)((_left_44 ^ _result_44) & (_right_44 ^ _result_44)) < 0;
            ctx.R0 = _result_44;
            Memory.Write32(ctx.R5 + 16u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33567964u, true);
            ctx.R14 = 34443153u;
            Recomp.PushActiveCall(34443152u);
            Funcs.FUN_020034DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443152u)) return;
            L_0200DA66:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34443136u, 1, true);
            // Pops R4, R5, R6 and the saved R14 and raises R13 by 16. R0 is not touched, so the
            // result passes through from FUN_020034DC.
            uint _base_47 = ctx.R13;
            uint _addr_47 = _base_47;
            ctx.R4 = Memory.Read32(_addr_47);
            ctx.R5 = Memory.Read32(_addr_47 + 4u);
            ctx.R6 = Memory.Read32(_addr_47 + 8u);
            uint _r14_47 = Memory.Read32(_addr_47 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_47, 4, false);
            ctx.R13 = _base_47 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_r14_47, (_r14_47 & 1u) != 0u);
            if ((_r14_47 & ~1u) != reentryReturn)
            {
                // A popped address of 34443144 re-enters at L_0200DA5E, the label shared with the
                // zero branch.
                if ((_r14_47 & ~1u) == 34443144u)
                    goto L_0200DA5E;
                // The range runs from the entry plus two up to the end of this routine, so an
                // unlabelled target inside it raises Recomp.JumpError.
                if ((_r14_47 & ~1u) >= 34443102u && (_r14_47 & ~1u) < 34443154u)
                    throw Recomp.JumpError("FUN_020D8F5C", 34443152u, _r14_47);
                uint _saveR14FB = ctx.R14;
                Recomp.IndirectJump(ctx, _r14_47);
                Recomp.TailJump(ctx, _saveR14FB, reentryReturn);
            }
            // The Thumb state bit follows bit 0 of the popped return address, as in the other
            // three routines.
            ctx.WriteCPSR((ctx.CPSR &~ 32u) | ((_r14_47 & 1) << 5), 255);
        }
    }
}
