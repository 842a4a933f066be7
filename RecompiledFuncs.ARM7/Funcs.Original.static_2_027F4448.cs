/*
 * Checks the record at R5 against fields of the structure at R10 and branches among several
 * outcomes. Each outcome ends in a tail call to FUN_027F45AC, FUN_027F4348 or static_2_027F4280.
 * The main path needs the halfword at word(R5+24)+22 to be 1 and a nonzero result from
 * FUN_027EAFF8. The halfword at R10+46 then selects a branch: either it is 2 and R5's halfword is
 * 49, or it is 4 and R5's halfword is 51. Along the way it writes status halfwords to R5 and to
 * word(R5+28)+4/+6, and it may fill a structure returned by FUN_027F283C. Every call sets R14 to a
 * resume value so a pending resume can jump to the label right after it.
 */
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Stores;
using static NTRModern.ARM7.Scheduler;
using PC = NTRModern.ARM7.Scheduler;
using Memory = NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        public static void static_2_027F4448(LibRecomp.RecompContext ctx) {
            NoteEntry(41894984);
            uint tmp;
            uint tmp1;
            uint tmp2;
            // This is captured once at entry. Every tail call below passes it to Recomp.TailJump
            // together with R14 as it stood before that tail call.
            uint return_address = ctx.R14 & ~1U;
            // Each resume value equals the R14 set before one call below, and a pending resume
            // jumps to the label just after that call, so values and labels must stay paired.
            if (HasPendingResume) {
                if (TakePendingResume(41895012)) goto l0;
                if (TakePendingResume(41895060)) goto l1;
                if (TakePendingResume(41895104)) goto l2;
                if (TakePendingResume(41895112)) goto l3;
                if (TakePendingResume(41895116)) goto l4;
                if (TakePendingResume(41895132)) goto l5;
                if (TakePendingResume(41895148)) goto l6;
                if (TakePendingResume(41895164)) goto l7;
                if (TakePendingResume(41895192)) goto l8;
                if (TakePendingResume(41895212)) goto l9;
                if (TakePendingResume(41895240)) goto l10;
                if (TakePendingResume(41895260)) goto l11;
                if (TakePendingResume(41895304)) goto l12;
                if (TakePendingResume(41895320)) goto l13;
            }
            PC.Cycles += 20;
            NoteBlock(ctx, 41894984);
            if (PC.Cycles >= PC.NextEvent) HandleEvents(ctx, 41894984);
            // R1 holds word(R5+24) and must survive the compare, because it becomes the base for
            // R0 = R1+16 just below.
            ctx.R1 = Word(ctx.R5+24);
            ctx.R0 = Halfword(ctx.R1+22);
            {
                uint lhs = ctx.R0;
                uint rhs = 1;
                tmp = lhs - rhs;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ tmp)) < 0;
            }
            // Any halfword other than 1 at word(R5+24)+22 ends the routine through FUN_027F45AC;
            // every other early exit below uses the same pattern.
            if (!ctx.Z) {
                PC.Cycles += 22;
                tmp = ctx.R14;
                Funcs.FUN_027F45AC(ctx);
                Recomp.TailJump(ctx, tmp, return_address);
                return;
            }
            PC.Cycles += 12;
            ctx.R0 = ctx.R1+16;
            ctx.R1 = ctx.R10+30;
            PC.Cycles += 22;
            ctx.R14 = 41895012;
            PushActiveCall(41895012);
            // FUN_027EAFF8 receives R0 = word(R5+24)+16 and R1 = R10+30; a zero R0 back ends the
            // routine.
            Funcs.FUN_027EAFF8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41895012)) return;
