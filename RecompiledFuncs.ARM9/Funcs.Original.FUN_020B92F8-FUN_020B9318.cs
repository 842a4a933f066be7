/*
 * Three translated Thumb routines that each push a frame on the emulated stack, call other
 * translated routines with the incoming R0 kept in R4, then pop the frame and return. The first
 * two return that saved R0. The third returns whatever R0 its last call left. Every block adds its
 * cost to Scheduler.Cycles, and pending events run once Cycles reaches NextEvent. Each call site
 * is bracketed by PushActiveCall/PopActiveCall. During an unwind, a routine either resumes at that
 * site or returns at once, and a later entry with a pending resume jumps straight to the matching
 * point. On return, the popped PC is compared with the caller's R14; a mismatch becomes an
 * indirect jump plus tail jump, or a JumpError if it points back inside the routine.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // 0x020B92F8
            public static void FUN_020B92F8(RecompContext ctx) {
                Recomp.NoteEntry(0x020B92F8);
                // The caller's return address with bit 0 cleared, so the comparison after the pop
                // ignores the Thumb bit; for example an R14 of 0x020B9301 gives 0x020B9300.
                uint _clTo = ((uint)ctx.R14) & 0xFFFFFFFE;
                // With a resume pending at 0x020B9300, the instruction after the call, the
                // prologue and call are skipped. The pop below still reads the stack, so resuming
                // relies on the frame pushed before the unwind still being there.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020B9300)) {
                    // Fetch cost is charged before the event check, so HandleEvents sees this
                    // block's cycles.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B92E0, 4, true);
                    Recomp.NoteBlock(ctx, 0x020B92F8);
                    // Events run here before any register or memory of this block changes, so
                    // handlers see the state as it was on entry.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B92F8);
                    // push {r4, lr}
                    uint _saveVal = (ctx.R13);
                    // The stack is full-descending: R4 goes to SP-8 and LR to SP-4, the lower
                    // register at the lower address.
                    uint _saveAddr = _saveVal - 8;
                    Memory.Write32(_saveAddr, ctx.R4);
                    Memory.Write32(_saveAddr + 4, (uint)ctx.R14);
                    // The two stores are sequential, so the saving reported for the pair is taken
                    // off the cycles already charged.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_saveAddr, 2, true);
                    // SP moves only after both writes, which use the precomputed _saveAddr.
                    ctx.R13 = _saveVal - 8;
                    // add r4, r0, #0
                    { uint _v = ctx.R0; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _r < _v; ctx.V = (int)((_v ^ _r) & (_c ^ _r)) < 0; ctx.R4 = _r; }
                    // bl FUN_020CF3B4
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
                    // The odd return address marks a Thumb return to the instruction at
                    // 0x020B9300.
                    ctx.R14 = 0x020B9301;
                    // Records the call site so an unwind inside the callee can be resumed at
                    // 0x020B9300.
                    Recomp.PushActiveCall(0x020B9300);
                    Funcs.FUN_020CF3B4(ctx);
                    Recomp.PopActiveCall();
                    // After the callee returns during an unwind, execution goes on only if
                    // TryResumeAt accepts this site; otherwise the routine returns at once so the
                    // unwind reaches outer frames.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9300)) return;
                }
                // Outside the if, so this cost is charged on both the normal and the resumed path.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B9300, 2, true);
                // add r0, r4, #0
                { uint _v = ctx.R4; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _r < _v; ctx.V = (int)((_v ^ _r) & (_c ^ _r)) < 0; ctx.R0 = _r; }
                // pop {r4, pc}
                uint _loadBase = (ctx.R13);
                uint _loadAddr = _loadBase;
                // Pops in the same order as the push: R4 from SP, then the return PC from SP+4.
                ctx.R4 = Memory.Read32(_loadAddr);
                uint _popVal0 = Memory.Read32(_loadAddr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_loadAddr, 2, false);
                // SP is restored to its value on entry, balancing the push of 8 bytes.
                ctx.R13 = _loadBase + 8;
                // return
                Scheduler.Cycles += CPUTiming.JumpCycles(_popVal0, (_popVal0 & 1) != 0);
                // In the common case the popped PC equals the caller's R14 (bit 0 ignored), and
                // the C# method simply returns after the CPSR update.
                if (unchecked((_popVal0 & 0xFFFFFFFE)) != _clTo) {
                    // A return target inside this routine (0x020B92FA to 0x020B9303) can't be
                    // re-entered here and is reported as a jump error at the pop; for example a
                    // popped 0x020B9301 masks to 0x020B9300 and throws.
                    if (unchecked((_popVal0 & 0xFFFFFFFE)) >= 0x020B92FA && unchecked((_popVal0 & 0xFFFFFFFE)) <= 0x020B9303) throw Recomp.JumpError("FUN_020B92F8", 0x020B9302, _popVal0);
                    // R14 is read before IndirectJump runs the target, and then handed to TailJump
                    // together with the original caller address.
                    uint _retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, _popVal0);
                    Recomp.TailJump(ctx, _retAddr, _clTo);
                }
                // This copies bit 0 of the return address into CPSR bit 5 (0x20): the return
                // address = 0x020B9301 sets it, and an even return address clears it. All other
                // CPSR bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popVal0 & 1) << 5), 0xFF);
            }
            // 0x020B9304
            public static void FUN_020B9304(RecompContext ctx) {
                // Runs FUN_020CF3B4 and then FUN_0205799C, each given the incoming R0 from R4, and
                // returns that same R0.
                Recomp.NoteEntry(0x020B9304);
                uint _clTo = ((uint)ctx.R14) & 0xFFFFFFFE;
                // There are two resume points, one after each call; the rest of the routine is
                // reached by label, and the frame pushed before the unwind is assumed to still be
                // on the stack.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020B930C)) goto _rs1;
                    if (Recomp.TakePendingResume(0x020B9312)) goto _rs2;
                }
                // Fetch cost is charged before the event check so HandleEvents includes it.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9300, 4, true);
                Recomp.NoteBlock(ctx, 0x020B9304);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B9304);
                // push {r4, lr}
                uint _saveVal = (ctx.R13);
                // R4 goes to SP-8 and LR to SP-4, as in the other routines.
                uint _saveAddr = _saveVal - 8;
                Memory.Write32(_saveAddr, ctx.R4);
                Memory.Write32(_saveAddr + 4, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_saveAddr, 2, true);
                ctx.R13 = _saveVal - 8;
                // add r4, r0, #0
                { uint _v = ctx.R0; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _r < _v; ctx.V = (int)((_v ^ _r) & (_c ^ _r)) < 0; ctx.R4 = _r; }
                // bl FUN_020CF3B4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
                // Thumb return address for the first call, which resumes at 0x020B930C.
                ctx.R14 = 0x020B930D;
                Recomp.PushActiveCall(0x020B930C);
                Funcs.FUN_020CF3B4(ctx);
                Recomp.PopActiveCall();
                // Returns at once during an unwind unless this call site is the resume target.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B930C)) return;
            // Resume point after FUN_020CF3B4; R4 still holds the original argument, which is
            // copied back into R0 for the next call.
            _rs1:;
                // add r0, r4, #0
                { uint _v = ctx.R4; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _r < _v; ctx.V = (int)((_v ^ _r) & (_c ^ _r)) < 0; ctx.R0 = _r; }
                // bl FUN_0205799C
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9300, 3, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                // Thumb return address for the second call, which resumes at 0x020B9312.
                ctx.R14 = 0x020B9313;
                Recomp.PushActiveCall(0x020B9312);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9312)) return;
            // Resume point after FUN_0205799C; R0 is overwritten from R4, so that call's result is
            // discarded.
            _rs2:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B9300, 2, true);
                // add r0, r4, #0
                { uint _v = ctx.R4; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _r < _v; ctx.V = (int)((_v ^ _r) & (_c ^ _r)) < 0; ctx.R0 = _r; }
                // pop {r4, pc}
                uint _loadBase = (ctx.R13);
                uint _loadAddr = _loadBase;
                // R4 is restored from the frame, so the caller's R4 survives both calls.
                ctx.R4 = Memory.Read32(_loadAddr);
                uint _popVal0 = Memory.Read32(_loadAddr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_loadAddr, 2, false);
                ctx.R13 = _loadBase + 8;
                // return
                Scheduler.Cycles += CPUTiming.JumpCycles(_popVal0, (_popVal0 & 1) != 0);
                // A mismatch here means the stack held a different return address than the
                // caller's R14.
                if (unchecked((_popVal0 & 0xFFFFFFFE)) != _clTo) {
                    // Targets within 0x020B9306 to 0x020B9315 point back into this routine and
                    // throw instead of jumping.
                    if (unchecked((_popVal0 & 0xFFFFFFFE)) >= 0x020B9306 && unchecked((_popVal0 & 0xFFFFFFFE)) <= 0x020B9315) throw Recomp.JumpError("FUN_020B9304", 0x020B9314, _popVal0);
                    // Saved before IndirectJump and handed to TailJump with the caller's address.
                    uint _retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, _popVal0);
                    Recomp.TailJump(ctx, _retAddr, _clTo);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popVal0 & 1) << 5), 0xFF);
            }
            // 0x020B9318
            public static void FUN_020B9318(RecompContext ctx) {
                // Makes four rounds, each reading one halfword flag and then making two calls. The
                // flags are read from 0x0219F908, 0x0219F900, 0x0219F8FC and 0x0219F904, paired
                // with selectors 0x21 to 0x24. Each round calls FUN_020D0930(R4, selector) and
                // then FUN_020D0354 with R1 = 1 if the flag was nonzero, else 0.
                Recomp.NoteEntry(0x020B9318);
                uint _clTo = ((uint)ctx.R14) & 0xFFFFFFFE;
                // There are twelve resume points: one after each of the eight calls, plus the four
                // addresses the flag branches jump to.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020B9328)) goto _rs1;
                    if (Recomp.TakePendingResume(0x020B9330)) goto _rs2;
                    if (Recomp.TakePendingResume(0x020B9336)) goto _rs3;
                    if (Recomp.TakePendingResume(0x020B9342)) goto _rs4;
                    if (Recomp.TakePendingResume(0x020B934A)) goto _rs5;
                    if (Recomp.TakePendingResume(0x020B9350)) goto _rs6;
                    if (Recomp.TakePendingResume(0x020B935C)) goto _rs7;
                    if (Recomp.TakePendingResume(0x020B9364)) goto _rs8;
                    if (Recomp.TakePendingResume(0x020B936A)) goto _rs9;
                    if (Recomp.TakePendingResume(0x020B9376)) goto _rs10;
                    if (Recomp.TakePendingResume(0x020B937E)) goto _rs11;
                    if (Recomp.TakePendingResume(0x020B9384)) goto _rs12;
                }
                // The entry block spans two fetch groups, so both costs are charged before the
                // event check.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9300, 4, true) + CPUTiming.FetchCycles(0x020B9320, 3, true);
                Recomp.NoteBlock(ctx, 0x020B9318);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B9318);
                // push {r3, r4, r5, lr}
                uint _saveVal = (ctx.R13);
                // The frame is 16 bytes: R3, R4 and R5, then LR at SP-4. R3 is restored on return
                // as well.
                uint _saveAddr = _saveVal - 16;
                Memory.Write32(_saveAddr, ctx.R3);
                Memory.Write32(_saveAddr + 4, ctx.R4);
                Memory.Write32(_saveAddr + 8, ctx.R5);
                Memory.Write32(_saveAddr + 12, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_saveAddr, 4, true);
                ctx.R13 = _saveVal - 16;
                // mov r4, r0
                ctx.R4 = ctx.R0;
                // ldr r0, [0x020B9388]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9388);
                // The pool word's value is used directly; only the read's cycle cost is charged.
                ctx.R0 = 0x0219F908;
                // mov r5, #1
                ctx.R5 = 0x00000001;
                // ldrh r0, [r0, #0]
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint _val0 = (ctx.R0);
                // Only Z is updated; it is the only flag the following branch tests.
                ctx.Z = _val0 == 0x0;
                // cmp r0, #0
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B9328, true);
                    goto _rs1;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9320, 1, true);
                    // mov r5, #0
                    ctx.R5 = 0x00000000;
                // bne 0x020B9328
                }
            // Both branch paths and a resume at 0x020B9328 join here.
            _rs1:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9320, 4, true);
                // add r0, r4, #0
                { uint _v = ctx.R4; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _r < _v; ctx.V = (int)((_v ^ _r) & (_c ^ _r)) < 0; ctx.R0 = _r; }
                // mov r1, #0x21
                { uint _v = 0x00000021; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.R1 = _r; }
                // bl FUN_020D0930
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0930, true);
                // Thumb return address for the first FUN_020D0930 call; the resume site is
                // 0x020B9330.
                ctx.R14 = 0x020B9331;
                Recomp.PushActiveCall(0x020B9330);
                Funcs.FUN_020D0930(ctx);
                Recomp.PopActiveCall();
                // Returns at once during an unwind unless this site is the resume target.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9330)) return;
            _rs2:;
                // R0 is not reloaded here, so FUN_020D0354 receives whatever R0 FUN_020D0930
                // returned, with R1 taken from R5.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9320, 3, true);
                // add r1, r5, #0
                { uint _v = ctx.R5; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _r < _v; ctx.V = (int)((_v ^ _r) & (_c ^ _r)) < 0; ctx.R1 = _r; }
                // bl FUN_020D0354
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0354, true);
                ctx.R14 = 0x020B9337;
                Recomp.PushActiveCall(0x020B9336);
                Funcs.FUN_020D0354(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9336)) return;
            _rs3:;
                // Second round, reading the flag at 0x0219F900 with selector 0x22.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9320, 5, true);
                // ldr r0, [0x020B938C]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B938C);
                ctx.R0 = 0x0219F900;
                // mov r5, #1
                ctx.R5 = 0x00000001;
                // ldrh r0, [r0, #0]
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint _val1 = (ctx.R0);
                ctx.Z = _val1 == 0x0;
                // cmp r0, #0
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B9342, true);
                    goto _rs4;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9340, 1, true);
                    // mov r5, #0
                    ctx.R5 = 0x00000000;
                // bne 0x020B9342
                }
            // Both branch paths and a resume at 0x020B9342 join here.
            _rs4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9340, 4, true);
                // add r0, r4, #0
                { uint _v = ctx.R4; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _r < _v; ctx.V = (int)((_v ^ _r) & (_c ^ _r)) < 0; ctx.R0 = _r; }
                // mov r1, #0x22
                { uint _v = 0x00000022; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.R1 = _r; }
                // bl FUN_020D0930
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0930, true);
                ctx.R14 = 0x020B934B;
                Recomp.PushActiveCall(0x020B934A);
                Funcs.FUN_020D0930(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B934A)) return;
            _rs5:;
                // As in the first round, FUN_020D0354 gets the R0 left by FUN_020D0930, with R1 =
                // R5.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9340, 3, true);
                // add r1, r5, #0
                { uint _v = ctx.R5; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _r < _v; ctx.V = (int)((_v ^ _r) & (_c ^ _r)) < 0; ctx.R1 = _r; }
                // bl FUN_020D0354
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0354, true);
                ctx.R14 = 0x020B9351;
                Recomp.PushActiveCall(0x020B9350);
                Funcs.FUN_020D0354(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9350)) return;
            _rs6:;
                // Third round, reading the flag at 0x0219F8FC with selector 0x23.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9340, 5, true);
                // ldr r0, [0x020B9390]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9390);
                ctx.R0 = 0x0219F8FC;
                // mov r5, #1
                ctx.R5 = 0x00000001;
                // ldrh r0, [r0, #0]
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint _val2 = (ctx.R0);
                ctx.Z = _val2 == 0x0;
                // cmp r0, #0
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B935C, true);
                    goto _rs7;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9340, 1, true);
                    // mov r5, #0
                    ctx.R5 = 0x00000000;
                // bne 0x020B935C
                }
            _rs7:;
                // This block spans two fetch groups, so both costs are charged.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9340, 2, true) + CPUTiming.FetchCycles(0x020B9360, 2, true);
                // add r0, r4, #0
                { uint _v = ctx.R4; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _r < _v; ctx.V = (int)((_v ^ _r) & (_c ^ _r)) < 0; ctx.R0 = _r; }
                // mov r1, #0x23
                { uint _v = 0x00000023; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.R1 = _r; }
                // bl FUN_020D0930
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0930, true);
                ctx.R14 = 0x020B9365;
                Recomp.PushActiveCall(0x020B9364);
                Funcs.FUN_020D0930(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9364)) return;
            _rs8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9360, 3, true);
                // add r1, r5, #0
                { uint _v = ctx.R5; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _r < _v; ctx.V = (int)((_v ^ _r) & (_c ^ _r)) < 0; ctx.R1 = _r; }
                // bl FUN_020D0354
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0354, true);
                ctx.R14 = 0x020B936B;
                Recomp.PushActiveCall(0x020B936A);
                Funcs.FUN_020D0354(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B936A)) return;
            _rs9:;
                // Fourth round, reading the flag at 0x0219F904 with selector 0x24.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9360, 5, true);
                // ldr r0, [0x020B9394]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9394);
                ctx.R0 = 0x0219F904;
                // mov r5, #1
                ctx.R5 = 0x00000001;
                // ldrh r0, [r0, #0]
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint _val3 = (ctx.R0);
                ctx.Z = _val3 == 0x0;
                // cmp r0, #0
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B9376, true);
                    goto _rs10;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9360, 1, true);
                    // mov r5, #0
                    ctx.R5 = 0x00000000;
                // bne 0x020B9376
                }
            // Both branch paths and a resume at 0x020B9376 join here.
            _rs10:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9360, 4, true);
                // add r0, r4, #0
                { uint _v = ctx.R4; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _r < _v; ctx.V = (int)((_v ^ _r) & (_c ^ _r)) < 0; ctx.R0 = _r; }
                // mov r1, #0x24
                { uint _v = 0x00000024; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.R1 = _r; }
                // bl FUN_020D0930
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0930, true);
                ctx.R14 = 0x020B937F;
                Recomp.PushActiveCall(0x020B937E);
                Funcs.FUN_020D0930(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B937E)) return;
            _rs11:;
                // Charged on both paths; the block crosses into the next fetch group.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9360, 1, true) + CPUTiming.FetchCycles(0x020B9380, 2, true);
                // add r1, r5, #0
                { uint _v = ctx.R5; uint _c = 0; uint _r = _v + _c; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _r < _v; ctx.V = (int)((_v ^ _r) & (_c ^ _r)) < 0; ctx.R1 = _r; }
                // bl FUN_020D0354
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0354, true);
                ctx.R14 = 0x020B9385;
                Recomp.PushActiveCall(0x020B9384);
                Funcs.FUN_020D0354(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9384)) return;
            _rs12:;
                // The epilogue does not set R0, so the routine returns whatever R0 the last
                // FUN_020D0354 call left.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B9380, 1, true);
                // pop {r3, r4, r5, pc}
                uint _loadBase = (ctx.R13);
                uint _loadAddr = _loadBase;
                ctx.R3 = Memory.Read32(_loadAddr);
                ctx.R4 = Memory.Read32(_loadAddr + 4);
                ctx.R5 = Memory.Read32(_loadAddr + 8);
                uint _popVal3 = Memory.Read32(_loadAddr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_loadAddr, 4, false);
                // SP is restored to its value on entry, balancing the 16-byte push.
                ctx.R13 = _loadBase + 16;
                // return
                Scheduler.Cycles += CPUTiming.JumpCycles(_popVal3, (_popVal3 & 1) != 0);
                if (unchecked((_popVal3 & 0xFFFFFFFE)) != _clTo) {
                    // A popped PC equal to one of the four branch targets continues at the
                    // matching label instead of throwing; the frame has already been popped at
                    // that point.
                    if (unchecked((_popVal3 & 0xFFFFFFFE)) == 0x020B9328) goto _rs1;
                    if (unchecked((_popVal3 & 0xFFFFFFFE)) == 0x020B9342) goto _rs4;
                    if (unchecked((_popVal3 & 0xFFFFFFFE)) == 0x020B935C) goto _rs7;
                    if (unchecked((_popVal3 & 0xFFFFFFFE)) == 0x020B9376) goto _rs10;
                    // Any other target within 0x020B931A to 0x020B9397 lies inside this routine
                    // and raises a jump error for the pop at 0x020B9384.
                    if (unchecked((_popVal3 & 0xFFFFFFFE)) >= 0x020B931A && unchecked((_popVal3 & 0xFFFFFFFE)) <= 0x020B9397) throw Recomp.JumpError("FUN_020B9318", 0x020B9384, _popVal3);
                    // Saved before IndirectJump and handed to TailJump with the caller's address.
                    uint _retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, _popVal3);
                    Recomp.TailJump(ctx, _retAddr, _clTo);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popVal3 & 1) << 5), 0xFF);
            }
        }
    }
}
