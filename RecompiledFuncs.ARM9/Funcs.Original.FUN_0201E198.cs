using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// R5 keeps the record pointer (R0 on entry) for the whole body. Work goes on only when bit
        /// 0x200 of the word at record+8 is clear and bit 0 is set. Every exit passes the epilogue,
        /// which advances the cursor word at [R5] by 3 even when all work is skipped.
        /// </summary>
        public static void FUN_0201E198(RecompContext ctx) {
            Recomp.NoteEntry(33677720U);
            // Caller's return address with the Thumb bit cleared. The pop compares the popped
            // address with it to tell a plain return from a jump to a label inside this routine.
            uint _resumePc = ctx.R14 & ~1u;
            // When an unwind resumes into this routine, jump straight to the recorded label. Each
            // number is the label's address in decimal, so this list and the switch at the pop
            // must change together with any label.
            if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(33677742U)) goto L_0x0201e1ae;
            if (Recomp.TakePendingResume(33677744U)) goto L_0x0201e1b0;
            if (Recomp.TakePendingResume(33677752U)) goto L_0x0201e1b8;
            if (Recomp.TakePendingResume(33677806U)) goto L_0x0201e1ee;
            if (Recomp.TakePendingResume(33677838U)) goto L_0x0201e20e;
            if (Recomp.TakePendingResume(33677876U)) goto L_0x0201e234;
            if (Recomp.TakePendingResume(33677878U)) goto L_0x0201e236;
            if (Recomp.TakePendingResume(33677888U)) goto L_0x0201e240;
            if (Recomp.TakePendingResume(33677890U)) goto L_0x0201e242;
            if (Recomp.TakePendingResume(33677910U)) goto L_0x0201e256;
            if (Recomp.TakePendingResume(33677918U)) goto L_0x0201e25e;
            if (Recomp.TakePendingResume(33677926U)) goto L_0x0201e266;
            if (Recomp.TakePendingResume(33677930U)) goto L_0x0201e26a;
            if (Recomp.TakePendingResume(33677960U)) goto L_0x0201e288;
            if (Recomp.TakePendingResume(33677962U)) goto L_0x0201e28a;
            if (Recomp.TakePendingResume(33677970U)) goto L_0x0201e292;
            if (Recomp.TakePendingResume(33677974U)) goto L_0x0201e296;
            if (Recomp.TakePendingResume(33677978U)) goto L_0x0201e29a;
            if (Recomp.TakePendingResume(33677984U)) goto L_0x0201e2a0;
            if (Recomp.TakePendingResume(33677996U)) goto L_0x0201e2ac;
            if (Recomp.TakePendingResume(33678002U)) goto L_0x0201e2b2;
            if (Recomp.TakePendingResume(33678026U)) goto L_0x0201e2ca;
            if (Recomp.TakePendingResume(33678064U)) goto L_0x0201e2f0;
            }
            // push {r3, r4, r5, r6, r7, lr} @ 0x0201e198
            Scheduler.Cycles += CPUTiming.FetchCycles(33677696U, 4, true) + CPUTiming.FetchCycles(33677728U, 4, true);
            // Runs before the push, so HandleEvents sees the stack as the caller left it.
            Recomp.NoteBlock(ctx, 33677720U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33677720U);
            { uint _addr = ctx.R13; uint _final = _addr - 24U; Write32(_final, ctx.R3); Write32(_final + 4U, ctx.R4); Write32(_final + 8U, ctx.R5); Write32(_final + 12U, ctx.R6); Write32(_final + 16U, ctx.R7); Write32(_final + 20U, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_final, 6, true); ctx.R13 = _addr - 24U; }
            // sub sp, sp, #0x70 @ 0x0201e19a
            ctx.R13 = ctx.R13 - 112U;
            // adds r5, r0, #0 @ 0x0201e19c
            { uint a_0 = ctx.R0; uint b_0 = 0U; uint result = a_0 + b_0; ctx.V = (int)(((a_0 ^ result) & (b_0 ^ result)) & 0x80000000) != 0; ctx.R5 = result; }
            // movs r0, #2 @ 0x0201e19e
            ctx.R0 = 2U;
            // ldr r1, [r5, #8] @ 0x0201e1a0
            ctx.R1 = Word(ctx.R5 + 8U);
            // lsls r0, r0, #8 @ 0x0201e1a2
            { uint result = ctx.R0 << 8; ctx.C = ((ctx.R0 >> 24) & 1) != 0; ctx.R0 = result; }
            // tst r1, r0 @ 0x0201e1a4
            { uint result = ctx.R0 & ctx.R1; ctx.Z = result == 0U; }
            // bne #0x201e1ae @ 0x0201e1a6
            if (!ctx.Z) {
                // Bit 0x200 set: falls into L_0x0201e1ae, which jumps straight to the epilogue.
                Scheduler.Cycles += CPUTiming.JumpCycles(33677742U, true);
            } else {
                // Bit 0x200 clear: work goes on only if bit 0 is set; otherwise this also falls
                // through to the epilogue jump.
                Scheduler.Cycles += CPUTiming.FetchCycles(33677728U, 3, true);
                // movs r0, #1 @ 0x0201e1a8
                ctx.R0 = 1U;
                // tst r1, r0 @ 0x0201e1aa
                { uint result = ctx.R0 & ctx.R1; ctx.Z = result == 0U; }
                // bne #0x201e1b0 @ 0x0201e1ac
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33677744U, true);
                    goto L_0x0201e1b0;
                }
            }