l0:;
            PC.Cycles += 8;
            tmp = ctx.R0;
            {
                uint lhs = ctx.R0;
                uint rhs = 0;
                tmp1 = lhs - rhs;
                ctx.N = (int)tmp1 < 0;
                ctx.Z = tmp1 == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ tmp1)) < 0;
            }
            if (ctx.Z) {
                PC.Cycles += 22;
                tmp = ctx.R14;
                Funcs.FUN_027F45AC(ctx);
                Recomp.TailJump(ctx, tmp, return_address);
                return;
            }
            PC.Cycles += 14;
            // This compare sets only Z. The R10+46 halfword stays in R0 because l10 tests it again
            // against 4.
            ctx.R0 = Halfword(ctx.R10+46);
            {
                uint lhs = ctx.R0;
                uint rhs = 2;
                tmp1 = lhs - rhs;
                ctx.Z = tmp1 == 0;
            }
            if (!ctx.Z) {
                PC.Cycles += 22;
                goto l10;
            }
            PC.Cycles += 14;
            ctx.R0 = Halfword(ctx.R5);
            tmp = ctx.R0;
            tmp1 = 49;
            tmp2 = tmp - tmp1;
            ctx.N = (int)tmp2 < 0;
            ctx.Z = tmp2 == 0;
            ctx.C = tmp >= tmp1;
            ctx.V = (int)((tmp ^ tmp1) & (tmp ^ tmp2)) < 0;
            // With R10+46 equal to 2, R5's halfword must be 49 to continue. The R10+48 halfword
            // then picks the path: nonzero goes through FUN_027EB728 and the writes below, zero
            // goes to l4.
            if (!ctx.Z) {
                PC.Cycles += 22;
                tmp = ctx.R14;
                Funcs.FUN_027F45AC(ctx);
                Recomp.TailJump(ctx, tmp, return_address);
                return;
            }
            PC.Cycles += 14;
            ctx.R0 = Halfword(ctx.R10+48);
            tmp = ctx.R0;
            tmp1 = 0;
            tmp2 = tmp - tmp1;
            ctx.N = (int)tmp2 < 0;
            ctx.Z = tmp2 == 0;
            ctx.C = tmp >= tmp1;
            ctx.V = (int)((tmp ^ tmp1) & (tmp ^ tmp2)) < 0;
            if (ctx.Z) {
                PC.Cycles += 22;
                goto l4;
            }
            PC.Cycles += 4;
            PC.Cycles += 22;
            ctx.R14 = 41895060;
            PushActiveCall(41895060);
            Funcs.FUN_027EB728(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41895060)) return;
l1:;
            // Stores 53 at R5, then 12 and the R10+48 halfword at word(R5+28)+4 and +6.
            // Word(R5+28) is loaded twice because R1 is reused. R0 and R1 are both 2 for
            // FUN_037F84F4.
            PC.Cycles += 92;
            ctx.R0 = 53;
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            ctx.R1 = Word(ctx.R5+28);
            ctx.R0 = 12;
            Memory.Write16(ctx.R1+4, (ushort)ctx.R0);
            ctx.R0 = 2;
            ctx.R3 = Halfword(ctx.R10+48);
            ctx.R2 = Word(ctx.R5+28);
            ctx.R1 = ctx.R0;
            Memory.Write16(ctx.R2+6, (ushort)ctx.R3);
            PC.Cycles += 4;
            ctx.R14 = 41895104;
            PushActiveCall(41895104);
            Funcs.FUN_037F84F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41895104)) return;
l2:;
            PC.Cycles += 8;
            // FUN_037F9104 receives 32 here and 48 on the R10+46 = 4 path below.
            ctx.R0 = 32;
            PC.Cycles += 4;
            ctx.R14 = 41895112;
            PushActiveCall(41895112);
            Funcs.FUN_037F9104(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41895112)) return;
l3:;
            PC.Cycles += 4;
            PC.Cycles += 22;
            tmp = ctx.R14;
            Funcs.FUN_027F45AC(ctx);
            Recomp.TailJump(ctx, tmp, return_address);
            return;
l4:;
            // This path is taken when R10+48 is zero. It stores 51 at R5 and calls FUN_027EB898
            // with R0 = R10+50, and only a result of 16 continues.
            PC.Cycles += 30;
            ctx.R1 = 51;
            ctx.R0 = ctx.R10+50;
            Memory.Write16(ctx.R5, (ushort)ctx.R1);
            PC.Cycles += 22;
            ctx.R14 = 41895132;
            PushActiveCall(41895132);
            Funcs.FUN_027EB898(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41895132)) return;
