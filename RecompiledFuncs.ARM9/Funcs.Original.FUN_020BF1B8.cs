/*
 * Runs a fixed ARM9 Thumb routine on an object whose base address arrives in R0. It works out a
 * code from 0 to 3, stores it at offset 248 of that object, then sets bit 4 and clears bit 5 of
 * the word at offset 256. The code depends on a 24-byte stack buffer, on the third argument and on
 * the results of several calls to other Funcs. Each call site has an after_N label. A pending
 * resume or a popped return address can re-enter the body at one of those labels. Scheduler.Cycles
 * is charged for every fetch, jump and memory transfer along the way.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020BF1B8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020bf1b8);
            // The caller's return address with the Thumb bit cleared. At the end, the popped
            // address is compared against it to tell a plain return apart from a jump to somewhere
            // else.
            uint entry_lr = ctx.R14 & 0xfffffffe;
            // When the runtime holds a pending resume for one of these call-site addresses,
            // control jumps straight to the matching label and skips the prologue. This assumes
            // the registers and stack frame were already set up by an earlier pass.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf1d0)) goto after_0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf1ea)) goto after_1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf1f4)) goto after_2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf1fa)) goto after_3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf200)) goto after_4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf20a)) goto after_5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf212)) goto after_6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf218)) goto after_7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf224)) goto after_8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf22a)) goto after_9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf232)) goto after_10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf236)) goto after_11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf23e)) goto after_12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf242)) goto after_13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf250)) goto after_14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf252)) goto after_15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020bf25c)) goto after_16;
            }
            // Charges the fetch cost of the instructions up to the first call in one step.
            // Sequential transfers below subtract SequentialSaving from that charge.
            Scheduler.Cycles += ((long)CPUTiming.FetchCycles(0x020bf1a0, 0x00000004, true) + (long)CPUTiming.FetchCycles(0x020bf1c0, 0x00000008, true));
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020bf1b8);
            // Scheduled events run only once the cycle counter reaches NextEvent, so their timing
            // follows the charges added above.
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020bf1b8);
            // Saves R3–R7 and R14 in a 24-byte block below the stack pointer. The block is read
            // back in the same order at the end.
            uint g0 = ctx.R13;
            uint _tmp0 = (g0 - 24);
            Memory.Write32(_tmp0, ctx.R3);
            Memory.Write32((_tmp0 + 4), ctx.R4);
            Memory.Write32((_tmp0 + 8), ctx.R5);
            Memory.Write32((_tmp0 + 12), ctx.R6);
            Memory.Write32((_tmp0 + 16), ctx.R7);
            Memory.Write32((_tmp0 + 20), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp0, 0x00000006, true);
            ctx.R13 = (g0 - 24);
            // Reserves a second 24-byte area as local storage. In this area, sp+0..11 is filled
            // after the first call, sp+12..23 receives a copy of it, and sp+20 is also passed as a
            // pointer.
            ctx.R13 = ctx.R13 - 24;
            // Register roles from here on: R5 keeps the object base, R6 keeps the third argument
            // and R7 keeps the second argument, so that all three survive the calls.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R2;
            ctx.R2 = ctx.R5;
            ctx.R4 = ctx.R13;
            // The offset is built in two adds, 68 and then 48, so R2 ends up at R5 + 116.
            ctx.R2 = ctx.R2 + 68;
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R2 + 48;
            uint o1 = ctx.R1;
            uint o2 = 0x00000000;
            // Adding zero copies R1 into R7 and sets N and Z from its value. C and V always come
            // out clear.
            uint g1 = (o1 + o2);
            ctx.N = (int)g1 < 0;
            ctx.Z = g1 == 0;
            ctx.C = g1 < o1;
            ctx.V = (int)((o1 ^ g1) & (o2 ^ g1)) < 0;
            ctx.R7 = g1;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02029120, false);
            // The return address has bit 0 set to mark Thumb state. The after_0 label matches that
            // address with the bit cleared.
            ctx.R14 = 0x020bf1d1;
            // Each call is bracketed by PushActiveCall and PopActiveCall. If the runtime is
            // unwinding afterwards, the method returns unless TryResumeAt accepts this call site.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020bf1d0);
            Funcs.FUN_02029120(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020bf1d0)) return;
            after_0:;
            Scheduler.Cycles += (long)1 + (long)CPUTiming.FetchCycles(0x020bf1c0, 0x00000008, true);
            // Reads three words from sp+0, sp+4 and sp+8 and writes them to sp+12, sp+16 and
            // sp+20. Later code reads only this copy.
            uint i3 = ctx.R4;
            uint _tmp1 = i3;
            ctx.R0 = Memory.Read32(_tmp1);
            ctx.R1 = Memory.Read32((_tmp1 + 4));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp1, 0x00000002, false);
            ctx.R4 = i3 + 8;
            ctx.R2 = ctx.R13 + 12;
            uint g2 = ctx.R2;
            uint _tmp2 = g2;
            Memory.Write32(_tmp2, ctx.R0);
            Memory.Write32((_tmp2 + 4), ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp2, 0x00000002, true);
            ctx.R2 = g2 + 8;
            ctx.R0 = Loads.Word(ctx.R4);
            // R4 starts at 1. It is cleared only on the path where the third argument is zero and
            // neither size test below passes.
            ctx.R4 = 0x00000001;
            Memory.Write32(ctx.R2, ctx.R0);
            uint i4 = ctx.R6;
            ctx.Z = i4 == 0;
            // A nonzero third argument skips both tests and keeps R4 at 1.
            if (!ctx.Z) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf200, true);
                goto after_4;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf1e0, 0x00000004, true);
            // Takes the absolute value of the word at sp+12. For example, −5 becomes 5.
            ctx.R0 = Loads.Word((ctx.R13 + 12));
            ctx.R6 = ctx.R4;
            uint i5 = ctx.R0;
            uint i6 = 0x00000000;
            uint g3 = (i5 - i6);
            ctx.N = (int)g3 < 0;
            ctx.V = (int)((i5 ^ i6) & (i5 ^ g3)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf1ea, true);
            } else {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf1e0, 0x00000001, true);
                // Negating 0x80000000 leaves it unchanged and still negative. It therefore passes
                // the "below 8" test that follows.
                ctx.R0 = 0 - ctx.R0;
            }
            after_1:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf1e0, 0x00000002, true);
            uint i7 = ctx.R0;
            uint i8 = 0x00000008;
            uint g4 = (i7 - i8);
            ctx.N = (int)g4 < 0;
            ctx.Z = g4 == 0;
            ctx.C = i7 >= i8;
            ctx.V = (int)((i7 ^ i8) & (i7 ^ g4)) < 0;
            // A signed value below 8 jumps to after_3 with R6 still 1, which keeps R4 at 1. For
            // example, |−5| = 5 takes this path.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf1fa, true);
                goto after_3;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf1e0, 0x00000003, true);
            // Passes the address sp+20 in R0. The signed result that comes back in R0 is checked
            // against 8.
            ctx.R0 = ctx.R13 + 20;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02027388, true);
            ctx.R14 = 0x020bf1f5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020bf1f4);
            Funcs.FUN_02027388(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020bf1f4)) return;
            after_2:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf1e0, 0x00000002, true);
            uint i9 = ctx.R0;
            uint i10 = 0x00000008;
            uint g5 = (i9 - i10);
            ctx.N = (int)g5 < 0;
            ctx.V = (int)((i9 ^ i10) & (i9 ^ g5)) < 0;
            // A result below 8 leaves R6 at 1. A result of 8 or more sets R6 to 0, which later
            // clears R4. For example, a result of 9 gives R4 = 0.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf1fa, true);
            } else {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf1e0, 0x00000001, true);
                ctx.R6 = 0x00000000;
            }
            after_3:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf1e0, 0x00000002, true);
            uint i11 = ctx.R6;
            ctx.Z = i11 == 0;
            // R6 here is 1 unless the second test failed, so it decides whether R4 stays 1.
            if (!ctx.Z) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf200, true);
            } else {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf1e0, 0x00000001, true);
                ctx.R4 = 0x00000000;
            }
            after_4:;
            // Both branches meet here. The call receives R5 + 232 in R0 and the saved second
            // argument in R1.
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf200, 0x00000005, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 232;
            uint g6 = ctx.R7;
            uint i14 = 0x00000000;
            uint g7 = (g6 + i14);
            ctx.N = (int)g7 < 0;
            ctx.Z = g7 == 0;
            ctx.C = g7 < g6;
            ctx.V = (int)((g6 ^ g7) & (i14 ^ g7)) < 0;
            ctx.R1 = g7;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02029164, false);
            ctx.R14 = 0x020bf20b;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020bf20a);
            Funcs.FUN_02029164(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020bf20a)) return;
            after_5:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf200, 0x00000004, true);
            // Clears R0 for the next call. R6 becomes 0 and is reused as R1 on the after_11 path.
            ctx.R0 = 0x00000000;
            uint i18 = 0x00000000;
            ctx.N = (int)i18 < 0;
            ctx.Z = i18 == 0;
            ctx.R6 = i18;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020281f0, false);
            ctx.R14 = 0x020bf213;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020bf212);
            Funcs.FUN_020281F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020bf212)) return;
            after_6:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf200, 0x00000003, true);
            // R0 still holds whatever FUN_020281F0 left there, and R1 points at the copied words
            // at sp+12.
            ctx.R1 = ctx.R13 + 12;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf27c, true);
            ctx.R14 = 0x020bf219;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020bf218);
            Funcs.FUN_020BF27C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020bf218)) return;
            after_7:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf200, 0x00000002, true);
            uint i21 = ctx.R4;
            ctx.Z = i21 == 0;
            // R4 = 0 takes the after_11 path. Otherwise the absolute value at sp+12 is compared
            // against a fresh call result.
            if (ctx.Z) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf236, true);
                goto after_11;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf200, 0x00000002, true) + (long)CPUTiming.FetchCycles(0x020bf220, 0x00000001, true);
            // Recomputes the absolute value of sp+12 into R4 with a subtract from zero. For
            // example, −12 gives 12.
            ctx.R4 = Loads.Word((ctx.R13 + 12));
            uint i23 = ctx.R4;
            uint i24 = 0x00000000;
            uint g8 = (i23 - i24);
            ctx.N = (int)g8 < 0;
            ctx.Z = g8 == 0;
            ctx.C = i23 >= i24;
            ctx.V = (int)((i23 ^ i24) & (i23 ^ g8)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf224, true);
            } else {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf220, 0x00000001, true);
                uint i28 = ctx.R4;
                uint i29 = 0x00000000;
                uint g18 = (i29 - i28);
                ctx.N = (int)g18 < 0;
                ctx.Z = g18 == 0;
                ctx.C = i29 >= i28;
                ctx.V = (int)((i29 ^ i28) & (i29 ^ g18)) < 0;
                ctx.R4 = g18;
            }
            after_8:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf220, 0x00000003, true);
            ctx.R0 = ctx.R13 + 20;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02027388, true);
            ctx.R14 = 0x020bf22b;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020bf22a);
            Funcs.FUN_02027388(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020bf22a)) return;
            after_9:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf220, 0x00000002, true);
            uint i26 = ctx.R0;
            uint i27 = ctx.R4;
            uint g9 = (i26 - i27);
            ctx.N = (int)g9 < 0;
            ctx.V = (int)((i26 ^ i27) & (i26 ^ g9)) < 0;
            // Signed test. When the result is at least R4, R0 becomes 0 at after_10. Otherwise R0
            // becomes 1. For example, a result of 9 against 12 gives R0 = 1.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf232, true);
            } else {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf220, 0x00000002, true);
                ctx.R0 = 0x00000001;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf242, true);
                goto after_13;
            }
            after_10:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf220, 0x00000002, true);
            ctx.R0 = 0x00000000;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf242, true);
            goto after_13;
            after_11:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf220, 0x00000004, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bf278);
            // The constant is charged as a word read from 0x020bf278. It is passed in R0, and R1
            // is taken from R6, which is 0 at this point.
            ctx.R0 = 0x02121528;
            uint i35 = ctx.R6;
            uint i36 = 0x00000000;
            uint g10 = (i35 + i36);
            ctx.N = (int)g10 < 0;
            ctx.Z = g10 == 0;
            ctx.C = g10 < i35;
            ctx.V = (int)((i35 ^ g10) & (i36 ^ g10)) < 0;
            ctx.R1 = g10;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf184, true);
            ctx.R14 = 0x020bf23f;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020bf23e);
            Funcs.FUN_020BF184(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020bf23e)) return;
            after_12:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf220, 0x00000001, true) + (long)CPUTiming.FetchCycles(0x020bf240, 0x00000001, true);
            ctx.R1 = 0x00000004;
            // Keeps only bit 2 of the returned value, so R0 becomes either 0 or 4.
            ctx.R0 = ctx.R0 & ctx.R1;
            after_13:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf240, 0x00000002, true);
            uint i37 = ctx.R0;
            ctx.Z = i37 == 0;
            // A nonzero R0 picks a code from the sign of sp+12. A zero R0 picks a code from the
            // sign of sp+20.
            if (ctx.Z) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf252, true);
                goto after_15;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf240, 0x00000004, true);
            ctx.R0 = Loads.Word((ctx.R13 + 12));
            ctx.R1 = 0x00000003;
            uint i38 = ctx.R0;
            uint i39 = 0x00000000;
            uint g11 = (i38 - i39);
            ctx.N = (int)g11 < 0;
            ctx.Z = g11 == 0;
            ctx.V = (int)((i38 ^ i39) & (i38 ^ g11)) < 0;
            // A value above zero at sp+12 gives code 3. Zero or a negative value gives code 1.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf250, true);
            } else {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf240, 0x00000001, true);
                ctx.R1 = 0x00000001;
            }
            after_14:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf240, 0x00000001, true);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf25c, true);
            goto after_16;
            after_15:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf240, 0x00000004, true);
            ctx.R0 = Loads.Word((ctx.R13 + 20));
            ctx.R1 = 0x00000000;
            uint i41 = ctx.R0;
            uint i42 = 0x00000000;
            uint g12 = (i41 - i42);
            ctx.N = (int)g12 < 0;
            ctx.Z = g12 == 0;
            ctx.V = (int)((i41 ^ i42) & (i41 ^ g12)) < 0;
            // A value above zero at sp+20 gives code 0. Zero or a negative value gives code 2.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020bf25c, true);
            } else {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020bf240, 0x00000001, true);
                ctx.R1 = 0x00000002;
            }
            after_16:;
            // R1 now holds the code, 0 to 3, which is written to R5 + 248.
            Scheduler.Cycles += (long)1 + (long)CPUTiming.FetchCycles(0x020bf240, 0x00000002, true) + (long)CPUTiming.FetchCycles(0x020bf260, 0x0000000b, true);
            ctx.R0 = ctx.R5;
            uint i46 = ctx.R0;
            uint i47 = 0x000000f8;
            uint g13 = (i46 + i47);
            ctx.V = (int)((i46 ^ g13) & (i47 ^ g13)) < 0;
            ctx.R0 = g13;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x00000001;
            // The constant 256 is built as 1 << 8 and used as the offset of the flag word.
            uint g14 = ctx.R1 << 8;
            ctx.C = (ctx.R1 & 0x01000000) != 0;
            ctx.R1 = g14;
            ctx.R2 = Loads.Word((ctx.R5 + ctx.R1));
            ctx.R0 = 0x00000010;
            // Sets bit 4 and then clears bit 5. For example, 0x25 becomes 0x35 and then 0x15.
            ctx.R2 = ctx.R2 | ctx.R0;
            ctx.R0 = 0x00000020;
            uint g15 = ctx.R2 & ~ctx.R0;
            ctx.N = (int)g15 < 0;
            ctx.Z = g15 == 0;
            ctx.R2 = g15;
            Memory.Write32((ctx.R5 + ctx.R1), ctx.R2);
            // Drops the 24-byte local area, then restores R3–R7 and the saved return address from
            // the block written at entry.
            ctx.R13 = (ctx.R13 + 24);
            uint g16 = ctx.R13;
            uint _tmp3 = g16;
            ctx.R3 = Memory.Read32(_tmp3);
            ctx.R4 = Memory.Read32((_tmp3 + 4));
            ctx.R5 = Memory.Read32((_tmp3 + 8));
            ctx.R6 = Memory.Read32((_tmp3 + 12));
            ctx.R7 = Memory.Read32((_tmp3 + 16));
            uint i48 = Memory.Read32((_tmp3 + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp3, 0x00000006, false);
            ctx.R13 = (g16 + 24);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(i48, (i48 & 1) != 0);
            // A popped address equal to the entry return address is a normal return and goes to
            // exit_0.
            if ((i48 & 0xfffffffe) == entry_lr) goto exit_0;
            uint i49 = i48 & 0xfffffffe;
            // Otherwise, the address is checked against each internal label by binary range
            // checks, and a match resumes execution inside this method.
            if (i49 <= 0x020bf232) {
                if (i49 <= 0x020bf1fa) {
                    switch (i49) {
                        case 0x020bf1ea: goto after_1;
                        case 0x020bf1fa: goto after_3;
                    }
                } else {
                    switch (i49) {
                        case 0x020bf200: goto after_4;
                        case 0x020bf224: goto after_8;
                        case 0x020bf232: goto after_10;
                    }
                }
            } else {
                if (i49 <= 0x020bf242) {
                    switch (i49) {
                        case 0x020bf236: goto after_11;
                        case 0x020bf242: goto after_13;
                    }
                } else {
                    switch (i49) {
                        case 0x020bf250: goto after_14;
                        case 0x020bf252: goto after_15;
                        case 0x020bf25c: goto after_16;
                    }
                }
            }
            // The unsigned subtraction keeps only addresses from 0x020bf1ba up to 0x020bf27b. For
            // example, 0x020bf1c0 gives 6, which is below 194 and matches no label, so it throws.
            // Addresses below the start wrap around to large values and fall through.
            if ((i48 & 0xfffffffe) - 0x020bf1ba < 194) throw Recomp.JumpError("FUN_020BF1B8", 0x020bf274, i48);
            uint g17 = ctx.R14;
            // Any other address goes to IndirectJump. TailJump then receives R14 as it stood
            // before that jump, together with entry_lr.
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, i48);
            LibRecomp.ARM9.Recomp.TailJump(ctx, g17, entry_lr);
            exit_0:;
            // Bit 5 of CPSR is the Thumb state bit. Here it is replaced by bit 0 of the return
            // address.
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (i48 & 1) << 5, 255);
        }
    }
}
