/*
 * Two routines that each compare two 64-bit values held as register pairs, R1:R0 and R3:R2, and
 * return 0 or 1 in R0. Both run against a shared RecompContext and a global cycle counter. Each
 * starts by testing bits 30..20 of R1 and R3, which sends some inputs to a separate check of the
 * remaining bits, and then takes a path chosen by bit 31 of the high words. Every return goes
 * through R14: a target equal to the entry link register ends the call, a known block address
 * jumps to its label, an address elsewhere inside the body throws, and any other address goes to
 * IndirectJump and then TailJump. Scheduler state (Cycles, NextEvent, pending resumes) is shared
 * and checked at block starts.
 */
using LibRecomp;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns R0 = 1 when R1:R0 is below R3:R2 under the ordering traced below, else 0, and
        /// the L1 exit returns 0 with CPSR bit 29 set. Labels L0, L1, L2, L3, L6 and L7 stand for
        /// blocks 0x2017F84, 0x2017FA0, 0x2017FB4, 0x2017FD4, 0x2017FE8 and 0x2017FFC, so execution
        /// can start or continue at any of them.
        /// </summary>
        public static void FUN_02017F70(RecompContext ctx)
        {
            NoteEntry(33652592u);
            // Bit 0 of the link register is cleared so that return targets can be compared with it
            // whatever their state bit; a return to this address is an ordinary return to the
            // caller.
            var entryLR = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, the function re-enters at the matching block instead of
            // the top. The checks run in block order and the first match wins; if none matches,
            // execution falls through to the normal entry.
            if (HasPendingResume)
            {
                if (TakePendingResume(33652612u)) goto L0;
                if (TakePendingResume(33652640u)) goto L1;
                if (TakePendingResume(33652660u)) goto L2;
                if (TakePendingResume(33652692u)) goto L3;
                if (TakePendingResume(33652712u)) goto L6;
                if (TakePendingResume(33652732u)) goto L7;
            }
            // Cycles is charged before NoteBlock and the event check, so any events handled here
            // already see the cost of the block being entered.
            Cycles += FetchCycles(33652576u, 3, false);
            NoteBlock(ctx, 33652592u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 33652592u);
            ctx.R12 = 2097152u;
            {
                // R12 + (R1 << 1) carries out exactly when R1 << 1 >= 0xFFE00000, that is when
                // bits 30..20 of R1 are all ones. For example, R1 = 0x7FF00000 gives 0xFFE00000 +
                // 0x200000 = 0, with both C and Z set. Bit 31 of R1 is shifted out, so it has no
                // effect on this test.
                var __lhsu = ctx.R12;
                var __rhsu = ctx.R1 << 1;
                var __sum = __lhsu + __rhsu;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __lhsu;
                ctx.V = (((int)__lhsu ^ (int)__sum) & ((int)__rhsu ^ (int)__sum)) < 0;
            }
            // On a carry, control goes to L6, which checks the rest of R1:R0. On this path R12
            // still holds 0x200000, and L6 reuses it to run the same test on R3.
            if (ctx.C)
            {
                Cycles += JumpCycles(33652712u, false);
                goto L6;
            }
            // This is the same test applied to R3, and it reaches L7 when bits 30..20 of R3 are
            // all ones.
            Cycles += FetchCycles(33652576u, 1, false) + FetchCycles(33652608u, 1, false);
            {
                var __lhsu = ctx.R12;
                var __rhsu = ctx.R3 << 1;
                var __sum = __lhsu + __rhsu;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __lhsu;
                ctx.V = (((int)__lhsu ^ (int)__sum) & ((int)__rhsu ^ (int)__sum)) < 0;
            }
            if (ctx.C)
            {
                Cycles += JumpCycles(33652732u, false);
                goto L7;
            }
// The OR of the two high words is negative when either has bit 31 set, and that case goes to L2;
// R12 keeps the OR because L2 reads it.
L0:
            Cycles += FetchCycles(33652608u, 2, false);
            NoteBlock(ctx, 33652612u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 33652612u);
            {
                var __either = ctx.R3 | ctx.R1;
                ctx.N = (int)__either < 0;
                ctx.R12 = __either;
            }
            if (ctx.N)
            {
                Cycles += JumpCycles(33652660u, false);
                goto L2;
            }
            Cycles += FetchCycles(33652608u, 5, false);
            {
                // The high words are compared unsigned, and the low words only when the high words
                // are equal, so C ends set exactly when R1:R0 >= R3:R2 as 64-bit unsigned values.
                // For example, R1 = R3 = 5 with R0 = 2 and R2 = 9 leaves C clear.
                var __lhs = ctx.R1;
                var __rhs = ctx.R3;
                var __diff = (uint)__lhs - (uint)__rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = (uint)__lhs >= (uint)__rhs;
                ctx.V = (((int)__lhs ^ (int)__rhs) & ((int)__lhs ^ (int)__diff)) < 0;
            }
            if (ctx.Z)
            {
                {
                    var __lhs = ctx.R0;
                    var __rhs = ctx.R2;
                    var __diff = (uint)__lhs - (uint)__rhs;
                    ctx.N = (int)__diff < 0;
                    ctx.Z = __diff == 0;
                    ctx.C = (uint)__lhs >= (uint)__rhs;
                    ctx.V = (((int)__lhs ^ (int)__rhs) & ((int)__lhs ^ (int)__diff)) < 0;
                }
            }
            // R0 becomes 1 only in the strictly-below case. The two conditional moves cover every
            // case because C does not change between them.
            if (!ctx.C)
            {
                ctx.R0 = 1;
            }
            if (ctx.C)
            {
                ctx.R0 = 0;
            }
            // If the return target is not the entry link register and names one of this function's
            // blocks, it is dispatched to that label. Any other address from 0x2017F72 to
            // 0x201800B (target minus 33652594 below 154) is inside the body but is not a block
            // start, so it raises JumpError. Addresses outside that range go to IndirectJump and
            // then TailJump with the saved link.
            var __bxTarget1 = ctx.R14;
            Cycles += JumpCycles(__bxTarget1, (__bxTarget1 & 0b1u) != 0);
            if ((__bxTarget1 & 0xFFFFFFFEu) != entryLR)
            {
                switch (__bxTarget1 & 0xFFFFFFFEu)
                {
                    case 0x2017F84u: goto L0;
                    case 0x2017FA0u: goto L1;
                    case 0x2017FB4u: goto L2;
                    case 0x2017FD4u: goto L3;
                    case 0x2017FE8u: goto L6;
                    case 0x2017FFCu: goto L7;
                    default: if (((__bxTarget1 & 0xFFFFFFFEu) - 33652594u) < 154u) throw JumpError("FUN_02017F70", 33652636u, __bxTarget1); break;
                }
                var __bxLink1 = ctx.R14;
                IndirectJump(ctx, __bxTarget1);
                TailJump(ctx, __bxLink1, entryLR);
            }
            // Bit 5 of CPSR is replaced by bit 0 of R14, so the state bit follows the return
            // target.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 0x1u) << 5, 0xFF);
            return;
L1:
            Cycles += FetchCycles(33652640u, 5, false);
            NoteBlock(ctx, 33652640u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 33652640u);
            ctx.R0 = 0;
            ctx.R12 = ctx.CPSR;
            ctx.R12 |= 0x20000000u;
            ctx.WriteCPSR(ctx.R12, 0x8);
            var __bxTarget2 = ctx.R14;
            Cycles += JumpCycles(__bxTarget2, (__bxTarget2 & 0b1u) != 0);
            if ((__bxTarget2 & 0xFFFFFFFEu) != entryLR)
            {
                switch (__bxTarget2 & 0xFFFFFFFEu)
                {
                    case 0x2017F84u: goto L0;
                    case 0x2017FA0u: goto L1;
                    case 0x2017FB4u: goto L2;
                    case 0x2017FD4u: goto L3;
                    case 0x2017FE8u: goto L6;
                    case 0x2017FFCu: goto L7;
                    default: if (((__bxTarget2 & 0xFFFFFFFEu) - 33652594u) < 154u) throw JumpError("FUN_02017F70", 33652656u, __bxTarget2); break;
                }
                var __bxLink2 = ctx.R14;
                IndirectJump(ctx, __bxTarget2);
                TailJump(ctx, __bxLink2, entryLR);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 0x1u) << 5, 0xFF);
            return;
