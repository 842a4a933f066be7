/*
 * Runs a guest Thumb routine that saves R3–R5 and the link register, calls several fixed routines,
 * resets a group of emulated-memory fields, and then pops the saved values to return. Values are
 * written as zero, 0xFFFF, 0xFFFFFFFF or 0x80000000. Each call sets R14 to the next instruction's
 * address plus one and is bracketed by PushActiveCall/PopActiveCall. After each call, IsUnwinding
 * is checked so the scheduler can stop or resume here. On re-entry with a pending resume, the
 * opening checks jump straight to the label after the matching call. Cycles accumulates guest
 * timing, and block entries compare it with NextEvent to service scheduled events.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// ctx is both input and output. R13 must point at writable memory, because the 16
            /// bytes below it receive the saved registers.
            /// </summary>
            public static void FUN_02067A08(RecompContext ctx) {
                NoteEntry(0x02067a08u);
                // Bit 0 only marks Thumb state, so it is cleared here to compare the popped return
                // target against a plain address.
                uint lr = ctx.R14 & ~1u;
                // Each pending resume address is the instruction right after a call. The one
                // TakePendingResume accepts selects the label that continues from there, which
                // skips the prologue so the registers are not pushed a second time.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02067a12u)) { goto L0; }
                    if (TakePendingResume(0x02067a18u)) { goto L1; }
                    if (TakePendingResume(0x02067a24u)) { goto L2; }
                    if (TakePendingResume(0x02067a26u)) { goto L3; }
                    if (TakePendingResume(0x02067a5au)) { goto L4; }
                    if (TakePendingResume(0x02067a5eu)) { goto L5; }
                    if (TakePendingResume(0x02067a6cu)) { goto L6; }
                    if (TakePendingResume(0x02067a7cu)) { goto L7; }
                    if (TakePendingResume(0x02067a8cu)) { goto L8; }
                    if (TakePendingResume(0x02067abeu)) { goto L9; }
                    if (TakePendingResume(0x02067ac0u)) { goto L10; }
                }
                // Fetch cost is charged per block. At block entries, pending events run once
                // Cycles reaches NextEvent.
                Cycles += CPUTiming.FetchCycles(0x02067a00u, 5, true);
;                NoteBlock(ctx, 0x02067a08u);
                if (Cycles >= NextEvent) {
                    HandleEvents(ctx, 0x02067a08u);
                }
                uint sp = ctx.R13; uint ea; 
                // Stores R3, R4, R5 and R14 at ascending addresses from SP − 16. For example, with
                // SP = 0x1000 the words land at 0xFF0, 0xFF4, 0xFF8 and 0xFFC.
                ea = sp - 16u;
                Memory.Write32(ea, ctx.R3);
                ea = ea + 4u;
                Memory.Write32(ea, ctx.R4);
                ea = ea + 4u;
                Memory.Write32(ea, ctx.R5);
                ea = ea + 4u;
                Memory.Write32(ea, ctx.R14);
                // Sequential accesses after the first cost less, so the saving for the four-word
                // run is subtracted from the lowest address onward.
                Cycles -= CPUTiming.SequentialSaving(ea - 12u, 4, true);
                ;                ctx.R13 = ctx.R13 - 16u;
                // R0 is cleared as the first argument. R5 becomes 0 through a flag-setting move
                // and later serves as the stored value and as the starting index.
                ctx.R0 = 0u;
                uint val = 0u;
                ctx.N = (int)val < 0; ctx.Z = val == 0;
                ctx.R5 = val;
                Cycles += CPUTiming.JumpCycles(0x02062280u, true);
                // The return address is the next instruction plus one, so the callee comes back in
                // Thumb state. The same address without bit 0 is passed to PushActiveCall and
                // TryResumeAt.
                ctx.R14 = 0x02067a13u;
                PushActiveCall(0x02067a12u);
                Funcs.FUN_02062280(ctx);
                PopActiveCall();
                // If the callee left the scheduler unwinding, TryResumeAt decides whether
                // execution continues at L0. A false result exits at once without running the
                // remaining steps.
                if (IsUnwinding) {
                    if (!TryResumeAt(0x02067a12u)) {
                        return;
                    }
                }
L0:
                Cycles += CPUTiming.FetchCycles(0x02067a00u, 3, true);
;                Cycles += CPUTiming.ReadWordCycles(0x02067accu);
                ctx.R0 = 0x0219c150u;
                Cycles += CPUTiming.JumpCycles(0x020290c0u, false);
                ctx.R14 = 0x02067a19u;
                PushActiveCall(0x02067a18u);
                Funcs.FUN_020290C0(ctx);
                PopActiveCall();
                if (IsUnwinding) {
                    if (!TryResumeAt(0x02067a18u)) {
                        return;
                    }
                }
L1:
                Cycles += CPUTiming.FetchCycles(0x02067a00u, 4, true);
;                Cycles += CPUTiming.ReadWordCycles(0x02067ad0u);
                ctx.R4 = 0x0219c078u;
                // When the word at offset 64 of the 0x0219c078 block is zero, both the
                // FUN_020600D8 call and the store that empties the slot are skipped. Otherwise the
                // word is passed in R0, and the slot is then set to R5.
                ctx.R0 = Loads.Word(ctx.R4 + 64);
                uint val0 = ctx.R0;
                uint val1 = 0u;
                uint val2 = val0 - val1;
                ctx.N = (int)val2 < 0; ctx.Z = val2 == 0; ctx.C = (val0 >= val1); ctx.V = (((int)(val0 ^ val1) & (int)(val0 ^ val2)) < 0);
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02067a26u, true);
                    goto L3;
                }
                Cycles += CPUTiming.FetchCycles(0x02067a20u, 2, true);
;                Cycles += CPUTiming.JumpCycles(0x020600d8u, true);
                ctx.R14 = 0x02067a25u;
                PushActiveCall(0x02067a24u);
                Funcs.FUN_020600D8(ctx);
                PopActiveCall();
                if (IsUnwinding) {
                    if (!TryResumeAt(0x02067a24u)) {
                        return;
                    }
                }
L2:
                Cycles += CPUTiming.FetchCycles(0x02067a20u, 1, true);
;                Memory.Write32(ctx.R4 + 64, ctx.R5);
L3:
                Cycles += CPUTiming.FetchCycles(0x02067a20u, 13, true) + CPUTiming.FetchCycles(0x02067a40u, 13, true);
;                Cycles += CPUTiming.ReadWordCycles(0x02067ad0u);
                ctx.R2 = 0x0219c078u;
                ctx.R4 = 0u;
                Memory.Write16(ctx.R2 + 28, (ushort)(ctx.R4));
                Memory.Write16(ctx.R2 + 10, (ushort)(ctx.R4));
                Memory.Write16(ctx.R2 + 30, (ushort)(ctx.R4));
                Memory.Write16(ctx.R2 + 22, (ushort)(ctx.R4));
                Memory.Write16(ctx.R2 + 18, (ushort)(ctx.R4));
                Cycles += CPUTiming.ReadWordCycles(0x02067ad4u);
                ctx.R1 = 0x020ff90cu;
                Memory.Write32(ctx.R2 + 92, ctx.R4);
                uint val3 = ctx.R4;
                uint val4 = 1u;
                // 0 − 1 wraps to 0xFFFFFFFF, updating only C and V. This all-ones value goes to
                // offsets 76 and 44 of the 0x020ff90c block.
                uint val5 = val3 - val4;
                ctx.C = (val3 >= val4); ctx.V = (((int)(val3 ^ val4) & (int)(val3 ^ val5)) < 0);
                ctx.R3 = val5;
                Memory.Write32(ctx.R1 + 76, ctx.R3);
                ctx.R0 = 21u;
                Memory.Write16(ctx.R1, (ushort)(ctx.R0));
                Cycles += CPUTiming.ReadWordCycles(0x02067ad8u);
                ctx.R0 = 0x0219c0f8u;
                Memory.Write32(ctx.R2 + 116, ctx.R4);
                Memory.Write32(ctx.R0 + 60, ctx.R4);
                Memory.Write32(ctx.R2 + 36, ctx.R4);
                Memory.Write32(ctx.R2 + 44, ctx.R4);
                Memory.Write32(ctx.R2 + 108, ctx.R4);
                Memory.Write8(ctx.R2 + 3, (byte)(ctx.R4));
                Memory.Write32(ctx.R1 + 44, ctx.R3);
                Cycles += CPUTiming.ReadWordCycles(0x02067adcu);
                ctx.R0 = 0x0219c140u;
                ctx.R1 = 0u;
                uint val6 = 8u;
                ctx.N = (int)val6 < 0; ctx.Z = val6 == 0;
                ctx.R2 = val6;
                // FUN_01FF98E8 gets R0 = 0x0219c140, R1 = 0 and R2 = 8, and a flat 2 cycles are
                // charged for the branch.
                Cycles += 2;
                ctx.R14 = 0x02067a5bu;
                PushActiveCall(0x02067a5au);
                Funcs.FUN_01FF98E8(ctx);
                PopActiveCall();
                if (IsUnwinding) {
                    if (!TryResumeAt(0x02067a5au)) {
                        return;
                    }
                }
L4:
                Cycles += CPUTiming.FetchCycles(0x02067a40u, 2, true);
;                Cycles += CPUTiming.ReadWordCycles(0x02067ae0u);
                ctx.R0 = 0x0219c148u;
                // R4 is the loop index and R5 the stored value, and both start at 0.
                ctx.R5 = ctx.R4;
L5:
// Note: combined from 2 block entries
                Cycles += CPUTiming.FetchCycles(0x02067a40u, 1, true) + CPUTiming.FetchCycles(0x02067a60u, 4, true);
;                NoteBlock(ctx, 0x02067a5eu);
                if (Cycles >= NextEvent) {
                    HandleEvents(ctx, 0x02067a5eu);
                }
                // Scaling the index by four gives word offsets 0 and 4 from 0x0219c148.
                ctx.R1 = ctx.R4 << 2;
                ctx.R4 = ctx.R4 + 1u;
                Memory.Write32(ctx.R0 + ctx.R1, ctx.R5);
                uint val7 = ctx.R4;
                uint val8 = 2u;
                uint val9 = val7 - val8;
                ctx.N = (int)val9 < 0; ctx.Z = val9 == 0; ctx.C = (val7 >= val8); ctx.V = (((int)(val7 ^ val8) & (int)(val7 ^ val9)) < 0);
                // N != V is the signed less-than test on R4 − 2. After the first pass, 1 − 2 = −1
                // sets N with V clear, so the loop repeats. After the second pass, 2 − 2 = 0 ends
                // it, so exactly two words are written.
                if (ctx.N != ctx.V) {
                    Cycles += CPUTiming.JumpCycles(0x02067a5eu, true);
                    goto L5;
                }
                Cycles += CPUTiming.FetchCycles(0x02067a60u, 2, true);
;                Cycles += CPUTiming.JumpCycles(0x0205ea1cu, true);
                ctx.R14 = 0x02067a6du;
                PushActiveCall(0x02067a6cu);
                Funcs.FUN_0205EA1C(ctx);
                PopActiveCall();
                if (IsUnwinding) {
                    if (!TryResumeAt(0x02067a6cu)) {
                        return;
                    }
                }
L6:
                Cycles += CPUTiming.FetchCycles(0x02067a60u, 8, true);
;                Cycles += CPUTiming.ReadWordCycles(0x02067ae4u);
                ctx.R1 = 0xffffu;
                Cycles += CPUTiming.ReadWordCycles(0x02067ad0u);
                ctx.R0 = 0x0219c078u;
                ctx.R2 = 16u;
                Memory.Write16(ctx.R0 + 24, (ushort)(ctx.R1));
                Cycles += CPUTiming.ReadWordCycles(0x02067ae8u);
                ctx.R0 = 0x0219c1e8u;
                uint val10 = ctx.R5;
                uint val11 = 0u;
                uint val12 = val10 + val11;
                // Adding zero copies R5 into R1 and sets all four flags, as a flag-setting move
                // does. R1 is the second argument, alongside R0 = 0x0219c1e8 and R2 = 16.
                ctx.N = (int)val12 < 0; ctx.Z = val12 == 0; ctx.C = (val12 < val10); ctx.V = (((int)(val10 ^ val12) & (int)(val11 ^ val12)) < 0);
                ctx.R1 = val12;
                Cycles += 2;
                ctx.R14 = 0x02067a7du;
                PushActiveCall(0x02067a7cu);
                Funcs.FUN_01FF98E8(ctx);
                PopActiveCall();
                if (IsUnwinding) {
                    if (!TryResumeAt(0x02067a7cu)) {
                        return;
                    }
                }
L7:
                Cycles += CPUTiming.FetchCycles(0x02067a60u, 2, true) + CPUTiming.FetchCycles(0x02067a80u, 6, true);
;                Cycles += CPUTiming.ReadWordCycles(0x02067aecu);
                ctx.R0 = 0x0219c278u;
                ctx.R1 = 2u;
                // R5 is written as a byte to offset 16 of 0x0219c278 and to the first byte of
                // 0x0219c2f8.
                Memory.Write8(ctx.R0 + 16, (byte)(ctx.R5));
                Cycles += CPUTiming.ReadWordCycles(0x02067af0u);
                ctx.R0 = 0x0219c2f8u;
                Cycles += CPUTiming.ReadWordCycles(0x02067af4u);
                ctx.R3 = 0x02100248u;
                Memory.Write8(ctx.R0, (byte)(ctx.R5));
                // 2 shifted left by 30 gives 0x80000000, the value for every table word. R0 = 12
                // is the stride in bytes.
                ctx.R1 = ctx.R1 << 30;
                ctx.R0 = 12u;
L8:
                Cycles += CPUTiming.FetchCycles(0x02067a80u, 9, true);
;                NoteBlock(ctx, 0x02067a8cu);
                if (Cycles >= NextEvent) {
                    HandleEvents(ctx, 0x02067a8cu);
                }
                ctx.R2 = ctx.R5;
                // Each pass computes 0x02100248 + 12 × R5 and writes 0x80000000 to the three words
                // there. For example, R5 = 3 gives 0x0210026C, with words at +0, +4 and +8.
                uint val13 = ctx.R0 * ctx.R2;
                ctx.R2 = val13;
                ctx.R4 = ctx.R3 + ctx.R2;
                Memory.Write32(ctx.R4 + 8, ctx.R1);
                Memory.Write32(ctx.R4 + 4, ctx.R1);
                ctx.R5 = ctx.R5 + 1u;
                Memory.Write32(ctx.R3 + ctx.R2, ctx.R1);
                uint val14 = ctx.R5;
                uint val15 = 10u;
                uint val16 = val14 - val15;
                ctx.N = (int)val16 < 0; ctx.V = (((int)(val14 ^ val15) & (int)(val14 ^ val16)) < 0);
                // This is signed less-than on R5 − 10, so indexes run from R5's starting value
                // through 9. Starting from 0, that covers ten entries (120 bytes).
                if (ctx.N != ctx.V) {
                    Cycles += CPUTiming.JumpCycles(0x02067a8cu, true);
                    goto L8;
                }
                Cycles += CPUTiming.FetchCycles(0x02067a80u, 1, true) + CPUTiming.FetchCycles(0x02067aa0u, 14, true);
;                ctx.R1 = 0u;
                Cycles += CPUTiming.ReadWordCycles(0x02067af8u);
                ctx.R0 = 0x020ff98cu;
                // NOT of zero yields 0xFFFFFFFF for offset 32 of the 0x020ff98c block. Offset 28
                // gets the same value just before the return.
                ctx.R1 = ~ctx.R1;
                Memory.Write32(ctx.R0 + 32, ctx.R1);
                Cycles += CPUTiming.ReadWordCycles(0x02067ad8u);
                ctx.R0 = 0x0219c0f8u;
                ctx.R4 = 0u;
                // Clears four consecutive words from 0x0219c0f8, plus offset 124 of the 0x0219c078
                // block.
                Memory.Write32(ctx.R0 + 12, ctx.R4);
                Memory.Write32(ctx.R0 + 8, ctx.R4);
                Memory.Write32(ctx.R0 + 4, ctx.R4);
                Cycles += CPUTiming.ReadWordCycles(0x02067ad0u);
                ctx.R5 = 0x0219c078u;
                Memory.Write32(ctx.R0, ctx.R4);
                Memory.Write32(ctx.R5 + 124, ctx.R4);
                // Offset 120 holds a code address. When it is nonzero, that address is called
                // through LookupFunc and the slot is cleared afterward; when it is zero, both
                // steps are skipped.
                ctx.R0 = Loads.Word(ctx.R5 + 120);
                uint val17 = ctx.R0;
                uint val18 = 0u;
                uint val19 = val17 - val18;
                ctx.N = (int)val19 < 0; ctx.Z = val19 == 0; ctx.C = (val17 >= val18); ctx.V = (((int)(val17 ^ val18) & (int)(val17 ^ val19)) < 0);
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02067ac0u, true);
                    goto L10;
                }
                Cycles += CPUTiming.FetchCycles(0x02067aa0u, 1, true);
// The return address 0x02067abf resumes at L9 in Thumb state. JumpCycles uses bit 0 of the target
// to choose the timing.
;                uint target = ctx.R0; ctx.R14 = 0x02067abfu; Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0); ctx.R14 = 0x02067abfu; LookupFunc(target)(ctx);
                if (IsUnwinding) {
                    if (!TryResumeAt(0x02067abeu)) {
                        return;
                    }
                }
L9:
                Cycles += CPUTiming.FetchCycles(0x02067aa0u, 1, true);
// The slot is cleared with R4 only after the called code returns.
;                Memory.Write32(ctx.R5 + 120, ctx.R4);
                uint target0;
L10:
                do {
                    // The loop repeats only when the popped target is this block's own address.
                    // Every other outcome leaves through a goto, the range check or the indirect
                    // jump.
                    Cycles += 1 + CPUTiming.FetchCycles(0x02067ac0u, 5, true);
;                    ctx.R1 = 0u;
                    Cycles += CPUTiming.ReadWordCycles(0x02067af8u);
                    ctx.R0 = 0x020ff98cu;
                    uint val20 = ~ctx.R1; ctx.N = (int)val20 < 0; ctx.Z = val20 == 0;
                    ctx.R1 = val20;
                    Memory.Write32(ctx.R0 + 28, ctx.R1);
                    // Pops R3, R4, R5 and the return target from SP upward, reversing the
                    // prologue's push, then raises SP by 16.
                    uint sp0 = ctx.R13; uint ea0; 
                    ea0 = sp0;
                    ctx.R3 = Memory.Read32(ea0);
                    ea0 = ea0 + 4u;
                    ctx.R4 = Memory.Read32(ea0);
                    ea0 = ea0 + 4u;
                    ctx.R5 = Memory.Read32(ea0);
                    ea0 = ea0 + 4u;
                    target0 = Memory.Read32(ea0);
                    Cycles -= CPUTiming.SequentialSaving(ea0 - 12u, 4, false);
                    ;                    ctx.R13 = sp0 + 16u;
                    Cycles += CPUTiming.JumpCycles(target0, (target0 & 1) != 0);
                    // A popped target equal to the caller's return address ends the routine
                    // normally at L11.
                    if ((target0 & ~1u) == lr) {
                        goto L11;
                    }
                    // Popped targets that match a label inside this routine continue there.
                    switch (target0 & ~1u) {
                    case 0x02067a26u: goto L3;
                    case 0x02067a5eu: goto L5;
                    case 0x02067a8cu: goto L8;
                    case 0x02067abeu: goto L9;
                    }
                } while ((target0 & ~1u) == 0x02067ac0u);
                // Unsigned subtraction makes targets below 0x02067a0a wrap to large values, so one
                // compare tests 0x02067a0a through 0x02067afb. A target in that range without a
                // matching label raises JumpError.
                if ((target0 & ~1u) - 0x02067a0au < 242) { // Function range
                    throw JumpError("FUN_02067A08", 0x02067ac8u, target0);
                }
                // Targets outside the routine are jumped to indirectly. TailJump then receives the
                // R14 value read before the jump, together with the caller's return address.
                uint lr0 = ctx.R14; IndirectJump(ctx, target0); TailJump(ctx, lr0, lr);
// The Thumb bit (CPSR bit 5) is taken from bit 0 of the return address. The 0xFF mask limits the
// write to the control byte.
L11:
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((uint) target0 & 1u) << 5), 0x000000FF);            }
        }
    }
}
