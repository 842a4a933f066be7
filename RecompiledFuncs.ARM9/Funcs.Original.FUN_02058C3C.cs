/*
 * Runs one emulated ARM9 routine against the shared RecompContext registers and flags, guest
 * memory and the scheduler's cycle counter. It saves R3–R6 and R14 on the guest stack, calls a
 * chain of helper routines with arguments in R0–R3, and clears bits and fields at fixed guest
 * addresses. For each of two word slots, at 35215784+20 and 35215784+24, it either builds and
 * stores a new object or passes the slot's existing value to a setup routine. Each call site has a
 * label, so a pending resume checked at entry, or an unwind that TryResumeAt accepts, can re-enter
 * partway through. It then pops the saved registers and returns through the popped R14.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes all inputs from ctx: R13 is the guest stack pointer, R14 the return address, and
        /// R3–R6 are preserved. Outputs are guest memory writes plus whatever the callees leave in
        /// R0–R2. On a normal return, R3–R6 and R13 are restored and CPSR bit 5 is updated from the
        /// popped address.
        /// </summary>
        public static void FUN_02058C3C(RecompContext ctx)
        {
            // 33918012 is this routine's guest entry address; later FetchCycles and NoteBlock
            // calls use addresses near it.
            Recomp.NoteEntry(33918012u);
            // The caller's return address with its low bit cleared; the epilogue compares the
            // popped address against this to tell a plain return from a jump back into this
            // routine.
            uint currentTarget = ctx.R14 & ~(uint)1;
            // Each address tested below is the guest address of a call site. The matching label is
            // the point right after that call, so resuming at one skips everything before it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33918028u)) goto Label0;
                if (Recomp.TakePendingResume(33918040u)) goto Label1;
                if (Recomp.TakePendingResume(33918058u)) goto Label2;
                if (Recomp.TakePendingResume(33918062u)) goto Label3;
                if (Recomp.TakePendingResume(33918066u)) goto Label4;
                if (Recomp.TakePendingResume(33918074u)) goto Label5;
                if (Recomp.TakePendingResume(33918080u)) goto Label6;
                if (Recomp.TakePendingResume(33918086u)) goto Label7;
                if (Recomp.TakePendingResume(33918184u)) goto Label8;
                if (Recomp.TakePendingResume(33918196u)) goto Label9;
                if (Recomp.TakePendingResume(33918202u)) goto Label10;
                if (Recomp.TakePendingResume(33918214u)) goto Label11;
                if (Recomp.TakePendingResume(33918220u)) goto Label12;
                if (Recomp.TakePendingResume(33918236u)) goto Label13;
                if (Recomp.TakePendingResume(33918242u)) goto Label14;
                if (Recomp.TakePendingResume(33918272u)) goto Label15;
                if (Recomp.TakePendingResume(33918278u)) goto Label16;
                if (Recomp.TakePendingResume(33918292u)) goto Label17;
                if (Recomp.TakePendingResume(33918308u)) goto Label18;
                if (Recomp.TakePendingResume(33918314u)) goto Label19;
                if (Recomp.TakePendingResume(33918344u)) goto Label20;
                if (Recomp.TakePendingResume(33918350u)) goto Label21;
                if (Recomp.TakePendingResume(33918364u)) goto Label22;
            }
            // Charges the fetch cost of the first instruction runs before any work, so the event
            // check below sees an up-to-date count.
            Scheduler.Cycles += CPUTiming.FetchCycles(33917984u,2,true) + CPUTiming.FetchCycles(33918016u,6,true);;
            Recomp.NoteBlock(ctx, 33918012u);
            // Pending scheduler events run here, before the stack is touched, once the cycle count
            // has reached the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33918012u);
            uint R13_23;
            R13_23 = ctx.R13;
            // The push frame is 20 bytes: R3 at SP-20, R4 at -16, R5 at -12, R6 at -8 and R14 at
            // -4. The epilogue reads it back in the same order.
            uint _1_local0 = R13_23 - 20u;
            Memory.Write32(_1_local0, ctx.R3);
            Memory.Write32(_1_local0 + 4u, ctx.R4);
            Memory.Write32(_1_local0 + 8u, ctx.R5);
            Memory.Write32(_1_local0 + 12u, ctx.R6);
            Memory.Write32(_1_local0 + 16u, ctx.R14);
            // The five stores go to consecutive words, so the sequential-access saving is taken
            // back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_1_local0, 5, true);
            ctx.R13 = R13_23 - 20u;
            ctx.R13 = ctx.R13 - 12u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918368u);
            // R5 keeps this base address through several calls. It is passed as R0 here and to
            // FUN_0202513C, and read at +80 and +84 afterwards.
            ctx.R5 = 34741492u;
            ctx.R1 = 12u;
            uint _5_local1, _6_local2, _7_local3;
            // Adding zero only copies R5 into R0 while setting the flags. For any value x, x+0 < x
            // is false and (x^x) is 0, so C and V always come out false.
            _5_local1 = ctx.R5;
            _6_local2 = 0u;
            _7_local3 = _5_local1 + _6_local2;
            ctx.C = _7_local3 < _5_local1;
            ctx.V = (int)((_5_local1 ^ _7_local3) & (_6_local2 ^ _7_local3)) < 0;
            ctx.R0 = _7_local3;
            uint _8_local4 = 23u;
            ctx.N = (int)_8_local4 < 0;
            ctx.Z = _8_local4 == 0u;
            ctx.R2 = _8_local4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706224u, true);;
            // R14 holds the call-site address plus 1, here 33918028+1. The set low bit marks the
            // return as Thumb, while the resume label uses the even address.
            ctx.R14 = 33918029u;
            // The active-call record spans exactly the callee; if the callee unwinds, TryResumeAt
            // decides whether execution continues at Label0 or this routine returns at once.
            Recomp.PushActiveCall(33918028u);
            Funcs.FUN_020250F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918028u)) return;
            Label0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918016u,6,true);;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918372u);
            ctx.R1 = 34600808u;
            uint _17_local5, _18_local6, _19_local7;
            _17_local5 = ctx.R5;
            _18_local6 = 0u;
            _19_local7 = _17_local5 + _18_local6;
            ctx.C = _19_local7 < _17_local5;
            ctx.V = (int)((_17_local5 ^ _19_local7) & (_18_local6 ^ _19_local7)) < 0;
            ctx.R0 = _19_local7;
            ctx.R2 = 11u;
            uint _20_local8 = 11u;
            ctx.N = (int)_20_local8 < 0;
            ctx.Z = _20_local8 == 0u;
            ctx.R4 = _20_local8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706300u, true);;
            ctx.R14 = 33918041u;
            Recomp.PushActiveCall(33918040u);
            Funcs.FUN_0202513C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918040u)) return;
            Label1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918016u,4,true) + CPUTiming.FetchCycles(33918048u,5,true);;
            // Follows two pointers: the word at R5+80, then the word at that +20. It then writes
            // halfword 0 (R6) at +30 of the result, and repeats the same for the pointer at R5+84.
            ctx.R0 = Loads.Word(ctx.R5 + 80u);
            uint _32_local9 = 0u;
            ctx.N = (int)_32_local9 < 0;
            ctx.Z = _32_local9 == 0u;
            // R6 is set to 0 here and kept as the zero source for every later store of R6 and for
            // R3 before the FUN_02058DDC call in the Label16 path.
            ctx.R6 = _32_local9;
            ctx.R0 = Loads.Word(ctx.R0 + 20u);
            Memory.Write16(ctx.R0 + 30u, (ushort)ctx.R6);
            ctx.R0 = Loads.Word(ctx.R5 + 84u);
            ctx.R0 = Loads.Word(ctx.R0 + 20u);
            Memory.Write16(ctx.R0 + 30u, (ushort)ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(33564832u, true);;
            ctx.R14 = 33918059u;
            Recomp.PushActiveCall(33918058u);
            Funcs.FUN_020028A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918058u)) return;
            Label2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918048u,2,true);;
            Scheduler.Cycles += CPUTiming.JumpCycles(33564816u, true);;
            ctx.R14 = 33918063u;
            Recomp.PushActiveCall(33918062u);
            Funcs.FUN_02002890(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918062u)) return;
            Label3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918048u,2,true);;
            Scheduler.Cycles += CPUTiming.JumpCycles(33564848u, true);;
            ctx.R14 = 33918067u;
            Recomp.PushActiveCall(33918066u);
            Funcs.FUN_020028B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918066u)) return;
            Label4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918048u,4,true);;
            ctx.R4 = ctx.R4 + 245u;
            uint _43_local10, _44_local11, _45_local12;
            _43_local10 = ctx.R4;
            _44_local11 = 0u;
            _45_local12 = _43_local10 + _44_local11;
            ctx.N = (int)_45_local12 < 0;
            ctx.Z = _45_local12 == 0u;
            ctx.C = _45_local12 < _43_local10;
            ctx.V = (int)((_43_local10 ^ _45_local12) & (_44_local11 ^ _45_local12)) < 0;
            ctx.R0 = _45_local12;
            Scheduler.Cycles += CPUTiming.JumpCycles(33564556u, true);;
            ctx.R14 = 33918075u;
            Recomp.PushActiveCall(33918074u);
            Funcs.FUN_0200278C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918074u)) return;
            Label5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918048u,3,true);;
            uint _46_local13 = 4u;
            ctx.N = (int)_46_local13 < 0;
            ctx.Z = _46_local13 == 0u;
            ctx.R0 = _46_local13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33564464u, true);;
            ctx.R14 = 33918081u;
            Recomp.PushActiveCall(33918080u);
            Funcs.FUN_02002730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918080u)) return;
            Label6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918080u,3,true);;
            uint _47_local14 = 128u;
            ctx.N = (int)_47_local14 < 0;
            ctx.Z = _47_local14 == 0u;
            ctx.R0 = _47_local14;
            Scheduler.Cycles += CPUTiming.JumpCycles(33564624u, true);;
            ctx.R14 = 33918087u;
            Recomp.PushActiveCall(33918086u);
            Funcs.FUN_020027D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918086u)) return;
            Label7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918080u,13,true) + CPUTiming.FetchCycles(33918112u,16,true) + CPUTiming.FetchCycles(33918144u,16,true) + CPUTiming.FetchCycles(33918176u,4,true);;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918376u);
            ctx.R0 = 67113040u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918380u);
            ctx.R1 = 65471u;
            // R3 copies the fixed address in R0, and each store below addresses it at a negative
            // offset. R0 itself gets halfword 0 first.
            ctx.R3 = ctx.R0;
            Memory.Write16(ctx.R0, (ushort)ctx.R6);
            // Each of the four halfwords at R0-72, -70, -68 and -66 is read, ANDed with 65471 and
            // written back. 65471 is 0xFFBF, so only bit 6 (value 64) is cleared, e.g. 0x00C1
            // becomes 0x0081.
            ctx.R3 = ctx.R3 - 72u;
            ctx.R2 = Loads.Halfword(ctx.R3);
            // R4 now points at the 12-byte local area and is passed as R0 to the next three calls.
            ctx.R4 = ctx.R13;
            ctx.R2 = ctx.R2 & ctx.R1;
            Memory.Write16(ctx.R3, (ushort)ctx.R2);
            ctx.R3 = ctx.R0;
            ctx.R3 = ctx.R3 - 70u;
            ctx.R2 = Loads.Halfword(ctx.R3);
            ctx.R2 = ctx.R2 & ctx.R1;
            Memory.Write16(ctx.R3, (ushort)ctx.R2);
            ctx.R3 = ctx.R0;
            ctx.R3 = ctx.R3 - 68u;
            ctx.R2 = Loads.Halfword(ctx.R3);
            ctx.R2 = ctx.R2 & ctx.R1;
            Memory.Write16(ctx.R3, (ushort)ctx.R2);
            ctx.R3 = ctx.R0;
            ctx.R3 = ctx.R3 - 66u;
            ctx.R2 = Loads.Halfword(ctx.R3);
            // The last halfword uses R1 & R2 instead of R2 & R1. The result is the same, but the
            // mask in R1 is overwritten after this store.
            ctx.R1 = ctx.R1 & ctx.R2;
            Memory.Write16(ctx.R3, (ushort)ctx.R1);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 - 64u;
            // Four consecutive words at R0-64, -60, -56 and -52 are set to zero from R6.
            Memory.Write32(ctx.R1, ctx.R6);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 - 60u;
            Memory.Write32(ctx.R1, ctx.R6);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 - 56u;
            Memory.Write32(ctx.R1, ctx.R6);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 - 52u;
            Memory.Write32(ctx.R1, ctx.R6);
            ctx.R0 = ctx.R0 - 80u;
            ctx.R2 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918384u);
            // 4294909951 is ~0xE000, so this AND clears bits 13–15 of the word at R0-80 and keeps
            // the rest.
            ctx.R1 = 4294909951u;
            ctx.R1 = ctx.R1 & ctx.R2;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R2 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918388u);
            // 4291821551 is ~0x300010, so a second read-modify-write of the same word clears bits
            // 4, 20 and 21.
            ctx.R1 = 4291821551u;
            ctx.R1 = ctx.R1 & ctx.R2;
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918392u);
            ctx.R1 = 34600380u;
            uint _96_local15, _97_local16, _98_local17;
            _96_local15 = ctx.R4;
            _97_local16 = 0u;
            _98_local17 = _96_local15 + _97_local16;
            ctx.N = (int)_98_local17 < 0;
            ctx.Z = _98_local17 == 0u;
            ctx.C = _98_local17 < _96_local15;
            ctx.V = (int)((_96_local15 ^ _98_local17) & (_97_local16 ^ _98_local17)) < 0;
            ctx.R0 = _98_local17;
            Scheduler.Cycles += CPUTiming.JumpCycles(33915016u, true);;
            ctx.R14 = 33918185u;
            Recomp.PushActiveCall(33918184u);
            Funcs.FUN_02058088(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918184u)) return;
            Label8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918176u,6,true);;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918396u);
            // Arguments for FUN_0205815C: R0 is the local area, R1 a fixed address, R2 zero and R3
            // 16. Only the flag setting on R3 survives into the call.
            ctx.R1 = 83887104u;
            uint _105_local18, _106_local19, _107_local20;
            _105_local18 = ctx.R4;
            _106_local19 = 0u;
            _107_local20 = _105_local18 + _106_local19;
            ctx.C = _107_local20 < _105_local18;
            ctx.V = (int)((_105_local18 ^ _107_local20) & (_106_local19 ^ _107_local20)) < 0;
            ctx.R0 = _107_local20;
            ctx.R2 = 0u;
            uint _108_local21 = 16u;
            ctx.N = (int)_108_local21 < 0;
            ctx.Z = _108_local21 == 0u;
            ctx.R3 = _108_local21;
            Scheduler.Cycles += CPUTiming.JumpCycles(33915228u, true);;
            ctx.R14 = 33918197u;
            Recomp.PushActiveCall(33918196u);
            Funcs.FUN_0205815C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918196u)) return;
            Label9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918176u,3,true);;
            uint _117_local22, _118_local23, _119_local24;
            _117_local22 = ctx.R4;
            _118_local23 = 0u;
            _119_local24 = _117_local22 + _118_local23;
            ctx.N = (int)_119_local24 < 0;
            ctx.Z = _119_local24 == 0u;
            ctx.C = _119_local24 < _117_local22;
            ctx.V = (int)((_117_local22 ^ _119_local24) & (_118_local23 ^ _119_local24)) < 0;
            ctx.R0 = _119_local24;
            Scheduler.Cycles += CPUTiming.JumpCycles(33711920u, true);;
            ctx.R14 = 33918203u;
            Recomp.PushActiveCall(33918202u);
            Funcs.FUN_02026730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918202u)) return;
            Label10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918176u,3,true) + CPUTiming.FetchCycles(33918208u,3,true);;
            ctx.R1 = 102u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918400u);
            ctx.R0 = 34600412u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918404u);
            ctx.R2 = 83887616u;
            // Shifts 102 left by 20, giving 106954752 in R1. The shifter carry is bit 12 of the
            // old value, and 102 is below 4096, so C ends up false.
            uint _122_local27 = ctx.R1 << 20;
            ctx.N = (int)_122_local27 < 0;
            ctx.Z = _122_local27 == 0u;
            ctx.C = (ctx.R1 & 4096u) != 0u;
            ctx.R1 = _122_local27;
            Scheduler.Cycles += CPUTiming.JumpCycles(33709964u, true);;
            ctx.R14 = 33918215u;
            Recomp.PushActiveCall(33918214u);
            Funcs.FUN_02025F8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918214u)) return;
            Label11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918208u,3,true);;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918408u);
            ctx.R0 = 35216216u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33710456u, true);;
            ctx.R14 = 33918221u;
            Recomp.PushActiveCall(33918220u);
            Funcs.FUN_02026178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918220u)) return;
            Label12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918208u,4,true);;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918412u);
            ctx.R0 = 35215784u;
            // Loads the first slot (base+20). A nonzero value goes straight to Label16 and is used
            // as R0 there; zero falls through to create a new object.
            ctx.R0 = Loads.Word(ctx.R0 + 20u);
            uint _131_local28 = ctx.R0;
            uint _132_local29 = 0u;
            uint _133_local30 = _131_local28 - _132_local29;
            ctx.Z = _133_local30 == 0u;
            ctx.C = _131_local28 >= _132_local29;
            ctx.V = (int)((_131_local28 ^ _132_local29) & (_131_local28 ^ _133_local30)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33918278u, true);;
                goto Label16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33918208u,4,true);;
            // R4 = 8 is both the argument to FUN_02026998 and the first word written into the
            // block that FUN_02026E04 returns.
            ctx.R4 = 8u;
            uint _134_local31 = 8u;
            ctx.N = (int)_134_local31 < 0;
            ctx.Z = _134_local31 == 0u;
            ctx.R0 = _134_local31;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);;
            ctx.R14 = 33918237u;
            Recomp.PushActiveCall(33918236u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918236u)) return;
            Label13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918208u,2,true) + CPUTiming.FetchCycles(33918240u,1,true);;
            uint _137_local32 = ctx.R0;
            uint _138_local33 = 0u;
            uint _139_local34 = _137_local32 + _138_local33;
            ctx.N = (int)_139_local34 < 0;
            ctx.Z = _139_local34 == 0u;
            ctx.C = _139_local34 < _137_local32;
            ctx.V = (int)((_137_local32 ^ _139_local34) & (_138_local33 ^ _139_local34)) < 0;
            // The result of FUN_02026998 is moved into R5. C and V are cleared, since this is a
            // flag-setting copy.
            ctx.R5 = _139_local34;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);;
            ctx.R14 = 33918243u;
            Recomp.PushActiveCall(33918242u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918242u)) return;
            Label14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918240u,5,true);;
            ctx.R1 = 1u;
            // FUN_02026E04's R0 result receives two words: R4 (8) at +0 and 1 at +4.
            Memory.Write32(ctx.R0, ctx.R4);
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            uint _158_local35 = ctx.R5;
            ctx.Z = _158_local35 == 0u;
            // When FUN_02026998 returned 0, its setup is skipped, and Label15 stores that 0 into
            // the slot.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33918272u, true);;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33918240u,10,true);;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33918416u);
                // Writes 34600496 into the first word of the new object. It then calls
                // FUN_02058DDC with R0 = the object, R1 = (word at 35216172+48) + 16, R2 = that
                // word and R3 = 0.
                ctx.R0 = 35216172u;
                ctx.R3 = ctx.R6;
                ctx.R2 = Loads.Word(ctx.R0 + 48u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33918420u);
                ctx.R0 = 34600496u;
                ctx.R1 = ctx.R2;
                Memory.Write32(ctx.R5, ctx.R0);
                ctx.R0 = ctx.R5;
                uint _163_local36, _164_local37, _165_local38;
                _163_local36 = ctx.R1;
                _164_local37 = 16u;
                _165_local38 = _163_local36 + _164_local37;
                ctx.N = (int)_165_local38 < 0;
                ctx.Z = _165_local38 == 0u;
                ctx.C = _165_local38 < _163_local36;
                ctx.V = (int)((_163_local36 ^ _165_local38) & (_164_local37 ^ _165_local38)) < 0;
                ctx.R1 = _165_local38;
                Scheduler.Cycles += CPUTiming.JumpCycles(33918428u, true);;
                ctx.R14 = 33918273u;
                Recomp.PushActiveCall(33918272u);
                Funcs.FUN_02058DDC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918272u)) return;
            }
            // Stores R5 into the first slot whether or not it was zero, then skips the
            // existing-value path.
            Label15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918272u,3,true);;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918412u);
            ctx.R0 = 35215784u;
            Memory.Write32(ctx.R0 + 20u, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33918292u, true);;
            goto Label17;
            
            // Path for a slot that already holds a value. R0 is still the loaded slot word, and
            // R1, R2 and R3 are built as on the creation path, but nothing is written into the
            // object.
            Label16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918272u,7,true);;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918416u);
            ctx.R1 = 35216172u;
            ctx.R3 = ctx.R6;
            ctx.R2 = Loads.Word(ctx.R1 + 48u);
            ctx.R1 = ctx.R2;
            uint _166_local39 = ctx.R1;
            uint _167_local40 = 16u;
            uint _168_local41 = _166_local39 + _167_local40;
            ctx.N = (int)_168_local41 < 0;
            ctx.Z = _168_local41 == 0u;
            ctx.C = _168_local41 < _166_local39;
            ctx.V = (int)((_166_local39 ^ _168_local41) & (_167_local40 ^ _168_local41)) < 0;
            ctx.R1 = _168_local41;
            Scheduler.Cycles += CPUTiming.JumpCycles(33918428u, true);;
            ctx.R14 = 33918293u;
            Recomp.PushActiveCall(33918292u);
            Funcs.FUN_02058DDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918292u)) return;
            Label17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918272u,4,true);;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918412u);
            ctx.R0 = 35215784u;
            // Second slot at base+24, handled the same way, with 12 in place of 8, R4 in place of
            // R5, 34600560 as the first word and FUN_02058F38 as the setup call.
            ctx.R0 = Loads.Word(ctx.R0 + 24u);
            uint _169_local42 = ctx.R0;
            uint _170_local43 = 0u;
            uint _171_local44 = _169_local42 - _170_local43;
            ctx.Z = _171_local44 == 0u;
            ctx.C = _169_local42 >= _170_local43;
            ctx.V = (int)((_169_local42 ^ _170_local43) & (_169_local42 ^ _171_local44)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33918350u, true);;
                goto Label21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33918272u,2,true) + CPUTiming.FetchCycles(33918304u,2,true);;
            // R5 = 12 is the argument to FUN_02026998 and also the first word written after
            // FUN_02026E04 returns.
            ctx.R5 = 12u;
            uint _172_local45 = 12u;
            ctx.N = (int)_172_local45 < 0;
            ctx.Z = _172_local45 == 0u;
            ctx.R0 = _172_local45;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);;
            ctx.R14 = 33918309u;
            Recomp.PushActiveCall(33918308u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918308u)) return;
            Label18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918304u,3,true);;
            uint _175_local46 = ctx.R0;
            uint _176_local47 = 0u;
            uint _177_local48 = _175_local46 + _176_local47;
            ctx.N = (int)_177_local48 < 0;
            ctx.Z = _177_local48 == 0u;
            ctx.C = _177_local48 < _175_local46;
            ctx.V = (int)((_175_local46 ^ _177_local48) & (_176_local47 ^ _177_local48)) < 0;
            ctx.R4 = _177_local48;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);;
            ctx.R14 = 33918315u;
            Recomp.PushActiveCall(33918314u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918314u)) return;
            Label19:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918304u,5,true);;
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0, ctx.R5);
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            uint _196_local49 = ctx.R4;
            uint _197_local50 = 0u;
            uint _198_local51 = _196_local49 - _197_local50;
            ctx.N = (int)_198_local51 < 0;
            ctx.Z = _198_local51 == 0u;
            ctx.C = _196_local49 >= _197_local50;
            ctx.V = (int)((_196_local49 ^ _197_local50) & (_196_local49 ^ _198_local51)) < 0;
            // A zero result from FUN_02026998 skips the setup, and Label20 stores that 0 into the
            // second slot.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33918344u, true);;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33918304u,6,true) + CPUTiming.FetchCycles(33918336u,4,true);;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33918416u);
                ctx.R0 = 35216172u;
                ctx.R2 = Loads.Word(ctx.R0 + 48u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33918424u);
                ctx.R0 = 34600560u;
                ctx.R1 = ctx.R2;
                Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = ctx.R4;
                // For FUN_02058F38, R1 becomes the word at 35216172+48 plus 96 and R2 the same
                // word plus 32. The flags come from the +32 addition.
                ctx.R1 = ctx.R1 + 96u;
                uint _202_local52, _203_local53, _204_local54;
                _202_local52 = ctx.R2;
                _203_local53 = 32u;
                _204_local54 = _202_local52 + _203_local53;
                ctx.N = (int)_204_local54 < 0;
                ctx.Z = _204_local54 == 0u;
                ctx.C = _204_local54 < _202_local52;
                ctx.V = (int)((_202_local52 ^ _204_local54) & (_203_local53 ^ _204_local54)) < 0;
                ctx.R2 = _204_local54;
                Scheduler.Cycles += CPUTiming.JumpCycles(33918776u, true);;
                ctx.R14 = 33918345u;
                Recomp.PushActiveCall(33918344u);
                Funcs.FUN_02058F38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918344u)) return;
            }
            Label20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918336u,3,true);;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918412u);
            ctx.R0 = 35215784u;
            // Stores R4 into the second slot, then joins the common epilogue at Label22.
            Memory.Write32(ctx.R0 + 24u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33918364u, true);;
            goto Label22;
            
            // Existing-value path for the second slot, with R0 still holding the loaded slot word.
            // It builds R1 and R2 as above and leaves R3 as the callees left it.
            Label21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33918336u,7,true);;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33918416u);
            ctx.R1 = 35216172u;
            ctx.R2 = Loads.Word(ctx.R1 + 48u);
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R1 + 96u;
            uint _205_local55, _206_local56, _207_local57;
            _205_local55 = ctx.R2;
            _206_local56 = 32u;
            _207_local57 = _205_local55 + _206_local56;
            ctx.N = (int)_207_local57 < 0;
            ctx.Z = _207_local57 == 0u;
            ctx.C = _207_local57 < _205_local55;
            ctx.V = (int)((_205_local55 ^ _207_local57) & (_206_local56 ^ _207_local57)) < 0;
            ctx.R2 = _207_local57;
            Scheduler.Cycles += CPUTiming.JumpCycles(33918776u, true);;
            ctx.R14 = 33918365u;
            Recomp.PushActiveCall(33918364u);
            Funcs.FUN_02058F38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33918364u)) return;
            Label22:
            uint _1_local8, _211_local58, _212_local59, _213_local60, _214_local61;
            // Epilogue: drops the 12-byte local area, pops R3–R6 and the saved return address, and
            // raises R13 by 20. The loop repeats when the popped address is this routine's own
            // epilogue address, which jumps back to Label22.
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33918336u,2,true);;
                ctx.R13 = ctx.R13 + 12u;
                _1_local8 = ctx.R13;
                _211_local58 = _1_local8;
                ctx.R3 = Memory.Read32(_211_local58);
                ctx.R4 = Memory.Read32(_211_local58 + 4u);
                ctx.R5 = Memory.Read32(_211_local58 + 8u);
                ctx.R6 = Memory.Read32(_211_local58 + 12u);
                _212_local59 = Memory.Read32(_211_local58 + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_211_local58, 5, false);
                ctx.R13 = _1_local8 + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_212_local59, (_212_local59 & 1u) != 0u);;
                // Matching the caller's return address is the normal exit: it goes to Label23,
                // which sets CPSR bit 5 and returns.
                if ((_212_local59 & ~(uint)1) == currentTarget)
                {
                    goto Label23;
                }
                _213_local60 = _212_local59 & ~(uint)1;
                // Any other popped address that equals a label in this routine resumes there. The
                // split at 33918292 only chooses which switch is searched.
                if (_213_local60 <= 33918292u)
                {
                    switch (_213_local60)
                    {
                    case 33918272u: goto Label15;
                    case 33918278u: goto Label16;
                    case 33918292u: goto Label17;
                    }
                }
                else
                {
                    switch (_213_local60)
                    {
                    case 33918344u: goto Label20;
                    case 33918350u: goto Label21;
                    }
                }
            } while (_213_local60 == 33918364u);
            // The unsigned subtraction tests 33918014 ≤ address < 33918428 in one compare. A
            // popped address that lands inside this routine without matching a label throws.
            if ((_212_local59 & ~(uint)1) - 33918014u < 414u)
            {
                throw Recomp.JumpError("FUN_02058C3C", 33918366u, _212_local59);
            }
            // Saves R14 before IndirectJump runs the target, so TailJump can continue from it
            // toward the caller's return point.
            _214_local61 = ctx.R14;
            Recomp.IndirectJump(ctx, _212_local59);
            Recomp.TailJump(ctx, _214_local61, currentTarget);
            // Bit 5 of CPSR takes bit 0 of the popped return address, and every other bit is kept.
            // For example, with a popped address of 33918365 the bit is set.
            Label23:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_212_local59 & 1u) << 5), 255);
        }
    }
}