L2:
            Cycles += FetchCycles(33652640u, 3, false) + FetchCycles(33652672u, 1, false);
            ctx.R12 = ctx.R0 | ctx.R12 << 1;
            {
                var __eitherNu = ctx.R12 | ctx.R2;
                ctx.N = (int)__eitherNu < 0;
                ctx.Z = (uint)__eitherNu == 0;
                ctx.R12 = __eitherNu;
            }
            if (ctx.Z)
            {
                ctx.R0 = 0;
            }
            // When any other bit is set, the comparison runs in reverse order at L3.
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33652692u, false);
                goto L3;
            }
            Cycles += FetchCycles(33652672u, 4, false);
            ctx.R12 = ctx.CPSR;
            ctx.R12 |= 0x20000000u;
            ctx.WriteCPSR(ctx.R12, 0x8);
            if (ctx.Z)
            {
                var __bxTarget3 = ctx.R14;
                Cycles += JumpCycles(__bxTarget3, (__bxTarget3 & 0b1u) != 0);
                if ((__bxTarget3 & 0xFFFFFFFEu) != entryLR)
                {
                    switch (__bxTarget3 & 0xFFFFFFFEu)
                    {
                        case 0x2017F84u: goto L0;
                        case 0x2017FA0u: goto L1;
                        case 0x2017FB4u: goto L2;
                        case 0x2017FD4u: goto L3;
                        case 0x2017FE8u: goto L6;
                        case 0x2017FFCu: goto L7;
                        default: if (((__bxTarget3 & 0xFFFFFFFEu) - 33652594u) < 154u) throw JumpError("FUN_02017F70", 33652688u, __bxTarget3); break;
                    }
                    var __bxLink3 = ctx.R14;
                    IndirectJump(ctx, __bxTarget3);
                    TailJump(ctx, __bxLink3, entryLR);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 0x1u) << 5, 0xFF);
                return;
            }
            // These are declared ahead of L3 so that both the loop and the code after it can use
            // them.
            uint __bxTarget4, __target4;
