/*
 * Runs a fixed series of helper calls for the record whose address arrives in R0, keeping that
 * address in R5 throughout. Most helpers come in pairs: the first takes the record and an index,
 * and its result stays in R0 for the second, which gets a value in R1. A preamble passes values
 * read from the record's block. A loop over three table slots passes entry data for each non-empty
 * slot, and a second loop passes zeros to the unused positions. The routine's own state lives in
 * ctx registers and its emulated stack frame, and the epilogue checks the popped return word
 * before leaving.
 */
using System;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Builds a record's display entries from the record in R0. It clamps a count read from the
        /// record to at most 3 and converts stored halfwords through helper calls. It then walks
        /// three table slots, packing each non-empty one into the next free position, and gives
        /// every position left over 0 where filled ones got 1. Registers travel in ctx, and the
        /// routine can be re-entered part way through after an interruption.
        /// </summary>
        public static void FUN_020B8740(LibRecomp.RecompContext ctx)
        {
            // 34309952 is 0x020B8740, this routine's own entry address. The same value keys the
            // block note and the first fetch charge below.
            Recomp.NoteEntry(34309952u);
            // Bit 0 of R14 carries the Thumb state. It is cleared so the return-address comparison
            // in the epilogue ignores the mode.
            uint callerReturn = ctx.R14 & 4294967294u;
            // Each check matches one resume address, usually the return address of a call below,
            // which is one less than the odd value stored in R14. A resume jumps straight past the
            // prologue, so the pushed registers and both stack adjustments must already be in ctx
            // and on the emulated stack.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34309970u)) goto L0;
            // Every line tests HasPendingResume again before calling TakePendingResume. When no
            // resume is pending, or once one has been taken, each remaining line costs one flag
            // read and falls through toward the normal entry.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34309978u)) goto L1;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34309986u)) goto L2;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310000u)) goto L3;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310008u)) goto L4;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310016u)) goto L5;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310028u)) goto L6;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310036u)) goto L7;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310046u)) goto L8;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310054u)) goto L9;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310064u)) goto L10;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310072u)) goto L11;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310082u)) goto L12;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310090u)) goto L13;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310100u)) goto L14;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310108u)) goto L15;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310118u)) goto L16;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310126u)) goto L17;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310142u)) goto L18;
            // 34310154 and 34310156 are the branch targets L19 and L20, not call returns. The keys
            // in this list that are not call returns, those for L0, L19, L20, L24, L26, L41, L42,
            // L51 and L52, are exactly the labels the epilogue's redirect switch can reach.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310154u)) goto L19;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310156u)) goto L20;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310188u)) goto L21;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310194u)) goto L22;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310210u)) goto L23;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310214u)) goto L24;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310224u)) goto L25;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310226u)) goto L26;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310230u)) goto L27;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310240u)) goto L28;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310246u)) goto L29;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310256u)) goto L30;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310266u)) goto L31;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310276u)) goto L32;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310282u)) goto L33;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310292u)) goto L34;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310300u)) goto L35;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310308u)) goto L36;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310318u)) goto L37;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310324u)) goto L38;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310334u)) goto L39;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310340u)) goto L40;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310342u)) goto L41;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310352u)) goto L42;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310362u)) goto L43;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310368u)) goto L44;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310378u)) goto L45;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310384u)) goto L46;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310394u)) goto L47;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310400u)) goto L48;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310410u)) goto L49;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310416u)) goto L50;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310418u)) goto L51;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310422u)) goto L52;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34310428u)) goto L53;
            // A resume jumps past this fetch charge, the block note and the event check, so these
            // run only on a fresh entry through the top of the routine.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309952u, 8, true);
            Recomp.NoteBlock(ctx, 34309952u);
            // Events are handled before the prologue stores anything, while ctx still holds the
            // caller's registers exactly as they arrived.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34309952u);
            }
            // Pushes R3 to R7 and R14 as one 24-byte block, lowest register at the lowest address.
            // The epilogue reads them back in the same order from the same addresses.
            uint sp84 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(sp84 - 24u, ctx.R3);
            NTRModern.ARM9.Memory.Write32((sp84 - 24u) + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32((sp84 - 24u) + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32((sp84 - 24u) + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32((sp84 - 24u) + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32((sp84 - 24u) + 20u, ctx.R14);
            // Storing six registers in sequence costs less than six separate accesses, so the
            // saving is subtracted after the stores.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp84 - 24u, 6, true);
            // After this line R13 points at the saved R3. The epilogue later adds 16 and then 24,
            // giving back the same 40 bytes taken here and on the next line, so the two
            // adjustments must stay in step.
            ctx.R13 = sp84 - 24u;
            // Reserves the 16-byte local area below the saved registers. The epilogue releases it
            // before popping them.
            ctx.R13 = ctx.R13 - 16u;
            // R5 holds the record address for the rest of the routine. It is callee-saved, so it
            // survives every helper call, and each index-taking helper gets it back in R0 from
            // here.
            ctx.R5 = ctx.R0;
            // The word at offset 12 of the record points to a block of signed halfwords read at
            // offsets 0 to 18. Each read reloads the pointer from the record rather than keeping
            // it in a register.
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            // Offset 4 of the block is the halfword that becomes the count. R0 is only a scratch
            // offset here and is replaced before the first call.
            ctx.R0 = 4u;
            ctx.R4 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            { uint __lhs = ctx.R4; uint __rhs = 3u; uint __result = __lhs - __rhs; ctx.N = (int) __result < 0; ctx.Z = __result == 0; ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0; }
            // Z or N != V after subtracting 3 means R4 <= 3 as a signed value, so the count is
            // capped at 3 with no lower bound. For example, 5 becomes 3, 2 stays 2 and -1 stays
            // -1.
            if (ctx.Z || ctx.N != ctx.V)
            {
                // The taken branch pays jump cycles toward 34309970, which is the label L0 below.
                // The clamp path instead pays one fetch, writes 3 and falls through to the same
                // label.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34309970u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309952u, 1, true);
                ctx.R4 = 3u;
            }
            // L0 is reached from both clamp paths, from a resume keyed 34309970 and from an
            // epilogue redirect to that address. In every case R4 must already hold the count,
            // because nothing after this label reads it from the block again.
            L0: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309952u, 4, true);
            // Adding zero copies the register and sets flags the way a flag-setting move does, so
            // C and V always come out clear.
            uint r0_494 = ctx.R5;
            uint r2_84 = 0u;
            uint r0_495 = r0_494 + r2_84;
            ctx.C = r0_495 < r0_494;
            ctx.V = (int)((r0_494 ^ r0_495) & (r2_84 ^ r0_495)) < 0;
            ctx.R0 = r0_495;
            // R1 = 4 is the index argument for FUN_020D0918, and R0 carries the record address
            // copied from R5 just above.
            uint r1_137 = 4u;
            ctx.N = (int)r1_137 < 0;
            ctx.Z = r1_137 == 0;
            ctx.R1 = r1_137;
            // Each JumpCycles before a call is given the callee's own address. 34408728 is
            // 0x020D0918, the function called three lines below.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34309979u;
            // PushActiveCall and PopActiveCall bracket the call, so this site's key is registered
            // while the callee runs. The key here matches the TakePendingResume entry that leads
            // to L1.
            Recomp.PushActiveCall(34309978u);
            // FUN_020D0918 gets the record in R0 and 4 in R1. R0 is not reset afterwards, so its
            // result becomes the R0 argument of FUN_020CFDA4.
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            // Returning here skips the epilogue on purpose. The saved registers and the 16-byte
            // local area stay on the emulated stack so a later resume at this address finds its
            // frame intact. The same holds after every call below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309978u)) return;
            L1: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309952u, 3, true) + CPUTiming.FetchCycles(34309984u, 1, true);
            // Sign-extending the low 16 bits leaves the clamped count unchanged, since it came
            // from a signed halfword and is at most 3.
            ctx.R1 = ctx.R4 << 16;
            uint r1_142 = (uint)((int)ctx.R1 >> 16);
            ctx.N = (int)r1_142 < 0;
            ctx.Z = r1_142 == 0;
            // The carry here is bit 15 of R4 shifted left by 16. That bit is always 0, because the
            // shift fills the low 16 bits with zeros.
            ctx.C = (ctx.R1 & 32768u) != 0;
            ctx.R1 = r1_142;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = 34309987u;
            Recomp.PushActiveCall(34309986u);
            // FUN_020CFDA4 receives the FUN_020D0918 result in R0 and the clamped count in R1. For
            // a stored count of 5 it gets 3, and for a stored 2 it gets 2.
            Funcs.FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34309986u)) return;
            L2: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309984u, 7, true);
            // The 16-byte local area at SP serves as a buffer for FUN_02035AE4 and FUN_020750A0.
            // R7 keeps its address only until it is reused as the slot index.
            ctx.R7 = ctx.R13;
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            // R4 is reused as 0 here. The clamped count was consumed by the FUN_020CFDA4 call
            // above, and later R4 restarts as the packed position counter.
            ctx.R4 = 0u;
            // With R4 = 0 the offset is 0, so this reads the block's first halfword. It becomes
            // the R1 argument of FUN_02035AE4.
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R4);
            uint r2_86 = ctx.R7;
            uint r3_1 = 0u;
            uint r0_499 = r2_86 + r3_1;
            ctx.N = (int)r0_499 < 0;
            ctx.Z = r0_499 == 0;
            ctx.C = r0_499 < r2_86;
            ctx.V = (int)((r2_86 ^ r0_499) & (r3_1 ^ r0_499)) < 0;
            // R0 becomes the SP value held in R7, so FUN_02035AE4 works on the 16 bytes reserved
            // in the prologue.
            ctx.R0 = r0_499;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33774308u, true);
            ctx.R14 = 34310001u;
            Recomp.PushActiveCall(34310000u);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310000u)) return;
            L3: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309984u, 4, true);
            uint r0_503 = ctx.R5;
            uint r2_87 = 0u;
            uint r0_504 = r0_503 + r2_87;
            ctx.C = r0_504 < r0_503;
            ctx.V = (int)((r0_503 ^ r0_504) & (r2_87 ^ r0_504)) < 0;
            ctx.R0 = r0_504;
            // FUN_020D0924 gets the record and index 3. Its result is moved into callee-saved R6
            // right after the call, because it must survive the FUN_020750A0 call before
            // FUN_020CFEEC uses it as R0.
            uint r1_145 = 3u;
            ctx.N = (int)r1_145 < 0;
            ctx.Z = r1_145 == 0;
            ctx.R1 = r1_145;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34310009u;
            Recomp.PushActiveCall(34310008u);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310008u)) return;
            L4: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34309984u, 4, true);
            // R6 must not change between here and L5. Any change in that stretch would give
            // FUN_020CFEEC the wrong first argument.
            ctx.R6 = ctx.R0;
            uint r0_506 = ctx.R7;
            uint r2_90 = 0u;
            uint r0_507 = r0_506 + r2_90;
            ctx.N = (int)r0_507 < 0;
            ctx.Z = r0_507 == 0;
            ctx.C = r0_507 < r0_506;
            ctx.V = (int)((r0_506 ^ r0_507) & (r2_90 ^ r0_507)) < 0;
            ctx.R0 = r0_507;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
            ctx.R14 = 34310017u;
            Recomp.PushActiveCall(34310016u);
            // FUN_020750A0 gets only the buffer address in R0. Its result becomes the R2 argument
            // of FUN_020CFEEC.
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310016u)) return;
            L5: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310016u, 6, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            ctx.R2 = ctx.R0;
            // R4 is still 0, so this reads the block's first halfword again, the same value
            // already given to FUN_02035AE4.
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R4);
            uint r0_509 = ctx.R6;
            uint r3_2 = 0u;
            uint r0_510 = r0_509 + r3_2;
            ctx.N = (int)r0_510 < 0;
            ctx.Z = r0_510 == 0;
            ctx.C = r0_510 < r0_509;
            ctx.V = (int)((r0_509 ^ r0_510) & (r3_2 ^ r0_510)) < 0;
            ctx.R0 = r0_510;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34406124u, true);
            ctx.R14 = 34310029u;
            Recomp.PushActiveCall(34310028u);
            // FUN_020CFEEC takes three arguments: the FUN_020D0924 result in R0, the offset-0
            // halfword in R1 and the FUN_020750A0 result in R2.
            Funcs.FUN_020CFEEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310028u)) return;
            L6: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310016u, 4, true);
            uint r0_513 = ctx.R5;
            uint r2_93 = 0u;
            uint r0_514 = r0_513 + r2_93;
            ctx.C = r0_514 < r0_513;
            ctx.V = (int)((r0_513 ^ r0_514) & (r2_93 ^ r0_514)) < 0;
            ctx.R0 = r0_514;
            // From here to L18 the calls come in pairs. The first takes the record and an index,
            // 5, 6, 7, 8, 9 and 10 in turn, and the second takes its result in R0 and a block
            // halfword in R1. In this stretch FUN_020D090C is always followed by FUN_020D04F4, and
            // FUN_020D0918 by FUN_020CFDA4.
            uint r1_148 = 5u;
            ctx.N = (int)r1_148 < 0;
            ctx.Z = r1_148 == 0;
            ctx.R1 = r1_148;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34310037u;
            Recomp.PushActiveCall(34310036u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310036u)) return;
            L7: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310016u, 5, true);
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            // R1 first holds the offset 6 and is then overwritten by the halfword read at that
            // offset. So the index-5 result is paired with the offset-6 value.
            uint r3_4 = 6u;
            ctx.N = (int)r3_4 < 0;
            ctx.Z = r3_4 == 0;
            ctx.R1 = r3_4;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34310047u;
            Recomp.PushActiveCall(34310046u);
            // FUN_020D04F4 gets the FUN_020D090C result in R0, which nothing since that call has
            // changed, and the signed halfword in R1.
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310046u)) return;
            L8: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310016u, 1, true) + CPUTiming.FetchCycles(34310048u, 3, true);
            uint r0_516 = ctx.R5;
            uint r2_95 = 0u;
            uint r0_517 = r0_516 + r2_95;
            ctx.C = r0_517 < r0_516;
            ctx.V = (int)((r0_516 ^ r0_517) & (r2_95 ^ r0_517)) < 0;
            ctx.R0 = r0_517;
            uint r1_151 = 6u;
            ctx.N = (int)r1_151 < 0;
            ctx.Z = r1_151 == 0;
            ctx.R1 = r1_151;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34310055u;
            Recomp.PushActiveCall(34310054u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310054u)) return;
            L9: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310048u, 5, true);
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            // Offset 8 pairs with index 6. Each offset is written to R1 as a constant and replaced
            // by the loaded halfword in the same way.
            uint r3_5 = 8u;
            ctx.N = (int)r3_5 < 0;
            ctx.Z = r3_5 == 0;
            ctx.R1 = r3_5;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34310065u;
            Recomp.PushActiveCall(34310064u);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310064u)) return;
            L10: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310048u, 4, true);
            uint r0_520 = ctx.R5;
            uint r2_98 = 0u;
            uint r0_521 = r0_520 + r2_98;
            ctx.C = r0_521 < r0_520;
            ctx.V = (int)((r0_520 ^ r0_521) & (r2_98 ^ r0_521)) < 0;
            ctx.R0 = r0_521;
            // Index 7 goes to FUN_020D0918, so its partner below is FUN_020CFDA4 with the halfword
            // at offset 12.
            uint r1_154 = 7u;
            ctx.N = (int)r1_154 < 0;
            ctx.Z = r1_154 == 0;
            ctx.R1 = r1_154;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34310073u;
            Recomp.PushActiveCall(34310072u);
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310072u)) return;
            L11: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310048u, 4, true) + CPUTiming.FetchCycles(34310080u, 1, true);
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            // Offset 12 comes before offset 10 here. Offset 10 is read later for index 9, and
            // again inside the slot loop.
            uint r3_6 = 12u;
            ctx.N = (int)r3_6 < 0;
            ctx.Z = r3_6 == 0;
            ctx.R1 = r3_6;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = 34310083u;
            Recomp.PushActiveCall(34310082u);
            Funcs.FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310082u)) return;
            L12: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310080u, 4, true);
            uint r0_524 = ctx.R5;
            uint r2_101 = 0u;
            uint r0_525 = r0_524 + r2_101;
            ctx.C = r0_525 < r0_524;
            ctx.V = (int)((r0_524 ^ r0_525) & (r2_101 ^ r0_525)) < 0;
            ctx.R0 = r0_525;
            // Index 8 pairs with offset 14 in the next call.
            uint r1_157 = 8u;
            ctx.N = (int)r1_157 < 0;
            ctx.Z = r1_157 == 0;
            ctx.R1 = r1_157;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34310091u;
            Recomp.PushActiveCall(34310090u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310090u)) return;
            L13: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310080u, 5, true);
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            uint r3_7 = 14u;
            ctx.N = (int)r3_7 < 0;
            ctx.Z = r3_7 == 0;
            ctx.R1 = r3_7;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34310101u;
            Recomp.PushActiveCall(34310100u);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310100u)) return;
            L14: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310080u, 4, true);
            uint r0_529 = ctx.R5;
            uint r2_104 = 0u;
            uint r0_530 = r0_529 + r2_104;
            ctx.C = r0_530 < r0_529;
            ctx.V = (int)((r0_529 ^ r0_530) & (r2_104 ^ r0_530)) < 0;
            ctx.R0 = r0_530;
            // Index 9 pairs with offset 10, the only block offset read out of order in this
            // preamble.
            uint r1_160 = 9u;
            ctx.N = (int)r1_160 < 0;
            ctx.Z = r1_160 == 0;
            ctx.R1 = r1_160;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34310109u;
            Recomp.PushActiveCall(34310108u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310108u)) return;
            L15: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310080u, 2, true) + CPUTiming.FetchCycles(34310112u, 3, true);
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            // The same offset-10 halfword is read again at L30 and passed once for every filled
            // slot.
            uint r3_9 = 10u;
            ctx.N = (int)r3_9 < 0;
            ctx.Z = r3_9 == 0;
            ctx.R1 = r3_9;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34310119u;
            Recomp.PushActiveCall(34310118u);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310118u)) return;
            L16: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310112u, 4, true);
            uint r0_533 = ctx.R5;
            uint r2_107 = 0u;
            uint r0_534 = r0_533 + r2_107;
            ctx.C = r0_534 < r0_533;
            ctx.V = (int)((r0_533 ^ r0_534) & (r2_107 ^ r0_534)) < 0;
            ctx.R0 = r0_534;
            // Index 10 goes to FUN_020D0918. Its partner takes the offset-16 value plus one.
            uint r1_163 = 10u;
            ctx.N = (int)r1_163 < 0;
            ctx.Z = r1_163 == 0;
            ctx.R1 = r1_163;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34310127u;
            Recomp.PushActiveCall(34310126u);
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310126u)) return;
            L17: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310112u, 8, true);
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            // Only this value is changed before it is passed. The other block halfwords go to
            // their callees exactly as read.
            ctx.R1 = 16u;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            uint r3_10 = ctx.R1;
            uint r1_166 = 1u;
            uint r3_11 = r3_10 + r1_166;
            ctx.V = (int)((r3_10 ^ r3_11) & (r1_166 ^ r3_11)) < 0;
            ctx.R1 = r3_11;
            // The value at offset 16 is incremented and then truncated back to a signed 16-bit
            // value, so 32767 becomes -32768 and -1 becomes 0.
            ctx.R1 = ctx.R1 << 16;
            uint r1_167 = (uint)((int)ctx.R1 >> 16);
            ctx.N = (int)r1_167 < 0;
            ctx.Z = r1_167 == 0;
            ctx.C = (ctx.R1 & 32768u) != 0;
            ctx.R1 = r1_167;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = 34310143u;
            Recomp.PushActiveCall(34310142u);
            // FUN_020CFDA4 gets the FUN_020D0918 result for index 10 and the adjusted value. For a
            // stored 4 it gets 5.
            Funcs.FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310142u)) return;
            L18: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310112u, 1, true) + CPUTiming.FetchCycles(34310144u, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            ctx.R0 = 18u;
            // The offset-18 halfword is only tested. R0 is replaced before the next call, so its
            // value is never passed on.
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            uint r2_110 = ctx.R0;
            { uint __lhs = r2_110; uint __rhs = 0u; uint __result = __lhs - __rhs; ctx.Z = __result == 0; }
            // A zero halfword at offset 18 skips both slot loops and goes straight to the final
            // call at L52.
            if (!ctx.Z)
            {
                // A nonzero value pays the jump toward 34310154, which is L19, and then falls
                // through to it.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34310154u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310144u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34310422u, true);
                goto L52;
            }
            L19: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310144u, 1, true);
            // From here R7 is the slot index (0 to 2) and R4 the next packed position, so R4 never
            // exceeds R7. The loop relies on callees preserving R4 to R7, as the ARM calling
            // convention requires.
            ctx.R7 = ctx.R4;
            L20: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310144u, 6, true);
            // Loop heads re-check the scheduler, so pending events are handled on every iteration
            // rather than only at entry.
            Recomp.NoteBlock(ctx, 34310156u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34310156u);
            }
            // The constant load is charged before R0 gets the base address of the signed-byte slot
            // table.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34310432u);
            ctx.R0 = 35256324u;
            // The table holds signed bytes, one per slot. Only a raw 0xFF, which sign-extends to
            // -1 and equals ~0, marks an empty slot. An empty slot advances the slot index in R7
            // but not the packed position in R4.
            ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R7);
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            uint r2_114 = ctx.R2 - ctx.R0;
            ctx.Z = r2_114 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34310342u, true);
                goto L41;
            }
            // Worked example: table bytes 5, -1, 2 make slot 0 fill position 0 from entry base +
            // 2990, slot 1 skip, and slot 2 fill position 1 from base + 1196. R4 then ends at 2,
            // so the second loop fills only position 2.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34310436u);
            ctx.R0 = 598u;
            ctx.R1 = ctx.R2;
            // The slot's byte selects an entry 598 bytes apart from a fixed base, so byte 2 gives
            // base + 1196. R6 holds this entry pointer only until it is overwritten after the call
            // at L33.
            uint r2_116 = ctx.R0 * ctx.R1;
            ctx.R1 = r2_116;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34310440u);
            ctx.R0 = 35265420u;
            // R6 = 35265420 + 598 * byte. From this entry the code uses the pointer itself, passed
            // to FUN_020CFF2C, and its halfwords at offsets 40 and 58.
            uint r6_29 = ctx.R0 + ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310144u, 4, true) + CPUTiming.FetchCycles(34310176u, 6, true);
            ctx.R6 = r6_29;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint r1_169 = ctx.R1;
            uint r2_117 = 11u;
            uint r2_118 = r1_169 + r2_117;
            ctx.N = (int)r2_118 < 0;
            ctx.Z = r2_118 == 0;
            ctx.C = r2_118 < r1_169;
            ctx.V = (int)((r1_169 ^ r2_118) & (r2_117 ^ r2_118)) < 0;
            // The packed position selects the arguments for this entry: R4 + 11, + 17, + 23, + 14
            // and + 20. The second filled entry (R4 = 1) therefore uses 12, 18, 24, 15 and 21.
            ctx.R1 = r2_118;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34310189u;
            Recomp.PushActiveCall(34310188u);
            // FUN_020D0924 gets the record and R4 + 11. Its result stays in R0 as the first
            // argument of FUN_020CFF2C.
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310188u)) return;
            L21: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310176u, 3, true);
            uint r1_170 = ctx.R6;
            uint r2_119 = 0u;
            uint r1_171 = r1_170 + r2_119;
            ctx.N = (int)r1_171 < 0;
            ctx.Z = r1_171 == 0;
            ctx.C = r1_171 < r1_170;
            ctx.V = (int)((r1_170 ^ r1_171) & (r2_119 ^ r1_171)) < 0;
            ctx.R1 = r1_171;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34406188u, true);
            ctx.R14 = 34310195u;
            Recomp.PushActiveCall(34310194u);
            // FUN_020CFF2C gets that result in R0 and the entry pointer in R1.
            Funcs.FUN_020CFF2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310194u)) return;
            L22: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310176u, 3, true);
            // This halfword is read unsigned, unlike the block halfwords, so any nonzero bit
            // pattern takes the path that reads offset 58.
            ctx.R0 = Loads.Halfword(ctx.R6 + 40u);
            uint r0_535 = ctx.R0;
            { uint __lhs = r0_535; uint __rhs = 0u; uint __result = __lhs - __rhs; ctx.Z = __result == 0; }
            // When the halfword at offset 40 of the entry is zero, the value passed on is 0
            // instead of the halfword at offset 58.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34310214u, true);
                goto L24;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310176u, 4, true) + CPUTiming.FetchCycles(34310208u, 1, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint r1_172 = ctx.R1;
            uint r2_120 = 17u;
            uint r2_121 = r1_172 + r2_120;
            ctx.N = (int)r2_121 < 0;
            ctx.Z = r2_121 == 0;
            ctx.C = r2_121 < r1_172;
            ctx.V = (int)((r1_172 ^ r2_121) & (r2_120 ^ r2_121)) < 0;
            ctx.R1 = r2_121;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34310211u;
            Recomp.PushActiveCall(34310210u);
            // Both branches make this same FUN_020D090C call with R4 + 17. They differ only in the
            // R1 value set after it returns.
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310210u)) return;
            L23: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310208u, 2, true);
            // The halfword is loaded after the call, since under the ARM calling convention R1
            // need not survive it. The jump to L26 then skips the zero path.
            ctx.R1 = Loads.Halfword(ctx.R6 + 58u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34310226u, true);
            goto L26;
            // The zero path, reached when the offset-40 halfword is 0. It is also a resume and
            // redirect target.
            L24: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310208u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint r1_173 = ctx.R1;
            uint r2_122 = 17u;
            uint r2_123 = r1_173 + r2_122;
            ctx.N = (int)r2_123 < 0;
            ctx.Z = r2_123 == 0;
            ctx.C = r2_123 < r1_173;
            ctx.V = (int)((r1_173 ^ r2_123) & (r2_122 ^ r2_123)) < 0;
            ctx.R1 = r2_123;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34310225u;
            Recomp.PushActiveCall(34310224u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310224u)) return;
            L25: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310208u, 1, true);
            // Worked example: an offset-40 value of 0 gives R1 = 0 here. An offset-40 value of 5
            // with an offset-58 value of 300 takes the other path and passes 300.
            uint r2_124 = 0u;
            ctx.N = (int)r2_124 < 0;
            ctx.Z = r2_124 == 0;
            ctx.R1 = r2_124;
            L26: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310208u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34310231u;
            Recomp.PushActiveCall(34310230u);
            // FUN_020D04F4 receives the FUN_020D090C result in R0 from either path, since the only
            // lines between that call and here set R1.
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310230u)) return;
            L27: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310208u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint r1_177 = ctx.R1;
            uint r2_126 = 17u;
            uint r2_127 = r1_177 + r2_126;
            ctx.N = (int)r2_127 < 0;
            ctx.Z = r2_127 == 0;
            ctx.C = r2_127 < r1_177;
            ctx.V = (int)((r1_177 ^ r2_127) & (r2_126 ^ r2_127)) < 0;
            ctx.R1 = r2_127;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34310241u;
            Recomp.PushActiveCall(34310240u);
            // The R4 + 17 call is made again rather than reused, so FUN_020D051C receives a newly
            // returned value in R0.
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310240u)) return;
            L28: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310240u, 3, true);
            uint r2_128 = 1u;
            ctx.N = (int)r2_128 < 0;
            ctx.Z = r2_128 == 0;
            ctx.R1 = r2_128;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407708u, true);
            ctx.R14 = 34310247u;
            Recomp.PushActiveCall(34310246u);
            // FUN_020D051C gets that result and 1. The fill loop passes 0 to the same callee at
            // the same point.
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310246u)) return;
            L29: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310240u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint r1_182 = ctx.R1;
            uint r2_129 = 23u;
            uint r2_130 = r1_182 + r2_129;
            ctx.N = (int)r2_130 < 0;
            ctx.Z = r2_130 == 0;
            ctx.C = r2_130 < r1_182;
            ctx.V = (int)((r1_182 ^ r2_130) & (r2_129 ^ r2_130)) < 0;
            ctx.R1 = r2_130;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34310257u;
            Recomp.PushActiveCall(34310256u);
            // This is the first of two R4 + 23 calls, and its result is paired with the record's
            // offset-10 halfword.
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310256u)) return;
            L30: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310240u, 5, true);
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            uint r3_15 = 10u;
            ctx.N = (int)r3_15 < 0;
            ctx.Z = r3_15 == 0;
            ctx.R1 = r3_15;
            // This reads the offset-10 halfword of the record's block, not of the table entry, so
            // every filled position gets the same value.
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34310267u;
            Recomp.PushActiveCall(34310266u);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310266u)) return;
            L31: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310240u, 3, true) + CPUTiming.FetchCycles(34310272u, 2, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint r1_186 = ctx.R1;
            uint r2_132 = 23u;
            uint r2_133 = r1_186 + r2_132;
            ctx.N = (int)r2_133 < 0;
            ctx.Z = r2_133 == 0;
            ctx.C = r2_133 < r1_186;
            ctx.V = (int)((r1_186 ^ r2_133) & (r2_132 ^ r2_133)) < 0;
            ctx.R1 = r2_133;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34310277u;
            Recomp.PushActiveCall(34310276u);
            // The second R4 + 23 call feeds FUN_020D051C, which gets 1 in R1.
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310276u)) return;
            L32: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310272u, 3, true);
            uint r2_134 = 1u;
            ctx.N = (int)r2_134 < 0;
            ctx.Z = r2_134 == 0;
            ctx.R1 = r2_134;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407708u, true);
            ctx.R14 = 34310283u;
            Recomp.PushActiveCall(34310282u);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310282u)) return;
            L33: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310272u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint r1_190 = ctx.R1;
            uint r2_135 = 14u;
            uint r2_136 = r1_190 + r2_135;
            ctx.N = (int)r2_136 < 0;
            ctx.Z = r2_136 == 0;
            ctx.C = r2_136 < r1_190;
            ctx.V = (int)((r1_190 ^ r2_136) & (r2_135 ^ r2_136)) < 0;
            ctx.R1 = r2_136;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34310293u;
            Recomp.PushActiveCall(34310292u);
            // FUN_020D0924 with R4 + 14. Its result moves to R6 next so that it survives the
            // FUN_020BB7E8 call.
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310292u)) return;
            L34: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310272u, 4, true);
            uint r0_536 = ctx.R0;
            uint r1_191 = 0u;
            uint r0_537 = r0_536 + r1_191;
            ctx.C = r0_537 < r0_536;
            ctx.V = (int)((r0_536 ^ r0_537) & (r1_191 ^ r0_537)) < 0;
            // This overwrites the entry pointer with the call's result. No entry field is read
            // after this point.
            ctx.R6 = r0_537;
            // 63 is the only argument of FUN_020BB7E8. It does not get the record address.
            uint r0_538 = 63u;
            ctx.N = (int)r0_538 < 0;
            ctx.Z = r0_538 == 0;
            ctx.R0 = r0_538;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34322408u, true);
            ctx.R14 = 34310301u;
            Recomp.PushActiveCall(34310300u);
            Funcs.FUN_020BB7E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310300u)) return;
            L35: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310272u, 2, true) + CPUTiming.FetchCycles(34310304u, 2, true);
            // R1 gets the FUN_020BB7E8 result and R0 the saved FUN_020D0924 result. This pair goes
            // to FUN_020CFF34.
            ctx.R1 = ctx.R0;
            uint r0_539 = ctx.R6;
            uint r2_139 = 0u;
            uint r0_540 = r0_539 + r2_139;
            ctx.N = (int)r0_540 < 0;
            ctx.Z = r0_540 == 0;
            ctx.C = r0_540 < r0_539;
            ctx.V = (int)((r0_539 ^ r0_540) & (r2_139 ^ r0_540)) < 0;
            ctx.R0 = r0_540;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34406196u, true);
            ctx.R14 = 34310309u;
            Recomp.PushActiveCall(34310308u);
            Funcs.FUN_020CFF34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310308u)) return;
            L36: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310304u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint r1_196 = ctx.R1;
            uint r2_140 = 14u;
            uint r2_141 = r1_196 + r2_140;
            ctx.N = (int)r2_141 < 0;
            ctx.Z = r2_141 == 0;
            ctx.C = r2_141 < r1_196;
            ctx.V = (int)((r1_196 ^ r2_141) & (r2_140 ^ r2_141)) < 0;
            ctx.R1 = r2_141;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34310319u;
            Recomp.PushActiveCall(34310318u);
            // The R4 + 14 call is made again, and this time its result goes to FUN_020D0004 with
            // 1.
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310318u)) return;
            L37: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310304u, 3, true);
            uint r2_142 = 1u;
            ctx.N = (int)r2_142 < 0;
            ctx.Z = r2_142 == 0;
            ctx.R1 = r2_142;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34406404u, true);
            ctx.R14 = 34310325u;
            Recomp.PushActiveCall(34310324u);
            Funcs.FUN_020D0004(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310324u)) return;
            L38: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310304u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint r1_200 = ctx.R1;
            uint r2_143 = 20u;
            uint r2_144 = r1_200 + r2_143;
            ctx.N = (int)r2_144 < 0;
            ctx.Z = r2_144 == 0;
            ctx.C = r2_144 < r1_200;
            ctx.V = (int)((r1_200 ^ r2_144) & (r2_143 ^ r2_144)) < 0;
            ctx.R1 = r2_144;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34310335u;
            Recomp.PushActiveCall(34310334u);
            // R4 + 20 follows the same pattern and ends with FUN_020D0004 and 1.
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310334u)) return;
            L39: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310304u, 1, true) + CPUTiming.FetchCycles(34310336u, 2, true);
            uint r2_145 = 1u;
            ctx.N = (int)r2_145 < 0;
            ctx.Z = r2_145 == 0;
            ctx.R1 = r2_145;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34406404u, true);
            ctx.R14 = 34310341u;
            Recomp.PushActiveCall(34310340u);
            Funcs.FUN_020D0004(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310340u)) return;
            L40: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310336u, 1, true);
            // Only a filled slot reaches this increment. For the second filled entry R4 goes from
            // 1 to 2.
            ctx.R4 = ctx.R4 + 1u;
            L41: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310336u, 3, true);
            // L41 is both the target of the empty-slot skip and the fall-through from L40, so R7
            // advances for every slot.
            ctx.R7 = ctx.R7 + 1u;
            uint r0_541 = ctx.R7;
            uint r1_203 = 3u;
            // Worked example: after slot 2, R7 becomes 3 and 3 - 3 = 0 gives N = V = 0, so the
            // loop exits. After slot 1, 2 - 3 = -1 sets N and the loop repeats.
            uint r3_16 = r0_541 - r1_203;
            ctx.N = (int)r3_16 < 0;
            ctx.V = (int)((r0_541 ^ r1_203) & (r0_541 ^ r3_16)) < 0;
            // N != V after subtracting 3 is a signed less-than, so the loop visits slots 0, 1 and
            // 2 and stops once R7 reaches 3.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34310156u, true);
                goto L20;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310336u, 2, true);
            // R6 = 0 is the value handed to the calls in the second loop, where the filled-entry
            // path passed 1. R6 must stay 0 across those calls.
            ctx.R6 = 0u;
            // The jump enters the second loop at its test at L51, so R4 < 3 is checked before the
            // first pass.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34310418u, true);
            goto L51;
            L42: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310336u, 5, true);
            // The second loop's head notes its block and checks events on every pass, as the slot
            // loop head does.
            Recomp.NoteBlock(ctx, 34310352u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34310352u);
            }
            // Fills the positions from R4 up to 2 that no non-empty slot claimed, using the same
            // argument offsets as the filled path but with 0 as the value.
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint r1_206 = ctx.R1;
            uint r2_146 = 17u;
            uint r2_147 = r1_206 + r2_146;
            ctx.N = (int)r2_147 < 0;
            ctx.Z = r2_147 == 0;
            ctx.C = r2_147 < r1_206;
            ctx.V = (int)((r1_206 ^ r2_147) & (r2_146 ^ r2_147)) < 0;
            ctx.R1 = r2_147;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34310363u;
            Recomp.PushActiveCall(34310362u);
            // FUN_020D090C with R4 + 17, as on the filled path, but no FUN_020D04F4 call follows
            // here.
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310362u)) return;
            L43: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310336u, 3, true);
            uint r1_207 = ctx.R6;
            uint r2_148 = 0u;
            uint r1_208 = r1_207 + r2_148;
            ctx.N = (int)r1_208 < 0;
            ctx.Z = r1_208 == 0;
            ctx.C = r1_208 < r1_207;
            ctx.V = (int)((r1_207 ^ r1_208) & (r2_148 ^ r1_208)) < 0;
            ctx.R1 = r1_208;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407708u, true);
            ctx.R14 = 34310369u;
            Recomp.PushActiveCall(34310368u);
            // FUN_020D051C gets the result and R6, which is 0. R6 is copied into R1 again before
            // each of the four value calls.
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310368u)) return;
            L44: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310368u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint r1_209 = ctx.R1;
            uint r2_149 = 23u;
            uint r2_150 = r1_209 + r2_149;
            ctx.N = (int)r2_150 < 0;
            ctx.Z = r2_150 == 0;
            ctx.C = r2_150 < r1_209;
            ctx.V = (int)((r1_209 ^ r2_150) & (r2_149 ^ r2_150)) < 0;
            ctx.R1 = r2_150;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34310379u;
            Recomp.PushActiveCall(34310378u);
            // R4 + 23, followed by FUN_020D051C with 0.
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310378u)) return;
            L45: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310368u, 3, true);
            uint r1_210 = ctx.R6;
            uint r2_151 = 0u;
            uint r1_211 = r1_210 + r2_151;
            ctx.N = (int)r1_211 < 0;
            ctx.Z = r1_211 == 0;
            ctx.C = r1_211 < r1_210;
            ctx.V = (int)((r1_210 ^ r1_211) & (r2_151 ^ r1_211)) < 0;
            ctx.R1 = r1_211;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407708u, true);
            ctx.R14 = 34310385u;
            Recomp.PushActiveCall(34310384u);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310384u)) return;
            L46: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310368u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint r1_212 = ctx.R1;
            uint r2_152 = 14u;
            uint r2_153 = r1_212 + r2_152;
            ctx.N = (int)r2_153 < 0;
            ctx.Z = r2_153 == 0;
            ctx.C = r2_153 < r1_212;
            ctx.V = (int)((r1_212 ^ r2_153) & (r2_152 ^ r2_153)) < 0;
            ctx.R1 = r2_153;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34310395u;
            Recomp.PushActiveCall(34310394u);
            // R4 + 14, followed by FUN_020D0004 with 0. FUN_020BB7E8 and FUN_020CFF34 are not
            // called on this path.
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310394u)) return;
            L47: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310368u, 3, true);
            uint r1_213 = ctx.R6;
            uint r2_154 = 0u;
            uint r1_214 = r1_213 + r2_154;
            ctx.N = (int)r1_214 < 0;
            ctx.Z = r1_214 == 0;
            ctx.C = r1_214 < r1_213;
            ctx.V = (int)((r1_213 ^ r1_214) & (r2_154 ^ r1_214)) < 0;
            ctx.R1 = r1_214;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34406404u, true);
            ctx.R14 = 34310401u;
            Recomp.PushActiveCall(34310400u);
            Funcs.FUN_020D0004(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310400u)) return;
            L48: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310400u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint r1_215 = ctx.R1;
            uint r2_155 = 20u;
            uint r2_156 = r1_215 + r2_155;
            ctx.N = (int)r2_156 < 0;
            ctx.Z = r2_156 == 0;
            ctx.C = r2_156 < r1_215;
            ctx.V = (int)((r1_215 ^ r2_156) & (r2_155 ^ r2_156)) < 0;
            ctx.R1 = r2_156;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
            ctx.R14 = 34310411u;
            Recomp.PushActiveCall(34310410u);
            // R4 + 20, followed by FUN_020D0004 with 0, which ends the calls for this position.
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310410u)) return;
            L49: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310400u, 3, true);
            uint r1_216 = ctx.R6;
            uint r2_157 = 0u;
            uint r1_217 = r1_216 + r2_157;
            ctx.N = (int)r1_217 < 0;
            ctx.Z = r1_217 == 0;
            ctx.C = r1_217 < r1_216;
            ctx.V = (int)((r1_216 ^ r1_217) & (r2_157 ^ r1_217)) < 0;
            ctx.R1 = r1_217;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34406404u, true);
            ctx.R14 = 34310417u;
            Recomp.PushActiveCall(34310416u);
            Funcs.FUN_020D0004(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310416u)) return;
            L50: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310400u, 1, true);
            // Worked example: with R4 = 1 after the slot loop, this loop fills positions 1 and 2
            // and stops at R4 = 3.
            ctx.R4 = ctx.R4 + 1u;
            L51: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310400u, 2, true);
            uint r0_542 = ctx.R4;
            uint r1_218 = 3u;
            uint r3_17 = r0_542 - r1_218;
            ctx.N = (int)r3_17 < 0;
            ctx.V = (int)((r0_542 ^ r1_218) & (r0_542 ^ r3_17)) < 0;
            // Same signed less-than test. If all three slots were filled, R4 is already 3 and the
            // second loop does not run.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34310352u, true);
                goto L42;
            }
            // Reached either after both loops or directly when the halfword at offset 18 is zero.
            L52: ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34310400u, 3, true);
            uint r0_543 = ctx.R5;
            uint r2_158 = 0u;
            uint r0_544 = r0_543 + r2_158;
            ctx.N = (int)r0_544 < 0;
            ctx.Z = r0_544 == 0;
            ctx.C = r0_544 < r0_543;
            ctx.V = (int)((r0_543 ^ r0_544) & (r2_158 ^ r0_544)) < 0;
            ctx.R0 = r0_544;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34408764u, true);
            ctx.R14 = 34310429u;
            Recomp.PushActiveCall(34310428u);
            // FUN_020D093C gets only the record address. It runs on every path, including the
            // early exit when the offset-18 halfword is zero.
            Funcs.FUN_020D093C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34310428u)) return;
            L53: ;
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34310400u, 2, true);
            // Releases the local area first, so the pops read the block written by the prologue.
            ctx.R13 = ctx.R13 + 16u;
            uint sp180 = ctx.R13;
            // The pops read the six words in the order they were stored, so R3 to R7 get back
            // their entry values unless those stack words were written in between.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp180);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(sp180 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(sp180 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(sp180 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(sp180 + 16u);
            // The saved R14 goes into a local rather than R14, so the jump below can be checked
            // against the caller's address before control leaves.
            uint r8_31 = NTRModern.ARM9.Memory.Read32(sp180 + 20u);
            // The prologue passes true and this passes false to SequentialSaving. Both cover six
            // words starting at the same address.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp180, 6, false);
            // Adding 24 after the earlier 16 brings R13 back to the value it had on entry.
            ctx.R13 = ctx.R13 + 24u;
            // The jump is charged using bit 0 of the popped word as its mode flag, before the
            // redirect check.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r8_31, (r8_31 & 1u) != 0u);
            // The popped return address differs from the one the caller passed in R14, so the
            // emulated stack now sends control elsewhere. Any target that matches a label in this
            // routine continues here; any other goes through an indirect jump.
            if ((r8_31 & 4294967294u) != callerReturn)
            {
                uint returnTarget;
                // Bit 0 is masked off so the Thumb and ARM forms of one address match the same
                // label.
                uint retiredTarget = (r8_31 & 4294967294u);
                // Labels are found by a two-level split on the masked address: up to 34310214, up
                // to 34310342, and above. Worked example: 34310342 fails the first test, passes
                // the second and reaches L41.
                if (retiredTarget <= 34310214u)
                {
                    if (retiredTarget <= 34310154u)
                    {
                        switch (retiredTarget)
                        {
                            case 34309970:
                                goto L0;
                            case 34310154:
                                goto L19;
                        }
                    }
                    else
                    {
                        switch (retiredTarget)
                        {
                            case 34310156:
                                goto L20;
                            case 34310214:
                                goto L24;
                        }
                    }
                }
                else if (retiredTarget <= 34310342u)
                {
                    switch (retiredTarget)
                    {
                        case 34310226:
                            goto L26;
                        case 34310342:
                            goto L41;
                    }
                }
                else
                {
                    switch (retiredTarget)
                    {
                        case 34310352:
                            goto L42;
                        case 34310418:
                            goto L51;
                        case 34310422:
                            goto L52;
                    }
                }
                // Subtracting the start first turns the two-sided range test into one unsigned
                // compare: an address below the start wraps to a huge value and fails. So only
                // targets from 34309954 up to 34310443 (34309954 + 490 - 1) count as inside this
                // routine, and an inside address with no label is an error rather than a jump.
                if ((r8_31 & 4294967294u) - 34309954u < 490u)
                {
                    // JumpError is given the routine name, a fixed address inside the routine and
                    // the full popped word with bit 0 included.
                    throw Recomp.JumpError("FUN_020B8740", 34310430u, r8_31);
                }
                // R14 is read before the indirect jump, so TailJump receives the value it held at
                // this point.
                returnTarget = ctx.R14;
                // IndirectJump is given the popped word with its Thumb bit, not the masked
                // address.
                Recomp.IndirectJump(ctx, r8_31);
                Recomp.TailJump(ctx, returnTarget, callerReturn);
            }
            // The mask 4294967263 clears only CPSR bit 5, the Thumb state bit, and replaces it with
            // bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (r8_31 & 1u) << 5, 255);
        }
    }
}