L_0x0201e1ae:
            // 0x0201e1ae
            Scheduler.Cycles += CPUTiming.FetchCycles(33677728U, 1, true);
            // b #0x201e2f0 @ 0x0201e1ae
            Scheduler.Cycles += CPUTiming.JumpCycles(33678064U, true);
            goto L_0x0201e2f0;
L_0x0201e1b0:
            // 0x0201e1b0
            Scheduler.Cycles += CPUTiming.FetchCycles(33677728U, 4, true);
            // add r0, sp, #0x40 @ 0x0201e1b0
            ctx.R0 = ctx.R13 + 64U;
            // movs r1, #0 @ 0x0201e1b2
            { uint result = 0U; ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.R1 = result; }
            // bl #0x201e504 @ 0x0201e1b4
            Scheduler.Cycles += CPUTiming.JumpCycles(33678596U, true);
            // Bit 0 set marks a Thumb return address. The call site 0x0201e1b8 is recorded so an
            // unwinding callee can resume at the label right after the call.
            ctx.R14 = 33677753U;
            Recomp.PushActiveCall(33677752U);
            // Sets up the buffer at sp+0x40 in the 0x70-byte frame with R1 = 0; the same buffer is
            // passed again at 0x0201e29a.
            Funcs.FUN_0201E504(ctx);
            Recomp.PopActiveCall();
            // If the unwind cannot resume here, return at once so it reaches the outer frames.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33677752U)) return;
L_0x0201e1b8:
            // 0x0201e1b8
            Scheduler.Cycles += CPUTiming.FetchCycles(33677728U, 4, true) + CPUTiming.FetchCycles(33677760U, 9, true);
            // ldr r1, [pc, #0x140] @ 0x0201e1b8
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33678076U);
            // Constant from the literal pool; ReadWordCycles still charges the pool read at
            // 0x0201e2fc even though the value is inlined.
            ctx.R1 = 67109964U;
            // movs r0, #0x1e @ 0x0201e1ba
            ctx.R0 = 30U;
            // str r0, [r1] @ 0x0201e1bc
            Write32(ctx.R1, ctx.R0);
            // adds r0, r5, #0 @ 0x0201e1be
            ctx.R0 = ctx.R5;
            // adds r0, #0xb0 @ 0x0201e1c0
            ctx.R0 = ctx.R0 + 176U;
            // ldr r0, [r0] @ 0x0201e1c2
            ctx.R0 = Word(ctx.R0);
            // movs r3, #3 @ 0x0201e1c4
            ctx.R3 = 3U;
            // ldr r4, [r0, #0x10] @ 0x0201e1c6
            ctx.R4 = Word(ctx.R0 + 16U);
            // lsls r3, r3, #0x1e @ 0x0201e1c8
            ctx.R3 = ctx.R3 << 30;
            // adds r2, r4, #0 @ 0x0201e1ca
            ctx.R2 = ctx.R4;
            // ands r2, r3 @ 0x0201e1cc
            ctx.R2 = ctx.R2 & ctx.R3;
            // cmp r2, r3 @ 0x0201e1ce
            { uint result = ctx.R2 - ctx.R3; ctx.Z = result == 0U; }
            // beq #0x201e1ee @ 0x0201e1d0
            if (ctx.Z) {
                // Top two bits (mask 0xC0000000) are already both set, so nothing is updated.
                Scheduler.Cycles += CPUTiming.JumpCycles(33677806U, true);
            } else {
                // Clears the top two bits and stores, then sets them and stores again. The end
                // value equals a plain OR, but both stores reach memory in this order. The pointer
                // at record+0xB0 is reloaded after each store rather than kept in a register. The
                // final word is also copied to R1+0x5C.
                Scheduler.Cycles += CPUTiming.FetchCycles(33677760U, 7, true) + CPUTiming.FetchCycles(33677792U, 7, true);
                // ldr r2, [pc, #0x12c] @ 0x0201e1d2
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33678080U);
                // 0x3FFFFFFF keeps the low 30 bits.
                ctx.R2 = 1073741823U;
                // ands r2, r4 @ 0x0201e1d4
                ctx.R2 = ctx.R2 & ctx.R4;
                // str r2, [r0, #0x10] @ 0x0201e1d6
                Write32(ctx.R0 + 16U, ctx.R2);
                // adds r0, r5, #0 @ 0x0201e1d8
                ctx.R0 = ctx.R5;
                // adds r0, #0xb0 @ 0x0201e1da
                ctx.R0 = ctx.R0 + 176U;
                // ldr r2, [r0] @ 0x0201e1dc
                ctx.R2 = Word(ctx.R0);
                // ldr r0, [r2, #0x10] @ 0x0201e1de
                ctx.R0 = Word(ctx.R2 + 16U);
                // orrs r0, r3 @ 0x0201e1e0
                ctx.R0 = ctx.R0 | ctx.R3;
                // str r0, [r2, #0x10] @ 0x0201e1e2
                Write32(ctx.R2 + 16U, ctx.R0);
                // adds r0, r5, #0 @ 0x0201e1e4
                ctx.R0 = ctx.R5;
                // adds r0, #0xb0 @ 0x0201e1e6
                ctx.R0 = ctx.R0 + 176U;
                // ldr r0, [r0] @ 0x0201e1e8
                ctx.R0 = Word(ctx.R0);
                // ldr r0, [r0, #0x10] @ 0x0201e1ea
                ctx.R0 = Word(ctx.R0 + 16U);
                // str r0, [r1, #0x5c] @ 0x0201e1ec
                Write32(ctx.R1 + 92U, ctx.R0);
            }