L3:
            do
            {
                // The operands are reversed: C is set when R3:R2 >= R1:R0, so R0 = 1 only when
                // R3:R2 is strictly below R1:R0. This inverts the L0 ordering for inputs that have
                // a bit 31 set.
                Cycles += FetchCycles(33652672u, 3, false) + FetchCycles(33652704u, 2, false);
                {
                    var __lhs = ctx.R3;
                    var __rhs = ctx.R1;
                    var __diff = (uint)__lhs - (uint)__rhs;
                    ctx.N = (int)__diff < 0;
                    ctx.Z = __diff == 0;
                    ctx.C = (uint)__lhs >= (uint)__rhs;
                    ctx.V = (((int)__lhs ^ (int)__rhs) & ((int)__lhs ^ (int)__diff)) < 0;
                }
                if (ctx.Z)
                {
                    {
                        var __lhs = ctx.R2;
                        var __rhs = ctx.R0;
                        var __diff = (uint)__lhs - (uint)__rhs;
                        ctx.N = (int)__diff < 0;
                        ctx.Z = __diff == 0;
                        ctx.C = (uint)__lhs >= (uint)__rhs;
                        ctx.V = (((int)__lhs ^ (int)__rhs) & ((int)__lhs ^ (int)__diff)) < 0;
                    }
                }
                if (!ctx.C)
                {
                    ctx.R0 = 1;
                }
                if (ctx.C)
                {
                    ctx.R0 = 0;
                }
                // A return that targets block L3 itself runs the loop again. That address is not
                // in the case list; the while condition handles it.
                __bxTarget4 = ctx.R14;
                Cycles += JumpCycles(__bxTarget4, (__bxTarget4 & 0b1u) != 0);
                if ((__bxTarget4 & 0xFFFFFFFEu) == entryLR)
                {
                    goto L5;
                }
                __target4 = __bxTarget4 & 0xFFFFFFFEu;
                switch (__target4)
                {
                    case 0x2017F84u: goto L0;
                    case 0x2017FA0u: goto L1;
                    case 0x2017FB4u: goto L2;
                    case 0x2017FE8u: goto L6;
                    case 0x2017FFCu: goto L7;
                }
            } while (__target4 == 0x2017FD4u);
            // A target that leaves the loop is not a local block. Inside the body range it throws;
            // otherwise it goes to IndirectJump and TailJump and then falls into the shared exit
            // at L5.
            if ((__target4 - 33652594u) < 154u) throw JumpError("FUN_02017F70", 33652708u, __bxTarget4);
            var __bxLink4 = ctx.R14;
            IndirectJump(ctx, __bxTarget4);
            TailJump(ctx, __bxLink4, entryLR);
