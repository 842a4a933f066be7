/*
 * Runs a Thumb routine on the emulated ARM9 registers and memory held in ctx. It reads a byte
 * count n from the object in r0 at offset 8 and calls FUN_02026998 with 420 * n + 4. It stores n
 * in the first word of the returned block, then walks n entries of 420 bytes starting at block +
 * 4. Each entry goes to FUN_0202F9FC (unless its address is zero), then FUN_0202FB38, then
 * FUN_02027068 if the caller's r1 was nonzero, and last FUN_0202F660 with the caller's r2. The
 * caller's r1 and r2 are kept in a 16-byte stack frame, and the block address is returned in r0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // Entry: 0x02f5dc [Thumb]
            public static void FUN_0202F5DC(RecompContext ctx) {
                // The decimal constants in this routine are instruction addresses: 33748444 is
                // 0x0202F5DC, and 33748469 is 0x0202F5F5.
                Recomp.NoteEntry(33748444u);
                // Bit 0 is cleared so the Thumb bit of the caller's return address does not affect
                // the later comparison with the popped PC.
                uint retAddr = ctx.R14 & ~1u;
                // The nine candidates are the address after each call or the target of a branch.
                // They are tried in order, and the first one taken picks a label. 0 means a normal
                // start at the top.
                uint __entry = Recomp.HasPendingResume ? (
                    Recomp.TakePendingResume(0x0202F5F4u) ? 1u :
                    Recomp.TakePendingResume(0x0202F602u) ? 2u :
                    Recomp.TakePendingResume(0x0202F616u) ? 3u :
                    Recomp.TakePendingResume(0x0202F620u) ? 4u :
                    Recomp.TakePendingResume(0x0202F63Au) ? 5u :
                    Recomp.TakePendingResume(0x0202F63Cu) ? 6u :
                    Recomp.TakePendingResume(0x0202F644u) ? 7u :
                    Recomp.TakePendingResume(0x0202F64Cu) ? 8u :
                    Recomp.TakePendingResume(0x0202F652u) ? 9u :
                    0u
                ) : 0u;
                // Jumping to a label skips the prologue, so the stack frame and registers must
                // already be as they were at that address.
                if (__entry == 1u) goto resume_2F5F4;
                if (__entry == 2u) goto resume_2F602;
                if (__entry == 3u) goto resume_2F616;
                if (__entry == 4u) goto resume_2F620;
                if (__entry == 5u) goto resume_2F63A;
                if (__entry == 6u) goto resume_2F63C;
                if (__entry == 7u) goto resume_2F644;
                if (__entry == 8u) goto resume_2F64C;
                if (__entry == 9u) goto resume_2F652;
                Scheduler.Cycles += CPUTiming.FetchCycles(33748416u, 2, true) + CPUTiming.FetchCycles(33748448u, 10, true);
                Recomp.NoteBlock(ctx, 33748444u);
                // Events are handled as soon as the cycle count reaches the next scheduled event,
                // before any of the body runs.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33748444u);
                }
                // 0x02f5dc: push {r3, r4, r5, r6, r7, r14}
                uint spPre = ctx.R13;
                // The six registers fill the six words below SP, lowest register at the lowest
                // address, and SP is lowered only after all stores.
                uint addr = spPre - 0x18u;
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 0x04u, ctx.R4);
                Memory.Write32(addr + 0x08u, ctx.R5);
                Memory.Write32(addr + 0x0Cu, ctx.R6);
                Memory.Write32(addr + 0x10u, ctx.R7);
                Memory.Write32(addr + 0x14u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, (int)6u, true);
                // push end
                ctx.R13 = spPre - 0x18u;
                // 0x02f5de: sub sp, #0x10
                ctx.R13 = ctx.R13 - 16u;
                // 0x02f5e0: mov r5, r0
                ctx.R5 = ctx.R0;
                // 0x02f5e2: str r1, [sp]
                Memory.Write32(ctx.R13, ctx.R1);
                // 0x02f5e4: mov r0, #0x69
                ctx.R0 = 105u;
                // 0x02f5e6: ldrb r1, [r5, #8]
                ctx.R1 = Memory.Read8(ctx.R5 + 8u);
                // 0x02f5e8: lsl r0, r0, #2
                ctx.R0 = ctx.R0 << 2;
                // 0x02f5ea: str r2, [sp, #4]
                Memory.Write32(ctx.R13 + 4u, ctx.R2);
                // 0x02f5ec: mul r0, r1
                ctx.R0 = (uint)((int)ctx.R0 * (int)ctx.R1);
                // 0x02f5ee: add r0, #4
                uint add_op3 = ctx.R0;
                // r0 becomes (0x69 << 2) * count + 4. For example, a count of 3 gives 420 * 3 + 4
                // = 1264, which is passed in r0 to FUN_02026998.
                uint add_op4 = 4u;
                uint add_res5 = (uint)(add_op3 + add_op4);
                ctx.N = (int)add_res5 < 0;
                ctx.Z = add_res5 == 0;
                ctx.C = add_res5 < add_op3;
                ctx.V = (int)((add_op3 ^ add_res5) & (add_op4 ^ add_res5)) < 0;
                ctx.R0 = add_res5;
                // 0x02f5f0: bl 0x02026998
                Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                // R14 becomes 0x0202F5F5, the next instruction with bit 0 set, so the callee
                // returns into Thumb state at 0x0202F5F4.
                ctx.R14 = 33748469u;
                Recomp.PushActiveCall(33748468u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                // If the runtime is unwinding and will not resume at this call site, the routine
                // returns at once and skips the rest of the body.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33748468u)) return;
                // r7 keeps the returned block. The count byte is widened to a word and stored at
                // its start, and [sp+0xC] gets block + 4, the base of the 420-byte entries.
                resume_2F5F4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33748448u, 6, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33748480u, 1, true);
                // 0x02f5f4: mov r7, r0
                ctx.R7 = ctx.R0;
                // 0x02f5f6: ldrb r0, [r5, #8]
                ctx.R0 = Memory.Read8(ctx.R5 + 8u);
                // 0x02f5f8: mov r4, #0
                ctx.R4 = 0u;
                // 0x02f5fa: str r0, [r7]
                Memory.Write32(ctx.R7, ctx.R0);
                // 0x02f5fc: add r0, r7, #4
                ctx.R0 = (uint)(ctx.R7 + 4u);
                // 0x02f5fe: str r0, [sp, #0xc]
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                // 0x02f600: b 0x2f652
                Scheduler.Cycles += CPUTiming.JumpCycles(33748562u, true);
                // The loop test comes first, so a count of 0 runs no entries and returns the block
                // with 0 in its first word.
                goto resume_2F652;
                resume_2F602:
                Scheduler.Cycles += CPUTiming.FetchCycles(33748480u, 7, true);
                // Each pass re-checks the event schedule at 0x0202F602.
                Recomp.NoteBlock(ctx, 33748482u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33748482u);
                }
                // 0x02f602: mov r0, #0x69
                ctx.R0 = 105u;
                // 0x02f604: lsl r0, r0, #2
                ctx.R0 = ctx.R0 << 2;
                // 0x02f606: mul r0, r4
                ctx.R0 = (uint)((int)ctx.R0 * (int)ctx.R4);
                // 0x02f608: ldr r1, [sp, #0xc]
                ctx.R1 = Loads.Word(ctx.R13 + 12u);
                // 0x02f60a: str r0, [sp, #8]
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                // 0x02f60c: add r6, r1, r0
                uint add_op93 = ctx.R1;
                // [sp+8] keeps the offset 420 * index for later, and r6 becomes the entry address.
                // For example, index 2 gives offset 840 and entry block + 844.
                uint add_op94 = ctx.R0;
                uint add_res95 = (uint)(add_op93 + add_op94);
                // Only Z is computed because the beq is its only reader. The entry address is zero
                // only if block + 4 + offset wraps to 0.
                ctx.Z = add_res95 == 0;
                ctx.R6 = add_res95;
                // 0x02f60e: beq 0x2f616
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33748502u, true);
                    // A zero entry skips FUN_0202F9FC but still goes to FUN_0202FB38.
                    goto resume_2F616;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33748480u, 3, true);
                // 0x02f610: mov r0, r6
                uint add_op115 = ctx.R6;
                uint add_op116 = 0u;
                uint add_res117 = (uint)(add_op115 + add_op116);
                ctx.N = (int)add_res117 < 0;
                ctx.Z = add_res117 == 0;
                ctx.C = add_res117 < add_op115;
                ctx.V = (int)((add_op115 ^ add_res117) & (add_op116 ^ add_res117)) < 0;
                ctx.R0 = add_res117;
                // 0x02f612: bl 0x2f9fc
                Scheduler.Cycles += CPUTiming.JumpCycles(33749500u, true);
                ctx.R14 = 33748503u;
                Recomp.PushActiveCall(33748502u);
                Funcs.FUN_0202F9FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33748502u)) return;
                resume_2F616:
                Scheduler.Cycles += CPUTiming.FetchCycles(33748480u, 5, true);
                // 0x02f616: mov r0, r6
                ctx.R0 = ctx.R6;
                // 0x02f618: mov r1, r5
                ctx.R1 = ctx.R5;
                // 0x02f61a: mov r2, r4
                uint add_op143 = ctx.R4;
                uint add_op144 = 0u;
                uint add_res145 = (uint)(add_op143 + add_op144);
                ctx.N = (int)add_res145 < 0;
                ctx.Z = add_res145 == 0;
                ctx.C = add_res145 < add_op143;
                ctx.V = (int)((add_op143 ^ add_res145) & (add_op144 ^ add_res145)) < 0;
                // FUN_0202FB38 receives r0 = entry, r1 = the object from the caller's r0, and r2 =
                // the index.
                ctx.R2 = add_res145;
                // 0x02f61c: bl 0x2fb38
                Scheduler.Cycles += CPUTiming.JumpCycles(33749816u, true);
                ctx.R14 = 33748513u;
                Recomp.PushActiveCall(33748512u);
                Funcs.FUN_0202FB38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33748512u)) return;
                resume_2F620:
                Scheduler.Cycles += CPUTiming.FetchCycles(33748512u, 3, true);
                // 0x02f620: ldr r0, [sp]
                ctx.R0 = Loads.Word(ctx.R13);
                // 0x02f622: cmp r0, #0
                uint cmp_op164 = ctx.R0;
                // [sp] holds the caller's r1, and zero skips FUN_02027068 and goes straight to
                // FUN_0202F660.
                uint cmp_op165 = 0u;
                uint cmp_res166 = (uint)(cmp_op164 - cmp_op165);
                ctx.Z = cmp_res166 == 0;
                // 0x02f624: beq 0x2f644
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33748548u, true);
                    goto resume_2F644;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33748512u, 8, true);
                // 0x02f626: ldr r0, [sp, #8]
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                // 0x02f628: add r0, r7, r0
                uint add_op173 = ctx.R7;
                // r7 + offset + 0x98 equals entry + 0x94, the same pointer field that FUN_0202F660
                // reads through its r0.
                uint add_op174 = ctx.R0;
                uint add_res175 = (uint)(add_op173 + add_op174);
                ctx.R0 = add_res175;
                // 0x02f62a: add r0, #0x98
                uint add_op177 = ctx.R0;
                uint add_op178 = 152u;
                uint add_res179 = (uint)(add_op177 + add_op178);
                ctx.R0 = add_res179;
                // 0x02f62c: ldr r0, [r0]
                ctx.R0 = Loads.Word(ctx.R0);
                // 0x02f62e: ldrh r1, [r0, #0xa]
                ctx.R1 = Loads.Halfword(ctx.R0 + 10u);
                // 0x02f630: mov r0, #0x20
                ctx.R0 = 32u;
                // 0x02f632: tst r1, r0
                ctx.Z = (ctx.R0 & ctx.R1) == 0;
                // 0x02f634: beq 0x2f63a
                if (ctx.Z) {
                    // Bit 0x20 of the halfword at +10 of that pointed-to object selects r1: set
                    // gives 3, clear gives 1. r2 is 3 in both cases.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33748538u, true);
                    goto resume_2F63A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33748512u, 2, true);
                // 0x02f636: mov r1, #3
                ctx.R1 = 3u;
                // 0x02f638: b 0x2f63c
                Scheduler.Cycles += CPUTiming.JumpCycles(33748540u, true);
                goto resume_2F63C;
                resume_2F63A:
                Scheduler.Cycles += CPUTiming.FetchCycles(33748512u, 1, true);
                // 0x02f63a: mov r1, #1
                ctx.R1 = 1u;
                resume_2F63C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33748512u, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33748544u, 2, true);
                // 0x02f63c: mov r0, r6
                uint add_op217 = ctx.R6;
                uint add_op218 = 0u;
                uint add_res219 = (uint)(add_op217 + add_op218);
                // Only C and V are set here because the mov r2, #3 below overwrites N and Z.
                ctx.C = add_res219 < add_op217;
                ctx.V = (int)((add_op217 ^ add_res219) & (add_op218 ^ add_res219)) < 0;
                ctx.R0 = add_res219;
                // 0x02f63e: mov r2, #3
                uint mov_res220 = 3u;
                ctx.N = (int)mov_res220 < 0;
                ctx.Z = mov_res220 == 0;
                ctx.R2 = mov_res220;
                // 0x02f640: bl 0x02027068
                Scheduler.Cycles += CPUTiming.JumpCycles(33714280u, true);
                ctx.R14 = 33748549u;
                Recomp.PushActiveCall(33748548u);
                Funcs.FUN_02027068(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33748548u)) return;
                resume_2F644:
                Scheduler.Cycles += CPUTiming.FetchCycles(33748544u, 4, true);
                // 0x02f644: ldr r1, [sp, #4]
                ctx.R1 = Loads.Word(ctx.R13 + 4u);
                // 0x02f646: mov r0, r6
                uint add_op224 = ctx.R6;
                // FUN_0202F660 gets r0 = entry and r1 = the caller's original r2, read back from
                // [sp+4].
                uint add_op225 = 0u;
                uint add_res226 = (uint)(add_op224 + add_op225);
                ctx.N = (int)add_res226 < 0;
                ctx.Z = add_res226 == 0;
                ctx.C = add_res226 < add_op224;
                ctx.V = (int)((add_op224 ^ add_res226) & (add_op225 ^ add_res226)) < 0;
                ctx.R0 = add_res226;
                // 0x02f648: bl 0x2f660
                Scheduler.Cycles += CPUTiming.JumpCycles(33748576u, true);
                ctx.R14 = 33748557u;
                Recomp.PushActiveCall(33748556u);
                Funcs.FUN_0202F660(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33748556u)) return;
                resume_2F64C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33748544u, 3, true);
                // 0x02f64c: add r0, r4, #1
                uint add_op236 = ctx.R4;
                // The index is incremented and masked to its low byte by lsl/lsr 24. The loop
                // leaves once the index reaches the count byte (at most 255), so index + 1 never
                // exceeds 255 and the mask never wraps it.
                uint add_op237 = 1u;
                uint add_res238 = (uint)(add_op236 + add_op237);
                ctx.R0 = add_res238;
                // 0x02f64e: lsl r0, r0, #0x18
                ctx.R0 = ctx.R0 << 24;
                // 0x02f650: lsr r4, r0, #0x18
                ctx.R4 = ctx.R0 >> 24;
                resume_2F652:
                uint __catch272;
                // The loop is also the pop-and-dispatch point: a popped PC of 0x0202F652 continues
                // here and re-runs the count test.
                while (true) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33748544u, 3, true);
                    // 0x02f652: ldrb r0, [r5, #8]
                    ctx.R0 = Memory.Read8(ctx.R5 + 8u);
                    // 0x02f654: cmp r4, r0
                    uint cmp_op251 = ctx.R4;
                    uint cmp_op252 = ctx.R0;
                    // bcc branches while C is clear, that is, while index < count as unsigned. The
                    // count is re-read from object + 8 on every pass, so a callee that changes
                    // that byte changes the number of passes.
                    ctx.C = (cmp_op251 >= cmp_op252);
                    // 0x02f656: bcc 0x2f602
                    if (!ctx.C) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33748482u, true);
                        goto resume_2F602;
                    }
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33748544u, 3, true);
                    // 0x02f658: mov r0, r7
                    uint add_op265 = ctx.R7;
                    uint add_op266 = 0u;
                    uint add_res267 = (uint)(add_op265 + add_op266);
                    ctx.N = (int)add_res267 < 0;
                    ctx.Z = add_res267 == 0;
                    ctx.C = add_res267 < add_op265;
                    ctx.V = (int)((add_op265 ^ add_res267) & (add_op266 ^ add_res267)) < 0;
                    // r0 = r7, the block address, is the result.
                    ctx.R0 = add_res267;
                    // 0x02f65a: add sp, #0x10
                    ctx.R13 = ctx.R13 + 16u;
                    // 0x02f65c: pop {r3, r4, r5, r6, r7, pc}
                    uint rspPop = ctx.R13;
                    uint addrPop = rspPop;
                    // r3–r7 come back from the six words pushed at entry, and the sixth word, the
                    // saved R14, becomes the PC in __catch272.
                    ctx.R3 = Memory.Read32(addrPop);
                    ctx.R4 = Memory.Read32(addrPop + 0x04u);
                    ctx.R5 = Memory.Read32(addrPop + 0x08u);
                    ctx.R6 = Memory.Read32(addrPop + 0x0Cu);
                    ctx.R7 = Memory.Read32(addrPop + 0x10u);
                    __catch272 = Memory.Read32(addrPop + 0x14u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addrPop, (int)6u, false);
                    ctx.R13 = rspPop + 24u;
                    // pop end
                    Scheduler.Cycles += CPUTiming.JumpCycles(__catch272, (__catch272 & 1) != 0);
                    // A normal return ends the loop when the popped address matches the entry
                    // return address, ignoring bit 0.
                    if ((__catch272 & ~1u) == retAddr) break;
                    // A popped address at a known label inside this routine continues there
                    // instead of returning.
                    switch (__catch272 & ~1u) {
                        case 0x0202F602u: goto resume_2F602;
                        case 0x0202F616u: goto resume_2F616;
                        case 0x0202F63Au: goto resume_2F63A;
                        case 0x0202F63Cu: goto resume_2F63C;
                        case 0x0202F644u: goto resume_2F644;
                        case 0x0202F652u: continue;
                    }
                    // Unsigned subtraction limits this to 0x0202F5DE through 0x0202F65D, so only
                    // an unlabelled address inside the routine throws. Any other address is jumped
                    // to indirectly, and TailJump gets the current R14 and the entry return
                    // address.
                    if ((__catch272 & ~1u) - 0x0202F5DEu < 0x80u) throw Recomp.JumpError("FUN_0202F5DC", 33748572u, __catch272);
                    uint __retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, __catch272);
                    Recomp.TailJump(ctx, __retAddr, retAddr);
                    break;
                }
                // The Thumb bit (CPSR bit 5, 0x20) is taken from bit 0 of the return address, so
                // the state after return follows the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | ((__catch272 & 1u) << 5), 0x00FFu);
            }
        }
    }
}