// Writes four words of the block at 34580192 from the halfwords a (at +0x2C) and b (at +0x2E). It
// stores a<<15 at +0 and +0x30, -(b<<15) at +0x14 and b<<15 at +0x34; other words are left as they
// are. Example: a = 256 gives 0x00800000; b = 192 gives 0xFFA00000 at +0x14 and 0x00600000 at
// +0x34.
L_0x0201e1ee:
            // 0x0201e1ee
            Scheduler.Cycles += CPUTiming.FetchCycles(33677792U, 9, true) + CPUTiming.FetchCycles(33677824U, 7, true);
            // adds r0, r5, #0 @ 0x0201e1ee
            ctx.R0 = ctx.R5;
            // adds r0, #0xb0 @ 0x0201e1f0
            ctx.R0 = ctx.R0 + 176U;
            // ldr r0, [r0] @ 0x0201e1f2
            ctx.R0 = Word(ctx.R0);
            // ldrh r3, [r0, #0x2e] @ 0x0201e1f4
            ctx.R3 = Halfword(ctx.R0 + 46U);
            // ldrh r0, [r0, #0x2c] @ 0x0201e1f6
            ctx.R0 = Halfword(ctx.R0 + 44U);
            // negs r1, r3 @ 0x0201e1f8
            { uint a_0 = 0U; uint b_0 = ctx.R3; uint result = a_0 - b_0; ctx.V = (int)(((a_0 ^ b_0) & (a_0 ^ result)) & 0x80000000) != 0; ctx.R1 = result; }
            // lsls r2, r0, #0xf @ 0x0201e1fa
            ctx.R2 = ctx.R0 << 15;
            // ldr r0, [pc, #0x104] @ 0x0201e1fc
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33678084U);
            // R0 still holds this block address when FUN_020018AC is called below.
            ctx.R0 = 34580192U;
            // lsls r1, r1, #0xf @ 0x0201e1fe
            ctx.R1 = ctx.R1 << 15;
            // str r2, [r0] @ 0x0201e200
            Write32(ctx.R0, ctx.R2);
            // str r1, [r0, #0x14] @ 0x0201e202
            Write32(ctx.R0 + 20U, ctx.R1);
            // str r2, [r0, #0x30] @ 0x0201e204
            Write32(ctx.R0 + 48U, ctx.R2);
            // lsls r1, r3, #0xf @ 0x0201e206
            { uint result = ctx.R3 << 15; ctx.C = ((ctx.R3 >> 17) & 1) != 0; ctx.N = (int)(result & 0x80000000) != 0; ctx.Z = result == 0U; ctx.R1 = result; }
            // str r1, [r0, #0x34] @ 0x0201e208
            Write32(ctx.R0 + 52U, ctx.R1);
            // bl #0x20018ac @ 0x0201e20a
            Scheduler.Cycles += CPUTiming.JumpCycles(33560748U, true);
            ctx.R14 = 33677839U;
            Recomp.PushActiveCall(33677838U);
            Funcs.FUN_020018AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33677838U)) return;
