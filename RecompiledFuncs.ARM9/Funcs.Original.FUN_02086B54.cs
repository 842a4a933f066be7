/*
 * Runs a guest routine on the RecompContext registers. It picks one of two sequences depending on
 * whether R0 is zero, and each sequence first calls FUN_0205CEA8 with a base value in R1, then
 * tests a halfword flag at fixed address 35242132. When the flag is set, it calls FUN_02086B18 to
 * get an index and maps that index through a halfword table or a byte jump table. It then runs a
 * chain of calls that fill a buffer in its 32-byte stack frame and clears the flag before
 * returning; when the flag is clear, it makes one more FUN_0205CEA8 call with R1 = 268 and leaves
 * the flag alone. Cycle costs go to Scheduler.Cycles throughout, and every label also serves as a
 * resume point for unwinding.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its selector in ctx.R0 and uses ctx.R13 as the guest stack pointer; R4, R5 and R6
        /// are saved and restored around the body, and the return address saved from R14 decides
        /// where the epilogue goes.
        /// </summary>
        public static void FUN_02086B54(RecompContext ctx)
        {
            // Records entry at the routine's own address before anything else, on resumed entries
            // as well as fresh ones.
            Recomp.NoteEntry(34106196);
            // Bit 0 of the incoming return address carries the Thumb state, so it is masked off
            // here; the epilogue compares the popped return address against this value to
            // recognise a plain return.
            uint returnSentinel = ctx.R14 & ~(uint)0x1;
            // On re-entry with a resume pending, control jumps to the label whose address matches
            // the recorded one, skipping the prologue, so the stack frame from the earlier entry
            // must still be in place; each value tested equals the hex in a label name, e.g.
            // 34106216 is L_2086B68, just after the first call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34106216)) goto L_2086B68;
                if (Recomp.TakePendingResume(34106232)) goto L_2086B78;
                if (Recomp.TakePendingResume(34106254)) goto L_2086B8E;
                if (Recomp.TakePendingResume(34106270)) goto L_2086B9E;
                if (Recomp.TakePendingResume(34106280)) goto L_2086BA8;
                if (Recomp.TakePendingResume(34106286)) goto L_2086BAE;
                if (Recomp.TakePendingResume(34106294)) goto L_2086BB6;
                if (Recomp.TakePendingResume(34106300)) goto L_2086BBC;
                if (Recomp.TakePendingResume(34106306)) goto L_2086BC2;
                if (Recomp.TakePendingResume(34106314)) goto L_2086BCA;
                if (Recomp.TakePendingResume(34106320)) goto L_2086BD0;
                if (Recomp.TakePendingResume(34106326)) goto L_2086BD6;
                if (Recomp.TakePendingResume(34106330)) goto L_2086BDA;
                if (Recomp.TakePendingResume(34106338)) goto L_2086BE2;
                if (Recomp.TakePendingResume(34106344)) goto L_2086BE8;
                if (Recomp.TakePendingResume(34106356)) goto L_2086BF4;
                if (Recomp.TakePendingResume(34106372)) goto L_2086C04;
                if (Recomp.TakePendingResume(34106392)) goto L_2086C18;
                if (Recomp.TakePendingResume(34106402)) goto L_2086C22;
                if (Recomp.TakePendingResume(34106408)) goto L_2086C28;
                if (Recomp.TakePendingResume(34106416)) goto L_2086C30;
                if (Recomp.TakePendingResume(34106422)) goto L_2086C36;
                if (Recomp.TakePendingResume(34106428)) goto L_2086C3C;
                if (Recomp.TakePendingResume(34106432)) goto L_2086C40;
                if (Recomp.TakePendingResume(34106434)) goto L_2086C42;
                if (Recomp.TakePendingResume(34106438)) goto L_2086C46;
                if (Recomp.TakePendingResume(34106444)) goto L_2086C4C;
            }
            // Charges the fetch cost of the first block and services any scheduler event that has
            // come due before the body runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(34106176, 4, true);
            Recomp.NoteBlock(ctx, 34106196);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34106196);
            // Pushes R4, R5, R6 and R14 in ascending order below the stack pointer, matching the
            // load order in the epilogue; the sequential-access saving is then taken off the
            // cycles already charged.
            uint sp = ctx.R13;
            uint pushBase = sp - 16u;
            Memory.Write32(pushBase, ctx.R4);
            Memory.Write32(pushBase + 4u, ctx.R5);
            Memory.Write32(pushBase + 8u, ctx.R6);
            Memory.Write32(pushBase + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);
            // The stack pointer drops by 16 for the saved registers and by another 32 for a local
            // frame; buffers at R13 and at R13+16 are used later, and the epilogue undoes both
            // steps.
            ctx.R13 = sp - 16u;
            ctx.R13 -= 32u;
            uint R0 = ctx.R0;
            // Any nonzero R0 takes the second sequence at L_2086BE8 with base value 331, while
            // zero falls through to the first sequence with base 330.
            ctx.Z = R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34106344, true);
                goto L_2086BE8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34106176, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34106208, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34106448);
            // R4 keeps 330 as a base for later arithmetic; R5 gets zero and stays zero through
            // this sequence, supplying zero arguments to later calls.
            ctx.R4 = 330;
            ctx.R0 = 0;
            uint R40 = ctx.R4;
            uint R41 = 0u;
            uint R42 = R40 + R41;
            // Adding zero sets the flags as a flag-setting move would: C and V always end up
            // clear, and N and Z come from the next value.
            ctx.C = R42 < R40;
            ctx.V = ((R40 ^ R42) & (R41 ^ R42)) >> 31 != 0;
            ctx.R1 = R42;
            uint R02 = 0u;
            ctx.N = (R02 >> 31) != 0;
            ctx.Z = R02 == 0u;
            ctx.R5 = R02;
            // First call: FUN_0205CEA8 with R0 = 0 and R1 = 330. R14 gets the next label's address
            // with bit 0 set, and the active-call push and pop bracket the call so an unwind can
            // resume at 34106216.
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 34106217u;
            Recomp.PushActiveCall(34106216);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and cannot resume here, the routine returns at once,
            // skipping the epilogue and leaving its stack frame in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106216)) return;
        L_2086B68: // 0x02086b68:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106208, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34106452);
            // Reads the halfword flag at fixed address 35242132; zero sends control to L_2086BE2,
            // which makes only one more FUN_0205CEA8 call, with R1 = 330 - 62 = 268.
            ctx.R0 = 35242132;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint R01 = ctx.R0;
            uint R13 = 0u;
            var R2 = R01 - R13;
            ctx.Z = R2 == 0u;
            ctx.C = R01 >= R13;
            ctx.V = ((R01 ^ R13) & (R01 ^ R2)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34106338, true);
                goto L_2086BE2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34106208, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34106456);
            // With the flag set, FUN_02086B18 is called with R0 = 34536094 and R1 = 7, and its R0
            // result is used as an index below.
            ctx.R0 = 34536094;
            uint R03 = 7u;
            ctx.N = (R03 >> 31) != 0;
            ctx.Z = R03 == 0u;
            ctx.R1 = R03;
            Scheduler.Cycles += CPUTiming.JumpCycles(34106136, true);
            ctx.R14 = 34106233u;
            Recomp.PushActiveCall(34106232);
            Funcs.FUN_02086B18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106232)) return;
        L_2086B78: // 0x02086b78:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106208, 2, true);
            uint R04 = ctx.R0;
            uint R14 = 5u;
            var R22 = R04 - R14;
            ctx.Z = R22 == 0u;
            ctx.C = R04 >= R14;
            ctx.V = ((R04 ^ R14) & (R04 ^ R22)) >> 31 != 0;
            // Carry set and not zero after subtracting 5 means an unsigned R0 above 5; such values
            // go to L_2086BD0, which passes R1 = 268, while 0 to 5 go through the byte jump table.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34106320, true);
                goto L_2086BD0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34106208, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34106240, 4, true);
            uint R05 = ctx.R0;
            uint R15 = 0u;
            // R1 becomes index + 34106242, and the byte at R1 + 6 gives a branch offset; for index
            // 2 the byte is read from 34106250.
            uint R23 = R05 + R15;
            ctx.V = ((R05 ^ R23) & (R15 ^ R23)) >> 31 != 0;
            ctx.R1 = R23;
            ctx.R1 += 34106242u;
            ctx.R1 = Memory.Read8(ctx.R1 + 6u);
            // Shifting left 16 and then arithmetically right 16 sign-extends a halfword, but a
            // byte is at most 255, so the value comes back unchanged; C takes bit 15 of the
            // shifted value, which is always zero.
            ctx.R1 <<= 16;
            uint R12 = (uint)((int)ctx.R1 >> 16);
            ctx.C = (ctx.R1 & 0x8000u) != 0;
            ctx.R1 = R12;
            // The target is 34106250 plus the table byte, with bit 0 masked: an offset of 4 or 5
            // reaches L_2086B8E, 50 or 51 reaches L_2086BBC, and any other offset throws
            // SwitchError.
            uint R06 = 34106250u + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(R06, true);
            uint _switchKey006 = R06 & ~(uint)0x1;
            if (_switchKey006 == 34106254) goto L_2086B8E;
            if (_switchKey006 == 34106300) goto L_2086BBC;
            throw Recomp.SwitchError("FUN_02086B54", 34106246, R06);
        L_2086B8E: // 0x02086b8e:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106240, 8, true);
            // Index times two selects a halfword entry in the table at 34536006; e.g. index 3
            // reads 34536012. The entry is kept in R4 for the calls that follow.
            ctx.R1 = ctx.R0 << 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34106460);
            ctx.R0 = 34536006;
            ctx.R2 = ctx.R5;
            ctx.R4 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R1 = 1;
            uint R07 = ctx.R4;
            uint R16 = 0u;
            uint R24 = R07 + R16;
            ctx.N = (R24 >> 31) != 0;
            ctx.Z = R24 == 0u;
            ctx.C = R24 < R07;
            ctx.V = ((R07 ^ R24) & (R16 ^ R24)) >> 31 != 0;
            ctx.R0 = R24;
            // FUN_02075C14 receives R0 = the table entry, R1 = 1 and R2 = R5, which is zero.
            Scheduler.Cycles += CPUTiming.JumpCycles(34036756, true);
            ctx.R14 = 34106271u;
            Recomp.PushActiveCall(34106270);
            Funcs.FUN_02075C14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106270)) return;
        L_2086B9E: // 0x02086b9e:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106240, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34106272, 4, true);
            // R6 points at the buffer 16 bytes above the stack pointer, inside the local frame;
            // FUN_0203C8C0 gets that pointer in R0 and the table entry in R1.
            ctx.R6 = ctx.R13 + 16u;
            ctx.R0 = ctx.R6;
            uint R08 = ctx.R4;
            uint R17 = 0u;
            uint R25 = R08 + R17;
            ctx.N = (R25 >> 31) != 0;
            ctx.Z = R25 == 0u;
            ctx.C = R25 < R08;
            ctx.V = ((R08 ^ R25) & (R17 ^ R25)) >> 31 != 0;
            ctx.R1 = R25;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
            ctx.R14 = 34106281u;
            Recomp.PushActiveCall(34106280);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106280)) return;
        L_2086BA8: // 0x02086ba8:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106272, 3, true);
            // The same buffer pointer in R6 is passed alone to FUN_020750A0.
            uint R09 = ctx.R6;
            uint R18 = 0u;
            uint R26 = R09 + R18;
            ctx.N = (R26 >> 31) != 0;
            ctx.Z = R26 == 0u;
            ctx.C = R26 < R09;
            ctx.V = ((R09 ^ R26) & (R18 ^ R26)) >> 31 != 0;
            ctx.R0 = R26;
            Scheduler.Cycles += CPUTiming.JumpCycles(34033824, true);
            ctx.R14 = 34106287u;
            Recomp.PushActiveCall(34106286);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106286)) return;
        L_2086BAE: // 0x02086bae:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106272, 4, true);
            // The R0 result of FUN_020750A0 moves to R1, and FUN_02025A28 is called with R0 = 10.
            uint R010 = ctx.R0;
            uint R19 = 0u;
            uint R27 = R010 + R19;
            ctx.C = R27 < R010;
            ctx.V = ((R010 ^ R27) & (R19 ^ R27)) >> 31 != 0;
            ctx.R1 = R27;
            uint R011 = 10u;
            ctx.N = (R011 >> 31) != 0;
            ctx.Z = R011 == 0u;
            ctx.R0 = R011;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            ctx.R14 = 34106295u;
            Recomp.PushActiveCall(34106294);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106294)) return;
        L_2086BB6: // 0x02086bb6:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106272, 3, true);
            // Sets R0 = R5 (zero) and R1 = 223, then joins L_2086BD6, which makes the shared
            // FUN_0205CEA8 call.
            uint R012 = ctx.R5;
            uint R110 = 0u;
            uint R28 = R012 + R110;
            ctx.C = R28 < R012;
            ctx.V = ((R012 ^ R28) & (R110 ^ R28)) >> 31 != 0;
            ctx.R0 = R28;
            uint R013 = 223u;
            ctx.N = (R013 >> 31) != 0;
            ctx.Z = R013 == 0u;
            ctx.R1 = R013;
            Scheduler.Cycles += CPUTiming.JumpCycles(34106326, true);
            goto L_2086BD6;
        L_2086BBC: // 0x02086bbc:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106272, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34106304, 1, true);
            uint R014 = 1u;
            ctx.N = (R014 >> 31) != 0;
            ctx.Z = R014 == 0u;
            ctx.R0 = R014;
            Scheduler.Cycles += CPUTiming.JumpCycles(34035776, true);
            ctx.R14 = 34106307u;
            Recomp.PushActiveCall(34106306);
            Funcs.FUN_02075840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106306)) return;
        L_2086BC2: // 0x02086bc2:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106304, 4, true);
            ctx.R0 = 11u;
            uint R015 = 1u;
            ctx.N = (R015 >> 31) != 0;
            ctx.Z = R015 == 0u;
            ctx.R1 = R015;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648, true);
            ctx.R14 = 34106315u;
            Recomp.PushActiveCall(34106314);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106314)) return;
        L_2086BCA: // 0x02086bca:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106304, 3, true);
            uint R016 = ctx.R5;
            uint R111 = 0u;
            uint R29 = R016 + R111;
            ctx.C = R29 < R016;
            ctx.V = ((R016 ^ R29) & (R111 ^ R29)) >> 31 != 0;
            ctx.R0 = R29;
            uint R017 = 224u;
            ctx.N = (R017 >> 31) != 0;
            ctx.Z = R017 == 0u;
            ctx.R1 = R017;
            Scheduler.Cycles += CPUTiming.JumpCycles(34106326, true);
            goto L_2086BD6;
        L_2086BD0: // 0x02086bd0:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106304, 3, true);
            // For an index above 5, R1 = 67 shifted left 2 = 268 and R0 = 0; C takes bit 30 of 67,
            // which is clear.
            ctx.R1 = 67u;
            ctx.R0 = 0u;
            uint R018 = ctx.R1 << 2;
            ctx.N = (R018 >> 31) != 0;
            ctx.Z = R018 == 0u;
            ctx.C = (ctx.R1 & 0x40000000u) != 0u;
            ctx.R1 = R018;
        L_2086BD6: // 0x02086bd6:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106304, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 34106331u;
            Recomp.PushActiveCall(34106330);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106330)) return;
        L_2086BDA: // 0x02086bda:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106304, 3, true);
            // Every flag-set case of both sequences ends here; the scheduler is checked again,
            // then a zero halfword is written to 35242132, clearing the flag before the epilogue.
            Scheduler.Cycles += CPUTiming.FetchCycles(34106336, 1, true);
            Recomp.NoteBlock(ctx, 34106330);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34106330);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34106452);
            ctx.R0 = 35242132;
            uint R019 = 0u;
            ctx.N = (R019 >> 31) != 0;
            ctx.Z = R019 == 0u;
            ctx.R1 = R019;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34106444, true);
            goto L_2086C4C;
        L_2086BE2: // 0x02086be2:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106336, 3, true);
            // Flag clear in the first sequence: R0 = 0 and R4 goes from 330 to 268, which
            // L_2086C46 then passes as R1.
            ctx.R0 = ctx.R5;
            ctx.R4 -= 62u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34106438, true);
            goto L_2086C46;
        L_2086BE8: // 0x02086be8:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106336, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34106464);
            ctx.R4 = 331;
            ctx.R0 = 0;
            uint R020 = ctx.R4;
            uint R112 = 0u;
            uint R210 = R020 + R112;
            ctx.C = R210 < R020;
            ctx.V = ((R020 ^ R210) & (R112 ^ R210)) >> 31 != 0;
            ctx.R1 = R210;
            uint R021 = 0u;
            ctx.N = (R021 >> 31) != 0;
            ctx.Z = R021 == 0u;
            ctx.R6 = R021;
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 34106357u;
            Recomp.PushActiveCall(34106356);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106356)) return;
        L_2086BF4: // 0x02086bf4:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106336, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34106452);
            // Same flag check as before; zero goes to L_2086C42, where 331 - 63 gives R1 = 268
            // again.
            ctx.R0 = 35242132;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint R022 = ctx.R0;
            uint R113 = 0u;
            uint R211 = R022 - R113;
            ctx.Z = R211 == 0u;
            ctx.C = R022 >= R113;
            ctx.V = ((R022 ^ R113) & (R022 ^ R211)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34106434, true);
                goto L_2086C42;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34106336, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34106368, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34106468);
            // With the flag set, FUN_02086B18 is called with R0 = 34536124 and R1 = 8, and the
            // index it returns is used on the halfword table at 34536172.
            ctx.R0 = 34536124;
            uint R023 = 8u;
            ctx.N = (R023 >> 31) != 0;
            ctx.Z = R023 == 0u;
            ctx.R1 = R023;
            Scheduler.Cycles += CPUTiming.JumpCycles(34106136, true);
            ctx.R14 = 34106373u;
            Recomp.PushActiveCall(34106372);
            Funcs.FUN_02086B18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106372)) return;
        L_2086C04: // 0x02086c04:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106368, 5, true);
            // Index times two addresses that table; e.g. index 4 reads 34536180. A zero entry
            // skips the buffer calls and goes to L_2086C36.
            ctx.R1 = ctx.R0 << 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34106472);
            ctx.R0 = 34536172;
            ctx.R5 = Loads.Halfword(ctx.R0 + ctx.R1);
            uint R024 = ctx.R5;
            ctx.Z = R024 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34106422, true);
                goto L_2086C36;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34106368, 5, true);
            // For a nonzero entry, FUN_02075C14 gets R0 = the entry, R1 = 1 and R2 = R6 (zero).
            ctx.R0 = ctx.R5;
            ctx.R1 = 1;
            uint R025 = ctx.R6;
            uint R114 = 0u;
            uint R212 = R025 + R114;
            ctx.N = (R212 >> 31) != 0;
            ctx.Z = R212 == 0u;
            ctx.C = R212 < R025;
            ctx.V = ((R025 ^ R212) & (R114 ^ R212)) >> 31 != 0;
            ctx.R2 = R212;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036756, true);
            ctx.R14 = 34106393u;
            Recomp.PushActiveCall(34106392);
            Funcs.FUN_02075C14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106392)) return;
        L_2086C18: // 0x02086c18:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106368, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34106400, 1, true);
            // This sequence uses the buffer at the stack pointer itself, held in R4, so R4 no
            // longer holds 331 from here on; the calls mirror the first sequence's buffer chain.
            ctx.R4 = ctx.R13;
            ctx.R0 = ctx.R4;
            uint R026 = ctx.R5;
            uint R115 = 0u;
            uint R213 = R026 + R115;
            ctx.N = (R213 >> 31) != 0;
            ctx.Z = R213 == 0u;
            ctx.C = R213 < R026;
            ctx.V = ((R026 ^ R213) & (R115 ^ R213)) >> 31 != 0;
            ctx.R1 = R213;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
            ctx.R14 = 34106403u;
            Recomp.PushActiveCall(34106402);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106402)) return;
        L_2086C22: // 0x02086c22:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106400, 3, true);
            uint R027 = ctx.R4;
            uint R116 = 0u;
            uint R214 = R027 + R116;
            ctx.N = (R214 >> 31) != 0;
            ctx.Z = R214 == 0u;
            ctx.C = R214 < R027;
            ctx.V = ((R027 ^ R214) & (R116 ^ R214)) >> 31 != 0;
            ctx.R0 = R214;
            Scheduler.Cycles += CPUTiming.JumpCycles(34033824, true);
            ctx.R14 = 34106409u;
            Recomp.PushActiveCall(34106408);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106408)) return;
        L_2086C28: // 0x02086c28:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106400, 4, true);
            uint R028 = ctx.R0;
            uint R117 = 0u;
            uint R215 = R028 + R117;
            ctx.C = R215 < R028;
            ctx.V = ((R028 ^ R215) & (R117 ^ R215)) >> 31 != 0;
            ctx.R1 = R215;
            uint R029 = 10u;
            ctx.N = (R029 >> 31) != 0;
            ctx.Z = R029 == 0u;
            ctx.R0 = R029;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            ctx.R14 = 34106417u;
            Recomp.PushActiveCall(34106416);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106416)) return;
        L_2086C30: // 0x02086c30:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106400, 3, true);
            // Sets R0 = R6 (zero) and R1 = 223, then jumps to the shared call at L_2086C3C.
            uint R030 = ctx.R6;
            uint R118 = 0u;
            uint R216 = R030 + R118;
            ctx.C = R216 < R030;
            ctx.V = ((R030 ^ R216) & (R118 ^ R216)) >> 31 != 0;
            ctx.R0 = R216;
            uint R031 = 223u;
            ctx.N = (R031 >> 31) != 0;
            ctx.Z = R031 == 0u;
            ctx.R1 = R031;
            Scheduler.Cycles += CPUTiming.JumpCycles(34106428, true);
            goto L_2086C3C;
        L_2086C36: // 0x02086c36:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106400, 3, true);
            // On this path R4 still holds 331, so R1 becomes 268, with R0 = 0.
            ctx.R4 -= 63u;
            ctx.R0 = ctx.R6;
            uint R032 = ctx.R4;
            uint R119 = 0u;
            uint R217 = R032 + R119;
            ctx.N = (R217 >> 31) != 0;
            ctx.Z = R217 == 0u;
            ctx.C = R217 < R032;
            ctx.V = ((R032 ^ R217) & (R119 ^ R217)) >> 31 != 0;
            ctx.R1 = R217;
        L_2086C3C: // 0x02086c3c:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106400, 2, true);
            // Shared FUN_0205CEA8 call for the flag-set cases of the second sequence; afterwards
            // L_2086C40 branches back to L_2086BDA to clear the flag.
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 34106433u;
            Recomp.PushActiveCall(34106432);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106432)) return;
        L_2086C40: // 0x02086c40:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106432, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34106330, true);
            goto L_2086BDA;
        L_2086C42: // 0x02086c42:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106432, 2, true);
            // R4 still holds 331 on this path, so the subtraction leaves 268.
            ctx.R0 = ctx.R6;
            ctx.R4 -= 63u;
        L_2086C46: // 0x02086c46:0
            Scheduler.Cycles += CPUTiming.FetchCycles(34106432, 3, true);
            // Final call for both flag-clear paths: FUN_0205CEA8 with R0 = 0 and R1 = 268.
            uint R033 = ctx.R4;
            uint R120 = 0u;
            uint R218 = R033 + R120;
            ctx.N = (R218 >> 31) != 0;
            ctx.Z = R218 == 0u;
            ctx.C = R218 < R033;
            ctx.V = ((R033 ^ R218) & (R120 ^ R218)) >> 31 != 0;
            ctx.R1 = R218;
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 34106445u;
            Recomp.PushActiveCall(34106444);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106444)) return;
        L_2086C4C: // 0x02086c4c:0
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(34106432, 2, true);
            ctx.R13 += 32u;
            uint R034 = ctx.R13;
            var R219 = R034;
            ctx.R4 = Memory.Read32(R219);
            ctx.R5 = Memory.Read32(R219 + 4u);
            ctx.R6 = Memory.Read32(R219 + 8u);
            uint target = Memory.Read32(R219 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R219, 4, false);
            ctx.R13 = R034 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A return address equal to the caller's, ignoring bit 0, ends the routine normally
            // through L_return.
            if ((target & ~(uint)0x1) == returnSentinel) goto L_return;
            // Any other address that matches a label here is taken as a branch inside the routine;
            // the comparisons are nested by address range.
            uint _switchKey0 = target & ~(uint)0x1;
            if (_switchKey0 <= 34106338)
            {
                if (_switchKey0 <= 34106320)
                {
                    if (_switchKey0 == 34106254) goto L_2086B8E;
                    if (_switchKey0 == 34106300) goto L_2086BBC;
                    if (_switchKey0 == 34106320) goto L_2086BD0;
                }
                else
                {
                    if (_switchKey0 == 34106326) goto L_2086BD6;
                    if (_switchKey0 == 34106330) goto L_2086BDA;
                    if (_switchKey0 == 34106338) goto L_2086BE2;
                }
            }
            else
            {
                if (_switchKey0 <= 34106428)
                {
                    if (_switchKey0 == 34106344) goto L_2086BE8;
                    if (_switchKey0 == 34106422) goto L_2086C36;
                    if (_switchKey0 == 34106428) goto L_2086C3C;
                }
                else
                {
                    if (_switchKey0 == 34106434) goto L_2086C42;
                    if (_switchKey0 == 34106438) goto L_2086C46;
                    if (_switchKey0 == 34106444) goto L_2086C4C;
                }
            }
            // Addresses from 34106198 up to 34106475 that match no label throw JumpError; the
            // unsigned subtraction wraps for addresses below 34106198, so they fail the test and
            // fall through.
            if ((target & ~(uint)0x1) - 34106198u < 278u) throw Recomp.JumpError("FUN_02086B54", 34106446, target);
            // Any address outside this routine goes to Recomp.IndirectJump, and TailJump is then
            // given the R14 value from before that jump together with the entry sentinel.
            uint savedR14 = ctx.R14;
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, savedR14, returnSentinel);
        // CPSR bit 5, the Thumb bit, is set from bit 0 of the return address.
        L_return:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((target & 1u) << 5), 0xFF);
        }
    }
}
#pragma warning restore
