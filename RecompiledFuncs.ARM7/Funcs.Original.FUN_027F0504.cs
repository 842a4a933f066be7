/*
 * Runs one ARM7 routine as a chain of numbered stages that fills halfword fields at R5 and R6,
 * mostly from fields at R10, and hands a block obtained from FUN_037F87C8 to FUN_027F0794 as a
 * tail call. The local resumeStage picks where the chain starts: zero runs everything from entry,
 * while a pending resume at one of seven addresses enters the matching stage, and each stage falls
 * into the next by setting resumeStage. Error paths load code 5 or 8 into R0 and leave through
 * FUN_027F08BC. The stack slot at R13 holds a product that the last block reuses, and the word at
 * R13+4 supplies flag bits 1 and 2. static_2_027F0768 is a separate entry that adjusts R1, R2 and
 * R3 before calling FUN_027F0794.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;
using static RecompiledFuncs.ARM7.Funcs;
namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Expects R4 to R11 and the stack slots at R13 and R13+4 to be set by the caller. R8
            /// is the multiplier in stages 2 and 3, and R10 is the main source of the fields copied
            /// out.
            /// </summary>
            public static void FUN_027F0504(RecompContext ctx) {
                Recomp.NoteEntry(0x027F0504);
                // The return address on entry with its Thumb bit cleared; every TailJump below
                // receives it, so all exits share it.
                uint tmp_as = ctx.R14 & 0xfffffffeu;
                // 0 means a fresh call and 1 to 7 mean re-entry at the matching address. Stages 3
                // to 6 resume at the return points of the four calls below, and stages 1, 2 and 7
                // resume at addresses that no call here returns to.
                int resumeStage = 0;
                // If a resume is pending but none of these addresses matches, resumeStage stays 0
                // and the function runs from the start.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x027F0550)) {
                        resumeStage = 1;
                    }
                    else if (Recomp.TakePendingResume(0x027F05A0)) {
                        resumeStage = 2;
                    }
                    else if (Recomp.TakePendingResume(0x027F05C0)) {
                        resumeStage = 3;
                    }
                    else if (Recomp.TakePendingResume(0x027F0670)) {
                        resumeStage = 4;
                    }
                    else if (Recomp.TakePendingResume(0x027F06C4)) {
                        resumeStage = 5;
                    }
                    else if (Recomp.TakePendingResume(0x027F06D4)) {
                        resumeStage = 6;
                    }
                    else if (Recomp.TakePendingResume(0x027F0708)) {
                        resumeStage = 7;
                    }
                }
                // On a fresh entry, the block's cycles are charged, the block is noted and due
                // events are serviced before any register work.
                if (resumeStage == 0) {
                    Cycles += 8;
                    Recomp.NoteBlock(ctx, 0x027F0504);
                    if (Cycles >= NextEvent) {
                        Recomp.HandleEvents(ctx, 0x027F0504);
                    }
                    {
                        // Compares R1 with zero the way an ARM CMP does, setting all four flags,
                        // although only Z is used.
                        uint tmp_by, tmp_do, tmp_if;
                        tmp_by = ctx.R1;
                        tmp_do = 0x0u;
                        tmp_if = tmp_by - tmp_do;
                        ctx.N = ((int)tmp_if < 0); ctx.Z = (tmp_if == 0); ctx.C = (tmp_by >= tmp_do); ctx.V = (((tmp_by ^ tmp_do) & (tmp_by ^ tmp_if)) & 0x80000000) != 0;
                    }
                    // A nonzero R1 skips all the work here and leaves through static_2_027F04F0.
                    if (!ctx.Z) {
                        Cycles += 22;
                        // R14 is read before the call so that TailJump gets the link value the
                        // callee was entered with.
                        uint rtrl_sync_38 = ctx.R14;
                        Funcs.static_2_027F04F0(ctx);
                        Recomp.TailJump(ctx, rtrl_sync_38, tmp_as);
                        return;
                    }
                    Cycles += 38;
                    // The halfword at R10+0x14 is copied unchanged to R6+0x94 before any masking
                    // alters the source, and it is then reread for the bit-15 test.
                    ctx.R0 = Halfword(ctx.R10 + 0x14);
                    Write16(ctx.R6 + 0x94, (ushort)ctx.R0);
                    ctx.R0 = Halfword(ctx.R10 + 0x14);
                    {
                        uint tmp_is = ctx.R0 & 0x8000u; ctx.Z = tmp_is == 0;
                    }
                    // With bit 15 clear, the halfword itself is the count that stage 1 checks and
                    // turns into a new stored value.
                    if (ctx.Z) {
                        Cycles += 22;
                        resumeStage = 1;
                    }
                    else {
                        // With bit 15 set, the field is masked with the word stored at 0x027F08C8
                        // and written back. It is then turned into a count by (value - 0xd0) >> 2,
                        // the inverse of the count * 4 + 0xd0 form that stage 1 stores. For
                        // example, 0x114 gives 0x11.
                        Cycles += 72;
                        ctx.R1 = Word(0x027F08C8);
                        ctx.R2 = 0xeau;
                        ctx.R0 &= ctx.R1;
                        Write16(ctx.R10 + 0x14, (ushort)ctx.R0);
                        ctx.R0 = Halfword(ctx.R10 + 0x14);
                        // A masked value below 0xd0 wraps around here, so the shifted result
                        // exceeds 0x10000 and takes the code-5 exit.
                        ctx.R0 = ctx.R0 - 0xd0;
                        ctx.R0 >>= 2;
                        // R5+0xe gets 0xea. Stage 1 otherwise writes 0xea plus 0 or 6 there.
                        Write16(ctx.R5 + 0xe, (ushort)ctx.R2);
                        {
                            uint tmp_on, tmp_or, tmp_th;
                            tmp_on = ctx.R0;
                            tmp_or = 0x10000u;
                            tmp_th = tmp_on - tmp_or;
                            ctx.N = ((int)tmp_th < 0); ctx.Z = (tmp_th == 0); ctx.C = (tmp_on >= tmp_or); ctx.V = (((tmp_on ^ tmp_or) & (tmp_on ^ tmp_th)) & 0x80000000) != 0;
                            // !C || Z is unsigned lower-or-same, so counts up to and including
                            // 0x10000 go on to stage 2 and skip stage 1's limit check.
                            if (!ctx.C || ctx.Z) {
                                Cycles += 22;
                                resumeStage = 2;
                            }
                            else {
                                Cycles += 8;
                                // Larger counts exit with code 5 through FUN_027F08BC.
                                ctx.R0 = 0x5u;
                                Cycles += 22;
                                uint rtrl_sync_112 = ctx.R14;
                                Funcs.FUN_027F08BC(ctx);
                                Recomp.TailJump(ctx, rtrl_sync_112, tmp_as);
                                return;
                            }
                        }
                    }
                }
                if (resumeStage == 1) {
                    Cycles += 58;
                    // On the fall-through from above, R0 still holds the raw halfword from
                    // R10+0x14, whose bit 15 is clear.
                    ctx.R1 = Word(ctx.R13 + 0x4);
                    {
                        // Bit 1 of the flag word at R13+4 picks the variant: when it is set, R3 =
                        // 1, R1 = 2 and R2 = 6, and when it is clear, all three are 0. None of
                        // these conditional moves changes Z, so every pair is decided by the same
                        // test.
                        uint tmp_tj = ctx.R1 & 0x2u; ctx.Z = tmp_tj == 0;
                        if (!ctx.Z) {
                            ctx.R3 = 0x1u;
                        }
                        if (ctx.Z) {
                            ctx.R3 = 0x0u;
                        }
                        if (!ctx.Z) {
                            ctx.R1 = 0x2u;
                        }
                        if (ctx.Z) {
                            ctx.R1 = ctx.R3;
                        }
                        if (!ctx.Z) {
                            ctx.R2 = 0x6u;
                        }
                        if (ctx.Z) {
                            ctx.R2 = ctx.R3;
                        }
                        // Adds the extra unit to the count and builds the limit 0x206 + R3, which
                        // is 0x206 or 0x207.
                        ctx.R0 = ctx.R0 + ctx.R3;
                        ctx.R3 = ctx.R3 + 0x6;
                        ctx.R3 = ctx.R3 + 0x200;
                        {
                            uint tmp_tk, tmp_tl, tmp_tm;
                            tmp_tk = ctx.R0;
                            tmp_tl = ctx.R3;
                            tmp_tm = tmp_tk - tmp_tl;
                            ctx.N = ((int)tmp_tm < 0); ctx.Z = (tmp_tm == 0); ctx.C = (tmp_tk >= tmp_tl); ctx.V = (((tmp_tk ^ tmp_tl) & (tmp_tk ^ tmp_tm)) & 0x80000000) != 0;
                            // A count unsigned higher than the limit exits with code 5, while a
                            // count equal to the limit still passes.
                            if (ctx.C && !ctx.Z) {
                                ctx.R0 = 0x5u;
                            }
                            if (ctx.C && !ctx.Z) {
                                Cycles += 22;
                                uint rtrl_sync_284 = ctx.R14;
                                Funcs.FUN_027F08BC(ctx);
                                Recomp.TailJump(ctx, rtrl_sync_284, tmp_as);
                                return;
                            }
                            else {
                                Cycles += 52;
                                // Stores count * 4 + 0xd0 + R1 back into R10+0x14 and 0xea + R2
                                // into R5+0xe. Example with bit 1 set and a halfword of 0x10: R0 =
                                // 0x11, the limit is 0x207, the stored value is 0x44 + 0xd0 + 2 =
                                // 0x116, and R5+0xe gets 0xf0.
                                ctx.R3 = ctx.R0 << 2;
                                ctx.R3 = ctx.R3 + 0xd0;
                                ctx.R1 = ctx.R1 + ctx.R3;
                                Write16(ctx.R10 + 0x14, (ushort)ctx.R1);
                                ctx.R1 = ctx.R2 + 0xea;
                                Write16(ctx.R5 + 0xe, (ushort)ctx.R1);
                            }
                        }
                    }
                    resumeStage = 2;
                }
                if (resumeStage == 2) {
                    Cycles += 48;
                    // Rounds count + 9 down to an even number in R11, which the last block reuses.
                    // For example, 0x11 gives 0x1a and 0x10 gives 0x18.
                    ctx.R0 = ctx.R0 + 0x9;
                    ctx.R11 = ctx.R0 & 0xfffffffeu;
                    // The extra cycles for the multiply depend on the value of R8, the multiplier.
                    Cycles += CPUTiming.Multiply(ctx.R8);
                    uint tmp_to;
                    tmp_to = ctx.R11 * ctx.R8;
                    ctx.R0 = tmp_to;
                    // The product R11 * R8 is parked in the stack slot at R13 and reread from
                    // there. The last block reads the slot again after the calls below.
                    Write32(ctx.R13, ctx.R0);
                    ctx.R1 = Word(ctx.R13);
                    // FUN_037F87C8 receives R0 = R4 + 0x188 and R1 = product + 0x1a, and stage 3
                    // checks the R0 it returns.
                    ctx.R0 = ctx.R4 + 0x188;
                    ctx.R1 = ctx.R1 + 0x1a;
                    Cycles += 4;
                    {
                        // R14 is set to the stage-3 resume address, and the same address is pushed
                        // as the active call while the callee runs.
                        ctx.R14 = 0x027F05C0u;
                        Recomp.PushActiveCall(0x027F05C0u);
                        Funcs.FUN_037F87C8(ctx);
                        Recomp.PopActiveCall();
                        // If the callee left unwinding in progress and TryResumeAt refuses this
                        // address, the function returns without running later stages.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F05C0u)) {
                            return;
                        }
                    }
                    resumeStage = 3;
                }
                if (resumeStage == 3) {
                    Cycles += 30;
                    // The result is kept at R6+0x90, and the last block reloads this pointer
                    // before each write through it.
                    Write32(ctx.R6 + 0x90, ctx.R0);
                    {
                        uint tmp_tp, tmp_tq, tmp_tr;
                        tmp_tp = ctx.R0;
                        tmp_tq = 0x0u;
                        tmp_tr = tmp_tp - tmp_tq;
                        ctx.N = ((int)tmp_tr < 0); ctx.Z = (tmp_tr == 0); ctx.C = (tmp_tp >= tmp_tq); ctx.V = (((tmp_tp ^ tmp_tq) & (tmp_tp ^ tmp_tr)) & 0x80000000) != 0;
                        // A zero result exits with code 8 through FUN_027F08BC before anything is
                        // written through the pointer.
                        if (ctx.Z) {
                            ctx.R0 = 0x8u;
                        }
                        if (ctx.Z) {
                            Cycles += 22;
                            uint rtrl_sync_512 = ctx.R14;
                            Funcs.FUN_027F08BC(ctx);
                            Recomp.TailJump(ctx, rtrl_sync_512, tmp_as);
                            return;
                        }
                        else {
                            // On success, R6+0x3c is set to 1 and the halfword at R6+0x3e is
                            // incremented, wrapping at 16 bits when stored. Halfwords from R10 or
                            // constants then fill R6+0x96 to 0x9e and R5+0x0 to 0xc, leaving
                            // R5+0x6 untouched.
                            Cycles += 376;
                            ctx.R0 = 0x1u;
                            Write16(ctx.R6 + 0x3c, (ushort)ctx.R0);
                            ctx.R0 = Halfword(ctx.R6 + 0x3e);
                            // R3 takes the caller's R7 plus 8 before R7 is reused as scratch, so
                            // this read has to come first.
                            ctx.R3 = ctx.R7 + 0x8;
                            ctx.R0 = ctx.R0 + 0x1;
                            Write16(ctx.R6 + 0x3e, (ushort)ctx.R0);
                            ctx.R0 = Halfword(ctx.R10 + 0x18);
                            ctx.R2 = 0x14u;
                            Write16(ctx.R6 + 0x96, (ushort)ctx.R0);
                            ctx.R0 = Halfword(ctx.R10 + 0x16);
                            ctx.R7 = 0x228u;
                            Write16(ctx.R6 + 0x98, (ushort)ctx.R0);
                            ctx.R0 = 0x0u;
                            Write16(ctx.R6 + 0x9a, (ushort)ctx.R0);
                            ctx.R0 = Halfword(ctx.R10 + 0x1c);
                            Write16(ctx.R6 + 0x9c, (ushort)ctx.R0);
                            ctx.R1 = Halfword(ctx.R10 + 0x12);
                            // FUN_027EACB8 receives R0 = R5 + 0x10, R1 = the word stored at
                            // 0x027F08CC, R2 = R4 + 0x3a8 and R3 = the caller's R7 + 8.
                            ctx.R0 = ctx.R5 + 0x10;
                            Write16(ctx.R6 + 0x9e, (ushort)ctx.R1);
                            ctx.R1 = 0x0u;
                            Write16(ctx.R5 + 0x0, (ushort)ctx.R1);
                            ctx.R12 = Halfword(ctx.R10 + 0x16);
                            ctx.R1 = Word(0x027F08CC);
                            Write16(ctx.R5 + 0x2, (ushort)ctx.R12);
                            ctx.R12 = 0x0u;
                            Write16(ctx.R5 + 0x4, (ushort)ctx.R12);
                            Write16(ctx.R5 + 0x8, (ushort)ctx.R2);
                            ctx.R12 = Halfword(ctx.R10 + 0x1c);
                            ctx.R2 = ctx.R4 + 0x3a8;
                            // R5+0xa gets the halfword at R10+0x1c plus 0x22, and R5+0xc gets the
                            // constant 0x228.
                            ctx.R12 = ctx.R12 + 0x22;
                            Write16(ctx.R5 + 0xa, (ushort)ctx.R12);
                            Write16(ctx.R5 + 0xc, (ushort)ctx.R7);
                            ctx.R7 = Halfword(ctx.R10 + 0x14);
                            // R5+0xe is increased by the low 16 bits of (halfword at R10+0x14 +
                            // 10) * R8, and the shift pair drops the upper product bits. Example:
                            // 0x116 + 10 = 0x120, times an R8 of 2 gives 0x240, which added to
                            // 0xf0 makes 0x330.
                            ctx.R14 = Halfword(ctx.R5 + 0xe);
                            ctx.R7 = ctx.R7 + 0xa;
                            Cycles += CPUTiming.Multiply(ctx.R8);
                            uint tmp_tt;
                            tmp_tt = ctx.R7 * ctx.R8;
                            ctx.R12 = tmp_tt;
                            ctx.R7 = ctx.R12 << 16;
                            ctx.R7 = ctx.R14 + (ctx.R7 >> 16);
                            Write16(ctx.R5 + 0xe, (ushort)ctx.R7);
                            Cycles += 22;
                            {
                                ctx.R14 = 0x027F0670u;
                                Recomp.PushActiveCall(0x027F0670u);
                                Funcs.FUN_027EACB8(ctx);
                                Recomp.PopActiveCall();
                                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F0670u)) {
                                    return;
                                }
                            }
                        }
                    }
                    resumeStage = 4;
                }
                // Decides R7 and whether R5+0x22 is reset. With bit 15 of R10+0x10 clear, or with
                // it set and R5+0x22 already 0xFFFF (0x10000 - 1), Z ends true: R5+0x22 gets the
                // word stored at 0x027F08D0 and R7 becomes 0. Only bit 15 set with R5+0x22 not
                // equal to 0xFFFF leaves R5+0x22 alone and sets R7 to 0x4000.
                if (resumeStage == 4) {
                    Cycles += 130;
                    ctx.R0 = Halfword(ctx.R10 + 0x10);
                    {
                        uint tmp_tu = ctx.R0 & 0x8000u; ctx.Z = tmp_tu == 0;
                    }
                    if (!ctx.Z) {
                        ctx.R0 = 0x1u;
                    }
                    if (!ctx.Z) {
                        Cycles += 2;
                        ctx.R1 = Halfword(ctx.R5 + 0x22);
                    }
                    if (!ctx.Z) {
                        ctx.R0 = 0x10000u - ctx.R0;
                    }
                    if (!ctx.Z) {
                        uint tmp_tv;
                        tmp_tv = ctx.R1 - ctx.R0;
                        ctx.Z = tmp_tv == 0;
                    }
                    if (ctx.Z) {
                        Cycles += 2;
                        ctx.R0 = Word(0x027F08D0);
                    }
                    if (!ctx.Z) {
                        ctx.R7 = 0x4000u;
                    }
                    if (ctx.Z) {
                        Cycles += 14;
                        Write16(ctx.R5 + 0x22, (ushort)ctx.R0);
                    }
                    // Loads and stores leave the flags alone, so Z from the 0xFFFF check still
                    // selects R7 = 0 below. Meanwhile the halfwords at R10+0x14, 0x16 and 0x1e are
                    // copied to R5+0x24, 0x26 and 0x28.
                    ctx.R0 = Halfword(ctx.R10 + 0x14);
                    if (ctx.Z) {
                        ctx.R7 = 0x0u;
                    }
                    Write16(ctx.R5 + 0x24, (ushort)ctx.R0);
                    ctx.R0 = Halfword(ctx.R10 + 0x16);
                    {
                        // R9 is compared with zero, and the copies in between keep the flags. When
                        // R9 is nonzero, the halfword at R10+0x1c is compared with zero as well.
                        uint tmp_tw, tmp_tx, tmp_ty;
                        tmp_tw = ctx.R9;
                        tmp_tx = 0x0u;
                        tmp_ty = tmp_tw - tmp_tx;
                        ctx.N = ((int)tmp_ty < 0); ctx.Z = (tmp_ty == 0); ctx.C = (tmp_tw >= tmp_tx); ctx.V = (((tmp_tw ^ tmp_tx) & (tmp_tw ^ tmp_ty)) & 0x80000000) != 0;
                        Write16(ctx.R5 + 0x26, (ushort)ctx.R0);
                        ctx.R0 = Halfword(ctx.R10 + 0x1e);
                        Write16(ctx.R5 + 0x28, (ushort)ctx.R0);
                        if (!ctx.Z) {
                            Cycles += 2;
                            ctx.R0 = Halfword(ctx.R10 + 0x1c);
                        }
                        if (!ctx.Z) {
                            uint tmp_tz, tmp_ua, tmp_ub;
                            tmp_tz = ctx.R0;
                            tmp_ua = 0x0u;
                            tmp_ub = tmp_tz - tmp_ua;
                            ctx.N = ((int)tmp_ub < 0); ctx.Z = (tmp_ub == 0); ctx.C = (tmp_tz >= tmp_ua); ctx.V = (((tmp_tz ^ tmp_ua) & (tmp_tz ^ tmp_ub)) & 0x80000000) != 0;
                        }
                        // Z here means R9 is zero or the halfword at R10+0x1c is zero. Either case
                        // skips the FUN_027EAD30 call and all of stage 5.
                        if (ctx.Z) {
                            Cycles += 22;
                            resumeStage = 6;
                        }
                        else {
                            // FUN_027EAD30 receives R0 = the nonzero halfword from R10+0x1c and R7
                            // = 0x4000 or 0 from above.
                            Cycles += 4;
                            Cycles += 22;
                            {
                                ctx.R14 = 0x027F06C4u;
                                Recomp.PushActiveCall(0x027F06C4u);
                                Funcs.FUN_027EAD30(ctx);
                                Recomp.PopActiveCall();
                                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F06C4u)) {
                                    return;
                                }
                            }
                            resumeStage = 5;
                        }
                    }
                }
                if (resumeStage == 5) {
                    Cycles += 20;
                    // FUN_027EB7C4 receives R0 = R5 + 0x2a, R1 = the word at R10+0x20 and R2 = the
                    // halfword at R10+0x1c, the same value the skip test checked.
                    ctx.R1 = Word(ctx.R10 + 0x20);
                    ctx.R0 = ctx.R5 + 0x2a;
                    ctx.R2 = Halfword(ctx.R10 + 0x1c);
                    Cycles += 22;
                    {
                        ctx.R14 = 0x027F06D4u;
                        Recomp.PushActiveCall(0x027F06D4u);
                        Funcs.FUN_027EB7C4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F06D4u)) {
                            return;
                        }
                    }
                    resumeStage = 6;
                }
                // Bit 2 of the flag word at R13+4 decides whether two halfwords are written at the
                // first 4-byte-aligned address at or after R5 + 0x2a + the halfword at R10+0x1c.
                if (resumeStage == 6) {
                    Cycles += 14;
                    ctx.R0 = Word(ctx.R13 + 0x4);
                    {
                        uint tmp_uc = ctx.R0 & 0x4u; ctx.N = ((int)tmp_uc < 0); ctx.Z = tmp_uc == 0;
                        if (ctx.Z) {
                            Cycles += 22;
                        }
                        else {
                            Cycles += 74;
                            // Example: with R5 = 0x1000 and a halfword of 5, 0x1028 + 7 = 0x102f,
                            // plus 3 gives 0x1032, and clearing the low two bits gives 0x1030.
                            ctx.R0 = Halfword(ctx.R10 + 0x1c);
                            ctx.R1 = ctx.R5 + 0x28;
                            ctx.R0 = ctx.R0 + 0x2;
                            ctx.R0 = ctx.R1 + ctx.R0;
                            ctx.R0 = ctx.R0 + 0x3;
                            ctx.R1 = Word(0x027F08D4);
                            ctx.R2 = ctx.R0 & ~0x3u;
                            ctx.R0 = Word(0x027F08D8);
                            // The two halfwords come from the words stored at 0x027F08D4 and
                            // 0x027F08D8, truncated to 16 bits.
                            Write16(ctx.R2 + 0x0, (ushort)ctx.R1);
                            Write16(ctx.R2 + 0x2, (ushort)ctx.R0);
                        }
                    }
                    resumeStage = 7;
                }
                {
                    // Every path that did not exit earlier reaches this block, including a resume
                    // at stage 7. It fills fields of the block whose pointer is at R6+0x90.
                    Cycles += 200;
                    ctx.R0 = Word(ctx.R6 + 0x90);
                    ctx.R1 = 0x184u;
                    Write16(ctx.R0 + 0xc, (ushort)ctx.R1);
                    // The halfword at +0xe is (product from the R13 slot + 0xb) >> 1, so odd sums
                    // round down. For example, 0x34 gives 0x3f >> 1 = 0x1f.
                    ctx.R0 = Word(ctx.R13 + 0x0);
                    ctx.R1 = Word(ctx.R6 + 0x90);
                    ctx.R0 = ctx.R0 + 0xb;
                    ctx.R0 >>= 1; ctx.R0 &= 0x7fffffffu;
                    Write16(ctx.R1 + 0xe, (ushort)ctx.R0);
                    ctx.R1 = Halfword(ctx.R10 + 0x16);
                    ctx.R0 = Word(ctx.R6 + 0x90);
                    ctx.R2 = 0x1u;
                    Write16(ctx.R0 + 0x10, (ushort)ctx.R1);
                    ctx.R0 = Word(ctx.R6 + 0x90);
                    ctx.R3 = 0x2u;
                    // R8 and R11, the multiplier and the rounded count from stage 2, are stored at
                    // +0x14 and +0x16 as 16-bit values.
                    Write16(ctx.R0 + 0x14, (ushort)ctx.R8);
                    ctx.R0 = Word(ctx.R6 + 0x90);
                    Write16(ctx.R0 + 0x16, (ushort)ctx.R11);
                    ctx.R1 = Word(ctx.R6 + 0x90);
                    ctx.R0 = 0x0u;
                    Write16(ctx.R1 + 0x18, (ushort)ctx.R0);
                    ctx.R0 = Word(ctx.R6 + 0x90);
                    // FUN_027F0794 receives R0 = the word at 0x027F08D0, R1 = block + 0x1a, R2 = 1
                    // and R3 = 2. R14 is captured first for TailJump.
                    ctx.R1 = ctx.R0 + 0x1a;
                    ctx.R0 = Word(0x027F08D0);
                    Cycles += 22;
                    uint tmp_ud;
                    tmp_ud = ctx.R14;
                    Funcs.FUN_027F0794(ctx);
                    Recomp.TailJump(ctx, tmp_ud, tmp_as);
                    return;
                }
            }
            /// <summary>
            /// A separate entry that conditionally writes four halfwords at R1, then adjusts R1, R2
            /// and R3 and calls FUN_027F0794 directly, without TailJump.
            /// </summary>
            public static void static_2_027F0768(RecompContext ctx) {
                Recomp.NoteEntry(0x027F0768);
                Cycles += 46;
                Recomp.NoteBlock(ctx, 0x027F0768);
                if (Cycles >= NextEvent) {
                    Recomp.HandleEvents(ctx, 0x027F0768);
                }
                // R9 gets the halfword at R10+0x16, and R3 acts as the mask it is tested against.
                ctx.R9 = Halfword(ctx.R10 + 0x16);
                {
                    uint tmp_as = ctx.R9 & ctx.R3; ctx.N = ((int)tmp_as < 0); ctx.Z = tmp_as == 0;
                    // When any masked bit is set, R0, 0, 0 and R2 go to the halfwords at R1+0, +2,
                    // +6 and +4, and R9 is left at 0.
                    if (!ctx.Z) {
                        Cycles += 14;
                        Write16(ctx.R1 + 0x0, (ushort)ctx.R0);
                    }
                    if (!ctx.Z) {
                        ctx.R9 = 0x0u;
                    }
                    if (!ctx.Z) {
                        Cycles += 14;
                        Write16(ctx.R1 + 0x2, (ushort)ctx.R9);
                    }
                    if (!ctx.Z) {
                        Cycles += 14;
                        Write16(ctx.R1 + 0x6, (ushort)ctx.R9);
                    }
                    if (!ctx.Z) {
                        Cycles += 14;
                        Write16(ctx.R1 + 0x4, (ushort)ctx.R2);
                    }
                    // The shift does not change the flags, so Z from the mask test still decides
                    // whether R1 advances by R11.
                    ctx.R3 = ctx.R3 << 17;
                }
                if (!ctx.Z) {
                    ctx.R1 = ctx.R1 + ctx.R11;
                }
                // Together with the earlier shift, R3 becomes (R3 & 0x7FFF) << 1. For example,
                // 0x4001 becomes 0x80020000 and then 0x8002.
                ctx.R3 >>= 16; ctx.R3 &= 0xffffu;
                // R2 was written at R1+4 before this increment, so the call receives the next
                // value.
                ctx.R2 = ctx.R2 + 0x1;
                Funcs.FUN_027F0794(ctx);
            }
        }
    }
}
