/*
 * Two routines share a table whose address is kept in the word at 0x021A9C78 + 4. Each builds an
 * ARM-style stack frame in emulated memory and adds CPU cycles to Scheduler.Cycles as it runs.
 * FUN_020BFFBC does its work only while that word is zero. It gets a fallback value from
 * FUN_0202D5E8 and makes three calls on a stack buffer, storing FUN_0202DD10's result as the table
 * address. It then walks slots 1 to count - 1, where count is the table's first word, giving null
 * slots the fallback and other slots a fresh value from FUN_0200FBC4 and FUN_0202D5E8.
 * FUN_020C0038 returns either a fresh value from that same pair of calls or, when r1 is zero, slot
 * r0 of the table, read without checking the stored address for zero.
 */
using LibRecomp;
using System;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Recomp = LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Uses 0xD8 bytes of emulated stack: 0x14 for the five saved registers plus 0xC4 of
            /// locals. Within the locals, [sp] holds the fallback value, sp+4 is the buffer handed
            /// to FUN_0200FBC4 and FUN_0202D5E8 inside the loop, and sp+0x24 is the buffer handed
            /// to FUN_0202E01C, FUN_0202DD10 and FUN_0202E040.
            /// </summary>
            public static void FUN_020BFFBC(RecompContext ctx) {
                Recomp.NoteEntry(0x020BFFBC);
                // The entry lr with bit 0 cleared is kept so the final pop can recognise an
                // ordinary return to the caller, even though every bl below overwrites ctx.R14.
                uint r14Masked = ctx.R14 & ~1u;
                
                // Entry PC is reached through a return
                if (Recomp.HasPendingResume) {
                    // While a resume is pending, control jumps straight to the label matching the
                    // pending address and skips the prologue. The epilogue then pops the frame
                    // that the earlier entry pushed. The addresses are tested in order, and the
                    // first match wins.
                    if (Recomp.TakePendingResume(0x020BFFD0)) { goto L_020BFFD0; }
                    if (Recomp.TakePendingResume(0x020BFFDE)) { goto L_020BFFDE; }
                    if (Recomp.TakePendingResume(0x020BFFE8)) { goto L_020BFFE8; }
                    if (Recomp.TakePendingResume(0x020BFFF2)) { goto L_020BFFF2; }
                    if (Recomp.TakePendingResume(0x020BFFFA)) { goto L_020BFFFA; }
                    if (Recomp.TakePendingResume(0x020C000A)) { goto L_020C000A; }
                    if (Recomp.TakePendingResume(0x020C0012)) { goto L_020C0012; }
                    if (Recomp.TakePendingResume(0x020C001A)) { goto L_020C001A; }
                    if (Recomp.TakePendingResume(0x020C001E)) { goto L_020C001E; }
                    if (Recomp.TakePendingResume(0x020C0020)) { goto L_020C0020; }
                    if (Recomp.TakePendingResume(0x020C0024)) { goto L_020C0024; }
                }
                
                // push	{r4, r5, r6, r7, lr}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFFA0, 2, true) + CPUTiming.FetchCycles(0x020BFFC0, 4, true);
                // Each block start is recorded, and once the accumulated cycles reach
                // Scheduler.NextEvent, pending events are serviced before any register is stored.
                Recomp.NoteBlock(ctx, 0x020BFFBC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020BFFBC);
                }
                // Emulated push: r4 goes to the lowest address and lr to sp-4, then sp drops by
                // 0x14. For example, sp = 0x02100000 puts r4 at 0x020FFFEC and lr at 0x020FFFFC,
                // and leaves sp at 0x020FFFEC.
                uint sp = ctx.R13;
                uint pushBase = sp - 0x14;
                Memory.Write32(pushBase + 0, ctx.R4);
                Memory.Write32(pushBase + 4, ctx.R5);
                Memory.Write32(pushBase + 8, ctx.R6);
                Memory.Write32(pushBase + 12, ctx.R7);
                Memory.Write32(pushBase + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
                ctx.R13 = sp - 0x14;
                
                // sub	sp, #0xc4
                ctx.R13 = ctx.R13 - 0xc4;
                
                // Charges the read of the literal word at 0x020C0028, then loads the stored table
                // address from 0x021A9C78 + 4.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C0028);
                ctx.R0 = 0x021A9C78;
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                
                // cmp	r0, #0x0
                uint lhs1 = ctx.R0;
                uint rhs1 = 0x0;
                // Compare with zero. V follows the subtraction overflow rule: the operands differ
                // in sign and the result's sign differs from lhs. Only Z decides the branch below.
                uint diff1 = lhs1 - rhs1;
                ctx.N = (int)diff1 < 0;
                ctx.Z = diff1 == 0;
                ctx.C = lhs1 >= rhs1;
                ctx.V = (int)((lhs1 ^ rhs1) & (lhs1 ^ diff1)) < 0;
                // A nonzero stored address sends control directly to the epilogue, so the
                // table-building path runs only while the word is zero.
                if (!ctx.Z) {
                    // bne
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0024, true);
                    goto L_020C0024;
                }
                
                // The fall-through path charges the sequential fetch of the following instructions
                // instead of a branch cost.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFFC0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C002C);
                ctx.R0 = 0x0210CA70;
                
                // mov	r1, #0x0
                uint imm1 = 0x0;
                ctx.N = (int)imm1 < 0;
                ctx.Z = imm1 == 0;
                ctx.R1 = imm1;
                
                // bl	FUN_0202d5e8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5E8, true);
                // The return address carries bit 0 set, while the label after the call names the
                // same address with bit 0 clear, which is the form the resume and dispatch code
                // uses.
                ctx.R14 = 0x020BFFD1;
                // Every call is bracketed by PushActiveCall and PopActiveCall. If the callee left
                // the runtime unwinding, this frame continues at the label only when TryResumeAt
                // accepts this return address; otherwise it returns at once, so the unwind moves
                // on to its own caller.
                Recomp.PushActiveCall(0x020BFFD0);
                Funcs.FUN_0202D5E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFFD0)) { return; }
                L_020BFFD0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFFC0, 7, true);
                
                // add	r5, sp, #0x24
                ctx.R5 = ctx.R13 + 0x24;
                
                // str	r0, [sp, #0x0]
                Memory.Write32(ctx.R13 + 0x0, ctx.R0);
                
                // [sp] now holds FUN_0202D5E8's result, the fallback later copied into null slots.
                // r5 points at the sp+0x24 buffer used by the next three calls.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C0030);
                ctx.R1 = 0x0210CA81;
                
                // add	r0, r5, #0x0
                uint addSrc1 = ctx.R5;
                uint addImm1 = 0;
                // Adding zero copies r5 into r0. C and V are recomputed but can only come out
                // false, because the sum always equals the source.
                uint sum1 = addSrc1 + addImm1;
                ctx.C = sum1 < addSrc1;
                ctx.V = (int)((addSrc1 ^ sum1) & (addImm1 ^ sum1)) < 0;
                ctx.R0 = sum1;
                
                // mov	r2, #0x0
                uint imm2 = 0x0;
                ctx.N = (int)imm2 < 0;
                ctx.Z = imm2 == 0;
                ctx.R2 = imm2;
                
                // bl	FUN_0202e01c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
                // FUN_0202E01C receives the sp+0x24 buffer, the literal 0x0210CA81 and zero in r2.
                ctx.R14 = 0x020BFFDF;
                Recomp.PushActiveCall(0x020BFFDE);
                Funcs.FUN_0202E01C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFFDE)) { return; }
                L_020BFFDE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFFC0, 1, true) + CPUTiming.FetchCycles(0x020BFFE0, 4, true);
                
                // add	r0, r5, #0x0
                uint addSrc2 = ctx.R5;
                uint addImm2 = 0;
                uint sum2 = addSrc2 + addImm2;
                ctx.C = sum2 < addSrc2;
                ctx.V = (int)((addSrc2 ^ sum2) & (addImm2 ^ sum2)) < 0;
                ctx.R0 = sum2;
                
                // mov	r1, #0x1
                ctx.R1 = 0x1;
                
                // mov	r4, #0x1
                uint imm3 = 0x1;
                // Setting r4 = 1 also seeds the loop index that is read after two more calls. That
                // relies on those callees preserving r4, as the ARM calling convention requires of
                // r4-r7.
                ctx.N = (int)imm3 < 0;
                ctx.Z = imm3 == 0;
                ctx.R4 = imm3;
                
                // bl	FUN_0202dd10
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10, true);
                ctx.R14 = 0x020BFFE9;
                Recomp.PushActiveCall(0x020BFFE8);
                Funcs.FUN_0202DD10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFFE8)) { return; }
                L_020BFFE8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFFE0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C0028);
                // FUN_0202DD10's result becomes the table address stored at 0x021A9C78 + 4, and it
                // is stored before FUN_0202E040 runs on the buffer.
                ctx.R1 = 0x021A9C78;
                
                // str	r0, [r1, #0x4]
                Memory.Write32(ctx.R1 + 0x4, ctx.R0);
                
                // add	r0, r5, #0x0
                uint addSrc3 = ctx.R5;
                uint addImm3 = 0;
                uint sum3 = addSrc3 + addImm3;
                ctx.N = (int)sum3 < 0;
                ctx.Z = sum3 == 0;
                ctx.C = sum3 < addSrc3;
                ctx.V = (int)((addSrc3 ^ sum3) & (addImm3 ^ sum3)) < 0;
                ctx.R0 = sum3;
                
                // bl	FUN_0202e040
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                ctx.R14 = 0x020BFFF3;
                Recomp.PushActiveCall(0x020BFFF2);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFFF2)) { return; }
                L_020BFFF2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFFE0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C0028);
                ctx.R0 = 0x021A9C78;
                // r6 is reloaded with the table address and r7 with the table's first word, the
                // slot count. The loop covers r4 = 1 .. r7 - 1, so slot 0 itself is never
                // rewritten.
                ctx.R6 = Loads.Word(ctx.R0 + 4);
                ctx.R7 = Loads.Word(ctx.R6);
                
                // Entering the loop at its bottom test means a count of 0 or 1 runs no iteration;
                // with r7 = 1, the test 1 < 1 fails and control reaches the epilogue.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0020, true);
                goto L_020C0020;
                
                L_020BFFFA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFFE0, 3, true) + CPUTiming.FetchCycles(0x020C0000, 1, true);
                // The loop head is its own block, so event handling can run once per iteration.
                Recomp.NoteBlock(ctx, 0x020BFFFA);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020BFFFA);
                }
                
                // lsl	r5, r4, #0x2
                ctx.R5 = ctx.R4 << 2;
                
                // ldr	r2, [r6, r5]
                ctx.R2 = Loads.Word(ctx.R6 + ctx.R5);
                
                // cmp	r2, #0x0
                uint lhs2 = ctx.R2;
                // The slot word in r2 comes from r6 + r5, where r5 = r4 * 4 is the slot's byte
                // offset; r4 = 3 gives offset 12. This overwrites the buffer address r5 held
                // before the loop.
                uint rhs2 = 0x0;
                uint diff2 = lhs2 - rhs2;
                ctx.N = (int)diff2 < 0;
                ctx.Z = diff2 == 0;
                ctx.C = lhs2 >= rhs2;
                ctx.V = (int)((lhs2 ^ rhs2) & (lhs2 ^ diff2)) < 0;
                
                // beq
                if (ctx.Z) {
                    // A zero slot takes the short path that stores the fallback instead of calling
                    // the helpers.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C001A, true);
                    goto L_020C001A;
                }
                
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0000, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C0034);
                // For a nonzero slot, FUN_0200FBC4 receives the sp+4 buffer and the literal
                // 0x0210CA37, and FUN_0202D5E8 then runs on that buffer with r1 = 0.
                ctx.R1 = 0x0210CA37;
                
                // add	r0, sp, #0x4
                ctx.R0 = ctx.R13 + 0x4;
                
                // bl	FUN_0200fbc4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
                ctx.R14 = 0x020C000B;
                Recomp.PushActiveCall(0x020C000A);
                Funcs.FUN_0200FBC4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C000A)) { return; }
                L_020C000A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0000, 4, true);
                
                // add	r0, sp, #0x4
                ctx.R0 = ctx.R13 + 0x4;
                
                // mov	r1, #0x0
                uint imm4 = 0x0;
                ctx.N = (int)imm4 < 0;
                ctx.Z = imm4 == 0;
                ctx.R1 = imm4;
                
                // bl	FUN_0202d5e8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5E8, true);
                ctx.R14 = 0x020C0013;
                Recomp.PushActiveCall(0x020C0012);
                Funcs.FUN_0202D5E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0012)) { return; }
                L_020C0012:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0000, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C0028);
                ctx.R1 = 0x021A9C78;
                // The table address is fetched again from 0x021A9C78 + 4, not taken from r6, and
                // FUN_0202D5E8's result is stored at offset r5 from it.
                ctx.R1 = Loads.Word(ctx.R1 + 4);
                
                // str	r0, [r1, r5]
                Memory.Write32(ctx.R1 + ctx.R5, ctx.R0);
                
                // Skips the fallback store and goes straight to the index increment.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C001E, true);
                goto L_020C001E;
                
                // Null-slot path: copies the fallback saved at [sp] into slot r4 through r6.
                L_020C001A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0000, 2, true);
                
                // ldr	r0, [sp, #0x0]
                ctx.R0 = Loads.Word(ctx.R13 + 0x0);
                
                // str	r0, [r6, r5]
                Memory.Write32(ctx.R6 + ctx.R5, ctx.R0);
                
                // Both slot paths join here to advance the index.
                L_020C001E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0000, 1, true);
                
                // add	r4, #0x1
                ctx.R4 = ctx.R4 + 0x1;
                
                L_020C0020:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0020, 2, true);
                
                // cmp	r4, r7
                uint lhs3 = ctx.R4;
                uint rhs3 = ctx.R7;
                // Unsigned compare: bcc loops while C is clear, that is, while r4 < r7. With r4 =
                // 2 and r7 = 3, 2 - 3 borrows and C is false, so the loop repeats; with r4 = 3, C
                // is true and the loop exits.
                uint diff3 = lhs3 - rhs3;
                ctx.N = (int)diff3 < 0;
                ctx.Z = diff3 == 0;
                ctx.C = lhs3 >= rhs3;
                ctx.V = (int)((lhs3 ^ rhs3) & (lhs3 ^ diff3)) < 0;
                
                // bcc
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFFFA, true);
                    goto L_020BFFFA;
                }
                
                // Epilogue, reached from the nonzero-address early exit or from the loop end. It
                // releases the 0xC4 bytes of locals before popping.
                L_020C0024:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C0020, 2, true);
                
                // add	sp, #0xc4
                ctx.R13 = ctx.R13 + 0xc4;
                
                // pop	{r4, r5, r6, r7, r15}
                uint popBase = ctx.R13;
                // Words are read back in push order; the fifth word is the saved lr, used as the
                // new pc.
                ctx.R4 = Memory.Read32(popBase);
                ctx.R5 = Memory.Read32(popBase + 4);
                ctx.R6 = Memory.Read32(popBase + 8);
                ctx.R7 = Memory.Read32(popBase + 12);
                uint returnTarget = Memory.Read32(popBase + 16);
                
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
                // sp returns to its value on entry, and the branch cost depends on whether bit 0
                // of the target is set.
                ctx.R13 = popBase + 0x14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
                
                // The usual case: the popped address equals the entry lr ignoring bit 0, so the
                // function simply returns.
                if ((returnTarget & ~1u) == r14Masked) { goto End_020BFFBC; }
                
                // A popped address that matches one of this function's block starts continues at
                // that label instead of leaving.
                switch (returnTarget & ~1u) {
                case 0x020BFFFA:
                    goto L_020BFFFA;
                case 0x020C001A:
                    goto L_020C001A;
                case 0x020C001E:
                    goto L_020C001E;
                case 0x020C0020:
                    goto L_020C0020;
                case 0x020C0024:
                    goto L_020C0024;
                }
                
                // Any other address in [0x020BFFBE, 0x020C0038) is not a block start and raises
                // JumpError. Addresses below the range wrap to large unsigned differences and
                // pass. For example, 0x020C0000 - 0x020BFFBE = 0x42, which is under 122, so it
                // throws.
                if ((returnTarget & ~1u) - 0x020BFFBE < 122) {
                    throw Recomp.JumpError("FUN_020BFFBC", 0x020C0026, returnTarget);
                }
                // An address outside the function goes through IndirectJump, and then TailJump
                // receives the lr from before that jump together with the masked entry lr.
                var savedR14 = ctx.R14;
                Recomp.IndirectJump(ctx, returnTarget);
                Recomp.TailJump(ctx, savedR14, r14Masked);
                
                End_020BFFBC:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 0x1) << 5), 0xFF);
                return;
            }
            
            /// <summary>
            /// Takes a slot index in r0 and a selector in r1, and returns a word in r0. The frame
            /// is 0x28 bytes: saved r4 and lr plus 0x20 bytes of locals that serve as the buffer
            /// for the two helper calls.
            /// </summary>
            public static void FUN_020C0038(RecompContext ctx) {
                Recomp.NoteEntry(0x020C0038);
                // Kept so the final pop can recognise the ordinary return after the calls
                // overwrite ctx.R14.
                uint r14Masked = ctx.R14 & ~1u;
                
                // Entry PC is reached through a return
                if (Recomp.HasPendingResume) {
                    // The resume points are the return sites of the two calls and the two join
                    // labels.
                    if (Recomp.TakePendingResume(0x020C004C)) { goto L_020C004C; }
                    if (Recomp.TakePendingResume(0x020C0054)) { goto L_020C0054; }
                    if (Recomp.TakePendingResume(0x020C0056)) { goto L_020C0056; }
                    if (Recomp.TakePendingResume(0x020C005E)) { goto L_020C005E; }
                }
                
                // push	{r4, lr}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0020, 4, true) + CPUTiming.FetchCycles(0x020C0040, 1, true);
                Recomp.NoteBlock(ctx, 0x020C0038);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020C0038);
                }
                // Emulated push of r4 at sp-8 and lr at sp-4.
                uint sp = ctx.R13;
                uint pushBase = sp - 0x8;
                Memory.Write32(pushBase + 0, ctx.R4);
                Memory.Write32(pushBase + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 2, true);
                ctx.R13 = sp - 0x8;
                
                // sub	sp, #0x20
                ctx.R13 = ctx.R13 - 0x20;
                
                // mov	r2, r0
                ctx.R2 = ctx.R0;
                
                // r2 keeps the index for the lookup path. Adding zero to r1 sets Z exactly when r1
                // is zero, and r3 gets a copy of r1.
                uint addSrc1 = ctx.R1;
                uint addImm1 = 0x0;
                uint sum1 = addSrc1 + addImm1;
                ctx.Z = sum1 == 0;
                ctx.V = (int)((addSrc1 ^ sum1) & (addImm1 ^ sum1)) < 0;
                ctx.R3 = sum1;
                
                // beq
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0056, true);
                    goto L_020C0056;
                }
                
                // Nonzero r1: r4 holds the address of the 0x20-byte local area, which serves as
                // the buffer for both calls.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0040, 5, true);
                
                // mov	r4, sp
                ctx.R4 = ctx.R13;
                
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C0064);
                // FUN_0200FBC4 receives the buffer and the literal 0x0210CA20.
                ctx.R1 = 0x0210CA20;
                
                // add	r0, r4, #0x0
                uint addSrc2 = ctx.R4;
                uint addImm2 = 0x0;
                uint sum2 = addSrc2 + addImm2;
                ctx.N = (int)sum2 < 0;
                ctx.Z = sum2 == 0;
                ctx.C = sum2 < addSrc2;
                ctx.V = (int)((addSrc2 ^ sum2) & (addImm2 ^ sum2)) < 0;
                ctx.R0 = sum2;
                
                // bl	FUN_0200fbc4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
                ctx.R14 = 0x020C004D;
                Recomp.PushActiveCall(0x020C004C);
                Funcs.FUN_0200FBC4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C004C)) { return; }
                // The buffer is passed again with r1 = 0 to FUN_0202D5E8, whose r0 result becomes
                // this function's return value.
                L_020C004C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0040, 4, true);
                
                // add	r0, r4, #0x0
                uint addSrc3 = ctx.R4;
                uint addImm3 = 0x0;
                uint sum3 = addSrc3 + addImm3;
                ctx.C = sum3 < addSrc3;
                ctx.V = (int)((addSrc3 ^ sum3) & (addImm3 ^ sum3)) < 0;
                ctx.R0 = sum3;
                
                // mov	r1, #0x0
                uint imm1 = 0x0;
                ctx.N = (int)imm1 < 0;
                ctx.Z = imm1 == 0;
                ctx.R1 = imm1;
                
                // bl	FUN_0202d5e8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5E8, true);
                ctx.R14 = 0x020C0055;
                Recomp.PushActiveCall(0x020C0054);
                Funcs.FUN_0202D5E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0054)) { return; }
                L_020C0054:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0040, 1, true);
                // The helper result is already in r0, so the lookup path is skipped.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C005E, true);
                goto L_020C005E;
                
                // Zero r1: the table address is read from 0x021A9C78 + 4 and slot r2 is loaded
                // from it, with no check that the address is nonzero.
                L_020C0056:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0040, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C0068);
                ctx.R0 = 0x021A9C78;
                ctx.R1 = Loads.Word(ctx.R0 + 4);
                
                // lsl	r0, r2, #0x2
                uint shifted = ctx.R2 << 2;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                // LSL by 2 moves bit 30 of the source into C. For example, r2 = 5 gives offset 20,
                // and r2 = 0x40000002 gives r0 = 8 with C set.
                ctx.C = (ctx.R2 & 0x40000000) != 0;
                ctx.R0 = shifted;
                
                // ldr	r0, [r1, r0]
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
                
                // Both paths join with the result in r0 before the 0x20 bytes of locals are
                // released.
                L_020C005E:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C0040, 1, true) + CPUTiming.FetchCycles(0x020C0060, 1, true);
                
                // add	sp, #0x20
                ctx.R13 = ctx.R13 + 0x20;
                
                // pop	{r4, r15}
                uint popBase = ctx.R13;
                ctx.R4 = Memory.Read32(popBase);
                // r4 is restored, and the second word is the saved lr, used as the return target.
                uint returnTarget = Memory.Read32(popBase + 4);
                
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
                ctx.R13 = popBase + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
                
                // Ordinary return: the popped address matches the entry lr ignoring bit 0.
                if ((returnTarget & ~1u) == r14Masked) { goto End_020C0038; }
                
                // A popped address equal to one of the two join labels continues inside the body.
                switch (returnTarget & ~1u) {
                case 0x020C0056:
                    goto L_020C0056;
                case 0x020C005E:
                    goto L_020C005E;
                }
                
                // Other addresses in [0x020C003A, 0x020C006C) raise JumpError. For example,
                // 0x020C0050 - 0x020C003A = 22, which is under 50.
                if ((returnTarget & ~1u) - 0x020C003A < 50) {
                    throw Recomp.JumpError("FUN_020C0038", 0x020C0060, returnTarget);
                }
                // Targets outside the function go through IndirectJump, and then TailJump receives
                // the lr from before that jump with the masked entry lr.
                var savedR14 = ctx.R14;
                Recomp.IndirectJump(ctx, returnTarget);
                Recomp.TailJump(ctx, savedR14, r14Masked);
                
                // As in FUN_020BFFBC, CPSR bit 5 is taken from bit 0 of the return address.
                End_020C0038:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 0x1) << 5), 0xFF);
                return;
            }
        }
    }
}
