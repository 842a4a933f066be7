/*
 * Runs an ARM9 routine as C# against the emulated CPU context, memory and cycle scheduler. It
 * saves R3–R7 and LR and reserves a 240-byte frame, in which SP+0 holds the result of
 * FUN_02026998(102), SP+4 holds an object that every later callee takes in R0, and SP+16 holds a
 * 224-byte buffer of four 56-byte records. It then loops R5 over 0–3, passing fields of record R5
 * (or zero, when a byte table at a fixed address holds -1) to FUN_020C9B44 in R2. In the calls
 * that extract bit fields, R1 equals the field's width. It returns the saved SP+0 word in R0, and
 * each call site is also a resume point for unwinding.
 */
using System;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // FUN_02052354 @ 0x02052354
        public static void FUN_02052354(RecompContext ctx) {
            // The entry address is 0x02052354 written in decimal; every magic address in this
            // method is written the same way, so 33891170 is 0x02052362.
            Recomp.NoteEntry(33891156u);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped LR against it to tell a normal return from a redirected one.
            ulong _retPC234723 = ((ulong)ctx.R14) & (~1UL);
            // When a resume is pending, control jumps straight to the label after the call site
            // that was active. Each resume ID is that label's address in decimal, so the prologue
            // and the calls before that site are skipped.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33891170u)) goto L_02052362;
                if (Recomp.TakePendingResume(33891180u)) goto L_02052364;
                if (Recomp.TakePendingResume(33891190u)) goto L_02052366;
                if (Recomp.TakePendingResume(33891196u)) goto L_02052368;
                if (Recomp.TakePendingResume(33891206u)) goto L_0205236E;
                if (Recomp.TakePendingResume(33891216u)) goto L_02052370;
                if (Recomp.TakePendingResume(33891236u)) goto L_02052374;
                if (Recomp.TakePendingResume(33891260u)) goto L_02052378;
                if (Recomp.TakePendingResume(33891262u)) goto L_0205237A;
                if (Recomp.TakePendingResume(33891270u)) goto L_02052380;
                if (Recomp.TakePendingResume(33891296u)) goto L_02052382;
                if (Recomp.TakePendingResume(33891312u)) goto L_02052386;
                if (Recomp.TakePendingResume(33891326u)) goto L_0205238A;
                if (Recomp.TakePendingResume(33891336u)) goto L_0205238E;
                if (Recomp.TakePendingResume(33891346u)) goto L_02052392;
                if (Recomp.TakePendingResume(33891366u)) goto L_02052396;
                if (Recomp.TakePendingResume(33891370u)) goto L_02052398;
                if (Recomp.TakePendingResume(33891374u)) goto L_0205239A;
                if (Recomp.TakePendingResume(33891384u)) goto L_020523A0;
            }
            // Each block first charges its instruction fetch cycles, and the event check below
            // runs only after the charge, so any pending scheduler event sees up-to-date time.
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891136u, 6, true) + (long)CPUTiming.FetchCycles(33891168u, 1, true);
            Recomp.NoteBlock(ctx, 33891156u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33891156u);
            uint _4_0 = ctx.R13;
            // This is the equivalent of PUSH {R3-R7, LR}: six words stored upward from SP-24, with
            // LR at offset 20, where the epilogue reloads it as the return address.
            uint _4_4 = _4_0 - 24u;
            NTRModern.ARM9.Memory.Write32(_4_4, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_4_4 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_4_4 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_4_4 + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(_4_4 + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(_4_4 + 20, ctx.R14);
            // The six stores are charged as one sequential burst, so the saving computed for that
            // burst is taken back off the cycle count.
            NTRModern.ARM9.Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_4_4, 6, true);
            ctx.R13 = _4_0 - 24u;
            // This reserves 240 bytes: a result word at SP+0, a 12-byte object at SP+4 and a
            // 224-byte record buffer at SP+16.
            ctx.R13 -= 240u;
            uint _11_0 = ctx.R0;
            uint _12_0 = 0u;
            // MOVS R4, R0 is modelled as an add of zero, so C and V always come out false. The
            // incoming R0 is kept in R4 until it is written by FUN_020C9B44 later.
            uint _13_0 = unchecked(_11_0 + _12_0);
            ctx.C = _13_0 < _11_0;
            ctx.V = (int)((_11_0 ^ _13_0) & (_12_0 ^ _13_0)) < 0;
            ctx.R4 = _13_0;
            // R6 keeps the constant 102 after the call, and the call at FUN_020C98BC later
            // receives it shifted left by 3.
            ctx.R0 = 102;
            uint _17_0 = 102u;
            ctx.N = (int)_17_0 < 0;
            ctx.Z = _17_0 == 0u;
            ctx.R6 = _17_0;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(33712536u, true);
            // The return address stored in R14 is the resume address plus one. The low bit marks
            // Thumb state, and the CPSR write in the epilogue relies on that bit.
            ctx.R14 = 33891171u;
            Recomp.PushActiveCall(33891170u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this site cannot resume it, the method returns
            // at once without running the rest of its body.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891170u)) return;
            L_02052362:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891168u, 5, true);
            // The result of FUN_02026998 is parked at SP+0. The epilogue reloads it into R0, which
            // makes it this routine's return value.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R13 + 16u;
            // 224 is exactly four 56-byte records, which matches the 56 * R5 stride used in the
            // loop for R5 = 0 to 3.
            uint _36_0 = 224u;
            ctx.N = (int)_36_0 < 0;
            ctx.Z = _36_0 == 0u;
            ctx.R1 = _36_0;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(33660176u, true);
            ctx.R14 = 33891181u;
            Recomp.PushActiveCall(33891180u);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891180u)) return;
            L_02052364:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891168u, 5, true);
            ctx.R0 = 0;
            ctx.R1 = ctx.R13 + 16u;
            uint _52_0 = 0u;
            ctx.N = (int)_52_0 < 0;
            ctx.Z = _52_0 == 0u;
            // R5 is zeroed here and doubles as the loop counter from L_02052370 onward.
            ctx.R5 = _52_0;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34051992u, true);
            ctx.R14 = 33891191u;
            Recomp.PushActiveCall(33891190u);
            Funcs.FUN_02079798(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891190u)) return;
            L_02052366:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891168u, 3, true);
            // SP+4 is the object that is passed as R0 to FUN_020C98B0, FUN_020C98BC, FUN_020C99A0
            // and every FUN_020C9B44 call.
            ctx.R0 = ctx.R13 + 4u;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34379952u, true);
            ctx.R14 = 33891197u;
            Recomp.PushActiveCall(33891196u);
            Funcs.FUN_020C98B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891196u)) return;
            L_02052368:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891168u, 2, true) + (long)CPUTiming.FetchCycles(33891200u, 3, true);
            // R1 receives the word saved at SP+0, that is, the value returned by FUN_02026998.
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R13 + 4u;
            // With R6 = 102, R2 becomes 102 << 3 = 816.
            uint _65_0 = ctx.R6 << 3;
            ctx.N = (int)_65_0 < 0;
            ctx.Z = _65_0 == 0u;
            // C is set to bit 29 of R6, the last bit shifted out by LSL #3. For 102, that bit is
            // 0.
            ctx.C = (ctx.R6 & 0x20000000u) != 0u;
            ctx.R2 = _65_0;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34379964u, true);
            ctx.R14 = 33891207u;
            Recomp.PushActiveCall(33891206u);
            Funcs.FUN_020C98BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891206u)) return;
            L_0205236E:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891200u, 5, true);
            ctx.R0 = ctx.R13 + 4u;
            ctx.R1 = 16u;
            uint _72_0 = ctx.R4;
            uint _73_0 = 0u;
            // R2 receives the routine's original R0, kept in R4, and it goes out with R1 = 16.
            // Adding zero leaves R2 equal to R4 and C and V false.
            uint _74_0 = unchecked(_72_0 + _73_0);
            ctx.N = (int)_74_0 < 0;
            ctx.Z = _74_0 == 0u;
            ctx.C = _74_0 < _72_0;
            ctx.V = (int)((_72_0 ^ _74_0) & (_73_0 ^ _74_0)) < 0;
            ctx.R2 = _74_0;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34380612u, true);
            ctx.R14 = 33891217u;
            Recomp.PushActiveCall(33891216u);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891216u)) return;
            L_02052370:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891200u, 8, true) + (long)CPUTiming.FetchCycles(33891232u, 2, true);
            // This is the loop head, which is reached once per record. Because the event check is
            // repeated here, scheduler events can fire between iterations.
            Recomp.NoteBlock(ctx, 33891216u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33891216u);
            ctx.R0 = 56u;
            ctx.R1 = ctx.R5;
            uint _78_0 = ctx.R0 * ctx.R1;
            ctx.R1 = _78_0;
            ctx.R0 = ctx.R13 + 16u;
            // R6 points to record R5: SP+16 + 56*R5. For example, R5 = 2 gives SP+16+112.
            ctx.R6 = ctx.R0 + ctx.R1;
            ctx.R0 = ctx.R13 + 4u;
            ctx.R1 = 80u;
            uint _82_0 = ctx.R6;
            uint _83_0 = 4u;
            // FUN_020C99A0 receives R1 = 80 and a pointer four bytes into the current record.
            uint _84_0 = unchecked(_82_0 + _83_0);
            ctx.N = (int)_84_0 < 0;
            ctx.Z = _84_0 == 0u;
            ctx.C = _84_0 < _82_0;
            ctx.V = (int)((_82_0 ^ _84_0) & (_83_0 ^ _84_0)) < 0;
            ctx.R2 = _84_0;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34380192u, true);
            ctx.R14 = 33891237u;
            Recomp.PushActiveCall(33891236u);
            Funcs.FUN_020C99A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891236u)) return;
            L_02052374:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891232u, 6, true) + (long)CPUTiming.ReadWordCycles(33891396u);
            ctx.R0 = 35256308u;
            // A signed byte is read from a four-entry table at a fixed address, indexed by R5.
            // Sign extension turns 0xFF into 0xFFFFFFFF, so that it can equal -1.
            ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R5);
            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0;
            uint _96_0 = ctx.R1;
            uint _97_0 = ctx.R0;
            // CMP R1, #-1: Z is set only when the table byte is 0xFF.
            uint _98_0 = unchecked(_96_0 - _97_0);
            ctx.Z = _98_0 == 0u;
            ctx.C = _96_0 >= _97_0;
            ctx.V = (int)((_96_0 ^ _97_0) & (_96_0 ^ _98_0)) < 0;
            uint _101_0;
            // A table byte of -1 leads to L_02052378, which sends 0. Any other value sends bit 0
            // of the record's first halfword.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(33891260u, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += 
                    (long)CPUTiming.FetchCycles(33891232u, 6, true);
                ctx.R0 = Loads.Halfword(ctx.R6);
                ctx.R0 = ctx.R0 << 31;
                ctx.R0 = ctx.R0 >> 31;
                ctx.R0 = ctx.R0 << 24;
                // The <<31 >>31 pair keeps only bit 0. The following <<24 >>24 pair leaves that 0
                // or 1 unchanged, so a halfword of 0x0035 gives R2 = 1.
                _101_0 = ctx.R0 >> 24;
                // C models the last bit shifted out by LSR #24. R0 here is 0 or 0x01000000, so
                // this is always false.
                ctx.C = (ctx.R0 & 0x00800000u) != 0u;
                ctx.R2 = _101_0;
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(33891262u, true);
                goto L_0205237A;
            }
            L_02052378:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891232u, 1, true);
            // This is the -1 case from the table test: zero is sent instead of the record's bit.
            ctx.R2 = 0u;
            L_0205237A:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891232u, 1, true) + (long)CPUTiming.FetchCycles(33891264u, 3, true);
            ctx.R0 = ctx.R13 + 4u;
            uint _106_0 = 1u;
            ctx.N = (int)_106_0 < 0;
            ctx.Z = _106_0 == 0u;
            // This is a 1-bit field, so R1 = 1 matches the single bit carried in R2.
            ctx.R1 = _106_0;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34380612u, true);
            ctx.R14 = 33891271u;
            Recomp.PushActiveCall(33891270u);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891270u)) return;
            L_02052380:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891264u, 13, true);
            ctx.R0 = 56u;
            ctx.R7 = ctx.R5;
            // R7 = 56*R5 is the record offset, and it is reused by the next block to read the same
            // halfword again.
            uint _113_0 = ctx.R0 * ctx.R7;
            ctx.R7 = _113_0;
            ctx.R2 = ctx.R13 + 16u;
            ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R7);
            ctx.R0 = ctx.R13 + 16u;
            uint _117_0 = ctx.R0;
            uint _118_0 = ctx.R7;
            uint _119_0 = unchecked(_117_0 + _118_0);
            ctx.V = (int)((_117_0 ^ _119_0) & (_118_0 ^ _119_0)) < 0;
            // R4 is set to the same record address as R6, so the following blocks can read fields
            // at R4+2, R4+16 and R4+20.
            ctx.R4 = _119_0;
            ctx.R2 = ctx.R2 << 27;
            ctx.R0 = ctx.R13 + 4u;
            ctx.R1 = 4u;
            // (h << 27) >> 28 extracts bits 1–4 of the first halfword. For example, h = 0x0035
            // gives 0xA, which is sent with R1 = 4.
            uint _122_0 = ctx.R2 >> 28;
            ctx.N = (int)_122_0 < 0;
            ctx.Z = _122_0 == 0u;
            // C models the last bit shifted out by LSR #28, which is bit 27 of the shifted value.
            ctx.C = (ctx.R2 & 0x08000000u) != 0u;
            ctx.R2 = _122_0;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34380612u, true);
            ctx.R14 = 33891297u;
            Recomp.PushActiveCall(33891296u);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891296u)) return;
            L_02052382:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891296u, 8, true);
            ctx.R0 = ctx.R13 + 16u;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R7);
            ctx.R1 = 2u;
            ctx.R0 = ctx.R0 << 25;
            // (h << 25) >> 30 extracts bits 5–6. For h = 0x0035, that gives 1, which is sent with
            // R1 = 2.
            uint _129_0 = ctx.R0 >> 30;
            ctx.N = (int)_129_0 < 0;
            ctx.Z = _129_0 == 0u;
            ctx.C = (ctx.R0 & 0x20000000u) != 0u;
            ctx.R2 = _129_0;
            ctx.R0 = ctx.R13 + 4u;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34380612u, true);
            ctx.R14 = 33891313u;
            Recomp.PushActiveCall(33891312u);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891312u)) return;
            L_02052386:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891296u, 7, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 2u);
            ctx.R0 = ctx.R13 + 4u;
            ctx.R1 = 10u;
            ctx.R2 = ctx.R2 << 22;
            // The low 10 bits of the halfword at record+2 are sent with R1 = 10. For example,
            // 0x0735 becomes 0x335.
            uint _140_0 = ctx.R2 >> 22;
            ctx.N = (int)_140_0 < 0;
            ctx.Z = _140_0 == 0u;
            ctx.C = (ctx.R2 & 0x00200000u) != 0u;
            ctx.R2 = _140_0;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34380612u, true);
            ctx.R14 = 33891327u;
            Recomp.PushActiveCall(33891326u);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891326u)) return;
            L_0205238A:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891296u, 1, true) + (long)CPUTiming.FetchCycles(33891328u, 4, true);
            // The full halfword at record+16 is sent with R1 = 16.
            ctx.R2 = Loads.Halfword(ctx.R4 + 16u);
            ctx.R0 = ctx.R13 + 4u;
            uint _150_0 = 16u;
            ctx.N = (int)_150_0 < 0;
            ctx.Z = _150_0 == 0u;
            ctx.R1 = _150_0;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34380612u, true);
            ctx.R14 = 33891337u;
            Recomp.PushActiveCall(33891336u);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891336u)) return;
            L_0205238E:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891328u, 5, true);
            // The word at record+20 is sent with R1 = 14.
            ctx.R2 = Loads.Word(ctx.R4 + 20u);
            ctx.R0 = ctx.R13 + 4u;
            uint _157_0 = 14u;
            ctx.N = (int)_157_0 < 0;
            ctx.Z = _157_0 == 0u;
            ctx.R1 = _157_0;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34380612u, true);
            ctx.R14 = 33891347u;
            Recomp.PushActiveCall(33891346u);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891346u)) return;
            L_02052392:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891328u, 7, true) + (long)CPUTiming.ReadWordCycles(33891400u);
            ctx.R0 = 35256324u;
            // This is a second signed-byte table, 16 bytes past the first one and also indexed by
            // R5. It is compared against -1 in the same way.
            ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R5);
            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0;
            uint _169_0 = ctx.R1;
            uint _170_0 = ctx.R0;
            uint _171_0 = unchecked(_169_0 - _170_0);
            ctx.Z = _171_0 == 0u;
            ctx.C = _169_0 >= _170_0;
            ctx.V = (int)((_169_0 ^ _170_0) & (_169_0 ^ _171_0)) < 0;
            ctx.R0 = ctx.R13 + 4u;
            uint _174_0;
            // When the byte is not -1, the path goes through L_02052396 and sends the word at
            // record+44. When it is -1, R1 = 14 and R2 = 0 are set here, and control skips to the
            // shared call.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(33891366u, true);
            }
            else {
                NTRModern.ARM9.Scheduler.Cycles += 
                    (long)CPUTiming.FetchCycles(33891360u, 3, true);
                ctx.R1 = 14u;
                _174_0 = 0u;
                ctx.N = (int)_174_0 < 0;
                ctx.Z = _174_0 == 0u;
                ctx.R2 = _174_0;
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(33891370u, true);
                goto L_02052398;
            }
            L_02052396:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891360u, 2, true);
            // R6 still holds the record base set at the loop head, so this reads the word at
            // record+44.
            ctx.R2 = Loads.Word(ctx.R6 + 44u);
            uint _180_0 = 14u;
            ctx.N = (int)_180_0 < 0;
            ctx.Z = _180_0 == 0u;
            ctx.R1 = _180_0;
            L_02052398:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891360u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34380612u, true);
            ctx.R14 = 33891375u;
            Recomp.PushActiveCall(33891374u);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891374u)) return;
            L_0205239A:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891360u, 5, true);
            ctx.R0 = ctx.R13 + 4u;
            // The last call of each iteration always sends 0 with R1 = 6.
            ctx.R1 = 6u;
            uint _186_0 = 0u;
            ctx.N = (int)_186_0 < 0;
            ctx.Z = _186_0 == 0u;
            ctx.R2 = _186_0;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34380612u, true);
            ctx.R14 = 33891385u;
            Recomp.PushActiveCall(33891384u);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891384u)) return;
            L_020523A0:
            NTRModern.ARM9.Scheduler.Cycles += 
                (long)CPUTiming.FetchCycles(33891360u, 3, true);
            // The loop counter advances. The subtraction that follows models CMP R5, #4 for the
            // signed less-than test.
            ctx.R5 = ctx.R5 + 1u;
            uint _189_0 = ctx.R5;
            uint _190_0 = 4u;
            uint _191_0 = unchecked(_189_0 - _190_0);
            ctx.N = (int)_191_0 < 0;
            ctx.Z = _191_0 == 0u;
            ctx.C = _189_0 >= _190_0;
            ctx.V = (int)((_189_0 ^ _190_0) & (_189_0 ^ _191_0)) < 0;
            // N != V is signed less-than, so the loop runs again while R5 < 4. For example, R5 = 4
            // gives 0 with N and V clear, which exits after four passes.
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(33891216u, true);
                goto L_02052370;
            }
            // The extra 1 is a fixed cycle charge added on the loop-exit path, on top of the fetch
            // cycles.
            NTRModern.ARM9.Scheduler.Cycles += 
                1 + (long)CPUTiming.FetchCycles(33891360u, 1, true) + (long)CPUTiming.FetchCycles(33891392u, 2, true);
            // R0 is reloaded from SP+0 before the frame is freed, so the routine returns the value
            // from FUN_02026998.
            ctx.R0 = Loads.Word(ctx.R13);
            // The 240-byte frame is released first, which leaves SP pointing at the six registers
            // saved in the prologue.
            ctx.R13 = ctx.R13 + 240u;
            uint _192_0 = ctx.R13;
            uint _193_0 = _192_0;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_193_0);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_193_0 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_193_0 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_193_0 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_193_0 + 16u);
            // The sixth saved word is the LR pushed in the prologue. It becomes the return target,
            // and its bit 0 selects the instruction set.
            uint _198_0 = NTRModern.ARM9.Memory.Read32(_193_0 + 20u);
            // As in the prologue, the six sequential loads are charged as one burst, so the burst
            // saving is subtracted.
            NTRModern.ARM9.Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_193_0, 6, false);
            ctx.R13 = _192_0 + 24u;
            // The jump is timed for the target's instruction set, which is taken from bit 0 of the
            // popped address.
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(_198_0, (_198_0 & 1u) != 0u);
            // A popped address that differs from the entry LR means the saved LR on the stack was
            // changed. The target is then resolved instead of returning normally.
            if ((_198_0 & ~1U) != _retPC234723) {
                ulong _198_0_tmp = ((ulong)_198_0) & (~1UL);
                // Targets that match one of this method's labels are continued locally.
                if (_198_0_tmp == 33891216UL) goto L_02052370;
                if (_198_0_tmp == 33891260UL) goto L_02052378;
                if (_198_0_tmp == 33891262UL) goto L_0205237A;
                if (_198_0_tmp == 33891366UL) goto L_02052396;
                if (_198_0_tmp == 33891370UL) goto L_02052398;
                // Any other target within the 246 bytes starting at 0x02052356 has no label here,
                // so it raises JumpError with this function's name and the pop address.
                if ((_198_0_tmp - 33891158UL) < 246) throw Recomp.JumpError("FUN_02052354", 33891394u, _198_0);
                var r14 = ctx.R14;
                // A target outside that range is dispatched through IndirectJump. TailJump is then
                // given the pre-jump R14 and the original return PC.
                Recomp.IndirectJump(ctx, _198_0);
                Recomp.TailJump(ctx, r14, (uint)_retPC234723);
            }
            // CPSR bit 5 is the Thumb state flag. It is set from bit 0 of the return address so the
            // return resumes in the matching instruction set.
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x00000020u) | ((_198_0 & 1u) << 5), 255);
            return;
        }
    }
}
