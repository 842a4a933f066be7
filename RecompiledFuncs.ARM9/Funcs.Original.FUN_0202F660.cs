/*
 * Sets or clears bits 0x20 and 0x40 of the word at offset 0x1A0 of the entry in r0. When r1 is
 * zero, both bits are cleared. Otherwise 0x20 is set, and 0x40 is set only if bit 0x10 of the
 * halfword at +10 of the object at [r0+0x94] is set and the word at +0xC of the object at
 * [r0+0x9C] is nonzero; if not, it is cleared. Each of the three exits restores r4 and returns
 * through the popped address, with the same label dispatch and range check as FUN_0202F5DC.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // Entry: 0x02f660 [Thumb]
            public static void FUN_0202F660(RecompContext ctx) {
                // 33748576 is 0x0202F660, the entry address.
                Recomp.NoteEntry(33748576u);
                uint retAddr = ctx.R14 & ~1u;
                // There are two resume points, both branch targets: 0x0202F694 clears only 0x40,
                // and 0x0202F6A2 clears both bits.
                uint __entry = Recomp.HasPendingResume ? (
                    Recomp.TakePendingResume(0x0202F694u) ? 1u :
                    Recomp.TakePendingResume(0x0202F6A2u) ? 2u :
                    0u
                ) : 0u;
                if (__entry == 1u) goto resume_2F694;
                if (__entry == 2u) goto resume_2F6A2;
                Scheduler.Cycles += CPUTiming.FetchCycles(33748576u, 3, true);
                Recomp.NoteBlock(ctx, 33748576u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33748576u);
                }
                // 0x02f660: push {r4, r14}
                uint spPre = ctx.R13;
                // r4 is saved because it holds the halfword being tested.
                uint addr = spPre - 0x08u;
                Memory.Write32(addr, ctx.R4);
                Memory.Write32(addr + 0x04u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, (int)2u, true);
                // push end
                ctx.R13 = spPre - 0x08u;
                // 0x02f662: cmp r1, #0
                uint cmp_op11 = ctx.R1;
                uint cmp_op12 = 0u;
                uint cmp_res13 = (uint)(cmp_op11 - cmp_op12);
                // When r1 is zero, the beq goes to the block that clears both bits.
                ctx.Z = cmp_res13 == 0;
                ctx.V = (int)((cmp_op11 ^ cmp_op12) & (cmp_op11 ^ cmp_res13)) < 0;
                // 0x02f664: beq 0x2f6a2
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33748642u, true);
                    goto resume_2F6A2;
                }
                // 0x1A << 4 is 0x1A0 = 416, so the flag word is the last word of a 420-byte entry
                // in the layout FUN_0202F5DC walks. r1 keeps the word with 0x20 set, and the 0x40
                // store below reuses it.
                Scheduler.Cycles += CPUTiming.FetchCycles(33748576u, 13, true);
                // 0x02f666: mov r3, #0x1a
                ctx.R3 = 26u;
                // 0x02f668: lsl r3, r3, #4
                ctx.R3 = ctx.R3 << 4;
                // 0x02f66a: ldr r2, [r0, r3]
                ctx.R2 = Loads.Word(ctx.R0 + ctx.R3);
                // 0x02f66c: mov r1, #0x20
                ctx.R1 = 32u;
                // 0x02f66e: orr r1, r2
                ctx.R1 = ctx.R1 | ctx.R2;
                // 0x02f670: mov r2, r0
                ctx.R2 = ctx.R0;
                // 0x02f672: str r1, [r0, r3]
                Memory.Write32(ctx.R0 + ctx.R3, ctx.R1);
                // 0x02f674: add r2, #0x94
                uint add_op31 = ctx.R2;
                // The pointer at entry + 0x94 is followed, and bit 0x10 of its halfword at +10
                // decides the next step.
                uint add_op32 = 148u;
                uint add_res33 = (uint)(add_op31 + add_op32);
                ctx.V = (int)((add_op31 ^ add_res33) & (add_op32 ^ add_res33)) < 0;
                ctx.R2 = add_res33;
                // 0x02f676: ldr r2, [r2]
                ctx.R2 = Loads.Word(ctx.R2);
                // 0x02f678: ldrh r4, [r2, #0xa]
                ctx.R4 = Loads.Halfword(ctx.R2 + 10u);
                // 0x02f67a: mov r2, #0x10
                ctx.R2 = 16u;
                // 0x02f67c: tst r2, r4
                ctx.Z = (ctx.R2 & ctx.R4) == 0;
                // 0x02f67e: beq 0x2f694
                if (ctx.Z) {
                    // When bit 0x10 is clear, the code goes to 0x0202F694, which clears 0x40.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33748628u, true);
                    goto resume_2F694;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33748608u, 6, true);
                // 0x02f680: mov r2, r0
                ctx.R2 = ctx.R0;
                // 0x02f682: add r2, #0x9c
                uint add_op45 = ctx.R2;
                // The second test follows the pointer at entry + 0x9C and reads its word at +0xC.
                // A zero there also goes to the block that clears 0x40.
                uint add_op46 = 156u;
                uint add_res47 = (uint)(add_op45 + add_op46);
                ctx.R2 = add_res47;
                // 0x02f684: ldr r2, [r2]
                ctx.R2 = Loads.Word(ctx.R2);
                // 0x02f686: ldr r2, [r2, #0xc]
                ctx.R2 = Loads.Word(ctx.R2 + 12u);
                // 0x02f688: cmp r2, #0
                uint cmp_op59 = ctx.R2;
                uint cmp_op60 = 0u;
                uint cmp_res61 = (uint)(cmp_op59 - cmp_op60);
                ctx.Z = cmp_res61 == 0;
                ctx.C = cmp_op59 >= cmp_op60;
                ctx.V = (int)((cmp_op59 ^ cmp_op60) & (cmp_op59 ^ cmp_res61)) < 0;
                // 0x02f68a: beq 0x2f694
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33748628u, true);
                    goto resume_2F694;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33748608u, 4, true);
                // 0x02f68c: mov r2, #0x40
                ctx.R2 = 64u;
                // 0x02f68e: orr r1, r2
                uint or_op92 = ctx.R1 | ctx.R2;
                // The stored word is the original ORed with 0x60. For example, 0x01 becomes 0x61.
                ctx.N = (int)or_op92 < 0;
                ctx.Z = or_op92 == 0;
                ctx.R1 = or_op92;
                // 0x02f690: str r1, [r0, r3]
                Memory.Write32(ctx.R0 + ctx.R3, ctx.R1);
                // 0x02f692: pop {r4, pc}
                uint rspPop = ctx.R13;
                uint addrPop = rspPop;
                ctx.R4 = Memory.Read32(addrPop);
                uint __catch101 = Memory.Read32(addrPop + 0x04u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrPop, (int)2u, false);
                ctx.R13 = rspPop + 8u;
                // pop end
                Scheduler.Cycles += CPUTiming.JumpCycles(__catch101, (__catch101 & 1) != 0);
                // For a popped address other than the caller's, labels inside the routine are
                // followed. Unlabelled addresses from 0x0202F662 through 0x0202F6B3 throw, and any
                // other address is jumped to indirectly.
                if ((__catch101 & ~1u) != retAddr) {
                    switch (__catch101 & ~1u) {
                        case 0x0202F694u: goto resume_2F694;
                        case 0x0202F6A2u: goto resume_2F6A2;
                    }
                    if ((__catch101 & ~1u) - 0x0202F662u < 0x52u) throw Recomp.JumpError("FUN_0202F660", 33748626u, __catch101);
                    uint __retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, __catch101);
                    Recomp.TailJump(ctx, __retAddr, retAddr);
                }
                // The Thumb bit comes from R14, which pop {r4, pc} does not reload.
                ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | ((ctx.R14 & 1u) << 5), 0x00FFu);
                return;
                resume_2F694:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33748608u, 6, true) + CPUTiming.FetchCycles(33748640u, 1, true);
                // 0x02f694: mov r2, #0x1a
                ctx.R2 = 26u;
                // 0x02f696: lsl r2, r2, #4
                uint lsl_res35 = ctx.R2 << 4;
                // C gets bit 28 of the unshifted value, the last bit shifted out by lsl #4. 0x1A
                // has no such bit, so C ends up clear.
                ctx.C = (ctx.R2 & 0x10000000u) != 0u;
                ctx.R2 = lsl_res35;
                // 0x02f698: ldr r3, [r0, r2]
                ctx.R3 = Loads.Word(ctx.R0 + ctx.R2);
                // 0x02f69a: mov r1, #0x40
                ctx.R1 = 64u;
                // 0x02f69c: bic r3, r1
                uint bic_res41 = ctx.R3 & ~ctx.R1;
                // The word is reloaded, so on the path from r1 != 0 it already has 0x20 set and
                // only 0x40 is cleared. For example, 0x61 becomes 0x21.
                ctx.N = (int)bic_res41 < 0;
                ctx.Z = bic_res41 == 0;
                ctx.R3 = bic_res41;
                // 0x02f69e: str r3, [r0, r2]
                Memory.Write32(ctx.R0 + ctx.R2, ctx.R3);
                // 0x02f6a0: pop {r4, pc}
                uint rspPop64 = ctx.R13;
                uint addrPop64 = rspPop64;
                ctx.R4 = Memory.Read32(addrPop64);
                uint __catch51 = Memory.Read32(addrPop64 + 0x04u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrPop64, (int)2u, false);
                ctx.R13 = rspPop64 + 8u;
                // pop end
                Scheduler.Cycles += CPUTiming.JumpCycles(__catch51, (__catch51 & 1) != 0);
                if ((__catch51 & ~1u) != retAddr) {
                    switch (__catch51 & ~1u) {
                        case 0x0202F694u: goto resume_2F694;
                        case 0x0202F6A2u: goto resume_2F6A2;
                    }
                    if ((__catch51 & ~1u) - 0x0202F662u < 0x52u) throw Recomp.JumpError("FUN_0202F660", 33748640u, __catch51);
                    uint __retAddr65 = ctx.R14;
                    Recomp.IndirectJump(ctx, __catch51);
                    Recomp.TailJump(ctx, __retAddr65, retAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | ((ctx.R14 & 1u) << 5), 0x00FFu);
                return;
                resume_2F6A2:
                while (true) {
                    // Both 0x20 and 0x40 are cleared and all other bits are left as they are. For
                    // example, 0x61 becomes 0x01.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33748640u, 9, true);
                    // 0x02f6a2: mov r2, #0x1a
                    ctx.R2 = 26u;
                    // 0x02f6a4: lsl r2, r2, #4
                    uint lsl_res79 = ctx.R2 << 4;
                    ctx.C = (ctx.R2 & 0x10000000u) != 0u;
                    ctx.R2 = lsl_res79;
                    // 0x02f6a6: ldr r3, [r0, r2]
                    ctx.R3 = Loads.Word(ctx.R0 + ctx.R2);
                    // 0x02f6a8: mov r1, #0x20
                    ctx.R1 = 32u;
                    // 0x02f6aa: bic r3, r1
                    ctx.R3 = ctx.R3 & ~ctx.R1;
                    // 0x02f6ac: mov r1, #0x40
                    ctx.R1 = 64u;
                    // 0x02f6ae: bic r3, r1
                    uint bic_res85 = ctx.R3 & ~ctx.R1;
                    ctx.N = (int)bic_res85 < 0;
                    ctx.Z = bic_res85 == 0;
                    ctx.R3 = bic_res85;
                    // 0x02f6b0: str r3, [r0, r2]
                    Memory.Write32(ctx.R0 + ctx.R2, ctx.R3);
                    // 0x02f6b2: pop {r4, pc}
                    uint rspPop75 = ctx.R13;
                    uint addrPop75 = rspPop75;
                    ctx.R4 = Memory.Read32(addrPop75);
                    uint __catch73 = Memory.Read32(addrPop75 + 0x04u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addrPop75, (int)2u, false);
                    ctx.R13 = rspPop75 + 8u;
                    // pop end
                    Scheduler.Cycles += CPUTiming.JumpCycles(__catch73, (__catch73 & 1) != 0);
                    // A normal return breaks out. 0x0202F6A2 re-runs this block through continue,
                    // and 0x0202F694 jumps back to the block that clears only 0x40.
                    if ((__catch73 & ~1u) == retAddr) break;
                    if ((__catch73 & ~1u) == 0x0202F694u) goto resume_2F694;
                    if ((__catch73 & ~1u) == 0x0202F6A2u) continue;
                    if ((__catch73 & ~1u) - 0x0202F662u < 0x52u) throw Recomp.JumpError("FUN_0202F660", 33748658u, __catch73);
                    uint __retAddr101 = ctx.R14;
                    Recomp.IndirectJump(ctx, __catch73);
                    Recomp.TailJump(ctx, __retAddr101, retAddr);
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x0020u) | ((ctx.R14 & 1u) << 5), 0x00FFu);
            }
        }
    }
}