// Finds an entry in the table whose pointer is at record+0x100, indexed by the byte at [cursor+1].
// R0 ends as 0 in three cases: a null table pointer, a table pointer of 0xFFFFFFFC (table+4 wraps
// to 0), or an index at or above the count byte at table+5 (unsigned compare). Otherwise the entry
// is at table+4+off+4+index*size, where off is the halfword at table+0xA and size is the halfword
// at table+4+off. The word stored there is an offset from the table start. Example: table
// 0x02100000, off 8, size 4, index 2 puts the entry at 0x02100018, and R0 = 0x02100000 +
// [0x02100018].
L_0x0201e20e:
            // 0x0201e20e
            Scheduler.Cycles += CPUTiming.FetchCycles(33677824U, 7, true);
            // ldr r0, [r5] @ 0x0201e20e
            ctx.R0 = Word(ctx.R5);
            // ldrb r1, [r0, #1] @ 0x0201e210
            ctx.R1 = Read8(ctx.R0 + 1U);
            // movs r0, #1 @ 0x0201e212
            ctx.R0 = 1U;
            // lsls r0, r0, #8 @ 0x0201e214
            ctx.R0 = ctx.R0 << 8;
            // ldr r2, [r5, r0] @ 0x0201e216
            ctx.R2 = Word(ctx.R5 + ctx.R0);
            // cmp r2, #0 @ 0x0201e218
            { uint a_0 = ctx.R2; uint b_0 = 0U; uint result = a_0 - b_0; ctx.Z = result == 0U; ctx.V = (int)(((a_0 ^ b_0) & (a_0 ^ result)) & 0x80000000) != 0; }
            // beq #0x201e240 @ 0x0201e21a
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33677888U, true);
                goto L_0x0201e240;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33677824U, 2, true);
            // adds r0, r2, #4 @ 0x0201e21c
            { uint result = ctx.R2 + 4U; ctx.Z = result == 0U; ctx.R0 = result; }
            // beq #0x201e234 @ 0x0201e21e
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33677876U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33677856U, 3, true);
                // ldrb r3, [r2, #5] @ 0x0201e220
                ctx.R3 = Read8(ctx.R2 + 5U);
                // cmp r1, r3 @ 0x0201e222
                { uint a_0 = ctx.R1; uint b_0 = ctx.R3; ctx.C = a_0 >= b_0; }
                // bhs #0x201e234 @ 0x0201e224
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33677876U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33677856U, 7, true);
                    // ldrh r4, [r2, #0xa] @ 0x0201e226
                    ctx.R4 = Halfword(ctx.R2 + 10U);
                    // adds r3, r0, r4 @ 0x0201e228
                    ctx.R3 = ctx.R0 + ctx.R4;
                    // ldrh r0, [r0, r4] @ 0x0201e22a
                    ctx.R0 = Halfword(ctx.R0 + ctx.R4);
                    // adds r3, #4 @ 0x0201e22c
                    ctx.R3 = ctx.R3 + 4U;
                    // muls r1, r0 @ 0x0201e22e
                    { uint result = ctx.R0 * ctx.R1; ctx.R1 = result; }
                    // adds r0, r3, r1 @ 0x0201e230
                    ctx.R0 = ctx.R3 + ctx.R1;
                    // b #0x201e236 @ 0x0201e232
                    Scheduler.Cycles += CPUTiming.JumpCycles(33677878U, true);
                    goto L_0x0201e236;
                }
            }
L_0x0201e234:
            // 0x0201e234
            Scheduler.Cycles += CPUTiming.FetchCycles(33677856U, 1, true);
            // movs r0, #0 @ 0x0201e234
            ctx.R0 = 0U;
L_0x0201e236:
            // 0x0201e236
            Scheduler.Cycles += CPUTiming.FetchCycles(33677856U, 2, true);
            // cmp r0, #0 @ 0x0201e236
            { uint a_0 = ctx.R0; uint b_0 = 0U; uint result = a_0 - b_0; ctx.Z = result == 0U; ctx.V = (int)(((a_0 ^ b_0) & (a_0 ^ result)) & 0x80000000) != 0; }
            // beq #0x201e240 @ 0x0201e238
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33677888U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33677856U, 3, true);
                // ldr r0, [r0] @ 0x0201e23a
                ctx.R0 = Word(ctx.R0);
                // adds r0, r2, r0 @ 0x0201e23c
                { uint a_0 = ctx.R2; uint b_0 = ctx.R0; uint result = a_0 + b_0; ctx.V = (int)(((a_0 ^ result) & (b_0 ^ result)) & 0x80000000) != 0; ctx.R0 = result; }
                // b #0x201e242 @ 0x0201e23e
                Scheduler.Cycles += CPUTiming.JumpCycles(33677890U, true);
                goto L_0x0201e242;
            }
L_0x0201e240:
            // 0x0201e240
            Scheduler.Cycles += CPUTiming.FetchCycles(33677888U, 1, true);
            // movs r0, #0 @ 0x0201e240
            ctx.R0 = 0U;