L5:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 0x1u) << 5, 0xFF);
            return;
// L6 uses the flags from the R1 test, or the resumed flag state. Z set means R1 << 1 was exactly
// 0xFFE00000, so bits 19..0 of R1 are zero; otherwise the exit is through L1.
L6:
            Cycles += FetchCycles(33652704u, 1, false);
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33652640u, false);
                goto L1;
            }
            // R0 is compared with 0, and C with Z clear means R0 is nonzero, which also exits
            // through L1.
            Cycles += FetchCycles(33652704u, 2, false);
            {
                var __lhs = ctx.R0;
                var __rhs = 0u;
                var __diff = (uint)__lhs - (uint)__rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = (uint)__lhs >= (uint)__rhs;
                ctx.V = (((int)__lhs ^ (int)__rhs) & ((int)__lhs ^ (int)__diff)) < 0;
            }
            if (ctx.C && !ctx.Z)
            {
                Cycles += JumpCycles(33652640u, false);
                goto L1;
            }
            // On the path from entry R12 is still 0x200000, so this repeats the R3 test. With no
            // carry, the ordinary compare at L0 runs; with a carry, control falls into L7 carrying
            // these flags.
            Cycles += FetchCycles(33652704u, 2, false);
            {
                var __lhsu = ctx.R12;
                var __rhsu = (ctx.R3 << 1);
                var __sum = __lhsu + __rhsu;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __lhsu;
                ctx.V = (((int)__lhsu ^ (int)__sum) & ((int)__rhsu ^ (int)__sum)) < 0;
            }
            if (!ctx.C)
            {
                Cycles += JumpCycles(33652612u, false);
                goto L0;
            }
