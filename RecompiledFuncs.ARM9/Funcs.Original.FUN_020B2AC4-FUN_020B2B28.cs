/*
 * Emulates three ARM9 Thumb routines against a RecompContext register file, guest memory and the
 * scheduler's cycle counter. FUN_020B2B28 writes 0x0210B15C into the first word at its R0, calls
 * FUN_020A5B54 on R0+4, then calls FUN_020B2AF0; FUN_020B2AC4 also calls FUN_020B2AF0. After that
 * call, both methods call FUN_020A5368 with the word at 0x021A77F0, and whether FUN_020B2AF0
 * returned zero decides what they do. Each method has the same shape: a resume dispatch, an entry
 * cycle charge with an event check, a push of registers and LR, calls wrapped in
 * PushActiveCall/PopActiveCall with an unwind check, and a pop that returns, jumps to a local
 * label or hands off through IndirectJump and TailJump.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Calls FUN_020B2AF0 with the caller's R0 and R1 unchanged. If that returns non-zero,
            /// it calls FUN_020A5368 with the word at 0x021A77F0 and R1 = 2, then returns R0 = 1.
            /// If it returns zero, it makes the same call with R1 = 1 and returns R0 = 0. R3 and LR
            /// are kept in an 8-byte stack frame.
            /// </summary>
            public static void FUN_020B2AC4(RecompContext ctx)
            {
                // The decimal ids match guest addresses in base ten: 34286276 is 0x020B2AC4, and
                // 34286282 is 0x020B2ACA, the return site passed to TryResumeAt after the first
                // call.
                NoteEntry(34286276);
                // Holds the caller's return address with the Thumb bit cleared; each exit compares
                // the popped return address with it to tell a plain return from a jump elsewhere.
                uint savedMode = ctx.R14 & 0xFFFFFFFEu;
                // A pending resume re-enters just after the call whose return site matches and
                // skips the push below, so the code from there on relies on R13 still pointing at
                // the frame pushed on the earlier pass.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34286282)) goto pr34286282;
                    if (TakePendingResume(34286296)) goto pr34286296;
                    if (TakePendingResume(34286300)) goto pr34286300;
                    if (TakePendingResume(34286310)) goto pr34286310;
                }
                // Scheduler events are checked only here at entry, before any register or memory
                // changes, and not between the later blocks.
                Scheduler.Cycles += (long)FetchCycles(0x020B2AC0, 3, true);
                NoteBlock(ctx, 0x020B2AC4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B2AC4);
                // Push of R3 and LR: R3 goes to SP-8 and LR to SP-4, and SP is lowered only after
                // both writes; SequentialSaving for the two consecutive words is taken off the
                // cycle count.
                uint sp34286276 = ctx.R13;
                uint spSave34286276 = sp34286276 - 8;
                Memory.Write32(spSave34286276, ctx.R3);
                Memory.Write32(spSave34286276 + 4, ctx.R14);
                Scheduler.Cycles -= (long)SequentialSaving(spSave34286276, 2, true);
                ctx.R13 = sp34286276 - 8;
                Scheduler.Cycles += (long)JumpCycles(0x020B2AF0, true);
                // LR gets the return site 0x020B2ACA with bit 0 set, marking a Thumb return, while
                // PushActiveCall and TryResumeAt use the same site without that bit.
                ctx.R14 = 0x020B2ACB;
                PushActiveCall(0x020B2ACA);
                Funcs.FUN_020B2AF0(ctx);
                PopActiveCall();
                // While an unwind is in progress and this site cannot take it, the method returns
                // at once so the unwind carries on outward; otherwise execution continues at the
                // label below.
                if (IsUnwinding && !TryResumeAt(0x020B2ACA)) return;
                pr34286282:
                Scheduler.Cycles += (long)FetchCycles(0x020B2AC0, 2, true);
                // Compare of R0 with zero; only Z is used, and a zero result jumps to the block at
                // 0x020B2ADC.
                uint cond34286284 = ctx.R0;
                uint cmpB34286284 = 0u;
                uint resZ34286284 = cond34286284 - cmpB34286284;
                ctx.Z = resZ34286284 == 0;
                ctx.C = cond34286284 >= cmpB34286284;
                ctx.V = (int)((cond34286284 ^ cmpB34286284) & (cond34286284 ^ resZ34286284)) < 0;
                if (ctx.Z) { Scheduler.Cycles += (long)JumpCycles(0x020B2ADC, true); goto pr34286300; }
                // Non-zero path: R0 becomes the word read from 0x021A77F0 and R1 = 2, with N and Z
                // set from the move of 2.
                Scheduler.Cycles += (long)FetchCycles(0x020B2AC0, 5, true);
                Scheduler.Cycles += (long)ReadWordCycles(0x020B2AEC);
                ctx.R0 = 0x021A77F0;
                uint imm34286292 = 2u;
                ctx.N = (int)imm34286292 < 0;
                ctx.Z = imm34286292 == 0;
                ctx.R1 = imm34286292;
                ctx.R0 = Word(ctx.R0);
                Scheduler.Cycles += (long)JumpCycles(0x020A5368, true);
                ctx.R14 = 0x020B2AD9;
                PushActiveCall(0x020B2AD8);
                Funcs.FUN_020A5368(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B2AD8)) return;
                pr34286296:
                Scheduler.Cycles += 1L + (long)FetchCycles(0x020B2AC0, 2, true);
                // Returns 1: R3 and the return address are read back from the frame and SP rises
                // by 8.
                uint imm34286298 = 1u;
                ctx.N = (int)imm34286298 < 0;
                ctx.Z = imm34286298 == 0;
                ctx.R0 = imm34286298;
                uint sp34286298 = ctx.R13;
                ctx.R3 = Memory.Read32(sp34286298);
                uint __indTgt = Memory.Read32(sp34286298 + 4);
                Scheduler.Cycles -= (long)SequentialSaving(sp34286298, 2, false);
                ctx.R13 = sp34286298 + 8;
                Scheduler.Cycles += (long)JumpCycles(__indTgt, (__indTgt & 1) != 0);
                // A popped target other than the entry return address is handled in three ways:
                // 0x020B2ADC re-enters this method's zero block, and any other target from
                // 0x020B2AC6 up to 0x020B2AF0 throws JumpError. Anything outside that span goes to
                // IndirectJump, then TailJump with the LR held before the jump. A target below
                // 0x020B2AC6 wraps to a huge unsigned value, so it fails the < 0x2A test.
                if ((__indTgt & ~1u) != savedMode)
                {
                    if ((__indTgt & ~1u) == 0x020B2ADC) goto pr34286300;
                    if ((__indTgt & ~1u) - 0x020B2AC6u < 0x2Au)
                        throw JumpError("FUN_020B2AC4", 0x020B2ADA, __indTgt);
                    uint __lrSwap = ctx.R14; IndirectJump(ctx, __indTgt); TailJump(ctx, __lrSwap, savedMode);
                }
                // Bit 5 of CPSR is the Thumb flag; it is rewritten from bit 0 of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__indTgt & 1u) << 5), 0xFF); return;
                // Zero path: the same FUN_020A5368 call as above but with R1 = 1, then R0 = 0 is
                // returned.
                pr34286300:
                Scheduler.Cycles += (long)FetchCycles(0x020B2AC0, 2, true) + (long)FetchCycles(0x020B2AE0, 3, true);
                Scheduler.Cycles += (long)ReadWordCycles(0x020B2AEC);
                ctx.R0 = 0x021A77F0;
                uint imm34286304 = 1u;
                ctx.N = (int)imm34286304 < 0;
                ctx.Z = imm34286304 == 0;
                ctx.R1 = imm34286304;
                ctx.R0 = Word(ctx.R0);
                Scheduler.Cycles += (long)JumpCycles(0x020A5368, true);
                ctx.R14 = 0x020B2AE7;
                PushActiveCall(0x020B2AE6);
                Funcs.FUN_020A5368(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B2AE6)) return;
                pr34286310:
                Scheduler.Cycles += 1L + (long)FetchCycles(0x020B2AE0, 2, true);
                uint imm34286312 = 0u;
                ctx.N = (int)imm34286312 < 0;
                ctx.Z = imm34286312 == 0;
                ctx.R0 = imm34286312;
                uint sp34286312 = ctx.R13;
                ctx.R3 = Memory.Read32(sp34286312);
                uint __indTgt2 = Memory.Read32(sp34286312 + 4);
                Scheduler.Cycles -= (long)SequentialSaving(sp34286312, 2, false);
                ctx.R13 = sp34286312 + 8;
                Scheduler.Cycles += (long)JumpCycles(__indTgt2, (__indTgt2 & 1) != 0);
                // Same exit handling as the return-1 path; a popped 0x020B2ADC re-enters the zero
                // block even from here.
                if ((__indTgt2 & ~1u) != savedMode)
                {
                    if ((__indTgt2 & ~1u) == 0x020B2ADC) goto pr34286300;
                    if ((__indTgt2 & ~1u) - 0x020B2AC6u < 0x2Au)
                        throw JumpError("FUN_020B2AC4", 0x020B2AE8, __indTgt2);
                    uint __lrSwap = ctx.R14; IndirectJump(ctx, __indTgt2); TailJump(ctx, __lrSwap, savedMode);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__indTgt2 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Takes a pointer in R0 and a value in R1. It calls FUN_020A5B2C with the word at
            /// 0x021A77F0, the words at R0+4 and R0+8, and R3 = R0+12. Next it calls FUN_020A4458
            /// with that word, the saved R1 and 0xFFFFFFFF, then FUN_020A5858 with that word and
            /// 0xFFFFFFFE. It returns 1 if the last result is signed non-negative, else 0.
            /// </summary>
            public static void FUN_020B2AF0(RecompContext ctx)
            {
                NoteEntry(34286320);
                uint savedMode = ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume)
                {
                    if (TakePendingResume(34286338)) goto pr34286338;
                    if (TakePendingResume(34286352)) goto pr34286352;
                    if (TakePendingResume(34286360)) goto pr34286360;
                    if (TakePendingResume(34286368)) goto pr34286368;
                }
                // The entry charge covers eight halfwords from 0x020B2AF0 to 0x020B2AFE in the
                // 0x020B2AE0 group, one in the 0x020B2B00 group and one extra cycle.
                Scheduler.Cycles += 1L + (long)FetchCycles(0x020B2AE0, 8, true) + (long)FetchCycles(0x020B2B00, 1, true);
                NoteBlock(ctx, 0x020B2AF0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B2AF0);
                // Pushes R3, R4, R5 and LR as a 16-byte frame, with R3 at the lowest address.
                uint sp34286320 = ctx.R13;
                uint spSave34286320 = sp34286320 - 16;
                Memory.Write32(spSave34286320, ctx.R3);
                Memory.Write32(spSave34286320 + 4, ctx.R4);
                Memory.Write32(spSave34286320 + 8, ctx.R5);
                Memory.Write32(spSave34286320 + 12, ctx.R14);
                Scheduler.Cycles -= (long)SequentialSaving(spSave34286320, 4, true);
                ctx.R13 = sp34286320 - 16;
                // R4 holds the address 0x021A77F0 and R5 the incoming R1 for the whole method, so
                // both survive the calls; R0 is reloaded from the word at R4 before each call.
                ctx.R2 = ctx.R0;
                Scheduler.Cycles += (long)ReadWordCycles(0x020B2B24);
                ctx.R4 = 0x021A77F0;
                ctx.R3 = ctx.R2 + 0x4;
                uint cmpA34286324 = ctx.R1;
                uint cmpB34286324 = 0u;
                // An add of zero acts as a flag-setting move of R1 into R5.
                uint resZ34286324 = cmpA34286324 + cmpB34286324;
                ctx.Z = resZ34286324 == 0;
                ctx.N = (int)resZ34286324 < 0;
                ctx.C = resZ34286324 < cmpA34286324;
                ctx.V = (int)((cmpA34286324 ^ resZ34286324) & (cmpB34286324 ^ resZ34286324)) < 0;
                ctx.R5 = resZ34286324;
                ctx.R0 = Word(ctx.R4);
                // Load-multiple from R0+4: R1 and R2 take the words at +4 and +8, and R3 is left
                // pointing at +12 as the fourth argument.
                uint memA34286327 = ctx.R3;
                ctx.R1 = Memory.Read32(memA34286327);
                ctx.R2 = Memory.Read32(memA34286327 + 4);
                Scheduler.Cycles -= (long)SequentialSaving(memA34286327, 2, false);
                ctx.R3 = memA34286327 + 8;
                Scheduler.Cycles += (long)JumpCycles(0x020A5B2C, true);
                ctx.R14 = 0x020B2B03;
                PushActiveCall(0x020B2B02);
                Funcs.FUN_020A5B2C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B2B02)) return;
                pr34286338:
                Scheduler.Cycles += (long)FetchCycles(0x020B2B00, 7, true);
                // The saved R1 goes back into R1, and R5 becomes 0xFFFFFFFF (zero, then inverted),
                // which reaches R2 through another add of zero.
                ctx.R1 = ctx.R5;
                ctx.R5 = 0u;
                ctx.R5 = ~ctx.R5;
                ctx.R0 = Word(ctx.R4);
                uint cmpA34286342 = ctx.R5;
                uint cmpB34286342 = 0u;
                uint resZ34286342 = cmpA34286342 + cmpB34286342;
                ctx.N = (int)resZ34286342 < 0;
                ctx.Z = resZ34286342 == 0;
                ctx.C = resZ34286342 < cmpA34286342;
                ctx.V = (int)((cmpA34286342 ^ resZ34286342) & (cmpB34286342 ^ resZ34286342)) < 0;
                ctx.R2 = resZ34286342;
                Scheduler.Cycles += (long)JumpCycles(0x020A4458, true);
                ctx.R14 = 0x020B2B11;
                PushActiveCall(0x020B2B10);
                Funcs.FUN_020A4458(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B2B10)) return;
                pr34286352:
                Scheduler.Cycles += (long)FetchCycles(0x020B2B00, 4, true);
                ctx.R0 = Word(ctx.R4);
                // R1 = R5 - 1 = 0xFFFFFFFE, with flags set as for a subtract.
                uint cmpA34286356 = ctx.R5;
                uint imm34286356 = 1u;
                uint resZ34286356 = cmpA34286356 - imm34286356;
                ctx.N = (int)resZ34286356 < 0;
                ctx.Z = resZ34286356 == 0;
                ctx.C = cmpA34286356 >= imm34286356;
                ctx.V = (int)((cmpA34286356 ^ imm34286356) & (cmpA34286356 ^ resZ34286356)) < 0;
                ctx.R1 = resZ34286356;
                Scheduler.Cycles += (long)JumpCycles(0x020A5858, true);
                ctx.R14 = 0x020B2B19;
                PushActiveCall(0x020B2B18);
                Funcs.FUN_020A5858(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B2B18)) return;
                pr34286360:
                Scheduler.Cycles += (long)FetchCycles(0x020B2B00, 2, true);
                // Signed test of the FUN_020A5858 result against zero, where N != V means less
                // than. For example, R0 = 0xFFFFFFFF gives N = 1 and V = 0, which takes the
                // return-0 block at 0x020B2B20. Z is left alone because the branch does not read
                // it.
                uint cond34286362 = ctx.R0;
                uint cmpB34286362 = 0u;
                uint resZ34286362 = cond34286362 - cmpB34286362;
                ctx.N = (int)resZ34286362 < 0;
                ctx.C = cond34286362 >= cmpB34286362;
                ctx.V = (int)((cond34286362 ^ cmpB34286362) & (cond34286362 ^ resZ34286362)) < 0;
                if (ctx.N != ctx.V) { Scheduler.Cycles += (long)JumpCycles(0x020B2B20, true); goto pr34286368; }
                // A result of zero or more returns 1, popping R3, R4, R5 and the return address.
                Scheduler.Cycles += 1L + (long)FetchCycles(0x020B2B00, 2, true);
                uint imm34286364 = 1u;
                ctx.N = (int)imm34286364 < 0;
                ctx.Z = imm34286364 == 0;
                ctx.R0 = imm34286364;
                uint sp34286364 = ctx.R13;
                ctx.R3 = Memory.Read32(sp34286364);
                ctx.R4 = Memory.Read32(sp34286364 + 4);
                ctx.R5 = Memory.Read32(sp34286364 + 8);
                uint __indTgt = Memory.Read32(sp34286364 + 12);
                Scheduler.Cycles -= (long)SequentialSaving(sp34286364, 4, false);
                ctx.R13 = sp34286364 + 16;
                Scheduler.Cycles += (long)JumpCycles(__indTgt, (__indTgt & 1) != 0);
                // The rejected span runs from 0x020B2AF2 to 0x020B2B28 (0x36 bytes), the rest of
                // this method after its first instruction.
                if ((__indTgt & ~1u) != savedMode)
                {
                    if ((__indTgt & ~1u) == 0x020B2B20) goto pr34286368;
                    if ((__indTgt & ~1u) - 0x020B2AF2u < 0x36u)
                        throw JumpError("FUN_020B2AF0", 0x020B2B1E, __indTgt);
                    uint __lrSwap = ctx.R14; IndirectJump(ctx, __indTgt); TailJump(ctx, __lrSwap, savedMode);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__indTgt & 1u) << 5), 0xFF); return;
                pr34286368:
                uint __indTgt2;
                // Each pass pops a 16-byte frame and returns 0. A popped target of 0x020B2B20
                // continues the loop, running the block again on the next frame up the stack.
                // Every other case either throws or reaches break.
                while (true)
                {
                    Scheduler.Cycles += 1L + (long)FetchCycles(0x020B2B20, 2, true);
                    uint imm34286370 = 0u;
                    ctx.N = (int)imm34286370 < 0;
                    ctx.Z = imm34286370 == 0;
                    ctx.R0 = imm34286370;
                    uint sp34286370 = ctx.R13;
                    ctx.R3 = Memory.Read32(sp34286370);
                    ctx.R4 = Memory.Read32(sp34286370 + 4);
                    ctx.R5 = Memory.Read32(sp34286370 + 8);
                    __indTgt2 = Memory.Read32(sp34286370 + 12);
                    Scheduler.Cycles -= (long)SequentialSaving(sp34286370, 4, false);
                    ctx.R13 = sp34286370 + 16;
                    Scheduler.Cycles += (long)JumpCycles(__indTgt2, (__indTgt2 & 1) != 0);
                    if ((__indTgt2 & ~1u) != savedMode)
                    {
                        if ((__indTgt2 & ~1u) == 0x020B2B20) { continue; }
                        if ((__indTgt2 & ~1u) - 0x020B2AF2u < 0x36u)
                        throw JumpError("FUN_020B2AF0", 0x020B2B22, __indTgt2);
                        uint __lrSwap = ctx.R14; IndirectJump(ctx, __indTgt2); TailJump(ctx, __lrSwap, savedMode);
                    }
                    break;
                }
                // The Thumb flag in CPSR takes bit 0 of the target popped on the last pass of the
                // loop.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__indTgt2 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Writes 0x0210B15C into the word at R0, calls FUN_020A5B54 with R0+4, then calls
            /// FUN_020B2AF0 with the incoming R1 and R2. On a non-zero result it calls FUN_020B27A8
            /// with the R0 pointer and 0xFFFFFFFF, then FUN_020A5368 with the word at 0x021A77F0
            /// and 1. Both results then make that same FUN_020A5368 call, so the non-zero path
            /// makes it twice.
            /// </summary>
            public static void FUN_020B2B28(RecompContext ctx)
            {
                NoteEntry(34286376);
                uint savedMode = ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume)
                {
                    if (TakePendingResume(34286394)) goto pr34286394;
                    if (TakePendingResume(34286402)) goto pr34286402;
                    if (TakePendingResume(34286416)) goto pr34286416;
                    if (TakePendingResume(34286426)) goto pr34286426;
                    if (TakePendingResume(34286436)) goto pr34286436;
                }
                Scheduler.Cycles += (long)FetchCycles(0x020B2B20, 9, true);
                NoteBlock(ctx, 0x020B2B28);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B2B28);
                // Pushes R4, R5, R6 and LR; R5, R4 and R6 then hold the incoming R0, R1 and R2
                // across all calls.
                uint sp34286376 = ctx.R13;
                uint spSave34286376 = sp34286376 - 16;
                Memory.Write32(spSave34286376, ctx.R4);
                Memory.Write32(spSave34286376 + 4, ctx.R5);
                Memory.Write32(spSave34286376 + 8, ctx.R6);
                Memory.Write32(spSave34286376 + 12, ctx.R14);
                Scheduler.Cycles -= (long)SequentialSaving(spSave34286376, 4, true);
                ctx.R13 = sp34286376 - 16;
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += (long)ReadWordCycles(0x020B2B68);
                ctx.R0 = 0x0210B15C;
                ctx.R4 = ctx.R1;
                // The first word at the incoming R0 is written before any call, so it is already
                // set if a later call unwinds.
                Memory.Write32(ctx.R5, ctx.R0);
                ctx.R6 = ctx.R2;
                // R0 = R5 + 4, using an add that sets all four flags.
                uint cmpA34286382 = ctx.R5;
                uint cmpB34286382 = 0x4u;
                uint resZ34286382 = cmpA34286382 + cmpB34286382;
                ctx.N = (int)resZ34286382 < 0;
                ctx.Z = resZ34286382 == 0;
                ctx.C = resZ34286382 < cmpA34286382;
                ctx.V = (int)((cmpA34286382 ^ resZ34286382) & (cmpB34286382 ^ resZ34286382)) < 0;
                ctx.R0 = resZ34286382;
                Scheduler.Cycles += (long)JumpCycles(0x020A5B54, true);
                ctx.R14 = 0x020B2B3B;
                PushActiveCall(0x020B2B3A);
                Funcs.FUN_020A5B54(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B2B3A)) return;
                pr34286394:
                Scheduler.Cycles += (long)FetchCycles(0x020B2B20, 3, true) + (long)FetchCycles(0x020B2B40, 1, true);
                // FUN_020B2AF0 gets the incoming R1 as its pointer, so it reads the words at R1+4
                // and R1+8, and it gets the incoming R2 as its second value.
                ctx.R0 = ctx.R4;
                uint cmpA34286398 = ctx.R6;
                uint imm34286398 = 0u;
                uint resZ34286398 = cmpA34286398 + imm34286398;
                ctx.N = (int)resZ34286398 < 0;
                ctx.Z = resZ34286398 == 0;
                ctx.C = resZ34286398 < cmpA34286398;
                ctx.V = (int)((cmpA34286398 ^ resZ34286398) & (imm34286398 ^ resZ34286398)) < 0;
                ctx.R1 = resZ34286398;
                Scheduler.Cycles += (long)JumpCycles(0x020B2AF0, true);
                ctx.R14 = 0x020B2B43;
                PushActiveCall(0x020B2B42);
                Funcs.FUN_020B2AF0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B2B42)) return;
                pr34286402:
                Scheduler.Cycles += (long)FetchCycles(0x020B2B40, 2, true);
                // Only Z decides here: a zero result from FUN_020B2AF0 skips FUN_020B27A8 and the
                // first FUN_020A5368 call and goes to 0x020B2B5A.
                uint cond34286404 = ctx.R0;
                uint cmpB34286404 = 0u;
                uint resZ34286404 = cond34286404 - cmpB34286404;
                ctx.Z = resZ34286404 == 0;
                ctx.C = cond34286404 >= cmpB34286404;
                ctx.V = (int)((cond34286404 ^ cmpB34286404) & (cond34286404 ^ resZ34286404)) < 0;
                if (ctx.Z) { Scheduler.Cycles += (long)JumpCycles(0x020B2B5A, true); goto pr34286426; }
                Scheduler.Cycles += (long)FetchCycles(0x020B2B40, 5, true);
                // R0 gets R5 through an add of zero, and R1 = ~0 = 0xFFFFFFFF, with N and Z set
                // from the inversion.
                ctx.R1 = 0u;
                uint cmpA34286410 = ctx.R5;
                uint imm34286410 = 0u;
                uint resZ34286410 = cmpA34286410 + imm34286410;
                ctx.C = resZ34286410 < cmpA34286410;
                ctx.V = (int)((cmpA34286410 ^ resZ34286410) & (imm34286410 ^ resZ34286410)) < 0;
                ctx.R0 = resZ34286410;
                uint imm34286412 = ~ctx.R1;
                ctx.N = (int)imm34286412 < 0;
                ctx.Z = imm34286412 == 0;
                ctx.R1 = imm34286412;
                Scheduler.Cycles += (long)JumpCycles(0x020B27A8, true);
                ctx.R14 = 0x020B2B51;
                PushActiveCall(0x020B2B50);
                Funcs.FUN_020B27A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B2B50)) return;
                pr34286416:
                Scheduler.Cycles += (long)FetchCycles(0x020B2B40, 5, true);
                Scheduler.Cycles += (long)ReadWordCycles(0x020B2B6C);
                ctx.R0 = 0x021A77F0;
                uint imm34286422 = 1u;
                ctx.N = (int)imm34286422 < 0;
                ctx.Z = imm34286422 == 0;
                ctx.R1 = imm34286422;
                ctx.R0 = Word(ctx.R0);
                Scheduler.Cycles += (long)JumpCycles(0x020A5368, true);
                ctx.R14 = 0x020B2B5B;
                PushActiveCall(0x020B2B5A);
                Funcs.FUN_020A5368(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B2B5A)) return;
                pr34286426:
                Scheduler.Cycles += (long)FetchCycles(0x020B2B40, 3, true) + (long)FetchCycles(0x020B2B60, 2, true);
                Scheduler.Cycles += (long)ReadWordCycles(0x020B2B6C);
                ctx.R0 = 0x021A77F0;
                uint imm34286432 = 1u;
                ctx.N = (int)imm34286432 < 0;
                ctx.Z = imm34286432 == 0;
                ctx.R1 = imm34286432;
                ctx.R0 = Word(ctx.R0);
                Scheduler.Cycles += (long)JumpCycles(0x020A5368, true);
                ctx.R14 = 0x020B2B65;
                PushActiveCall(0x020B2B64);
                Funcs.FUN_020A5368(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B2B64)) return;
                pr34286436:
                Scheduler.Cycles += 1L + (long)FetchCycles(0x020B2B60, 1, true);
                // Pops R4, R5, R6 and the return address; R0 is not set in this block, so the
                // caller gets whatever R0 FUN_020A5368 left.
                uint sp34286436 = ctx.R13;
                ctx.R4 = Memory.Read32(sp34286436);
                ctx.R5 = Memory.Read32(sp34286436 + 4);
                ctx.R6 = Memory.Read32(sp34286436 + 8);
                uint __indTgt = Memory.Read32(sp34286436 + 12);
                Scheduler.Cycles -= (long)SequentialSaving(sp34286436, 4, false);
                ctx.R13 = sp34286436 + 16;
                Scheduler.Cycles += (long)JumpCycles(__indTgt, (__indTgt & 1) != 0);
                // A popped 0x020B2B5A re-enters the block above, and targets from 0x020B2B2A up to
                // 0x020B2B70 (0x46 bytes) throw JumpError.
                if ((__indTgt & ~1u) != savedMode)
                {
                    if ((__indTgt & ~1u) == 0x020B2B5A) goto pr34286426;
                    if ((__indTgt & ~1u) - 0x020B2B2Au < 0x46u)
                        throw JumpError("FUN_020B2B28", 0x020B2B64, __indTgt);
                    uint __lrSwap = ctx.R14; IndirectJump(ctx, __indTgt); TailJump(ctx, __lrSwap, savedMode);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__indTgt & 1u) << 5), 0xFF);
            }
        }
    }
}