// Bit 0x2000 of the halfword at R0+0x1E decides whether FUN_020018D4 runs. Its argument starts at
// R0+0x2C and grows by 8, 4 and 8 for each of bits 2, 4 and 8 that is clear. All three clear gives
// R0+0x40; all three set gives R0+0x2C.
L_0x0201e242:
            // 0x0201e242
            Scheduler.Cycles += CPUTiming.FetchCycles(33677888U, 5, true);
            // ldrh r1, [r0, #0x1e] @ 0x0201e242
            ctx.R1 = Halfword(ctx.R0 + 30U);
            // movs r2, #2 @ 0x0201e244
            ctx.R2 = 2U;
            // lsls r2, r2, #0xc @ 0x0201e246
            { uint result = ctx.R2 << 12; ctx.C = ((ctx.R2 >> 20) & 1) != 0; ctx.R2 = result; }
            // tst r2, r1 @ 0x0201e248
            { uint result = ctx.R2 & ctx.R1; ctx.Z = result == 0U; }
            // beq #0x201e26a @ 0x0201e24a
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33677930U, true);
                goto L_0x0201e26a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33677888U, 4, true);
            // movs r2, #2 @ 0x0201e24c
            ctx.R2 = 2U;
            // adds r0, #0x2c @ 0x0201e24e
            { uint b = ctx.R0; uint a = 44U;  uint result = b + a; ctx.C = result < b; ctx.V = (int)(((b ^ result) & (a ^ result)) & 0x80000000) != 0; ctx.R0 = result; }
            // tst r2, r1 @ 0x0201e250
            { uint result = ctx.R2 & ctx.R1; ctx.Z = result == 0U; }
            // bne #0x201e256 @ 0x0201e252
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33677910U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33677888U, 1, true);
                // adds r0, #8 @ 0x0201e254
                { uint b = ctx.R0; uint a = 8U;  uint result = b + a; ctx.C = result < b; ctx.V = (int)(((b ^ result) & (a ^ result)) & 0x80000000) != 0; ctx.R0 = result; }
            }
L_0x0201e256:
            // 0x0201e256
            Scheduler.Cycles += CPUTiming.FetchCycles(33677888U, 3, true);
            // movs r2, #4 @ 0x0201e256
            ctx.R2 = 4U;
            // tst r2, r1 @ 0x0201e258
            { uint result = ctx.R2 & ctx.R1; ctx.Z = result == 0U; }
            // bne #0x201e25e @ 0x0201e25a
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33677918U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33677888U, 1, true);
                // adds r0, #4 @ 0x0201e25c
                { uint b = ctx.R0; uint a = 4U;  uint result = b + a; ctx.C = result < b; ctx.V = (int)(((b ^ result) & (a ^ result)) & 0x80000000) != 0; ctx.R0 = result; }
            }
L_0x0201e25e:
            // 0x0201e25e
            Scheduler.Cycles += CPUTiming.FetchCycles(33677888U, 1, true) + CPUTiming.FetchCycles(33677920U, 2, true);
            // movs r2, #8 @ 0x0201e25e
            ctx.R2 = 8U;
            // tst r1, r2 @ 0x0201e260
            { uint result = ctx.R1 & ctx.R2; ctx.N = (int)(result & 0x80000000) != 0; ctx.Z = result == 0U; }
            // bne #0x201e266 @ 0x0201e262
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33677926U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33677920U, 1, true);
                // adds r0, #8 @ 0x0201e264
                { uint b = ctx.R0; uint a = 8U;  uint result = b + a; ctx.N = (int)(result & 0x80000000) != 0; ctx.Z = result == 0U; ctx.C = result < b; ctx.V = (int)(((b ^ result) & (a ^ result)) & 0x80000000) != 0; ctx.R0 = result; }
            }
L_0x0201e266:
            // 0x0201e266
            Scheduler.Cycles += CPUTiming.FetchCycles(33677920U, 2, true);
            // bl #0x20018d4 @ 0x0201e266
            Scheduler.Cycles += CPUTiming.JumpCycles(33560788U, true);
            ctx.R14 = 33677931U;
            Recomp.PushActiveCall(33677930U);
            Funcs.FUN_020018D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33677930U)) return;
