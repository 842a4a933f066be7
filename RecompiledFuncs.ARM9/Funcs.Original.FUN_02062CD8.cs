/*
 * Runs one ARM9 Thumb routine against the emulated CPU state in ctx and guest memory through m,
 * adding to the shared Cycles counter as it goes and calling HandleEvents whenever Cycles reaches
 * NextEvent. It ORs 0x800 into the word at 0x0219c078+0x74, then, only when r0 is zero on entry,
 * calls up to two function pointers from the table at 0x0219c148 until one returns nonzero. A
 * nonzero result ends the routine at once; otherwise it calls a fixed series of routines, walks
 * two small signed-byte tables and resets fields in 112-byte records at 0x021a0bcc. It ends either
 * by storing 10 and 21 into two halfwords, when bit 1 of that flag word is set, or by calling
 * FUN_020633DC. Every call site has a matching label and resume address, so TakePendingResume can
 * re-enter the body just after a call, and both pop blocks send return addresses that point inside
 * the routine back to those labels.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;
using m = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // FUN_02062cd8
            public static void FUN_02062CD8(RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02062cd8u);
                // The link register on entry, with the Thumb bit cleared, is the address this
                // routine should return to; both pop blocks compare the popped return address
                // against it to tell a normal return from a jump elsewhere.
                uint __returnBit = ctx.R14 & ~1u;
                // With a resume pending, the prologue is skipped and control jumps to the label
                // for the matching guest address: those just after a call (for example 0x02062d18
                // → L4 after FUN_02024700) continue past that call, the rest are loop heads and
                // branch targets. If no address matches, execution falls through and starts from
                // the top.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062cf2u)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062cf4u)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062cf8u)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062d08u)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062d18u)) goto L4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062d30u)) goto L5;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062d3au)) goto L6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062d42u)) goto L7;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062d48u)) goto L8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062d58u)) goto L9;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062d60u)) goto L10;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062d68u)) goto L11;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062d78u)) goto L12;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062d7au)) goto L13;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062d80u)) goto L14;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062d8cu)) goto L15;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062da0u)) goto L16;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062dc8u)) goto L17;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062dceu)) goto L18;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062dd8u)) goto L19;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062de8u)) goto L20;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02062df6u)) goto L21;
                }
                // Timing is charged per block: FetchCycles for the instructions fetched,
                // ReadWordCycles for each literal-pool load, and JumpCycles for each taken branch
                // or call.
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062cc0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062ce0u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02062cd8u);
                // Pending events are checked here at entry and again at each loop head
                // (0x02062cf2, 0x02062d68, 0x02062d8c), so every pass of a loop compares Cycles
                // with NextEvent.
                if (Cycles >= NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02062cd8u);
                }
                // stmdb sp!,{r3,r4,r5,r6,r7,lr}
                {
                    // Pushes r3–r7 and lr as six words from sp-24 up to sp-4, lowest register at
                    // the lowest address, then lowers sp by 24; both pop blocks read them back in
                    // the same order.
                    uint a = ctx.R13;
                    uint addr = a - 24u;
                    m.Write32(addr, ctx.R3);
                    m.Write32(addr + 4u, ctx.R4);
                    m.Write32(addr + 8u, ctx.R5);
                    m.Write32(addr + 12u, ctx.R6);
                    m.Write32(addr + 16u, ctx.R7);
                    m.Write32(addr + 20u, ctx.R14);
                    // The push's memory timing is taken off Cycles through SequentialSaving rather
                    // than added; the pop blocks do the same.
                    Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, true);
                    ctx.R13 = a - 24u;
                }
                // ldr r6,=0x0219c078
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062df8u);
                // r6 holds 0x0219c078 as a base until L10 replaces it. The next steps OR 2 << 10 =
                // 0x800 into the word at +0x74 and write it back, and set r1 = 0 as the "no
                // callback result yet" value that L2 and L3 test.
                ctx.R6 = 0x0219c078u;
                // mov r2,#0x2
                ctx.R2 = 2u;
                // ldr r3,[r6,#0x74]
                ctx.R3 = Word(ctx.R6 + 0x74u);
                // lsl r2,r2,#0xa
                ctx.R2 = ctx.R2 << 10;
                // orr r2,r3
                ctx.R2 = ctx.R2 | ctx.R3;
                // mov r1,#0x0
                ctx.R1 = 0u;
                // str r2,[r6,#0x74]
                m.Write32(ctx.R6 + 0x74u, ctx.R2);
                // cmp r0,#0x0
                ctx.Z = ctx.R0 == 0u;
                // bne LAB_02062d08
                if (!ctx.Z) {
                    // Taken when the argument r0 is nonzero: the callback loop is skipped and L3
                    // sees r1 = 0, so the reset path still runs.
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062d08u, true);
                    goto L3;
                }
                // r0 == 0: sets up the loop with r4 = 0 as the table index and r5 = 0x0219c148 as
                // the base of the function-pointer table.
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062ce0u, 3, true);
                // mov r4,r1
                ctx.R4 = ctx.R1;
                // ldr r5,=0x0219c148
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062dfcu);
                ctx.R5 = 0x0219c148u;
                // b LAB_02062cf8
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062cf8u, true);
                goto L2;
                // Loop body: calls the table entry held in r0. LookupFunc resolves the guest
                // address to a handler, and bit 0 of the target selects Thumb or ARM timing.
                L0:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062ce0u, 1, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02062cf2u);
                if (Cycles >= NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02062cf2u);
                }
                // blx r0
                uint target = ctx.R0;
                ctx.R14 = 0x02062cf5u;
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                ctx.R14 = 0x02062cf5u;
                LibRecomp.ARM9.Recomp.LookupFunc(target).Invoke(ctx);
                // If the callee started an unwind, this routine returns at once unless TryResumeAt
                // accepts 0x02062cf4, in which case execution carries on at L1. The same check
                // follows every call below.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062cf4u)) return;
                // The callee's result becomes the loop flag in r1 and the index advances by one.
                L1:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062ce0u, 2, true);
                // mov r1,r0
                ctx.R1 = ctx.R0;
                // add r4,#0x1
                ctx.R4 = ctx.R4 + 1u;
                // Loop test. A nonzero result from the previous call branches to L3, where the
                // same nonzero r1 sends control straight to the exit at L21.
                L2:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062ce0u, 2, true);
                // cmp r1,#0x0
                ctx.Z = ctx.R1 == 0u;
                // bne LAB_02062d08
                if (!ctx.Z) {
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062d08u, true);
                    goto L3;
                }
                // Loads entry r4 from the table at offset r4*4; a null entry ends the loop with r1
                // = 0. The load comes before the r4 < 2 test, so after two calls that return zero
                // the word at 0x0219c148+8 is read as well, and both of its outcomes lead to L3.
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062ce0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d00u, 2, true);
                // lsl r0,r4,#0x2
                ctx.R0 = ctx.R4 << 2;
                // ldr r0,[r5,r0]
                ctx.R0 = Word(ctx.R5 + ctx.R0);
                // cmp r0,#0x0
                ctx.Z = ctx.R0 == 0u;
                // beq LAB_02062d08
                if (ctx.Z) {
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062d08u, true);
                    goto L3;
                }
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d00u, 2, true);
                // cmp r4,#0x2
                uint r4Minus2 = ctx.R4 - 2u;
                // Signed compare: blt is taken when N != V. Trace: r4 = 1 gives 1-2 = 0xFFFFFFFF,
                // N = 1, V = 0, so another call is made; r4 = 2 gives 0, N = V = 0, and the loop
                // ends after two calls.
                ctx.N = (int)r4Minus2 < 0;
                ctx.Z = r4Minus2 == 0u;
                ctx.C = ctx.R4 >= 2u;
                ctx.V = (int)((ctx.R4 ^ 2u) & (ctx.R4 ^ r4Minus2)) < 0;
                // blt LAB_02062cf2
                if (ctx.N != ctx.V) {
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062cf2u, true);
                    goto L0;
                }
                // Reached with r1 = 0 from the skip path, from a null entry or after two zero
                // results; reached with r1 nonzero after a callback returned nonzero. Only the
                // zero case continues.
                L3:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d00u, 2, true);
                // cmp r1,#0x0
                uint r1Diff = ctx.R1 - 0u;
                // Comparing with zero sets C and clears V for any r1, since x - 0 never borrows or
                // overflows; only Z decides the branch.
                ctx.N = (int)r1Diff < 0;
                ctx.Z = r1Diff == 0u;
                ctx.C = ctx.R1 >= 0u;
                ctx.V = (int)((ctx.R1 ^ 0u) & (ctx.R1 ^ r1Diff)) < 0;
                // bne LAB_02062df6
                if (!ctx.Z) {
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062df6u, true);
                    goto L21;
                }
                // FUN_02024700 is called with r0 = 8, r1 = 3, r2 = 0. The same movs clears r4,
                // which is later passed as r1 to FUN_02062A88.
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d00u, 6, true);
                // mov r0,#0x8
                ctx.R0 = 8u;
                // mov r1,#0x3
                ctx.R1 = 3u;
                // mov r2,#0x0
                ctx.R2 = 0u;
                // movs r4,#0x0
                ctx.R4 = 0u;
                ctx.N = (int)ctx.R4 < 0;
                ctx.Z = ctx.R4 == 0u;
                // bl FUN_02024700
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02024700u, true);
                ctx.R14 = 0x02062d19u;
                // Direct calls are bracketed by PushActiveCall and PopActiveCall with the call's
                // own guest address; the indirect call at L0 is not.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02062d18u);
                Funcs.FUN_02024700(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062d18u)) return;
                L4:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d00u, 4, true);
                // ldr r0,=0x0219c0f8
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e00u);
                // FUN_02062A88 and FUN_01FF9A60 run only when the word at 0x0219c0f8+0x38 is
                // nonzero and bit 0 of the halfword at 0x0219c1b8+0x12 is set; if either test
                // fails, control jumps to L6.
                ctx.R0 = 0x0219c0f8u;
                // ldr r0,[r0,#0x38]
                ctx.R0 = Word(ctx.R0 + 0x38u);
                // cmp r0,#0x0
                uint r0Diff = ctx.R0 - 0u;
                ctx.Z = r0Diff == 0u;
                ctx.C = ctx.R0 >= 0u;
                ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ r0Diff)) < 0;
                // beq LAB_02062d3a
                if (ctx.Z) {
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062d3au, true);
                    goto L6;
                }
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d20u, 5, true);
                // ldr r1,=0x0219c1b8
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e04u);
                ctx.R1 = 0x0219c1b8u;
                // ldrh r1,[r1,#0x12]
                ctx.R1 = Halfword(ctx.R1 + 0x12u);
                // lsl r1,r1,#0x1f
                ctx.R1 = ctx.R1 << 31;
                // lsr r1,r1,#0x1f
                uint bit0 = ctx.R1 >> 31;
                // Shifting left and then right by 31 isolates bit 0 of the halfword. The carry
                // comes from bit 30 of the shifted value, which the left shift has already
                // cleared, so C ends up 0.
                ctx.Z = bit0 == 0u;
                ctx.C = (ctx.R1 & 0x40000000u) != 0u;
                ctx.R1 = bit0;
                // beq LAB_02062d3a
                if (ctx.Z) {
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062d3au, true);
                    goto L6;
                }
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d20u, 3, true);
                // adds r1,r4,#0x0
                uint r4Sum = ctx.R4 + 0u;
                // adds r1,r4,#0 copies r4, which is 0 here, into r1 and sets flags; FUN_02062A88
                // receives r0 = the word just tested and r1 = 0.
                ctx.N = (int)r4Sum < 0;
                ctx.Z = r4Sum == 0u;
                ctx.C = r4Sum < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ r4Sum) & (0u ^ r4Sum)) < 0;
                ctx.R1 = r4Sum;
                // bl FUN_02062a88
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062a88u, true);
                ctx.R14 = 0x02062d31u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02062d30u);
                Funcs.FUN_02062A88(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062d30u)) return;
                L5:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d20u, 5, true);
                // ldr r0,=0x020e4830
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e08u);
                // FUN_01FF9A60 then gets r0 = 0x020e4830, r1 = 0x0219c1c8 and r2 = 16.
                ctx.R0 = 0x020e4830u;
                // ldr r1,=0x0219c1c8
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e0cu);
                ctx.R1 = 0x0219c1c8u;
                // movs r2,#0x10
                ctx.R2 = 16u;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0u;
                // bl FUN_01ff9a60
                Cycles += 2;
                ctx.R14 = 0x02062d3bu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02062d3au);
                Funcs.FUN_01FF9A60(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062d3au)) return;
                // Reached from both skips above and after FUN_01FF9A60; FUN_02064738 gets r0 = 1.
                L6:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d20u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d40u, 1, true);
                // mov r4,#0x1
                ctx.R4 = 1u;
                // movs r0,#0x1
                ctx.R0 = 1u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                // bl FUN_02064738
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02064738u, true);
                ctx.R14 = 0x02062d43u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02062d42u);
                Funcs.FUN_02064738(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062d42u)) return;
                L7:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d40u, 3, true);
                // subs r0,r4,#0x2
                uint r4Sub2 = ctx.R4 - 2u;
                // r4 was set to 1 before the previous call and, being callee-saved under the ARM
                // calling convention, is still 1, so r0 = 1 - 2 = 0xFFFFFFFF (-1) is passed to
                // FUN_02061764.
                ctx.N = (int)r4Sub2 < 0;
                ctx.Z = r4Sub2 == 0u;
                ctx.C = ctx.R4 >= 2u;
                ctx.V = (int)((ctx.R4 ^ 2u) & (ctx.R4 ^ r4Sub2)) < 0;
                ctx.R0 = r4Sub2;
                // bl FUN_02061764
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02061764u, true);
                ctx.R14 = 0x02062d49u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02062d48u);
                Funcs.FUN_02061764(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062d48u)) return;
                // r6 still points at 0x0219c078. A zero halfword at +0x06 skips the whole
                // slot-table pass and goes to L14.
                L8:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d40u, 3, true);
                // ldrh r2,[r6,#0x6]
                ctx.R2 = Halfword(ctx.R6 + 0x06u);
                // cmp r2,#0x0
                uint r2Diff = ctx.R2 - 0u;
                ctx.N = (int)r2Diff < 0;
                ctx.Z = r2Diff == 0u;
                ctx.C = ctx.R2 >= 0u;
                ctx.V = (int)((ctx.R2 ^ 0u) & (ctx.R2 ^ r2Diff)) < 0;
                // beq LAB_02062d80
                if (ctx.Z) {
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062d80u, true);
                    goto L14;
                }
                // Follows the pointer stored at 0x0219c078+0x58, loads the word at its +0x0c and
                // passes that word, with r1 = 0x1010, to FUN_02030C2C.
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d40u, 5, true);
                // ldr r0,[r6,#0x58]
                ctx.R0 = Word(ctx.R6 + 0x58u);
                // ldr r1,=0x1010
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e10u);
                ctx.R1 = 0x00001010u;
                // ldr r0,[r0,#0xc]
                ctx.R0 = Word(ctx.R0 + 0x0cu);
                // blx FUN_02030c2c
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02030c2cu, false);
                ctx.R14 = 0x02062d59u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02062d58u);
                Funcs.FUN_02030C2C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062d58u)) return;
                // r5 becomes result + 4, or 0 when the result is 0, so a null result is not turned
                // into 4. Example: result 0x02100000 gives r5 = 0x02100004.
                L9:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d40u, 3, true);
                // add r5,r0,#0x4
                ctx.R5 = ctx.R0 + 4u;
                // cmp r0,#0x0
                ctx.Z = ctx.R0 == 0u;
                // bne LAB_02062d60
                if (!ctx.Z) {
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062d60u, true);
                    goto L10;
                }
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d40u, 1, true);
                // mov r5,#0x0
                ctx.R5 = 0u;
                // Clears the halfword at 0x0219c078+0x06 that gated this pass, then points r6 at
                // the byte table at 0x0219c0c4; r4 = 0 is the index and r7 = 0 - 1 = 0xFFFFFFFF,
                // whose low byte 0xFF reads back as -1.
                L10:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d60u, 4, true);
                // mov r4,#0x0
                ctx.R4 = 0u;
                // strh r4,[r6,#0x6]
                m.Write16(ctx.R6 + 0x06u, (ushort)ctx.R4);
                // ldr r6,=0x0219c0c4
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e14u);
                ctx.R6 = 0x0219c0c4u;
                // sub r7,r4,#0x1
                ctx.R7 = ctx.R4 - 1u;
                // Loops over indices 0..3 of the table at 0x0219c0c4. Each byte is sign-extended,
                // so values 0x80..0xFF count as negative and are skipped.
                L11:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d60u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02062d68u);
                if (Cycles >= NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02062d68u);
                }
                // ldrsb r0,[r6,r4]
                ctx.R0 = (uint)(sbyte)m.Read8(ctx.R6 + ctx.R4);
                // cmp r0,#0x0
                uint r0ByteDiff = ctx.R0 - 0u;
                ctx.N = (int)r0ByteDiff < 0;
                ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ r0ByteDiff)) < 0;
                // blt LAB_02062d7a
                if (ctx.N != ctx.V) {
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062d7au, true);
                    goto L13;
                }
                // For a non-negative entry, FUN_0205EB6C gets r0 = the entry, r1 = r5 (adds with
                // #0 is a flag-setting copy), r2 = 1 and r3 = 0xFFFF.
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d60u, 5, true);
                // ldr r3,=0xffff
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e18u);
                ctx.R3 = 0x0000ffffu;
                // adds r1,r5,#0x0
                uint r5Sum = ctx.R5 + 0u;
                ctx.C = r5Sum < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ r5Sum) & (0u ^ r5Sum)) < 0;
                ctx.R1 = r5Sum;
                // movs r2,#0x1
                ctx.R2 = 1u;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0u;
                // bl FUN_0205eb6c
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205eb6cu, true);
                ctx.R14 = 0x02062d79u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02062d78u);
                Funcs.FUN_0205EB6C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062d78u)) return;
                // After the call the slot is overwritten with 0xFF (-1), so a later pass skips it.
                // r4, r6 and r7 must survive the call for this store and the loop to work.
                L12:
                // strb r7,[r6,r4]
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d60u, 1, true);
                m.Write8(ctx.R6 + ctx.R4, (byte)ctx.R7);
                // Advances r4 and loops while r4 < 4 signed; after index 3, r4 = 4 gives N = V = 0
                // and the loop falls into L14.
                L13:
                // add r4,#0x1
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d60u, 3, true);
                ctx.R4 = ctx.R4 + 1u;
                // cmp r4,#0x4
                uint r4Minus4 = ctx.R4 - 4u;
                ctx.N = (int)r4Minus4 < 0;
                ctx.V = (int)((ctx.R4 ^ 4u) & (ctx.R4 ^ r4Minus4)) < 0;
                // blt LAB_02062d68
                if (ctx.N != ctx.V) {
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062d68u, true);
                    goto L11;
                }
                // Reached here or directly from L8. r4 now holds 0x0219c078 for the flag test near
                // the end; r0 = 0x021a0bcc is the base of 112-byte (0x70) records, r2 = 0x0219f7f4
                // a signed-byte table, r3 = 1 the first index, and r6 = 0 and r7 = 1 the values to
                // store.
                L14:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d80u, 6, true);
                // mov r3,#0x1
                ctx.R3 = 1u;
                // ldr r4,=0x0219c078
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062df8u);
                ctx.R4 = 0x0219c078u;
                // ldr r0,=0x021a0bcc
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e1cu);
                ctx.R0 = 0x021a0bccu;
                // ldr r2,=0x0219f7f4
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e20u);
                ctx.R2 = 0x0219f7f4u;
                // mov r6,#0x0
                ctx.R6 = 0u;
                // mov r7,r3
                ctx.R7 = ctx.R3;
                // Loops over indices 1..3 of the table at 0x0219f7f4; index 0 is handled after the
                // loop. An entry is used only when it lies in 0..31, checked as two signed
                // compares.
                L15:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d80u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02062d8cu);
                if (Cycles >= NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02062d8cu);
                }
                // ldrsb r1,[r2,r3]
                ctx.R1 = (uint)(sbyte)m.Read8(ctx.R2 + ctx.R3);
                // cmp r1,#0x0
                uint r1ByteDiff = ctx.R1 - 0u;
                ctx.N = (int)r1ByteDiff < 0;
                ctx.V = (int)((ctx.R1 ^ 0u) & (ctx.R1 ^ r1ByteDiff)) < 0;
                // blt LAB_02062da0
                if (ctx.N != ctx.V) {
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062da0u, true);
                    goto L16;
                }
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d80u, 2, true);
                // cmp r1,#0x20
                uint r1Minus32 = ctx.R1 - 32u;
                ctx.N = (int)r1Minus32 < 0;
                ctx.V = (int)((ctx.R1 ^ 32u) & (ctx.R1 ^ r1Minus32)) < 0;
                // bge LAB_02062da0
                if (ctx.N == ctx.V) {
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062da0u, true);
                    goto L16;
                }
                // For entry e, the record is at 0x021a0bcc + e*112; its halfword at +0x18 is set
                // to 0 and its byte at +0x0e to 1. Example: e = 2 gives 0x021a0bcc + 0xe0 =
                // 0x021a0cac, so the writes land at 0x021a0cc4 and 0x021a0cba.
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062d80u, 5, true);
                // mov r5,#0x70
                ctx.R5 = 112u;
                // mul r5,r1
                uint product = ctx.R1 * ctx.R5;
                ctx.R5 = product;
                // add r1,r0,r5
                ctx.R1 = ctx.R0 + ctx.R5;
                // strh r6,[r1,#0x18]
                m.Write16(ctx.R1 + 24u, (ushort)ctx.R6);
                // strb r7,[r1,#0xe]
                m.Write8(ctx.R1 + 14u, (byte)ctx.R7);
                L16:
                // add r1,r3,#0x1
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062da0u, 5, true);
                // r3 + 1 is sign-extended from its low byte (shift left 24, arithmetic shift right
                // 24). For r3 in 1..3 this is a plain increment; for example 3 gives 4, which ends
                // the loop.
                ctx.R1 = ctx.R3 + 1u;
                // lsl r1,r1,#0x18
                ctx.R1 = ctx.R1 << 24;
                // asr r3,r1,#0x18
                ctx.R3 = (uint)((int)ctx.R1 >> 24);
                // cmp r3,#0x4
                uint r3Minus4 = ctx.R3 - 4u;
                ctx.N = (int)r3Minus4 < 0;
                ctx.C = ctx.R3 >= 4u;
                ctx.V = (int)((ctx.R3 ^ 4u) & (ctx.R3 ^ r3Minus4)) < 0;
                // blt LAB_02062d8c
                if (ctx.N != ctx.V) {
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062d8cu, true);
                    goto L15;
                }
                // Handles entry 0 of the table at 0x0219f7f4 the other way round: with off =
                // entry*112, the halfword at record +0x1a (0x021a0be6 = 0x021a0bcc + 0x1a) is
                // copied to +0x18 (0x021a0be4) and the byte at +0x0e (0x021a0bda) is cleared. r5 =
                // 1 is also set here for the test at L19.
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062da0u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062dc0u, 4, true);
                // ldr r0,=0x0219f7f4
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e20u);
                ctx.R0 = 0x0219f7f4u;
                // mov r6,#0x0
                ctx.R6 = 0u;
                // ldrsb r1,[r0,r6]
                ctx.R1 = (uint)(sbyte)m.Read8(ctx.R0 + ctx.R6);
                // mov r0,#0x70
                ctx.R0 = 112u;
                // mov r5,#0x1
                ctx.R5 = 1u;
                // mul r0,r1
                uint offset = ctx.R1 * ctx.R0;
                ctx.R0 = offset;
                // ldr r1,=0x021a0be6
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e24u);
                ctx.R1 = 0x021a0be6u;
                // ldrh r2,[r1,r0]
                ctx.R2 = Halfword(ctx.R1 + ctx.R0);
                // ldr r1,=0x021a0be4
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e28u);
                ctx.R1 = 0x021a0be4u;
                // strh r2,[r1,r0]
                m.Write16(ctx.R1 + ctx.R0, (ushort)ctx.R2);
                // ldr r1,=0x021a0bda
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e2cu);
                ctx.R1 = 0x021a0bdau;
                // strb r6,[r1,r0]
                m.Write8(ctx.R1 + ctx.R0, (byte)ctx.R6);
                // movs r0,#0x1
                ctx.R0 = 1u;
                // FUN_0205DCB8 is called with r0 = 1, then FUN_020290C0 with r0 = 0x0219ca08.
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                // bl FUN_0205dcb8
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205dcb8u, true);
                ctx.R14 = 0x02062dc9u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02062dc8u);
                Funcs.FUN_0205DCB8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062dc8u)) return;
                L17:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062dc0u, 3, true);
                // ldr r0,=0x0219ca08
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e30u);
                ctx.R0 = 0x0219ca08u;
                // blx FUN_020290c0
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020290c0u, false);
                ctx.R14 = 0x02062dcfu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02062dceu);
                Funcs.FUN_020290C0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062dceu)) return;
                // Tests bit 1 (value 2) of the flag word at 0x0219c078+0x74, the same word that
                // had 0x800 ORed in at the start. If the bit is set r5 stays 1; if it is clear r5
                // = r6 = 0.
                L18:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062dc0u, 4, true);
                // ldr r1,[r4,#0x74]
                ctx.R1 = Word(ctx.R4 + 0x74u);
                // mov r0,#0x2
                ctx.R0 = 2u;
                // tst r0,r1
                ctx.Z = (ctx.R0 & ctx.R1) == 0u;
                // bne LAB_02062dd8
                if (!ctx.Z) {
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062dd8u, true);
                    goto L19;
                }
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062dc0u, 1, true);
                // mov r5,r6
                ctx.R5 = ctx.R6;
                // A nonzero r5 takes the short ending below; zero goes to L20 and FUN_020633DC.
                L19:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062dc0u, 2, true);
                // cmp r5,#0x0
                uint r5Diff = ctx.R5 - 0u;
                ctx.Z = r5Diff == 0u;
                ctx.C = ctx.R5 >= 0u;
                ctx.V = (int)((ctx.R5 ^ 0u) & (ctx.R5 ^ r5Diff)) < 0;
                // beq LAB_02062de8
                if (ctx.Z) {
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02062de8u, true);
                    goto L20;
                }
                // Short ending: stores 10 into the halfword at 0x0219c078+0x0a and 21 into the
                // halfword at 0x020ff90c, then restores registers and returns without reaching
                // L20.
                Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062dc0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062de0u, 4, true);
                // mov r0,#0xa
                ctx.R0 = 10u;
                // strh r0,[r4,#0xa]
                m.Write16(ctx.R4 + 0x0au, (ushort)ctx.R0);
                // ldr r0,=0x020ff90c
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e34u);
                ctx.R0 = 0x020ff90cu;
                // movs r1,#0x15
                ctx.R1 = 21u;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0u;
                // strh r1,[r0,#0x0]
                m.Write16(ctx.R0, (ushort)ctx.R1);
                // pop {r3,r4,r5,r6,r7,pc}
                {
                    // Restores r3–r7 from the six words pushed on entry and takes the sixth as the
                    // return address; sp goes back up by 24.
                    uint a = ctx.R13;
                    uint addr = a;
                    ctx.R3 = m.Read32(addr);
                    ctx.R4 = m.Read32(addr + 4u);
                    ctx.R5 = m.Read32(addr + 8u);
                    ctx.R6 = m.Read32(addr + 12u);
                    ctx.R7 = m.Read32(addr + 16u);
                    uint addr7 = m.Read32(addr + 20u);
                    Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, false);
                    ctx.R13 = a + 24u;
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(addr7, (addr7 & 1u) != 0u);
                    // When the popped address differs from the entry return address, addresses of
                    // labels in this routine jump back into the body, any other address in
                    // 0x02062cda..0x02062e3b raises JumpError, and anything outside that span goes
                    // through IndirectJump and TailJump.
                    if ((addr7 & ~1u) != __returnBit) {
                        switch (addr7 & ~1u) {
                            case 0x02062cf2u: goto L0;
                            case 0x02062cf4u: goto L1;
                            case 0x02062cf8u: goto L2;
                            case 0x02062d08u: goto L3;
                            case 0x02062d3au: goto L6;
                            case 0x02062d60u: goto L10;
                            case 0x02062d68u: goto L11;
                            case 0x02062d7au: goto L13;
                            case 0x02062d80u: goto L14;
                            case 0x02062d8cu: goto L15;
                            case 0x02062da0u: goto L16;
                            case 0x02062dd8u: goto L19;
                            case 0x02062de8u: goto L20;
                            case 0x02062df6u: goto L21;
                        }
                        // The unsigned subtraction folds both bounds into one test: 0x02062d00
                        // gives 0x26 < 0x162 and throws, while an address below 0x02062cda wraps
                        // to a huge value and falls through to IndirectJump.
                        if ((addr7 & ~1u) - 0x02062cdau < 0x162u) {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02062CD8", 0x02062de6u, addr7);
                        }
                        // lr is captured before IndirectJump so that TailJump receives it together
                        // with the entry return address.
                        uint funcRetAddr__ = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, addr7);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, funcRetAddr__, __returnBit);
                    }
                    // CPSR bit 5 (0x20) is the Thumb bit. It is set from bit 0 of the return
                    // address, so an odd return address leaves Thumb state on and an even one
                    // turns it off.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (addr7 & 1u) << 5, 255);
                    return;
                }
                // Long ending: FUN_020633DC gets r0 = 164 (0xa4), r1 = 1, r2 = 999, r3 = 0, and a
                // fifth value of 1 written at [sp]. That slot is where r3 was saved on entry, so
                // the pop at L21 restores r3 from it.
                L20:
                Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062de0u, 7, true);
                // ldr r2,=0x3e7
                Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02062e38u);
                ctx.R2 = 999u;
                // mov r1,#0x1
                ctx.R1 = 1u;
                // mov r0,#0xa4
                ctx.R0 = 164u;
                // movs r3,#0x0
                ctx.R3 = 0u;
                ctx.N = (int)ctx.R3 < 0;
                ctx.Z = ctx.R3 == 0u;
                // str r1,[sp,#0x0]
                m.Write32(ctx.R13, ctx.R1);
                // bl FUN_020633dc
                Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020633dcu, true);
                ctx.R14 = 0x02062df7u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02062df6u);
                Funcs.FUN_020633DC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02062df6u)) return;
                // Common exit, also reached straight from L3 when a callback returned nonzero;
                // this pop works the same way as the one in the short ending.
                L21:
                Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02062de0u, 1, true);
                // pop {r3,r4,r5,r6,r7,pc}
                {
                    uint a = ctx.R13;
                    uint addr = a;
                    ctx.R3 = m.Read32(addr);
                    ctx.R4 = m.Read32(addr + 4u);
                    ctx.R5 = m.Read32(addr + 8u);
                    ctx.R6 = m.Read32(addr + 12u);
                    ctx.R7 = m.Read32(addr + 16u);
                    uint addr7 = m.Read32(addr + 20u);
                    Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, false);
                    ctx.R13 = a + 24u;
                    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(addr7, (addr7 & 1u) != 0u);
                    if ((addr7 & ~1u) != __returnBit) {
                        switch (addr7 & ~1u) {
                            case 0x02062cf2u: goto L0;
                            case 0x02062cf4u: goto L1;
                            case 0x02062cf8u: goto L2;
                            case 0x02062d08u: goto L3;
                            case 0x02062d3au: goto L6;
                            case 0x02062d60u: goto L10;
                            case 0x02062d68u: goto L11;
                            case 0x02062d7au: goto L13;
                            case 0x02062d80u: goto L14;
                            case 0x02062d8cu: goto L15;
                            case 0x02062da0u: goto L16;
                            case 0x02062dd8u: goto L19;
                            case 0x02062de8u: goto L20;
                            case 0x02062df6u: goto L21;
                        }
                        if ((addr7 & ~1u) - 0x02062cdau < 0x162u) {
                            // This JumpError reports 0x02062df6 as its site, while the pop in the
                            // short ending reports 0x02062de6.
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02062CD8", 0x02062df6u, addr7);
                        }
                        uint funcRetAddr__ = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, addr7);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, funcRetAddr__, __returnBit);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (addr7 & 1u) << 5, 255);
                }
            }
        }
    }
}
