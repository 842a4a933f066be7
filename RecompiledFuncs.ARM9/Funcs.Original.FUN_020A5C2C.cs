/*
 * Runs one ARM routine against a RecompContext. It saves R4–R7 and R14, builds a two-word local
 * block at R13+12, then checks the word at R0+148 and the incoming R1. It either returns what
 * FUN_020A5B64 gives, or drives a chain of helper calls ending in FUN_020ADBFC, whose result picks
 * a return value of 0 or 0xFFFFFFFF. Every helper call is bracketed by
 * PushActiveCall/PopActiveCall and followed by an unwinding check, and the resume table at entry
 * lets a later call re-enter at a call site or branch target. Scheduler.Cycles is charged for each
 * block, jump and memory access, and the epilogue leaves through the popped R14, setting Thumb
 * state from its low bit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes the object in R0, a path selector in R1, extra values in R2 and R3, plus one
            /// word the caller left at its own R13, and returns the result in R0.
            /// </summary>
            public static void FUN_020A5C2C(RecompContext ctx)
            {
                // Entry is noted before any resume handling, so it is recorded even when this call
                // only re-enters after an unwind.
                Recomp.NoteEntry(34233388u);
                // Bit 0 is cleared so the epilogue can compare the popped R14 against it whatever
                // mode bit either value carries.
                var __returnAddress = ctx.R14 & ~1U;
                // Only taken after an unwind left a pending resume. The keys are tried in order
                // and the first match jumps to its label: a call-site key such as 34233422, which
                // matches PushActiveCall(34233422U), lands on L_020A5C64, and branch-target keys
                // land on those targets. With no match, execution falls through to a normal entry.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34233422u))
                        goto L_020A5C64;
                    if (Recomp.TakePendingResume(34233430u))
                        goto L_020A5C70;
                    if (Recomp.TakePendingResume(34233434u))
                        goto L_020A5C7E;
                    if (Recomp.TakePendingResume(34233452u))
                        goto L_020A5C94;
                    if (Recomp.TakePendingResume(34233464u))
                        goto L_020A5CA8;
                    if (Recomp.TakePendingResume(34233472u))
                        goto L_020A5CB8;
                    if (Recomp.TakePendingResume(34233478u))
                        goto L_020A5CC6;
                    if (Recomp.TakePendingResume(34233480u))
                        goto L_020A5CC8;
                    if (Recomp.TakePendingResume(34233492u))
                        goto L_020A5CD8;
                    if (Recomp.TakePendingResume(34233498u))
                        goto L_020A5CE6;
                    if (Recomp.TakePendingResume(34233508u))
                        goto L_020A5CEC;
                    if (Recomp.TakePendingResume(34233510u))
                        goto L_020A5CEE;
                    if (Recomp.TakePendingResume(34233534u))
                        goto L_020A5D06;
                    if (Recomp.TakePendingResume(34233544u))
                        goto L_020A5D16;
                    if (Recomp.TakePendingResume(34233548u))
                        goto L_020A5D1C;
                    if (Recomp.TakePendingResume(34233560u))
                        goto L_020A5D38;
                    if (Recomp.TakePendingResume(34233566u))
                        goto L_020A5D46;
                    if (Recomp.TakePendingResume(34233568u))
                        goto L_020A5D4C;
                }
                // Cycles for the opening block are charged before the event check, and
                // HandleEvents runs only once the running total reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(34233376U, 10, true) + CPUTiming.FetchCycles(34233408U, 4, true);
                Recomp.NoteBlock(ctx, 34233388u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34233388u);
                // Prologue: pushes R4–R7 and R14 as five words below the incoming R13, lowest
                // register at the lowest address, then credits back the sequential-access saving
                // for the burst.
                var R13Outer = ctx.R13;
                {
                    var R13Base = R13Outer - 0x14;
                    Memory.Write32(R13Base + 0, ctx.R4);
                    Memory.Write32(R13Base + 4, ctx.R5);
                    Memory.Write32(R13Base + 8, ctx.R6);
                    Memory.Write32(R13Base + 12, ctx.R7);
                    Memory.Write32(R13Base + 16, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(R13Base, 5, true);
                }
                // R13 drops by 0x14 for the saved registers and by 20 more for locals, 40 bytes in
                // all. With R13 = 0x1000 on entry, the registers sit at 0xFEC..0xFFC, the new R13
                // is 0xFD8, the local block is at 0xFE4, and R13+40 reads 0x1000 again.
                ctx.R13 = R13Outer - 0x14;
                ctx.R13 = ctx.R13 - 20;
                // R0, R2 and R3 are copied into R5, R4 and R6 because the helper calls below
                // overwrite R0–R3; R1 is left live until the test at L_020A5C7E.
                ctx.R4 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34233572U);
                // The local block gets the constant 16777217 in its first word and 0 in its
                // second, before any helper can read it.
                ctx.R2 = 16777217;
                ctx.R5 = ctx.R0;
                Memory.Write32((ctx.R13 + 12), ctx.R2);
                ctx.R2 = 0;
                Memory.Write32((ctx.R13 + 16), ctx.R2);
                ctx.R2 = ctx.R5;
                ctx.R2 = ctx.R2 + 148;
                // The word at object+148 decides the path: nonzero goes to the main sequence at
                // L_020A5C7E, zero takes the short path through FUN_020A5B64.
                ctx.R2 = Loads.Word(ctx.R2);
                ctx.R6 = ctx.R3;
                {
                    // A compare with zero that sets all four flags as ARM CMP would; only Z is
                    // read here.
                    var a = ctx.R2;
                    var b = 0u;
                    var result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34233434U, true);
                    goto L_020A5C7E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34233408U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34233576U);
                // On the short path FUN_020A5B64 gets the object in R0, the constant 34639484 in
                // R1, the zero just loaded in R2 and the incoming R3 in R3.
                ctx.R1 = 34639484;
                Scheduler.Cycles += CPUTiming.JumpCycles(34233188U, true);
                // R14 is the call-site key plus one; its set low bit is the same mode flag the
                // epilogue reads from a popped R14.
                ctx.R14 = 34233423;
                Recomp.PushActiveCall(34233422U);
                Funcs.FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                // During an unwind the routine returns at once unless this call site is the resume
                // target. The epilogue is skipped, so ctx.R13 stays lowered and the saved
                // registers stay on the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34233422U))
                    return;
                L_020A5C64:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233408U, 4, true);
                // The FUN_020A5B64 result is parked in R4 by a flag-setting move while
                // FUN_020A414C runs on the local block, then returned in R0.
                var a_755 = ctx.R0;
                var b_529 = 0u;
                var result_502 = a_755 + b_529;
                ctx.N = (int)result_502 < 0;
                ctx.Z = result_502 == 0;
                ctx.C = result_502 < a_755;
                ctx.V = (int)((a_755 ^ result_502) & (b_529 ^ result_502)) < 0;
                ctx.R4 = result_502;
                ctx.R0 = ctx.R13 + 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508U, true);
                ctx.R14 = 34233431;
                Recomp.PushActiveCall(34233430U);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34233430U))
                    return;
                L_020A5C70:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233408U, 2, true);
                var a_756 = ctx.R4;
                var b_530 = 0u;
                var result_503 = a_756 + b_530;
                ctx.N = (int)result_503 < 0;
                ctx.Z = result_503 == 0;
                ctx.C = result_503 < a_756;
                ctx.V = (int)((a_756 ^ result_503) & (b_530 ^ result_503)) < 0;
                ctx.R0 = result_503;
                Scheduler.Cycles += CPUTiming.JumpCycles(34233568U, true);
                goto L_020A5D4C;
                L_020A5C7E:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233408U, 3, true);
                // Main path: R1 is still the caller's second argument. Both branches first call
                // FUN_020B0034 with the object in R0 and R1 = word at +40 plus word at +156; for
                // example 0x100 and 0x20 give 0x120, and the sum wraps modulo 2^32 with C set on
                // carry.
                var R1Value  = ctx.R1;
                ctx.Z = R1Value == 0;
                ctx.R2 = Loads.Word((ctx.R5 + 40));
                // A zero R1 goes to L_020A5CC8, which passes the FUN_020B0034 result and the
                // constant 35288568 to FUN_020A4174. A nonzero R1 continues here through
                // FUN_020B0028 and FUN_020AFFCC.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34233480U, true);
                    goto L_020A5CC8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34233440U, 6, true);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 156;
                ctx.R1 = Loads.Word(ctx.R1);
                var a_757 = ctx.R2;
                var b_531 = ctx.R1;
                var result_504 = a_757 + b_531;
                ctx.N = (int)result_504 < 0;
                ctx.Z = result_504 == 0;
                ctx.C = result_504 < a_757;
                ctx.V = (int)((a_757 ^ result_504) & (b_531 ^ result_504)) < 0;
                ctx.R1 = result_504;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275380U, true);
                ctx.R14 = 34233453;
                Recomp.PushActiveCall(34233452U);
                Funcs.FUN_020B0034(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34233452U))
                    return;
                L_020A5C94:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233440U, 6, true);
                // R1 becomes 0 - 1 = 0xFFFFFFFF, with C clear because of the borrow. It goes to
                // FUN_020B0028 with the object, while R7 holds the FUN_020B0034 result across that
                // call.
                ctx.R1 = 0;
                var a_758 = ctx.R0;
                ctx.R7 = a_758;

                ctx.R0 = ctx.R5;
                var a_759 = ctx.R1;
                var b_532 = 1u;
                var result_505 = a_759 - b_532;
                ctx.N = (int)result_505 < 0;
                ctx.Z = result_505 == 0;
                ctx.C = a_759 >= b_532;
                ctx.V = (int)((a_759 ^ b_532) & (a_759 ^ result_505)) < 0;
                ctx.R1 = result_505;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275368U, true);
                ctx.R14 = 34233465;
                Recomp.PushActiveCall(34233464U);
                Funcs.FUN_020B0028(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34233464U))
                    return;
                L_020A5CA8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233440U, 4, true);
                // FUN_020A4174 receives the FUN_020B0034 result in R0 and the FUN_020B0028 result
                // in R1.
                ctx.R1 = ctx.R0;
                var a_760 = ctx.R7;
                var b_533 = 0u;
                var result_506 = a_760 + b_533;
                ctx.N = (int)result_506 < 0;
                ctx.Z = result_506 == 0;
                ctx.C = result_506 < a_760;
                ctx.V = (int)((a_760 ^ result_506) & (b_533 ^ result_506)) < 0;
                ctx.R0 = result_506;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226548U, true);
                ctx.R14 = 34233473;
                Recomp.PushActiveCall(34233472U);
                Funcs.FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34233472U))
                    return;
                L_020A5CB8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233472U, 3, true);
                // FUN_020AFFCC is called with just the object in R0; its result is dropped because
                // L_020A5CE6 overwrites R0.
                var a_761 = ctx.R5;
                var b_534 = 0u;
                var result_507 = a_761 + b_534;
                ctx.N = (int)result_507 < 0;
                ctx.Z = result_507 == 0;
                ctx.C = result_507 < a_761;
                ctx.V = (int)((a_761 ^ result_507) & (b_534 ^ result_507)) < 0;
                ctx.R0 = result_507;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275276U, true);
                ctx.R14 = 34233479;
                Recomp.PushActiveCall(34233478U);
                Funcs.FUN_020AFFCC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34233478U))
                    return;
                L_020A5CC6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233472U, 1, true);
     
                // Rejoins the zero-R1 branch at L_020A5CE6.
                Scheduler.Cycles += CPUTiming.JumpCycles(34233498U, true);
                goto L_020A5CE6;
                L_020A5CC8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233472U, 6, true);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 156;
                ctx.R1 = Loads.Word(ctx.R1);
                var a_762 = ctx.R2;
                var b_535 = ctx.R1;
                var result_508 = a_762 + b_535;
                ctx.N = (int)result_508 < 0;
                ctx.Z = result_508 == 0;
                ctx.C = result_508 < a_762;
                ctx.V = (int)((a_762 ^ result_508) & (b_535 ^ result_508)) < 0;
                ctx.R1 = result_508;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275380U, true);
                ctx.R14 = 34233493;
                Recomp.PushActiveCall(34233492U);
                Funcs.FUN_020B0034(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34233492U))
                    return;
                L_020A5CD8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233472U, 3, true);
                // Same FUN_020A4174 call as in the nonzero branch, except that R1 is the constant
                // 35288568 instead of a FUN_020B0028 result.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34233580U);
                ctx.R1 = 35288568;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226548U, true);
                ctx.R14 = 34233499;
                Recomp.PushActiveCall(34233498U);
                Funcs.FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34233498U))
                    return;
                L_020A5CE6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233472U, 3, true);
                // R13+40 is the word the caller left at its own stack pointer, just above the five
                // saved registers. A nonzero word selects 3 and a zero word selects 2 for the
                // third outgoing stack word.
                ctx.R0 = Loads.Word((ctx.R13 + 40));
                var R0Value  = ctx.R0;
                ctx.Z = R0Value == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34233508U, true);
                    goto L_020A5CEC;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233504U, 2, true);
                    ctx.R0 = 3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34233510U, true);
                    goto L_020A5CEE;
                }
                L_020A5CEC:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233504U, 1, true);
                ctx.R0 = 2;
                L_020A5CEE:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233504U, 12, true);
                // Three outgoing words are written at R13, R13+4 and R13+8: the local block
                // address, the incoming R3 and the 2 or 3 chosen above. The register arguments are
                // the object, 35288568, and 0xFFFFFFFF in both R2 and R3.
                ctx.R7 = ctx.R13 + 12;
                Memory.Write32(ctx.R13, ctx.R7);
                Memory.Write32((ctx.R13 + 4), ctx.R6);
                // 0 with all bits inverted gives 0xFFFFFFFF. R6 keeps it as the return value of
                // the failure path at L_020A5D16.
                ctx.R6 = 0;
                ctx.R6 = ~ctx.R6;
                Memory.Write32((ctx.R13 + 8), ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34233580U);
                ctx.R1 = 35288568;
                ctx.R0 = ctx.R5;
                ctx.R2 = ctx.R6;
                var a_763 = ctx.R6;
                var b_536 = 0u;
                var result_509 = a_763 + b_536;
                ctx.N = (int)result_509 < 0;
                ctx.Z = result_509 == 0;
                ctx.C = result_509 < a_763;
                ctx.V = (int)((a_763 ^ result_509) & (b_536 ^ result_509)) < 0;
                ctx.R3 = result_509;
                Scheduler.Cycles += CPUTiming.JumpCycles(34266108U, true);
                ctx.R14 = 34233535;
                Recomp.PushActiveCall(34233534U);
                Funcs.FUN_020ADBFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34233534U))
                    return;
                L_020A5D06:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233504U, 1, true) + CPUTiming.FetchCycles(34233536U, 1, true);
                // A nonzero result from FUN_020ADBFC takes the success path at L_020A5D1C. A zero
                // result runs FUN_020A414C on the local block and returns R6 = 0xFFFFFFFF.
                var R0Value_978 = ctx.R0;
                ctx.Z = R0Value_978 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34233548U, true);
                    goto L_020A5D1C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34233536U, 3, true);
                // R7 still holds R13+12 from L_020A5CEE, so this passes the local block to
                // FUN_020A414C.
                var a_764 = ctx.R7;
                var b_537 = 0u;
                var result_510 = a_764 + b_537;
                ctx.N = (int)result_510 < 0;
                ctx.Z = result_510 == 0;
                ctx.C = result_510 < a_764;
                ctx.V = (int)((a_764 ^ result_510) & (b_537 ^ result_510)) < 0;
                ctx.R0 = result_510;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508U, true);
                ctx.R14 = 34233545;
                Recomp.PushActiveCall(34233544U);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34233544U))
                    return;
                L_020A5D16:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233536U, 2, true);
                var a_765 = ctx.R6;
                var b_538 = 0u;
                var result_511 = a_765 + b_538;
                ctx.N = (int)result_511 < 0;
                ctx.Z = result_511 == 0;
                ctx.C = result_511 < a_765;
                ctx.V = (int)((a_765 ^ result_511) & (b_538 ^ result_511)) < 0;
                ctx.R0 = result_511;
                Scheduler.Cycles += CPUTiming.JumpCycles(34233568U, true);
                goto L_020A5D4C;
                L_020A5D1C:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233536U, 2, true);
                // Tests the incoming R2 kept in R4: when it is zero, FUN_020B0008 is skipped;
                // otherwise it gets the object in R0 and the local block address in R1.
                var a_766 = ctx.R4;
                var b_539 = 0u;
                var result_512 = a_766 - b_539;
                ctx.N = (int)result_512 < 0;
                ctx.Z = result_512 == 0;
                ctx.C = a_766 >= b_539;
                ctx.V = (int)((a_766 ^ b_539) & (a_766 ^ result_512)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34233560U, true);
                    goto L_020A5D38;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34233536U, 4, true);
                    ctx.R0 = ctx.R5;
                    var a_767 = ctx.R7;
                    var b_540 = 0u;
                    var result_513 = a_767 + b_540;
                    ctx.N = (int)result_513 < 0;
                    ctx.Z = result_513 == 0;
                    ctx.C = result_513 < a_767;
                    ctx.V = (int)((a_767 ^ result_513) & (b_540 ^ result_513)) < 0;
                    ctx.R1 = result_513;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34275336U, true);
                    ctx.R14 = 34233561;
                    Recomp.PushActiveCall(34233560U);
                    Funcs.FUN_020B0008(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34233560U))
                        return;
                }
                L_020A5D38:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233536U, 3, true);
                // Both success branches end by running FUN_020A414C on the local block, then
                // return 0 with N and Z set as a flag-setting move of zero would set them.
                ctx.R0 = ctx.R13 + 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508U, true);
                ctx.R14 = 34233567;
                Recomp.PushActiveCall(34233566U);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34233566U))
                    return;
                L_020A5D46:
                Scheduler.Cycles += CPUTiming.FetchCycles(34233536U, 1, true);
                var result_514 = 0u;
                ctx.N = (int)result_514 < 0;
                ctx.Z = result_514 == 0;
                ctx.R0 = result_514;
                L_020A5D4C:
                uint R14Raw = 0;
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34233568U, 2, true);
                    // R13 is first raised past the 20-byte local area to where the registers were
                    // pushed, then past those five words, which restores the entry R13.
                    ctx.R13 = ctx.R13 + 20;
                    var R13Base_981 = ctx.R13;
                    ctx.R4 = Memory.Read32(R13Base_981);
                    ctx.R5 = Memory.Read32(R13Base_981 + 4);
                    ctx.R6 = Memory.Read32(R13Base_981 + 8);
                    ctx.R7 = Memory.Read32(R13Base_981 + 12);
                    R14Raw = Memory.Read32(R13Base_981 + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(R13Base_981, 5, false);
                    ctx.R13 = ctx.R13 + 20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(R14Raw, (R14Raw & 1U) != 0);
                    // Normal case: the popped R14, bit 0 cleared, equals the entry return address,
                    // so control leaves through the CPSR update.
                    if ((R14Raw & ~1U) == __returnAddress)
                        goto L_020A5D58;
                    // Popped values that name a label in this routine are followed as branches
                    // inside it.
                    switch (R14Raw & ~1U)
                    {
                        case 34233434U: goto L_020A5C7E;
                        case 34233480U: goto L_020A5CC8;
                        case 34233498U: goto L_020A5CE6;
                        case 34233508U: goto L_020A5CEC;
                        case 34233510U: goto L_020A5CEE;
                        case 34233548U: goto L_020A5D1C;
                        case 34233560U: goto L_020A5D38;
                        case 34233568U: goto L_020A5D4C;
                        default:
                            // Any other target inside the 0xC2-byte span starting at 34233390 has
                            // no label here and raises JumpError. Targets outside that span go
                            // through IndirectJump, then TailJump with the caller's R14 and the
                            // entry return address.
                            if (((R14Raw & ~1U) - 34233390U) < 0xC2U)
                                throw Recomp.JumpError("FUN_020A5C2C", 34233570U, R14Raw);
                            var __savedLR = ctx.R14;
                            Recomp.IndirectJump(ctx, R14Raw);
                            Recomp.TailJump(ctx, __savedLR, __returnAddress);
                            break;
                    }
                    break;
                } while (false);
                // Clears CPSR bit 5, the Thumb state bit, and sets it from bit 0 of the popped
                // R14: an odd value such as 34233423 returns in Thumb state, an even one in ARM
                // state.
                L_020A5D58:
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (R14Raw & 1U) << 5, 0xFFU);
            }

        }
    }
}
