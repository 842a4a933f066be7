/*
 * FUN_02076174 loads the word at the address in R0, sets R1 to 1 and jumps through R3 to the Thumb
 * entry 0x02076A18, handing control on through IndirectJump and TailJump. FUN_02076180 scans five
 * 6-byte records starting at R0, comparing R1 with the halfword at offset 6 of each. It returns 1
 * in R0 on the first match, or 0 if none matches. Both charge fetch, load and jump cycles to the
 * scheduler and set CPSR's Thumb bit from the return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        public static void FUN_02076174(RecompContext ctx) {
            NoteEntry(0x02076174);
            var return2034 = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += FetchCycles(0x02076160, 4, true);
            NoteBlock(ctx, 0x02076174);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02076174);
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x0207617C);
            // Bit 0 set selects Thumb state for the target, which receives the loaded word in R0
            // and 1 in R1.
            ctx.R3 = 0x02076A19;
            var tmp19 = 1u;
            ctx.N = (tmp19 >> 31) != 0;
            ctx.Z = tmp19 == 0;
            ctx.R1 = tmp19;
            var lr2035 = ctx.R3;
            Scheduler.Cycles += JumpCycles(lr2035, (lr2035 & 1) != 0);
            // R3 normally differs from the caller's return address, so this branch is the usual
            // path; a target inside this routine raises JumpError instead.
            if ((lr2035 & 0xFFFFFFFE) != return2034) {
                if ((lr2035 & 0xFFFFFFFE) >= 0x02076176 && (lr2035 & 0xFFFFFFFE) < 0x02076180) throw JumpError("FUN_02076174", 0x0207617A, lr2035);
                var lr_2035 = ctx.R14;
                IndirectJump(ctx, lr2035);
                TailJump(ctx, lr_2035, return2034);
            }
            // Thumb state follows bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }
        public static void FUN_02076180(RecompContext ctx) {
            NoteEntry(0x02076180);
            var return2081 = ctx.R14 & 0xFFFFFFFE;
            // A pending resume can re-enter at the loop body, the increment or the loop test, and
            // the code there uses R0, R1, R4 and the saved frame as they stand.
            if (HasPendingResume && TakePendingResume(0x02076188)) goto _2081aft_4y;
            if (HasPendingResume && TakePendingResume(0x02076198)) goto _2081aft_zU;
            if (HasPendingResume && TakePendingResume(0x0207619A)) goto _2081aft_Si;
            Scheduler.Cycles += FetchCycles(0x02076180, 4, true);
            NoteBlock(ctx, 0x02076180);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02076180);
            uint tmp20 = ctx.R13;
            var sp2082 = tmp20 - 8;
            Memory.Write32(sp2082, ctx.R4);
            Memory.Write32(sp2082 + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(sp2082, 2, true);
            ctx.R13 = tmp20 - 8;
            // R4 is the record index and R2 the record stride in bytes. Control enters at the loop
            // test, so index 0 is checked before the first compare.
            ctx.R4 = 0;
            ctx.R2 = 6;
            Scheduler.Cycles += JumpCycles(0x0207619A, true);
            goto _2081aft_Si;
_2081aft_4y:
            Scheduler.Cycles += FetchCycles(0x02076180, 6, true);
            NoteBlock(ctx, 0x02076188);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02076188);
            ctx.R3 = ctx.R4;
            // The address read is R0 + index*6 + 6; for R0 = 0x1000 and index 2 this is the
            // halfword at 0x1012.
            uint tmp21 = ctx.R2 * ctx.R3;
            ctx.R3 = tmp21;
            ctx.R3 = ctx.R0 + ctx.R3;
            ctx.R3 = Halfword(ctx.R3 + 6);
            var tmp22 = ctx.R1;
            var tmp23 = ctx.R3;
            var tmp24 = tmp22 - tmp23;
            ctx.Z = tmp24 == 0;
            ctx.C = (tmp22 >= tmp23);
            ctx.V = ((tmp22 ^ tmp23) & (tmp22 ^ tmp24)) >> 31 != 0;
            // Only Z decides here: a mismatch moves on to the next index, and a match returns 1
            // after restoring R4.
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x02076198, true);
            } else {
                Scheduler.Cycles += 1 + FetchCycles(0x02076180, 2, true);
                var tmp25 = 1u;
                ctx.N = (tmp25 >> 31) != 0;
                ctx.Z = tmp25 == 0;
                ctx.R0 = tmp25;
                var spa = ctx.R13;
                var sp = spa;
                ctx.R4 = Memory.Read32(sp);
                var return2083 = Memory.Read32(sp + 4);
                Scheduler.Cycles -= SequentialSaving(sp, 2, false);
                ctx.R13 = spa + 8;
                Scheduler.Cycles += JumpCycles(return2083, (return2083 & 1) != 0);
                if ((return2083 & 0xFFFFFFFE) != return2081) {
                    // A popped return address that names one of this routine's loop labels
                    // continues there; other addresses in range raise JumpError.
                    switch (return2083 & 0xFFFFFFFE) {
                        case 0x02076188: goto _2081aft_4y;
                        case 0x02076198: goto _2081aft_zU;
                        case 0x0207619A: goto _2081aft_Si;
                    }
                    if ((return2083 & 0xFFFFFFFE) >= 0x02076182 && (return2083 & 0xFFFFFFFE) < 0x020761A2) throw JumpError("FUN_02076180", 0x02076196, return2083);
                    var lr_2083 = ctx.R14;
                    IndirectJump(ctx, return2083);
                    TailJump(ctx, lr_2083, return2081);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
                return;
            }
_2081aft_zU:
            Scheduler.Cycles += FetchCycles(0x02076180, 1, true);
            ctx.R4 = ctx.R4 + 1;
_2081aft_Si:
            Scheduler.Cycles += FetchCycles(0x02076180, 2, true);
            var tmp26 = ctx.R4;
            var tmp27 = 5u;
            var tmp28 = tmp26 - tmp27;
            ctx.N = (tmp28 & 0x80000000) != 0;
            ctx.C = (tmp26 >= tmp27);
            ctx.V = ((tmp26 ^ tmp27) & (tmp26 ^ tmp28)) >> 31 != 0;
            // This is a signed less-than (N != V), so the loop runs while the index is below 5,
            // testing indices 0 through 4 at offsets 6 to 30.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(0x02076188, true);
                goto _2081aft_4y;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x02076180, 1, true) + FetchCycles(0x020761A0, 1, true);
            // No record matched, so the routine returns 0.
            var tmp29 = 0u;
            ctx.N = (tmp29 & 0x80000000) != 0;
            ctx.Z = tmp29 == 0;
            ctx.R0 = tmp29;
            var spc = ctx.R13;
            var sp2 = spc;
            ctx.R4 = Memory.Read32(sp2);
            var return2084 = Memory.Read32(sp2 + 4);
            Scheduler.Cycles -= SequentialSaving(sp2, 2, false);
            ctx.R13 = spc + 8;
            Scheduler.Cycles += JumpCycles(return2084, (return2084 & 1) != 0);
            if ((return2084 & 0xFFFFFFFE) != return2081) {
                switch (return2084 & 0xFFFFFFFE) {
                    case 0x02076188: goto _2081aft_4y;
                    case 0x02076198: goto _2081aft_zU;
                    case 0x0207619A: goto _2081aft_Si;
                }
                if ((return2084 & 0xFFFFFFFE) >= 0x02076182 && (return2084 & 0xFFFFFFFE) < 0x020761A2) throw JumpError("FUN_02076180", 0x020761A0, return2084);
                var lr_2084 = ctx.R14;
                IndirectJump(ctx, return2084);
                TailJump(ctx, lr_2084, return2081);
            }
            // Thumb state follows bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
