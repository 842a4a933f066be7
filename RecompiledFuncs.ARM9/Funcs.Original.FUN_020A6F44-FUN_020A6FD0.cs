/*
 * Two emulated ARM9 Thumb routines work on a shared register context, emulated memory and a global
 * cycle counter. FUN_020A6F44 walks an index from zero up to the signed count held at offset 0x1c
 * of its second argument. On each pass it builds two stack locals through a chain of calls on its
 * third argument. It stops with -1 if FUN_020A5BA0 returns a negative value; otherwise it hands
 * the index and a value from FUN_020B0028 to FUN_020A6FD0 together with its first argument.
 * FUN_020A6FD0 bounds-checks the index against offset 0x1c of that object and passes the 8-byte
 * entry at index*8 from the pointer at offset 0x18 to FUN_020A4174. Both routines charge cycles
 * per block, can be re-entered mid-body at pending resume points, and end by popping a return
 * address that is dispatched as a plain return, an in-method jump or an indirect jump.
 */
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Inputs are R0 = the object whose table FUN_020A6FD0 indexes, R1 = the object whose
            /// word at +0x1c bounds the loop, and R2 = the value given as R0 to FUN_020B0008,
            /// FUN_020A5BA0, FUN_020B0028 and FUN_020AFFCC. It returns R0 = 0 after the loop, or
            /// 0xFFFFFFFF (-1) as soon as FUN_020A5BA0 returns a negative value. Both normal exits
            /// restore R4-R7 and R13.
            /// </summary>
            public static void FUN_020A6F44(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34238276u);
                // This is the caller's return address with bit 0 cleared; the epilogue compares
                // the popped address with it to tell an ordinary return from any other jump.
                uint R14p = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending, control goes straight to the matching label, past the
                // prologue, so the saved registers and the locals must already sit at R13 in
                // emulated memory.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238298u)) goto L34238298;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238308u)) goto L34238308;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238316u)) goto L34238316;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238324u)) goto L34238324;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238330u)) goto L34238330;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238338u)) goto L34238338;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238350u)) goto L34238350;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238360u)) goto L34238360;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238366u)) goto L34238366;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238376u)) goto L34238376;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238386u)) goto L34238386;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238392u)) goto L34238392;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238394u)) goto L34238394;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238404u)) goto L34238404;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238406u)) goto L34238406;
                }
                // The entry block charges its fetch cycles first, then runs scheduled events if
                // the counter has reached NextEvent, before any register or memory changes.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238272u, 0x000b, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34238276u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34238276u);
                uint sp = ctx.R13;
                // Push of R4-R7 and R14: five words at R13-0x14 with the lowest register at the
                // lowest address; the epilogue reads them back in the same order.
                uint _frameBase44132 = sp - 0x14u;
                NTRModern.ARM9.Memory.Write32(_frameBase44132 + 0x00u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_frameBase44132 + 0x04u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(_frameBase44132 + 0x08u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(_frameBase44132 + 0x0cu, ctx.R7);
                NTRModern.ARM9.Memory.Write32(_frameBase44132 + 0x10u, ctx.R14);
                // The saving computed for five sequential stores from this base is taken off the
                // counter after the stores are made.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_frameBase44132, 5, true);
                ctx.R13 = sp - 0x14u;
                // This reserves 0x14 more bytes of locals: [sp] keeps the incoming R0 for
                // FUN_020A6FD0, the 8 bytes from sp+4 form one local and the 8 bytes from sp+0xc
                // form another.
                ctx.R13 = ctx.R13 - 0x14u;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34238412u);
                ctx.R0 = 0x01000001u;
                ctx.R4 = 0x00000000u;
                ctx.R6 = ctx.R1;
                // The sp+0xc local starts as the word 0x01000001 followed by a zero word; R4
                // serves as both that zero and the starting loop index.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x0000000c, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x00000010, ctx.R4);
                ctx.R5 = ctx.R2;
                // R7 holds the loop bound, read once from the second argument and compared as a
                // signed value.
                ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 0x0000001c);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34238394u, true);
                // Entry goes through the loop test, so a bound of zero or less runs no passes and
                // goes straight to the return-0 path.
                goto L34238394;
                L34238298: ;
                // This is the start of the loop body; events are checked here on every pass, so
                // scheduled events still run during a long loop.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238272u, 0x0003, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34238304u, 0x0002, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34238298u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34238298u);
                ctx.R0 = ctx.R6;
                uint _rhs = ctx.R4;
                uint _res = (0u + _rhs);
                // ADDS with zero works as a flag-setting move: res equals rhs, so C and V always
                // come out false and only N and Z follow the value; for example, R4 = 0 gives Z =
                // true and N = false.
                ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _rhs; ctx.V = (int)((_rhs ^ _res) & (0u ^ _res)) < 0;
                ctx.R1 = _res;
                // Arguments are R0 = second argument, R1 = index and R2 = the sp+0xc local.
                ctx.R2 = ctx.R13 + 0x0000000cu;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34238032u, true);
                // This is the return address of the call with bit 0 set for Thumb; the callee's
                // epilogue matches it against its own R14p to see an ordinary return.
                ctx.R14 = 34238309u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34238308u);
                Funcs.FUN_020A6E50(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee left the runtime unwinding and TryResumeAt does not accept this
                // return point, the method returns at once and passes the unwind upward without
                // running its epilogue.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34238308u)) return;
                L34238308: ;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238304u, 0x0004, true);
                // FUN_020A67B4 gets the sp+4 local and the second argument.
                ctx.R0 = ctx.R13 + 0x00000004u;
                uint _rhs1 = ctx.R6;
                uint _res1 = (0u + _rhs1);
                ctx.N = (int)_res1 < 0; ctx.Z = _res1 == 0; ctx.C = _res1 < _rhs1; ctx.V = (int)((_rhs1 ^ _res1) & (0u ^ _res1)) < 0;
                ctx.R1 = _res1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34236340u, true);
                ctx.R14 = 34238317u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34238316u);
                Funcs.FUN_020A67B4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34238316u)) return;
                L34238316: ;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238304u, 0x0004, true);
                uint _rhs2 = ctx.R5;
                uint _res2 = (0u + _rhs2);
                ctx.N = (int)_res2 < 0; ctx.Z = _res2 == 0; ctx.C = _res2 < _rhs2; ctx.V = (int)((_rhs2 ^ _res2) & (0u ^ _res2)) < 0;
                ctx.R0 = _res2;
                // Arguments are R0 = third argument and R1 = the sp+4 local.
                ctx.R1 = ctx.R13 + 0x00000004u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34275336u, true);
                ctx.R14 = 34238325u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34238324u);
                Funcs.FUN_020B0008(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34238324u)) return;
                L34238324: ;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238304u, 0x0003, true);
                // FUN_020A414C gets only the sp+4 local, after FUN_020B0008 has used it; the same
                // call on the sp+0xc local is made on both exit paths.
                ctx.R0 = ctx.R13 + 0x00000004u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508u, true);
                ctx.R14 = 34238331u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34238330u);
                Funcs.FUN_020A414C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34238330u)) return;
                L34238330: ;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238304u, 0x0003, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34238336u, 0x0001, true);
                uint _rhs3 = ctx.R5;
                uint _res3 = (0u + _rhs3);
                ctx.N = (int)_res3 < 0; ctx.Z = _res3 == 0; ctx.C = _res3 < _rhs3; ctx.V = (int)((_rhs3 ^ _res3) & (0u ^ _res3)) < 0;
                ctx.R0 = _res3;
                // This repeats the FUN_020B0008 call, now with the sp+0xc local.
                ctx.R1 = ctx.R13 + 0x0000000cu;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34275336u, true);
                ctx.R14 = 34238339u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34238338u);
                Funcs.FUN_020B0008(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34238338u)) return;
                L34238338: ;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238336u, 0x0006, true);
                uint _rhs4 = ctx.R5;
                uint _res4 = (0u + _rhs4);
                // Only C and V come from this move; N and Z are set below by the move of zero into
                // R3, which is the last flag-setting step before the call.
                ctx.C = _res4 < _rhs4; ctx.V = (int)((_rhs4 ^ _res4) & (0u ^ _res4)) < 0;
                ctx.R0 = _res4;
                // Arguments to FUN_020A5BA0 are R0 = third argument, R1 = 2, R2 = 1 and R3 = 0.
                ctx.R1 = 0x00000002u;
                ctx.R2 = 0x00000001u;
                uint _val = 0u;
                ctx.N = (int)_val < 0; ctx.Z = _val == 0;
                ctx.R3 = _val;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34233248u, true);
                ctx.R14 = 34238351u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34238350u);
                Funcs.FUN_020A5BA0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34238350u)) return;
                L34238350: ;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238336u, 0x0002, true);
                uint _lhs = ctx.R0;
                uint _rhs5 = 0u;
                uint _cmp_res = (_lhs - _rhs5);
                // CMP R0, #0 leaves C true and V false, so N == V holds exactly when R0 is zero or
                // positive as a signed value; for example, 0xFFFFFFFF sets N and falls into the
                // failure path.
                ctx.N = (int)_cmp_res < 0; ctx.Z = _cmp_res == 0; ctx.C = _lhs >= _rhs5; ctx.V = (int)((_lhs ^ _rhs5) & (_lhs ^ _cmp_res)) < 0;
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34238366u, true);
                    goto L34238366;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238336u, 0x0003, true);
                // On the failure path, FUN_020A414C releases the sp+0xc local, R0 becomes ~0 =
                // 0xFFFFFFFF (-1), and the remaining indices are skipped.
                ctx.R0 = ctx.R13 + 0x0000000cu;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508u, true);
                ctx.R14 = 34238361u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34238360u);
                Funcs.FUN_020A414C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34238360u)) return;
                L34238360: ;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238336u, 0x0003, true);
                ctx.R0 = 0x00000000u;
                uint _val1 = (~ctx.R0);
                ctx.N = (int)_val1 < 0; ctx.Z = _val1 == 0;
                ctx.R0 = _val1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34238406u, true);
                goto L34238406;
                L34238366: ;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238336u, 0x0001, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34238368u, 0x0004, true);
                // R1 = ~0 = 0xFFFFFFFF becomes the second argument to FUN_020B0028, with R0 =
                // third argument.
                ctx.R1 = 0x00000000u;
                uint _rhs6 = ctx.R5;
                uint _res5 = (0u + _rhs6);
                ctx.C = _res5 < _rhs6; ctx.V = (int)((_rhs6 ^ _res5) & (0u ^ _res5)) < 0;
                ctx.R0 = _res5;
                uint _val2 = (~ctx.R1);
                ctx.N = (int)_val2 < 0; ctx.Z = _val2 == 0;
                ctx.R1 = _val2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34275368u, true);
                ctx.R14 = 34238377u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34238376u);
                Funcs.FUN_020B0028(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34238376u)) return;
                L34238376: ;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238368u, 0x0005, true);
                // FUN_020B0028's result becomes R2 for FUN_020A6FD0, with R0 = the first argument
                // reloaded from [sp] and R1 = index.
                ctx.R2 = ctx.R0;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                uint _rhs7 = ctx.R4;
                uint _res6 = (0u + _rhs7);
                ctx.N = (int)_res6 < 0; ctx.Z = _res6 == 0; ctx.C = _res6 < _rhs7; ctx.V = (int)((_rhs7 ^ _res6) & (0u ^ _res6)) < 0;
                ctx.R1 = _res6;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34238416u, true);
                ctx.R14 = 34238387u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34238386u);
                Funcs.FUN_020A6FD0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34238386u)) return;
                L34238386: ;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238368u, 0x0003, true);
                // The 0/1 result of FUN_020A6FD0 is replaced here without being tested, so an
                // index outside the first argument's table does not stop the loop.
                uint _rhs8 = ctx.R5;
                uint _res7 = (0u + _rhs8);
                ctx.N = (int)_res7 < 0; ctx.Z = _res7 == 0; ctx.C = _res7 < _rhs8; ctx.V = (int)((_rhs8 ^ _res7) & (0u ^ _res7)) < 0;
                ctx.R0 = _res7;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34275276u, true);
                ctx.R14 = 34238393u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34238392u);
                Funcs.FUN_020AFFCC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34238392u)) return;
                L34238392: ;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238368u, 0x0001, true);
                // The index advances with a plain add and no flag update, because the loop test
                // below sets the flags itself.
                ctx.R4 = ctx.R4 + 0x00000001u;
                L34238394: ;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238368u, 0x0002, true);
                uint _lhs1 = ctx.R4;
                uint _rhs9 = ctx.R7;
                uint _cmp_res1 = (_lhs1 - _rhs9);
                // The signed test R4 < R7 (N != V) repeats the body. For example, R7 = 3 runs
                // indices 0, 1 and 2, and exits when R4 = 3 gives N = V = false. R7 = 0x80000000
                // is negative and runs no passes.
                ctx.N = (int)_cmp_res1 < 0; ctx.Z = _cmp_res1 == 0; ctx.C = _lhs1 >= _rhs9; ctx.V = (int)((_lhs1 ^ _rhs9) & (_lhs1 ^ _cmp_res1)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34238298u, true);
                    goto L34238298;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238368u, 0x0001, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34238400u, 0x0002, true);
                // On the normal finish, FUN_020A414C runs on the sp+0xc local and R0 = 0 is
                // returned with N = false and Z = true.
                ctx.R0 = ctx.R13 + 0x0000000cu;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508u, true);
                ctx.R14 = 34238405u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34238404u);
                Funcs.FUN_020A414C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34238404u)) return;
                L34238404: ;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238400u, 0x0001, true);
                uint _val3 = 0u;
                ctx.N = (int)_val3 < 0; ctx.Z = _val3 == 0;
                ctx.R0 = _val3;
                L34238406: ;
                // This is the shared exit for both results; one extra cycle is charged on top of
                // the fetch.
                NTRModern.ARM9.Scheduler.Cycles += 0x0001 + LibRecomp.ARM9.CPUTiming.FetchCycles(34238400u, 0x0002, true);
                // This drops the 0x14 bytes of locals, then pops R4-R7 and the return address from
                // the push area.
                ctx.R13 = ctx.R13 + 0x00000014u;
                uint _frameBase44137 = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_frameBase44137 + 0x00u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_frameBase44137 + 0x04u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(_frameBase44137 + 0x08u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(_frameBase44137 + 0x0cu);
                uint _retAddr55662 = NTRModern.ARM9.Memory.Read32(_frameBase44137 + 0x10u);
                // The same sequential-access saving as the push is applied, here for five loads.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_frameBase44137, 5, false);
                // R13 ends at its value on entry.
                ctx.R13 = _frameBase44137 + 0x00000014u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_retAddr55662, (_retAddr55662 & 1) != 0u);
                // A popped address equal to the caller's R14 is an ordinary return. Bit 5 of CPSR
                // (the Thumb bit) is set from bit 0 of the popped address.
                if ((_retAddr55662 & 0xFFFFFFFEu) == R14p) { ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((_retAddr55662 & 1u) << 5)), 0xff); return; }
                // A popped address other than the caller's return is dispatched; a label inside
                // this method continues there.
                switch (_retAddr55662 & 0xFFFFFFFEu) {
                    case 34238298u: goto L34238298;
                    case 34238366u: goto L34238366;
                    case 34238394u: goto L34238394;
                    case 34238406u: goto L34238406;
                    default:
                        // Any other address inside this method's range has no label and raises
                        // JumpError. An address outside the range goes to IndirectJump, after
                        // which TailJump receives the R14 from before that jump together with
                        // R14p.
                        if ((_retAddr55662 & 0xFFFFFFFEu) >= 34238278u && (_retAddr55662 & 0xFFFFFFFEu) <= 34238415u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A6F44", 34238408u, _retAddr55662);
                        uint _retR14 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _retAddr55662);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _retR14, R14p);
                        break;
                }
                // After the indirect path, the CPSR Thumb bit is still taken from bit 0 of the
                // popped address.
                ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((_retAddr55662 & 1u) << 5)), 0xff); return;
            }

            /// <summary>
            /// Inputs are R0 = object, R1 = index and R2 = value. It returns R0 = 1 after calling
            /// FUN_020A4174 on the index's entry, or 0 when the index is negative or not below the
            /// signed count at R0+0x1c. R3 is saved with R14 and restored on every normal exit.
            /// </summary>
            public static void FUN_020A6FD0(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34238416u);
                uint R14p = ctx.R14 & 0xFFFFFFFEu;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    // Resume points are the return from FUN_020A4174 and the return-0 exit.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238440u)) goto L34238440;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34238444u)) goto L34238444;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238400u, 0x0003, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34238416u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34238416u);
                uint sp = ctx.R13;
                // Push of R3 and R14: 8 bytes, with R3 at the lower address.
                uint _frameBase44138 = sp - 0x08u;
                NTRModern.ARM9.Memory.Write32(_frameBase44138 + 0x00u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(_frameBase44138 + 0x04u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_frameBase44138, 2, true);
                ctx.R13 = sp - 0x08u;
                uint _lhs = ctx.R1;
                uint _rhs = 0u;
                uint _cmp_res = (_lhs - _rhs);
                // This is a signed test of R1 < 0; a negative index goes straight to the return-0
                // exit, and neither branch reads Z.
                ctx.N = (int)_cmp_res < 0; ctx.C = _lhs >= _rhs; ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _cmp_res)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34238444u, true);
                    goto L34238444;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238400u, 0x0003, true);
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x0000001cu);
                uint _lhs1 = ctx.R1;
                uint _rhs1 = ctx.R3;
                uint _cmp_res1 = (_lhs1 - _rhs1);
                // A signed R1 >= count also exits with 0; for example, count 4 accepts indices 0
                // to 3.
                ctx.N = (int)_cmp_res1 < 0; ctx.C = _lhs1 >= _rhs1; ctx.V = (int)((_lhs1 ^ _rhs1) & (_lhs1 ^ _cmp_res1)) < 0;
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34238444u, true);
                    goto L34238444;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34238400u, 0x0002, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34238432u, 0x0004, true);
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x00000018u);
                // Entries are 8 bytes each, so index 2 with a table pointer of 0x1000 gives R0 =
                // 0x1010.
                ctx.R0 = ctx.R1 << 3;
                ctx.R0 = ctx.R3 + ctx.R0;
                uint _rhs2 = ctx.R2;
                uint _res = (0u + _rhs2);
                ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _rhs2; ctx.V = (int)((_rhs2 ^ _res) & (0u ^ _res)) < 0;
                // R2 passes through unchanged as FUN_020A4174's second argument.
                ctx.R1 = _res;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226548u, true);
                ctx.R14 = 34238441u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34238440u);
                Funcs.FUN_020A4174(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34238440u)) return;
                L34238440: ;
                // On the success exit, R0 = 1, and R3 and the return address are popped from the
                // 8-byte push.
                NTRModern.ARM9.Scheduler.Cycles += 0x0001 + LibRecomp.ARM9.CPUTiming.FetchCycles(34238432u, 0x0002, true);
                uint _val = 0x00000001u;
                ctx.N = (int)_val < 0; ctx.Z = _val == 0;
                ctx.R0 = _val;
                uint _frameBase22062 = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_frameBase22062 + 0x00u);
                uint _retAddr55663 = NTRModern.ARM9.Memory.Read32(_frameBase22062 + 0x04u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_frameBase22062, 2, false);
                ctx.R13 = _frameBase22062 + 0x00000008u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_retAddr55663, (_retAddr55663 & 1) != 0u);
                // Like the other epilogue, a popped address equal to the caller's R14 sets the
                // Thumb bit and returns.
                if ((_retAddr55663 & 0xFFFFFFFEu) == R14p) { ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((_retAddr55663 & 1u) << 5)), 0xff); return; }
                switch (_retAddr55663 & 0xFFFFFFFEu) {
                    case 34238444u: goto L34238444;
                    default:
                        // Addresses from 34238418 to 34238447 other than the return-0 label have
                        // no label to go to and raise JumpError.
                        if ((_retAddr55663 & 0xFFFFFFFEu) >= 34238418u && (_retAddr55663 & 0xFFFFFFFEu) <= 34238447u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A6FD0", 34238442u, _retAddr55663);
                        uint _retR14 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _retAddr55663);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _retR14, R14p);
                        break;
                }
                // Only the indirect-jump path reaches this line; the return-0 code below is
                // entered by goto alone.
                ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((_retAddr55663 & 1u) << 5)), 0xff); return;
                L34238444: ;
                uint _retAddr55664;
                // The loop body runs once: the loop only gives _retAddr55664 a scope that outlives
                // the switch, and a popped address equal to the return-0 label restarts through
                // the goto before the loop.
                while (true) {
                    NTRModern.ARM9.Scheduler.Cycles += 0x0001 + LibRecomp.ARM9.CPUTiming.FetchCycles(34238432u, 0x0002, true);
                    // This return-0 exit serves both failed bounds checks and pops the same 8-byte
                    // frame.
                    uint _val1 = 0x00000000u;
                    ctx.N = (int)_val1 < 0; ctx.Z = _val1 == 0;
                    ctx.R0 = _val1;
                    uint _frameBase22064 = ctx.R13;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(_frameBase22064 + 0x00u);
                    _retAddr55664 = NTRModern.ARM9.Memory.Read32(_frameBase22064 + 0x04u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_frameBase22064, 2, false);
                    ctx.R13 = _frameBase22064 + 0x00000008u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_retAddr55664, (_retAddr55664 & 1) != 0u);
                    if ((_retAddr55664 & 0xFFFFFFFEu) == R14p) { ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((_retAddr55664 & 1u) << 5)), 0xff); return; }
                    switch (_retAddr55664 & 0xFFFFFFFEu) {
                        case 34238444u: goto L34238444;
                        default:
                            // The range check and indirect jump match the success exit, but report
                            // JumpError at the return-0 site.
                            if ((_retAddr55664 & 0xFFFFFFFEu) >= 34238418u && (_retAddr55664 & 0xFFFFFFFEu) <= 34238447u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A6FD0", 34238446u, _retAddr55664);
                            uint _retR14 = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _retAddr55664);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, _retR14, R14p);
                            break;
                    }
                    break;
                }
                // After the indirect path breaks out of the loop, this sets the Thumb bit from the
                // popped address and leaves the method.
                ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((_retAddr55664 & 1u) << 5)), 0xff);
            }
        }
    }
}
