/*
 * Returns a value in R0 chosen by the index in R0. For indices 0–3, it reads p, the word at
 * 0x0227AD78 + 96, then a base word at p + 8 and a table address at p + 12. It returns the base
 * plus one halfword from the 14-byte record R1 of that table. For any larger unsigned index, it
 * returns the constant 0x021131D8. The index selects one of four case blocks through a byte-offset
 * table in guest memory; the blocks differ only in the record offset they read (2, 4, 6 or 8). The
 * routine makes no calls and keeps no stack frame, and every block ends with its own copy of the
 * return-address dispatch.
 */
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020D3A64(RecompContext ctx) {
                NoteEntry(0x020D3A64);
                // The caller's return address with bit 0 cleared; every exit compares R14 against
                // it.
                uint _thumbExit = ctx.R14 & ~1u;
                // The resume addresses are the four case entries and the out-of-range block;
                // resuming skips the index test, so R1 and R2 are used as they stand.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020D3A7C)) goto bb6;
                    if (TakePendingResume(0x020D3A8C)) goto bb7;
                    if (TakePendingResume(0x020D3A9C)) goto bb8;
                    if (TakePendingResume(0x020D3AAC)) goto bb9;
                    if (TakePendingResume(0x020D3ABC)) goto bb5;
                }
                Cycles += FetchCycles(0x020D3A60, 4, true);
                NoteBlock(ctx, 0x020D3A64);
                if ((Cycles >= NextEvent)) HandleEvents(ctx, 0x020D3A64);
                Cycles += ReadWordCycles(0x020D3AC0);
                // p is loaded into R2 before the branch, so every case block can use it; the
                // out-of-range block ignores it.
                ctx.R2 = 0x0227AD78;
                uint r0_3 = ctx.R0;
                uint r3_2 = 0x3;
                uint r0_4 = (r0_3 - r3_2);
                ctx.N = (((int)(r0_4)) < 0);
                ctx.Z = (r0_4 == 0);
                ctx.C = (r0_3 >= r3_2);
                ctx.V = (((int)((r0_3 ^ r3_2) & (r0_3 ^ r0_4))) < 0);
                ctx.R2 = Word((ctx.R2 + 96));
                // C set with Z clear means R0 > 3 unsigned, so 0xFFFFFFFF also goes to bb5 while 3
                // stays on the table path.
                if ((ctx.C && !ctx.Z)) {
                    Cycles += JumpCycles(0x020D3ABC, true);
                    goto bb5;
                }
                Cycles += FetchCycles(0x020D3A60, 6, true);
                uint r0_5 = ctx.R0;
                // The offset byte sits at 0x020D3A72 + R0 + 6 = 0x020D3A78 + R0, so index 2 reads
                // the byte at 0x020D3A7A.
                uint r0_6 = (r0_5 + 0x020D3A72);
                ctx.R0 = r0_6;
                uint r0_8 = Read8((r0_6 + 6));
                ctx.R0 = r0_8;
                // Shifting left and then arithmetically right by 16 sign-extends the low halfword;
                // a Read8 value is at most 255, so it passes through unchanged.
                ctx.R0 = (ctx.R0 << 16);
                uint r0_10 = ctx.R0;
                uint r0_11 = ((uint)(((int)r0_10) >> 16));
                ctx.R0 = r0_11;
                uint r0_12 = r0_11;
                // The target is 0x020D3A7A plus the table byte; only sums equal to the four case
                // addresses are accepted.
                uint r3_3 = (0x020D3A7A + r0_12);
                Cycles += JumpCycles(r3_3, true);
                switch ((r3_3 & ~1u)) {
                case 0x020D3A7C:
                    goto bb6;
                case 0x020D3A8C:
                    goto bb7;
                case 0x020D3A9C:
                    goto bb8;
                case 0x020D3AAC:
                    goto bb9;
                default:
                    // SwitchError reports the dispatch site 0x020D3A76 together with the computed
                    // target.
                    throw SwitchError("FUN_020D3A64", 0x020D3A76, r3_3);
                }
            bb6:
                Cycles += FetchCycles(0x020D3A60, 2, true) + FetchCycles(0x020D3A80, 6, true);
                // Case reading record offset 2: R3 gets the base from p + 8 and R2 the table from
                // p + 12, and the record starts at table + R1 × 14, so for R1 = 3 the halfword
                // comes from table + 44.
                uint r2_3 = Word((ctx.R2 + 8));
                ctx.R3 = r2_3;
                ctx.R0 = 0xE;
                uint r2_4 = Word((ctx.R2 + 12));
                ctx.R2 = r2_4;
                uint r1_4 = ctx.R1;
                // ctx.R0 briefly holds the record address before the loaded halfword overwrites
                // it.
                uint r0_15 = (r1_4 * ctx.R0);
                uint r0_16 = r0_15;
                uint r0_17 = (r2_4 + r0_15);
                ctx.R0 = r0_17;
                uint r0_18 = Halfword((r0_16 + r2_4 + 2));
                ctx.R0 = r0_18;
                uint r3_7 = ctx.R3;
                uint r0_19 = r0_18;
                uint r0_20 = (r3_7 + r0_19);
                // Flags reflect base + halfword; C is set when the sum wraps past 2^32.
                ctx.N = (((int)(r0_20)) < 0);
                ctx.Z = (r0_20 == 0);
                ctx.C = (r0_20 < r3_7);
                ctx.V = (((int)((r3_7 ^ r0_20) & (r0_19 ^ r0_20))) < 0);
                ctx.R0 = r0_20;
                // Returns through the link register without touching the stack, so SP is
                // unchanged.
                uint r14_7 = ctx.R14;
                Cycles += JumpCycles(r14_7, ((r14_7 & 1) != 0));
                // A plain return goes to bb75, which sets the Thumb bit from R14 and returns.
                if (((r14_7 & ~1u) == _thumbExit)) {
                    goto bb75;
                }
                switch ((r14_7 & ~1u)) {
                case 0x020D3A7C:
                    goto bb6;
                case 0x020D3A8C:
                    goto bb7;
                case 0x020D3A9C:
                    goto bb8;
                case 0x020D3AAC:
                    goto bb9;
                case 0x020D3ABC:
                    goto bb5;
                default:
                    break;
                }
                // Addresses 0x020D3A66–0x020D3AC7 that lie in this function but are not case
                // entries throw JumpError; outside addresses go through IndirectJump and TailJump.
                if (((r14_7 & ~1u) - 0x020D3A66u < 0x62u)) {
                    throw JumpError("FUN_020D3A64", 0x020D3A8A, r14_7);
                }
                uint r14_8 = ctx.R14;
                IndirectJump(ctx, r14_7);
                TailJump(ctx, r14_8, _thumbExit);
                // Each block ends with its own CPSR update and return, so control never falls into
                // the next case label.
                ctx.WriteCPSR(((ctx.CPSR & ~32u) | ((ctx.R14 & 1) << 5)), 255);
                return;
            bb7:
                Cycles += FetchCycles(0x020D3A80, 8, true);
                uint r2_5 = Word((ctx.R2 + 8));
                ctx.R3 = r2_5;
                ctx.R0 = 0xE;
                uint r2_6 = Word((ctx.R2 + 12));
                ctx.R2 = r2_6;
                uint r1_5 = ctx.R1;
                uint r0_24 = (r1_5 * ctx.R0);
                uint r0_25 = r0_24;
                uint r0_26 = (r2_6 + r0_24);
                ctx.R0 = r0_26;
                // Offsets 2, 4, 6 and 8 across the four cases are consecutive halfwords within one
                // 14-byte record.
                uint r0_27 = Halfword((r0_25 + r2_6 + 4));
                ctx.R0 = r0_27;
                uint r3_11 = ctx.R3;
                uint r0_28 = r0_27;
                uint r0_29 = (r3_11 + r0_28);
                ctx.N = (((int)(r0_29)) < 0);
                ctx.Z = (r0_29 == 0);
                ctx.C = (r0_29 < r3_11);
                ctx.V = (((int)((r3_11 ^ r0_29) & (r0_28 ^ r0_29))) < 0);
                ctx.R0 = r0_29;
                uint r14_16 = ctx.R14;
                Cycles += JumpCycles(r14_16, ((r14_16 & 1) != 0));
                if (((r14_16 & ~1u) == _thumbExit)) {
                    goto bb75;
                }
                switch ((r14_16 & ~1u)) {
                case 0x020D3A7C:
                    goto bb6;
                case 0x020D3A8C:
                    goto bb7;
                case 0x020D3A9C:
                    goto bb8;
                case 0x020D3AAC:
                    goto bb9;
                case 0x020D3ABC:
                    goto bb5;
                default:
                    break;
                }
                if (((r14_16 & ~1u) - 0x020D3A66u < 0x62u)) {
                    throw JumpError("FUN_020D3A64", 0x020D3A9A, r14_16);
                }
                uint r14_17 = ctx.R14;
                IndirectJump(ctx, r14_16);
                TailJump(ctx, r14_17, _thumbExit);
                // bb75 is the shared plain-return target for all four case blocks.
                bb75:;
                ctx.WriteCPSR(((ctx.CPSR & ~32u) | ((ctx.R14 & 1) << 5)), 255);
                return;
            bb8:
                Cycles += FetchCycles(0x020D3A80, 2, true) + FetchCycles(0x020D3AA0, 6, true);
                uint r2_7 = Word((ctx.R2 + 8));
                ctx.R3 = r2_7;
                ctx.R0 = 0xE;
                uint r2_8 = Word((ctx.R2 + 12));
                ctx.R2 = r2_8;
                uint r1_6 = ctx.R1;
                uint r0_33 = (r1_6 * ctx.R0);
                uint r0_34 = r0_33;
                uint r0_35 = (r2_8 + r0_33);
                ctx.R0 = r0_35;
                uint r0_36 = Halfword((r0_34 + r2_8 + 6));
                ctx.R0 = r0_36;
                uint r3_15 = ctx.R3;
                uint r0_37 = r0_36;
                uint r0_38 = (r3_15 + r0_37);
                ctx.N = (((int)(r0_38)) < 0);
                ctx.Z = (r0_38 == 0);
                ctx.C = (r0_38 < r3_15);
                ctx.V = (((int)((r3_15 ^ r0_38) & (r0_37 ^ r0_38))) < 0);
                ctx.R0 = r0_38;
                uint r14_9 = ctx.R14;
                Cycles += JumpCycles(r14_9, ((r14_9 & 1) != 0));
                if (((r14_9 & ~1u) == _thumbExit)) {
                    goto bb75;
                }
                switch ((r14_9 & ~1u)) {
                case 0x020D3A7C:
                    goto bb6;
                case 0x020D3A8C:
                    goto bb7;
                case 0x020D3A9C:
                    goto bb8;
                case 0x020D3AAC:
                    goto bb9;
                case 0x020D3ABC:
                    goto bb5;
                default:
                    break;
                }
                if (((r14_9 & ~1u) - 0x020D3A66u < 0x62u)) {
                    throw JumpError("FUN_020D3A64", 0x020D3AAA, r14_9);
                }
                uint r14_10 = ctx.R14;
                IndirectJump(ctx, r14_9);
                TailJump(ctx, r14_10, _thumbExit);
                ctx.WriteCPSR(((ctx.CPSR & ~32u) | ((ctx.R14 & 1) << 5)), 255);
                return;
                bb9:
                    Cycles += FetchCycles(0x020D3AA0, 8, true);
                    uint r2_9 = Word((ctx.R2 + 8));
                    ctx.R3 = r2_9;
                    ctx.R0 = 0xE;
                    uint r2_10 = Word((ctx.R2 + 12));
                    ctx.R2 = r2_10;
                    uint r1_7 = ctx.R1;
                    uint r0_42 = (r1_7 * ctx.R0);
                    uint r0_43 = r0_42;
                    uint r0_44 = (r2_10 + r0_42);
                    ctx.R0 = r0_44;
                    uint r0_45 = Halfword((r0_43 + r2_10 + 8));
                    ctx.R0 = r0_45;
                    uint r3_19 = ctx.R3;
                    uint r0_46 = r0_45;
                    uint r0_47 = (r3_19 + r0_46);
                    ctx.N = (((int)(r0_47)) < 0);
                    ctx.Z = (r0_47 == 0);
                    ctx.C = (r0_47 < r3_19);
                    ctx.V = (((int)((r3_19 ^ r0_47) & (r0_46 ^ r0_47))) < 0);
                    ctx.R0 = r0_47;
                    uint r14_11 = ctx.R14;
                    Cycles += JumpCycles(r14_11, ((r14_11 & 1) != 0));
                    if (((r14_11 & ~1u) == _thumbExit)) {
                        goto bb75;
                    }
                    switch ((r14_11 & ~1u)) {
                    case 0x020D3A7C:
                        goto bb6;
                    case 0x020D3A8C:
                        goto bb7;
                    case 0x020D3A9C:
                        goto bb8;
                    case 0x020D3AAC:
                        goto bb9;
                    case 0x020D3ABC:
                        goto bb5;
                    default:
                        break;
                    }
                    if (((r14_11 & ~1u) - 0x020D3A66u < 0x62u)) {
                        throw JumpError("FUN_020D3A64", 0x020D3ABA, r14_11);
                    }
                    uint r14_12 = ctx.R14;
                    IndirectJump(ctx, r14_11);
                    // TailJump receives the R14 value read before IndirectJump, along with the
                    // caller's exit address.
                    TailJump(ctx, r14_12, _thumbExit);
                    ctx.WriteCPSR(((ctx.CPSR & ~32u) | ((ctx.R14 & 1) << 5)), 255);
                    return;
                    bb5:
                    Cycles += FetchCycles(0x020D3AA0, 2, true);
                    Cycles += ReadWordCycles(0x020D3AC4);
                    ctx.R0 = 0x021131D8;
                    uint r14_14 = ctx.R14;
                    Cycles += JumpCycles(r14_14, ((r14_14 & 1) != 0));
                    // bb100 is the plain-return target for this block only.
                    if (((r14_14 & ~1u) == _thumbExit)) {
                        goto bb100;
                    }
                    switch ((r14_14 & ~1u)) {
                    case 0x020D3A7C:
                        goto bb6;
                    case 0x020D3A8C:
                        goto bb7;
                    case 0x020D3A9C:
                        goto bb8;
                    case 0x020D3AAC:
                        goto bb9;
                    case 0x020D3ABC:
                        goto bb5;
                    default:
                        break;
                    }
                    // Each block reports its own return instruction in JumpError; here it is
                    // 0x020D3ABE.
                    if (((r14_14 & ~1u) - 0x020D3A66u < 0x62u)) {
                        throw JumpError("FUN_020D3A64", 0x020D3ABE, r14_14);
                    }
                    uint r14_15 = ctx.R14;
                    IndirectJump(ctx, r14_14);
                    TailJump(ctx, r14_15, _thumbExit);
                    bb100:;
                    // Nothing in this routine writes ctx.R14, so on this path its bit 0 still
                    // marks the caller's state.
                    ctx.WriteCPSR(((ctx.CPSR & ~32u) | ((ctx.R14 & 1) << 5)), 255);
            }
        }
    }
}
