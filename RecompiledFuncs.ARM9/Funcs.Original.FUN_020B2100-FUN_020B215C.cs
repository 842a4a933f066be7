/*
 * Three ARM9 Thumb routines run against a RecompContext register file and the shared
 * NTRModern.ARM9 memory and scheduler. Each one pushes a register frame, makes a fixed chain of
 * calls into other Funcs methods, pops the frame and returns 1 in R0. FUN_020B2100 calls
 * FUN_020A5134, FUN_020A51B0, FUN_020B2098, FUN_020B20D4 and FUN_020A4458; FUN_020B215C calls the
 * same chain without FUN_020B2098; FUN_020B2138 calls FUN_020A5134, FUN_020B2098 and FUN_020A4458.
 * Results pass between calls through registers and through frame words whose addresses are handed
 * to callees in R1 or R2. Each call site address is pushed with PushActiveCall and is also a
 * resume key at entry, so a method can be re-entered just after any of its calls.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps the caller's R0 in R5 across the whole chain. The frame's three low words, at SP,
        /// SP+4 and SP+8, are where R1, R2 and R3 were saved, and the chain uses them as result
        /// slots for its callees.
        /// </summary>
        public static void FUN_020B2100(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B2100);
            // Entry return address with bit 0 cleared. The epilogue compares the popped return
            // address against it to tell a plain return from a redirected one.
            var lr_BASE_MASK = ctx.R14 & ~1u;
            // On a resume, control skips the prologue and lands right after the call site whose
            // address is taken. The code after each label reads the frame through R13, so R13 must
            // already point at it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B210C)) goto L0;
                if (Recomp.TakePendingResume(0x020B2114)) goto L1;
                if (Recomp.TakePendingResume(0x020B211E)) goto L2;
                if (Recomp.TakePendingResume(0x020B2128)) goto L3;
                if (Recomp.TakePendingResume(0x020B2134)) goto L4;
            }
            // Block cost is charged before the event check, so an event that falls due within this
            // block is handled before any register is changed.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2100, 6, true);
            Recomp.NoteBlock(ctx, 0x020B2100);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B2100);
            // Stores R1–R5 and LR as six words below SP, with the lowest register at the lowest
            // address. SP is then lowered by 24, so it points at the saved R1.
            var _rf_0 = ctx.R13;
            var _rn_0 = _rf_0 - (uint)24;
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)0, ctx.R1);
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)4, ctx.R2);
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)8, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)12, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)16, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)20, ctx.R14);
            // After the six-word store, SequentialSaving for the run of consecutive addresses
            // starting at _rn_0 is taken back off the cycle total.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_rn_0, 6, true);
            ctx.R13 = _rf_0 - (uint)24;
            // Copies R0 into R5 by adding zero, a flag-setting move. C and V come out 0, because
            // adding 0 can neither carry nor overflow.
            var _rs_0 = ctx.R0;
            var _rb_0 = 0u;
            var _rr_0 = (_rs_0 + _rb_0);
            ctx.C = (_rr_0 < _rs_0);
            ctx.V = (int)(((_rs_0 ^ _rr_0) & (_rb_0 ^ _rr_0))) < 0;
            ctx.R5 = _rr_0;
            // N and Z are taken from the constant 2, so after this block N=0 and Z=0 whatever R0
            // held.
            var _rv_3 = 2u;
            ctx.N = (int)_rv_3 < 0;
            ctx.Z = _rv_3 == 0;
            ctx.R1 = _rv_3;
            // R2 points at the saved-R3 word at SP+8. The code below reads that word back as input
            // to FUN_020B2098 and FUN_020B20D4.
            ctx.R2 = ctx.R13 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5134, true);
            // The return address is the call site plus 1; its low bit marks Thumb state, as in ARM
            // interworking. The epilogue reads bit 0 of the popped value the same way.
            ctx.R14 = 0x020B210D;
            // The call-site address pushed here is the same key used by TakePendingResume at entry
            // and by TryResumeAt below.
            Recomp.PushActiveCall(0x020B210C);
            Funcs.FUN_020A5134(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this call site does not take the resume, the method
            // returns at once, leaving its frame pushed and R0 as the callee left it.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B210C)) return;
        L0:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2100, 4, true);
            // R0 is reloaded from R5, so FUN_020A51B0 gets the caller's first argument again with
            // R1 = 2, the same pair that FUN_020A5134 received.
            var _rs_1 = ctx.R5;
            var _rb_1 = 0u;
            var _rr_1 = (_rs_1 + _rb_1);
            ctx.C = (_rr_1 < _rs_1);
            ctx.V = (int)(((_rs_1 ^ _rr_1) & (_rb_1 ^ _rr_1))) < 0;
            ctx.R0 = _rr_1;
            var _rv_4 = 2u;
            ctx.N = (int)_rv_4 < 0;
            ctx.Z = _rv_4 == 0;
            ctx.R1 = _rv_4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A51B0, true);
            ctx.R14 = 0x020B2115;
            Recomp.PushActiveCall(0x020B2114);
            Funcs.FUN_020A51B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2114)) return;
        L1:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2100, 5, true);
            // The result of FUN_020A51B0 in R0 is moved to R4 with N and Z set from it; for
            // example, 0x80000000 gives N=1, Z=0. C and V again stay 0.
            var _rs_2 = ctx.R0;
            var _rb_2 = 0u;
            var _rr_2 = (_rs_2 + _rb_2);
            ctx.N = (int)_rr_2 < 0;
            ctx.Z = _rr_2 == 0;
            ctx.C = (_rr_2 < _rs_2);
            ctx.V = (int)(((_rs_2 ^ _rr_2) & (_rb_2 ^ _rr_2))) < 0;
            ctx.R4 = _rr_2;
            // R0 receives the word at SP+8 and R1 the address SP+4, the saved-R2 slot, for
            // FUN_020B2098.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R1 = ctx.R13 + 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2098, true);
            ctx.R14 = 0x020B211F;
            Recomp.PushActiveCall(0x020B211E);
            Funcs.FUN_020B2098(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B211E)) return;
        L2:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2100, 1, true) + CPUTiming.FetchCycles(0x020B2120, 4, true);
            // The SP+8 word is read again because the call to FUN_020B2098 may have changed R0.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            var _rs_3 = ctx.R4;
            var _rb_3 = 0u;
            var _rr_3 = (_rs_3 + _rb_3);
            ctx.N = (int)_rr_3 < 0;
            ctx.Z = _rr_3 == 0;
            ctx.C = (_rr_3 < _rs_3);
            ctx.V = (int)(((_rs_3 ^ _rr_3) & (_rb_3 ^ _rr_3))) < 0;
            ctx.R1 = _rr_3;
            // R2 = SP hands FUN_020B20D4 the saved-R1 slot. After this call, the words at SP and
            // SP+4 are read together as a pair.
            ctx.R2 = ctx.R13;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B20D4, true);
            ctx.R14 = 0x020B2129;
            Recomp.PushActiveCall(0x020B2128);
            Funcs.FUN_020B20D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2128)) return;
        L3:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2120, 6, true);
            // Passes the difference of the two frame words, R2 = [SP] - [SP+4], with subtraction
            // flags. For example, 0x30 - 0x10 gives R2 = 0x20 and C = 1 (no borrow), while 0x10 -
            // 0x30 gives 0xFFFFFFE0 with N = 1 and C = 0.
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R5;
            var _rs_4 = ctx.R2;
            var _rb_4 = ctx.R1;
            var _rr_4 = (_rs_4 - _rb_4);
            ctx.N = (int)_rr_4 < 0;
            ctx.Z = _rr_4 == 0;
            ctx.C = (_rs_4 >= _rb_4);
            ctx.V = (int)(((_rs_4 ^ _rb_4) & (_rs_4 ^ _rr_4))) < 0;
            ctx.R2 = _rr_4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458, true);
            ctx.R14 = 0x020B2135;
            Recomp.PushActiveCall(0x020B2134);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2134)) return;
        L4:;
            NTRModern.ARM9.Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x020B2120, 2, true);
            // The return value is 1 in R0 with N=0 and Z=0, whatever the callees returned.
            var _rv_34 = 1u;
            ctx.N = (int)_rv_34 < 0;
            ctx.Z = _rv_34 == 0;
            ctx.R0 = _rv_34;
            var _mbase_34 = ctx.R13;
            var _maddr_34 = _mbase_34;
            // The pop restores R1–R5 from the frame, so R1, R2 and R3 come back holding whatever
            // is now in the three result slots.
            ctx.R1 = NTRModern.ARM9.Memory.Read32(_maddr_34);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(_maddr_34 + 4);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_maddr_34 + 8);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_maddr_34 + 12);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_maddr_34 + 16);
            var _rv_35 = NTRModern.ARM9.Memory.Read32(_maddr_34 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_maddr_34, 6, false);
            // SP goes back up by 0x18, undoing the 24-byte prologue adjustment.
            ctx.R13 = _mbase_34 + 0x18;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_rv_35, (_rv_35 & 1u) != 0);
            // When the popped address matches the entry LR, with bit 0 ignored, the method returns
            // to its caller after the CPSR update below.
            if ((_rv_35 & ~1u) != lr_BASE_MASK)
            {
                // Unsigned wrap makes this a single range test: a target in 0x020B2102..0x020B2137
                // throws JumpError. For example, 0x020B2120 - 0x020B2102 = 0x1E < 0x36 throws,
                // while 0x020B2000 wraps to 0xFFFFFEFE and passes.
                if ((_rv_35 & ~1u) - 0x020B2102u < 0x36u) throw Recomp.JumpError("FUN_020B2100", 0x020B2136, _rv_35);
                var _lr_35 = ctx.R14;
                // Any other target runs through IndirectJump. TailJump then receives the LR that
                // was current before that jump, together with the entry LR mask.
                Recomp.IndirectJump(ctx, _rv_35);
                Recomp.TailJump(ctx, _lr_35, lr_BASE_MASK);
            }
            // Sets or clears CPSR bit 5, the Thumb T bit, from bit 0 of the popped address. This
            // runs on both paths, including after TailJump.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_rv_35 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Same frame and return shape as FUN_020B2100. FUN_020A5134 is given SP+4, FUN_020B2098
        /// receives that word and is given SP, and FUN_020A4458 gets the word at SP with a
        /// constant-derived third argument.
        /// </summary>
        public static void FUN_020B2138(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B2138);
            var lr_BASE_MASK = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B2146)) goto L0;
                if (Recomp.TakePendingResume(0x020B214E)) goto L1;
                if (Recomp.TakePendingResume(0x020B2158)) goto L2;
            }
            // The entry block is charged with two FetchCycles terms: four at base 0x020B2120 and
            // three at 0x020B2140.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2120, 4, true) + CPUTiming.FetchCycles(0x020B2140, 3, true);
            Recomp.NoteBlock(ctx, 0x020B2138);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B2138);
            var _rf_0 = ctx.R13;
            var _rn_0 = _rf_0 - (uint)24;
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)0, ctx.R1);
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)4, ctx.R2);
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)8, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)12, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)16, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)20, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_rn_0, 6, true);
            ctx.R13 = _rf_0 - (uint)24;
            // R1 = 2 is set without touching flags, unlike the move into R4 below, which sets N
            // and Z.
            ctx.R1 = 2;
            ctx.R2 = ctx.R13 + 4u;
            var _rs_0 = ctx.R0;
            var _rb_0 = 0u;
            var _rr_0 = (_rs_0 + _rb_0);
            ctx.C = (_rr_0 < _rs_0);
            ctx.V = (int)(((_rs_0 ^ _rr_0) & (_rb_0 ^ _rr_0))) < 0;
            ctx.R5 = _rr_0;
            var _rv_3 = 2u;
            ctx.N = (int)_rv_3 < 0;
            ctx.Z = _rv_3 == 0;
            // R4 keeps the constant 2 and is read again only to build R2 = R4 - 3 before
            // FUN_020A4458.
            ctx.R4 = _rv_3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5134, true);
            ctx.R14 = 0x020B2147;
            Recomp.PushActiveCall(0x020B2146);
            Funcs.FUN_020A5134(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2146)) return;
        L0:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2140, 4, true);
            // SP+4 is the word FUN_020A5134 was pointed at. Its value goes to FUN_020B2098 in R0,
            // with SP in R1.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = ctx.R13;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2098, true);
            ctx.R14 = 0x020B214F;
            Recomp.PushActiveCall(0x020B214E);
            Funcs.FUN_020B2098(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B214E)) return;
        L1:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2140, 5, true);
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R5;
            var _rs_2 = ctx.R4;
            var _rb_2 = 3u;
            // With R4 still 2, the result wraps to 0xFFFFFFFF with N=1, Z=0, C=0 (borrow) and V=0,
            // and that value is passed in R2.
            var _rr_2 = (_rs_2 - _rb_2);
            ctx.N = (int)_rr_2 < 0;
            ctx.Z = _rr_2 == 0;
            ctx.C = (_rs_2 >= _rb_2);
            ctx.V = (int)(((_rs_2 ^ _rb_2) & (_rs_2 ^ _rr_2))) < 0;
            ctx.R2 = _rr_2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458, true);
            ctx.R14 = 0x020B2159;
            Recomp.PushActiveCall(0x020B2158);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2158)) return;
        L2:;
            NTRModern.ARM9.Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x020B2140, 2, true);
            // Returns 1 in R0 as FUN_020B2100 does, with the same six-word pop and return check.
            var _rv_34 = 1u;
            ctx.N = (int)_rv_34 < 0;
            ctx.Z = _rv_34 == 0;
            ctx.R0 = _rv_34;
            var _mbase_34 = ctx.R13;
            var _maddr_34 = _mbase_34;
            ctx.R1 = NTRModern.ARM9.Memory.Read32(_maddr_34);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(_maddr_34 + 4);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_maddr_34 + 8);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_maddr_34 + 12);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_maddr_34 + 16);
            var _rv_35 = NTRModern.ARM9.Memory.Read32(_maddr_34 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_maddr_34, 6, false);
            ctx.R13 = _mbase_34 + 0x18;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_rv_35, (_rv_35 & 1u) != 0);
            if ((_rv_35 & ~1u) != lr_BASE_MASK)
            {
                // The own range here is 0x020B213A..0x020B215B. For example, 0x020B215A -
                // 0x020B213A = 0x20 < 0x22 throws, while 0x020B215C gives 0x22 and passes.
                if ((_rv_35 & ~1u) - 0x020B213Au < 0x22u) throw Recomp.JumpError("FUN_020B2138", 0x020B215A, _rv_35);
                var _lr_35 = ctx.R14;
                Recomp.IndirectJump(ctx, _rv_35);
                Recomp.TailJump(ctx, _lr_35, lr_BASE_MASK);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_rv_35 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Saves only R2, R3, R4 and LR, so the result slots are the saved-R2 word at SP and the
        /// saved-R3 word at SP+4, and the caller's R0 is kept in R4 rather than R5.
        /// </summary>
        public static void FUN_020B215C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B215C);
            var lr_BASE_MASK = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B2168)) goto L0;
                if (Recomp.TakePendingResume(0x020B2170)) goto L1;
                if (Recomp.TakePendingResume(0x020B217A)) goto L2;
                if (Recomp.TakePendingResume(0x020B2186)) goto L3;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2140, 2, true) + CPUTiming.FetchCycles(0x020B2160, 4, true);
            Recomp.NoteBlock(ctx, 0x020B215C);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B215C);
            var _rf_0 = ctx.R13;
            // The frame is 16 bytes, and SP ends up pointing at the saved R2.
            var _rn_0 = _rf_0 - (uint)16;
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)0, ctx.R2);
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)4, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)8, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_rn_0 + (uint)12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_rn_0, 4, true);
            ctx.R13 = _rf_0 - (uint)16;
            var _rs_0 = ctx.R0;
            var _rb_0 = 0u;
            var _rr_0 = (_rs_0 + _rb_0);
            ctx.C = (_rr_0 < _rs_0);
            ctx.V = (int)(((_rs_0 ^ _rr_0) & (_rb_0 ^ _rr_0))) < 0;
            ctx.R4 = _rr_0;
            var _rv_3 = 2u;
            ctx.N = (int)_rv_3 < 0;
            ctx.Z = _rv_3 == 0;
            ctx.R1 = _rv_3;
            // FUN_020A5134 is pointed at SP+4, the saved-R3 slot, whose word later becomes R0 for
            // FUN_020B20D4.
            ctx.R2 = ctx.R13 + 4u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5134, true);
            ctx.R14 = 0x020B2169;
            Recomp.PushActiveCall(0x020B2168);
            Funcs.FUN_020A5134(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2168)) return;
        L0:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2160, 4, true);
            var _rs_1 = ctx.R4;
            var _rb_1 = 0u;
            var _rr_1 = (_rs_1 + _rb_1);
            ctx.C = (_rr_1 < _rs_1);
            ctx.V = (int)(((_rs_1 ^ _rr_1) & (_rb_1 ^ _rr_1))) < 0;
            ctx.R0 = _rr_1;
            var _rv_4 = 2u;
            ctx.N = (int)_rv_4 < 0;
            ctx.Z = _rv_4 == 0;
            ctx.R1 = _rv_4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A51B0, true);
            ctx.R14 = 0x020B2171;
            Recomp.PushActiveCall(0x020B2170);
            Funcs.FUN_020A51B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2170)) return;
        L1:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2160, 5, true);
            var _rs_2 = ctx.R0;
            var _rb_2 = 0u;
            var _rr_2 = (_rs_2 + _rb_2);
            ctx.N = (int)_rr_2 < 0;
            ctx.Z = _rr_2 == 0;
            ctx.C = (_rr_2 < _rs_2);
            ctx.V = (int)(((_rs_2 ^ _rr_2) & (_rb_2 ^ _rr_2))) < 0;
            // The FUN_020A51B0 result goes straight into R1 for FUN_020B20D4, with no FUN_020B2098
            // step in between.
            ctx.R1 = _rr_2;
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = ctx.R13;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B20D4, true);
            ctx.R14 = 0x020B217B;
            Recomp.PushActiveCall(0x020B217A);
            Funcs.FUN_020B20D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B217A)) return;
        L2:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2160, 3, true) + CPUTiming.FetchCycles(0x020B2180, 3, true);
            // Same difference as in FUN_020B2100, R2 = [SP] - [SP+4], with R0 restored from R4 to
            // the caller's first argument.
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R4;
            var _rs_3 = ctx.R2;
            var _rb_3 = ctx.R1;
            var _rr_3 = (_rs_3 - _rb_3);
            ctx.N = (int)_rr_3 < 0;
            ctx.Z = _rr_3 == 0;
            ctx.C = (_rs_3 >= _rb_3);
            ctx.V = (int)(((_rs_3 ^ _rb_3) & (_rs_3 ^ _rr_3))) < 0;
            ctx.R2 = _rr_3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458, true);
            ctx.R14 = 0x020B2187;
            Recomp.PushActiveCall(0x020B2186);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2186)) return;
        L3:;
            NTRModern.ARM9.Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x020B2180, 2, true);
            var _rv_33 = 1u;
            ctx.N = (int)_rv_33 < 0;
            ctx.Z = _rv_33 == 0;
            ctx.R0 = _rv_33;
            var _mbase_34 = ctx.R13;
            var _maddr_34 = _mbase_34;
            // The pop reloads R2, R3 and R4 from the frame, so R2 and R3 come back holding the two
            // result words.
            ctx.R2 = NTRModern.ARM9.Memory.Read32(_maddr_34);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_maddr_34 + 4);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_maddr_34 + 8);
            var _rv_34 = NTRModern.ARM9.Memory.Read32(_maddr_34 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_maddr_34, 4, false);
            // SP goes back up by 0x10 to match the 16-byte prologue.
            ctx.R13 = _mbase_34 + 0x10;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_rv_34, (_rv_34 & 1u) != 0);
            if ((_rv_34 & ~1u) != lr_BASE_MASK)
            {
                // The own range is 0x020B215E..0x020B2189. For example, 0x020B2188 - 0x020B215E =
                // 0x2A < 0x2C throws.
                if ((_rv_34 & ~1u) - 0x020B215Eu < 0x2Cu) throw Recomp.JumpError("FUN_020B215C", 0x020B2188, _rv_34);
                var _lr_34 = ctx.R14;
                Recomp.IndirectJump(ctx, _rv_34);
                Recomp.TailJump(ctx, _lr_34, lr_BASE_MASK);
            }
            // As in the other two methods, the T bit follows bit 0 of the popped address on both
            // the direct path and the tail-jump path.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_rv_34 & 1u) << 5, 0xFF);
        }
    }
}