// This applies the same check to R3:R2: if bits 19..0 of R3 or any bit of R2 are nonzero, the exit
// is through L1; otherwise the ordinary compare at L0 runs.
L7:
            Cycles += FetchCycles(33652704u, 1, false);
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33652640u, false);
                goto L1;
            }
            Cycles += FetchCycles(33652736u, 2, false);
            {
                var __lhs = ctx.R2;
                var __rhs = 0u;
                var __diff = (uint)__lhs - (uint)__rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = (uint)__lhs >= (uint)__rhs;
                ctx.V = (((int)__lhs ^ (int)__rhs) & ((int)__lhs ^ (int)__diff)) < 0;
            }
            if (ctx.C && !ctx.Z)
            {
                Cycles += JumpCycles(33652640u, false);
                goto L1;
            }
            // Both the remainder bits of R3 and all of R2 are zero here, so the result comes from
            // the ordinary compare.
            Cycles += FetchCycles(33652736u, 1, false);
            Cycles += JumpCycles(33652612u, false);
            goto L0;
        }
        /// <summary>
        /// Returns R0 = 1 when R1:R0 and R3:R2 are equal under the checks traced below, else 0, and
        /// the L1 exit returns 0 with CPSR bit 29 cleared. Labels L0, L1, L2, L5 and L6 stand for
        /// blocks 0x2018020, 0x201803C, 0x2018050, 0x2018074 and 0x2018088.
        /// </summary>
        public static void FUN_0201800C(RecompContext ctx)
        {
            NoteEntry(33652748u);
            var entryLR = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume re-enters at its block, in the same way as in FUN_02017F70.
            if (HasPendingResume)
            {
                if (TakePendingResume(33652768u)) goto L0;
                if (TakePendingResume(33652796u)) goto L1;
                if (TakePendingResume(33652816u)) goto L2;
                if (TakePendingResume(33652852u)) goto L5;
                if (TakePendingResume(33652872u)) goto L6;
            }
            Cycles += FetchCycles(33652736u, 3, false);
            NoteBlock(ctx, 33652748u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 33652748u);
            ctx.R12 = 2097152u;
            {
                // This is the same bits 30..20 test as in FUN_02017F70; a carry from R1 leads to
                // L5, and a carry from R3 leads to L6.
                var __lhsu = ctx.R12;
                var __rhsu = ctx.R1 << 1;
                var __sum = __lhsu + __rhsu;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __lhsu;
                ctx.V = (((int)__lhsu ^ (int)__sum) & ((int)__rhsu ^ (int)__sum)) < 0;
            }
            if (ctx.C)
            {
                Cycles += JumpCycles(33652852u, false);
                goto L5;
            }
            Cycles += FetchCycles(33652736u, 2, false);
            {
                var __lhsu = ctx.R12;
                var __rhsu = ctx.R3 << 1;
                var __sum = __lhsu + __rhsu;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __lhsu;
                ctx.V = (((int)__lhsu ^ (int)__sum) & ((int)__rhsu ^ (int)__sum)) < 0;
            }
            if (ctx.C)
            {
                Cycles += JumpCycles(33652872u, false);
                goto L6;
            }
L0:
            Cycles += FetchCycles(33652768u, 2, false);
            NoteBlock(ctx, 33652768u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 33652768u);
            {
                // A bit 31 set in either high word sends control to the L2 loop, which keeps R12
                // as the OR.
                var __either = ctx.R3 | ctx.R1;
                ctx.N = (int)__either < 0;
                ctx.R12 = __either;
            }
            if (ctx.N)
            {
                Cycles += JumpCycles(33652816u, false);
                goto L2;
            }
            Cycles += FetchCycles(33652768u, 5, false);
            {
                var __lhs = ctx.R1;
                var __rhs = ctx.R3;
                var __diff = (uint)__lhs - (uint)__rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = (uint)__lhs >= (uint)__rhs;
                ctx.V = (((int)__lhs ^ (int)__rhs) & ((int)__lhs ^ (int)__diff)) < 0;
            }
            if (ctx.Z)
            {
                {
                    var __lhs = ctx.R0;
                    var __rhs = ctx.R2;
                    var __diff = (uint)__lhs - (uint)__rhs;
                    ctx.N = (int)__diff < 0;
                    ctx.Z = __diff == 0;
                    ctx.C = (uint)__lhs >= (uint)__rhs;
                    ctx.V = (((int)__lhs ^ (int)__rhs) & ((int)__lhs ^ (int)__diff)) < 0;
                }
            }
            // Z is set here only when both the high and low words matched, so R0 = 1 means equal.
            // For example, R1 = R3 = 1 with R0 = 4 and R2 = 5 leaves Z clear and returns 0.
            if (ctx.Z)
            {
                ctx.R0 = 1;
            }
            if (!ctx.Z)
            {
                ctx.R0 = 0;
            }
            // Return handling works as in FUN_02017F70. The in-body range that throws here is
            // 0x201800E to 0x2018097 (target minus 33652750 below 138).
            var __bxTarget1 = ctx.R14;
            Cycles += JumpCycles(__bxTarget1, (__bxTarget1 & 0b1u) != 0);
            if ((__bxTarget1 & 0xFFFFFFFEu) != entryLR)
            {
                switch (__bxTarget1 & 0xFFFFFFFEu)
                {
                    case 0x2018020u: goto L0;
                    case 0x201803Cu: goto L1;
                    case 0x2018050u: goto L2;
                    case 0x2018074u: goto L5;
                    case 0x2018088u: goto L6;
                    default: if (((__bxTarget1 & 0xFFFFFFFEu) - 33652750u) < 138u) throw JumpError("FUN_0201800C", 33652792u, __bxTarget1); break;
                }
                var __bxLink1 = ctx.R14;
                IndirectJump(ctx, __bxTarget1);
                TailJump(ctx, __bxLink1, entryLR);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 0x1u) << 5, 0xFF);
            return;
