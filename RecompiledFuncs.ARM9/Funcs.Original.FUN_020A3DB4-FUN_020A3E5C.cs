/*
 * Two ARM9 routines run against an emulated CPU context. Each step adds its cost to the
 * scheduler's cycle count, and registers are saved on the emulated stack. FUN_020A3DB4 takes an
 * object pointer in R0 and exits early when the word at offset 132 is zero or the halfword at
 * offset 120 is 65535. Otherwise it scans a table of 6-byte records at 0x02108748 until it meets a
 * record whose first byte is 255, matching each record against the object's byte at offset 113 and
 * against a byte taken from FUN_020185E8. A match copies record halfwords into the object at
 * offsets 178 and 176, calling FUN_020CCAA0 on one path. FUN_020A3E5C passes its R0 argument to
 * FUN_020C48BC and then to FUN_0205799C, and returns that same value.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using LibRecomp.ARM9;

using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes the object pointer in R0 and returns through the saved link value with R3 to
            /// R7 restored; on the early exits and when no record matches, this code writes nothing
            /// into the object.
            /// </summary>
            public static void FUN_020A3DB4(RecompContext ctx)
            {
                // The return address has its Thumb bit masked off so each epilogue can compare the
                // popped link value against it and take the plain return when they match.
                Recomp.NoteEntry(0x020A3DB4); uint __returnAddress = ctx.R14 & ~1U;
                // A pending resume address jumps straight to its label and skips the prologue, so
                // the frame below is not pushed a second time.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020A3DD4)) goto __resume_0x020A3DD4;
                    if (Recomp.TakePendingResume(0x020A3DDE)) goto __label__0x020A3DDE;
                    if (Recomp.TakePendingResume(0x020A3E0A)) goto __label__0x020A3E0A;
                    if (Recomp.TakePendingResume(0x020A3E1A)) goto __resume_0x020A3E1A;
                    if (Recomp.TakePendingResume(0x020A3E38)) goto __label__0x020A3E38;
                    if (Recomp.TakePendingResume(0x020A3E3A)) goto __label__0x020A3E3A;
                    if (Recomp.TakePendingResume(0x020A3E48)) goto __label__0x020A3E48;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3DA0, 6, true);
                Recomp.NoteBlock(ctx, 0x020A3DB4); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A3DB4);
                // Pushes R3 to R7 and LR as six words, lowest register at the lowest address; the
                // R3 slot at [sp] is later reused as a stack argument for FUN_020CCAA0.
                uint __sp0 = ctx.R13;
                uint __sp = __sp0 - 24;
                Write32(__sp, ctx.R3);
                Write32(__sp + 4, ctx.R4);
                Write32(__sp + 8, ctx.R5);
                Write32(__sp + 12, ctx.R6);
                Write32(__sp + 16, ctx.R7);
                Write32(__sp + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 6, true);
                ctx.R13 = __sp0 - 24;
                // R5 holds the object pointer for the rest of the function, while R0 is reused as
                // scratch and later as the record index.
                ctx.R5 = ctx.R0;
                ctx.R0 += 132U;
                // Loads the word at offset 132; a zero value ends the function at once.
                ctx.R2 = Word(ctx.R0);
                {
                    uint lhs = ctx.R2, rhs = 0U; uint result = lhs - rhs;
                    ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3E48, true);
                    goto __label__0x020A3E48;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3DC0, 6, true);
                ctx.R0 = ctx.R5;
                ctx.R0 += 120U;
                // A halfword of 65535 at offset 120 also takes the early exit.
                ctx.R1 = Halfword(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3E4C);
                ctx.R0 = 65535U;
                {
                    uint lhs = ctx.R1, rhs = ctx.R0; uint result = lhs - rhs;
                    ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3E48, true);
                    goto __label__0x020A3E48;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3DC0, 4, true);
                // The halfword at offset 2 of the block that R2 points to is passed to
                // FUN_020185E8 in R0, with 100 in R1.
                ctx.R0 = Halfword(ctx.R2 + 2);
                // Moving an immediate updates only N and Z, as a flag-setting move does; C and V
                // keep their earlier values.
                uint _kv = 100; ctx.N = (int)_kv < 0; ctx.Z = _kv == 0; ctx.R1 = _kv;
                // R14 gets the resume address with bit 0 set, marking a Thumb return. If an unwind
                // is under way after the call and TryResumeAt does not accept 0x020A3DD4, the
                // function returns at once without running its epilogue.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
                ctx.R14 = (uint)0x020A3DD5;
                Recomp.PushActiveCall(0x020A3DD4);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A3DD4)) return;
                __resume_0x020A3DD4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3DC0, 5, true);
                // Shifting left and then right by 24 keeps only the low byte of the R1 that
                // FUN_020185E8 left; for example, R1 = 0x0000012C gives R6 = 0x2C. R6 keeps this
                // byte for the whole scan.
                ctx.R0 = ctx.R1 << 24;
                ctx.R6 = ctx.R0 >> 24;
                // R0 becomes the record index, starting at 0, and R7 becomes the table base;
                // control enters the loop at its test, not at its body.
                ctx.R0 = 0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3E50);
                ctx.R7 = (uint)0x02108748;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3E3A, true);
                goto __label__0x020A3E3A;
                // Loop body for record R0, with R1 pointing at the record and R2 holding its first
                // byte; a mismatch on either key goes on to the next record.
                __label__0x020A3DDE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3DC0, 1, true) + CPUTiming.FetchCycles(0x020A3DE0, 4, true);
                // Each iteration passes through the event check, so scheduled events can run
                // between records of a long scan.
                Recomp.NoteBlock(ctx, 0x020A3DDE); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A3DDE);
                // First key: the object's byte at offset 113 must equal the record's byte 0.
                ctx.R3 = ctx.R5;
                ctx.R3 += 113U;
                ctx.R3 = Read8(ctx.R3);
                {
                    // Only Z is computed, because only an equality test follows.
                    uint result = ctx.R3 - ctx.R2;
                    ctx.Z = result == 0U;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3E38, true);
                    goto __label__0x020A3E38;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3DE0, 3, true);
                // Second key: the record's byte 1 must equal the low byte held in R6.
                ctx.R1 = Read8(ctx.R1 + 1);
                {
                    uint result = ctx.R6 - ctx.R1;
                    ctx.Z = result == 0U;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3E38, true);
                    goto __label__0x020A3E38;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3DE0, 9, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3E54);
                // 0x0210874A is the table base plus 2, so with R4 = index × 6 this reads the
                // signed halfword at record offset 2.
                ctx.R0 = 0x0210874A;
                ctx.R1 = SignedHalfword(ctx.R0 + ctx.R4);
                ctx.R0 = ctx.R5;
                ctx.R0 += 178U;
                // The value is stored at object offset 178 and read back signed; a zero there
                // takes the path that calls FUN_020CCAA0.
                Write16(ctx.R0, (ushort)(ctx.R1));
                ctx.R0 = 178U;
                ctx.R0 = SignedHalfword(ctx.R5 + ctx.R0);
                {
                    uint lhs = ctx.R0, rhs = 0U; uint result = lhs - rhs;
                    ctx.Z = result == 0U; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3E0A, true);
                    goto __label__0x020A3E0A;
                }
                // Nonzero path: 0x0210874C is the table base plus 4, so the record's halfword at
                // offset 4 is copied into the object at offset 176 before returning.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A3E00, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3E58);
                ctx.R0 = 0x0210874C;
                {
                    // R5 is advanced by 176 in place, so it no longer points at the object base;
                    // the epilogue reloads it from the frame.
                    uint lhs = ctx.R5, rhs = 176U; uint result = lhs + rhs; ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = result < lhs; ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R5 = result;
                }
                ctx.R0 = Halfword(ctx.R0 + ctx.R4);
                Write16(ctx.R5, (ushort)(ctx.R0));
                // Epilogue: pops the six words pushed in the prologue, restoring R3 to R7, and
                // uses the saved LR word as the branch target.
                uint __sp1 = ctx.R13;
                uint __sp2 = __sp1;
                ctx.R3 = Read32(__sp2);
                ctx.R4 = Read32(__sp2 + 4);
                ctx.R5 = Read32(__sp2 + 8);
                ctx.R6 = Read32(__sp2 + 12);
                ctx.R7 = Read32(__sp2 + 16);
                uint __target = Read32(__sp2 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp2, 6, false);
                ctx.R13 = __sp1 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1U) != 0U);
                // A target equal to the caller's return address is the normal return. Another
                // target inside this function goes to its label when it is a known block start and
                // raises JumpError otherwise; targets outside it run through IndirectJump and then
                // TailJump.
                if ((__target & ~1U) != __returnAddress)
                {
                    switch (__target & ~1U)
                    {
                        case 0x020A3DDE: goto __label__0x020A3DDE;
                        case 0x020A3E0A: goto __label__0x020A3E0A;
                        case 0x020A3E38: goto __label__0x020A3E38;
                        case 0x020A3E3A: goto __label__0x020A3E3A;
                        case 0x020A3E48: goto __label__0x020A3E48;
                    }
                    if ((__target & ~1U) >= 0x020A3DB6 && (__target & ~1U) <= 0x020A3E5B)
                    {
                        throw Recomp.JumpError("FUN_020A3DB4", 0x020A3E08, __target);
                    }
                    uint __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __lr, __returnAddress);
                }
                // Bit 5 of CPSR is the Thumb state bit. It is cleared here and then set from bit 0
                // of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((__target & 1) << 5), 255);
                return;
                // Zero path: calls FUN_020CCAA0 with the record's offset-4 halfword in R0, 0 in R1
                // and R2, 16 in R3, and a zero word at [sp] as a fifth, stack-passed argument.
                __label__0x020A3E0A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3E00, 8, true);
                ctx.R1 = 0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3E58);
                // R7 is moved from the table base to base plus 4, so reads at R7 + R4 from here on
                // give the record's offset-4 halfword.
                ctx.R7 = (uint)0x0210874C;
                // This overwrites the saved R3 slot in the frame, so the epilogue restores R3 as
                // 0.
                Write32(ctx.R13, ctx.R1);
                ctx.R0 = Halfword(ctx.R7 + ctx.R4);
                ctx.R2 = 0U;
                uint _kv8 = 16; ctx.N = (int)_kv8 < 0; ctx.Z = _kv8 == 0; ctx.R3 = _kv8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
                ctx.R14 = (uint)0x020A3E1B;
                Recomp.PushActiveCall(0x020A3E1A);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A3E1A)) return;
                // After the call, this code writes to the object again only when its byte at
                // offset 113 is 41 and R6 is 1; otherwise it returns without further writes.
                __resume_0x020A3E1A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3E00, 3, true) + CPUTiming.FetchCycles(0x020A3E20, 2, true);
                ctx.R0 = ctx.R5;
                ctx.R0 += 113U;
                ctx.R0 = Read8(ctx.R0);
                {
                    uint lhs = ctx.R0, rhs = 41U; uint result = lhs - rhs;
                    ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3E48, true);
                    goto __label__0x020A3E48;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3E20, 2, true);
                {
                    uint lhs = ctx.R6, rhs = 1U; uint result = lhs - rhs;
                    ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3E48, true);
                    goto __label__0x020A3E48;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A3E20, 8, true);
                ctx.R0 = ctx.R5;
                // Sets offset 178 to 80 in place of the zero read from the record, then copies the
                // record's offset-4 halfword to offset 176, as the nonzero path does.
                ctx.R1 = 80U;
                ctx.R0 += 178U;
                Write16(ctx.R0, (ushort)(ctx.R1));
                ctx.R0 = Halfword(ctx.R7 + ctx.R4);
                {
                    uint lhs = ctx.R5, rhs = 176U; uint result = lhs + rhs; ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = result < lhs; ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R5 = result;
                }
                Write16(ctx.R5, (ushort)(ctx.R0));
                uint __sp3 = ctx.R13;
                uint __sp4 = __sp3;
                ctx.R3 = Read32(__sp4);
                ctx.R4 = Read32(__sp4 + 4);
                ctx.R5 = Read32(__sp4 + 8);
                ctx.R6 = Read32(__sp4 + 12);
                ctx.R7 = Read32(__sp4 + 16);
                uint __target2 = Read32(__sp4 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp4, 6, false);
                ctx.R13 = __sp3 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target2, (__target2 & 1U) != 0U);
                if ((__target2 & ~1U) != __returnAddress)
                {
                    switch (__target2 & ~1U)
                    {
                        case 0x020A3DDE: goto __label__0x020A3DDE;
                        case 0x020A3E0A: goto __label__0x020A3E0A;
                        case 0x020A3E38: goto __label__0x020A3E38;
                        case 0x020A3E3A: goto __label__0x020A3E3A;
                        case 0x020A3E48: goto __label__0x020A3E48;
                    }
                    if ((__target2 & ~1U) >= 0x020A3DB6 && (__target2 & ~1U) <= 0x020A3E5B)
                    {
                        throw Recomp.JumpError("FUN_020A3DB4", 0x020A3E36, __target2);
                    }
                    uint __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target2);
                    Recomp.TailJump(ctx, __lr, __returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((__target2 & 1) << 5), 255);
                return;
                // Steps to the next record and falls through into the loop test.
                __label__0x020A3E38:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3E20, 1, true);
                ctx.R0 += 1;
                // Loop test: R4 becomes the byte offset index × 6; for example, index 3 gives R4 =
                // 18 and the record at 0x0210875A. A first byte of 255 ends the scan with no
                // match.
                __label__0x020A3E3A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3E20, 3, true) + CPUTiming.FetchCycles(0x020A3E40, 4, true);
                ctx.R1 = 6;
                ctx.R4 = ctx.R0;
                uint __m0 = ctx.R1 * ctx.R4;
                ctx.R4 = __m0;
                // R1 keeps the record's address for the byte-1 read in the loop body.
                ctx.R2 = Read8(ctx.R7 + ctx.R4);
                ctx.R1 = ctx.R7 + ctx.R4;
                {
                    uint lhs = ctx.R2, rhs = 255; uint result = lhs - rhs;
                    ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3DDE, true);
                    goto __label__0x020A3DDE;
                }
                // Shared exit for both early checks, for the end of the table with no match, and
                // for the failed checks after FUN_020CCAA0.
                __label__0x020A3E48:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A3E40, 1, true);
                uint __sp5 = ctx.R13;
                uint __sp6 = __sp5;
                ctx.R3 = Read32(__sp6);
                ctx.R4 = Read32(__sp6 + 4);
                ctx.R5 = Read32(__sp6 + 8);
                ctx.R6 = Read32(__sp6 + 12);
                ctx.R7 = Read32(__sp6 + 16);
                uint __target3 = Read32(__sp6 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp6, 6, false);
                ctx.R13 = __sp5 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target3, (__target3 & 1U) != 0U);
                // Same return handling as the other two epilogues; only the source address
                // reported to JumpError differs.
                if ((__target3 & ~1U) != __returnAddress)
                {
                    switch (__target3 & ~1U)
                    {
                        case 0x020A3DDE: goto __label__0x020A3DDE;
                        case 0x020A3E0A: goto __label__0x020A3E0A;
                        case 0x020A3E38: goto __label__0x020A3E38;
                        case 0x020A3E3A: goto __label__0x020A3E3A;
                        case 0x020A3E48: goto __label__0x020A3E48;
                    }
                    if ((__target3 & ~1U) >= 0x020A3DB6 && (__target3 & ~1U) <= 0x020A3E5B)
                    {
                        throw Recomp.JumpError("FUN_020A3DB4", 0x020A3E48, __target3);
                    }
                    uint __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target3);
                    Recomp.TailJump(ctx, __lr, __returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((__target3 & 1) << 5), 255);
            }
            /// <summary>
            /// Keeps its R0 argument in R4 and passes it first to FUN_020C48BC and then to
            /// FUN_0205799C. It returns the same value in R0, whatever the callees left there.
            /// </summary>
            public static void FUN_020A3E5C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020A3E5C); uint __returnAddress = ctx.R14 & ~1U;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020A3E64)) goto __resume_0x020A3E64;
                    if (Recomp.TakePendingResume(0x020A3E6A)) goto __resume_0x020A3E6A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3E40, 2, true) + CPUTiming.FetchCycles(0x020A3E60, 2, true);
                Recomp.NoteBlock(ctx, 0x020A3E5C); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A3E5C);
                // Pushes R4 and LR; R4 is the only register this function keeps across its calls.
                uint __sp0 = ctx.R13;
                uint __sp = __sp0 - 8;
                Write32(__sp, ctx.R4);
                Write32(__sp + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 2, true);
                ctx.R13 = __sp0 - 8;
                {
                    // Adding 0 copies R0 into R4, sets N and Z from the value and clears C and V.
                    uint lhs = ctx.R0, rhs = 0U; uint result = lhs + rhs; ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = result < lhs; ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R4 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C48BC, true);
                ctx.R14 = (uint)0x020A3E65;
                Recomp.PushActiveCall(0x020A3E64);
                Funcs.FUN_020C48BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A3E64)) return;
                __resume_0x020A3E64:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3E60, 3, true);
                // R0 is reloaded from R4 so FUN_0205799C sees the original argument whatever
                // FUN_020C48BC left in R0.
                uint lhs2 = ctx.R4, rhs2 = 0U;
                uint result2 = lhs2 + rhs2; ctx.N = (int)result2 < 0; ctx.Z = result2 == 0U; ctx.C = result2 < lhs2; ctx.V = (int)((lhs2 ^ result2) & (rhs2 ^ result2)) < 0;
                ctx.R0 = result2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = (uint)0x020A3E6B;
                Recomp.PushActiveCall(0x020A3E6A);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A3E6A)) return;
                __resume_0x020A3E6A:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A3E60, 2, true);
                // The same reload makes the original argument the return value.
                uint lhs3 = ctx.R4, rhs3 = 0U;
                uint result3 = lhs3 + rhs3; ctx.N = (int)result3 < 0; ctx.Z = result3 == 0U; ctx.C = result3 < lhs3; ctx.V = (int)((lhs3 ^ result3) & (rhs3 ^ result3)) < 0;
                ctx.R0 = result3;
                // Pops R4 and the saved LR word; that word becomes the branch target.
                uint __sp1 = ctx.R13;
                uint __sp2 = __sp1;
                ctx.R4 = Read32(__sp2);
                uint __target = Read32(__sp2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp2, 2, false);
                ctx.R13 = __sp1 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1U) != 0U);
                if ((__target & ~1U) != __returnAddress)
                {
                    // This function has no internal labels, so any target inside its own range
                    // raises JumpError instead of being dispatched.
                    if ((__target & ~1U) >= 0x020A3E5E && (__target & ~1U) <= 0x020A3E6D)
                    {
                        throw Recomp.JumpError("FUN_020A3E5C", 0x020A3E6C, __target);
                    }
                    uint __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __lr, __returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((__target & 1) << 5), 255);
            }
        }
    }
}