l5:;
            PC.Cycles += 8;
            tmp = ctx.R0;
            tmp1 = 16;
            tmp2 = tmp - tmp1;
            ctx.N = (int)tmp2 < 0;
            ctx.Z = tmp2 == 0;
            ctx.C = tmp >= tmp1;
            ctx.V = (int)((tmp ^ tmp1) & (tmp ^ tmp2)) < 0;
            if (!ctx.Z) {
                PC.Cycles += 22;
                tmp = ctx.R14;
                Funcs.FUN_027F45AC(ctx);
                Recomp.TailJump(ctx, tmp, return_address);
                return;
            }
            PC.Cycles += 8;
            // FUN_027EB898 is called again with R10+51. Its result becomes R1 for FUN_027F283C,
            // with R0 = R10+30 and R2 = 1.
            ctx.R0 = ctx.R10+51;
            PC.Cycles += 22;
            ctx.R14 = 41895148;
            PushActiveCall(41895148);
            Funcs.FUN_027EB898(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41895148)) return;
l6:;
            PC.Cycles += 16;
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R10+30;
            ctx.R2 = 1;
            PC.Cycles += 22;
            ctx.R14 = 41895164;
            PushActiveCall(41895164);
            Funcs.FUN_027F283C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41895164)) return;
l7:;
            PC.Cycles += 8;
            tmp = ctx.R0;
            {
                uint lhs = ctx.R0;
                uint rhs = 0;
                tmp1 = lhs - rhs;
                ctx.N = (int)tmp1 < 0;
                ctx.Z = tmp1 == 0;
            }
            // R4 takes the FUN_027F283C result before the branch. Zero exits; a nonzero value is
            // the base for the fields at +20 and +44..+48.
            ctx.R4 = tmp;
            if (ctx.Z) {
                PC.Cycles += 22;
                tmp = ctx.R14;
                Funcs.FUN_027F45AC(ctx);
                Recomp.TailJump(ctx, tmp, return_address);
                return;
            }
            PC.Cycles += 36;
            ctx.R1 = Halfword(ctx.R4+20);
            ctx.R0 = ctx.R10+51;
            // ORing with 16384 sets bit 14 of the halfword at R4+20 and keeps the others; for
            // example, 0x0003 becomes 0x4003.
            ctx.R1 = ctx.R1|16384;
            Memory.Write16(ctx.R4+20, (ushort)ctx.R1);
            PC.Cycles += 22;
            ctx.R14 = 41895192;
            PushActiveCall(41895192);
            Funcs.FUN_027EB898(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41895192)) return;
l8:;
            PC.Cycles += 20;
            // FUN_037FE7E4 receives R0 = R10+44, R1 = R4+44, and R2 = the third FUN_027EB898
            // result plus 8.
            ctx.R2 = ctx.R0;
            ctx.R0 = ctx.R10+44;
            ctx.R1 = ctx.R4+44;
            ctx.R2 = ctx.R2+8;
            PC.Cycles += 4;
            ctx.R14 = 41895212;
            PushActiveCall(41895212);
            Funcs.FUN_037FE7E4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41895212)) return;
l9:;
            // The halfwords at R4+44, +46 and +48 become the R10+44 halfword, 3, and the low 16
            // bits of R11. R4 is then passed as R0 to FUN_027F4348.
            PC.Cycles += 72;
            ctx.R1 = Halfword(ctx.R10+44);
            ctx.R0 = 3;
            Memory.Write16(ctx.R4+44, (ushort)ctx.R1);
            Memory.Write16(ctx.R4+46, (ushort)ctx.R0);
            ctx.R0 = ctx.R4;
            Memory.Write16(ctx.R4+48, (ushort)ctx.R11);
            PC.Cycles += 22;
            tmp = ctx.R14;
            Funcs.FUN_027F4348(ctx);
            Recomp.TailJump(ctx, tmp, return_address);
            return;
