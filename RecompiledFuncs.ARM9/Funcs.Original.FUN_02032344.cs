/*
 * Scans a table of records for the next 18-byte element that passes a two-stage geometric test
 * against query values in the state object passed in R0, and returns after each hit. The state
 * object keeps the record index (+40), a resume cursor (+44), an end pointer (+48) and a done flag
 * (+52), so each call picks up where the previous one stopped. Two FUN_020322F4 calls can reject
 * an element early. Fixed-point arithmetic with FUN_01FF8F20 then derives two coefficients that
 * must fall in a small tolerance band. A value interpolated from those coefficients and scaled by
 * the table header must also lie within the limit at +36 of the target at +16. Pending-resume and
 * unwinding checks around every call let execution restart at any return point.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;

#pragma warning disable 219, 414

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the state object in R0 and keeps it in R8 for the whole body. On a hit it fills
        /// +56..+68, advances +44 past the hit and returns. When the record table runs out it sets
        /// +52 to 1 and returns. Nothing else marks found or not found: R0 ends as the end pointer
        /// after a hit and as 1 after exhaustion.
        /// </summary>
        public static void FUN_02032344(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02032344);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped LR with it to tell a plain return from a redirected one.
            var _ENTRY_THUMB = ctx.R14 & ~1u;
            // A pending resume jumps straight to the matching return point and skips the prologue,
            // so the saved registers and the 32-byte locals area must already be on the emulated
            // stack as the interrupted run left them.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203235C)) goto L_0203235C;
                if (Recomp.TakePendingResume(0x02032378)) goto L_02032378;
                if (Recomp.TakePendingResume(0x020323AC)) goto L_020323AC;
                if (Recomp.TakePendingResume(0x020323C0)) goto L_020323C0;
                if (Recomp.TakePendingResume(0x020323DC)) goto L_020323DC;
                if (Recomp.TakePendingResume(0x020324CC)) goto L_020324CC;
                if (Recomp.TakePendingResume(0x02032538)) goto L_02032538;
                if (Recomp.TakePendingResume(0x0203256C)) goto L_0203256C;
                if (Recomp.TakePendingResume(0x02032570)) goto L_02032570;
                if (Recomp.TakePendingResume(0x020325EC)) goto L_020325EC;
                if (Recomp.TakePendingResume(0x0203266C)) goto L_0203266C;
                if (Recomp.TakePendingResume(0x02032670)) goto L_02032670;
                if (Recomp.TakePendingResume(0x020326B8)) goto L_020326B8;
                if (Recomp.TakePendingResume(0x020326C8)) goto L_020326C8;
                if (Recomp.TakePendingResume(0x020326D0)) goto L_020326D0;
            }
            // Charges the fetch cost of the entry block, then lets the scheduler run any due
            // events before guest state is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032340, 6, false);
            Recomp.NoteBlock(ctx, 0x02032344);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02032344);
            var _SP = ctx.R13;
            // Pushes R4-R10 and LR as one 32-byte block below SP, lowest register at the lowest
            // address, matching the pop order in the epilogue.
            var MEM_020323FC = _SP - 32;
            Memory.Write32(MEM_020323FC + 0, ctx.R4);
            Memory.Write32(MEM_020323FC + 4, ctx.R5);
            Memory.Write32(MEM_020323FC + 8, ctx.R6);
            Memory.Write32(MEM_020323FC + 12, ctx.R7);
            Memory.Write32(MEM_020323FC + 16, ctx.R8);
            Memory.Write32(MEM_020323FC + 20, ctx.R9);
            Memory.Write32(MEM_020323FC + 24, ctx.R10);
            Memory.Write32(MEM_020323FC + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(MEM_020323FC, 8, true);
            ctx.R13 = _SP - 32u;
            // Reserves a second 32 bytes for locals: +0 and +8 hold the second point's deltas and
            // +4 and +12 their sign words. +16 holds the relative query component, +20 the element
            // end pointer, and +24 and +28 the lower bounds for the two coefficients.
            ctx.R13 = ctx.R13 - 32u /* 0x20 */;
            ctx.R8 = ctx.R0;
            ctx.R4 = ctx.R8;
            // R4 is the element cursor resumed from +44, and R0 the end pointer from +48;
            // L_020326B8 stores that end pointer into the locals before any scan begins.
            ctx.R4 = Loads.Word(ctx.R4 + 44);
            ctx.R0 = Loads.Word(ctx.R8 + 48);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020326B8, false);
            goto L_020326B8;
        L_0203235C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032340, 1, false) + CPUTiming.FetchCycles(0x02032360, 6, false);
            Recomp.NoteBlock(ctx, 0x0203235C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203235C);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020326D8);
            ctx.R0 = 4104u /* 0x1008 */;
            // 4096 - 4104 wraps to 0xFFFFFFF8, which is -8. It is stored as the lower bound for
            // both coefficients, which lets them dip 8 units, or 8/4096, below zero.
            ctx.R0 = 4096u /* 0x1000 */ - ctx.R0;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020326D8);
            ctx.R0 = 4104u /* 0x1008 */;
            ctx.R0 = 4096u /* 0x1000 */ - ctx.R0;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032670, false);
            goto L_02032670;
        L_02032378:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032360, 2, false) + CPUTiming.FetchCycles(0x02032380, 4, false);
            Recomp.NoteBlock(ctx, 0x02032378);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02032378);
            // Loop body for one element; R1 is the current record pointer at +4, whose low three
            // flag bits decide whether the mask test below applies at all.
            ctx.R1 = ctx.R8;
            ctx.R1 = Loads.Word(ctx.R1 + 4);
            ctx.R0 = ctx.R1;
            ctx.R0 = Loads.Halfword(ctx.R0);
            var u0x02032380 = ctx.R0 & 7u /* 0x7 */;
            ctx.N = ((int)(u0x02032380) < 0);
            ctx.Z = (u0x02032380 == 0);
            // With the flag bits clear, Z stays set from the AND and the mask test is skipped.
            // With them set, a zero mask at +8 also sets Z and skips it.
            if (!ctx.Z) {
                ctx.R0 = ctx.R8;
                ctx.R0 = Loads.Word(ctx.R0 + 8);
            }
            if (!ctx.Z) {
                var u0x02032190 = ctx.R0;
                var u0x02032192 = 0u;
                var u0x02032194 = u0x02032190 - u0x02032192;
                ctx.N = ((int)(u0x02032194) < 0);
                ctx.Z = (u0x02032194 == 0);
                ctx.C = u0x02032190 >= u0x02032192;
                ctx.V = ((int)((u0x02032190 ^ u0x02032192) & (u0x02032190 ^ u0x02032194)) < 0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020323AC, false);
                goto L_020323AC;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02032380, 4, false) + CPUTiming.FetchCycles(0x020323A0, 3, false);
            // Tests bit n of the mask at +8, where n is byte +3 of the record. For example, n = 5
            // and mask 0x20 give a nonzero AND, so R0 stays 1 and the element is skipped. A clear
            // bit zeroes R0 and the element goes on to the geometric test.
            ctx.R1 = Memory.Read8(ctx.R1 + 3);
            ctx.R2 = ctx.R8;
            ctx.R2 = Loads.Word(ctx.R2 + 8);
            ctx.R0 = 1u /* 0x1 */;
            var u0x020323A4 = ctx.R2 & Shifter.LSL(ctx.R0, ctx.R1 & 0xFF);
            ctx.Z = (u0x020323A4 == 0);
            if (ctx.Z) {
                ctx.R0 = 0u /* 0x0 */;
            }
            var u0x020323B6 = ctx.R0;
            var u0x020323B8 = 0u;
            var u0x020323BA = u0x020323B6 - u0x020323B8;
            ctx.N = ((int)(u0x020323BA) < 0);
            ctx.Z = (u0x020323BA == 0);
            ctx.C = u0x020323B6 >= u0x020323B8;
            ctx.V = ((int)((u0x020323B6 ^ u0x020323B8) & (u0x020323B6 ^ u0x020323BA)) < 0);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203266C, false);
                goto L_0203266C;
            }
        L_020323AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020323A0, 5, false);
            // Each element holds three points of three signed halfwords: P0 at +0, P1 at +6 and P2
            // at +12. This first call passes the first component of each point plus the query
            // value at +24, and a nonzero result skips the element.
            ctx.R1 = ctx.R4;
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + 0);
            ctx.R2 = ctx.R4;
            ctx.R2 = Loads.SignedHalfword(ctx.R2 + 6);
            ctx.R3 = ctx.R4;
            ctx.R3 = Loads.SignedHalfword(ctx.R3 + 12);
            ctx.R0 = ctx.R8;
            ctx.R0 = Loads.Word(ctx.R0 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020322F4, false);
            ctx.R14 = 0x020323C0;
            Recomp.PushActiveCall(0x020323C0);
            Funcs.FUN_020322F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020323C0)) return;
        L_020323C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020323C0, 2, false);
            var u0x020323C2 = ctx.R0;
            var u0x020323C4 = 0u;
            var u0x020323C6 = u0x020323C2 - u0x020323C4;
            ctx.N = ((int)(u0x020323C6) < 0);
            ctx.Z = (u0x020323C6 == 0);
            ctx.C = u0x020323C2 >= u0x020323C4;
            ctx.V = ((int)((u0x020323C2 ^ u0x020323C4) & (u0x020323C2 ^ u0x020323C6)) < 0);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203266C, false);
                goto L_0203266C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020323C0, 5, false);
            // The second early test passes the third component of each point (+4, +10, +16) plus
            // the query value at +32; again any nonzero result skips the element.
            ctx.R1 = ctx.R4;
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + 4);
            ctx.R2 = ctx.R4;
            ctx.R2 = Loads.SignedHalfword(ctx.R2 + 10);
            ctx.R3 = ctx.R4;
            ctx.R3 = Loads.SignedHalfword(ctx.R3 + 16);
            ctx.R0 = ctx.R8;
            ctx.R0 = Loads.Word(ctx.R0 + 32);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020322F4, false);
            ctx.R14 = 0x020323DC;
            Recomp.PushActiveCall(0x020323DC);
            Funcs.FUN_020322F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020323DC)) return;
        L_020323DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020323C0, 1, false) + CPUTiming.FetchCycles(0x020323E0, 1, false);
            var u0x020323E0 = ctx.R0;
            var u0x020323E2 = 0u;
            var u0x020323E4 = u0x020323E0 - u0x020323E2;
            ctx.Z = (u0x020323E4 == 0);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203266C, false);
                goto L_0203266C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020323E0, 7, false) + CPUTiming.FetchCycles(0x02032400, 8, false) + CPUTiming.FetchCycles(0x02032420, 8, false) + CPUTiming.FetchCycles(0x02032440, 8, false) + CPUTiming.FetchCycles(0x02032460, 8, false);
            // Builds deltas relative to P0. [sp+8] is P1a-P0a and [sp+0] is P1c-P0c, while R6 is
            // P2a-P0a and R7 is P2c-P0c. [sp+16] is query a minus P0a and R5 is query c minus P0c,
            // where a and c name the first and third halfword of each point.
            ctx.R0 = ctx.R4;
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + 4);
            ctx.R2 = ctx.R4;
            ctx.R2 = Loads.SignedHalfword(ctx.R2 + 10);
            ctx.R1 = ctx.R4;
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + 0);
            ctx.R3 = ctx.R4;
            ctx.R3 = Loads.SignedHalfword(ctx.R3 + 6);
            ctx.R2 = ctx.R2 - ctx.R0;
            ctx.R5 = ctx.R4;
            ctx.R5 = Loads.SignedHalfword(ctx.R5 + 16);
            Memory.Write32(ctx.R13 + 0, ctx.R2);
            ctx.R2 = ctx.R3 - ctx.R1;
            Memory.Write32(ctx.R13 + 8, ctx.R2);
            ctx.R2 = ctx.R8;
            ctx.R2 = Loads.Word(ctx.R2 + 32);
            ctx.R7 = ctx.R5 - ctx.R0;
            ctx.R5 = ctx.R2 - ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 0);
            ctx.R6 = ctx.R4;
            ctx.R6 = Loads.SignedHalfword(ctx.R6 + 12);
            // An arithmetic shift by 31 yields 0 for non-negative values and 0xFFFFFFFF for
            // negative ones. This is the high word of the sign extension, which the later 64-bit
            // products need.
            ctx.R0 = (uint)((int)ctx.R0 >> 31);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R3 = ctx.R8;
            ctx.R3 = Loads.Word(ctx.R3 + 24);
            ctx.R0 = (uint)((int)ctx.R0 >> 31);
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R6 = ctx.R6 - ctx.R1;
            ctx.R1 = ctx.R3 - ctx.R1;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Memory.Write32(ctx.R13 + 16, ctx.R1);
            ulong u0x020326C6;
            // Every product here is taken as 64 bits, has 2048 added and is shifted right by 12,
            // which rounds a 4.12 fixed-point product to nearest. For example, 3 times 2048 is
            // 6144; adding 2048 gives 8192, and 8192 >> 12 = 2, so 1.5 rounds to 2.
            u0x020326C6 = (ulong)(int)(ctx.R7) * (ulong)(int)(ctx.R0);
            ctx.R1 = (uint)u0x020326C6;
            ctx.R0 = (uint)(u0x020326C6 >> 32);
            var u0x020326C8 = ctx.R1;
            var u0x020326CA = 2048u;
            var u0x020326CC = u0x020326C8 + u0x020326CA;
            ctx.C = (u0x020326CC < u0x020326C8);
            ctx.R9 = u0x020326CC;
            // The carry out of the low-word add must go into the high word before the shift, or
            // rounding a product whose low word is near 0xFFFFFFFF would lose 1 in the result.
            ctx.R1 = ctx.R0 + (ctx.C ? 1u : 0u);
            ctx.R0 = ctx.R9;
            ctx.R0 = ctx.R0 >> 12;
            // OR-ing the high word shifted left by 20 restores the 12 bits the right shift
            // dropped, so the result is bits 12..43 of the 64-bit sum.
            ctx.R0 = ctx.R0 | ctx.R1 << 20;
            ctx.R1 = Loads.Word(ctx.R13 + 0);
            ctx.R3 = (uint)((int)ctx.R6 >> 31);
            ulong u0x02032706;
            u0x02032706 = (ulong)(int)(ctx.R6) * (ulong)(int)(ctx.R1);
            ctx.R9 = (uint)u0x02032706;
            ctx.R1 = (uint)(u0x02032706 >> 32);
            var u0x02032708 = ctx.R9;
            var u0x0203270A = 2048u;
            var u0x0203270C = u0x02032708 + u0x0203270A;
            ctx.C = (u0x0203270C < u0x02032708);
            ctx.R9 = u0x0203270C;
            ctx.R1 = ctx.R1 + (ctx.C ? 1u : 0u);
            ctx.R9 = ctx.R9 >> 12;
            ctx.R9 = ctx.R9 | ctx.R1 << 20;
            ctx.R2 = (uint)((int)ctx.R7 >> 31);
            // R1 becomes the determinant R7*[sp+8] - R6*[sp+0], each term rounded as above. A zero
            // value means P1 and P2 deltas are parallel in these two components, and the element
            // is skipped before any call can receive a zero R1.
            var u0x0203271A = ctx.R0 - ctx.R9;
            ctx.Z = (u0x0203271A == 0);
            ctx.R1 = u0x0203271A;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203266C, false);
                goto L_0203266C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032480, 8, false) + CPUTiming.FetchCycles(0x020324A0, 8, false) + CPUTiming.FetchCycles(0x020324C0, 3, false);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R9 = (uint)((int)ctx.R5 >> 31);
            ctx.R12 = (uint)((int)ctx.R0 >> 31);
            ulong u0x0203274C;
            // Signed 64-bit product composed from an unsigned one: the high word is corrected by
            // R7 times the sign word of R0, plus the sign word of R7 times R0. For R7 = -1 and R0
            // = 4096 this gives 0xFFFFFFFF_FFFFF000, i.e. -4096, and rounding then yields -1.
            u0x0203274C = (ulong)ctx.R7 * (ulong)ctx.R0;
            ctx.R10 = (uint)u0x0203274C;
            ctx.R14 = (uint)(u0x0203274C >> 32);
            ctx.R14 = ctx.R7 * ctx.R12 + ctx.R14;
            ctx.R14 = ctx.R2 * ctx.R0 + ctx.R14;
            var u0x0203275C = ctx.R10;
            var u0x0203275E = 2048u;
            var u0x02032760 = u0x0203275C + u0x0203275E;
            ctx.C = (u0x02032760 < u0x0203275C);
            ctx.R0 = u0x02032760;
            ctx.R2 = ctx.R14 + (ctx.C ? 1u : 0u);
            ctx.R0 = ctx.R0 >> 12;
            ctx.R0 = ctx.R0 | ctx.R2 << 20;
            ulong u0x0203275C2;
            u0x0203275C2 = (ulong)ctx.R6 * (ulong)ctx.R5;
            ctx.R12 = (uint)u0x0203275C2;
            ctx.R2 = (uint)(u0x0203275C2 >> 32);
            ctx.R2 = ctx.R6 * ctx.R9 + ctx.R2;
            ctx.R2 = ctx.R3 * ctx.R5 + ctx.R2;
            var u0x0203275C4 = ctx.R12;
            var u0x0203275C6 = 2048u;
            var u0x0203275C8 = u0x0203275C4 + u0x0203275C6;
            ctx.N = ((int)(u0x0203275C8) < 0);
            ctx.Z = (u0x0203275C8 == 0);
            ctx.C = (u0x0203275C8 < u0x0203275C4);
            ctx.V = ((int)((u0x0203275C4 ^ u0x0203275C8) & (u0x0203275C6 ^ u0x0203275C8)) < 0);
            ctx.R3 = u0x0203275C8;
            ctx.R2 = ctx.R2 + (ctx.C ? 1u : 0u);
            ctx.R3 = ctx.R3 >> 12;
            ctx.R3 = ctx.R3 | ctx.R2 << 20;
            // Builds R7*[sp+16] - R6*R5, each term rounded, as the first argument. R1 still holds
            // the determinant, and FUN_01FF8F20's R0 result is kept in R9 as the first
            // coefficient.
            ctx.R0 = ctx.R0 - ctx.R3;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020324CC;
            Recomp.PushActiveCall(0x020324CC);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020324CC)) return;
        L_020324CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020324C0, 4, false);
            ctx.R9 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            var u0x020325D4 = ctx.R9;
            var u0x020325D6 = ctx.R0;
            var u0x020325D8 = u0x020325D4 - u0x020325D6;
            ctx.N = ((int)(u0x020325D8) < 0);
            ctx.V = ((int)((u0x020325D4 ^ u0x020325D6) & (u0x020325D4 ^ u0x020325D8)) < 0);
            // Rejects the element when the first coefficient is below -8 (signed compare against
            // [sp+24]).
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203266C, false);
                goto L_0203266C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020324C0, 1, false) + CPUTiming.FetchCycles(0x020324E0, 7, false);
            // Takes the absolute values of R7 and R6. The branch to L_02032538 is taken when |R6|
            // <= |R7|, so the second call always gets the larger-magnitude P2 delta in R1 and
            // never a zero one. R1 can be zero only if both deltas are zero, which the determinant
            // test above has already excluded.
            ctx.R0 = ctx.R7;
            var u0x0203272A = ctx.R7;
            var u0x0203272C = 0u;
            var u0x0203272E = u0x0203272A - u0x0203272C;
            ctx.N = ((int)(u0x0203272E) < 0);
            ctx.V = ((int)((u0x0203272A ^ u0x0203272C) & (u0x0203272A ^ u0x0203272E)) < 0);
            if (ctx.N != ctx.V) {
                ctx.R0 = 0u - ctx.R7;
            }
            ctx.R1 = ctx.R6;
            var u0x02032730 = ctx.R6;
            var u0x02032732 = 0u;
            var u0x02032734 = u0x02032730 - u0x02032732;
            ctx.N = ((int)(u0x02032734) < 0);
            ctx.V = ((int)((u0x02032730 ^ u0x02032732) & (u0x02032730 ^ u0x02032734)) < 0);
            if (ctx.N != ctx.V) {
                ctx.R1 = 0u - ctx.R6;
            }
            var u0x02032736 = ctx.R1;
            var u0x02032738 = ctx.R0;
            var u0x0203273A = u0x02032736 - u0x02032738;
            ctx.N = ((int)(u0x0203273A) < 0);
            ctx.Z = (u0x0203273A == 0);
            ctx.V = ((int)((u0x02032736 ^ u0x02032738) & (u0x02032736 ^ u0x0203273A)) < 0);
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032538, false);
                goto L_02032538;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020324E0, 1, false) + CPUTiming.FetchCycles(0x02032500, 8, false) + CPUTiming.FetchCycles(0x02032520, 6, false);
            // Path for |R6| > |R7|: subtracts the rounded R9*[sp+8] from [sp+16], with the sign
            // words at [sp+12] and of R9 completing the signed product. R1 gets the saved P2a-P0a
            // before R6 is overwritten with R9's sign word.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ulong u0x02032796;
            u0x02032796 = (ulong)ctx.R9 * (ulong)ctx.R0;
            ctx.R1 = (uint)u0x02032796;
            ctx.R2 = (uint)(u0x02032796 >> 32);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R2 = ctx.R9 * ctx.R0 + ctx.R2;
            var u0x0203279C = ctx.R1;
            var u0x0203279E = 2048u;
            var u0x020327A0 = u0x0203279C + u0x0203279E;
            ctx.N = ((int)(u0x020327A0) < 0);
            ctx.Z = (u0x020327A0 == 0);
            ctx.C = (u0x020327A0 < u0x0203279C);
            ctx.V = ((int)((u0x0203279C ^ u0x020327A0) & (u0x0203279E ^ u0x020327A0)) < 0);
            ctx.R0 = u0x020327A0;
            ctx.R3 = ctx.R0 >> 12;
            ctx.R1 = ctx.R6;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R6 = (uint)((int)ctx.R9 >> 31);
            ctx.R2 = ctx.R6 * ctx.R0 + ctx.R2;
            ctx.R0 = ctx.R2 + (ctx.C ? 1u : 0u);
            ctx.R3 = ctx.R3 | ctx.R0 << 20;
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R0 = ctx.R0 - ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203256C, false);
            goto L_0203256C;
        L_02032538:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032520, 2, false) + CPUTiming.FetchCycles(0x02032540, 8, false) + CPUTiming.FetchCycles(0x02032560, 3, false);
            // Path for |R6| <= |R7|: subtracts the rounded R9*[sp+0] from R5, using [sp+4] as the
            // sign word of [sp+0], and passes R7 as R1. R6 is likewise reused as R9's sign word,
            // which the interpolation below relies on.
            ctx.R0 = Loads.Word(ctx.R13 + 0);
            ctx.R6 = (uint)((int)ctx.R9 >> 31);
            ulong u0x0203274A;
            u0x0203274A = (ulong)ctx.R9 * (ulong)ctx.R0;
            ctx.R1 = (uint)u0x0203274A;
            ctx.R2 = (uint)(u0x0203274A >> 32);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            var u0x0203274C2 = ctx.R9 * ctx.R0 + ctx.R2;
            ctx.R2 = u0x0203274C2;
            var u0x0203274C4 = ctx.R1;
            var u0x0203274C6 = 2048u;
            var u0x0203274C8 = u0x0203274C4 + u0x0203274C6;
            ctx.N = ((int)(u0x0203274C8) < 0);
            ctx.Z = (u0x0203274C8 == 0);
            ctx.C = (u0x0203274C8 < u0x0203274C4);
            ctx.V = ((int)((u0x0203274C4 ^ u0x0203274C8) & (u0x0203274C6 ^ u0x0203274C8)) < 0);
            ctx.R0 = u0x0203274C8;
            ctx.R3 = ctx.R0 >> 12;
            ctx.R0 = Loads.Word(ctx.R13 + 0);
            ctx.R1 = ctx.R7;
            ctx.R2 = ctx.R6 * ctx.R0 + ctx.R2;
            ctx.R0 = ctx.R2 + (ctx.C ? 1u : 0u);
            ctx.R3 = ctx.R3 | ctx.R0 << 20;
            ctx.R0 = ctx.R5 - ctx.R3;
        L_0203256C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032560, 1, false);
            // Both paths meet here with the argument pair in R0 and R1; the result becomes the
            // second coefficient.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x02032570;
            Recomp.PushActiveCall(0x02032570);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032570)) return;
        L_02032570:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032560, 3, false);
            // Rejects the element when the second coefficient is below -8 ([sp+28]).
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            var u0x02032750 = ctx.R0;
            var u0x02032752 = ctx.R1;
            var u0x02032754 = u0x02032750 - u0x02032752;
            ctx.N = ((int)(u0x02032754) < 0);
            ctx.V = ((int)((u0x02032750 ^ u0x02032752) & (u0x02032750 ^ u0x02032754)) < 0);
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203266C, false);
                goto L_0203266C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032560, 1, false) + CPUTiming.FetchCycles(0x02032580, 3, false);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020326D8);
            // The sum of both coefficients must be below 4104, or 1.0 plus 8 units in 4.12. For
            // example, 4000 + 100 = 4100 passes, while 4000 + 104 = 4104 is rejected, because the
            // branch skips on signed greater-or-equal.
            ctx.R1 = 4104u /* 0x1008 */;
            ctx.R2 = ctx.R9 + ctx.R0;
            var u0x02032764 = ctx.R2;
            var u0x02032766 = ctx.R1;
            var u0x02032768 = u0x02032764 - u0x02032766;
            ctx.N = ((int)(u0x02032768) < 0);
            ctx.V = ((int)((u0x02032764 ^ u0x02032766) & (u0x02032764 ^ u0x02032768)) < 0);
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203266C, false);
                goto L_0203266C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032580, 5, false) + CPUTiming.FetchCycles(0x020325A0, 1, false);
            ctx.R1 = ctx.R4;
            // Loads the middle component of P0 and P1. If P0b, P1b and P2b are all equal, the
            // interpolated value is simply P0b, so the multiplications are skipped and R1 already
            // holds the result.
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + 2);
            ctx.R3 = ctx.R4;
            ctx.R3 = Loads.SignedHalfword(ctx.R3 + 8);
            var u0x0203278A = ctx.R1;
            var u0x0203278C = ctx.R3;
            var u0x0203278E = u0x0203278A - u0x0203278C;
            ctx.Z = (u0x0203278E == 0);
            if (ctx.Z) {
                ctx.R2 = ctx.R4;
                ctx.R2 = Loads.SignedHalfword(ctx.R2 + 14);
            }
            if (ctx.Z) {
                var u0x02032794 = ctx.R1;
                var u0x02032795 = ctx.R2;
                var u0x02032798 = u0x02032794 - u0x02032795;
                ctx.Z = (u0x02032798 == 0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020325EC, false);
                goto L_020325EC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020325A0, 7, false) + CPUTiming.FetchCycles(0x020325C0, 8, false) + CPUTiming.FetchCycles(0x020325E0, 3, false);
            // Interpolates R1 = P0b + round(R9*(P1b-P0b)) + round(R0*(P2b-P0b)). The first product
            // is built unsigned, using R6 as R9's sign word, and the second directly as signed.
            ctx.R5 = ctx.R3 - ctx.R1;
            ctx.R3 = (uint)((int)ctx.R5 >> 31);
            ctx.R2 = ctx.R4;
            ctx.R2 = Loads.SignedHalfword(ctx.R2 + 14);
            ulong u0x020327B2;
            u0x020327B2 = (ulong)ctx.R9 * (ulong)ctx.R5;
            ctx.R12 = (uint)u0x020327B2;
            ctx.R7 = (uint)(u0x020327B2 >> 32);
            ctx.R7 = ctx.R9 * ctx.R3 + ctx.R7;
            ctx.R7 = ctx.R6 * ctx.R5 + ctx.R7;
            var u0x020327BA = ctx.R12;
            var u0x020327BC = 2048u;
            var u0x020327BE = u0x020327BA + u0x020327BC;
            ctx.C = (u0x020327BE < u0x020327BA);
            ctx.R5 = u0x020327BE;
            ctx.R3 = ctx.R7 + (ctx.C ? 1u : 0u);
            ctx.R5 = ctx.R5 >> 12;
            ctx.R5 = ctx.R5 | ctx.R3 << 20;
            ctx.R2 = ctx.R2 - ctx.R1;
            ulong u0x020327E4;
            u0x020327E4 = (ulong)(int)(ctx.R0) * (ulong)(int)(ctx.R2);
            ctx.R3 = (uint)u0x020327E4;
            ctx.R2 = (uint)(u0x020327E4 >> 32);
            var u0x020327E6 = ctx.R3;
            var u0x020327E8 = 2048u;
            var u0x020327EA = u0x020327E6 + u0x020327E8;
            ctx.C = (u0x020327EA < u0x020327E6);
            ctx.R3 = u0x020327EA;
            ctx.R0 = ctx.R2 + (ctx.C ? 1u : 0u);
            ctx.R2 = ctx.R3;
            ctx.R2 = ctx.R2 >> 12;
            ctx.R2 = ctx.R2 | ctx.R0 << 20;
            ctx.R0 = ctx.R5 + ctx.R2;
            ctx.R1 = ctx.R1 + ctx.R0;
        L_020325EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020325E0, 5, false) + CPUTiming.FetchCycles(0x02032600, 8, false) + CPUTiming.FetchCycles(0x02032620, 2, false);
            // The table header at +0 supplies a scale at +4 and an offset at +12. R6 = offset +
            // round(R1*scale), and its absolute distance from the target at +16 must not exceed
            // the limit at +36.
            ctx.R3 = Loads.Word(ctx.R8 + 0);
            ctx.R0 = Loads.Word(ctx.R8 + 16);
            ctx.R2 = Loads.Word(ctx.R3 + 4);
            ctx.R5 = Loads.Word(ctx.R3 + 12);
            ulong u0x02032820;
            u0x02032820 = (ulong)(int)(ctx.R1) * (ulong)(int)(ctx.R2);
            ctx.R3 = (uint)u0x02032820;
            ctx.R2 = (uint)(u0x02032820 >> 32);
            var u0x02032822 = ctx.R3;
            var u0x02032824 = 2048u;
            var u0x02032826 = u0x02032822 + u0x02032824;
            ctx.C = (u0x02032826 < u0x02032822);
            ctx.R3 = u0x02032826;
            ctx.R1 = ctx.R2 + (ctx.C ? 1u : 0u);
            ctx.R2 = ctx.R3;
            ctx.R2 = ctx.R2 >> 12;
            ctx.R2 = ctx.R2 | ctx.R1 << 20;
            ctx.R6 = ctx.R5 + ctx.R2;
            var u0x0203282C = ctx.R6 - ctx.R0;
            ctx.N = ((int)(u0x0203282C) < 0);
            ctx.R1 = u0x0203282C;
            ctx.R0 = Loads.Word(ctx.R8 + 36);
            // Absolute value of the difference; for 0x80000000 the negation wraps to the same
            // value, which the signed compare then reads as negative and accepts.
            if (ctx.N) {
                ctx.R1 = 0u - ctx.R1;
            }
            var u0x02032836 = ctx.R1;
            var u0x02032838 = ctx.R0;
            var u0x0203283A = u0x02032836 - u0x02032838;
            ctx.N = ((int)(u0x0203283A) < 0);
            ctx.Z = (u0x0203283A == 0);
            ctx.C = u0x02032836 >= u0x02032838;
            ctx.V = ((int)((u0x02032836 ^ u0x02032838) & (u0x02032836 ^ u0x0203283A)) < 0);
            // Skips only when the distance is strictly greater than the limit, so a distance equal
            // to +36 still counts as a hit.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203266C, false);
                goto L_0203266C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032620, 6, false) + CPUTiming.FetchCycles(0x02032640, 8, false) + CPUTiming.FetchCycles(0x02032660, 3, false);
            // Records the hit. The record's halfword flags, byte +2 and byte +3 are copied to +56,
            // +58 and +59, with +12 and +20 copied to +60 and +68 and the computed value stored at
            // +64. +44 and +48 are set to the next element and the end pointer, so the next call
            // continues after this one.
            ctx.R5 = Loads.Word(ctx.R8 + 4);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 18 /* 0x12 */;
            ctx.R3 = Loads.Halfword(ctx.R5);
            ctx.R2 = Loads.Word(ctx.R8 + 12);
            ctx.R1 = Loads.Word(ctx.R8 + 20);
            Memory.Write16(ctx.R8 + 56, (ushort)(ctx.R3));
            ctx.R3 = Memory.Read8(ctx.R5 + 2);
            Memory.Write8(ctx.R8 + 58, (byte)(ctx.R3));
            ctx.R3 = Memory.Read8(ctx.R5 + 3);
            Memory.Write32(ctx.R8 + 44, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            Memory.Write8(ctx.R8 + 59, (byte)(ctx.R3));
            Memory.Write32(ctx.R8 + 60, ctx.R2);
            Memory.Write32(ctx.R8 + 64, ctx.R6);
            Memory.Write32(ctx.R8 + 68, ctx.R1);
            Memory.Write32(ctx.R8 + 48, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020326D0, false);
            goto L_020326D0;
        L_0203266C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032660, 1, false);
            // Advances the cursor by one 18-byte element after any rejection.
            ctx.R4 = ctx.R4 + 18u /* 0x12 */;
        L_02032670:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032660, 3, false);
            // An unsigned compare of cursor against end: while the cursor is below the end
            // pointer, the next element is tested.
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            var u0x0203283C = ctx.R4;
            var u0x0203283E = ctx.R0;
            var u0x02032840 = u0x0203283C - u0x0203283E;
            ctx.C = (u0x0203283C >= u0x0203283E);
            ctx.V = ((int)((u0x0203283C ^ u0x0203283E) & (u0x0203283C ^ u0x02032840)) < 0);
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032378, false);
                goto L_02032378;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032660, 1, false) + CPUTiming.FetchCycles(0x02032680, 6, false);
            // Moves to the next record by incrementing the index at +40, storing it back before
            // the compare so the index persists across calls. The record count is the halfword at
            // the start of the table header.
            ctx.R0 = Loads.Word(ctx.R8 + 40);
            ctx.R1 = Loads.Word(ctx.R8 + 0);
            ctx.R2 = ctx.R0 + 1u /* 0x1 */;
            Memory.Write32(ctx.R8 + 40, ctx.R2);
            ctx.R0 = Loads.Halfword(ctx.R1);
            var u0x02032850 = ctx.R2;
            var u0x02032852 = ctx.R0;
            var u0x02032854 = u0x02032850 - u0x02032852;
            ctx.N = ((int)(u0x02032854) < 0);
            ctx.Z = (u0x02032854 == 0);
            ctx.C = u0x02032850 >= u0x02032852;
            ctx.V = ((int)((u0x02032850 ^ u0x02032852) & (u0x02032850 ^ u0x02032854)) < 0);
            // A signed index at or above the count ends the scan: L_020326C8 sets the done flag
            // and returns.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020326C8, false);
                goto L_020326C8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02032680, 2, false) + CPUTiming.FetchCycles(0x020326A0, 6, false);
            // Records are 12 bytes starting 20 bytes into the header, so index 2 lies at
            // header+44. The new record pointer is saved at +4 for the flag and mask tests.
            ctx.R1 = ctx.R1 + 20u /* 0x14 */;
            ctx.R0 = 12u /* 0xC */;
            var u0x02032856 = ctx.R2 * ctx.R0 + ctx.R1;
            ctx.R1 = u0x02032856;
            Memory.Write32(ctx.R8 + 4, ctx.R1);
            ctx.R0 = Loads.Halfword(ctx.R1 + 4);
            ctx.R4 = Loads.Word(ctx.R1 + 8);
            // The end pointer is the element array at record+8 plus 18 times the element count at
            // record+4. For example, a count of 3 gives array+54.
            ctx.R0 = ctx.R0 + (ctx.R0 << 3);
            ctx.R0 = ctx.R4 + (ctx.R0 << 1);
        L_020326B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020326A0, 2, false) + CPUTiming.FetchCycles(0x020326C0, 2, false);
            // Saves the end pointer in the locals. A zero done flag at +52 sends control to reset
            // the coefficient bounds and scan; a nonzero flag falls through and returns without
            // scanning.
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R8 + 52);
            var u0x0203285E = ctx.R0;
            var u0x02032860 = 0u;
            var u0x02032862 = u0x0203285E - u0x02032860;
            ctx.N = ((int)(u0x02032862) < 0);
            ctx.Z = (u0x02032862 == 0);
            ctx.C = u0x0203285E >= u0x02032860;
            ctx.V = ((int)((u0x0203285E ^ u0x02032860) & (u0x0203285E ^ u0x02032862)) < 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203235C, false);
                goto L_0203235C;
            }
        L_020326C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020326C0, 2, false);
            // Writes exactly 1 to +52, so a caller entering with any nonzero flag returns at once,
            // and the flag is normalised to 1.
            ctx.R0 = 1u /* 0x1 */;
            Memory.Write32(ctx.R8 + 52, ctx.R0);
        L_020326D0:
            uint __dest;
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020326C0, 2, false);
                // Releases the 32-byte locals area, then pops R4-R10 and the saved LR from the
                // register block, mirroring the prologue's two 32-byte adjustments.
                ctx.R13 = ctx.R13 + 32u /* 0x20 */;
                var MEM_02032876 = ctx.R13;
                ctx.R4 = Memory.Read32(MEM_02032876 + 0);
                ctx.R5 = Memory.Read32(MEM_02032876 + 4);
                ctx.R6 = Memory.Read32(MEM_02032876 + 8);
                ctx.R7 = Memory.Read32(MEM_02032876 + 12);
                ctx.R8 = Memory.Read32(MEM_02032876 + 16);
                ctx.R9 = Memory.Read32(MEM_02032876 + 20);
                ctx.R10 = Memory.Read32(MEM_02032876 + 24);
                __dest = Memory.Read32(MEM_02032876 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(MEM_02032876, 8, false);
                ctx.R13 = ctx.R13 + 32u /* 0x20 */;
                Scheduler.Cycles += CPUTiming.JumpCycles(__dest, (__dest & 1) != 0);
                // A popped LR equal to the entry return address is the normal return. Any other
                // value is treated as a jump: to a known label within this function, or out
                // through an indirect jump.
                if ((__dest & ~1u) == _ENTRY_THUMB) break;
                switch (__dest & ~1u) {
                    case 0x0203235c: goto L_0203235C;
                    case 0x02032378: goto L_02032378;
                    case 0x020323ac: goto L_020323AC;
                    case 0x02032538: goto L_02032538;
                    case 0x0203256c: goto L_0203256C;
                    case 0x020325ec: goto L_020325EC;
                    case 0x0203266c: goto L_0203266C;
                    case 0x02032670: goto L_02032670;
                    case 0x020326b8: goto L_020326B8;
                    case 0x020326c8: goto L_020326C8;
                    case 0x020326d0: goto L_020326D0;
                    // The range check covers 0x02032346 up to 0x020326DB. A target inside this
                    // function that is not a listed label raises a jump error instead of running
                    // from an arbitrary point.
                    default: if ((__dest & ~1u) - 0x02032346u < 0x396u) throw Recomp.JumpError("FUN_02032344", 0x020326D4, __dest);
                        var _LR032344 = ctx.R14;
                        Recomp.IndirectJump(ctx, __dest);
                        Recomp.TailJump(ctx, _LR032344, _ENTRY_THUMB);
                        break;
                }
            } while (false);
            // Bit 5 of CPSR (Thumb) is set from bit 0 of the return address, so execution continues
            // in the mode the return address asks for.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__dest & 1) << 5), 0xFF);
        }
    }
}