// The word at 34699236+0x7C selects the path. Bit 0 set feeds +0x60, +0x64 and +0x68 out and calls
// FUN_020018FC. Otherwise, bit 1 set skips to 0x0201e29a. With both clear, FUN_0201C8D4 runs and
// then FUN_020018E8. Every path ends at the FUN_020018E8 call on the buffer at sp+0x40.
L_0x0201e26a:
            // 0x0201e26a
            Scheduler.Cycles += CPUTiming.FetchCycles(33677920U, 5, true);
            // ldr r1, [pc, #0x9c] @ 0x0201e26a
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33678088U);
            ctx.R1 = 34699236U;
            // movs r0, #1 @ 0x0201e26c
            ctx.R0 = 1U;
            // ldr r2, [r1, #0x7c] @ 0x0201e26e
            ctx.R2 = Word(ctx.R1 + 124U);
            // tst r0, r2 @ 0x0201e270
            { uint result = ctx.R0 & ctx.R2; ctx.N = (int)(result & 0x80000000) != 0; ctx.Z = result == 0U; }
            // beq #0x201e28a @ 0x0201e272
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33677962U, true);
                goto L_0x0201e28a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33677920U, 6, true) + CPUTiming.FetchCycles(33677952U, 4, true);
            // ldr r3, [r1, #0x68] @ 0x0201e274
            ctx.R3 = Word(ctx.R1 + 104U);
            // ldr r2, [r1, #0x64] @ 0x0201e276
            ctx.R2 = Word(ctx.R1 + 100U);
            // ldr r1, [r1, #0x60] @ 0x0201e278
            ctx.R1 = Word(ctx.R1 + 96U);
            // ldr r0, [pc, #0x90] @ 0x0201e27a
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33678092U);
            // All three words go to the same address, one after another, in the order +0x60,
            // +0x64, +0x68; that order of stores must be kept.
            ctx.R0 = 67110000U;
            // str r1, [r0] @ 0x0201e27c
            Write32(ctx.R0, ctx.R1);
            // str r2, [r0] @ 0x0201e27e
            Write32(ctx.R0, ctx.R2);
            // str r3, [r0] @ 0x0201e280
            Write32(ctx.R0, ctx.R3);
            // ldr r0, [pc, #0x8c] @ 0x0201e282
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33678096U);
            // 34699296 is 34699236 + 0x3C, passed as the argument to FUN_020018FC.
            ctx.R0 = 34699296U;
            // bl #0x20018fc @ 0x0201e284
            Scheduler.Cycles += CPUTiming.JumpCycles(33560828U, true);
            ctx.R14 = 33677961U;
            Recomp.PushActiveCall(33677960U);
            Funcs.FUN_020018FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33677960U)) return;
L_0x0201e288:
            // 0x0201e288
            Scheduler.Cycles += CPUTiming.FetchCycles(33677952U, 1, true);
            // b #0x201e29a @ 0x0201e288
            Scheduler.Cycles += CPUTiming.JumpCycles(33677978U, true);
            goto L_0x0201e29a;
L_0x0201e28a:
            // 0x0201e28a
            Scheduler.Cycles += CPUTiming.FetchCycles(33677952U, 3, true);
            // movs r0, #2 @ 0x0201e28a
            ctx.R0 = 2U;
            // tst r0, r2 @ 0x0201e28c
            { uint result = ctx.R0 & ctx.R2; ctx.N = (int)(result & 0x80000000) != 0; ctx.Z = result == 0U; }
            // beq #0x201e292 @ 0x0201e28e
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33677970U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33677952U, 1, true);
                // b #0x201e29a @ 0x0201e290
                Scheduler.Cycles += CPUTiming.JumpCycles(33677978U, true);
                goto L_0x0201e29a;
            }
L_0x0201e292:
            // 0x0201e292
            Scheduler.Cycles += CPUTiming.FetchCycles(33677952U, 2, true);
            // bl #0x201c8d4 @ 0x0201e292
            Scheduler.Cycles += CPUTiming.JumpCycles(33671380U, true);
            ctx.R14 = 33677975U;
            Recomp.PushActiveCall(33677974U);
            Funcs.FUN_0201C8D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33677974U)) return;
L_0x0201e296:
            // 0x0201e296
            Scheduler.Cycles += CPUTiming.FetchCycles(33677952U, 2, true);
            // bl #0x20018e8 @ 0x0201e296
            Scheduler.Cycles += CPUTiming.JumpCycles(33560808U, true);
            ctx.R14 = 33677979U;
            Recomp.PushActiveCall(33677978U);
            Funcs.FUN_020018E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33677978U)) return;
L_0x0201e29a:
            // 0x0201e29a
            Scheduler.Cycles += CPUTiming.FetchCycles(33677952U, 3, true);
            // add r0, sp, #0x40 @ 0x0201e29a
            ctx.R0 = ctx.R13 + 64U;
            // bl #0x20018e8 @ 0x0201e29c
            Scheduler.Cycles += CPUTiming.JumpCycles(33560808U, true);
            ctx.R14 = 33677985U;
            Recomp.PushActiveCall(33677984U);
            Funcs.FUN_020018E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33677984U)) return;
// Zeroes +0, +4 and +0x14 at 67109952 before the wait loop; this base is written again through R6
// after the loop.
L_0x0201e2a0:
            // 0x0201e2a0
            Scheduler.Cycles += CPUTiming.FetchCycles(33677984U, 6, true);
            // ldr r0, [pc, #0x70] @ 0x0201e2a0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33678100U);
            ctx.R0 = 67109952U;
            // movs r1, #0 @ 0x0201e2a2
            ctx.R1 = 0U;
            // str r1, [r0] @ 0x0201e2a4
            Write32(ctx.R0, ctx.R1);
            // str r1, [r0, #4] @ 0x0201e2a6
            Write32(ctx.R0 + 4U, ctx.R1);
            // str r1, [r0, #0x14] @ 0x0201e2a8
            Write32(ctx.R0 + 20U, ctx.R1);
            // add r4, sp, #0 @ 0x0201e2aa
            ctx.R4 = ctx.R13;
