/*
 * Emulates three guest ARM9 Thumb routines against a shared RecompContext that holds registers,
 * flags and the stack pointer, reaching guest memory through Read32, Write32 and Word and keeping
 * time in the Cycles counter. Each routine pushes R4 and the link register, keeps an object
 * pointer in R4 across a chain of calls, then pops both and returns through the popped address.
 * Every call site has a label after it, so a pending resume on entry, or an unwinding callee, can
 * continue the routine at that exact point. FUN_020AA6C0 and FUN_020AA70C store a fixed word into
 * the object's first word, call helpers on fixed field offsets and hand the pointer back in R0.
 */
using LibRecomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

        /// <summary>
        /// Calls the function whose address is found by two loads starting at R0, passing R0
        /// unchanged, then calls FUN_020A8C00 with the same pointer and R1 = 72.
        /// </summary>
        public static void FUN_020AA6AC(RecompContext ctx) {
            NoteEntry(0x020AA6AC);
            // Bit 0 only marks Thumb state, so it is cleared here and at exit, letting the popped
            // return address be compared with the caller's link value as a plain address.
            uint retaddr = ctx.R14 & ~1u;
            // When a resume is pending, execution skips the prologue and continues right after the
            // call whose return label matches, so the stack push is not done again.
            if (HasPendingResume) {
                if (TakePendingResume(0x020AA6B6)) goto _ret_020AA6B6;
                if (TakePendingResume(0x020AA6BE)) goto _ret_020AA6BE;
            }
            Cycles += FetchCycles(0x020AA6A0, 5, true);
            NoteBlock(ctx, 0x020AA6AC);
            // Gives the scheduler a chance to run due events once per entry, before any guest
            // register or memory is changed.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020AA6AC);
            
            // Models push {r4, lr}: R4 goes to SP-8 and the link register to SP-4, and SP drops by
            // 8 only after both stores; SequentialSaving is subtracted for the two-word run at the
            // new stack address.
            uint temp_r13 = ctx.R13;
            var temp_add = temp_r13 - 8;
            Write32(temp_add, ctx.R4);
            Write32(temp_add + 4, ctx.R14);
            Cycles -= SequentialSaving(temp_add, 2, true);
            ctx.R13 = temp_r13 - 8;
            // R1 gets the word at R0, and the second load further down reads the word that value
            // points to; that result is the address called, with R0 still the incoming pointer.
            ctx.R1 = Word(ctx.R0);
            var temp_tst0 = ctx.R0;
            var temp_add1 = temp_tst0 + 0;
            // Flags as for a flag-setting move: N and Z follow the value, while C and V are
            // computed for adding zero and so always come out false; for example R0 = 0x80000000
            // gives N true and Z false.
            ctx.N = (int)temp_add1 < 0;
            ctx.Z = temp_add1 == 0;
            ctx.C = temp_add1 < temp_tst0;
            ctx.V = (int)((temp_tst0 ^ temp_add1) & (0 ^ temp_add1)) < 0;
            ctx.R4 = temp_add1;
            ctx.R1 = Word(ctx.R1);
            uint call_r1 = ctx.R1;
            // The link value 0x020AA6B7 is the return label 0x020AA6B6 with bit 0 set for Thumb.
            ctx.R14 = 0x020AA6B7;
            Cycles += JumpCycles(call_r1, (call_r1 & 1) != 0);
            ctx.R14 = 0x020AA6B7;
            // The target comes from guest memory, so it is resolved through LookupFunc rather than
            // called by name; R14 already holds the return point it will see.
            LookupFunc(call_r1)(ctx);
            // If the callee is unwinding, TryResumeAt decides whether this frame is where
            // execution continues; if not, the routine returns at once without running its
            // epilogue.
            if (IsUnwinding && !TryResumeAt(0x020AA6B6)) return;
        _ret_020AA6B6:
            
            Cycles += FetchCycles(0x020AA6A0, 4, true);
            // Copies R4 into R0 with C and V cleared, then loads R1 = 72; N and Z are taken from
            // 72, so both end false.
            var temp_r4 = ctx.R4;
            var temp_tst1 = temp_r4;
            ctx.R0 = temp_r4 + 0;
            ctx.C = ctx.R0 < temp_tst1;
            ctx.V = (int)((temp_tst1 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
            ctx.R1 = 72;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.R14 = 0x020AA6BF;
            Cycles += JumpCycles(0x020A8C00, true);
            // PushActiveCall and PopActiveCall bracket the direct call with the address of its
            // return label, the same address used by TakePendingResume and TryResumeAt.
            PushActiveCall(0x020AA6BE);
            Funcs.FUN_020A8C00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AA6BE)) return;
        _ret_020AA6BE:
            
            Cycles += 1 + FetchCycles(0x020AA6A0, 1, true);
            // Models pop {r4, pc}: R4 and the return address are read from SP and SP+4, then SP
            // rises by 8, undoing the prologue.
            uint ret_sp = ctx.R13;
            var temp_ret = ret_sp;
            ctx.R4 = Read32(temp_ret);
            uint restored_r14 = Read32(temp_ret + 4);
            Cycles -= SequentialSaving(temp_ret, 2, false);
            ctx.R13 = ret_sp + 8;
            Cycles += JumpCycles(restored_r14, (restored_r14 & 1) != 0);
            // A popped address equal to the entry link value is the normal return and only sets
            // the Thumb bit; any other address is a jump this routine must follow itself.
            if ((restored_r14 & ~1u) != retaddr) {
                if ((restored_r14 & ~1u) == 0x020AA6B6) goto _ret_020AA6B6;
                // Addresses 0x020AA6AE through 0x020AA6BF lie inside this routine but have no
                // label, so they raise JumpError; unsigned subtraction makes lower addresses wrap,
                // e.g. 0x020AA6A0 gives 0xFFFFFFF2, which fails the test and goes to IndirectJump.
                if ((restored_r14 & ~1u) - 0x020AA6AEu < 0x12u) throw JumpError("FUN_020AA6AC", 0x020AA6BE, restored_r14);
                var _ret_link = ctx.R14;
                // Runs code at the popped address, then TailJump gets the link value read before
                // that run together with the entry return address.
                IndirectJump(ctx, restored_r14);
                TailJump(ctx, _ret_link, retaddr);
            }
            // Bit 0 of the return address is copied into CPSR bit 5 (mask 0x20), which selects
            // Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((restored_r14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Stores a fixed word into the object at R0, calls helpers on several of its fields in a
        /// fixed order, and returns the object pointer in R0.
        /// </summary>
        public static void FUN_020AA6C0(RecompContext ctx) {
            NoteEntry(0x020AA6C0);
            uint retaddr = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x020AA6DC)) goto _ret_020AA6DC;
                if (TakePendingResume(0x020AA6E4)) goto _ret_020AA6E4;
                if (TakePendingResume(0x020AA6EC)) goto _ret_020AA6EC;
                if (TakePendingResume(0x020AA6F4)) goto _ret_020AA6F4;
                if (TakePendingResume(0x020AA6FC)) goto _ret_020AA6FC;
                if (TakePendingResume(0x020AA702)) goto _ret_020AA702;
            }
            Cycles += FetchCycles(0x020AA6C0, 9, true);
            NoteBlock(ctx, 0x020AA6C0);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020AA6C0);
            
            uint temp_r13 = ctx.R13;
            var temp_add = temp_r13 - 8;
            Write32(temp_add, ctx.R4);
            Write32(temp_add + 4, ctx.R14);
            Cycles -= SequentialSaving(temp_add, 2, true);
            ctx.R13 = temp_r13 - 8;
            // R4 keeps the object pointer for every later step, since R0 is overwritten with each
            // call's argument.
            ctx.R4 = ctx.R0;
            // Charges the read of the literal word at 0x020AA708; the constant placed in R0 is
            // then written into the object's first word.
            Cycles += ReadWordCycles(0x020AA708);
            ctx.R0 = 0x02109E60;
            // The word at offset 4 is read before the store to offset 0; the addresses differ, so
            // this order changes neither value.
            ctx.R1 = Word(ctx.R4 + 4);
            Write32(ctx.R4, ctx.R0);
            // 2 shifted left by 30 is 0x80000000, so the test checks only bit 31 of the word at
            // offset 4.
            ctx.R0 = 2;
            ctx.R0 <<= 30;
            var temp_and = ctx.R0 & ctx.R1;
            ctx.Z = temp_and == 0;
            // With bit 31 set the FUN_020ABB38 call is skipped and control goes straight to its
            // return label, charging a jump instead of the fetches below.
            if (!ctx.Z) {
                Cycles += JumpCycles(0x020AA6DC, true);
            } else {
                Cycles += FetchCycles(0x020AA6C0, 5, true);
                // Arguments for FUN_020ABB38: R0 is the word at offset 20 plus 68 and R1 is the
                // object itself; for example a stored word of 0x02200000 gives R0 = 0x02200044.
                ctx.R0 = Word(ctx.R4 + 20);
                ctx.R1 = ctx.R4;
                var temp_r0 = ctx.R0;
                var temp_add1 = temp_r0 + 68;
                ctx.N = (int)temp_add1 < 0;
                ctx.Z = temp_add1 == 0;
                ctx.C = temp_add1 < temp_r0;
                ctx.V = (int)((temp_r0 ^ temp_add1) & (68 ^ temp_add1)) < 0;
                ctx.R0 = temp_add1;
                ctx.R14 = 0x020AA6DD;
                Cycles += JumpCycles(0x020ABB38, true);
                PushActiveCall(0x020AA6DC);
                Funcs.FUN_020ABB38(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AA6DC)) return;
            }
        _ret_020AA6DC:
            
            Cycles += FetchCycles(0x020AA6C0, 2, true) + FetchCycles(0x020AA6E0, 2, true);
            // The following calls each get R0 = R4 plus an offset, in the order 64, 52, 40, 28 and
            // then 0; 64 and 52 both go to FUN_020A414C, 40 to FUN_020A4648 and 28 to
            // FUN_020A4A30.
            ctx.R0 = ctx.R4;
            var temp_r01 = ctx.R0;
            var temp_add2 = temp_r01 + 64;
            ctx.N = (int)temp_add2 < 0;
            ctx.Z = temp_add2 == 0;
            ctx.C = temp_add2 < temp_r01;
            ctx.V = (int)((temp_r01 ^ temp_add2) & (64 ^ temp_add2)) < 0;
            ctx.R0 = temp_add2;
            ctx.R14 = 0x020AA6E5;
            Cycles += JumpCycles(0x020A414C, true);
            PushActiveCall(0x020AA6E4);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AA6E4)) return;
        _ret_020AA6E4:
            
            Cycles += FetchCycles(0x020AA6E0, 4, true);
            ctx.R0 = ctx.R4;
            var temp_r02 = ctx.R0;
            var temp_add3 = temp_r02 + 52;
            ctx.N = (int)temp_add3 < 0;
            ctx.Z = temp_add3 == 0;
            ctx.C = temp_add3 < temp_r02;
            ctx.V = (int)((temp_r02 ^ temp_add3) & (52 ^ temp_add3)) < 0;
            ctx.R0 = temp_add3;
            ctx.R14 = 0x020AA6ED;
            Cycles += JumpCycles(0x020A414C, true);
            PushActiveCall(0x020AA6EC);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AA6EC)) return;
        _ret_020AA6EC:
            
            Cycles += FetchCycles(0x020AA6E0, 4, true);
            ctx.R0 = ctx.R4;
            var temp_r03 = ctx.R0;
            var temp_add4 = temp_r03 + 40;
            ctx.N = (int)temp_add4 < 0;
            ctx.Z = temp_add4 == 0;
            ctx.C = temp_add4 < temp_r03;
            ctx.V = (int)((temp_r03 ^ temp_add4) & (40 ^ temp_add4)) < 0;
            ctx.R0 = temp_add4;
            ctx.R14 = 0x020AA6F5;
            Cycles += JumpCycles(0x020A4648, true);
            PushActiveCall(0x020AA6F4);
            Funcs.FUN_020A4648(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AA6F4)) return;
        _ret_020AA6F4:
            
            Cycles += FetchCycles(0x020AA6E0, 4, true);
            ctx.R0 = ctx.R4;
            var temp_r04 = ctx.R0;
            var temp_add5 = temp_r04 + 28;
            ctx.N = (int)temp_add5 < 0;
            ctx.Z = temp_add5 == 0;
            ctx.C = temp_add5 < temp_r04;
            ctx.V = (int)((temp_r04 ^ temp_add5) & (28 ^ temp_add5)) < 0;
            ctx.R0 = temp_add5;
            ctx.R14 = 0x020AA6FD;
            Cycles += JumpCycles(0x020A4A30, true);
            PushActiveCall(0x020AA6FC);
            Funcs.FUN_020A4A30(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AA6FC)) return;
        _ret_020AA6FC:
            
            Cycles += FetchCycles(0x020AA6E0, 2, true) + FetchCycles(0x020AA700, 1, true);
            // FUN_020A8E5C receives the object pointer itself, with the same flag results as a
            // flag-setting move.
            var temp_r05 = ctx.R4;
            var temp_tst0 = temp_r05;
            ctx.R0 = temp_r05 + 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < temp_tst0;
            ctx.V = (int)((temp_tst0 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
            ctx.R14 = 0x020AA703;
            Cycles += JumpCycles(0x020A8E5C, true);
            PushActiveCall(0x020AA702);
            Funcs.FUN_020A8E5C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AA702)) return;
        _ret_020AA702:
            
            Cycles += 1 + FetchCycles(0x020AA700, 2, true);
            // R0 is set from R4 before R4 is restored from the stack, so the caller gets back the
            // pointer this routine held.
            var temp_r06 = ctx.R4;
            var temp_tst1 = temp_r06;
            ctx.R0 = temp_r06 + 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < temp_tst1;
            ctx.V = (int)((temp_tst1 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
            uint ret_sp1 = ctx.R13;
            var temp_ret1 = ret_sp1;
            ctx.R4 = Read32(temp_ret1);
            uint restored_r141 = Read32(temp_ret1 + 4);
            Cycles -= SequentialSaving(temp_ret1, 2, false);
            ctx.R13 = ret_sp1 + 8;
            Cycles += JumpCycles(restored_r141, (restored_r141 & 1) != 0);
            if ((restored_r141 & ~1u) != retaddr) {
                // Only 0x020AA6DC, the label after the optional call, is accepted as a target
                // inside this routine.
                if ((restored_r141 & ~1u) == 0x020AA6DC) goto _ret_020AA6DC;
                // The in-routine range here is 0x020AA6C2 to 0x020AA70B, since 0x020AA6C2 + 0x4A =
                // 0x020AA70C, where the next routine starts.
                if ((restored_r141 & ~1u) - 0x020AA6C2u < 0x4Au) throw JumpError("FUN_020AA6C0", 0x020AA704, restored_r141);
                var _ret_link1 = ctx.R14;
                IndirectJump(ctx, restored_r141);
                TailJump(ctx, _ret_link1, retaddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((restored_r141 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Same shape as FUN_020AA6C0 with a different constant at offset 0 and a different chain:
        /// FUN_020AA75C on offset 88, FUN_020A414C on 52, FUN_020A4648 on 32, FUN_020A414C on 24,
        /// then FUN_020A8E5C and FUN_0205799C on the object itself.
        /// </summary>
        public static void FUN_020AA70C(RecompContext ctx) {
            NoteEntry(0x020AA70C);
            uint retaddr = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x020AA728)) goto _ret_020AA728;
                if (TakePendingResume(0x020AA730)) goto _ret_020AA730;
                if (TakePendingResume(0x020AA738)) goto _ret_020AA738;
                if (TakePendingResume(0x020AA740)) goto _ret_020AA740;
                if (TakePendingResume(0x020AA748)) goto _ret_020AA748;
                if (TakePendingResume(0x020AA74E)) goto _ret_020AA74E;
                if (TakePendingResume(0x020AA754)) goto _ret_020AA754;
            }
            Cycles += FetchCycles(0x020AA700, 9, true);
            NoteBlock(ctx, 0x020AA70C);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020AA70C);
            
            uint temp_r13 = ctx.R13;
            var temp_add = temp_r13 - 8;
            Write32(temp_add, ctx.R4);
            Write32(temp_add + 4, ctx.R14);
            Cycles -= SequentialSaving(temp_add, 2, true);
            ctx.R13 = temp_r13 - 8;
            ctx.R4 = ctx.R0;
            // Charges the read at 0x020AA758 before 0x02109E7C is placed in R0 and written to
            // offset 0.
            Cycles += ReadWordCycles(0x020AA758);
            ctx.R0 = 0x02109E7C;
            ctx.R1 = Word(ctx.R4 + 4);
            Write32(ctx.R4, ctx.R0);
            // As in FUN_020AA6C0, 2 << 30 selects bit 31 of the word at offset 4 to decide whether
            // FUN_020ABB38 runs.
            ctx.R0 = 2;
            ctx.R0 <<= 30;
            var temp_and = ctx.R0 & ctx.R1;
            ctx.Z = temp_and == 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(0x020AA728, true);
            } else {
                // The not-taken path charges fetches against both 0x020AA700 and 0x020AA720 for
                // the instructions it runs.
                Cycles += FetchCycles(0x020AA700, 1, true) + FetchCycles(0x020AA720, 4, true);
                ctx.R0 = Word(ctx.R4 + 20);
                ctx.R1 = ctx.R4;
                var temp_r0 = ctx.R0;
                var temp_add1 = temp_r0 + 68;
                ctx.N = (int)temp_add1 < 0;
                ctx.Z = temp_add1 == 0;
                ctx.C = temp_add1 < temp_r0;
                ctx.V = (int)((temp_r0 ^ temp_add1) & (68 ^ temp_add1)) < 0;
                ctx.R0 = temp_add1;
                ctx.R14 = 0x020AA729;
                Cycles += JumpCycles(0x020ABB38, true);
                PushActiveCall(0x020AA728);
                Funcs.FUN_020ABB38(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AA728)) return;
            }
        _ret_020AA728:
            
            Cycles += FetchCycles(0x020AA720, 4, true);
            ctx.R0 = ctx.R4;
            var temp_r01 = ctx.R0;
            var temp_add2 = temp_r01 + 88;
            ctx.N = (int)temp_add2 < 0;
            ctx.Z = temp_add2 == 0;
            ctx.C = temp_add2 < temp_r01;
            ctx.V = (int)((temp_r01 ^ temp_add2) & (88 ^ temp_add2)) < 0;
            ctx.R0 = temp_add2;
            ctx.R14 = 0x020AA731;
            Cycles += JumpCycles(0x020AA75C, true);
            PushActiveCall(0x020AA730);
            Funcs.FUN_020AA75C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AA730)) return;
        _ret_020AA730:
            
            Cycles += FetchCycles(0x020AA720, 4, true);
            ctx.R0 = ctx.R4;
            var temp_r02 = ctx.R0;
            var temp_add3 = temp_r02 + 52;
            ctx.N = (int)temp_add3 < 0;
            ctx.Z = temp_add3 == 0;
            ctx.C = temp_add3 < temp_r02;
            ctx.V = (int)((temp_r02 ^ temp_add3) & (52 ^ temp_add3)) < 0;
            ctx.R0 = temp_add3;
            ctx.R14 = 0x020AA739;
            Cycles += JumpCycles(0x020A414C, true);
            PushActiveCall(0x020AA738);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AA738)) return;
        _ret_020AA738:
            
            Cycles += FetchCycles(0x020AA720, 4, true);
            ctx.R0 = ctx.R4;
            var temp_r03 = ctx.R0;
            var temp_add4 = temp_r03 + 32;
            ctx.N = (int)temp_add4 < 0;
            ctx.Z = temp_add4 == 0;
            ctx.C = temp_add4 < temp_r03;
            ctx.V = (int)((temp_r03 ^ temp_add4) & (32 ^ temp_add4)) < 0;
            ctx.R0 = temp_add4;
            ctx.R14 = 0x020AA741;
            Cycles += JumpCycles(0x020A4648, true);
            PushActiveCall(0x020AA740);
            Funcs.FUN_020A4648(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AA740)) return;
        _ret_020AA740:
            
            Cycles += FetchCycles(0x020AA740, 4, true);
            ctx.R0 = ctx.R4;
            var temp_r04 = ctx.R0;
            var temp_add5 = temp_r04 + 24;
            ctx.N = (int)temp_add5 < 0;
            ctx.Z = temp_add5 == 0;
            ctx.C = temp_add5 < temp_r04;
            ctx.V = (int)((temp_r04 ^ temp_add5) & (24 ^ temp_add5)) < 0;
            ctx.R0 = temp_add5;
            ctx.R14 = 0x020AA749;
            Cycles += JumpCycles(0x020A414C, true);
            PushActiveCall(0x020AA748);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AA748)) return;
        _ret_020AA748:
            
            Cycles += FetchCycles(0x020AA740, 3, true);
            var temp_r05 = ctx.R4;
            var temp_tst0 = temp_r05;
            ctx.R0 = temp_r05 + 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < temp_tst0;
            ctx.V = (int)((temp_tst0 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
            ctx.R14 = 0x020AA74F;
            Cycles += JumpCycles(0x020A8E5C, true);
            PushActiveCall(0x020AA74E);
            Funcs.FUN_020A8E5C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AA74E)) return;
        _ret_020AA74E:
            
            Cycles += FetchCycles(0x020AA740, 3, true);
            // FUN_0205799C gets the same pointer as FUN_020A8E5C just before it; R0 is reloaded
            // from R4 because the earlier call may have changed it.
            var temp_r06 = ctx.R4;
            var temp_tst1 = temp_r06;
            ctx.R0 = temp_r06 + 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < temp_tst1;
            ctx.V = (int)((temp_tst1 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
            ctx.R14 = 0x020AA755;
            Cycles += JumpCycles(0x0205799C, true);
            PushActiveCall(0x020AA754);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AA754)) return;
        _ret_020AA754:
            
            Cycles += 1 + FetchCycles(0x020AA740, 2, true);
            // The return value is again the object pointer from R4, set before R4 is popped.
            var temp_r07 = ctx.R4;
            var temp_tst2 = temp_r07;
            ctx.R0 = temp_r07 + 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < temp_tst2;
            ctx.V = (int)((temp_tst2 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
            uint ret_sp1 = ctx.R13;
            var temp_ret1 = ret_sp1;
            ctx.R4 = Read32(temp_ret1);
            uint restored_r141 = Read32(temp_ret1 + 4);
            Cycles -= SequentialSaving(temp_ret1, 2, false);
            ctx.R13 = ret_sp1 + 8;
            Cycles += JumpCycles(restored_r141, (restored_r141 & 1) != 0);
            if ((restored_r141 & ~1u) != retaddr) {
                if ((restored_r141 & ~1u) == 0x020AA728) goto _ret_020AA728;
                // The range here is 0x020AA70E to 0x020AA75B; for instance 0x020AA75C, where
                // FUN_020AA75C starts, gives exactly 0x4E and so goes to IndirectJump instead of
                // raising JumpError.
                if ((restored_r141 & ~1u) - 0x020AA70Eu < 0x4Eu) throw JumpError("FUN_020AA70C", 0x020AA756, restored_r141);
                var _ret_link1 = ctx.R14;
                IndirectJump(ctx, restored_r141);
                TailJump(ctx, _ret_link1, retaddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((restored_r141 & 1) << 5), 0xFF);
        }
    }
}