l10:;
            PC.Cycles += 16;
            // R0 still holds the R10+46 halfword. Only if it equals 4 is R5's halfword loaded and
            // compared with 51, so the second compare's Z replaces the first. Z ends true only
            // when both match, as with R10+46 = 4 and R5 = 51; any other pair exits.
            tmp = ctx.R0;
            tmp1 = 4;
            tmp2 = tmp - tmp1;
            ctx.N = (int)tmp2 < 0;
            ctx.Z = tmp2 == 0;
            ctx.C = tmp >= tmp1;
            ctx.V = (int)((tmp ^ tmp1) & (tmp ^ tmp2)) < 0;
            if (ctx.Z) {
                PC.Cycles += 2;
                ctx.R0 = Halfword(ctx.R5);
            }
            if (ctx.Z) {
                tmp = ctx.R0;
                tmp1 = 51;
                tmp2 = tmp - tmp1;
                ctx.N = (int)tmp2 < 0;
                ctx.Z = tmp2 == 0;
                ctx.C = tmp >= tmp1;
                ctx.V = (int)((tmp ^ tmp1) & (tmp ^ tmp2)) < 0;
            }
            if (!ctx.Z) {
                PC.Cycles += 22;
                tmp = ctx.R14;
                Funcs.FUN_027F45AC(ctx);
                Recomp.TailJump(ctx, tmp, return_address);
                return;
            }
            PC.Cycles += 4;
            PC.Cycles += 22;
            ctx.R14 = 41895260;
            PushActiveCall(41895260);
            Funcs.FUN_027EB728(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41895260)) return;
l11:;
            PC.Cycles += 38;
            // The R10+48 halfword chooses how word(R5+28)+4 and +6 are filled. No guarded step
            // changes Z, so the !Z blocks act as one. Nonzero writes 12 and the R10+48 halfword,
            // then skips to l13. Zero calls FUN_037F9104 with 48, then writes R11's low 16 bits to
            // both fields.
            ctx.R0 = Halfword(ctx.R10+48);
            tmp = ctx.R0;
            tmp1 = 0;
            tmp2 = tmp - tmp1;
            ctx.N = (int)tmp2 < 0;
            ctx.Z = tmp2 == 0;
            ctx.C = tmp >= tmp1;
            ctx.V = (int)((tmp ^ tmp1) & (tmp ^ tmp2)) < 0;
            if (!ctx.Z) {
                PC.Cycles += 2;
                ctx.R1 = Word(ctx.R5+28);
            }
            if (!ctx.Z) {
                ctx.R0 = 12;
            }
            if (!ctx.Z) {
                PC.Cycles += 14;
                Memory.Write16(ctx.R1+4, (ushort)ctx.R0);
            }
            if (!ctx.Z) {
                PC.Cycles += 2;
                ctx.R1 = Halfword(ctx.R10+48);
            }
            if (!ctx.Z) {
                PC.Cycles += 2;
                ctx.R0 = Word(ctx.R5+28);
            }
            if (!ctx.Z) {
                PC.Cycles += 14;
                Memory.Write16(ctx.R0+6, (ushort)ctx.R1);
            }
            if (!ctx.Z) {
                PC.Cycles += 22;
                goto l13;
            }
            PC.Cycles += 8;
            ctx.R0 = 48;
            PC.Cycles += 4;
            ctx.R14 = 41895304;
            PushActiveCall(41895304);
            Funcs.FUN_037F9104(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41895304)) return;
l12:;
            PC.Cycles += 48;
            ctx.R0 = Word(ctx.R5+28);
            Memory.Write16(ctx.R0+4, (ushort)ctx.R11);
            ctx.R0 = Word(ctx.R5+28);
            Memory.Write16(ctx.R0+6, (ushort)ctx.R11);
l13:;
            // Both R10+48 outcomes on this branch end in static_2_027F4280.
            PC.Cycles += 4;
            PC.Cycles += 22;
            tmp = ctx.R14;
            Funcs.static_2_027F4280(ctx);
            Recomp.TailJump(ctx, tmp, return_address);
            return;
        }

    }

}
