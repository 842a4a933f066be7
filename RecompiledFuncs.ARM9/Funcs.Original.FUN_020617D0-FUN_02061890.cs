/*
 * Runs four Thumb routines of the guest program against the emulated register file in ctx, reading
 * and writing guest memory through Memory and Loads and charging each fetch, literal load and
 * branch to Scheduler.Cycles. FUN_020617E4 is the largest: it walks four signed-byte slots, calls
 * FUN_02060D04 for slots that need it, then sets or clears a pair of flag bits depending on what
 * FUN_02085EA4 returns. FUN_02061890 sets or clears bit 16 of the same word that holds one of
 * those flags, FUN_02061884 stores R0 into one field, and FUN_020617D0 sign-extends R1 and calls
 * two helpers. Each method records the caller's return address on entry and can restart just after
 * any of its calls when Recomp holds a pending resume for that address. On exit it compares the
 * popped or linked return address with the recorded one to choose between a plain return and an
 * indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Pushes R3 and LR, sign-extends the low byte of R1, calls FUN_02060EBC with that R1, then
        /// calls FUN_02060A7C with R0 = 0 and pops the return address into PC. For example R1 =
        /// 0x000000F0 becomes 0xF0000000 after the shift left and 0xFFFFFFF0 (-16) after the
        /// arithmetic shift right.
        /// </summary>
        public static void FUN_020617D0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020617d0u);
            // Return address with the Thumb bit cleared; the final pop compares against it to tell
            // an ordinary return from a jump elsewhere.
            uint _guestNextAddr = ctx.R14 & ~1u;
            // When a resume is pending for the address after one of this method's calls, control
            // jumps straight to that label, so the prologue and earlier calls are not run again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020617dau)) goto L0;
                if (Recomp.TakePendingResume(0x020617e0u)) goto L1;
            }
            // Charges the fetch cycles for the block, then lets pending scheduler events run once
            // the cycle count reaches the next event time.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020617c0u, 5, thumb: true);
            Recomp.NoteBlock(ctx, 0x020617d0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020617d0u);
            {
            // push {r3,lr}: stores R3 at SP-8 and LR at SP-4, then lowers SP by 8; the pop at the
            // end reads the same two words back.
            uint sp = ctx.R13, t0 = sp - 8u;
            Memory.Write32(t0, ctx.R3);
            Memory.Write32(t0 + 4u, ctx.R14);
            // Takes back the timing saving for the two stores being sequential, after the fetch
            // charge above.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 2, true);
            ctx.R13 = sp - 8u;
            }
            // 020617d2: lsl   r1, r1, #24
            ctx.R1 = ctx.R1 << 24;
            // 020617d4: asr   r1, r1, #24
            {
            uint asrv = (uint)((int)ctx.R1 >> 24);
            // Carry is bit 23 of the shifted value, the last bit shifted out by asr #24.
            ctx.N = (int)asrv < 0; ctx.Z = asrv == 0; ctx.C = (ctx.R1 & 0x800000u) != 0; ctx.R1 = asrv;
            }
            // 020617d6: bl      #0x2060ebc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060ebcu, thumb: true);
            // Return address with bit 0 set, marking Thumb state, as a bl leaves it.
            ctx.R14 = 0x020617db;
            // The call address is pushed around the callee; if an unwind is under way afterwards
            // and does not resume here, this method returns at once without running the rest.
            Recomp.PushActiveCall(0x020617dau);
            Funcs.FUN_02060EBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020617dau)) return;
            // Resume entry point just after the first call.
            L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020617c0u, 3, thumb: true);
            // 020617da: mov     r0, #0
            {
            uint resMov = 0u;
            ctx.N = (int)resMov < 0; ctx.Z = resMov == 0u; ctx.R0 = resMov;
            }
            // 020617dc: bl      #0x2060a7c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060a7cu, thumb: true);
            ctx.R14 = 0x020617e1;
            Recomp.PushActiveCall(0x020617e0u);
            Funcs.FUN_02060A7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020617e0u)) return;
            L1: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020617e0u, 1, thumb: true);
            uint t5;
            {
            uint t4 = ctx.R13, t3 = t4;
            // pop {r3,pc}: R3 and the return address come from the two words pushed on entry, and
            // SP rises by 8.
            ctx.R3 = Memory.Read32(t3);
            t5 = Memory.Read32(t3 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t3, 2, false);
            ctx.R13 = t4 + 8u;
            // 020617e0: pop     {r3,pc}
            Scheduler.Cycles += CPUTiming.JumpCycles(t5, (t5 & 1u) != 0);
            // A popped address equal to the entry LR is a normal return and falls through to the
            // CPSR update below.
            if ((t5 & ~1u) != _guestNextAddr)
            {
                // Unsigned subtraction makes addresses below 0x020617d2 wrap to large values, so
                // only targets from 0x020617d2 to 0x020617e1 raise JumpError; any other target
                // goes through IndirectJump and then TailJump.
                if ((t5 & ~1u) - 0x020617d2u < 0x10u)
                    throw Recomp.JumpError("FUN_020617D0", 0x020617e0u, t5);
                uint _addr = ctx.R14;
                Recomp.IndirectJump(ctx, t5);
                Recomp.TailJump(ctx, _addr, _guestNextAddr);
            }
            }
            // 020617e0: pop     {r3,pc}
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((t5 & 1u) << 5), mask: 0xFF);
        }

        /// <summary>
        /// Saves R3-R7 and LR, then checks slots 0..3 of two signed-byte arrays based in R6 and R7;
        /// for each index whose R6 entry is -1 while the R7 entry is not, calls FUN_02060D04(index,
        /// 0) and sets R4. It then calls FUN_0205E480 and, on a zero result, calls FUN_02060D04(3,
        /// 1) unless R6 entry 3 is negative. If any such call was made, FUN_02060A7C(0) follows.
        /// Finally FUN_02085EA4 decides whether bit 2 of a word at +0x74 and bit 3 of a halfword at
        /// +0x24 are set, after FUN_02032B14, or cleared.
        /// </summary>
        public static void FUN_020617E4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020617e4u);
            uint _guestNextAddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020617eeu)) goto L0;
                if (Recomp.TakePendingResume(0x02061806u)) goto L1;
                if (Recomp.TakePendingResume(0x02061808u)) goto L2;
                if (Recomp.TakePendingResume(0x02061812u)) goto L3;
                if (Recomp.TakePendingResume(0x02061828u)) goto L4;
                if (Recomp.TakePendingResume(0x02061832u)) goto L5;
                if (Recomp.TakePendingResume(0x02061836u)) goto L6;
                if (Recomp.TakePendingResume(0x02061844u)) goto L7;
                if (Recomp.TakePendingResume(0x0206185au)) goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020617e0u, 5, thumb: true);
            Recomp.NoteBlock(ctx, 0x020617e4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020617e4u);
            {
            // push {r3-r7,lr}: six words from SP-24 up to SP-4 with LR last; both pops below read
            // them back in the same order and add 24 to SP.
            uint sp = ctx.R13, t0 = sp - 24u;
            Memory.Write32(t0, ctx.R3);
            Memory.Write32(t0 + 4u, ctx.R4);
            Memory.Write32(t0 + 8u, ctx.R5);
            Memory.Write32(t0 + 12u, ctx.R6);
            Memory.Write32(t0 + 16u, ctx.R7);
            Memory.Write32(t0 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 6, true);
            ctx.R13 = sp - 24u;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061870u);
            // R7 and R6 are the two array bases; R6 comes from the same literal at 0x02061874 that
            // is reloaded into R1 for the slot-3 check further down.
            ctx.R7 = 35242200u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061874u);
            ctx.R6 = 35256324u;
            // R4 records whether FUN_02060D04 was called and R5 is the slot index, both starting
            // at 0.
            ctx.R4 = 0u;
            ctx.R5 = 0u;
            // Loop head for index R5; scheduler events can be handled on every pass.
            L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020617e0u, 5, thumb: true);
            Recomp.NoteBlock(ctx, 0x020617eeu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020617eeu);
            // 020617ee: ldrsb   r1, [r6, r5]
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R5);
            // 020617f0: mov     r0, #0
            ctx.R0 = 0u;
            // 020617f2: mvn     r0, r0
            ctx.R0 = ~ctx.R0;
            // R0 is now 0xFFFFFFFF, so Z is set only when the sign-extended byte in R1 is -1 (byte
            // 0xFF); any other value skips to the index increment at L2.
            uint sub = ctx.R1 - ctx.R0;
            ctx.Z = sub == 0u;

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061808u, thumb: true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020617e0u, 3, thumb: true);
            // 020617f8: ldrsb   r0, [r7, r5]
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R5);
            // 020617fa: cmp     r0, r1
            {
            // R1 still holds -1 here, so an R7 entry of -1 also skips the call; for example R5 = 2
            // with byte 0xFF in the R6 array and 0x05 in the R7 array calls FUN_02060D04(2, 0).
            uint L_8 = ctx.R0, R_8 = ctx.R1, d_8 = L_8 - R_8;
            ctx.Z = d_8 == 0u;
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061808u, thumb: true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020617e0u, 1, thumb: true) + CPUTiming.FetchCycles(0x02061800u, 3, thumb: true);
            // 020617fe: add     r0, r5, #0
            {
            // Copies the index into R0 as the first argument to FUN_02060D04.
            uint A_10 = ctx.R5, B_10 = 0u, R_10 = A_10 + B_10;
            ctx.C = R_10 < A_10; ctx.V = (int)((A_10 ^ R_10) & (B_10 ^ R_10)) < 0; ctx.R0 = R_10;
            }
            // 02061800: mov     r1, #0
            {
            uint resMov = 0u;
            ctx.N = (int)resMov < 0; ctx.Z = resMov == 0u; ctx.R1 = resMov;
            }
            // 02061802: bl      #0x2060d04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060d04u, thumb: true);
            ctx.R14 = 0x02061807;
            Recomp.PushActiveCall(0x02061806u);
            Funcs.FUN_02060D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061806u)) return;
            L1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061800u, 1, thumb: true);
            // Marks that at least one slot call was made, which later leads to FUN_02060A7C.
            ctx.R4 = 1;
            L2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061800u, 3, thumb: true);
            // 02061808: add     r5, #1
            ctx.R5 = ctx.R5 + 1;
            // 0206180a: cmp     r5, #4
            {
            uint L_11 = ctx.R5, R_11 = 4u, d_11 = L_11 - R_11;
            ctx.Z = d_11 == 0u;
            }
            // The signed less-than test N != V keeps looping while R5 < 4, so indexes 0, 1, 2 and
            // 3 are visited and the loop ends with R5 = 4.
            ctx.N = (int)(ctx.R5 - 4u) < 0;
            {
            uint L_12 = ctx.R5, R_12 = 4u, d_12 = L_12 - R_12;
            ctx.C = L_12 >= R_12; ctx.V = (int)((L_12 ^ R_12) & (L_12 ^ d_12)) < 0;
            }

            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020617eeu, thumb: true);
                goto L0;
            }
            // After the loop FUN_0205E480 is called, and its R0 result picks the next step.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061800u, 2, thumb: true);
            // 0206180e: bl      #0x205e480
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205e480u, thumb: true);
            ctx.R14 = 0x02061813;
            Recomp.PushActiveCall(0x02061812u);
            Funcs.FUN_0205E480(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061812u)) return;
            L3: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061800u, 2, thumb: true);
            // 02061812: cmp     r0, #0
            {
            // A nonzero result from FUN_0205E480 skips the slot-3 handling and goes to the R4 test
            // at L4.
            uint canary = ctx.R0;
            ctx.Z = canary == 0u;
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061828u, thumb: true);
            }
            else
            {
            // 02061816: ldr     r1, =0x219f804
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061800u, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061874u);
            // Same array base as R6 above; entry 3 is read as a signed byte.
            ctx.R1 = 35256324u;
            // 02061818: mov     r0, #3
            ctx.R0 = 3u;
            // 0206181a: ldrsb   r1, [r1, r0]
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            // 0206181c: cmp     r1, #0
            {
            uint L_13 = ctx.R1, R_13 = 0u, d_13 = L_13 - R_13;
            ctx.N = (int)d_13 < 0;
            ctx.C = L_13 >= R_13; ctx.V = (int)((L_13 ^ R_13) & (L_13 ^ d_13)) < 0;
            }

            // Negative entries branch past the call; 0 and positive values lead to FUN_02060D04(3,
            // 1) with R4 set to 1.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061828u, thumb: true);
            } else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061820u, 4, thumb: true);
            // 02061820: mov     r1, #1
            ctx.R1 = 1u;
            // 02061822: mov     r4, #1
            {
            uint resMov = 1u;
            ctx.N = (int)resMov < 0; ctx.Z = resMov == 0u; ctx.R4 = resMov;
            }
            // 02061824: bl      #0x2060d04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060d04u, thumb: true);
            ctx.R14 = 0x02061829;
            Recomp.PushActiveCall(0x02061828u);
            Funcs.FUN_02060D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061828u)) return;
            }
            }
            // Reached from every outcome of the slot-3 test, or by resume after that call.
            L4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061820u, 2, thumb: true);
            // 02061828: cmp     r4, #0
            {
            uint canary = ctx.R4;
            uint L_15 = canary, R_15 = 0u, d_15 = L_15 - R_15;
            ctx.N = (int)d_15 < 0; ctx.Z = d_15 == 0u;
            ctx.C = L_15 >= R_15; ctx.V = (int)((L_15 ^ R_15) & (L_15 ^ d_15)) < 0;
            }

            // R4 = 0 means no FUN_02060D04 call happened on any path, and FUN_02060A7C is skipped.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061832u, thumb: true);
            } else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061820u, 3, thumb: true);
            // 0206182c: mov     r0, #0
            {
            uint resMov = 0u;
            ctx.N = (int)resMov < 0; ctx.Z = resMov == 0u; ctx.R0 = resMov;
            }
            // 0206182e: bl      #0x2060a7c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060a7cu, thumb: true);
            ctx.R14 = 0x02061833;
            Recomp.PushActiveCall(0x02061832u);
            Funcs.FUN_02060A7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061832u)) return;
            }
            L5: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061820u, 2, thumb: true);
            // 02061832: bl      #0x2085ea4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02085ea4u, thumb: true);
            ctx.R14 = 0x02061837;
            Recomp.PushActiveCall(0x02061836u);
            Funcs.FUN_02085EA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061836u)) return;
            L6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061820u, 2, thumb: true);
            // 02061836: cmp     r0, #0
            {
            uint L_17 = ctx.R0, R_17 = 0u, d_17 = L_17 - R_17;
            ctx.Z = d_17 == 0u;
            ctx.C = L_17 >= R_17; ctx.V = (int)((L_17 ^ R_17) & (L_17 ^ d_17)) < 0;
            }

            // A zero result from FUN_02085EA4 goes to L8, which clears the two flag bits; any
            // other result calls FUN_02032B14 and then sets them.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206185au, thumb: true);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061820u, 3, thumb: true) + CPUTiming.FetchCycles(0x02061840u, 2, thumb: true);
            // 0206183a: ldr     r0, =0x219c9f0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061878u);
            // First argument is a base taken from the literal at 0x02061878; R1 and R2 are both 0.
            ctx.R0 = 35244528u;
            // 0206183c: mov     r1, #0
            ctx.R1 = 0u;
            // 0206183e: mov     r2, #0
            {
            uint resMov_22 = 0u;
            ctx.N = (int)resMov_22 < 0; ctx.Z = resMov_22 == 0u; ctx.R2 = resMov_22;
            }
            // 02061840: bl      #0x2032b14
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032b14u, thumb: true);
            ctx.R14 = 0x02061845;
            Recomp.PushActiveCall(0x02061844u);
            Funcs.FUN_02032B14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061844u)) return;
            L7: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02061840u, 11, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206187cu);
            // Sets bit 2 (value 4) of the word at offset 0x74 from the base loaded from the
            // literal at 0x0206187c, as a read-modify-write so the other bits stay.
            ctx.R1 = 35242104u;
            ctx.R0 = 4;
            ctx.R2 = Loads.Word(ctx.R1 + 0x74);
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write32(ctx.R1 + 0x74, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061880u);
            // Sets bit 3 (value 8) of the halfword at offset 0x24 from the base at literal
            // 0x02061880; only the low 16 bits of the OR result are stored.
            ctx.R1 = 35244460u;
            ctx.R0 = 8;
            ctx.R2 = Loads.Halfword(ctx.R1 + 0x24);
            uint t6 = ctx.R0 | ctx.R2;
            ctx.N = (int)t6 < 0;
            ctx.Z = t6 == 0u;
            ctx.R0 = t6;
            Memory.Write16(ctx.R1 + 0x24, (ushort)ctx.R0);
                // 02061858: pop     {r3-r7,pc}
                uint t9;
                {
                // pop {r3-r7,pc}: restores the registers saved on entry and takes the return
                // address from the sixth word.
                uint sp = ctx.R13, t8 = sp;
                ctx.R3 = Memory.Read32(t8);
                ctx.R4 = Memory.Read32(t8 + 4);
                ctx.R5 = Memory.Read32(t8 + 8);
                ctx.R6 = Memory.Read32(t8 + 12);
                ctx.R7 = Memory.Read32(t8 + 16);
                t9 = Memory.Read32(t8 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t8, 6, false);
                ctx.R13 = sp + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t9, (t9 & 1u) != 0);
                if ((t9 & ~1u) != _guestNextAddr)
                {
                    // A popped address inside this routine that starts a block jumps to that
                    // label; the remaining addresses from 0x020617e6 to 0x02061883 raise
                    // JumpError, and anything outside is passed to IndirectJump.
                    uint target = t9 & ~1u;
                    if (target == 0x020617eeu) goto L0;
                    if (target == 0x02061808u) goto L2;
                    if (target == 0x02061828u) goto L4;
                    if (target == 0x02061832u) goto L5;
                    if (target == 0x0206185au) goto L8;
                    if (target - 0x020617e6u < 0x9Eu)
                        throw Recomp.JumpError("FUN_020617E4", 0x02061858u, t9);
                    uint _addr = ctx.R14;
                    Recomp.IndirectJump(ctx, t9);
                    Recomp.TailJump(ctx, _addr, _guestNextAddr);
                }
                }
            // Sets the CPSR T bit (bit 5) from bit 0 of the popped address, so an odd address
            // leaves Thumb state on; the return keeps control from falling into L8.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((t9 & 1u) << 5), mask: 0xFF);
            return;
            // Clearing path: undoes the two bits the other path sets, bit 3 of the halfword at
            // +0x24 and bit 2 of the word at +0x74, using the same literal-pool bases.
            L8: ;
            uint t13;
            // The loop repeats this block only when the popped address is this block's own start,
            // 0x0206185a.
            do
            {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02061840u, 3, thumb: true) + CPUTiming.FetchCycles(0x02061860u, 8, thumb: true);
            // 0206185a: ldr     r1, =0x219c9ac
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02061880u);
            ctx.R1 = 35244460u;
            // 0206185c: mov     r0, #8
            ctx.R0 = 8;
            // 0206185e: ldrh    r2, [r1, #0x24]
            ctx.R2 = Loads.Halfword(ctx.R1 + 0x24);
            // 02061860: bic     r2, r0
            ctx.R2 = ctx.R2 & ~ctx.R0;
            // 02061862: strh    r2, [r1, #0x24]
            Memory.Write16(ctx.R1 + 0x24, (ushort)ctx.R2);
            // 02061864: ldr     r1, =0x219c078
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206187cu);
            ctx.R1 = 35242104u;
            // 02061866: mov     r0, #4
            ctx.R0 = 4;
            // 02061868: ldr     r2, [r1, #0x74]
            ctx.R2 = Loads.Word(ctx.R1 + 0x74);
            // 0206186a: bic     r2, r0
            uint t10 = ctx.R2 & ~ctx.R0;
            ctx.N = (int)t10 < 0;
            ctx.Z = t10 == 0u;
            ctx.R2 = t10;
            // 0206186c: str     r2, [r1, #0x74]
            Memory.Write32(ctx.R1 + 0x74, ctx.R2);
            // 0206186e: pop     {r3-r7,pc}
            uint sp = ctx.R13, t12 = sp;
            ctx.R3 = Memory.Read32(t12);
            ctx.R4 = Memory.Read32(t12 + 4);
            ctx.R5 = Memory.Read32(t12 + 8);
            ctx.R6 = Memory.Read32(t12 + 12);
            ctx.R7 = Memory.Read32(t12 + 16);
            t13 = Memory.Read32(t12 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t12, 6, false);
            ctx.R13 = sp + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(t13, (t13 & 1u) != 0);
            // Matching the entry LR is a normal return and jumps to L9 for the CPSR update.
            if ((t13 & ~1u) == _guestNextAddr) goto L9;
            uint target = t13 & ~1u;
            if (target == 0x020617eeu) goto L0;
            if (target == 0x02061808u) goto L2;
            if (target == 0x02061828u) goto L4;
            if (target == 0x02061832u) goto L5;
            } while ((t13 & ~1u) == 0x0206185au);
            // Targets from 0x020617e6 to 0x02061883 with no label raise JumpError; others become
            // an indirect jump followed by TailJump.
            if ((t13 & ~1u) - 0x020617e6u < 0x9Eu)
                throw Recomp.JumpError("FUN_020617E4", 0x0206186eu, t13);
            uint _retAddr = ctx.R14;
            Recomp.IndirectJump(ctx, t13);
            Recomp.TailJump(ctx, _retAddr, _guestNextAddr);
            L9: ;
            // 0206186e: pop     {r3-r7,pc}
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((t13 & 1u) << 5), mask: 0xFF);
        }

        /// <summary>
        /// Stores R0 into the word at offset 0x30 from the base loaded from the literal at
        /// 0x0206188c and returns through LR; no registers are saved and R1 is left holding that
        /// base.
        /// </summary>
        public static void FUN_02061884(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02061884u);
            uint _guestNextAddr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061880u, 3, thumb: true);
            Recomp.NoteBlock(ctx, 0x02061884u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02061884u);
        // 02061884: ldr     r1, =0x219c0f8
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206188cu);
            ctx.R1 = 35242232u;
            // 02061886: str     r0, [r1, #0x30]
            Memory.Write32(ctx.R1 + 0x30, ctx.R0);
                // 02061888: bx      lr
                {
                // bx lr: bit 0 of LR picks Thumb or ARM timing for the jump; a target other than
                // the entry LR inside 0x02061886..0x0206188f raises JumpError, and any other goes
                // to IndirectJump and TailJump.
                uint retAddr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0);
                if ((retAddr & ~1u) != _guestNextAddr)
                {
                    if ((retAddr & ~1u) - 0x02061886u < 0x0Au)
                        throw Recomp.JumpError("FUN_02061884", 0x02061888u, retAddr);
                    uint _addr = ctx.R14;
                    Recomp.IndirectJump(ctx, retAddr);
                    Recomp.TailJump(ctx, _addr, _guestNextAddr);
                }
                }
                // 02061888: bx      lr
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), mask: 0xFF);
        }

        /// <summary>
        /// Sets bit 16 of the word at offset 0x74 from the base at literal 0x020618ac when R0 is
        /// nonzero and clears it when R0 is zero, then returns through LR. Example: a word of
        /// 0x00010004 with R0 = 0 is stored back as 0x00000004, and with R0 = 7 a word of
        /// 0x00000004 becomes 0x00010004. This is the same word whose bit 2 FUN_020617E4 sets and
        /// clears.
        /// </summary>
        public static void FUN_02061890(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02061890u);
            uint _guestNextAddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Resume can land at 0x020618a0 or at the shared store at 0x020618a8; at L1 the
                // store uses whatever R0 and R1 already hold.
                if (Recomp.TakePendingResume(0x020618a0u)) goto L0;
                if (Recomp.TakePendingResume(0x020618a8u)) goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061880u, 2, thumb: true);
            Recomp.NoteBlock(ctx, 0x02061890u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02061890u);
        // 02061890: cmp     r0, #0
        // 02061892: beq     #0x20618a0
            {
            uint L_7 = ctx.R0, R_7 = 0u, d_7 = L_7 - R_7;
            ctx.Z = d_7 == 0u;
            ctx.C = L_7 >= R_7; ctx.V = (int)((L_7 ^ R_7) & (L_7 ^ d_7)) < 0;
            }

            // Zero input takes the clearing path at L0; nonzero falls into the setting path below.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020618a0u, thumb: true);
            } else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061880u, 6, thumb: true);
        // 02061894: ldr     r1, =0x219c078
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020618acu);
            ctx.R1 = 35242104u;
            // 02061896: mov     r0, #1
            ctx.R0 = 1u;
            // 02061898: ldr     r2, [r1, #0x74]
            ctx.R2 = Loads.Word(ctx.R1 + 0x74);
            // 0206189a: lsl     r0, r0, #0x10
            uint t3 = ctx.R0 << 16;
            // With R0 = 1 the bit shifted out (bit 16) is 0, so C is cleared and R0 becomes
            // 0x10000.
            ctx.C = (ctx.R0 & 0x10000u) != 0; ctx.R0 = t3;
            // 0206189c: orr     r0, r2
            uint o = ctx.R0 | ctx.R2;
            ctx.N = (int)o < 0;
            ctx.Z = o == 0u;
            ctx.R0 = o;
            // 0206189e: b       #0x20618a8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020618a8u, thumb: true);
            // Jumps over the clearing path; R1 already holds the base that the shared store at L1
            // needs.
            goto L1;
            }
        // 020618a0: ldr     r1, =0x219c078
        L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020618a0u, 4, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020618acu);
            ctx.R1 = 35242104u;
            // 020618a2: ldr     r0, =0xFFFEFFFF
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020618b0u);
            // Per the ldr comment this is 0xFFFEFFFF, all bits but bit 16, so the AND clears only
            // that bit.
            ctx.R0 = 4294901759u;
            // 020618a4: ldr     r2, [r1, #0x74]
            ctx.R2 = Loads.Word(ctx.R1 + 0x74);
            // 020618a6: and     r0, r2
            uint t5 = ctx.R0 & ctx.R2;
            ctx.N = (int)t5 < 0;
            ctx.Z = t5 == 0u;
            ctx.R0 = t5;
            L1: ;

            uint t6, t7;
            // The store-and-return block repeats only when LR points back at 0x020618a8 itself,
            // while LR at 0x020618a0 reruns the clearing path.
            do
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020618a0u, 2, thumb: true);
            // 020618a8: str     r0, [r1, #0x74]
            Memory.Write32(ctx.R1 + 0x74, ctx.R0);
                // 020618aa: bx      lr
                t6 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t6, (t6 & 1u) != 0);
                if ((t6 & ~1u) == _guestNextAddr) goto L2;
                t7 = t6 & ~1u;
                if (t7 == 0x020618a0u) goto L0;
            } while (t7 == 0x020618a8u);
            // Other addresses from 0x02061892 to 0x020618b3 raise JumpError; outside that range
            // control passes to IndirectJump and then TailJump.
            if ((t6 & ~1u) - 0x02061892u < 0x22u)
                throw Recomp.JumpError("FUN_02061890", 0x020618aau, t6);
            uint _addr = ctx.R14;
            Recomp.IndirectJump(ctx, t6);
            Recomp.TailJump(ctx, _addr, _guestNextAddr);
            L2: ;
            // 020618aa: bx      lr
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), mask: 0xFF);
        }
    }
}