// Calls FUN_02001B30 on the frame buffer at sp+0 until it returns 0, with no pass limit. The event
// check sits at the loop head, so scheduled events run on every pass of the wait.
L_0x0201e2ac:
            // 0x0201e2ac
            Scheduler.Cycles += CPUTiming.FetchCycles(33677984U, 3, true);
            Recomp.NoteBlock(ctx, 33677996U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33677996U);
            // adds r0, r4, #0 @ 0x0201e2ac
            { uint a_0 = ctx.R4; uint b_0 = 0U; uint result = a_0 + b_0; ctx.N = (int)(result & 0x80000000) != 0; ctx.Z = result == 0U; ctx.C = result < a_0; ctx.V = (int)(((a_0 ^ result) & (b_0 ^ result)) & 0x80000000) != 0; ctx.R0 = result; }
            // bl #0x2001b30 @ 0x0201e2ae
            Scheduler.Cycles += CPUTiming.JumpCycles(33561392U, true);
            ctx.R14 = 33678003U;
            Recomp.PushActiveCall(33678002U);
            Funcs.FUN_02001B30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33678002U)) return;
L_0x0201e2b2:
            // 0x0201e2b2
            Scheduler.Cycles += CPUTiming.FetchCycles(33677984U, 2, true);
            // cmp r0, #0 @ 0x0201e2b2
            { uint result = ctx.R0; ctx.Z = result == 0U; }
            // bne #0x201e2ac @ 0x0201e2b4
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33677996U, true);
                goto L_0x0201e2ac;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33677984U, 5, true) + CPUTiming.FetchCycles(33678016U, 5, true);
            // ldr r7, [pc, #0x60] @ 0x0201e2b6
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33678104U);
            // R6 = R7 - 8 = 67109952, the same base that was zeroed before the loop. Writes 1 at
            // R7 and 3 at R6, then calls FUN_020018AC on sp+0.
            ctx.R7 = 67109960U;
            // movs r0, #1 @ 0x0201e2b8
            ctx.R0 = 1U;
            // adds r6, r7, #0 @ 0x0201e2ba
            ctx.R6 = ctx.R7;
            // str r0, [r7] @ 0x0201e2bc
            Write32(ctx.R7, ctx.R0);
            // movs r0, #3 @ 0x0201e2be
            ctx.R0 = 3U;
            // subs r6, #8 @ 0x0201e2c0
            ctx.R6 = ctx.R6 - 8U;
            // str r0, [r6] @ 0x0201e2c2
            Write32(ctx.R6, ctx.R0);
            // adds r0, r4, #0 @ 0x0201e2c4
            { uint a_0 = ctx.R4; uint b_0 = 0U; uint result = a_0 + b_0; ctx.N = (int)(result & 0x80000000) != 0; ctx.Z = result == 0U; ctx.C = result < a_0; ctx.V = (int)(((a_0 ^ result) & (b_0 ^ result)) & 0x80000000) != 0; ctx.R0 = result; }
            // bl #0x20018ac @ 0x0201e2c6
            Scheduler.Cycles += CPUTiming.JumpCycles(33560748U, true);
            ctx.R14 = 33678027U;
            Recomp.PushActiveCall(33678026U);
            Funcs.FUN_020018AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33678026U)) return;
// Packs the words at sp+0x30 (low half) and sp+0x34 (high half). Each shift chain yields (x >> 12)
// & 0xFFFF. Example: 0x00100000 gives 0x0100 and 0xFFF80000 gives 0xFF80, so the packed word is
// 0xFF800100. It is written to R7+0x40, then 2 goes to R6 and 30 to R7+8.
L_0x0201e2ca:
            // 0x0201e2ca
            Scheduler.Cycles += CPUTiming.FetchCycles(33678016U, 11, true) + CPUTiming.FetchCycles(33678048U, 8, true);
            // ldr r1, [sp, #0x34] @ 0x0201e2ca
            ctx.R1 = Word(ctx.R13 + 52U);
            // ldr r0, [sp, #0x30] @ 0x0201e2cc
            ctx.R0 = Word(ctx.R13 + 48U);
            // asrs r1, r1, #4 @ 0x0201e2ce
            { int result = (int)ctx.R1 >> 4; ctx.R1 = (uint)result; }
            // asrs r0, r0, #4 @ 0x0201e2d0
            { int result = (int)ctx.R0 >> 4; ctx.R0 = (uint)result; }
            // lsls r1, r1, #8 @ 0x0201e2d2
            { uint result = ctx.R1 << 8; ctx.R1 = result; }
            // lsls r0, r0, #8 @ 0x0201e2d4
            { uint result = ctx.R0 << 8; ctx.R0 = result; }
            // asrs r1, r1, #0x10 @ 0x0201e2d6
            { int result = (int)ctx.R1 >> 16; ctx.R1 = (uint)result; }
            // asrs r0, r0, #0x10 @ 0x0201e2d8
            { int result = (int)ctx.R0 >> 16; ctx.R0 = (uint)result; }
            // lsls r1, r1, #0x10 @ 0x0201e2da
            { uint result = ctx.R1 << 16; ctx.R1 = result; }
            // lsls r0, r0, #0x10 @ 0x0201e2dc
            { uint result = ctx.R0 << 16; ctx.R0 = result; }
            // lsrs r1, r1, #0x10 @ 0x0201e2de
            { uint result = ctx.R1 >> 16; ctx.R1 = result; }
            // lsrs r0, r0, #0x10 @ 0x0201e2e0
            { uint result = ctx.R0 >> 16; ctx.R0 = result; }
            // lsls r1, r1, #0x10 @ 0x0201e2e2
            { uint result = ctx.R1 << 16; ctx.R1 = result; }
            // orrs r0, r1 @ 0x0201e2e4
            ctx.R0 = ctx.R0 | ctx.R1;
            // str r0, [r7, #0x40] @ 0x0201e2e6
            Write32(ctx.R7 + 64U, ctx.R0);
            // movs r0, #2 @ 0x0201e2e8
            ctx.R0 = 2U;
            // str r0, [r6] @ 0x0201e2ea
            Write32(ctx.R6, ctx.R0);
            // movs r0, #0x1e @ 0x0201e2ec
            ctx.R0 = 30U;
            // str r0, [r7, #8] @ 0x0201e2ee
            Write32(ctx.R7 + 8U, ctx.R0);