L1:
            Cycles += FetchCycles(33652768u, 1, false) + FetchCycles(33652800u, 4, false);
            NoteBlock(ctx, 33652796u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 33652796u);
            // This exit returns 0 and clears CPSR bit 29, the opposite of the L1 exit in
            // FUN_02017F70.
            ctx.R0 = 0;
            ctx.R12 = ctx.CPSR;
            ctx.R12 &= ~0x20000000u;
            ctx.WriteCPSR(ctx.R12, 0x8);
            var __bxTarget2 = ctx.R14;
            Cycles += JumpCycles(__bxTarget2, (__bxTarget2 & 0b1u) != 0);
            if ((__bxTarget2 & 0xFFFFFFFEu) != entryLR)
            {
                switch (__bxTarget2 & 0xFFFFFFFEu)
                {
                    case 0x2018020u: goto L0;
                    case 0x201803Cu: goto L1;
                    case 0x2018050u: goto L2;
                    case 0x2018074u: goto L5;
                    case 0x2018088u: goto L6;
                    default: if (((__bxTarget2 & 0xFFFFFFFEu) - 33652750u) < 138u) throw JumpError("FUN_0201800C", 33652812u, __bxTarget2); break;
                }
                var __bxLink2 = ctx.R14;
                IndirectJump(ctx, __bxTarget2);
                TailJump(ctx, __bxLink2, entryLR);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 0x1u) << 5, 0xFF);
            return;
            uint __bxTarget4;
L2:
            while (true)
            {
                Cycles += FetchCycles(33652800u, 4, false);
                ctx.R12 = ctx.R0 | ctx.R12 << 1;
                {
                    var __eitherNu = ctx.R12 | ctx.R2;
                    ctx.N = (int)__eitherNu < 0;
                    ctx.Z = (uint)__eitherNu == 0;
                    ctx.R12 = __eitherNu;
                }
                if (ctx.Z)
                {
                    ctx.R0 = 1;
                }
                if (ctx.Z)
                {
                    var __bxTarget3 = ctx.R14;
                    Cycles += JumpCycles(__bxTarget3, (__bxTarget3 & 0b1u) != 0);
                    if ((__bxTarget3 & 0xFFFFFFFEu) != entryLR)
                    {
                        switch (__bxTarget3 & 0xFFFFFFFEu)
                        {
                            case 0x2018020u: goto L0;
                            case 0x201803Cu: goto L1;
                            case 0x2018050u: continue;
                            case 0x2018074u: goto L5;
                            case 0x2018088u: goto L6;
                            default: if (((__bxTarget3 & 0xFFFFFFFEu) - 33652750u) < 138u) throw JumpError("FUN_0201800C", 33652828u, __bxTarget3); break;
                        }
                        var __bxLink3 = ctx.R14;
                        IndirectJump(ctx, __bxTarget3);
                        TailJump(ctx, __bxLink3, entryLR);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 0x1u) << 5, 0xFF);
                    return;
                }
                // Otherwise the pairs are compared for exact equality, high words first, just as
                // at L0.
                Cycles += FetchCycles(33652832u, 5, false);
                {
                    var __lhs = ctx.R3;
                    var __rhs = ctx.R1;
                    var __diff = (uint)__lhs - (uint)__rhs;
                    ctx.N = (int)__diff < 0;
                    ctx.Z = __diff == 0;
                    ctx.C = (uint)__lhs >= (uint)__rhs;
                    ctx.V = (((int)__lhs ^ (int)__rhs) & ((int)__lhs ^ (int)__diff)) < 0;
                }
                if (ctx.Z)
                {
                    {
                        var __lhs = ctx.R2;
                        var __rhs = ctx.R0;
                        var __diff = (uint)__lhs - (uint)__rhs;
                        ctx.N = (int)__diff < 0;
                        ctx.Z = __diff == 0;
                        ctx.C = (uint)__lhs >= (uint)__rhs;
                        ctx.V = (((int)__lhs ^ (int)__rhs) & ((int)__lhs ^ (int)__diff)) < 0;
                    }
                }
                if (ctx.Z)
                {
                    ctx.R0 = 1;
                }
                if (!ctx.Z)
                {
                    ctx.R0 = 0;
                }
                __bxTarget4 = ctx.R14;
                Cycles += JumpCycles(__bxTarget4, (__bxTarget4 & 0b1u) != 0);
                if ((__bxTarget4 & 0xFFFFFFFEu) == entryLR)
                {
                    goto L4;
                }
                switch (__bxTarget4 & 0xFFFFFFFEu)
                {
                    case 0x2018020u: goto L0;
                    case 0x201803Cu: goto L1;
                    case 0x2018050u: continue;
                    case 0x2018074u: goto L5;
                    case 0x2018088u: goto L6;
                }
                // A target that matches no label leaves the loop with __bxTarget4 still set, for
                // the range check below.
                break;
            }
            if (((__bxTarget4 & 0xFFFFFFFEu) - 33652750u) < 138u) throw JumpError("FUN_0201800C", 33652848u, __bxTarget4);
            var __bxLink4 = ctx.R14;
            IndirectJump(ctx, __bxTarget4);
            TailJump(ctx, __bxLink4, entryLR);
