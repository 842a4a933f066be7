/*
 * Runs a Thumb routine that saves R3–R7 and the return address, asks FUN_02003D68 and FUN_02003D5C
 * for two values with R0 = 0, rounds them to 32-byte boundaries and passes the span between them
 * to FUN_0202681C in two pieces. All but the top 0x7D000 bytes go with 0x021286D8 and R1 = 0, and
 * the top 0x7D000 bytes go with 0x021286FC and R1 = 1; each piece is followed by FUN_02026844 on
 * the same address. A later FUN_020037DC result chooses the path. Zero passes 0x02128720 with R1 =
 * 2 and a zero start and length; any other value repeats the lookup with R0 = 2 and passes that
 * rounded span with 0x02128720. Each call site is also a resume label, so a pending resume
 * re-enters after the matching call without replaying earlier steps. Both exits pop the frame and
 * dispatch on the popped return address.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;


public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments and results travel in ctx registers, and R14 holds the caller's return address
        /// with bit 0 set for Thumb.
        /// </summary>
        public static void FUN_02026E54(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02026E54);
            // The entry return address, with the Thumb bit cleared; both exits compare the popped
            // link value against it to tell a plain return from a redirected one.
            uint ra = (uint)ctx.R14 & 0xFFFFFFFEu;
            // A pending resume jumps straight to the label after the call it belongs to and skips
            // the prologue, so the stack frame and R4–R7 must already hold what that point
            // expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02026E5A)) goto L_02026E5A;
                if (Recomp.TakePendingResume(0x02026E62)) goto L_02026E62;
                if (Recomp.TakePendingResume(0x02026E6A)) goto L_02026E6A;
                if (Recomp.TakePendingResume(0x02026E7E)) goto L_02026E7E;
                if (Recomp.TakePendingResume(0x02026E8E)) goto L_02026E8E;
                if (Recomp.TakePendingResume(0x02026E94)) goto L_02026E94;
                if (Recomp.TakePendingResume(0x02026EA4)) goto L_02026EA4;
                if (Recomp.TakePendingResume(0x02026EAA)) goto L_02026EAA;
                if (Recomp.TakePendingResume(0x02026EAE)) goto L_02026EAE;
                if (Recomp.TakePendingResume(0x02026EB8)) goto L_02026EB8;
                if (Recomp.TakePendingResume(0x02026EC0)) goto L_02026EC0;
                if (Recomp.TakePendingResume(0x02026ED0)) goto L_02026ED0;
                if (Recomp.TakePendingResume(0x02026EE2)) goto L_02026EE2;
                if (Recomp.TakePendingResume(0x02026EE8)) goto L_02026EE8;
                if (Recomp.TakePendingResume(0x02026EEA)) goto L_02026EEA;
                if (Recomp.TakePendingResume(0x02026EF6)) goto L_02026EF6;
            }
            // Each block first adds its fetch cost to Scheduler.Cycles, so the event check below
            // includes the code about to run.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026E40, 3, true);
            Recomp.NoteBlock(ctx, 0x02026E54);
            // Scheduled events run once the cycle count reaches the next deadline, before this
            // routine changes any state.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02026E54);
            uint lr = (uint)ctx.R13;
            // The frame is six words below SP: R3, R4, R5, R6, R7 and R14 at offsets 0 to 20, the
            // layout that both exits read back.
            uint r2 = (uint)(lr - 0x18);
            Memory.Write32(r2, (uint)ctx.R3);
            Memory.Write32(r2 + 4, (uint)ctx.R4);
            Memory.Write32(r2 + 8, (uint)ctx.R5);
            Memory.Write32(r2 + 12, (uint)ctx.R6);
            Memory.Write32(r2 + 16, (uint)ctx.R7);
            Memory.Write32(r2 + 20, (uint)ctx.R14);
            // The store cost is then reduced by SequentialSaving for the six consecutive words.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 6, true);
            // SP moves down only after the stores; for example, SP 0x027E3F00 leaves the frame at
            // 0x027E3EE8.
            ctx.R13 = lr - 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020037DC, true);
            // The return address 0x02026E5A has bit 0 set, which marks a Thumb return; every call
            // below follows the same pattern.
            ctx.R14 = 0x02026E5Bu;
            Recomp.PushActiveCall(0x02026E5A);
            Funcs.FUN_020037DC(ctx);
            Recomp.PopActiveCall();
            // An unwind that cannot resume at this return site leaves the function at once, and
            // one that can falls through to the label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026E5A)) return;
        L_02026E5A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026E40, 3, true) + CPUTiming.FetchCycles(0x02026E60, 1, true);
            ctx.R0 = 0;
            uint r3 = (uint)ctx.R0 + 0;
            ctx.N = (int)r3 < 0; ctx.Z = r3 == 0;
            // R7 is zeroed here and never written again, so the zero-result path uses it as both
            // start and length.
            ctx.R7 = r3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003D68, true);
            ctx.R14 = 0x02026E63u;
            Recomp.PushActiveCall(0x02026E62);
            // Called with R0 = 0; its R0 result becomes the lower value that R4 keeps.
            Funcs.FUN_02003D68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026E62)) return;
        L_02026E62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026E60, 4, true);
            uint r0 = (uint)ctx.R0;
            uint r1 = 0x00000000u;
            uint res = r0 + r1;
            ctx.C = res < r0;
            ctx.V = (((r0 ^ res) & (r1 ^ res)) >> 31) != 0;
            // The add of zero copies R0 into R4 and sets C and V as a real add would, and both
            // come out 0.
            ctx.R4 = res;
            uint r4 = 0x00000000u;
            ctx.N = (int)r4 < 0; ctx.Z = r4 == 0;
            ctx.R0 = r4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003D5C, true);
            ctx.R14 = 0x02026E6Bu;
            Recomp.PushActiveCall(0x02026E6A);
            // Called with R0 = 0 again; its result is the upper value.
            Funcs.FUN_02003D5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026E6A)) return;
        L_02026E6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026E60, 10, true);
            ctx.R1 = (uint)ctx.R0;
            ctx.R0 = 0x1F;
            // R4 and R2 are rounded down to multiples of 32, and R4 then gains 32 below.
            ctx.R4 = (uint)ctx.R4 & ~(uint)ctx.R0;
            ctx.R2 = (uint)ctx.R1;
            ctx.R2 = (uint)ctx.R2 & ~(uint)ctx.R0;
            // R4 becomes the next 32-byte boundary above the lower value: 0x02100010 gives
            // 0x02100020, and an already aligned 0x02100000 also moves up to 0x02100020.
            ctx.R4 = (uint)ctx.R4 + 0x20;
            ctx.R0 = 0;
            uint r15 = (uint)ctx.R2;
            uint r16 = (uint)ctx.R4;
            uint r17 = (uint)(r15 - r16);
            ctx.N = (int)r17 < 0; ctx.Z = r17 == 0; ctx.C = r15 >= r16;
            ctx.V = (((r15 ^ r16) & (r15 ^ r17)) >> 31) != 0;
            // R5 is the aligned length, for example 0x02300000 - 0x02100020 = 0x001FFFE0. R4 and
            // R5 are carried across the later calls, which relies on the ARM convention that
            // callees keep R4–R11.
            ctx.R5 = r17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003E94, true);
            ctx.R14 = 0x02026E7Fu;
            Recomp.PushActiveCall(0x02026E7E);
            // FUN_02003E94 receives R0 = 0, R1 = the unrounded upper value and R2 = its
            // rounded-down form.
            Funcs.FUN_02003E94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026E7E)) return;
        L_02026E7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026E60, 1, true) + CPUTiming.FetchCycles(0x02026E80, 7, true);
            // R6 = 0x7D << 12 = 0x7D000, the size of the top piece, held in R6 so it survives the
            // calls.
            ctx.R6 = 0x7D;
            ctx.R6 = (uint)ctx.R6 << 12;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02026EF8);
            ctx.R0 = 0x021286D8u;
            ctx.R1 = 0;
            ctx.R2 = (uint)ctx.R4;
            uint r40 = (uint)ctx.R5;
            uint r41 = (uint)ctx.R6;
            uint r42 = r40 - r41;
            ctx.N = (int)r42 < 0; ctx.Z = r42 == 0; ctx.C = r40 >= r41;
            ctx.V = (((r40 ^ r41) & (r40 ^ r42)) >> 31) != 0;
            // The first piece starts at R4 with length R5 - 0x7D000; in the example, 0x001FFFE0 -
            // 0x7D000 = 0x00182FE0.
            ctx.R3 = r42;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202681C, true);
            ctx.R14 = 0x02026E8Fu;
            Recomp.PushActiveCall(0x02026E8E);
            Funcs.FUN_0202681C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026E8E)) return;
        L_02026E8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026E80, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02026EF8);
            ctx.R0 = 0x021286D8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026844, true);
            ctx.R14 = 0x02026E95u;
            Recomp.PushActiveCall(0x02026E94);
            // Each FUN_0202681C call is followed by FUN_02026844 with the same address in R0.
            Funcs.FUN_02026844(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026E94)) return;
        L_02026E94:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026E80, 6, true) + CPUTiming.FetchCycles(0x02026EA0, 2, true);
            ctx.R2 = (uint)ctx.R5 - (uint)ctx.R6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02026EFC);
            // 0x021286FC is 0x24 past 0x021286D8, the record stride that FUN_02026F04 walks. It
            // goes into R5 so that it outlives the next call and serves FUN_02026844 as well.
            ctx.R5 = 0x021286FCu;
            ctx.R1 = 1;
            ctx.R0 = (uint)ctx.R5;
            // The second piece starts where the first ends, 0x02100020 + 0x00182FE0 = 0x02283000;
            // with length 0x7D000 it ends at the rounded upper value 0x02300000.
            ctx.R2 = (uint)ctx.R4 + (uint)ctx.R2;
            uint r43 = (uint)ctx.R6;
            uint r44 = 0x00000000u;
            uint res2 = r43 + r44;
            ctx.N = (int)res2 < 0; ctx.Z = res2 == 0;
            ctx.C = res2 < r43;
            ctx.V = (((r43 ^ res2) & (r44 ^ res2)) >> 31) != 0;
            ctx.R3 = res2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202681C, true);
            ctx.R14 = 0x02026EA5u;
            Recomp.PushActiveCall(0x02026EA4);
            Funcs.FUN_0202681C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026EA4)) return;
        L_02026EA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026EA0, 3, true);
            uint r181 = (uint)ctx.R5;
            uint r191 = 0x00000000u;
            uint res3 = r181 + r191;
            ctx.N = (int)res3 < 0; ctx.Z = res3 == 0;
            ctx.C = res3 < r181;
            ctx.V = (((r181 ^ res3) & (r191 ^ res3)) >> 31) != 0;
            ctx.R0 = res3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026844, true);
            ctx.R14 = 0x02026EABu;
            Recomp.PushActiveCall(0x02026EAA);
            Funcs.FUN_02026844(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026EAA)) return;
        L_02026EAA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026EA0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020037DC, true);
            ctx.R14 = 0x02026EAFu;
            Recomp.PushActiveCall(0x02026EAE);
            // FUN_020037DC is called a second time, and only its R0 result matters, through the
            // zero test below.
            Funcs.FUN_020037DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026EAE)) return;
        L_02026EAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026EA0, 2, true);
            uint r20 = (uint)ctx.R0;
            uint r21 = 0x00000000u;
            uint r22 = r20 - r21;
            ctx.Z = r22 == 0; ctx.C = r20 >= r21;
            ctx.V = (((r20 ^ r21) & (r20 ^ r22)) >> 31) != 0;
            // A zero result skips the second lookup and goes to the path that passes an empty span
            // with 0x02128720.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026EEA, true);
                goto L_02026EEA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026EA0, 3, true);
            // The same pair of lookups runs with R0 = 2, but this time the lower value lands in R5
            // and the upper value in R4.
            uint r23 = 0x00000002u;
            ctx.N = (int)r23 < 0; ctx.Z = r23 == 0;
            ctx.R0 = r23;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003D68, true);
            ctx.R14 = 0x02026EB9u;
            Recomp.PushActiveCall(0x02026EB8);
            Funcs.FUN_02003D68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026EB8)) return;
        L_02026EB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026EA0, 4, true);
            uint r24 = (uint)ctx.R0;
            uint r25 = 0x00000000u;
            uint res4 = r24 + r25;
            ctx.C = res4 < r24;
            ctx.V = (((r24 ^ res4) & (r25 ^ res4)) >> 31) != 0;
            ctx.R5 = res4;
            uint r26 = 0x00000002u;
            ctx.N = (int)r26 < 0; ctx.Z = r26 == 0;
            ctx.R0 = r26;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003D5C, true);
            ctx.R14 = 0x02026EC1u;
            Recomp.PushActiveCall(0x02026EC0);
            Funcs.FUN_02003D5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026EC0)) return;
        L_02026EC0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026EC0, 8, true);
            ctx.R4 = (uint)ctx.R0;
            ctx.R0 = 0x1F;
            ctx.R5 = (uint)ctx.R5 & ~(uint)ctx.R0;
            ctx.R0 = 0x00000002u;
            ctx.R1 = (uint)ctx.R4;
            uint r27 = (uint)ctx.R5;
            uint r28 = 0x20;
            // R5 becomes the lower value rounded down plus 32; for example, 0x02340008 gives
            // 0x02340020.
            uint res5 = r27 + r28;
            ctx.C = res5 < r27; ctx.N = (int)res5 < 0; ctx.Z = res5 == 0;
            ctx.V = (((r27 ^ res5) & (r28 ^ res5)) >> 31) != 0;
            ctx.R5 = res5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003E94, true);
            ctx.R14 = 0x02026ED1u;
            Recomp.PushActiveCall(0x02026ED0);
            // FUN_02003E94 gets R0 = 2 and R1 = the unrounded upper value.
            Funcs.FUN_02003E94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026ED0)) return;
        L_02026ED0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026EC0, 8, true) + CPUTiming.FetchCycles(0x02026EE0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02026F00);
            // 0x02128720 is another 0x24 past 0x021286FC.
            ctx.R6 = 0x02128720u;
            ctx.R3 = 0x1F;
            ctx.R4 = (uint)ctx.R4 & ~(uint)ctx.R3;
            ctx.R0 = (uint)ctx.R6;
            ctx.R1 = 0x00000002u;
            ctx.R2 = (uint)ctx.R5;
            uint r45 = (uint)ctx.R4;
            uint r46 = (uint)ctx.R5;
            // The length is the rounded-down upper value minus the start in R5, and R1 = 2 goes
            // with this span.
            uint r47 = r45 - r46;
            ctx.N = (int)r47 < 0; ctx.Z = r47 == 0; ctx.C = r45 >= r46;
            ctx.V = (((r45 ^ r46) & (r45 ^ r47)) >> 31) != 0;
            ctx.R3 = r47;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202681C, true);
            ctx.R14 = 0x02026EE3u;
            Recomp.PushActiveCall(0x02026EE2);
            Funcs.FUN_0202681C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026EE2)) return;
        L_02026EE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026EE0, 3, true);
            uint r29 = (uint)ctx.R6;
            uint r30 = 0x00000000u;
            uint res6 = r29 + r30;
            ctx.N = (int)res6 < 0; ctx.Z = res6 == 0;
            ctx.C = res6 < r29;
            ctx.V = (((r29 ^ res6) & (r30 ^ res6)) >> 31) != 0;
            ctx.R0 = res6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026844, true);
            ctx.R14 = 0x02026EE9u;
            Recomp.PushActiveCall(0x02026EE8);
            // FUN_02026844 runs with 0x02128720, matching the earlier pairs.
            Funcs.FUN_02026844(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026EE8)) return;
        L_02026EE8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02026EE0, 1, true);
            // The epilogue restores R3–R7 from the frame, takes the saved R14 as the return target
            // and frees the six words.
            uint sp = (uint)ctx.R13;
            uint r31 = sp;
            ctx.R3 = Memory.Read32(r31);
            ctx.R4 = Memory.Read32(r31 + 4);
            ctx.R5 = Memory.Read32(r31 + 8);
            ctx.R6 = Memory.Read32(r31 + 12);
            ctx.R7 = Memory.Read32(r31 + 16);
            uint r32 = Memory.Read32(r31 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r31, 6, false);
            ctx.R13 = (uint)(sp + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(r32, (r32 & 1) != 0);
            var t = r32 & 0xFFFFFFFEu;
            // When the popped target differs from the entry return address, 0x02026EEA continues
            // in this routine and other addresses from 0x02026E56 to 0x02026F03 (0x02026E56 +
            // 0xAE) raise JumpError. Everything else goes through IndirectJump and then TailJump
            // toward ra.
            if (t != ra)
            {
                if (t == 0x02026EEA) goto L_02026EEA;
                // The unsigned subtraction wraps addresses below 0x02026E56 to large values, so
                // they fail this test and take the indirect path.
                if ((t - 0x02026E56u) < 0xAE)
                    throw Recomp.JumpError(@"FUN_02026E54", 0x02026EE8, r32);
                uint ra2 = (uint)ctx.R14; Recomp.IndirectJump(ctx, r32); Recomp.TailJump(ctx, ra2, ra);
            }
            // CPSR bit 5 (T) is rebuilt from bit 0 of the return address; the 0xFFFFFFDF mask
            // clears it first.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r32 & 1u) << 5), 255);
            return;
        // Reached when the second FUN_020037DC result is zero: it passes 0x02128720, R1 = 2 and
        // R7's zero as start and length, with no FUN_02026844 call afterwards.
        L_02026EEA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026EE0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02026F00);
            ctx.R0 = 0x02128720u;
            ctx.R1 = 0x00000002u;
            ctx.R2 = (uint)ctx.R7;
            uint r33 = (uint)ctx.R7;
            uint r34 = 0x00000000u;
            uint r35 = r33 + r34;
            ctx.N = (int)r35 < 0; ctx.Z = r35 == 0;
            ctx.C = r35 < r33;
            ctx.V = (((r33 ^ r35) & (r34 ^ r35)) >> 31) != 0;
            ctx.R3 = r35;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202681C, true);
            ctx.R14 = 0x02026EF7u;
            Recomp.PushActiveCall(0x02026EF6);
            Funcs.FUN_0202681C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026EF6)) return;
        L_02026EF6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02026EE0, 1, true);
            // This is the same epilogue and target dispatch as the other exit, reported against
            // return site 0x02026EF6.
            uint sp2 = (uint)ctx.R13;
            uint r36 = sp2;
            ctx.R3 = Memory.Read32(r36);
            ctx.R4 = Memory.Read32(r36 + 4);
            ctx.R5 = Memory.Read32(r36 + 8);
            ctx.R6 = Memory.Read32(r36 + 12);
            ctx.R7 = Memory.Read32(r36 + 16);
            uint r37 = Memory.Read32(r36 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r36, 6, false);
            ctx.R13 = (uint)(sp2 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(r37, (r37 & 1) != 0);
            var t2 = r37 & 0xFFFFFFFEu;
            if (t2 != ra)
            {
                if (t2 == 0x02026EEA) goto L_02026EEA;
                if ((t2 - 0x02026E56u) < 0xAE)
                    throw Recomp.JumpError(@"FUN_02026E54", 0x02026EF6, r37);
                uint ra2 = (uint)ctx.R14; Recomp.IndirectJump(ctx, r37); Recomp.TailJump(ctx, ra2, ra);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r37 & 1u) << 5), 255);
        }
    }
}