// Reached by every path, including the early skip, so the cursor at [R5] always moves by 3.
L_0x0201e2f0:
            // 0x0201e2f0
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33678048U, 5, true);
            // ldr r0, [r5] @ 0x0201e2f0
            ctx.R0 = Word(ctx.R5);
            // adds r0, #3 @ 0x0201e2f2
            { uint b = ctx.R0; uint a = 3U;  uint result = b + a; ctx.N = (int)(result & 0x80000000) != 0; ctx.Z = result == 0U; ctx.C = result < b; ctx.V = (int)(((b ^ result) & (a ^ result)) & 0x80000000) != 0; ctx.R0 = result; }
            // str r0, [r5] @ 0x0201e2f4
            Write32(ctx.R5, ctx.R0);
            // add sp, sp, #0x70 @ 0x0201e2f6
            ctx.R13 = ctx.R13 + 112U;
            // pop {r3, r4, r5, r6, r7, pc} @ 0x0201e2f8
            uint _r14;
            { uint _addr = ctx.R13; uint _final = _addr; ctx.R3 = NTRModern.ARM9.Memory.Read32(_final); ctx.R4 = NTRModern.ARM9.Memory.Read32(_final + 4U); ctx.R5 = NTRModern.ARM9.Memory.Read32(_final + 8U); ctx.R6 = NTRModern.ARM9.Memory.Read32(_final + 12U); ctx.R7 = NTRModern.ARM9.Memory.Read32(_final + 16U); _r14 = NTRModern.ARM9.Memory.Read32(_final + 20U); Scheduler.Cycles -= CPUTiming.SequentialSaving(_final, 6, false); ctx.R13 = _addr + 24U; Scheduler.Cycles += CPUTiming.JumpCycles(_r14, (_r14 & 1) != 0); if ((_r14 & ~1U) == _resumePc) goto _resume_return; switch (_r14 & ~1U) {
            // A popped address that matches a label here continues inside this routine.
            case 33677742U: goto L_0x0201e1ae;
            case 33677744U: goto L_0x0201e1b0;
            case 33677806U: goto L_0x0201e1ee;
            case 33677876U: goto L_0x0201e234;
            case 33677878U: goto L_0x0201e236;
            case 33677888U: goto L_0x0201e240;
            case 33677890U: goto L_0x0201e242;
            case 33677910U: goto L_0x0201e256;
            case 33677918U: goto L_0x0201e25e;
            case 33677926U: goto L_0x0201e266;
            case 33677930U: goto L_0x0201e26a;
            case 33677962U: goto L_0x0201e28a;
            case 33677970U: goto L_0x0201e292;
            case 33677978U: goto L_0x0201e29a;
            case 33677996U: goto L_0x0201e2ac;
            case 33678064U: goto L_0x0201e2f0;
            default:
                // Any other target from 0x0201E19A up to 0x0201E31B (386 bytes) lies inside this
                // routine but has no label. It cannot be continued, so it raises JumpError.
                if (((_r14 & ~1U) - 33677722U) < 386U) throw Recomp.JumpError("FUN_0201E198", 33678072U, _r14);
                { uint _link = ctx.R14; Recomp.IndirectJump(ctx, _r14); Recomp.TailJump(ctx, _link, _resumePc); }
                // Targets outside the routine run as an indirect jump, then leave through the
                // common return.
                goto _resume_return;
            } }
// Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit; the mask 0xFFFFFFDF
// clears that bit first.
_resume_return: ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_r14 & 1) << 5), 0xFF);
            return;
        }
    }
}
