using System;
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// ARM9: 0x020332bc..0x02033390, entry=0x020332bc.
            /// Bounds by control-flow analysis; size=0xd4.
            /// </summary>
            public static void FUN_020332BC(RecompContext ctx) {
                Recomp.NoteEntry(0x020332bcu);
                var __libSelfAddr = ctx.R14 & ~1u;
                // Resume dispatch runs before the entry cycle charge and the push, so a resumed
                // run neither recharges them nor pushes a second frame.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020332c8u)) goto L_020332c8;
                    if (Recomp.TakePendingResume(0x020332d4u)) goto L_020332d4;
                    if (Recomp.TakePendingResume(0x020332deu)) goto L_020332de;
                    if (Recomp.TakePendingResume(0x020332e0u)) goto L_020332e0;
                    if (Recomp.TakePendingResume(0x02033308u)) goto L_02033308;
                    if (Recomp.TakePendingResume(0x02033320u)) goto L_02033320;
                    if (Recomp.TakePendingResume(0x02033322u)) goto L_02033322;
                    if (Recomp.TakePendingResume(0x02033328u)) goto L_02033328;
                    if (Recomp.TakePendingResume(0x0203333au)) goto L_0203333a;
                    if (Recomp.TakePendingResume(0x0203334au)) goto L_0203334a;
                    if (Recomp.TakePendingResume(0x02033360u)) goto L_02033360;
                    if (Recomp.TakePendingResume(0x02033362u)) goto L_02033362;
                    if (Recomp.TakePendingResume(0x0203336au)) goto L_0203336a;
                    if (Recomp.TakePendingResume(0x0203336eu)) goto L_0203336e;
                    if (Recomp.TakePendingResume(0x02033372u)) goto L_02033372;
                    if (Recomp.TakePendingResume(0x02033380u)) goto L_02033380;
                    if (Recomp.TakePendingResume(0x02033382u)) goto L_02033382;
                }
                // Fetch cycles are counted per 32-byte line. 0x020332bc and 0x020332be lie in the
                // line at 0x020332a0, and the next four halfwords lie in the line at 0x020332c0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020332a0u, 2, true)
                                  + CPUTiming.FetchCycles(0x020332c0u, 4, true);
                /* entry: 0x020332bc */
                Recomp.NoteBlock(ctx, 0x020332bcu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020332bcu);
                /* 0x020332bc: push {r1, r2, r3, r4, r5, r6, r7, r14} */
                uint tmp0 = ctx.R13 - 32u;
                Memory.Write32(tmp0 + 0u, ctx.R1);
                Memory.Write32(tmp0 + 4u, ctx.R2);
                Memory.Write32(tmp0 + 8u, ctx.R3);
                Memory.Write32(tmp0 + 12u, ctx.R4);
                Memory.Write32(tmp0 + 16u, ctx.R5);
                Memory.Write32(tmp0 + 20u, ctx.R6);
                Memory.Write32(tmp0 + 24u, ctx.R7);
                Memory.Write32(tmp0 + 28u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp0, 8, true); ctx.R13 = tmp0;
                /* 0x020332be: mov r5, r0 */
                ctx.R5 = ctx.R0;
                /* 0x020332c0: mov r6, r1 */
                { uint _a = ctx.R1; uint _b = 0u; uint _r = _a + _b; uint _sa = _a >> 31, _sb = _b >> 31, _sr = _r >> 31; ctx.C = _r < _a; ctx.V = ((_sa ^ _sr) & (_sb ^ _sr)) != 0; ctx.R6 = _r; }
                /* 0x020332c2: mov r4, #0 */
                { uint _rd = 0u; ctx.N = (_rd >> 31) != 0; ctx.Z = (_rd == 0); ctx.R4 = _rd; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020620fcu, true);
                /* 0x020332c4: bl 0x020620fc */
                ctx.R14 = (uint)0x020332c9u;
                Recomp.PushActiveCall(0x020332c8u); Funcs.FUN_020620FC(ctx); Recomp.PopActiveCall();
                // While unwinding, this function returns at once unless this call site is the
                // resume target. The pushed frame stays in emulated memory for the later resume.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020332c8u)) return;
                L_020332c8:;
                // A nonzero result skips both FUN_020185E8 calls. r6 then keeps the caller's r1
                // and r4 stays 0, which later forces the handler path.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020332c0u, 2, true);
                /* 0x020332c8: cmp r0, #0 */
                ctx.Z = (ctx.R0 == 0);
                /* 0x020332ca: bne 0x020332e0 */
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020332e0u, true);
                    goto L_020332e0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020332c0u, 4, true);
                /* 0x020332cc: mov r0, r6 */
                { uint _a = ctx.R6; uint _b = 0u; uint _r = _a + _b; uint _sa = _a >> 31, _sb = _b >> 31, _sr = _r >> 31; ctx.C = _r < _a; ctx.V = ((_sa ^ _sr) & (_sb ^ _sr)) != 0; ctx.R0 = _r; }
                /* 0x020332ce: mov r1, #100 */
                { uint _rd = 100u; ctx.N = (_rd >> 31) != 0; ctx.Z = (_rd == 0); ctx.R1 = _rd; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8u, false);
                /* 0x020332d0: bl 0x020185e8 */
                ctx.R14 = (uint)0x020332d5u;
                Recomp.PushActiveCall(0x020332d4u); Funcs.FUN_020185E8(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020332d4u)) return;
                L_020332d4:;
                // r4 takes r0 from the first FUN_020185E8 call. The second call with the same
                // arguments is used only for its r1, which replaces r6 at L_020332de.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020332c0u, 5, true);
                /* 0x020332d4: mov r4, r0 */
                ctx.R4 = ctx.R0;
                /* 0x020332d6: mov r0, r6 */
                { uint _a = ctx.R6; uint _b = 0u; uint _r = _a + _b; uint _sa = _a >> 31, _sb = _b >> 31, _sr = _r >> 31; ctx.C = _r < _a; ctx.V = ((_sa ^ _sr) & (_sb ^ _sr)) != 0; ctx.R0 = _r; }
                /* 0x020332d8: mov r1, #100 */
                { uint _rd = 100u; ctx.N = (_rd >> 31) != 0; ctx.Z = (_rd == 0); ctx.R1 = _rd; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8u, false);
                /* 0x020332da: bl 0x020185e8 */
                ctx.R14 = (uint)0x020332dfu;
                Recomp.PushActiveCall(0x020332deu); Funcs.FUN_020185E8(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020332deu)) return;
                L_020332de:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020332c0u, 1, true);
                /* 0x020332de: mov r6, r1 */
                ctx.R6 = ctx.R1;
                L_020332e0:;
                // Builds a 16-bit key from the low half of r6 ORed with the signed byte at r5+3
                // shifted left 8. For example, byte 0x02 and r6 0x0034 give 0x0234; byte 0xFF
                // sign-extends to give 0xFF34; and r6 0x0134 with byte 0x02 overlaps to 0x0334.
                // The key lands in [sp+0], the saved-r1 slot.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020332e0u, 15, true);
                /* 0x020332e0: mov r0, #1 */
                ctx.R0 = 1u;
                /* 0x020332e2: ldrsb r0, [r5, r0] */
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
                /* 0x020332e4: mov r12, r0 */
                ctx.R12 = ctx.R0;
                /* 0x020332e6: mov r0, #3 */
                ctx.R0 = 3u;
                /* 0x020332e8: ldrsb r0, [r5, r0] */
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
                /* 0x020332ea: lsl r1, r0, #8 */
                ctx.R1 = ctx.R0 << 8;
                /* 0x020332ec: lsl r0, r6, #16 */
                ctx.R0 = ctx.R6 << 16;
                /* 0x020332ee: lsr r0, r0, #16 */
                ctx.R0 = ctx.R0 >> 16;
                /* 0x020332f0: orr r0, r1 */
                ctx.R0 = ctx.R0 | ctx.R1;
                /* 0x020332f2: lsl r0, r0, #16 */
                ctx.R0 = ctx.R0 << 16;
                /* 0x020332f4: lsr r0, r0, #16 */
                ctx.R0 = ctx.R0 >> 16;
                /* 0x020332f6: mov r1, #0 */
                ctx.R1 = 0u;
                /* 0x020332f8: str r0, [r13, #0] */
                Memory.Write32(ctx.R13 + 0u, ctx.R0);
                /* 0x020332fa: cmp r4, #0 */
                { uint _a = ctx.R4; uint _b = 0u; uint _r = _a - _b; uint _sa = _a >> 31, _sb = _b >> 31, _sr = _r >> 31; ctx.N = (_r >> 31) != 0; ctx.Z = (_r == 0); ctx.C = (_a) >= (_b); ctx.V = ((_sa ^ _sb) & (_sa ^ _sr)) != 0; }
                /* 0x020332fc: beq 0x02033372 */
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02033372u, true);
                    goto L_02033372;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020332e0u, 1, true)
                                  + CPUTiming.FetchCycles(0x02033300u, 4, true);
                /* 0x020332fe: ldr r0, [pc, #136] */
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02033388u);
                // The literal at 0x02033388 is folded into a constant, but its read is still
                // charged to keep timing.
                ctx.R0 = 0x0219c0d0u;
                /* 0x02033300: mov r2, r1 */
                ctx.R2 = ctx.R1;
                /* 0x02033302: ldr r0, [r0, #0] */
                ctx.R0 = Loads.Word(ctx.R0);
                /* 0x02033304: ldr r3, [pc, #132] */
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203338cu);
                // The literal at 0x0203338c is folded the same way. The ids start 0x5f8 bytes into
                // the table.
                ctx.R3 = 0x5f8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02033322u, true);
                /* 0x02033306: b 0x02033322 */
                goto L_02033322;
                // Scans three halfword ids at table+0x5f8, +0x5fa and +0x5fc against r4, which
                // holds all 32 bits. A value of 0x10000 or more can never match. A match at index
                // i selects the entry at table+0x600+i*80; for example, i=2 gives table+0x6a0.
                L_02033308:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033300u, 5, true);
                // Loop heads are block starts, so scheduler events are serviced inside long scans
                // and a resume can land here.
                Recomp.NoteBlock(ctx, 0x02033308u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02033308u);
                /* 0x02033308: lsl r5, r2, #1 */
                ctx.R5 = ctx.R2 << 1;
                /* 0x0203330a: add r5, r0, r5 */
                ctx.R5 = ctx.R0 + ctx.R5;
                /* 0x0203330c: ldrh r5, [r5, r3] */
                ctx.R5 = Loads.Halfword(ctx.R5 + ctx.R3);
                /* 0x0203330e: cmp r4, r5 */
                ctx.Z = (ctx.R4 - ctx.R5 == 0);
                /* 0x02033310: bne 0x02033320 */
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02033320u, true);
                    goto L_02033320;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033300u, 7, true);
                /* 0x02033312: mov r3, #6 */
                ctx.R3 = 6u;
                /* 0x02033314: lsl r3, r3, #8 */
                ctx.R3 = ctx.R3 << 8;
                /* 0x02033316: add r3, r0, r3 */
                ctx.R3 = ctx.R0 + ctx.R3;
                /* 0x02033318: mov r0, #80 */
                ctx.R0 = 80u;
                /* 0x0203331a: mul r0, r2 */
                ctx.R0 = ctx.R2 * ctx.R0;
                /* 0x0203331c: add r0, r3, r0 */
                ctx.R0 = ctx.R3 + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02033328u, true);
                /* 0x0203331e: b 0x02033328 */
                goto L_02033328;
                L_02033320:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033320u, 1, true);
                /* 0x02033320: add r2, r2, #1 */
                ctx.R2 = ctx.R2 + 1u;
                L_02033322:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033320u, 2, true);
                /* 0x02033322: cmp r2, #3 */
                { uint _a = ctx.R2; uint _b = 3u; uint _r = _a - _b; uint _sa = _a >> 31, _sb = _b >> 31, _sr = _r >> 31; ctx.N = (_r >> 31) != 0; ctx.V = ((_sa ^ _sb) & (_sa ^ _sr)) != 0; }
                /* 0x02033324: blt 0x02033308 */
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02033308u, true);
                    goto L_02033308;
                }
                // None of the three ids matched. r1 is still 0 from 0x020332f6, so the function
                // returns 0 without asking the handler.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033320u, 1, true);
                /* 0x02033326: mov r0, #0 */
                ctx.R0 = 0u;
                L_02033328:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033320u, 2, true);
                /* 0x02033328: cmp r0, #0 */
                ctx.Z = (ctx.R0 == 0);
                /* 0x0203332a: beq 0x02033382 */
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02033382u, true);
                    goto L_02033382;
                }
                // A zero list pointer at entry+52 means the entry has nothing to search, and 0 is
                // returned.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033320u, 3, true);
                /* 0x0203332c: ldr r1, [r0, #52] */
                ctx.R1 = Loads.Word(ctx.R0 + 52u);
                /* 0x0203332e: cmp r1, #0 */
                ctx.Z = (ctx.R1 == 0);
                /* 0x02033330: beq 0x0203336e */
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203336eu, true);
                    goto L_0203336e;
                }
                // The first word behind the pointer at entry+40 is the number of lists to walk.
                // Both loop bounds compare unsigned, so a count of 0 skips straight to returning
                // 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033320u, 4, true);
                /* 0x02033332: ldr r1, [r0, #40] */
                ctx.R1 = Loads.Word(ctx.R0 + 40u);
                /* 0x02033334: mov r3, #0 */
                ctx.R3 = 0u;
                /* 0x02033336: ldr r6, [r1, #0] */
                ctx.R6 = Loads.Word(ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203336au, true);
                /* 0x02033338: b 0x0203336a */
                goto L_0203336a;
                // For each list, the word at +4 is the record count and the word at +8 is the
                // record array. The count is parked in [sp+4], the saved-r2 slot. The inner index
                // starts at 1, so record 0 is never examined, and a count of 0 or 1 checks
                // nothing.
                L_0203333a:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033320u, 3, true)
                                  + CPUTiming.FetchCycles(0x02033340u, 5, true);
                Recomp.NoteBlock(ctx, 0x0203333au);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203333au);
                /* 0x0203333a: ldr r2, [r0, #52] */
                ctx.R2 = Loads.Word(ctx.R0 + 52u);
                /* 0x0203333c: lsl r1, r3, #2 */
                ctx.R1 = ctx.R3 << 2;
                /* 0x0203333e: ldr r1, [r2, r1] */
                ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
                /* 0x02033340: mov r2, #1 */
                ctx.R2 = 1u;
                /* 0x02033342: ldr r7, [r1, #8] */
                ctx.R7 = Loads.Word(ctx.R1 + 8u);
                /* 0x02033344: ldr r1, [r1, #4] */
                ctx.R1 = Loads.Word(ctx.R1 + 4u);
                /* 0x02033346: str r1, [r13, #4] */
                Memory.Write32(ctx.R13 + 4u, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02033362u, true);
                /* 0x02033348: b 0x02033362 */
                goto L_02033362;
                // Each record is 80 bytes, at r7+r2*80. It matches when halfword +4 equals the
                // signed byte at r5+1 and halfword +6 equals the key. A byte of 0x80 or more
                // sign-extends past 16 bits, so it never matches a halfword.
                L_0203334a:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033340u, 7, true);
                Recomp.NoteBlock(ctx, 0x0203334au);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203334au);
                /* 0x0203334a: mov r1, #80 */
                ctx.R1 = 80u;
                /* 0x0203334c: mul r1, r2 */
                ctx.R1 = ctx.R2 * ctx.R1;
                /* 0x0203334e: add r1, r7, r1 */
                ctx.R1 = ctx.R7 + ctx.R1;
                /* 0x02033350: ldrh r5, [r1, #4] */
                ctx.R5 = Loads.Halfword(ctx.R1 + 4u);
                /* 0x02033352: mov r4, r12 */
                ctx.R4 = ctx.R12;
                /* 0x02033354: cmp r4, r5 */
                ctx.Z = (ctx.R4 - ctx.R5 == 0);
                /* 0x02033356: bne 0x02033360 */
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02033360u, true);
                    goto L_02033360;
                }
                // r4 is reused here as scratch; the result from FUN_020185E8 is not needed after
                // the table scan.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033340u, 4, true);
                /* 0x02033358: ldrh r5, [r1, #6] */
                ctx.R5 = Loads.Halfword(ctx.R1 + 6u);
                /* 0x0203335a: ldr r4, [r13, #0] */
                ctx.R4 = Loads.Word(ctx.R13);
                /* 0x0203335c: cmp r4, r5 */
                ctx.Z = (ctx.R4 - ctx.R5 == 0);
                /* 0x0203335e: beq 0x02033382 */
                if (ctx.Z) {
                    // On a full match, r1 already holds the record address, and the shared exit
                    // returns it in r0.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02033382u, true);
                    goto L_02033382;
                }
                L_02033360:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033360u, 1, true);
                /* 0x02033360: add r2, r2, #1 */
                ctx.R2 = ctx.R2 + 1u;
                L_02033362:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033360u, 3, true);
                /* 0x02033362: ldr r1, [r13, #4] */
                ctx.R1 = Loads.Word(ctx.R13 + 4u);
                /* 0x02033364: cmp r2, r1 */
                ctx.C = ctx.R2 >= ctx.R1;
                /* 0x02033366: blo 0x0203334a */
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203334au, true);
                    goto L_0203334a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033360u, 1, true);
                /* 0x02033368: add r3, r3, #1 */
                ctx.R3 = ctx.R3 + 1u;
                L_0203336a:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033360u, 2, true);
                /* 0x0203336a: cmp r3, r6 */
                ctx.C = ctx.R3 >= ctx.R6;
                /* 0x0203336c: blo 0x0203333a */
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203333au, true);
                    goto L_0203333a;
                }
                // Shared failure exit for an empty entry or exhausted lists. It always returns 0.
                L_0203336e:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033360u, 2, true);
                /* 0x0203336e: mov r1, #0 */
                ctx.R1 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02033382u, true);
                /* 0x02033370: b 0x02033382 */
                goto L_02033382;
                // Reached only when r4 is zero: FUN_020620FC returned nonzero, leaving the r4 set
                // to 0 before the call (r4 is callee-saved under the ARM calling convention), or
                // FUN_020185E8 returned 0 in r0. The object at 0x0219c0d0 is asked through the
                // function pointer at offset 40 of its first word, with r1 = the signed byte at
                // r5+1 and r2 = the key. Its r0 is returned.
                L_02033372:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033360u, 7, true);
                /* 0x02033372: ldr r0, [pc, #20] */
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02033388u);
                ctx.R0 = 0x0219c0d0u;
                /* 0x02033374: ldr r2, [r13, #0] */
                ctx.R2 = Loads.Word(ctx.R13);
                /* 0x02033376: ldr r0, [r0, #0] */
                ctx.R0 = Loads.Word(ctx.R0);
                /* 0x02033378: mov r1, r12 */
                ctx.R1 = ctx.R12;
                /* 0x0203337a: ldr r3, [r0, #0] */
                ctx.R3 = Loads.Word(ctx.R0);
                /* 0x0203337c: ldr r3, [r3, #40] */
                ctx.R3 = Loads.Word(ctx.R3 + 40u);
                /* 0x0203337e: blx r3 */
                {
                    // The jump cost depends on bit 0 of the target, which selects Thumb or ARM.
                    uint __target = ctx.R3;
                    ctx.R14 = (uint)0x02033381u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                    ctx.R14 = (uint)0x02033381u;
                    Recomp.LookupFunc(__target)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033380u)) return;
                }
                L_02033380:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033380u, 1, true);
                /* 0x02033380: mov r1, r0 */
                ctx.R1 = ctx.R0;
                L_02033382:;
                uint tmp2;
                uint __target_1;
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02033380u, 2, true);
                    /* 0x02033382: mov r0, r1 */
                    { uint _a = ctx.R1; uint _b = 0u; uint _r = _a + _b; uint _sa = _a >> 31, _sb = _b >> 31, _sr = _r >> 31; ctx.N = (_r >> 31) != 0; ctx.Z = (_r == 0); ctx.C = _r < _a; ctx.V = ((_sa ^ _sr) & (_sb ^ _sr)) != 0; ctx.R0 = _r; }
                    /* 0x02033384: pop {r1, r2, r3, r4, r5, r6, r7, r15} */
                    uint tmp1 = ctx.R13;
                    // The pushed slots for r1 and r2 double as locals, so the caller does not get
                    // its own values back: r1 always returns the 16-bit key stored at [sp+0], and
                    // r2 returns the last inner-loop count if the record scan loaded one, else the
                    // caller's r2.
                    ctx.R1 = Memory.Read32(tmp1 + (0u));
                    ctx.R2 = Memory.Read32(tmp1 + (4u));
                    ctx.R3 = Memory.Read32(tmp1 + (8u));
                    ctx.R4 = Memory.Read32(tmp1 + (12u));
                    ctx.R5 = Memory.Read32(tmp1 + (16u));
                    ctx.R6 = Memory.Read32(tmp1 + (20u));
                    ctx.R7 = Memory.Read32(tmp1 + (24u));
                    tmp2 = Memory.Read32(tmp1 + 28u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp1, 8, false); ctx.R13 = tmp1 + 32u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp2, (tmp2 & 1) != 0);
                    // A popped address equal to the entry R14, with the Thumb bit cleared, is a
                    // plain return to the managed caller.
                    if ((tmp2 & ~1u) == __libSelfAddr) goto L_return;
                    __target_1 = tmp2 & ~1u;
                    // Any other popped address that is a label here resumes at that label.
                    // 0x02033382 has no case and reruns the exit through the loop condition. Other
                    // addresses inside the body throw. The entry address lies outside that range,
                    // so it goes through IndirectJump and TailJump, as any outside address does.
                    switch (__target_1) {
                        case 0x020332e0u: goto L_020332e0;
                        case 0x02033308u: goto L_02033308;
                        case 0x02033320u: goto L_02033320;
                        case 0x02033322u: goto L_02033322;
                        case 0x02033328u: goto L_02033328;
                        case 0x0203333au: goto L_0203333a;
                        case 0x0203334au: goto L_0203334a;
                        case 0x02033360u: goto L_02033360;
                        case 0x02033362u: goto L_02033362;
                        case 0x0203336au: goto L_0203336a;
                        case 0x0203336eu: goto L_0203336e;
                        case 0x02033372u: goto L_02033372;
                        case 0x02033380u: goto L_02033380;
                    }
                } while (__target_1 == 0x02033382u);
                // Only addresses inside this body are rejected; the entry itself is outside the
                // range.
                if (__target_1 >= 0x020332beu && __target_1 < 0x02033390u) throw Recomp.JumpError("FUN_020332BC", 0x02033384u, tmp2);
                uint __retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, tmp2);
                Recomp.TailJump(ctx, __retAddr, __libSelfAddr);
                L_return:;
                // Bit 5 (Thumb) of CPSR is taken from bit 0 of the popped address.
                ctx.WriteCPSR(ctx.CPSR & ~32u | (tmp2 & 1u) << 5, 0xff);
            }

            /// <summary>
            /// ARM9: 0x02033390..0x02033394, entry=0x02033390.
            /// Bounds by control-flow analysis; size=0x4.
            /// </summary>
            public static void FUN_02033390(RecompContext ctx) {
                Recomp.NoteEntry(0x02033390u);
                var __libSelfAddr = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033380u, 2, true);
                Recomp.NoteBlock(ctx, 0x02033390u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02033390u);
                /* 0x02033390: mov r0, #0 */
                { uint _rd = 0u; ctx.N = (_rd >> 31) != 0; ctx.Z = (_rd == 0); ctx.R0 = _rd; }
                /* 0x02033392: bx r14 */
                {
                    uint __target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                    // A return to anything other than the entry R14 leaves through IndirectJump
                    // and TailJump. A target inside this two-byte body can only be the bx itself,
                    // which throws.
                    if ((__target & ~1u) != __libSelfAddr) {
                        if ((__target & ~1u) >= 0x02033392u && (__target & ~1u) < 0x02033394u) throw Recomp.JumpError("FUN_02033390", 0x02033392u, __target);
                        uint __retAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, __target);
                        Recomp.TailJump(ctx, __retAddr, __libSelfAddr);
                    }
                }
                // Sets the Thumb bit from R14 bit 0, the same as the larger routine above.
                ctx.WriteCPSR(ctx.CPSR & ~32u | (ctx.R14 & 1u) << 5, 0xff);
            }
        }
    }
}
