/*
 * Runs five small routines of ARM9 Thumb code in C#, using the register file in RecompContext and
 * guest memory through Loads and Memory. Each routine adds fetch and jump costs to
 * Scheduler.Cycles and calls HandleEvents once Cycles reaches NextEvent. Goto labels mark
 * addresses just after calls or loop heads. A pending resume at entry jumps straight to one of
 * these labels. After a call, IsUnwinding together with TryResumeAt decides whether to go on or
 * return at once. Every return compares its target with the LR captured at entry: a match is a
 * plain return, and any other target goes to a label, throws JumpError, or is handed to
 * IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // Original: FUN_020a8998
            public static void FUN_020A8998(RecompContext ctx) {
                // Walks a chain of words linked at offset 0x1C, starting from the word at R0+0x1C.
                // It returns R0=1 if a link equal to R1 is met, or R0=0 when a zero link ends the
                // chain. The incoming R0 itself is never compared with R1. Example: R0=A,
                // [A+0x1C]=B, R1=B matches at 0x020A899A and returns 1. With [A+0x1C]=0 it returns
                // 0 without any compare.
                Recomp.NoteEntry(0x020A8998);
                // Return target with the Thumb bit cleared; each return compares against it, and a
                // match means a plain return to the caller.
                uint _bx = ctx.R14 & ~1u;
                // With a resume pending at one of this routine's labels, execution jumps into the
                // loop instead of starting at the top.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020A899A)) goto _resume_0020A899A;
                    if (Recomp.TakePendingResume(0x020A89A2)) goto _resume_0020A89A2;
                }
                // Fetch cost is added before the comparison with NextEvent, so a block that
                // crosses the threshold runs HandleEvents right here.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8980, 1, true);
                Recomp.NoteBlock(ctx, 0x020A8998); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A8998);
                /* b */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A89A2, true);
                // Entry goes to the load, not the compare, which is why the starting pointer is
                // never tested against R1.
                goto _resume_0020A89A2;

                _resume_0020A899A:;
                // Loop test: R0 holds a nonzero link just read at 0x020A89A2; a link unequal to R1
                // sends control back to load the next one.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8980, 2, true);
                Recomp.NoteBlock(ctx, 0x020A899A); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A899A);
                /* cmp r0,r1 */
                { uint _a = ctx.R0; uint _b = ctx.R1; uint _s = (uint)(_a-_b); ctx.Z = _s == 0; ctx.C = _a >= _b; ctx.V = (int)((_a^_b)&(_a^_s)) < 0;  }

                /* b.ne */
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A89A2, true); goto _resume_0020A89A2; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8980, 1, true) + CPUTiming.FetchCycles(0x020A89A0, 1, true);
                /* mov r0,#0x1 */
                { ctx.N = (int)(1u) < 0; ctx.Z = (1u) == 0; }
                // Found: R0=1, with N and Z set as a flag-setting move of 1 would set them.
                ctx.R0 = 1u;
                /* bx lr */
                { uint _jraw = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(_jraw, (_jraw & 1u) != 0u); if ((_jraw & ~1u) != _bx) { uint _jp = _jraw & ~1u; if (_jp == 0x020A899Au) { goto _resume_0020A899A; } if (_jp == 0x020A89A2u) { goto _resume_0020A89A2; } if ((_jp) - 0x020A899Au < 0x12u) { throw Recomp.JumpError("FUN_020A8998", 0x020A89A0, _jraw); } uint _raw = ctx.R14; Recomp.IndirectJump(ctx, _jraw); Recomp.TailJump(ctx, _raw, _bx); } /* not the target thumb caller -> plain return */ }
                // Sets CPSR bit 5 (T) from bit 0 of the return address, so the caller resumes in
                // the state that address encodes.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
                return;

                // Loads the next link; a zero link ends the search, a nonzero one goes to the
                // compare.
                _resume_0020A89A2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A89A0, 3, true);
                /* ldr r0, [r0+0x1c] */
                ctx.R0 = Loads.Word(ctx.R0 + 0x1Cu);
                /* cmp r0,#0x0 */
                { uint _a = ctx.R0; uint _b = 0u; uint _s = (uint)(_a-_b); ctx.Z = _s == 0; ctx.C = _a >= _b; ctx.V = (int)((_a^_b)&(_a^_s)) < 0;  }

                /* b.ne */
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A899A, true); goto _resume_0020A899A; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A89A0, 2, true);
                /* mov r0,#0x0 */
                { ctx.N = (int)(0u) < 0; ctx.Z = (0u) == 0; }
                // End of chain: R0=0 reports that R1 was not found.
                ctx.R0 = 0u;
                /* bx lr */
                { uint _jraw = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(_jraw, (_jraw & 1u) != 0u); if ((_jraw & ~1u) != _bx) { uint _jp = _jraw & ~1u; if (_jp == 0x020A899Au) { goto _resume_0020A899A; } if (_jp == 0x020A89A2u) { goto _resume_0020A89A2; } if ((_jp) - 0x020A899Au < 0x12u) { throw Recomp.JumpError("FUN_020A8998", 0x020A89AA, _jraw); } uint _raw = ctx.R14; Recomp.IndirectJump(ctx, _jraw); Recomp.TailJump(ctx, _raw, _bx); } /* not the target thumb caller -> plain return */ }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
            }

            // Original: FUN_020a89ac
            public static void FUN_020A89AC(RecompContext ctx) {
                // Takes a pointer in R0, kept in R5, and raises the word at +4. If the word at
                // +0x24 is nonzero, it is called with R0=[R5+0x20] and R1=0. The +4 word is then
                // lowered. Only when it reaches zero does the routine call the first entry of the
                // table at [R5] with R0=R5, and then FUN_020A8C00 with R0=R5 and R1=[R5+0x28].
                // Example: entering with 0 goes to 1 around the callback and back to 0, so both
                // calls run. Entering with 2 goes to 3, then back to 2, and the routine returns.
                Recomp.NoteEntry(0x020A89AC);
                uint _bx = ctx.R14 & ~1u;
                // A pending resume enters just after one of the three calls, and R4 and R5 are
                // taken from ctx as they stand.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020A89C2)) goto _resume_0020A89C2;
                    if (Recomp.TakePendingResume(0x020A89D4)) goto _resume_0020A89D4;
                    if (Recomp.TakePendingResume(0x020A89DC)) goto _resume_0020A89DC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A89A0, 8, true);
                Recomp.NoteBlock(ctx, 0x020A89AC); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A89AC);
                /* push {r3, r4, r5, lr} */
                { uint _sp = ctx.R13; uint _paddr = _sp - 16; _sp = _paddr;
                // R3, R4, R5 and LR go to ascending addresses from the new SP, the same order the
                // pop at 0x020A89DC reads them back in.
                Memory.Write32(_paddr, ctx.R3);
                Memory.Write32(_paddr + 4, ctx.R4);
                Memory.Write32(_paddr + 8, ctx.R5);
                Memory.Write32(_paddr + 12, ctx.R14);
                // The cost of the four-word burst is lowered by the sequential saving, and SP is
                // updated only after all four writes.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_paddr, 4, true); ctx.R13 = _sp; }

                /* mov r5,r0 */
                ctx.R5 = ctx.R0;
                /* ldr r0, [r5+0x4] */
                ctx.R0 = Loads.Word(ctx.R5 + 0x4u);
                /* ldr r2, [r5+0x24] */
                ctx.R2 = Loads.Word(ctx.R5 + 0x24u);
                /* add r0,r0,#0x1 */
                ctx.R0 = ctx.R0 + 1u;
                /* str r0, [r5+0x4] */
                Memory.Write32(ctx.R5 + 0x4u, ctx.R0);
                /* cmp.s r2,#0x0 */
                { uint _a = ctx.R2; uint _b = 0u; uint _s = (uint)(_a-_b); ctx.Z = _s == 0; ctx.C = _a >= _b; ctx.V = (int)((_a^_b)&(_a^_s)) < 0;  }

                /* b.eq */
                if (ctx.Z) {
                    // A zero pointer at +0x24 skips the callback, but the +4 word is still raised
                    // here and lowered below.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A89C2, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A89A0, 2, true) + CPUTiming.FetchCycles(0x020A89C0, 1, true);
                    /* ldr r0, [r5+0x20] */
                    ctx.R0 = Loads.Word(ctx.R5 + 0x20u);
                    /* mov r1,#0x0 */
                    { ctx.N = (int)(0u) < 0; ctx.Z = (0u) == 0; }
                    // R1=0 is the callback's second argument, and R0 is the word at +0x20.
                    ctx.R1 = 0u;
                    /* blx r2 */
                    ctx.R14 = 0x020A89C3;
                    { uint _jraw = ctx.R2; Scheduler.Cycles += CPUTiming.JumpCycles(_jraw, (_jraw & 1u) != 0u);
                    // LR carries the Thumb bit, so the callee returns to 0x020A89C2 in Thumb
                    // state; LookupFunc finds the callee by address. If an unwind is in progress
                    // and TryResumeAt(0x020A89C2) fails, the routine returns with the +4 word
                    // still raised and the pushed words still on the stack.
                    ctx.R14 = 0x020A89C3; Recomp.LookupFunc(_jraw).Invoke(ctx); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A89C2)) return; }
                }

                // The +4 word is reread from memory, so any change the callback made to it affects
                // the zero test.
                _resume_0020A89C2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A89C0, 4, true);
                /* ldr r0, [r5+0x4] */
                ctx.R0 = Loads.Word(ctx.R5 + 0x4u);
                /* sub.s r0,r0,#0x1 */
                { uint _a = ctx.R0; uint _b = 1u; uint _s = (uint)(_a-_b); ctx.N = (int)(_s) < 0; ctx.Z = _s == 0; ctx.C = _a >= _b; ctx.V = (int)((_a^_b)&(_a^_s)) < 0; ctx.R0 = _s; }

                /* str r0, [r5+0x4] */
                Memory.Write32(ctx.R5 + 0x4u, ctx.R0);
                /* b.ne */
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A89DC, true); goto _resume_0020A89DC; }
                // Reached zero: teardown path. The move into R0 is done as an add of zero, setting
                // N, Z, C and V as a flag-setting move would.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A89C0, 5, true);
                /* mov r0,r5 */
                { uint _a = ctx.R5; uint _b = 0u; uint _s = (uint)(_a+_b); ctx.N = (int)(_s) < 0; ctx.Z = _s == 0; ctx.C = _s < _a; ctx.V = (int)((_a^_s)&(_b^_s)) < 0; ctx.R0 = _s; }
                /* ldr r1, [r5+0x0] */
                ctx.R1 = Loads.Word(ctx.R0);
                /* ldr r4, [r5+0x28] */
                ctx.R4 = Loads.Word(ctx.R5 + 0x28u);
                /* ldr r1, [r1+0x0] */
                ctx.R1 = Loads.Word(ctx.R1);
                /* blx r1 */
                ctx.R14 = 0x020A89D5;
                { uint _jraw = ctx.R1; Scheduler.Cycles += CPUTiming.JumpCycles(_jraw, (_jraw & 1u) != 0u);
                // The first table entry is called with R0=R5. R4 already holds [R5+0x28] read
                // before this call, so FUN_020A8C00 gets the value from before the call as long as
                // the callee preserves R4.
                ctx.R14 = 0x020A89D5; Recomp.LookupFunc(_jraw).Invoke(ctx); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A89D4)) return; }

                _resume_0020A89D4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A89C0, 4, true);
                /* mov r0,r5 */
                ctx.R0 = ctx.R5;
                /* mov r1,r4 */
                { uint _a = ctx.R4; uint _b = 0u; uint _s = (uint)(_a+_b); ctx.N = (int)(_s) < 0; ctx.Z = _s == 0; ctx.C = _s < _a; ctx.V = (int)((_a^_s)&(_b^_s)) < 0; ctx.R1 = _s; }
                /* bl */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C00, true);
                ctx.R14 = 0x020A89DD;
                // The call is bracketed by PushActiveCall and PopActiveCall with its return point,
                // and is made with R0=R5 and R1=R4.
                Recomp.PushActiveCall(0x020A89DC); Funcs.FUN_020A8C00(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A89DC)) return;

                // Also reached directly when the lowered +4 word is nonzero.
                _resume_0020A89DC:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A89C0, 1, true);
                /* pop {r3, r4, r5, pc} */
                uint _ret;
                { uint _sp = ctx.R13; uint _paddr = _sp;
                ctx.R3 = Memory.Read32(_paddr); ctx.R4 = Memory.Read32(_paddr + 4); ctx.R5 = Memory.Read32(_paddr + 8); _ret = Memory.Read32(_paddr + 12);
                // The return address comes from the stack slot written at entry. If it differs
                // from the entry LR, it is matched against the three labels. A target in
                // 0x020A89AE..0x020A89DD without a label throws JumpError, because the unsigned
                // subtraction wraps for lower addresses. Any other target goes through
                // IndirectJump and then TailJump.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_paddr, 4, false); ctx.R13 = _sp + 16; Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1u) != 0u); if ((_ret & ~1u) != _bx) { uint _jp = _ret & ~1u; if (_jp == 0x020A89C2u) { goto _resume_0020A89C2; } if (_jp == 0x020A89D4u) { goto _resume_0020A89D4; } if (_jp == 0x020A89DCu) { goto _resume_0020A89DC; } if ((_jp) - 0x020A89AEu < 0x30u) { throw Recomp.JumpError("FUN_020A89AC", 0x020A89DC, _ret); } uint _raw = ctx.R14; Recomp.IndirectJump(ctx, _ret); Recomp.TailJump(ctx, _raw, _bx); } /* not the target thumb caller -> plain return */ }
                // Thumb state follows bit 0 of the popped address, not of LR.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_ret & 1u) << 5, 0xFF);
            }

            // Original: FUN_020a89e0
            public static void FUN_020A89E0(RecompContext ctx) {
                // Calls FUN_020A414C on R0+0xC and then on R0+4, in that order, and returns the
                // incoming R0, kept in R4. Example: R0=0x1000 gives calls with 0x100C and 0x1004
                // and returns 0x1000.
                Recomp.NoteEntry(0x020A89E0);
                uint _bx = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020A89EA)) goto _resume_0020A89EA;
                    if (Recomp.TakePendingResume(0x020A89F0)) goto _resume_0020A89F0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A89E0, 5, true);
                Recomp.NoteBlock(ctx, 0x020A89E0); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A89E0);
                /* push {r4, lr} */
                { uint _sp = ctx.R13; uint _paddr = _sp - 8; _sp = _paddr;
                Memory.Write32(_paddr, ctx.R4);
                Memory.Write32(_paddr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_paddr, 2, true); ctx.R13 = _sp; }

                /* mov r4,r0 */
                ctx.R4 = ctx.R0;
                /* add r0,r0,#0xc */
                { uint _a = ctx.R0; uint _b = 0xCu; uint _s = (uint)(_a+_b); ctx.N = (int)(_s) < 0; ctx.Z = _s == 0; ctx.C = _s < _a; ctx.V = (int)((_a^_s)&(_b^_s)) < 0; ctx.R0 = _s; }

                /* bl */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020A89EB;
                // R4 keeps the base pointer across both calls; it was pushed at entry and is
                // restored only by the final pop.
                Recomp.PushActiveCall(0x020A89EA); Funcs.FUN_020A414C(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A89EA)) return;

                _resume_0020A89EA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A89E0, 3, true);
                /* add r0,r4,#0x4 */
                { uint _a = ctx.R4; uint _b = 0x4u; uint _s = (uint)(_a+_b); ctx.N = (int)(_s) < 0; ctx.Z = _s == 0; ctx.C = _s < _a; ctx.V = (int)((_a^_s)&(_b^_s)) < 0; ctx.R0 = _s; }

                /* bl */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020A89F1;
                Recomp.PushActiveCall(0x020A89F0); Funcs.FUN_020A414C(ctx); Recomp.PopActiveCall();
                // An unwind that cannot resume at 0x020A89F0 returns here without the pop, so R4
                // and SP keep their current values.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A89F0)) return;

                _resume_0020A89F0:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A89E0, 2, true);
                /* mov r0,r4 */
                { uint _a = ctx.R4; uint _b = 0u; uint _s = (uint)(_a+_b); ctx.N = (int)(_s) < 0; ctx.Z = _s == 0; ctx.C = _s < _a; ctx.V = (int)((_a^_s)&(_b^_s)) < 0; ctx.R0 = _s; }
                /* pop {r4, pc} */
                uint _ret;
                { uint _sp = ctx.R13; uint _paddr = _sp;
                ctx.R4 = Memory.Read32(_paddr); _ret = Memory.Read32(_paddr + 4);
                // No label match is tried here: a mismatched return address inside
                // 0x020A89E2..0x020A89F3 throws JumpError, and any other address goes to
                // IndirectJump and TailJump.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_paddr, 2, false); ctx.R13 = _sp + 8; Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1u) != 0u); if ((_ret & ~1u) != _bx) { uint _jp = _ret & ~1u; if ((_jp) - 0x020A89E2u < 0x12u) { throw Recomp.JumpError("FUN_020A89E0", 0x020A89F2, _ret); } uint _raw = ctx.R14; Recomp.IndirectJump(ctx, _ret); Recomp.TailJump(ctx, _raw, _bx); } /* not the target thumb caller -> plain return */ }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_ret & 1u) << 5, 0xFF);
            }

            // Original: FUN_020a89f4
            public static void FUN_020A89F4(RecompContext ctx) {
                // Replaces the pointer held at +4 of the block in R0 with R1, and returns the
                // block in R0. If bit 27 of the header word at +0 is set, the word at +4 of the
                // old pointer is decremented first. When that word reaches zero, the third table
                // entry [[old]+8] is called with R0=old. The new pointer is then stored at +4 and
                // 0x05000002 at +0.
                Recomp.NoteEntry(0x020A89F4);
                uint _bx = ctx.R14 & ~1u;
                // A pending resume at 0x020A8A1A skips the whole release step and goes straight to
                // the stores, with R4 and R5 taken from ctx as they stand.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020A8A1A)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A89E0, 6, true) + CPUTiming.FetchCycles(0x020A8A00, 2, true);
                    Recomp.NoteBlock(ctx, 0x020A89F4); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A89F4);
                    /* push {r3, r4, r5, lr} */
                    { uint _sp = ctx.R13; uint _paddr = _sp - 16; _sp = _paddr;
                    Memory.Write32(_paddr, ctx.R3);
                    Memory.Write32(_paddr + 4, ctx.R4);
                    Memory.Write32(_paddr + 8, ctx.R5);
                    Memory.Write32(_paddr + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_paddr, 4, true); ctx.R13 = _sp; }

                    /* mov r5,r0 */
                    ctx.R5 = ctx.R0;
                    /* mov r4,r1 */
                    ctx.R4 = ctx.R1;
                    /* mov r0,#0x2 */
                    /* ldr r1, [r5+0x0] */
                    ctx.R0 = 0x2u;
                    // R0 becomes 2<<26 = 0x08000000, so the tst below checks bit 27 of the header
                    // word.
                    ctx.R1 = Loads.Word(ctx.R5 + 0x0u);
                    /* lsl r0,r0,#0x1a */
                    ctx.R0 = ctx.R0 << 26;
                    /* tst.s r0,r1 */
                    { uint _r = ctx.R0 & ctx.R1; ctx.Z = _r == 0; }

                    /* b.eq */
                    if (ctx.Z) {
                        // Bit 27 clear: nothing is released, and only the stores below run.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8A1A, true);
                    } else {
                        // The pointer at +4 is read once to decrement and again after the store to
                        // test, so the zero test sees the value just written.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8A00, 8, true);
                        /* ldr r1, [r5+0x4] */
                        ctx.R1 = Loads.Word(ctx.R5 + 0x4u);
                        /* ldr r0, [r1+0x4] */
                        ctx.R0 = Loads.Word(ctx.R1 + 0x4u);
                        /* sub r0,r0,#0x1 */
                        ctx.R0 = ctx.R0 - 1u;
                        /* str r0, [r1+0x4] */
                        Memory.Write32(ctx.R1 + 0x4u, ctx.R0);
                        /* ldr r0, [r5+0x4] */
                        ctx.R0 = Loads.Word(ctx.R5 + 0x4u);
                        /* ldr r1, [r0+0x4] */
                        ctx.R1 = Loads.Word(ctx.R0 + 0x4u);
                        /* cmp r1,#0x0 */
                        { uint _a = ctx.R1; uint _b = 0u; uint _s = (uint)(_a-_b); ctx.N = (int)(_s) < 0; ctx.Z = _s == 0; ctx.C = _a >= _b; ctx.V = (int)((_a^_b)&(_a^_s)) < 0;  }

                        /* b.ne */
                        if (!ctx.Z) {
                            // Still nonzero after the decrement: the release call is skipped.
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8A1A, true);
                        } else {
                            // Zero: R0 still holds the old pointer, and the call target is the
                            // word at offset 8 of the table it points to.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8A00, 3, true);
                            /* ldr r1, [r0+0x0] */
                            ctx.R1 = Loads.Word(ctx.R0);
                            /* ldr r1, [r1+0x8] */
                            ctx.R1 = Loads.Word(ctx.R1 + 0x8u);
                            /* blx r1 */
                            ctx.R14 = 0x020A8A1B;
                            { uint _jraw = ctx.R1; Scheduler.Cycles += CPUTiming.JumpCycles(_jraw, (_jraw & 1u) != 0u);
                            // An unwind that cannot resume at 0x020A8A1A returns before the new
                            // pointer and header are written.
                            ctx.R14 = 0x020A8A1B; Recomp.LookupFunc(_jraw).Invoke(ctx); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A8A1A)) return; }
                        }
                    }
                }

                // Both skip paths and the return from the release call meet here.
                _resume_0020A8A1A:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A8A00, 3, true) + CPUTiming.FetchCycles(0x020A8A20, 2, true);
                /* ldr r0, =0x05000002 */
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A8A24);
                // Charged as a literal-pool read at 0x020A8A24, then loaded directly. 0x05000002
                // has bit 27 clear, so another call on this block skips the release unless the
                // header is rewritten first.
                ctx.R0 = 0x05000002u;
                /* str r4, [r5+0x4] */
                Memory.Write32(ctx.R5 + 0x4u, ctx.R4);
                /* str r0, [r5+0x0] */
                Memory.Write32(ctx.R5, ctx.R0);
                /* mov r0,r5 */
                { uint _a = ctx.R5; uint _b = 0u; uint _s = (uint)(_a+_b); ctx.N = (int)(_s) < 0; ctx.Z = _s == 0; ctx.C = _s < _a; ctx.V = (int)((_a^_s)&(_b^_s)) < 0; ctx.R0 = _s; }
                /* pop {r3, r4, r5, pc} */
                uint _ret;
                { uint _sp = ctx.R13; uint _paddr = _sp;
                ctx.R3 = Memory.Read32(_paddr); ctx.R4 = Memory.Read32(_paddr + 4); ctx.R5 = Memory.Read32(_paddr + 8); _ret = Memory.Read32(_paddr + 12);
                // The only label checked is 0x020A8A1A; other mismatched targets in
                // 0x020A89F6..0x020A8A27 throw JumpError.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_paddr, 4, false); ctx.R13 = _sp + 16; Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1u) != 0u); if ((_ret & ~1u) != _bx) { uint _jp = _ret & ~1u; if (_jp == 0x020A8A1Au) { goto _resume_0020A8A1A; } if ((_jp) - 0x020A89F6u < 0x32u) { throw Recomp.JumpError("FUN_020A89F4", 0x020A8A22, _ret); } uint _raw = ctx.R14; Recomp.IndirectJump(ctx, _ret); Recomp.TailJump(ctx, _raw, _bx); } /* not the target thumb caller -> plain return */ }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_ret & 1u) << 5, 0xFF);
            }

            // Original: FUN_020a8a28
            public static void FUN_020A8A28(RecompContext ctx) {
                // Fills the four words at R0 with 0x01000001, 0, 0, 0 and returns with R0 still
                // pointing at the block. It pushes nothing, calls nothing and does not write LR,
                // so the return compares LR with the value captured from it at entry.
                Recomp.NoteEntry(0x020A8A28);
                uint _bx = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8A20, 7, true);
                Recomp.NoteBlock(ctx, 0x020A8A28); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A8A28);
                /* ldr r1, =0x01000001 */
                /* str r1, [r0+0x0] */
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A8A38);
                ctx.R1 = 0x01000001u;
                Memory.Write32(ctx.R0, ctx.R1);
                /* mov r1,#0x0 */
                { ctx.N = (int)(0u) < 0; ctx.Z = (0u) == 0; }
                // R1 is left holding 0 on return, and the flags show a zero move.
                ctx.R1 = 0u;
                /* str r1, [r0+0x4] */
                /* str r1, [r0+0x8] */
                /* str r1, [r0+0xc] */
                Memory.Write32(ctx.R0 + 0x4u, ctx.R1);
                Memory.Write32(ctx.R0 + 0x8u, ctx.R1);
                Memory.Write32(ctx.R0 + 0xCu, ctx.R1);
                /* bx lr */
                { uint _jraw = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(_jraw, (_jraw & 1u) != 0u); if ((_jraw & ~1u) != _bx) { uint _jp = _jraw & ~1u; if ((_jp) - 0x020A8A2Au < 0x12u) { throw Recomp.JumpError("FUN_020A8A28", 0x020A8A34, _jraw); } uint _raw = ctx.R14; Recomp.IndirectJump(ctx, _jraw); Recomp.TailJump(ctx, _raw, _bx); } /* not the target thumb caller -> plain return */ }
                // Thumb state on return follows bit 0 of LR.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
            }
        }
    }
}