L4:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 0x1u) << 5, 0xFF);
            return;
// This mirrors L6 of FUN_02017F70: a nonzero value in bits 19..0 of R1 or in R0 exits with 0
// through L1.
L5:
            Cycles += FetchCycles(33652832u, 1, false);
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33652796u, false);
                goto L1;
            }
            Cycles += FetchCycles(33652832u, 2, false);
            {
                var __lhs = ctx.R0;
                var __rhs = 0u;
                var __diff = (uint)__lhs - (uint)__rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = (uint)__lhs >= (uint)__rhs;
                ctx.V = (((int)__lhs ^ (int)__rhs) & ((int)__lhs ^ (int)__diff)) < 0;
            }
            if (ctx.C && !ctx.Z)
            {
                Cycles += JumpCycles(33652796u, false);
                goto L1;
            }
            // On the path from entry R12 still holds 0x200000, so this repeats the R3 test; with
            // no carry, control returns to the equality compare at L0.
            Cycles += FetchCycles(33652864u, 2, false);
            {
                var __lhsu = ctx.R12;
                var __rhsu = (ctx.R3 << 1);
                var __sum = __lhsu + __rhsu;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __lhsu;
                ctx.V = (((int)__lhsu ^ (int)__sum) & ((int)__rhsu ^ (int)__sum)) < 0;
            }
            if (!ctx.C)
            {
                Cycles += JumpCycles(33652768u, false);
                goto L0;
            }
// This is the same check on R3:R2. When bits 19..0 of R3 and all of R2 are zero, control ends at
// the ordinary equality test at L0; otherwise it exits through L1.
L6:
            Cycles += FetchCycles(33652864u, 1, false);
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33652796u, false);
                goto L1;
            }
            Cycles += FetchCycles(33652864u, 2, false);
            {
                var __lhs = ctx.R2;
                var __rhs = 0u;
                var __diff = (uint)__lhs - (uint)__rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = (uint)__lhs >= (uint)__rhs;
                ctx.V = (((int)__lhs ^ (int)__rhs) & ((int)__lhs ^ (int)__diff)) < 0;
            }
            if (ctx.C && !ctx.Z)
            {
                Cycles += JumpCycles(33652796u, false);
                goto L1;
            }
            Cycles += FetchCycles(33652864u, 1, false);
            Cycles += JumpCycles(33652768u, false);
            goto L0;
        }
    }
}
