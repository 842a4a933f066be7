/*
 * Runs a Thumb routine against an emulated CPU context, and every instruction's register, flag,
 * memory and cycle effect is spelled out in C#. It asks the object at 0x0219C9AC for a value
 * through a virtual call and checks the result with FUN_020C2EF8. It may then return 0 or 1 early.
 * Otherwise it sets up a record in its stack frame and repeats a pass over a linked list, calling
 * each node whose halfwords match, until bit 0 of a halfword in that record is set. It then builds
 * and checks two stack objects, calls a setup/teardown chain on a third, and returns 1 in R0. Each
 * call site is followed by an unwind/resume check, so execution can leave at any call and later
 * re-enter at the matching label.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Loads;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Reads its arguments from ctx registers and returns its result in ctx.R0: 0 when the
            /// first checks fail, 1 otherwise. R4–R7 and R13 are restored from the stack before
            /// returning. Flags and scheduler cycles change as side effects.
            /// </summary>
            public static void FUN_020659C0(RecompContext ctx)
            {
                // The decimal argument 33970624 is 0x020659C0, this routine's entry address.
                NoteEntry(33970624u);
                // Saves the caller's return address with the Thumb bit cleared. The epilogue
                // compares the popped return address with it to tell a normal return from any
                // other jump target.
                uint _ia_base = ctx.R14 & ~1u;
                // On a resumed entry this chain jumps straight to the label that was being left.
                // Each decimal value equals the address in its label; for example 33970638 is
                // 0x020659CE. Code before that label is skipped, including the register push, so
                // the stack is expected to be as it was when the routine was left.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33970638u)) goto L_020659CE;
                    if (TakePendingResume(33970656u)) goto L_020659E0;
                    if (TakePendingResume(33970662u)) goto L_020659E6;
                    if (TakePendingResume(33970682u)) goto L_020659FA;
                    if (TakePendingResume(33970684u)) goto L_020659FC;
                    if (TakePendingResume(33970698u)) goto L_02065A0A;
                    if (TakePendingResume(33970712u)) goto L_02065A18;
                    if (TakePendingResume(33970722u)) goto L_02065A22;
                    if (TakePendingResume(33970742u)) goto L_02065A36;
                    if (TakePendingResume(33970748u)) goto L_02065A3C;
                    if (TakePendingResume(33970758u)) goto L_02065A46;
                    if (TakePendingResume(33970796u)) goto L_02065A6C;
                    if (TakePendingResume(33970798u)) goto L_02065A6E;
                    if (TakePendingResume(33970808u)) goto L_02065A78;
                    if (TakePendingResume(33970824u)) goto L_02065A88;
                    if (TakePendingResume(33970826u)) goto L_02065A8A;
                    if (TakePendingResume(33970834u)) goto L_02065A92;
                    if (TakePendingResume(33970846u)) goto L_02065A9E;
                    if (TakePendingResume(33970858u)) goto L_02065AAA;
                    if (TakePendingResume(33970864u)) goto L_02065AB0;
                    if (TakePendingResume(33970884u)) goto L_02065AC4;
                    if (TakePendingResume(33970892u)) goto L_02065ACC;
                    if (TakePendingResume(33970898u)) goto L_02065AD2;
                    if (TakePendingResume(33970904u)) goto L_02065AD8;
                    if (TakePendingResume(33970910u)) goto L_02065ADE;
                    if (TakePendingResume(33970918u)) goto L_02065AE6;
                    if (TakePendingResume(33970922u)) goto L_02065AEA;
                    if (TakePendingResume(33970924u)) goto L_02065AEC;
                }
                // Charges the first block's fetch cost up front, and before touching memory gives
                // pending scheduler events a chance to run.
                Scheduler.Cycles += FetchCycles(33970624u, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx,33970624u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                 HandleEvents(ctx, 0x020659C0u);
                /* push {r4, r5, r6, r7, lr} */
                uint _ifa = ctx.R13;
                // Emulates push {r4-r7, lr}: five words go below the old SP in ascending register
                // order, and the saved LR ends up at the highest address.
                uint _sa_base = _ifa - 20;
                Memory.Write32(_sa_base + 0, ctx.R4);
                Memory.Write32(_sa_base + 4, ctx.R5);
                Memory.Write32(_sa_base + 8, ctx.R6);
                Memory.Write32(_sa_base + 12, ctx.R7);
                // The saved LR slot is what the final pop reads as the return address.
                Memory.Write32(_sa_base + 16, ctx.R14);
                // Sequential accesses are cheaper than separate ones, so the burst saving is taken
                // back off the cycle total.
                Scheduler.Cycles -= SequentialSaving(_sa_base, 5, true);
                // SP is lowered only after all five stores, matching the 20 bytes written. The
                // next instruction then reserves 0x6C more bytes for locals, so the frame runs
                // from SP+0x00 to SP+0x6B.
                ctx.R13 = _ifa - 20;
                /* sub r13, #0x6C */
                ctx.R13 = ctx.R13 - 108;
                /* ldr    r4, =0x0219C9AC */
                /* CPUTiming: read32 cycles 1*/
                Scheduler.Cycles += ReadWordCycles(0x02065AF0u);
                // The literal-pool read at 0x02065AF0 is charged as a cycle cost, but the loaded
                // value is written directly as a constant. R4 keeps this object pointer for the
                // virtual call and for the first argument of FUN_020C2EF8.
                ctx.R4 = 0x0219C9ACu;
                /* adds   r0, r4, #0x0 */
                { uint opAdc = ctx.R4; uint opBdc = 0x0; uint res = opAdc + opBdc; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opAdc; ctx.V = (int)((opAdc ^ res) & (opBdc ^ res)) < 0; ctx.R0 = res; }
                /* ldr    r1, [r0, #0x0] */
                ctx.R1 = Word(ctx.R0);
                /* ldr    r1, [r1, #0x1c] */
                ctx.R1 = Word(ctx.R1 + 28);
                /* blx    r1 */
                { uint target = ctx.R1; ctx.R14 = 0x020659CFu; Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0u); ctx.R14 = 0x020659CFu; LookupFunc(target).Invoke(ctx); }
                // The blx goes through LookupFunc and is not bracketed by
                // PushActiveCall/PopActiveCall like the direct calls. It still checks for
                // unwinding, so a suspension inside the callee can resume at L_020659CE.
                if (IsUnwinding && !TryResumeAt(0x020659CEu)) return;
                // The virtual call's result moves to R2 and becomes the third argument of
                // FUN_020C2EF8.
                L_020659CE:
                Scheduler.Cycles += FetchCycles(0x020659C0u, 9, true);
                /* mov    r2, r0 */
                ctx.R2 = ctx.R0;
                /* ldr    r0, =0x00001006 */
                /* CPUTiming: read32 cycles 1*/
                Scheduler.Cycles += ReadWordCycles(0x02065AF4u);
                // 0x1006 is stored at [SP], the stack slot for a fifth argument under the ARM
                // calling convention. R3 = SP+4 points to a word that FUN_020C2EF8 may fill in; it
                // is tested right after the call.
                ctx.R0 = 0x1006;
                /* add    r3, r13, #0x4 */
                ctx.R3 = ctx.R13 + 0x4;
                /* str    r0, [r13, #0x0] */
                Memory.Write32(ctx.R13, ctx.R0);
                /* adds   r0, r4, #0x0 */
                { uint opAdc = ctx.R4; uint opBdc = 0x0; uint res = opAdc + opBdc; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opAdc; ctx.V = (int)((opAdc ^ res) & (opBdc ^ res)) < 0; ctx.R0 = res; }
                /* ldr    r4, =0x0219C078 */
                /* CPUTiming: read32 cycles 1*/
                Scheduler.Cycles += ReadWordCycles(0x02065AF8u);
                // R4 now switches to the second base address. Its fields at +0x64, +0x74, +0x12
                // and +0x58 are read later; only +0x64 is used here, as the second argument.
                ctx.R4 = 0x0219C078u;
                /* ldr    r1, [r4, #0x64] */
                ctx.R1 = Word(ctx.R4 + 100);
                /* bl     FUN_020C2EF8 */
                Scheduler.Cycles += JumpCycles(0x020C2EF8u, true);
                // LR gets the return address plus 1, the Thumb bit, as a real bl would set it. The
                // resume label matches the address without that bit.
                ctx.R14 = 0x020659E1u;
                PushActiveCall(0x020659E0u);
                // Direct calls are wrapped in PushActiveCall/PopActiveCall with the return-point
                // address, and the unwinding check that follows uses the same address.
                Funcs.FUN_020C2EF8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020659E0u)) return;
                // A zero result from FUN_020C2EF8 goes to L_02065AEA, so the routine returns 0.
                L_020659E0:
                Scheduler.Cycles += FetchCycles(0x020659E0u, 2, true);
                /* cmp    r0, #0x0 */
                { uint _cA = ctx.R0; uint _cB = 0x0; uint _cR = _cA - _cB; ctx.Z = _cR == 0; ctx.C = _cA >= _cB; ctx.V = (int)((_cA ^ _cB) & (_cA ^ _cR)) < 0; }
                /* bne    L_020659E6 */
                if (!ctx.Z)
                {
                    /* CPUTiming: conditional branch taken*/
                    Scheduler.Cycles += JumpCycles(0x020659E6u, true);
                }
                else
                {
                    /* CPUTiming: conditional branch not taken*/
                    Scheduler.Cycles += FetchCycles(0x020659E0u, 1, true);
                    /* b      L_02065AEA */
                    Scheduler.Cycles += JumpCycles(0x02065AEAu, true);
                    goto L_02065AEA;
                }
                // The word FUN_020C2EF8 may have written at SP+4 must be zero to continue. Any
                // nonzero value also returns 0.
                L_020659E6:
                Scheduler.Cycles += FetchCycles(0x020659E0u, 3, true);
                /* ldr    r0, [r13, #0x4] */
                ctx.R0 = Word(ctx.R13 + 4);
                /* cmp    r0, #0x0 */
                { uint _cA = ctx.R0; uint _cB = 0x0; uint _cR = _cA - _cB; ctx.Z = _cR == 0; ctx.C = _cA >= _cB; ctx.V = (int)((_cA ^ _cB) & (_cA ^ _cR)) < 0; }
                /* bne    L_02065AEA */
                if (!ctx.Z)
                {
                    /* CPUTiming: conditional branch taken*/
                    Scheduler.Cycles += JumpCycles(0x02065AEAu, true);
                    // Both early failure exits share L_02065AEA, which sets R0 to 0 before the
                    // common epilogue.
                    goto L_02065AEA;
                }
                /* CPUTiming: conditional branch not taken*/
                Scheduler.Cycles += FetchCycles(0x020659E0u, 5, true);
                /* movs   r0, #0x1 */
                ctx.R0 = 0x1;
                /* ldr    r1, [r4, #0x74] */
                ctx.R1 = Word(ctx.R4 + 116);
                /* lsls   r0, r0, #0x10 */
                ctx.R0 = ctx.R0 << 16;
                /* tst    r0, r1 */
                { uint res = ctx.R0 & ctx.R1; ctx.Z = res == 0; }
                /* beq    L_020659FA */
                if (ctx.Z)
                {
                    /* CPUTiming: conditional branch taken*/
                    Scheduler.Cycles += JumpCycles(0x020659FAu, true);
                }
                else
                {
                    /* CPUTiming: conditional branch not taken*/
                    Scheduler.Cycles += FetchCycles(0x020659E0u, 2, true);
                    /* movs   r0, #0x1 */
                    ctx.R0 = 0x1;
                    /* b      L_020659FC */
                    Scheduler.Cycles += JumpCycles(0x020659FCu, true);
                    // R0 becomes 1 when bit 16 (1 << 16 = 0x10000) of the word at base+0x74 is
                    // set. For example, 0x00012345 & 0x10000 is nonzero, so R0 = 1 and the main
                    // path continues. With 0x0000FFFF, R0 = 0 and the routine returns 1 without
                    // doing anything else.
                    goto L_020659FC;
                }
                // Bit 16 clear: R0 = 0, so the beq at L_020659FC goes to L_02065AE6 and the
                // routine returns 1.
                L_020659FA:
                Scheduler.Cycles += FetchCycles(0x020659E0u, 1, true);
                /* movs   r0, #0x0 */
                ctx.R0 = 0x0;
                // Joins the two flag outcomes. Only R0 = 1 (bit 16 set) reaches the main body
                // below.
                L_020659FC:
                Scheduler.Cycles += FetchCycles(0x020659E0u, 2, true);
                /* cmp    r0, #0x0 */
                { uint _cA = ctx.R0; uint _cB = 0x0; uint _cR = _cA - _cB; ctx.Z = _cR == 0; ctx.C = _cA >= _cB; ctx.V = (int)((_cA ^ _cB) & (_cA ^ _cR)) < 0; }
                /* beq    L_02065AE6 */
                if (ctx.Z)
                {
                    /* CPUTiming: conditional branch taken*/
                    Scheduler.Cycles += JumpCycles(0x02065AE6u, true);
                    goto L_02065AE6;
                }
                /* CPUTiming: conditional branch not taken*/
                Scheduler.Cycles += FetchCycles(0x02065A00u, 5, true);
                /* ldr    r1, =0x021002C4 */
                /* CPUTiming: read32 cycles 1*/
                Scheduler.Cycles += ReadWordCycles(0x02065AFCu);
                // R4 is cleared here and, being callee-saved, still holds 0 after each call. That
                // zero is copied in as the last argument of FUN_02024700, FUN_020624FC and
                // FUN_020326DC.
                ctx.R1 = 0x021002C4u;
                /* movs   r0, #0x0 */
                ctx.R0 = 0x0;
                /* movs   r4, #0x0 */
                { uint res = 0x0; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.R4 = res; }
                /* bl     FUN_0205CE78 */
                Scheduler.Cycles += JumpCycles(0x0205CE78u, true);
                ctx.R14 = 0x02065A0Bu;
                PushActiveCall(0x02065A0Au);
                Funcs.FUN_0205CE78(ctx);
                PopActiveCall();
                // A nonzero result from FUN_0205CE78 skips the main body and returns 1, so it acts
                // as a veto without failing the routine.
                if (IsUnwinding && !TryResumeAt(0x02065A0Au)) return;
                L_02065A0A:
                Scheduler.Cycles += FetchCycles(0x02065A00u, 2, true);
                /* cmp    r0, #0x0 */
                { uint _cA = ctx.R0; uint _cB = 0x0; uint _cR = _cA - _cB; ctx.Z = _cR == 0; ctx.C = _cA >= _cB; ctx.V = (int)((_cA ^ _cB) & (_cA ^ _cR)) < 0; }
                /* bne    L_02065AE6 */
                if (!ctx.Z)
                {
                    /* CPUTiming: conditional branch taken*/
                    Scheduler.Cycles += JumpCycles(0x02065AE6u, true);
                    goto L_02065AE6;
                }
                /* CPUTiming: conditional branch not taken*/
                Scheduler.Cycles += FetchCycles(0x02065A00u, 5, true);
                /* movs   r0, #0x8 */
                ctx.R0 = 0x8;
                /* movs   r1, #0x3 */
                ctx.R1 = 0x3;
                /* adds   r2, r4, #0x0 */
                { uint opAdc = ctx.R4; uint opBdc = 0x0; uint res = opAdc + opBdc; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opAdc; ctx.V = (int)((opAdc ^ res) & (opBdc ^ res)) < 0; ctx.R2 = res; }
                /* bl     FUN_02024700 */
                Scheduler.Cycles += JumpCycles(0x02024700u, true);
                // FUN_02024700 gets (8, 3, 0). FUN_02024758 gets the same first two arguments, 8
                // and 3, near the end of the main path, so the two calls bracket all the work in
                // between.
                ctx.R14 = 0x02065A19u;
                PushActiveCall(0x02065A18u);
                Funcs.FUN_02024700(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02065A18u)) return;
                L_02065A18:
                Scheduler.Cycles += FetchCycles(0x02065A00u, 4, true) + FetchCycles(0x02065A20u, 1, true);
                /* ldr    r5, =0x0219C078 */
                /* CPUTiming: read32 cycles 1*/
                Scheduler.Cycles += ReadWordCycles(0x02065AF8u);
                // R5 is loaded with the same base as R4 had before R4 was zeroed. R5 is
                // callee-saved, so it survives the calls up to the loop, which reloads both R4 and
                // R5 itself.
                ctx.R5 = 0x0219C078u;
                /* adds   r1, r4, #0x0 */
                { uint opAdc = ctx.R4; uint opBdc = 0x0; uint res = opAdc + opBdc; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opAdc; ctx.V = (int)((opAdc ^ res) & (opBdc ^ res)) < 0; ctx.R1 = res; }
                /* ldrh   r0, [r5, #0x12] */
                ctx.R0 = Halfword(ctx.R5 + 18);
                /* bl     FUN_020624FC */
                Scheduler.Cycles += JumpCycles(0x020624FCu, true);
                ctx.R14 = 0x02065A23u;
                PushActiveCall(0x02065A22u);
                // Called with the halfword at base+0x12 and the zero in R4.
                Funcs.FUN_020624FC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02065A22u)) return;
                L_02065A22:
                Scheduler.Cycles += FetchCycles(0x02065A20u, 10, true);
                /* movs   r0, #0x1 */
                ctx.R0 = 0x1;
                /* str    r0, [r13, #0x0] */
                Memory.Write32(ctx.R13, ctx.R0);
                /* ldr    r1, [r5, #0x58] */
                ctx.R1 = Word(ctx.R5 + 88);
                /* ldr    r2, =0x00001006 */
                /* CPUTiming: read32 cycles 1*/
                Scheduler.Cycles += ReadWordCycles(0x02065AF4u);
                // FUN_020326DC gets R0 = SP+0x48 (a record in this frame), R1 = word at (word at
                // base+0x58)+0xC plus 0xA4, R2 = 0x1006, R3 = 0 and a stack argument of 1 at [SP],
                // which replaces the earlier 0x1006.
                ctx.R2 = 0x1006;
                /* ldr    r1, [r1, #0xc] */
                ctx.R1 = Word(ctx.R1 + 12);
                /* add    r0, r13, #0x48 */
                ctx.R0 = ctx.R13 + 0x48;
                /* adds   r1, #0xa4 */
                ctx.R1 = ctx.R1 + 0xa4;
                /* adds   r3, r4, #0x0 */
                { uint opAdc = ctx.R4; uint opBdc = 0x0; uint res = opAdc + opBdc; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opAdc; ctx.V = (int)((opAdc ^ res) & (opBdc ^ res)) < 0; ctx.R3 = res; }
                /* bl     FUN_020326DC */
                Scheduler.Cycles += JumpCycles(0x020326DCu, false);
                ctx.R14 = 0x02065A37u;
                PushActiveCall(0x02065A36u);
                Funcs.FUN_020326DC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02065A36u)) return;
                // R6 = SP+0x3C, a three-word buffer passed to every node callback, and R7 = 1, the
                // "keep looping" value. Both are callee-saved and keep these values through the
                // loop's calls.
                L_02065A36:
                Scheduler.Cycles += FetchCycles(0x02065A20u, 3, true);
                /* add    r6, r13, #0x3c */
                ctx.R6 = ctx.R13 + 0x3c;
                /* movs   r7, #0x1 */
                ctx.R7 = 0x1;
                /* b      L_02065A78 */
                Scheduler.Cycles += JumpCycles(0x02065A78u, true);
                // The first test of the record's bit happens before any list pass, so if
                // FUN_020326DC already left the bit set, the list is never walked.
                goto L_02065A78;
                // Outer loop head. Events are checked here because this is reached by a backward
                // branch, which keeps the loop from running past a scheduler deadline.
                L_02065A3C:
                Scheduler.Cycles += FetchCycles(0x02065A20u, 2, true) + FetchCycles(0x02065A40u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02065A3Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                 HandleEvents(ctx, 0x02065A3Cu);
                /* ldr    r0, =0x0219C078 */
                /* CPUTiming: read32 cycles 1*/
                Scheduler.Cycles += ReadWordCycles(0x02065AF8u);
                // R4 is reused for the constant 0x1006 that node halfwords are compared with. The
                // zero R4 held before is no longer needed.
                ctx.R0 = 0x0219C078u;
                /* ldr    r4, =0x00001006 */
                /* CPUTiming: read32 cycles 1*/
                Scheduler.Cycles += ReadWordCycles(0x02065AF4u);
                // The list head is the word at +0x14 of the object whose pointer sits at
                // base+0x58.
                ctx.R4 = 0x1006;
                /* ldr    r0, [r0, #0x58] */
                ctx.R0 = Word(ctx.R0 + 88);
                /* ldr    r5, [r0, #0x14] */
                ctx.R5 = Word(ctx.R0 + 20);
                /* b      L_02065A6E */
                Scheduler.Cycles += JumpCycles(0x02065A6Eu, true);
                // Enters at the null test, so an empty list (head 0) goes straight to
                // FUN_02032774.
                goto L_02065A6E;
                // Inner loop body, run once per list node in R5. Events are checked on each pass
                // for the same reason as at the outer loop head.
                L_02065A46:
                Scheduler.Cycles += FetchCycles(0x02065A40u, 3, true);
                // A node is called only when its halfword at +0x20 equals 0x1006 and its halfword
                // at +0x22 equals the halfword pointed to by the word at SP+0x68. That word lies
                // 0x20 bytes into the record at SP+0x48.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02065A46u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                 HandleEvents(ctx, 0x02065A46u);
                /* ldrh   r0, [r5, #0x20] */
                ctx.R0 = Halfword(ctx.R5 + 32);
                /* cmp    r0, r4 */
                { uint _cR = ctx.R0 - ctx.R4; ctx.Z = _cR == 0; }
                /* bne    L_02065A6C */
                if (!ctx.Z)
                {
                    /* CPUTiming: conditional branch taken*/
                    Scheduler.Cycles += JumpCycles(0x02065A6Cu, true);
                }
                else
                {
                    /* CPUTiming: conditional branch not taken*/
                    Scheduler.Cycles += FetchCycles(0x02065A40u, 5, true);
                    /* ldr    r0, [r13, #0x68] */
                    ctx.R0 = Word(ctx.R13 + 104);
                    /* ldrh   r1, [r5, #0x22] */
                    ctx.R1 = Halfword(ctx.R5 + 34);
                    /* ldrh   r2, [r0, #0x0] */
                    ctx.R2 = Halfword(ctx.R0);
                    /* cmp    r2, r1 */
                    { uint _cR = ctx.R2 - ctx.R1; ctx.Z = _cR == 0; }
                    /* bne    L_02065A6C */
                    if (!ctx.Z)
                    {
                        /* CPUTiming: conditional branch taken*/
                        Scheduler.Cycles += JumpCycles(0x02065A6Cu, true);
                    }
                    else
                    {
                        /* CPUTiming: conditional branch not taken*/
                        Scheduler.Cycles += FetchCycles(0x02065A40u, 5, true) + FetchCycles(0x02065A60u, 6, true);
                        /* ldr    r1, [r0, #0x4] */
                        ctx.R1 = Word(ctx.R0 + 4);
                        /* str    r1, [r13, #0x3c] */
                        Memory.Write32(ctx.R13 + 60, ctx.R1);
                        /* ldr    r1, [r0, #0x8] */
                        ctx.R1 = Word(ctx.R0 + 8);
                        /* str    r1, [r13, #0x40] */
                        Memory.Write32(ctx.R13 + 64, ctx.R1);
                        /* ldr    r0, [r0, #0xc] */
                        ctx.R0 = Word(ctx.R0 + 12);
                        /* mov    r1, r6 */
                        ctx.R1 = ctx.R6;
                        /* str    r0, [r13, #0x44] */
                        Memory.Write32(ctx.R13 + 68, ctx.R0);
                        /* adds   r0, r5, #0x0 */
                        { uint opAdc = ctx.R5; uint opBdc = 0x0; uint res = opAdc + opBdc; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opAdc; ctx.V = (int)((opAdc ^ res) & (opBdc ^ res)) < 0; ctx.R0 = res; }
                        /* ldr    r2, [r0, #0x0] */
                        ctx.R2 = Word(ctx.R0);
                        /* ldr    r2, [r2, #0x18] */
                        ctx.R2 = Word(ctx.R2 + 24);
                        /* blx    r2 */
                        { uint target = ctx.R2; ctx.R14 = 0x02065A6Du; Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0u); ctx.R14 = 0x02065A6Du; LookupFunc(target).Invoke(ctx); }
                        // Before the call, the three words at +4, +8 and +0xC of that pointed-to
                        // block are copied into the SP+0x3C buffer, and the node's virtual slot
                        // 0x18 is called with (node, buffer). Like the earlier blx, this indirect
                        // call has no PushActiveCall bracket but can still resume.
                        if (IsUnwinding && !TryResumeAt(0x02065A6Cu)) return;
                    }
                }
                // Both non-matching nodes and called nodes reach this step, which follows the next
                // pointer at node+0xC.
                L_02065A6C:
                Scheduler.Cycles += FetchCycles(0x02065A60u, 1, true);
                /* ldr    r5, [r5, #0xc] */
                ctx.R5 = Word(ctx.R5 + 12);
                // A null next pointer ends the list pass; any other value goes back to L_02065A46
                // for the next node.
                L_02065A6E:
                Scheduler.Cycles += FetchCycles(0x02065A60u, 2, true);
                /* cmp    r5, #0x0 */
                { uint _cA = ctx.R5; uint _cB = 0x0; uint _cR = _cA - _cB; ctx.N = (int)_cR < 0; ctx.Z = _cR == 0; ctx.C = _cA >= _cB; ctx.V = (int)((_cA ^ _cB) & (_cA ^ _cR)) < 0; }
                /* bne    L_02065A46 */
                if (!ctx.Z)
                {
                    /* CPUTiming: conditional branch taken*/
                    Scheduler.Cycles += JumpCycles(0x02065A46u, true);
                    goto L_02065A46;
                }
                /* CPUTiming: conditional branch not taken*/
                Scheduler.Cycles += FetchCycles(0x02065A60u, 3, true);
                /* add    r0, r13, #0x48 */
                ctx.R0 = ctx.R13 + 0x48;
                /* bl     FUN_02032774 */
                Scheduler.Cycles += JumpCycles(0x02032774u, false);
                // After each full list pass, FUN_02032774 gets the record at SP+0x48, and the
                // record's bit is then tested again.
                ctx.R14 = 0x02065A79u;
                PushActiveCall(0x02065A78u);
                Funcs.FUN_02032774(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02065A78u)) return;
                // Shifting left then right by 31 keeps only bit 0 of the halfword at SP+0x48+0x1E.
                // For 0x0003: << 31 gives 0x80000000, >> 31 gives 1, which equals 1, so R0 = 0 and
                // the loop ends. For 0x0002 the result is 0, R0 = R7 = 1 and the loop runs again.
                L_02065A78:
                Scheduler.Cycles += FetchCycles(0x02065A60u, 4, true) + FetchCycles(0x02065A80u, 2, true);
                /* add    r0, r13, #0x48 */
                ctx.R0 = ctx.R13 + 0x48;
                /* ldrh   r0, [r0, #0x1e] */
                ctx.R0 = Halfword(ctx.R0 + 30);
                /* lsls   r0, r0, #0x1f */
                ctx.R0 = ctx.R0 << 31;
                /* lsrs   r0, r0, #0x1f */
                ctx.R0 = ctx.R0 >> 31;
                /* cmp    r0, #0x1 */
                { uint _cR = ctx.R0 - 1u; ctx.Z = _cR == 0; }
                /* beq    L_02065A88 */
                if (ctx.Z)
                {
                    /* CPUTiming: conditional branch taken*/
                    Scheduler.Cycles += JumpCycles(0x02065A88u, true);
                }
                else
                {
                    /* CPUTiming: conditional branch not taken*/
                    Scheduler.Cycles += FetchCycles(0x02065A80u, 2, true);
                    /* mov    r0, r7 */
                    ctx.R0 = ctx.R7;
                    /* b      L_02065A8A */
                    Scheduler.Cycles += JumpCycles(0x02065A8Au, true);
                    // Bit 0 is clear, so R0 takes R7's value 1 and the bne at L_02065A8A loops
                    // back to L_02065A3C.
                    goto L_02065A8A;
                }
                // Bit 0 is set: R0 = 0, which ends the outer loop.
                L_02065A88:
                Scheduler.Cycles += FetchCycles(0x02065A80u, 1, true);
                /* movs   r0, #0x0 */
                ctx.R0 = 0x0;
                L_02065A8A:
                Scheduler.Cycles += FetchCycles(0x02065A80u, 2, true);
                /* cmp    r0, #0x0 */
                { uint _cA = ctx.R0; uint _cB = 0x0; uint _cR = _cA - _cB; ctx.N = (int)_cR < 0; ctx.Z = _cR == 0; ctx.C = _cA >= _cB; ctx.V = (int)((_cA ^ _cB) & (_cA ^ _cR)) < 0; }
                /* bne    L_02065A3C */
                if (!ctx.Z)
                {
                    /* CPUTiming: conditional branch taken*/
                    Scheduler.Cycles += JumpCycles(0x02065A3Cu, true);
                    // The loop has no count limit. It repeats until the record's bit reads 1.
                    goto L_02065A3C;
                }
                /* CPUTiming: conditional branch not taken*/
                Scheduler.Cycles += FetchCycles(0x02065A80u, 2, true);
                /* bl     FUN_020B2EE0 */
                Scheduler.Cycles += JumpCycles(0x020B2EE0u, true);
                ctx.R14 = 0x02065A93u;
                PushActiveCall(0x02065A92u);
                // Runs once the loop has ended. Its R0 result becomes the second argument of the
                // following FUN_020B2B28 call.
                Funcs.FUN_020B2EE0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02065A92u)) return;
                // R5 is reused as SP+0x30, the first of two stack objects. The second, at SP+0x24,
                // is built from the first.
                L_02065A92:
                Scheduler.Cycles += FetchCycles(0x02065A80u, 6, true);
                /* add    r5, r13, #0x30 */
                ctx.R5 = ctx.R13 + 0x30;
                /* mov    r1, r0 */
                ctx.R1 = ctx.R0;
                /* ldr    r2, =0x020FFC57 */
                /* CPUTiming: read32 cycles 1*/
                Scheduler.Cycles += ReadWordCycles(0x02065B00u);
                // The two FUN_020B2B28 calls differ in their third argument: 0x020FFC57 here,
                // 0x020FFC83 in the second call.
                ctx.R2 = 0x020FFC57u;
                /* adds   r0, r5, #0x0 */
                { uint opAdc = ctx.R5; uint opBdc = 0x0; uint res = opAdc + opBdc; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opAdc; ctx.V = (int)((opAdc ^ res) & (opBdc ^ res)) < 0; ctx.R0 = res; }
                /* bl     FUN_020B2B28 */
                Scheduler.Cycles += JumpCycles(0x020B2B28u, true);
                ctx.R14 = 0x02065A9Fu;
                PushActiveCall(0x02065A9Eu);
                Funcs.FUN_020B2B28(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02065A9Eu)) return;
                // R4 = SP+0x24. The second object is built from the first (R1 = SP+0x30).
                L_02065A9E:
                Scheduler.Cycles += FetchCycles(0x02065A80u, 1, true) + FetchCycles(0x02065AA0u, 5, true);
                /* add    r4, r13, #0x24 */
                ctx.R4 = ctx.R13 + 0x24;
                /* ldr    r2, =0x020FFC83 */
                /* CPUTiming: read32 cycles 1*/
                Scheduler.Cycles += ReadWordCycles(0x02065B04u);
                ctx.R2 = 0x020FFC83u;
                /* mov    r0, r4 */
                ctx.R0 = ctx.R4;
                /* adds   r1, r5, #0x0 */
                { uint opAdc = ctx.R5; uint opBdc = 0x0; uint res = opAdc + opBdc; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opAdc; ctx.V = (int)((opAdc ^ res) & (opBdc ^ res)) < 0; ctx.R1 = res; }
                /* bl     FUN_020B2B28 */
                Scheduler.Cycles += JumpCycles(0x020B2B28u, true);
                ctx.R14 = 0x02065AABu;
                PushActiveCall(0x02065AAAu);
                Funcs.FUN_020B2B28(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02065AAAu)) return;
                // The SP+0x24 object is tested by FUN_020B27D8. A nonzero result skips the SP+0x08
                // work and goes directly to the cleanup at L_02065AD2.
                L_02065AAA:
                Scheduler.Cycles += FetchCycles(0x02065AA0u, 3, true);
                /* adds   r0, r4, #0x0 */
                { uint opAdc = ctx.R4; uint opBdc = 0x0; uint res = opAdc + opBdc; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opAdc; ctx.V = (int)((opAdc ^ res) & (opBdc ^ res)) < 0; ctx.R0 = res; }
                /* bl     FUN_020B27D8 */
                Scheduler.Cycles += JumpCycles(0x020B27D8u, true);
                ctx.R14 = 0x02065AB1u;
                PushActiveCall(0x02065AB0u);
                Funcs.FUN_020B27D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02065AB0u)) return;
                // Both outcomes of this test pass through L_02065AD2, so the two objects always
                // get their FUN_020B2560 calls.
                L_02065AB0:
                Scheduler.Cycles += FetchCycles(0x02065AA0u, 2, true);
                /* cmp    r0, #0x0 */
                { uint _cA = ctx.R0; uint _cB = 0x0; uint _cR = _cA - _cB; ctx.N = (int)_cR < 0; ctx.Z = _cR == 0; ctx.C = _cA >= _cB; ctx.V = (int)((_cA ^ _cB) & (_cA ^ _cR)) < 0; }
                /* bne    L_02065AD2 */
                if (!ctx.Z)
                {
                    /* CPUTiming: conditional branch taken*/
                    Scheduler.Cycles += JumpCycles(0x02065AD2u, true);
                    goto L_02065AD2;
                }
                /* CPUTiming: conditional branch not taken*/
                Scheduler.Cycles += FetchCycles(0x02065AA0u, 6, true) + FetchCycles(0x02065AC0u, 2, true);
                /* ldr    r1, =0x021A77F0 */
                /* CPUTiming: read32 cycles 1*/
                Scheduler.Cycles += ReadWordCycles(0x02065B08u);
                // 0x021A77F0 holds a pointer; the word stored there, not the address itself, is
                // passed as the second argument.
                ctx.R1 = 0x021A77F0u;
                /* add    r6, r13, #0x8 */
                ctx.R6 = ctx.R13 + 0x8;
                /* ldr    r1, [r1, #0x0] */
                ctx.R1 = Word(ctx.R1);
                /* mov    r0, r6 */
                ctx.R0 = ctx.R6;
                /* mov    r2, r5 */
                ctx.R2 = ctx.R5;
                /* adds   r3, r4, #0x0 */
                { uint opAdc = ctx.R4; uint opBdc = 0x0; uint res = opAdc + opBdc; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opAdc; ctx.V = (int)((opAdc ^ res) & (opBdc ^ res)) < 0; ctx.R3 = res; }
                /* bl     FUN_02038B3C */
                Scheduler.Cycles += JumpCycles(0x02038B3Cu, true);
                ctx.R14 = 0x02065AC5u;
                PushActiveCall(0x02065AC4u);
                // Builds the SP+0x08 object from that loaded word and the two objects at SP+0x30
                // and SP+0x24.
                Funcs.FUN_02038B3C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02065AC4u)) return;
                // FUN_0203CE5C is given the SP+0x08 object and 0. This adds does not update N and
                // Z, but the next movs sets both before the call.
                L_02065AC4:
                Scheduler.Cycles += FetchCycles(0x02065AC0u, 4, true);
                /* adds   r0, r6, #0x0 */
                { uint opAdc = ctx.R6; uint opBdc = 0x0; uint res = opAdc + opBdc; ctx.C = res < opAdc; ctx.V = (int)((opAdc ^ res) & (opBdc ^ res)) < 0; ctx.R0 = res; }
                /* movs   r1, #0x0 */
                { uint res = 0x0; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.R1 = res; }
                /* bl     FUN_0203CE5C */
                Scheduler.Cycles += JumpCycles(0x0203CE5Cu, true);
                ctx.R14 = 0x02065ACDu;
                PushActiveCall(0x02065ACCu);
                Funcs.FUN_0203CE5C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02065ACCu)) return;
                L_02065ACC:
                Scheduler.Cycles += FetchCycles(0x02065AC0u, 3, true);
                /* adds   r0, r6, #0x0 */
                { uint opAdc = ctx.R6; uint opBdc = 0x0; uint res = opAdc + opBdc; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < opAdc; ctx.V = (int)((opAdc ^ res) & (opBdc ^ res)) < 0; ctx.R0 = res; }
                /* bl     FUN_02038B5C */
                Scheduler.Cycles += JumpCycles(0x02038B5Cu, true);
                ctx.R14 = 0x02065AD3u;
                PushActiveCall(0x02065AD2u);
                // FUN_02038B5C is the last call made on the SP+0x08 object; the object is not
                // touched after it.
                Funcs.FUN_02038B5C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02065AD2u)) return;
                // FUN_020B2560 is called on SP+0x24 first, then SP+0x30, the reverse of the order
                // they were built in.
                L_02065AD2:
                Scheduler.Cycles += FetchCycles(0x02065AC0u, 3, true);
                /* add    r0, r13, #0x24 */
                ctx.R0 = ctx.R13 + 0x24;
                /* bl     FUN_020B2560 */
                Scheduler.Cycles += JumpCycles(0x020B2560u, true);
                ctx.R14 = 0x02065AD9u;
                PushActiveCall(0x02065AD8u);
                Funcs.FUN_020B2560(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02065AD8u)) return;
                L_02065AD8:
                Scheduler.Cycles += FetchCycles(0x02065AC0u, 3, true);
                /* add    r0, r13, #0x30 */
                ctx.R0 = ctx.R13 + 0x30;
                /* bl     FUN_020B2560 */
                Scheduler.Cycles += JumpCycles(0x020B2560u, true);
                ctx.R14 = 0x02065ADFu;
                PushActiveCall(0x02065ADEu);
                Funcs.FUN_020B2560(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02065ADEu)) return;
                // This call closes the pairing with the earlier FUN_02024700(8, 3, 0). Its return
                // address, 0x02065AE6, is also the success label.
                L_02065ADE:
                Scheduler.Cycles += FetchCycles(0x02065AC0u, 1, true) + FetchCycles(0x02065AE0u, 3, true);
                /* movs   r0, #0x8 */
                ctx.R0 = 0x8;
                /* movs   r1, #0x3 */
                { uint res = 0x3; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.R1 = res; }
                /* bl     FUN_02024758 */
                Scheduler.Cycles += JumpCycles(0x02024758u, true);
                ctx.R14 = 0x02065AE7u;
                PushActiveCall(0x02065AE6u);
                Funcs.FUN_02024758(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02065AE6u)) return;
                // Success exit, shared by this path, the bit-16-clear case and a nonzero
                // FUN_0205CE78 result. Each of them returns 1.
                L_02065AE6:
                Scheduler.Cycles += FetchCycles(0x02065AE0u, 2, true);
                /* movs   r0, #0x1 */
                { uint res = 0x1; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.R0 = res; }
                /* b      L_02065AEC */
                Scheduler.Cycles += JumpCycles(0x02065AECu, true);
                goto L_02065AEC;
                // Failure exit, reached only from the two FUN_020C2EF8 checks. It returns 0.
                L_02065AEA:
                Scheduler.Cycles += FetchCycles(0x02065AE0u, 1, true);
                /* movs   r0, #0x0 */
                { uint res = 0x0; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.R0 = res; }
                // Common epilogue. R0 already holds the return value, and nothing below writes R0.
                L_02065AEC:
                /* add    r13, #0x6c */
                /* CPUTiming: instruction fetch cycles */
                Scheduler.Cycles += 1 + FetchCycles(0x02065AE0u, 2, true);
                // Frees the 0x6C bytes of locals so SP points at the five saved words again.
                ctx.R13 = ctx.R13 + 0x6C;
                /* pop    {r4, r5, r6, r7, pc} */
                uint _pop_sp_base = ctx.R13;
                // Emulates pop {r4-r7, pc}: R4–R7 come back in the order they were pushed, and the
                // fifth word is the return address.
                uint _pop_addr = _pop_sp_base;
                ctx.R4 = Memory.Read32(_pop_addr + 0);
                ctx.R5 = Memory.Read32(_pop_addr + 4);
                ctx.R6 = Memory.Read32(_pop_addr + 8);
                ctx.R7 = Memory.Read32(_pop_addr + 12);
                uint _ret = Memory.Read32(_pop_addr + 16);
                // The burst-read saving is taken off the cycle total, as for the push.
                Scheduler.Cycles -= SequentialSaving(_pop_addr, 5, false);
                // SP ends 20 bytes higher, the same as on entry.
                ctx.R13 = _pop_sp_base + 20;
                Scheduler.Cycles += JumpCycles(_ret, ((_ret & 1u) != 0u));
                // A popped address equal to the entry LR (Thumb bit cleared) is a normal return.
                // The C# method then just falls through to the CPSR update and returns to its
                // caller.
                if ((_ret & ~1u) != _ia_base)
                {
                    // If the saved return slot now holds an address inside this routine, control
                    // goes to that label instead of leaving.
                    switch (_ret & ~1u)
                    {
                        case 0x020659CEu: goto L_020659CE;
                        case 0x020659E6u: goto L_020659E6;
                        case 0x020659FAu: goto L_020659FA;
                        case 0x020659FCu: goto L_020659FC;
                        case 0x02065A3Cu: goto L_02065A3C;
                        case 0x02065A46u: goto L_02065A46;
                        case 0x02065A6Cu: goto L_02065A6C;
                        case 0x02065A6Eu: goto L_02065A6E;
                        case 0x02065A78u: goto L_02065A78;
                        case 0x02065A88u: goto L_02065A88;
                        case 0x02065A8Au: goto L_02065A8A;
                        case 0x02065AD2u: goto L_02065AD2;
                        case 0x02065AE6u: goto L_02065AE6;
                        case 0x02065AEAu: goto L_02065AEA;
                        case 0x02065AECu: goto L_02065AEC;
                    }
                    // Other addresses inside the routine have no label. The unsigned subtraction
                    // covers 0x020659C2 up to 0x02065B0B. For example, 0x02065A00 - 0x020659C2 =
                    // 0x3E < 0x14A, so it throws. An address below 0x020659C2 wraps around to a
                    // huge value and passes through.
                    if ((_ret & ~1u) - 0x020659C2u < 0x14Au)
                        throw JumpError("FUN_020659C0", 0x02065AEEu, _ret);
                    // Any other address is treated as a tail jump. The current LR is kept so
                    // TailJump can link the target's return with this routine's original caller.
                    uint _tail_lr = ctx.R14;
                    IndirectJump(ctx, _ret);
                    // TailJump takes the saved LR and this routine's entry LR. The CPSR update
                    // below runs only if TailJump returns normally.
                    TailJump(ctx, _tail_lr, _ia_base);
                }
                // Bit 5 of CPSR is the Thumb state bit. It is replaced with bit 0 of the return
                // address, and every other CPSR bit is kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_ret & 1u) << 5), 0xFF);
            }
        }
    }
}
