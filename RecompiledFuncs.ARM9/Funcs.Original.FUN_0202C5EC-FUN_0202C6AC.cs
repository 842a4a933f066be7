/*
 * Runs four guest Thumb routines against a shared RecompContext register file, the global
 * Scheduler cycle counter and emulated Memory. Most routines follow the same steps. On entry a
 * routine records itself and saves the incoming link register. If a resume is pending it jumps to
 * that point; otherwise it charges prefetch cycles and runs due events. It then executes its
 * instructions in order, setting the N, Z, C and V flags as the CPU would. Direct calls set LR,
 * bracket the callee with PushActiveCall/PopActiveCall, and test IsUnwinding afterwards, so a
 * frame can bail out and later re-enter at a labelled resume point. On return, a return address
 * equal to the entry LR returns normally; an address inside the routine either resumes at a label
 * or throws JumpError; any other address is redirected through IndirectJump and TailJump.
 */
#pragma warning disable CS9137

using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Saves r4 and LR and keeps the incoming r0 in r4. Calls FUN_0202C4E8 and then
            /// FUN_0205799C, each with that same r0, and returns the value in r0.
            /// </summary>
            public static void FUN_0202C5EC(RecompContext ctx) {
                Recomp.NoteEntry(0x0202C5ECu);
                // Bit 0 is cleared so that a Thumb-bit difference alone never counts as a mismatch
                // when the popped return address is checked; e.g. an LR of 0x02001235 is kept as
                // 0x02001234.
                uint _recomp_lr_ok_33736172 = ctx.R14 & ~1u;  /* entry-valid LR, for pop_pc */
                // A pending resume that names one of the two post-call addresses jumps straight to
                // its label. The prologue push is skipped, so the frame pushed before the earlier
                // call is not pushed a second time.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0202C5F4u)) goto _RECOMP_RESUME_0;
                    if (Recomp.TakePendingResume(0x0202C5FAu)) goto _RECOMP_RESUME_1;
                }
                // Fetch cycles for the block are charged before anything in it runs, so the
                // NextEvent test below sees them.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C5E0u, 4, true);  /* block prefetch 0x0202C5E0 size=4 */
                Recomp.NoteBlock(ctx, 0x0202C5ECu);
                // Events are serviced only at block entry, and only once the counter has reached
                // NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0202C5ECu);
            /* 0x0202C5EC  stmfd [--r13], {r4, r14} */
                {
                    // Full-descending push: the lower address gets r4 and the one above it gets
                    // LR, and SP drops by 8 only after both writes. With SP = 0x027E0000, r4 goes
                    // to 0x027DFFF8 and LR to 0x027DFFFC.
                    uint _cb_33736172 = ctx.R13;
                    uint _cba_33736172 = _cb_33736172 - 8;
                    Memory.Write32(_cba_33736172, ctx.R4);
                    Memory.Write32(_cba_33736172 + 4, ctx.R14);
                    // The value that SequentialSaving returns for two consecutive word writes is
                    // taken off the cycle count charged by the writes.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_cba_33736172, 2, true);
                    ctx.R13 = _cb_33736172 - 8;
                }
            /* 0x0202C5EE  add r4, r0, #0 */
                {
                    // Adding zero copies r0 into r4 while updating flags. Because res equals s1, C
                    // is always false. V is also always false, because s1 ^ res is 0.
                    uint _s1_33736176 = ctx.R0;
                    uint _s2_33736176 = 0u;
                    uint _res_33736176 = _s1_33736176 + _s2_33736176;
                    ctx.N = (int)_res_33736176 < 0;
                    ctx.Z = _res_33736176 == 0;
                    ctx.C = _res_33736176 < _s1_33736176;
                    ctx.V = (int)((_s1_33736176 ^ _res_33736176) & (_s2_33736176 ^ _res_33736176)) < 0;
                    ctx.R4 = _res_33736176;
                }
            /* 0x0202C5F0  bl #0x202c4e8 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C4E8u, true);
                // The return address carries bit 0 set (0x0202C5F4 | 1) to mark a Thumb return.
                // The popped LR is later compared against such values with bit 0 masked off.
                ctx.R14 = 0x0202C5F5u;
                // Marks this call site with its return address for the duration of the callee. It
                // is popped immediately after the callee returns, on every path.
                Recomp.PushActiveCall(0x0202C5F4u);
                Funcs.FUN_0202C4E8(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and this frame cannot be resumed at 0x0202C5F4, the
                // method returns at once and leaves the register state as it is; otherwise
                // execution falls through to the label.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202C5F4u)) return;
                // This label is reached both on the normal path and from the pending-resume
                // dispatch at entry.
                _RECOMP_RESUME_0: ;
                // Charges the fetch of the three instructions that remain in this block after the
                // call.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C5E0u, 3, true);  /* block prefetch 0x0202C5E0 size=3 */
            /* 0x0202C5F4  add r0, r4, #0 */
                {
                    // r0 is reloaded from r4, so FUN_0205799C receives the same argument as
                    // FUN_0202C4E8 whatever the first call left in r0.
                    uint _s1_33736186 = ctx.R4;
                    uint _s2_33736186 = 0u;
                    uint _res_33736186 = _s1_33736186 + _s2_33736186;
                    ctx.N = (int)_res_33736186 < 0;
                    ctx.Z = _res_33736186 == 0;
                    ctx.C = _res_33736186 < _s1_33736186;
                    ctx.V = (int)((_s1_33736186 ^ _res_33736186) & (_s2_33736186 ^ _res_33736186)) < 0;
                    ctx.R0 = _res_33736186;
                }
            /* 0x0202C5F6  bl #0x205799c */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
                ctx.R14 = 0x0202C5FBu;
                Recomp.PushActiveCall(0x0202C5FAu);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202C5FAu)) return;
                _RECOMP_RESUME_1: ;
                // One extra cycle of call overhead is added alongside the prefetch of the last two
                // instructions.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202C5E0u, 2, true);  /* bl overhead=1, block prefetch 0x0202C5E0 size=2 */
            /* 0x0202C5FA  add r0, r4, #0 */
                {
                    // The routine's result in r0 is the argument it was given, which r4 has held
                    // across both calls.
                    uint _s1_33736192 = ctx.R4;
                    uint _s2_33736192 = 0u;
                    uint _res_33736192 = _s1_33736192 + _s2_33736192;
                    ctx.N = (int)_res_33736192 < 0;
                    ctx.Z = _res_33736192 == 0;
                    ctx.C = _res_33736192 < _s1_33736192;
                    ctx.V = (int)((_s1_33736192 ^ _res_33736192) & (_s2_33736192 ^ _res_33736192)) < 0;
                    ctx.R0 = _res_33736192;
                }
            /* 0x0202C5FC  ldmfd [r13]!, {r4, r14} */
                {
                    // The saved LR is read into a local rather than into ctx.R14, because here it
                    // acts as the new program counter. SP rises by 8 after both reads.
                    uint _ldb_33736196 = ctx.R13;
                    uint _a_33736196 = _ldb_33736196;
                    ctx.R4 = Memory.Read32(_a_33736196);
                    uint _tnew_lr_33736196 = Memory.Read32(_a_33736196 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_33736196, 2, false);
                    ctx.R13 = _ldb_33736196 + 8;
                    // Branch cost depends on bit 0 of the popped address, which selects a Thumb or
                    // an ARM target.
                    Scheduler.Cycles += CPUTiming.JumpCycles(_tnew_lr_33736196, (_tnew_lr_33736196 & 1u) != 0);
                    // Matching the entry LR is the ordinary return. Every other case below is
                    // handled as a jump.
                    if ((_tnew_lr_33736196 & ~1u) != _recomp_lr_ok_33736172) {
                        // A popped address inside this routine's body (0x0202C5EE up to
                        // 0x0202C5FD) has no resume label here, so it is reported as a JumpError.
                        if ((_tnew_lr_33736196 & ~1u) >= 0x0202C5EEu && (_tnew_lr_33736196 & ~1u) < 0x0202C5FEu) throw Recomp.JumpError("FUN_0202C5EC", 0x0202C5FCu, _tnew_lr_33736196);
                        // Any other target is entered through IndirectJump. TailJump is then given
                        // the current R14 and the entry LR to decide how control continues.
                        var _recomp_ret_addr_33736196 = ctx.R14;
                        Recomp.IndirectJump(ctx, _tnew_lr_33736196);
                        Recomp.TailJump(ctx, _recomp_ret_addr_33736196, _recomp_lr_ok_33736172);
                    }
                    // Clears the Thumb bit (0x20) in CPSR and sets it again from bit 0 of the
                    // return address shifted left 5. For example, an odd return address gives
                    // CPSR | 0x20.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_tnew_lr_33736196 & 0x1u) << 5), 0xFF);
                }
            }
            /// <summary>
            /// Takes an object pointer p in r0 and keeps it in r5. If the halfword count at p+0xA0
            /// is zero it goes straight to the epilogue. Otherwise it calls a function pointer from
            /// p's table and copies three words from the returned address onto its own stack. It
            /// calls FUN_0202C06C and FUN_0202C4A0, writes sums and constants to fixed addresses,
            /// and calls FUN_0202C598 once per 16-byte entry starting at p+0xA4. Finally it stores
            /// 0 to a second fixed address.
            /// </summary>
            public static void FUN_0202C600(RecompContext ctx) {
                Recomp.NoteEntry(0x0202C600u);
                // Masked entry LR, used by the epilogue to tell a normal return from a jump.
                uint _recomp_lr_ok_33736192 = ctx.R14 & ~1u;  /* entry-valid LR, for pop_pc */
                // There are seven resume points: the return sites of the four calls, and the loop
                // body, loop test and epilogue labels. The last three are also reachable through
                // the epilogue's return-address checks.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0202C614u)) goto _RECOMP_RESUME_0;
                    if (Recomp.TakePendingResume(0x0202C630u)) goto _RECOMP_RESUME_1;
                    if (Recomp.TakePendingResume(0x0202C638u)) goto _RECOMP_RESUME_2;
                    if (Recomp.TakePendingResume(0x0202C676u)) goto _RECOMP_RESUME_3;
                    if (Recomp.TakePendingResume(0x0202C67Eu)) goto _RECOMP_RESUME_4;
                    if (Recomp.TakePendingResume(0x0202C680u)) goto _RECOMP_RESUME_5;
                    if (Recomp.TakePendingResume(0x0202C690u)) goto _RECOMP_RESUME_6;
                }
                // Prefetch covers the seven instructions up to the conditional branch at
                // 0x0202C60C.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C600u, 7, true);  /* block prefetch 0x0202C600 size=7 */
                Recomp.NoteBlock(ctx, 0x0202C600u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0202C600u);
            /* 0x0202C600  stmfd [--r13], {r1-r7, r14} */
                {
                    // Pushes r1–r7 and LR: r1 ends up at the new SP, r2 at SP+4, r3 at SP+8, and
                    // LR at SP+28. Total frame size is 32 bytes.
                    uint _ssb_33736192 = ctx.R13;
                    uint _ssba_33736192 = _ssb_33736192 - 0x20u;
                    Memory.Write32(_ssba_33736192, ctx.R1);
                    Memory.Write32(_ssba_33736192 + 4, ctx.R2);
                    Memory.Write32(_ssba_33736192 + 8, ctx.R3);
                    Memory.Write32(_ssba_33736192 + 12, ctx.R4);
                    Memory.Write32(_ssba_33736192 + 16, ctx.R5);
                    Memory.Write32(_ssba_33736192 + 20, ctx.R6);
                    Memory.Write32(_ssba_33736192 + 24, ctx.R7);
                    Memory.Write32(_ssba_33736192 + 28, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ssba_33736192, 8, true);
                    ctx.R13 = _ssb_33736192 - 32;
                }
            /* 0x0202C602  add r5, r0, #0 */
                {
                    // r5 keeps p for the whole routine; every later object access is based on r5.
                    uint _s1_33736196 = ctx.R0;
                    uint _s2_33736196 = 0u;
                    uint _res_33736196 = _s1_33736196 + _s2_33736196;
                    ctx.N = (int)_res_33736196 < 0;
                    ctx.Z = _res_33736196 == 0;
                    ctx.C = _res_33736196 < _s1_33736196;
                    ctx.V = (int)((_s1_33736196 ^ _res_33736196) & (_s2_33736196 ^ _res_33736196)) < 0;
                    ctx.R5 = _res_33736196;
                }
            /* 0x0202C604  add r1, r5, #0 */
                {
                    uint _s1_33736198 = ctx.R5;
                    uint _s2_33736198 = 0u;
                    uint _res_33736198 = _s1_33736198 + _s2_33736198;
                    ctx.N = (int)_res_33736198 < 0;
                    ctx.Z = _res_33736198 == 0;
                    ctx.C = _res_33736198 < _s1_33736198;
                    ctx.V = (int)((_s1_33736198 ^ _res_33736198) & (_s2_33736198 ^ _res_33736198)) < 0;
                    ctx.R1 = _res_33736198;
                }
            /* 0x0202C606  add r1, r1, #0xa0 */
                {
                    // r1 = p + 0xA0 (160), the address of the halfword count that is also re-read
                    // at the loop test.
                    uint _s1_33736200 = ctx.R1;
                    uint _s2_33736200 = 160u;
                    uint _res_33736200 = _s1_33736200 + _s2_33736200;
                    ctx.N = (int)_res_33736200 < 0;
                    ctx.Z = _res_33736200 == 0;
                    ctx.C = _res_33736200 < _s1_33736200;
                    ctx.V = (int)((_s1_33736200 ^ _res_33736200) & (_s2_33736200 ^ _res_33736200)) < 0;
                    ctx.R1 = _res_33736200;
                }
            /* 0x0202C608  ldrh r1, [r1] */
                ctx.R1 = Loads.Halfword(ctx.R1);
            /* 0x0202C60A  cmp r1, #0 */
                {
                    // Compares the count with zero only to set Z for the beq that follows.
                    uint _s1_33736204 = ctx.R1;
                    uint _s2_33736204 = 0u;
                    uint _res_33736204 = _s1_33736204 - _s2_33736204;
                    ctx.N = (int)_res_33736204 < 0;
                    ctx.Z = _res_33736204 == 0;
                    ctx.C = _s1_33736204 >= _s2_33736204;
                    ctx.V = (int)((_s1_33736204 ^ _s2_33736204) & (_s1_33736204 ^ _res_33736204)) < 0;
                }
            /* 0x0202C60C  beq #0x202c690 */
                if (ctx.Z) {
                    // A zero count skips everything, including the final store, and goes straight
                    // to the register restore.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C690u, true);
                    goto _RECOMP_RESUME_6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C600u, 3, true);  /* block prefetch 0x0202C600 size=3 */
                // Reads the word at p, then the word at offset 40 from that address; the result is
                // the call target.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 40);
            /* 0x0202C612  blx r1 */
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1u) != 0);  /* interworking call */
                // r14 is set to 0x0202C615, so the callee returns in Thumb state to 0x0202C614.
                ctx.R14 = 0x0202C615u;
                Recomp.LookupFunc(ctx.R1)(ctx);
                // Same unwind check as the direct calls, tied to the return address 0x0202C614.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202C614u)) return;
                _RECOMP_RESUME_0: ;
                // Charges one cycle of call overhead plus the prefetch of the rest of this block
                // and of the next 8-instruction block at 0x0202C620.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202C600u, 6, true) + CPUTiming.FetchCycles(0x0202C620u, 8, true);  /* bl overhead=1, block prefetch 0x0202C600 size=6, block prefetch 0x0202C620 size=8 */
                // r3 takes the callee's return value, which is used below as a source address.
                ctx.R3 = ctx.R0;
            /* 0x0202C616  ldmia r3!, {r0, r1} */
                {
                    // Loads two consecutive words from the returned address. Writeback leaves r3
                    // pointing at the third word, 8 bytes further on.
                    uint _ldb_33736214 = ctx.R3;
                    uint _a_33736214 = _ldb_33736214;
                    ctx.R0 = Memory.Read32(_a_33736214);
                    ctx.R1 = Memory.Read32(_a_33736214 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_33736214, 2, false);
                    ctx.R3 = _ldb_33736214 + 8;
                }
            /* 0x0202C618  add r2, r13, #0 */
                {
                    // r2 = SP, the destination for copying the three words.
                    uint _s1_33736216 = ctx.R13;
                    uint _s2_33736216 = 0u;
                    uint _res_33736216 = _s1_33736216 + _s2_33736216;
                    ctx.N = (int)_res_33736216 < 0;
                    ctx.Z = _res_33736216 == 0;
                    ctx.C = _res_33736216 < _s1_33736216;
                    ctx.V = (int)((_s1_33736216 ^ _res_33736216) & (_s2_33736216 ^ _res_33736216)) < 0;
                    ctx.R2 = _res_33736216;
                }
            /* 0x0202C61A  stmia r2!, {r0, r1} */
                {
                    // Writes the first two words to SP and SP+4 and leaves r2 at SP+8, where the
                    // third word is stored next. These are the slots that held the saved r1 and
                    // r2; the third word replaces saved r3.
                    uint _sb_33736218 = ctx.R2;
                    uint _sba_33736218 = _sb_33736218;
                    Memory.Write32(_sba_33736218, ctx.R0);
                    Memory.Write32(_sba_33736218 + 4, ctx.R1);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sba_33736218, 2, true);
                    ctx.R2 = _sb_33736218 + 8;
                }
            /* 0x0202C61C  ldr r0, [r3] */
                ctx.R0 = Loads.Word(ctx.R3);
            /* 0x0202C61E  add r7, r5, #0 */
                {
                    // r7 = p for now; it becomes the loop's array base after the add at
                    // 0x0202C628.
                    uint _s1_33736222 = ctx.R5;
                    uint _s2_33736222 = 0u;
                    uint _res_33736222 = _s1_33736222 + _s2_33736222;
                    ctx.N = (int)_res_33736222 < 0;
                    ctx.Z = _res_33736222 == 0;
                    ctx.C = _res_33736222 < _s1_33736222;
                    ctx.V = (int)((_s1_33736222 ^ _res_33736222) & (_s2_33736222 ^ _res_33736222)) < 0;
                    ctx.R7 = _res_33736222;
                }
            /* 0x0202C620  str r0, [r2] */
                Memory.Write32(ctx.R2, ctx.R0);
            /* 0x0202C622  mov r0, r5 */
                ctx.R0 = ctx.R5;
            /* 0x0202C624  add r0, r0, #0x54 */
                {
                    // r0 = p + 0x54 (84), the first argument to FUN_0202C06C; r1 = 0 is the
                    // second.
                    uint _s1_33736240 = ctx.R0;
                    uint _s2_33736240 = 84u;
                    uint _res_33736240 = _s1_33736240 + _s2_33736240;
                    ctx.N = (int)_res_33736240 < 0;
                    ctx.Z = _res_33736240 == 0;
                    ctx.C = _res_33736240 < _s1_33736240;
                    ctx.V = (int)((_s1_33736240 ^ _res_33736240) & (_s2_33736240 ^ _res_33736240)) < 0;
                    ctx.R0 = _res_33736240;
                }
            /* 0x0202C626  mov r1, #0 */
                ctx.R1 = 0;
            /* 0x0202C628  add r7, r7, #0xa4 */
                {
                    // r7 = p + 0xA4 (164), the base of the 16-byte entries walked by the loop.
                    uint _s1_33736252 = ctx.R7;
                    uint _s2_33736252 = 164u;
                    uint _res_33736252 = _s1_33736252 + _s2_33736252;
                    ctx.N = (int)_res_33736252 < 0;
                    ctx.Z = _res_33736252 == 0;
                    ctx.C = _res_33736252 < _s1_33736252;
                    ctx.V = (int)((_s1_33736252 ^ _res_33736252) & (_s2_33736252 ^ _res_33736252)) < 0;
                    ctx.R7 = _res_33736252;
                }
            /* 0x0202C62A  mov r4, #0 */
                ctx.R4 = 0u;
                // A move only sets N and Z; C and V keep their earlier values.
                ctx.N = (int)ctx.R4 < 0; ctx.Z = ctx.R4 == 0;
            /* 0x0202C62C  bl #0x202c06c */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C06Cu, true);
                // Calls FUN_0202C06C(p+0x54, 0); its return address is 0x0202C630.
                ctx.R14 = 0x0202C631u;
                Recomp.PushActiveCall(0x0202C630u);
                Funcs.FUN_0202C06C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202C630u)) return;
                _RECOMP_RESUME_1: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C620u, 4, true);  /* block prefetch 0x0202C620 size=4 */
            /* 0x0202C630  add r0, r5, #0 */
                {
                    // r0 = p, then p + 0x5C (92) below, as the argument to FUN_0202C4A0.
                    uint _s1_33736268 = ctx.R5;
                    uint _s2_33736268 = 0u;
                    uint _res_33736268 = _s1_33736268 + _s2_33736268;
                    ctx.N = (int)_res_33736268 < 0;
                    ctx.Z = _res_33736268 == 0;
                    ctx.C = _res_33736268 < _s1_33736268;
                    ctx.V = (int)((_s1_33736268 ^ _res_33736268) & (_s2_33736268 ^ _res_33736268)) < 0;
                    ctx.R0 = _res_33736268;
                }
            /* 0x0202C632  add r0, r0, #0x5c */
                {
                    uint _s1_33736270 = ctx.R0;
                    uint _s2_33736270 = 92u;
                    uint _res_33736270 = _s1_33736270 + _s2_33736270;
                    ctx.N = (int)_res_33736270 < 0;
                    ctx.Z = _res_33736270 == 0;
                    ctx.C = _res_33736270 < _s1_33736270;
                    ctx.V = (int)((_s1_33736270 ^ _res_33736270) & (_s2_33736270 ^ _res_33736270)) < 0;
                    ctx.R0 = _res_33736270;
                }
            /* 0x0202C634  bl #0x202c4a0 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C4A0u, true);
                // Calls FUN_0202C4A0(p+0x5C); its return address is 0x0202C638.
                ctx.R14 = 0x0202C639u;
                Recomp.PushActiveCall(0x0202C638u);
                Funcs.FUN_0202C4A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202C638u)) return;
                _RECOMP_RESUME_2: ;
                // Charges the prefetch of the rest of this block and of the two blocks that
                // follow, all at once.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C620u, 4, true) + CPUTiming.FetchCycles(0x0202C640u, 16, true) + CPUTiming.FetchCycles(0x0202C660u, 11, true);  /* block prefetch 0x0202C620 size=4, block prefetch 0x0202C640 size=16, block prefetch 0x0202C660 size=11 */
                // These two literal-pool loads are folded into constants. Only their read cycles
                // are charged, and the pool words are not read from Memory.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202C694u);
                // r1 is the fixed base address for the stores that follow, at offsets 0, 28, 24
                // and 172.
                ctx.R1 = 67109972u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202C698u);
                // 1452 is an offset into the object. It and the values derived from it, 1448 and
                // 1444, select three consecutive words at p+1444, p+1448 and p+1452.
                ctx.R2 = 1452u;
            /* 0x0202C63C  str r4, [r1] */
                Memory.Write32(ctx.R1, ctx.R4);
            /* 0x0202C63E  sub r6, r2, #4 */
                {
                    // r6 = 1452 - 4 = 1448; C is set because 1452 >= 4.
                    uint _s1_33736276 = ctx.R2;
                    uint _s2_33736276 = 4u;
                    uint _res_33736276 = _s1_33736276 - _s2_33736276;
                    ctx.N = (int)_res_33736276 < 0;
                    ctx.Z = _res_33736276 == 0;
                    ctx.C = _s1_33736276 >= _s2_33736276;
                    ctx.V = (int)((_s1_33736276 ^ _s2_33736276) & (_s1_33736276 ^ _res_33736276)) < 0;
                    ctx.R6 = _res_33736276;
                }
            /* 0x0202C640  ldr r0, [r5, r2] */
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R2);
            /* 0x0202C642  ldr r3, [r13, #8] */
                ctx.R3 = Loads.Word(ctx.R13 + 8);
            /* 0x0202C644  sub r2, r2, #8 */
                {
                    // r2 = 1452 - 8 = 1444.
                    uint _s1_33736282 = ctx.R2;
                    uint _s2_33736282 = 8u;
                    uint _res_33736282 = _s1_33736282 - _s2_33736282;
                    ctx.N = (int)_res_33736282 < 0;
                    ctx.Z = _res_33736282 == 0;
                    ctx.C = _s1_33736282 >= _s2_33736282;
                    ctx.V = (int)((_s1_33736282 ^ _s2_33736282) & (_s1_33736282 ^ _res_33736282)) < 0;
                    ctx.R2 = _res_33736282;
                }
            /* 0x0202C646  add r0, r3, r0 */
                {
                    // r0 = the stack word at SP+8 plus the word at p+1452. For example, 0x100 +
                    // 0x20 gives 0x120.
                    uint _s1_33736284 = ctx.R3;
                    uint _s2_33736284 = ctx.R0;
                    uint _res_33736284 = _s1_33736284 + _s2_33736284;
                    ctx.N = (int)_res_33736284 < 0;
                    ctx.Z = _res_33736284 == 0;
                    ctx.C = _res_33736284 < _s1_33736284;
                    ctx.V = (int)((_s1_33736284 ^ _res_33736284) & (_s2_33736284 ^ _res_33736284)) < 0;
                    ctx.R0 = _res_33736284;
                }
            /* 0x0202C648  ldr r3, [r13, #4] */
                ctx.R3 = Loads.Word(ctx.R13 + 4);
            /* 0x0202C64A  ldr r6, [r5, r6] */
                ctx.R6 = Loads.Word(ctx.R5 + ctx.R6);
            /* 0x0202C64C  ldr r2, [r5, r2] */
                ctx.R2 = Loads.Word(ctx.R5 + ctx.R2);
            /* 0x0202C64E  add r6, r3, r6 */
                {
                    // r6 = the stack word at SP+4 plus the word at p+1448.
                    uint _s1_33736294 = ctx.R3;
                    uint _s2_33736294 = ctx.R6;
                    uint _res_33736294 = _s1_33736294 + _s2_33736294;
                    ctx.N = (int)_res_33736294 < 0;
                    ctx.Z = _res_33736294 == 0;
                    ctx.C = _res_33736294 < _s1_33736294;
                    ctx.V = (int)((_s1_33736294 ^ _res_33736294) & (_s2_33736294 ^ _res_33736294)) < 0;
                    ctx.R6 = _res_33736294;
                }
            /* 0x0202C650  ldr r3, [r13] */
                ctx.R3 = Loads.Word(ctx.R13);
            /* 0x0202C652  add r3, r3, r2 */
                {
                    // r3 = the stack word at SP plus the word at p+1444.
                    uint _s1_33736296 = ctx.R3;
                    uint _s2_33736296 = ctx.R2;
                    uint _res_33736296 = _s1_33736296 + _s2_33736296;
                    ctx.N = (int)_res_33736296 < 0;
                    ctx.Z = _res_33736296 == 0;
                    ctx.C = _res_33736296 < _s1_33736296;
                    ctx.V = (int)((_s1_33736296 ^ _res_33736296) & (_s2_33736296 ^ _res_33736296)) < 0;
                    ctx.R3 = _res_33736296;
                }
            /* 0x0202C654  mov r2, r1 */
                ctx.R2 = ctx.R1;
            /* 0x0202C656  add r2, r2, #0x1c */
                {
                    // r2 = base + 28. The three stores that follow all target this one address, in
                    // the order r3, r6, r0: the SP, SP+4 and SP+8 sums. Each is a separate write.
                    uint _s1_33736298 = ctx.R2;
                    uint _s2_33736298 = 28u;
                    uint _res_33736298 = _s1_33736298 + _s2_33736298;
                    ctx.N = (int)_res_33736298 < 0;
                    ctx.Z = _res_33736298 == 0;
                    ctx.C = _res_33736298 < _s1_33736298;
                    ctx.V = (int)((_s1_33736298 ^ _res_33736298) & (_s2_33736298 ^ _res_33736298)) < 0;
                    ctx.R2 = _res_33736298;
                }
            /* 0x0202C658  str r3, [r2] */
                Memory.Write32(ctx.R2, ctx.R3);
            /* 0x0202C65A  str r6, [r2] */
                Memory.Write32(ctx.R2, ctx.R6);
            /* 0x0202C65C  str r0, [r2] */
                Memory.Write32(ctx.R2, ctx.R0);
            /* 0x0202C65E  mov r2, r1 */
                ctx.R2 = ctx.R1;
            /* 0x0202C660  mov r0, #2 */
                ctx.R0 = 2;
            /* 0x0202C662  lsl r0, r0, #18 */
                {
                    // 2 << 18 = 524288 (0x80000).
                    uint _v_33736312 = ctx.R0;
                    uint _sh_33736312 = 18;
                    uint _res_33736312 = _v_33736312 << (int)(_sh_33736312 & 31);
                    // The carry is the last bit shifted out, bit 14 of the original value; for 2
                    // that bit is 0.
                    ctx.C = (((uint)(_v_33736312 << (int)((_sh_33736312 - 1) & 31)) >> 31) & 0x1u) != 0u;
                    ctx.R0 = _res_33736312;
                }
            /* 0x0202C664  add r2, r2, #0x18 */
                {
                    // r2 = base + 24. The value 524288 is written here twice in a row, followed by
                    // the shifted value below.
                    uint _s1_33736314 = ctx.R2;
                    uint _s2_33736314 = 24u;
                    uint _res_33736314 = _s1_33736314 + _s2_33736314;
                    ctx.N = (int)_res_33736314 < 0;
                    ctx.Z = _res_33736314 == 0;
                    ctx.C = _res_33736314 < _s1_33736314;
                    ctx.V = (int)((_s1_33736314 ^ _res_33736314) & (_s2_33736314 ^ _res_33736314)) < 0;
                    ctx.R2 = _res_33736314;
                }
            /* 0x0202C666  str r0, [r2] */
                Memory.Write32(ctx.R2, ctx.R0);
            /* 0x0202C668  str r0, [r2] */
                Memory.Write32(ctx.R2, ctx.R0);
            /* 0x0202C66A  lsr r0, r0, #7 */
                {
                    // 524288 >> 7 = 4096 (0x1000), the third value stored at base + 24.
                    uint _v_33736318 = ctx.R0;
                    uint _sh_33736318 = 7;
                    uint _res_33736318 = _v_33736318 >> (int)(_sh_33736318 & 31);
                    // The carry is bit 6 of 524288, which is 0.
                    ctx.C = (_v_33736318 & ((uint)1 << (int)((_sh_33736318 - 1) & 31))) != 0u;
                    ctx.R0 = _res_33736318;
                }
            /* 0x0202C66C  str r0, [r2] */
                Memory.Write32(ctx.R2, ctx.R0);
            /* 0x0202C66E  mov r0, #1 */
                ctx.R0 = 1;
            /* 0x0202C670  add r1, r1, #0xac */
                {
                    // r1 = base + 172, where the constant 1 is stored.
                    uint _s1_33736332 = ctx.R1;
                    uint _s2_33736332 = 172u;
                    uint _res_33736332 = _s1_33736332 + _s2_33736332;
                    ctx.N = (int)_res_33736332 < 0;
                    ctx.Z = _res_33736332 == 0;
                    ctx.C = _res_33736332 < _s1_33736332;
                    ctx.V = (int)((_s1_33736332 ^ _res_33736332) & (_s2_33736332 ^ _res_33736332)) < 0;
                    ctx.R1 = _res_33736332;
                }
            /* 0x0202C672  str r0, [r1] */
                Memory.Write32(ctx.R1, ctx.R0);
            /* 0x0202C674  b #0x202c680 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C680u, true);
                // The loop enters at its test, so the count is checked before the first body run.
                // r4, set to 0 before the calls, is the loop counter.
                goto _RECOMP_RESUME_5;
            // The loop body is its own block: it is a branch target and a resume point, and it is
            // charged and checked separately.
            _RECOMP_RESUME_3: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C660u, 4, true);  /* block prefetch 0x0202C660 size=4 */
                // Recording the block and testing NextEvent on every pass lets events run during
                // long loops.
                Recomp.NoteBlock(ctx, 0x0202C676u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0202C676u);
            /* 0x0202C676  lsl r0, r4, #4 */
                {
                    // r0 = r4 * 16, the byte offset of entry r4. For r4 = 2 that is 32.
                    uint _v_33736338 = ctx.R4;
                    uint _sh_33736338 = 4;
                    uint _res_33736338 = _v_33736338 << (int)(_sh_33736338 & 31);
                    ctx.C = (((uint)(_v_33736338 << (int)((_sh_33736338 - 1) & 31)) >> 31) & 0x1u) != 0u;
                    ctx.R0 = _res_33736338;
                }
            /* 0x0202C678  add r0, r7, r0 */
                {
                    // r0 = p + 0xA4 + 16*r4. For r4 = 2 that is p + 0xC4.
                    uint _s1_33736340 = ctx.R7;
                    uint _s2_33736340 = ctx.R0;
                    uint _res_33736340 = _s1_33736340 + _s2_33736340;
                    ctx.N = (int)_res_33736340 < 0;
                    ctx.Z = _res_33736340 == 0;
                    ctx.C = _res_33736340 < _s1_33736340;
                    ctx.V = (int)((_s1_33736340 ^ _res_33736340) & (_s2_33736340 ^ _res_33736340)) < 0;
                    ctx.R0 = _res_33736340;
                }
            /* 0x0202C67A  bl #0x202c598 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C598u, true);
                // Calls FUN_0202C598 with the entry address; its return address is 0x0202C67E.
                ctx.R14 = 0x0202C67Fu;
                Recomp.PushActiveCall(0x0202C67Eu);
                Funcs.FUN_0202C598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202C67Eu)) return;
                _RECOMP_RESUME_4: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C660u, 1, true);  /* block prefetch 0x0202C660 size=1 */
            /* 0x0202C67E  add r4, r4, #1 */
                {
                    // Advances the counter after each call.
                    uint _s1_33736344 = ctx.R4;
                    uint _s2_33736344 = 1u;
                    uint _res_33736344 = _s1_33736344 + _s2_33736344;
                    ctx.N = (int)_res_33736344 < 0;
                    ctx.Z = _res_33736344 == 0;
                    ctx.C = _res_33736344 < _s1_33736344;
                    ctx.V = (int)((_s1_33736344 ^ _res_33736344) & (_s2_33736344 ^ _res_33736344)) < 0;
                    ctx.R4 = _res_33736344;
                }
            // The loop test is also reached from the setup path and from a resume.
            _RECOMP_RESUME_5: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C680u, 5, true);  /* block prefetch 0x0202C680 size=5 */
            /* 0x0202C680  add r0, r5, #0 */
                {
                    // The count is re-read from p+0xA0 on every pass rather than cached.
                    uint _s1_33736352 = ctx.R5;
                    uint _s2_33736352 = 0u;
                    uint _res_33736352 = _s1_33736352 + _s2_33736352;
                    ctx.N = (int)_res_33736352 < 0;
                    ctx.Z = _res_33736352 == 0;
                    ctx.C = _res_33736352 < _s1_33736352;
                    ctx.V = (int)((_s1_33736352 ^ _res_33736352) & (_s2_33736352 ^ _res_33736352)) < 0;
                    ctx.R0 = _res_33736352;
                }
            /* 0x0202C682  add r0, r0, #0xa0 */
                {
                    uint _s1_33736354 = ctx.R0;
                    uint _s2_33736354 = 160u;
                    uint _res_33736354 = _s1_33736354 + _s2_33736354;
                    ctx.N = (int)_res_33736354 < 0;
                    ctx.Z = _res_33736354 == 0;
                    ctx.C = _res_33736354 < _s1_33736354;
                    ctx.V = (int)((_s1_33736354 ^ _res_33736354) & (_s2_33736354 ^ _res_33736354)) < 0;
                    ctx.R0 = _res_33736354;
                }
            /* 0x0202C684  ldrh r0, [r0] */
                ctx.R0 = Loads.Halfword(ctx.R0);
            /* 0x0202C686  cmp r4, r0 */
                {
                    // Signed compare of the counter with the count, feeding the blt below.
                    uint _s1_33736374 = ctx.R4;
                    uint _s2_33736374 = ctx.R0;
                    uint _res_33736374 = _s1_33736374 - _s2_33736374;
                    ctx.N = (int)_res_33736374 < 0;
                    ctx.C = _s1_33736374 >= _s2_33736374;
                    ctx.V = (int)((_s1_33736374 ^ _s2_33736374) & (_s1_33736374 ^ _res_33736374)) < 0;
                }
            /* 0x0202C688  blt #0x202c676 */
                if (ctx.N != ctx.V) {
                    // blt is taken while N != V, meaning r4 < count as signed values. With a count
                    // of 3, passes run for r4 = 0, 1 and 2; at r4 = 3 the difference is 0, so N =
                    // V = 0 and the loop ends.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C676u, true);
                    goto _RECOMP_RESUME_3;
                }
                // Another literal-pool constant is charged as a read and used directly.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C680u, 3, true) + CPUTiming.ReadWordCycles(0x0202C69Cu);  /* block prefetch 0x0202C680 size=3 */
                // Second fixed address. It receives 0 once, after the loop finishes.
                ctx.R0 = 67110148u;
                ctx.R1 = 0u;
                // A move only sets N and Z.
                ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
            /* 0x0202C68E  str r1, [r0] */
                Memory.Write32(ctx.R0, ctx.R1);
            // The epilogue is reached by falling out of the loop or directly when the count was
            // zero.
            _RECOMP_RESUME_6: ;
                // One extra cycle of call overhead is added with the prefetch of the pop.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202C680u, 1, true);  /* bl overhead=1, block prefetch 0x0202C680 size=1 */
            /* 0x0202C690  ldmfd [r13]!, {r1-r7, r14} */
                {
                    // Restores the eight saved words. On the non-zero path the first three slots
                    // were overwritten by the copied words, so r1–r3 come back holding those words
                    // rather than the caller's values.
                    uint _ldb_33736380 = ctx.R13;
                    uint _a_33736380 = _ldb_33736380;
                    ctx.R1 = Memory.Read32(_a_33736380);
                    ctx.R2 = Memory.Read32(_a_33736380 + 4);
                    ctx.R3 = Memory.Read32(_a_33736380 + 8);
                    ctx.R4 = Memory.Read32(_a_33736380 + 12);
                    ctx.R5 = Memory.Read32(_a_33736380 + 16);
                    ctx.R6 = Memory.Read32(_a_33736380 + 20);
                    ctx.R7 = Memory.Read32(_a_33736380 + 24);
                    uint _tnew_lr_33736380 = Memory.Read32(_a_33736380 + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_33736380, 8, false);
                    ctx.R13 = _ldb_33736380 + 32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_tnew_lr_33736380, (_tnew_lr_33736380 & 1u) != 0);
                    // Unlike the other routines, a popped address equal to one of four labelled
                    // points inside this routine resumes there instead of throwing.
                    if ((_tnew_lr_33736380 & ~1u) != _recomp_lr_ok_33736192) {
                        if ((_tnew_lr_33736380 & ~1u) == 0x0202C614u) goto _RECOMP_RESUME_0;
                        if ((_tnew_lr_33736380 & ~1u) == 0x0202C676u) goto _RECOMP_RESUME_3;
                        if ((_tnew_lr_33736380 & ~1u) == 0x0202C680u) goto _RECOMP_RESUME_5;
                        if ((_tnew_lr_33736380 & ~1u) == 0x0202C690u) goto _RECOMP_RESUME_6;
                        // Any other address from 0x0202C602 up to 0x0202C69F falls inside this
                        // routine without a label and raises JumpError.
                        if ((_tnew_lr_33736380 & ~1u) >= 0x0202C602u && (_tnew_lr_33736380 & ~1u) < 0x0202C6A0u) throw Recomp.JumpError("FUN_0202C600", 0x0202C690u, _tnew_lr_33736380);
                        // Targets outside the routine go through IndirectJump, then TailJump with
                        // the current R14 and the entry LR.
                        var _recomp_ret_addr_33736380 = ctx.R14;
                        Recomp.IndirectJump(ctx, _tnew_lr_33736380);
                        Recomp.TailJump(ctx, _recomp_ret_addr_33736380, _recomp_lr_ok_33736192);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_tnew_lr_33736380 & 0x1u) << 5), 0xFF);
                }
            }
            /// <summary>
            /// Saves r4 and LR, keeps r0 in r4 across a call to FUN_0202C4E8, and returns that same
            /// r0.
            /// </summary>
            public static void FUN_0202C6A0(RecompContext ctx) {
                Recomp.NoteEntry(0x0202C6A0u);
                uint _recomp_lr_ok_33736352 = ctx.R14 & ~1u;  /* entry-valid LR, for pop_pc */
                // Short-circuiting means TakePendingResume is consulted only when a resume is
                // pending. If it claims 0x0202C6A8, the prologue, push and call are all skipped.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202C6A8u)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C6A0u, 4, true);  /* block prefetch 0x0202C6A0 size=4 */
                    Recomp.NoteBlock(ctx, 0x0202C6A0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x0202C6A0u);
                /* 0x0202C6A0  stmfd [--r13], {r4, r14} */
                    {
                        uint _ssb_33736352 = ctx.R13;
                        uint _ssba_33736352 = _ssb_33736352 - 8;
                        Memory.Write32(_ssba_33736352, ctx.R4);
                        Memory.Write32(_ssba_33736352 + 4, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_ssba_33736352, 2, true);
                        ctx.R13 = _ssb_33736352 - 8;
                    }
                /* 0x0202C6A2  add r4, r0, #0 */
                    {
                        uint _s1_33736356 = ctx.R0;
                        uint _s2_33736356 = 0u;
                        uint _res_33736356 = _s1_33736356 + _s2_33736356;
                        ctx.N = (int)_res_33736356 < 0;
                        ctx.Z = _res_33736356 == 0;
                        ctx.C = _res_33736356 < _s1_33736356;
                        ctx.V = (int)((_s1_33736356 ^ _res_33736356) & (_s2_33736356 ^ _res_33736356)) < 0;
                        ctx.R4 = _res_33736356;
                    }
                /* 0x0202C6A4  bl #0x202c4e8 */
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C4E8u, true);
                    // Thumb return address 0x0202C6A8 | 1.
                    ctx.R14 = 0x0202C6A9u;
                    Recomp.PushActiveCall(0x0202C6A8u);
                    Funcs.FUN_0202C4E8(ctx);
                    Recomp.PopActiveCall();
                    // The return leaves the function mid-block during an unwind that cannot resume
                    // here.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202C6A8u)) return;
                }
                // One cycle of call overhead plus the prefetch of the two instructions after the
                // call.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202C6A0u, 2, true);  /* bl overhead=1, block prefetch 0x0202C6A0 size=2 */
            /* 0x0202C6A8  add r0, r4, #0 */
                {
                    // The result is the original argument, restored from r4.
                    uint _s1_33736360 = ctx.R4;
                    uint _s2_33736360 = 0u;
                    uint _res_33736360 = _s1_33736360 + _s2_33736360;
                    ctx.N = (int)_res_33736360 < 0;
                    ctx.Z = _res_33736360 == 0;
                    ctx.C = _res_33736360 < _s1_33736360;
                    ctx.V = (int)((_s1_33736360 ^ _res_33736360) & (_s2_33736360 ^ _res_33736360)) < 0;
                    ctx.R0 = _res_33736360;
                }
            /* 0x0202C6AA  ldmfd [r13]!, {r4, r14} */
                {
                    uint _ldb_33736364 = ctx.R13;
                    uint _a_33736364 = _ldb_33736364;
                    ctx.R4 = Memory.Read32(_a_33736364);
                    uint _tnew_lr_33736364 = Memory.Read32(_a_33736364 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_33736364, 2, false);
                    ctx.R13 = _ldb_33736364 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_tnew_lr_33736364, (_tnew_lr_33736364 & 1u) != 0);
                    if ((_tnew_lr_33736364 & ~1u) != _recomp_lr_ok_33736352) {
                        // Addresses from 0x0202C6A2 up to 0x0202C6AB are inside this routine with
                        // no label, so they raise JumpError.
                        if ((_tnew_lr_33736364 & ~1u) >= 0x0202C6A2u && (_tnew_lr_33736364 & ~1u) < 0x0202C6ACu) throw Recomp.JumpError("FUN_0202C6A0", 0x0202C6AAu, _tnew_lr_33736364);
                        // Other targets are handed to IndirectJump and TailJump with the current
                        // R14 and the entry LR.
                        var _recomp_ret_addr_33736364 = ctx.R14;
                        Recomp.IndirectJump(ctx, _tnew_lr_33736364);
                        Recomp.TailJump(ctx, _recomp_ret_addr_33736364, _recomp_lr_ok_33736352);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_tnew_lr_33736364 & 0x1u) << 5), 0xFF);
                }
            }
            /// <summary>
            /// Leaf routine that sets bit 5 (0x20) of the word at r0+100 when r1 is non-zero and
            /// clears it when r1 is zero. It leaves the other bits alone and returns through r14
            /// without using the stack. For example, a word of 0x41 becomes 0x61 for r1 = 7 and
            /// stays 0x41 for r1 = 0.
            /// </summary>
            public static void FUN_0202C6AC(RecompContext ctx) {
                Recomp.NoteEntry(0x0202C6ACu);
                uint _recomp_lr_ok_33736364 = ctx.R14 & ~1u;  /* entry-valid LR, for pop_pc */
                // A pending resume at 0x0202C6B4 skips the r1 test and goes straight to the
                // update, using whatever r3 already holds.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202C6B4u)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C6A0u, 3, true);  /* block prefetch 0x0202C6A0 size=3 */
                    Recomp.NoteBlock(ctx, 0x0202C6ACu);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x0202C6ACu);
                /* 0x0202C6AC  mov r3, #1 */
                    ctx.R3 = 1u;
                /* 0x0202C6AE  cmp r1, #0 */
                    {
                        uint _s1_33736368 = ctx.R1;
                        uint _s2_33736368 = 0u;
                        uint _res_33736368 = _s1_33736368 - _s2_33736368;
                        ctx.N = (int)_res_33736368 < 0;
                        ctx.Z = _res_33736368 == 0;
                        ctx.C = _s1_33736368 >= _s2_33736368;
                        ctx.V = (int)((_s1_33736368 ^ _s2_33736368) & (_s1_33736368 ^ _res_33736368)) < 0;
                    }
                /* 0x0202C6B0  bne #0x202c6b4 */
                    if (!ctx.Z) {
                        // When r1 != 0 the branch is taken and r3 stays 1.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C6B4u, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C6A0u, 1, true);  /* block prefetch 0x0202C6A0 size=1 */
                        // When r1 == 0, r3 becomes 0.
                        ctx.R3 = 0u;
                        ctx.N = (int)ctx.R3 < 0; ctx.Z = ctx.R3 == 0;
                    }
                }
            // Both branches of the test meet here, and so do a resume and a bx back to 0x0202C6B4.
            _RECOMP_RESUME_1: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C6A0u, 6, true) + CPUTiming.FetchCycles(0x0202C6C0u, 2, true);  /* block prefetch 0x0202C6A0 size=6, block prefetch 0x0202C6C0 size=2 */
            /* 0x0202C6B4  ldr r2, [r0, #0x64] */
                ctx.R2 = Loads.Word(ctx.R0 + 100);
            /* 0x0202C6B6  mov r1, #0x20 */
                ctx.R1 = 32;
            /* 0x0202C6B8  bic r2, r2, r1 */
                ctx.R2 = ctx.R2 & ~ctx.R1;
            /* 0x0202C6BA  lsl r1, r3, #31 */
                {
                    // r1 = r3 << 31, so bit 31 is set only when r3 is 1.
                    uint _v_33736386 = ctx.R3;
                    uint _sh_33736386 = 31;
                    uint _res_33736386 = _v_33736386 << (int)(_sh_33736386 & 31);
                    ctx.C = (((uint)(_v_33736386 << (int)((_sh_33736386 - 1) & 31)) >> 31) & 0x1u) != 0u;
                    ctx.R1 = _res_33736386;
                }
            /* 0x0202C6BC  lsr r1, r1, #0x1a */
                {
                    // Shifting right by 26 moves bit 31 down to bit 5: 0x80000000 becomes 0x20,
                    // and 0 stays 0.
                    uint _v_33736388 = ctx.R1;
                    uint _sh_33736388 = 26;
                    uint _res_33736388 = _v_33736388 >> (int)(_sh_33736388 & 31);
                    ctx.C = (_v_33736388 & ((uint)1 << (int)((_sh_33736388 - 1) & 31))) != 0u;
                    ctx.R1 = _res_33736388;
                }
            /* 0x0202C6BE  orr r1, r2 */
                {
                    // A logical OR sets only N and Z; C keeps the value from the shift.
                    uint _res_33736390 = ctx.R1 | ctx.R2;
                    ctx.N = (int)_res_33736390 < 0;
                    ctx.Z = _res_33736390 == 0;
                    ctx.R1 = _res_33736390;
                }
            /* 0x0202C6C0  str r1, [r0, #0x64] */
                Memory.Write32(ctx.R0 + 100, ctx.R1);
            /* 0x0202C6C2  bx r14 */
                {
                    // Returns through the live R14; there is no frame to pop.
                    uint _tnew_lr_33736396 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_tnew_lr_33736396, (_tnew_lr_33736396 & 1u) != 0);
                    if ((_tnew_lr_33736396 & ~1u) != _recomp_lr_ok_33736364) {
                        // A return to 0x0202C6B4 re-runs the bit update at its label instead of
                        // leaving the routine.
                        if ((_tnew_lr_33736396 & ~1u) == 0x0202C6B4u) goto _RECOMP_RESUME_1;
                        // Other addresses from 0x0202C6AE up to 0x0202C6C3 inside this routine
                        // raise JumpError.
                        if ((_tnew_lr_33736396 & ~1u) >= 0x0202C6AEu && (_tnew_lr_33736396 & ~1u) < 0x0202C6C4u) throw Recomp.JumpError("FUN_0202C6AC", 0x0202C6C2u, _tnew_lr_33736396);
                        // Targets outside the routine are handed to IndirectJump and TailJump.
                        var _recomp_ret_addr_33736396 = ctx.R14;
                        Recomp.IndirectJump(ctx, _tnew_lr_33736396);
                        Recomp.TailJump(ctx, _recomp_ret_addr_33736396, _recomp_lr_ok_33736364);
                    }
                    // R14 has not changed since it was read, so the Thumb bit is taken from the
                    // same return address.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                }
            }
        }
    }
}
#pragma warning restore CS9137
