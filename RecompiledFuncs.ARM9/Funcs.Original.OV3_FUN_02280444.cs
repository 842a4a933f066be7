/*
 * Walks an array of 16-byte entries whose base is the first caller stack argument, one entry per
 * index below the R3 count. For each entry it may reset two words scaled by 4096 and bump two
 * signed digit bytes that wrap from 9 back to 0. It then advances the words through a chain of
 * helper calls and passes each word/byte pair to OV3_FUN_02280334. An entry is advanced only while
 * frame slot 0x18 is set, and that flag is recomputed after each entry as "every +4 byte from
 * entry 0 up to this one equals 9". The return value in R0 is the decimal number spelled by the +4
 * bytes, with entry 0 as the least significant digit. Cycles are charged per fetched block, events
 * are polled at loop heads, and every call return point is also a resume label, so an unwinding
 * scheduler can re-enter partway through.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;

#pragma warning disable

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Inputs: R0 points to an object whose word at +0x68 is handed to OV3_FUN_02280334. R1
            /// enables the movement when nonzero, R2 is a base value reduced by 10 per entry, and
            /// R3 is the entry count. Three further words are read from the caller's stack at
            /// offsets 0, 4 and 8.
            /// </summary>
            public static void OV3_FUN_02280444(RecompContext ctx)
            {
                NoteEntry(0x02280444u);
                // Bit 0 is cleared so that the final return check compares addresses only,
                // regardless of the Thumb bit the caller left in LR.
                var lrEntry = ctx.R14 & 0xFFFFFFFEu;

                // When the scheduler is resuming an unwound call chain, control jumps straight to
                // the block recorded for that address instead of re-running the prologue.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x0228046Au)) goto L_0228046A;
                    if (TakePendingResume(0x02280496u)) goto L_02280496;
                    if (TakePendingResume(0x022804A8u)) goto L_022804A8;
                    if (TakePendingResume(0x022804BEu)) goto L_022804BE;
                    if (TakePendingResume(0x022804D0u)) goto L_022804D0;
                    if (TakePendingResume(0x022804DAu)) goto L_022804DA;
                    if (TakePendingResume(0x022804DCu)) goto L_022804DC;
                    if (TakePendingResume(0x022804E2u)) goto L_022804E2;
                    if (TakePendingResume(0x022804EAu)) goto L_022804EA;
                    if (TakePendingResume(0x022804EEu)) goto L_022804EE;
                    if (TakePendingResume(0x02280500u)) goto L_02280500;
                    if (TakePendingResume(0x0228050Au)) goto L_0228050A;
                    if (TakePendingResume(0x0228050Cu)) goto L_0228050C;
                    if (TakePendingResume(0x02280512u)) goto L_02280512;
                    if (TakePendingResume(0x0228051Au)) goto L_0228051A;
                    if (TakePendingResume(0x0228051Eu)) goto L_0228051E;
                    if (TakePendingResume(0x02280524u)) goto L_02280524;
                    if (TakePendingResume(0x02280530u)) goto L_02280530;
                    if (TakePendingResume(0x02280544u)) goto L_02280544;
                    if (TakePendingResume(0x02280546u)) goto L_02280546;
                    if (TakePendingResume(0x02280548u)) goto L_02280548;
                    if (TakePendingResume(0x0228054Cu)) goto L_0228054C;
                    if (TakePendingResume(0x0228057Cu)) goto L_0228057C;
                    if (TakePendingResume(0x02280596u)) goto L_02280596;
                    if (TakePendingResume(0x02280598u)) goto L_02280598;
                    if (TakePendingResume(0x022805A0u)) goto L_022805A0;
                    if (TakePendingResume(0x022805AAu)) goto L_022805AA;
                    if (TakePendingResume(0x022805B6u)) goto L_022805B6;
                    if (TakePendingResume(0x022805BCu)) goto L_022805BC;
                    if (TakePendingResume(0x022805C2u)) goto L_022805C2;
                    if (TakePendingResume(0x022805C6u)) goto L_022805C6;
                    if (TakePendingResume(0x022805CAu)) goto L_022805CA;
                    if (TakePendingResume(0x022805D2u)) goto L_022805D2;
                    if (TakePendingResume(0x022805D6u)) goto L_022805D6;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280440u, 0xE, true) + CPUTiming.FetchCycles(0x02280460u, 0x5, true);
                NoteBlock(ctx, 0x02280444u);

                // The event check runs before any register or memory work in the block, so a
                // handled event sees the state exactly as it was on entry.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02280444u);

                // Saves R3–R7 and LR as six words below the incoming SP, with R3 lowest and LR at
                // +0x14, matching the pop order in the epilogue.
                var spOuter = ctx.R13;
                var spIn = (uint)(spOuter - 0x18u);
                Write32(spIn + 0x0u, ctx.R3);
                Write32(spIn + 0x4u, ctx.R4);
                Write32(spIn + 0x8u, ctx.R5);
                Write32(spIn + 0xCu, ctx.R6);
                Write32(spIn + 0x10u, ctx.R7);
                Write32(spIn + 0x14u, ctx.R14);
                // The saved cycles for the sequential six-word store are taken back off the total
                // that was charged earlier for the block.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spIn + 0x0u, 0x6, true);
                ctx.R13 = (uint)(spOuter - 0x18u);
                // The 0x28-byte local frame holds several slots. +0 and +4 are outgoing stack
                // arguments for OV3_FUN_02280334. +8, +0xC, +0x10 and +0x14 hold the incoming
                // R0–R3. +0x18 is the carry flag, +0x1C the per-entry R1 value, +0x20 the scaled
                // stack argument and +0x24 the R3 value for the callee. The caller's stack
                // arguments now sit at +0x40, +0x44 and +0x48.
                ctx.R13 = (uint)(ctx.R13 - 0x28u);
                Write32(ctx.R13 + 0x8u, ctx.R0);
                // Each of the words at +0x44 and +0x48 is read and written back to the same slot,
                // so neither value changes.
                ctx.R0 = Word(ctx.R13 + 0x44u);
                Write32(ctx.R13 + 0xCu, ctx.R1);
                Write32(ctx.R13 + 0x44u, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 0x48u);
                Write32(ctx.R13 + 0x10u, ctx.R2);
                Write32(ctx.R13 + 0x48u, ctx.R0);
                // The flag starts at 1, so entry 0 is always advanced unless the R1 argument is
                // zero.
                ctx.R0 = 0x1u;
                Write32(ctx.R13 + 0x18u, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 0x44u);
                Write32(ctx.R13 + 0x14u, ctx.R3);
                // Scales the second stack argument by 4096 and keeps it in slot 0x20 as the input
                // for FUN_020182C8. For example, 3 becomes 0x3000.
                ctx.R0 = ctx.R0 << 12;
                ctx.R6 = Word(ctx.R13 + 0x40u);
                // R7 accumulates the phase-two result and R4 is the entry index. Both start at
                // zero.
                ctx.R7 = 0x0u;
                ctx.R4 = 0x0u;
                Write32(ctx.R13 + 0x20u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280598u, true);
                // Entering at the loop test means a count of zero or less skips every entry and
                // the function returns 0.
                goto L_02280598;

            L_0228046A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280460u, 0x7, true);
                NoteBlock(ctx, 0x0228046Au);

                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0228046Au);

                // R5 points at entry i, which lies at R6 + i*16. For example, i = 2 gives R6 +
                // 0x20. The first word of that entry is compared against 0x2E<<14 = 0xB8000.
                ctx.R0 = ctx.R4 << 4;
                ctx.R5 = ctx.R6 + ctx.R0;
                ctx.R1 = Word(ctx.R6 + ctx.R0);
                ctx.R0 = 0x2Eu;
                ctx.R0 = ctx.R0 << 14;
                var tmp1 = ctx.R1;
                var op1 = ctx.R0;
                var res1 = (uint)(tmp1 - op1);
                ctx.N = (int)res1 < 0;
                ctx.V = (int)((tmp1 ^ op1) & (tmp1 ^ res1)) < 0;
                // A signed word below 0xB8000 leaves the entry's words and digit bytes untouched
                // on this pass.
                if ((ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x022804A8u, true);
                    goto L_022804A8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280460u, 0x4, true) + CPUTiming.FetchCycles(0x02280480u, 0x9, true);
                // The reset stores 0x2A<<14 = 0xA8000 into word +0 and 0x26<<14 = 0x98000 into
                // word +8. Shifted right by 12, these are 168 and 152.
                ctx.R0 = 0x2Au;
                ctx.R0 = ctx.R0 << 14;
                Write32(ctx.R5, ctx.R0);
                ctx.R0 = 0x26u;
                ctx.R0 = ctx.R0 << 14;
                Write32(ctx.R5 + 0x8u, ctx.R0);
                // The byte at +4 is read as signed and incremented. A result above 9 is cleared,
                // so 9 rolls to 0 while 3 becomes 4.
                ctx.R0 = 0x4u;
                ctx.R1 = (uint)((sbyte)Read8(ctx.R5 + ctx.R0));
                ctx.R1 = ctx.R1 + 0x1u;
                Write8(ctx.R5 + 0x4u, (byte)ctx.R1);
                ctx.R0 = (uint)((sbyte)Read8(ctx.R5 + ctx.R0));
                var tmp2 = ctx.R0;
                var op2 = 0x9u;
                var res2 = (uint)(tmp2 - op2);
                ctx.N = (int)res2 < 0;
                ctx.Z = res2 == 0x0u;
                ctx.V = (int)((tmp2 ^ op2) & (tmp2 ^ res2)) < 0;
                // Z set, or N differing from V, is the signed "less than or equal" test after the
                // subtraction, meaning the byte is at most 9 and is kept.
                if ((ctx.Z || ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02280496u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02280480u, 0x2, true);
                    ctx.R0 = 0x0u;
                    Write8(ctx.R5 + 0x4u, (byte)ctx.R0);
                }

            // The byte at +0xC gets the same increment and wrap from 9 to 0 as the byte at +4.
            L_02280496:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280480u, 0x5, true) + CPUTiming.FetchCycles(0x022804A0u, 0x2, true);
                ctx.R0 = 0xCu;
                ctx.R1 = (uint)((sbyte)Read8(ctx.R5 + ctx.R0));
                ctx.R1 = ctx.R1 + 0x1u;
                Write8(ctx.R5 + 0xCu, (byte)ctx.R1);
                ctx.R0 = (uint)((sbyte)Read8(ctx.R5 + ctx.R0));
                var tmp3 = ctx.R0;
                var op3 = 0x9u;
                var res3 = (uint)(tmp3 - op3);
                ctx.N = (int)res3 < 0;
                ctx.Z = res3 == 0x0u;
                ctx.V = (int)((tmp3 ^ op3) & (tmp3 ^ res3)) < 0;
                if ((ctx.Z || ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x022804A8u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x022804A0u, 0x2, true);
                    ctx.R0 = 0x0u;
                    Write8(ctx.R5 + 0xCu, (byte)ctx.R0);
                }

            L_022804A8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022804A0u, 0x3, true);
                // A zero R1 argument clears the flag and restores both words to their reset
                // values. The flag test below then skips the movement calls for this entry.
                ctx.R0 = Word(ctx.R13 + 0xCu);
                var tmp4 = ctx.R0;
                ctx.Z = tmp4 == 0x0u;
                if ((!ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x022804BEu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x022804A0u, 0x8, true);
                    ctx.R0 = 0x0u;
                    Write32(ctx.R13 + 0x18u, ctx.R0);
                    ctx.R0 = 0x2Au;
                    ctx.R0 = ctx.R0 << 14;
                    Write32(ctx.R5, ctx.R0);
                    ctx.R0 = 0x26u;
                    ctx.R0 = ctx.R0 << 14;
                    Write32(ctx.R5 + 0x8u, ctx.R0);
                }

            L_022804BE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022804A0u, 0x1, true) + CPUTiming.FetchCycles(0x022804C0u, 0x2, true);
                // A clear flag skips all helper calls. Control goes straight to the flag
                // recomputation.
                ctx.R0 = Word(ctx.R13 + 0x18u);
                var tmp5 = ctx.R0;
                ctx.Z = tmp5 == 0x0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02280524u, true);
                    goto L_02280524;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022804C0u, 0x3, true);
                // The sign of the second stack argument picks the helper pair. A positive value
                // uses FUN_02018F44, and zero or negative uses FUN_02019174.
                ctx.R0 = Word(ctx.R13 + 0x44u);
                var tmp6 = ctx.R0;
                var op6 = 0x0u;
                var res6 = (uint)(tmp6 - op6);
                ctx.N = (int)res6 < 0;
                ctx.Z = res6 == 0x0u;
                ctx.C = tmp6 >= op6;
                ctx.V = (int)((tmp6 ^ op6) & (tmp6 ^ res6)) < 0;
                if ((ctx.Z || ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x022804DCu, true);
                    goto L_022804DC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022804C0u, 0x3, true);
                // FUN_020182C8 receives the scaled argument from slot 0x20. Its R0 result feeds
                // the next helper.
                ctx.R0 = Word(ctx.R13 + 0x20u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x022804D1u;
                PushActiveCall(0x022804D0u);
                ARM9.Funcs.FUN_020182C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x022804D0u)) return;

            L_022804D0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022804C0u, 0x5, true);
                // The result is copied into R1 and R0 becomes 0x3F<<24 = 0x3F000000. FUN_02018F44
                // therefore gets the constant first and the result second. The flags set here are
                // not read afterwards.
                var tmp7 = ctx.R0;
                var op7 = 0x0u;
                var res7 = (uint)(tmp7 + op7);
                ctx.V = (int)((tmp7 ^ res7) & (op7 ^ res7)) < 0;
                ctx.R1 = res7;
                ctx.R0 = 0x3Fu;
                var res8 = ctx.R0 << 24;
                ctx.N = (int)res8 < 0;
                ctx.Z = res8 == 0x0u;
                ctx.C = (ctx.R0 & 0x100u) != 0x0u;
                ctx.R0 = res8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44u, false);
                ctx.R14 = 0x022804DBu;
                PushActiveCall(0x022804DAu);
                ARM9.Funcs.FUN_02018F44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x022804DAu)) return;

            L_022804DA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022804C0u, 0x1, true);
                // Both sign branches meet at the shared FUN_020189D8 call.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022804EAu, true);
                goto L_022804EA;

            L_022804DC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022804C0u, 0x2, true) + CPUTiming.FetchCycles(0x022804E0u, 0x1, true);
                // In this branch the FUN_020182C8 result stays in R0 and the constant goes to R1,
                // which is the reverse operand order of the positive branch.
                ctx.R0 = Word(ctx.R13 + 0x20u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x022804E3u;
                PushActiveCall(0x022804E2u);
                ARM9.Funcs.FUN_020182C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x022804E2u)) return;

            L_022804E2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022804E0u, 0x4, true);
                ctx.R1 = 0x3Fu;
                var res9 = ctx.R1 << 24;
                ctx.N = (int)res9 < 0;
                ctx.Z = res9 == 0x0u;
                ctx.C = (ctx.R1 & 0x100u) != 0x0u;
                ctx.R1 = res9;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174u, false);
                ctx.R14 = 0x022804EBu;
                PushActiveCall(0x022804EAu);
                ARM9.Funcs.FUN_02019174(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x022804EAu)) return;

            L_022804EA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022804E0u, 0x2, true);
                // FUN_020189D8 works on whatever R0/R1 the previous helper left. Its R0 result is
                // added to word +0 of the entry.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, false);
                ctx.R14 = 0x022804EFu;
                PushActiveCall(0x022804EEu);
                ARM9.Funcs.FUN_020189D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x022804EEu)) return;

            L_022804EE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022804E0u, 0x6, true);
                // Word +0 of the entry is advanced by the helper chain's result. A result of zero
                // leaves it unchanged.
                ctx.R1 = Word(ctx.R5);
                ctx.R0 = ctx.R1 + ctx.R0;
                Write32(ctx.R5, ctx.R0);
                // The same sign test and helper chain are repeated for word +8. FUN_020182C8 is
                // called again rather than reusing the earlier result, because R0 has since been
                // overwritten.
                ctx.R0 = Word(ctx.R13 + 0x44u);
                var tmp10 = ctx.R0;
                var op10 = 0x0u;
                var res10 = (uint)(tmp10 - op10);
                ctx.N = (int)res10 < 0;
                ctx.Z = res10 == 0x0u;
                ctx.C = tmp10 >= op10;
                ctx.V = (int)((tmp10 ^ op10) & (tmp10 ^ res10)) < 0;
                if ((ctx.Z || ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0228050Cu, true);
                    goto L_0228050C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022804E0u, 0x3, true);
                ctx.R0 = Word(ctx.R13 + 0x20u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x02280501u;
                PushActiveCall(0x02280500u);
                ARM9.Funcs.FUN_020182C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02280500u)) return;

            L_02280500:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280500u, 0x5, true);
                var tmp11 = ctx.R0;
                var op11 = 0x0u;
                var res11 = (uint)(tmp11 + op11);
                ctx.V = (int)((tmp11 ^ res11) & (op11 ^ res11)) < 0;
                ctx.R1 = res11;
                ctx.R0 = 0x3Fu;
                var res12 = ctx.R0 << 24;
                ctx.N = (int)res12 < 0;
                ctx.Z = res12 == 0x0u;
                ctx.C = (ctx.R0 & 0x100u) != 0x0u;
                ctx.R0 = res12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44u, false);
                ctx.R14 = 0x0228050Bu;
                PushActiveCall(0x0228050Au);
                ARM9.Funcs.FUN_02018F44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0228050Au)) return;

            L_0228050A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280500u, 0x1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228051Au, true);
                goto L_0228051A;

            L_0228050C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280500u, 0x3, true);
                ctx.R0 = Word(ctx.R13 + 0x20u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x02280513u;
                PushActiveCall(0x02280512u);
                ARM9.Funcs.FUN_020182C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02280512u)) return;

            L_02280512:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280500u, 0x4, true);
                ctx.R1 = 0x3Fu;
                var res13 = ctx.R1 << 24;
                ctx.N = (int)res13 < 0;
                ctx.Z = res13 == 0x0u;
                ctx.C = (ctx.R1 & 0x100u) != 0x0u;
                ctx.R1 = res13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174u, false);
                ctx.R14 = 0x0228051Bu;
                PushActiveCall(0x0228051Au);
                ARM9.Funcs.FUN_02019174(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0228051Au)) return;

            L_0228051A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280500u, 0x2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, false);
                ctx.R14 = 0x0228051Fu;
                PushActiveCall(0x0228051Eu);
                ARM9.Funcs.FUN_020189D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0228051Eu)) return;

            L_0228051E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280500u, 0x1, true) + CPUTiming.FetchCycles(0x02280520u, 0x2, true);
                // Word +8 of the entry is advanced by the second chain's result.
                ctx.R1 = Word(ctx.R5 + 0x8u);
                ctx.R0 = ctx.R1 + ctx.R0;
                Write32(ctx.R5 + 0x8u, ctx.R0);

            L_02280524:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280520u, 0x6, true);
                // The flag is set to 1 before scanning entries 0 through i. R0 = i+1 is the scan
                // bound and R3 = 4 is the digit byte offset.
                ctx.R0 = 0x1u;
                Write32(ctx.R13 + 0x18u, ctx.R0);
                ctx.R1 = 0x0u;
                ctx.R0 = ctx.R4 + 0x1u;
                ctx.R3 = 0x4u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228054Cu, true);
                goto L_0228054C;

            L_02280530:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280520u, 0x5, true);
                NoteBlock(ctx, 0x02280530u);

                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02280530u);

                // For each scanned entry j, the flag stays 1 only if byte +4 of entry j is 9 and
                // the flag was already 1. For example, bytes 9,9,3 at i = 2 end with flag 0, so
                // entry 3 is not advanced.
                ctx.R2 = ctx.R1 << 4;
                ctx.R2 = ctx.R6 + ctx.R2;
                ctx.R2 = (uint)((sbyte)Read8(ctx.R2 + ctx.R3));
                var res14 = (uint)(ctx.R2 - 0x9u);
                ctx.Z = res14 == 0x0u;
                if ((!ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02280546u, true);
                    goto L_02280546;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280520u, 0x3, true);
                ctx.R2 = Word(ctx.R13 + 0x18u);
                var tmp15 = ctx.R2;
                ctx.Z = tmp15 == 0x0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02280544u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02280540u, 0x2, true);
                    ctx.R2 = 0x1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02280548u, true);
                    goto L_02280548;
                }

            L_02280544:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280540u, 0x1, true);
                // This block only charges cycles and falls through, so a clear flag and a non-9
                // byte both store 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280546u, true);

            L_02280546:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280540u, 0x1, true);
                ctx.R2 = 0x0u;

            L_02280548:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280540u, 0x2, true);
                Write32(ctx.R13 + 0x18u, ctx.R2);
                ctx.R1 = ctx.R1 + 0x1u;

            L_0228054C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280540u, 0x2, true);
                var tmp16 = ctx.R1;
                var op16 = ctx.R0;
                var res16 = (uint)(tmp16 - op16);
                ctx.N = (int)res16 < 0;
                ctx.V = (int)((tmp16 ^ op16) & (tmp16 ^ res16)) < 0;
                // The signed comparison j < i+1 scans indices 0 through i inclusive, so at least
                // entry 0 is always checked.
                if ((ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02280530u, true);
                    goto L_02280530;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280540u, 0x8, true) + CPUTiming.FetchCycles(0x02280560u, 0xE, true);
                // Slot 0x1C receives R2 minus 10*i. For example, R2 = 100 and i = 2 give 80, which
                // becomes the R1 argument of both OV3_FUN_02280334 calls.
                ctx.R0 = 0xAu;
                ctx.R1 = ctx.R4;
                var res17 = (uint)(ctx.R0 * ctx.R1);
                ctx.R1 = res17;
                ctx.R0 = Word(ctx.R13 + 0x10u);
                ctx.R0 = ctx.R0 - ctx.R1;
                Write32(ctx.R13 + 0x1Cu, ctx.R0);
                // Slot 0x24 briefly holds 4, which serves as the byte offset. It is then replaced
                // with 4 - 9 = 0xFFFFFFFB (-5), the R3 value for both calls.
                ctx.R0 = 0x4u;
                Write32(ctx.R13 + 0x24u, ctx.R0);
                ctx.R0 = (uint)((sbyte)Read8(ctx.R5 + ctx.R0));
                ctx.R3 = Word(ctx.R13 + 0x24u);
                ctx.R1 = Word(ctx.R13 + 0x1Cu);
                // The outgoing stack arguments are the signed byte at +4 in slot 0 and the third
                // caller stack argument in slot 4.
                Write32(ctx.R13 + 0x0u, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 0x48u);
                var tmp18 = ctx.R3;
                var op18 = 0x9u;
                var res18 = (uint)(tmp18 - op18);
                ctx.V = (int)((tmp18 ^ op18) & (tmp18 ^ res18)) < 0;
                ctx.R3 = res18;
                Write32(ctx.R13 + 0x4u, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 0x8u);
                ctx.R2 = Word(ctx.R5);
                // The first argument is the word at +0x68 of the object passed in R0. It is
                // reloaded through slot 8 for each call.
                ctx.R0 = Word(ctx.R0 + 0x68u);
                // An arithmetic shift right by 12 undoes the scaling, so 0xA8000 becomes 168 and
                // negative words keep their sign.
                var res19 = (uint)((int)ctx.R2 >> 12);
                ctx.N = (int)res19 < 0;
                ctx.Z = res19 == 0x0u;
                ctx.C = (ctx.R2 & 0x800u) != 0x0u;
                ctx.R2 = res19;
                Write32(ctx.R13 + 0x24u, ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280334u, true);
                ctx.R14 = 0x0228057Du;
                PushActiveCall(0x0228057Cu);
                Funcs.OV3_FUN_02280334(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0228057Cu)) return;

            L_0228057C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280560u, 0x2, true) + CPUTiming.FetchCycles(0x02280580u, 0xB, true);
                ctx.R0 = 0xCu;
                ctx.R0 = (uint)((sbyte)Read8(ctx.R5 + ctx.R0));
                ctx.R1 = Word(ctx.R13 + 0x1Cu);
                ctx.R3 = Word(ctx.R13 + 0x24u);
                Write32(ctx.R13 + 0x0u, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 0x48u);
                Write32(ctx.R13 + 0x4u, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 0x8u);
                ctx.R2 = Word(ctx.R5 + 0x8u);
                ctx.R0 = Word(ctx.R0 + 0x68u);
                var res20 = (uint)((int)ctx.R2 >> 12);
                ctx.N = (int)res20 < 0;
                ctx.Z = res20 == 0x0u;
                ctx.C = (ctx.R2 & 0x800u) != 0x0u;
                ctx.R2 = res20;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280334u, true);
                ctx.R14 = 0x02280597u;
                PushActiveCall(0x02280596u);
                Funcs.OV3_FUN_02280334(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02280596u)) return;

            L_02280596:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280580u, 0x1, true);
                // The next entry is processed after both calls have returned.
                ctx.R4 = ctx.R4 + 0x1u;

            L_02280598:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280580u, 0x3, true);
                ctx.R0 = Word(ctx.R13 + 0x14u);
                var tmp21 = ctx.R4;
                var op21 = ctx.R0;
                var res21 = (uint)(tmp21 - op21);
                ctx.N = (int)res21 < 0;
                ctx.V = (int)((tmp21 ^ op21) & (tmp21 ^ res21)) < 0;
                // The loop leaves once R4 reaches the count under a signed comparison, so a
                // negative count behaves like zero.
                if ((ctx.N == ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x022805A0u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02280580u, 0x1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0228046Au, true);
                    goto L_0228046A;
                }

            L_022805A0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022805A0u, 0x5, true);
                // Phase two sums byte[+4] * 10^i over all entries. R0 is i, R2 is the multiplier
                // 10, and R5 and R3 both hold the byte offset 4.
                ctx.R0 = 0x0u;
                ctx.R2 = 0xAu;
                ctx.R5 = 0x4u;
                ctx.R3 = 0x4u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022805D6u, true);
                goto L_022805D6;

            L_022805AA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022805A0u, 0x2, true);
                NoteBlock(ctx, 0x022805AAu);

                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x022805AAu);

                // Entry 0 has weight 1, so its byte is added directly without the power loop.
                var tmp22 = ctx.R0;
                ctx.Z = tmp22 == 0x0u;
                if ((!ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x022805B6u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x022805A0u, 0x4, true);
                    ctx.R1 = ctx.R0 << 4;
                    ctx.R1 = ctx.R6 + ctx.R1;
                    ctx.R1 = (uint)((sbyte)Read8(ctx.R1 + ctx.R3));
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x022805D2u, true);
                    goto L_022805D2;
                }

            L_022805B6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022805A0u, 0x1, true);
                // Z still holds the R0 == 0 test from the previous block. On the path from
                // L_022805AA that test was false, so control continues to L_022805BC.
                if ((!ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x022805BCu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x022805A0u, 0x2, true);
                    ctx.R1 = 0x1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x022805CAu, true);
                    goto L_022805CA;
                }

            L_022805BC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022805A0u, 0x2, true) + CPUTiming.FetchCycles(0x022805C0u, 0x1, true);
                // R1 starts at 10, and R4 = i-1 counts the remaining multiplications needed to
                // reach 10^i.
                ctx.R1 = 0xAu;
                ctx.R4 = ctx.R0 - 0x1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022805C6u, true);
                goto L_022805C6;

            L_022805C2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022805C0u, 0x2, true);
                NoteBlock(ctx, 0x022805C2u);

                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x022805C2u);

                // Each pass multiplies the running power by 10 in R2 and counts R4 down.
                var res23 = (uint)(ctx.R2 * ctx.R1);
                ctx.R1 = res23;
                ctx.R4 = ctx.R4 - 0x1u;

            L_022805C6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022805C0u, 0x2, true);
                var tmp24 = ctx.R4;
                var op24 = 0x0u;
                var res24 = (uint)(tmp24 - op24);
                ctx.N = (int)res24 < 0;
                ctx.Z = res24 == 0x0u;
                ctx.V = (int)((tmp24 ^ op24) & (tmp24 ^ res24)) < 0;
                // The loop runs while R4 is signed-positive. For i = 2, R4 = 1 gives one pass, so
                // R1 = 100. For i = 1 it gives no pass, so R1 = 10.
                if ((!ctx.Z && ctx.N == ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x022805C2u, true);
                    goto L_022805C2;
                }

            L_022805CA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022805C0u, 0x4, true);
                // R4 is reused here to hold entry i's signed +4 byte, which is then scaled by the
                // power in R1.
                ctx.R4 = ctx.R0 << 4;
                ctx.R4 = ctx.R6 + ctx.R4;
                ctx.R4 = (uint)((sbyte)Read8(ctx.R4 + ctx.R5));
                var res25 = (uint)(ctx.R4 * ctx.R1);
                ctx.R1 = res25;

            L_022805D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022805C0u, 0x2, true);
                // The term is added to the running sum. For example, bytes 7,2,5 give 7 + 20 + 500
                // = 527.
                ctx.R7 = ctx.R7 + ctx.R1;
                ctx.R0 = ctx.R0 + 0x1u;

            L_022805D6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022805C0u, 0x3, true);
                // The count is reloaded from slot 0x14 because R1 held the term. The loop stops
                // once i reaches the count (signed).
                ctx.R1 = Word(ctx.R13 + 0x14u);
                var tmp26 = ctx.R0;
                var op26 = ctx.R1;
                var res26 = (uint)(tmp26 - op26);
                ctx.N = (int)res26 < 0;
                ctx.V = (int)((tmp26 ^ op26) & (tmp26 ^ res26)) < 0;
                if ((ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x022805AAu, true);
                    goto L_022805AA;
                }
                // The sum becomes the return value in R0. The extra cycle is charged on top of the
                // fetch costs.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x022805C0u, 0x2, true) + CPUTiming.FetchCycles(0x022805E0u, 0x1, true);
                var tmp27 = ctx.R7;
                var op27 = 0x0u;
                var res27 = (uint)(tmp27 + op27);
                ctx.N = (int)res27 < 0;
                ctx.Z = res27 == 0x0u;
                ctx.C = res27 < tmp27;
                ctx.V = (int)((tmp27 ^ res27) & (op27 ^ res27)) < 0;
                ctx.R0 = res27;
                // Releasing the local frame exposes the saved block. Popping it restores R3–R7 and
                // yields the return address, and SP ends 0x18 above that block.
                ctx.R13 = (uint)(ctx.R13 + 0x28u);
                var spEnd = ctx.R13;
                var spPop = spEnd;
                ctx.R3 = Read32((uint)spPop);
                ctx.R4 = Read32((uint)(spPop + 0x4u));
                ctx.R5 = Read32((uint)(spPop + 0x8u));
                ctx.R6 = Read32((uint)(spPop + 0xCu));
                ctx.R7 = Read32((uint)(spPop + 0x10u));
                var popValue = Read32((uint)(spPop + 0x14u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spPop, 0x6, false);
                ctx.R13 = (uint)(spEnd + 0x18u);
                Scheduler.Cycles += CPUTiming.JumpCycles(popValue, (popValue & 0x1u) != 0x0u);
                // A popped value equal to the entry LR is a normal return; the Thumb state is then
                // taken from bit 0 of the popped return address.
                if ((popValue & 0xFFFFFFFEu) == lrEntry)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((popValue & 0x1u) << 5), 0xFF);
                }
                else
                {
                    // Any other popped address is matched against this routine's own block labels,
                    // so a saved value that points back inside the routine continues there.
                    var targetPc = popValue & 0xFFFFFFFEu;
                    if (targetPc == 0x0228046Au) goto L_0228046A;
                    if (targetPc == 0x02280496u) goto L_02280496;
                    if (targetPc == 0x022804A8u) goto L_022804A8;
                    if (targetPc == 0x022804BEu) goto L_022804BE;
                    if (targetPc == 0x022804DCu) goto L_022804DC;
                    if (targetPc == 0x022804EAu) goto L_022804EA;
                    if (targetPc == 0x0228050Cu) goto L_0228050C;
                    if (targetPc == 0x0228051Au) goto L_0228051A;
                    if (targetPc == 0x02280524u) goto L_02280524;
                    if (targetPc == 0x02280530u) goto L_02280530;
                    if (targetPc == 0x02280544u) goto L_02280544;
                    if (targetPc == 0x02280546u) goto L_02280546;
                    if (targetPc == 0x02280548u) goto L_02280548;
                    if (targetPc == 0x0228054Cu) goto L_0228054C;
                    if (targetPc == 0x02280598u) goto L_02280598;
                    if (targetPc == 0x022805A0u) goto L_022805A0;
                    if (targetPc == 0x022805AAu) goto L_022805AA;
                    if (targetPc == 0x022805B6u) goto L_022805B6;
                    if (targetPc == 0x022805BCu) goto L_022805BC;
                    if (targetPc == 0x022805C2u) goto L_022805C2;
                    if (targetPc == 0x022805C6u) goto L_022805C6;
                    if (targetPc == 0x022805CAu) goto L_022805CA;
                    if (targetPc == 0x022805D2u) goto L_022805D2;
                    if (targetPc == 0x022805D6u) goto L_022805D6;
                    // Any address from 0x02280446 to 0x022805E3 that is not a known label is
                    // inside this routine but has no block, and raises JumpError.
                    if (targetPc - 0x02280446u < 0x19Eu) throw JumpError("OV3_FUN_02280444", 0x022805E0u, popValue);
                    var lrNow = ctx.R14;
                    // Addresses outside the routine are dispatched indirectly. TailJump then
                    // receives both the current LR and the LR held on entry.
                    IndirectJump(ctx, popValue);
                    TailJump(ctx, lrNow, lrEntry);
                }
            }
        }
    }
}
