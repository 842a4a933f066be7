/*
 * Emulates an ARM9 guest routine that works on a structure addressed by R0. It saves R2–R4 and the
 * return address on the guest stack and keeps the structure pointer in R4. When the byte at offset
 * 33 is zero it first calls FUN_020302FC. It then adds 4096 to the word at offset 36 and calls
 * FUN_02030208. If that word is greater than the result it is zeroed and R0 returns 1, otherwise
 * R0 returns 0, and FUN_02030140 gets the word's address either way. Labels after each call let a
 * pending resume or an unwinding callee re-enter mid-function.
 */
using System;
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
    public static void OV2_FUN_022830EC(RecompContext ctx) {
        Recomp.NoteEntry(36188396);
        // Entry return address with the Thumb bit cleared; each exit compares the popped return
        // address against it to choose between a plain return and a redirected jump.
        var lr = ctx.R14 & 0xFFFFFFFEu;
        // On a resume, control jumps straight to the label just after the matching call, skipping
        // the stack push and the R4 setup, so the registers and guest stack must already hold the
        // state from the interrupted run.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(36188428u)) goto RETRY_36188428;
            if (Recomp.TakePendingResume(36188450u)) goto RETRY_36188450;
            if (Recomp.TakePendingResume(36188472u)) goto RETRY_36188472;
            if (Recomp.TakePendingResume(36188476u)) goto RETRY_36188476;
            if (Recomp.TakePendingResume(36188488u)) goto RETRY_36188488;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(36188384u, 6, true);
        Recomp.NoteBlock(ctx, 36188396);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36188396);
        uint sp = ctx.R13;
        // Pushes R2, R3, R4 and LR as four words below SP, lowest register at the lowest address;
        // both exit paths pop the same slots in the same order.
        uint addr = sp - 16;
        Memory.Write32(addr, ctx.R2);
        Memory.Write32(addr + 4, ctx.R3);
        Memory.Write32(addr + 8, ctx.R4);
        Memory.Write32(addr + 12, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
        ctx.R13 = sp - 16;
        ctx.R4 = ctx.R0;
        ctx.R0 = ctx.R0 + 33;
        // R4 keeps the structure pointer for the rest of the function because R0 is reused for
        // arguments and results; the byte at offset 33 decides whether the first call is skipped.
        ctx.R0 = Memory.Read8(ctx.R0);
        {uint __v = ctx.R0; ctx.Z = __v == 0;}
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(36188428, true);
            goto RETRY_36188428;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(36188384u, 4, true) + CPUTiming.FetchCycles(36188416u, 6, true);
        ctx.R1 = 0;
        // The words 0 and 1 written at SP and SP+4 sit in the pushed R2/R3 slots and act as stack
        // arguments to FUN_020302FC beyond R0–R3; the exit pop reloads R2 and R3 from these slots.
        Memory.Write32(ctx.R13, ctx.R1);
        ctx.R3 = 1;
        Memory.Write32(ctx.R13 + 4, ctx.R3);
        ctx.R0 = Loads.Word(ctx.R4 + 4);
        ctx.R2 = 0;
        {uint __n = ctx.R0; uint __m = 24; uint __r = __n + __m; ctx.V = ((__n ^ __r) & (__m ^ __r)) >= (1u << 31); ctx.R0 = __r;}
        {uint __v = ctx.R3 << 12; ctx.N = ((int)__v) < 0; ctx.Z = __v == 0; ctx.C = (ctx.R3 & 1048576u) != 0; ctx.R3 = __v;}
        Scheduler.Cycles += CPUTiming.JumpCycles(33751804, true);
        ctx.R14 = 36188429;
        Recomp.PushActiveCall(36188428u);
        Funcs.FUN_020302FC(ctx);
        Recomp.PopActiveCall();
        // If the callee is unwinding toward a resume point this return site does not claim, the
        // unwind continues by returning at once; otherwise execution carries on as a normal
        // return.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36188428u)) return;
        RETRY_36188428:;
        Scheduler.Cycles += CPUTiming.FetchCycles(36188416u, 10, true) + CPUTiming.FetchCycles(36188448u, 1, true);
        ctx.R0 = 1;
        ctx.R1 = Loads.Word(ctx.R4 + 36);
        ctx.R0 = ctx.R0 << 12;
        // Adds 4096 (1 << 12) to the word at offset 36, e.g. 8192 becomes 12288.
        ctx.R0 = ctx.R1 + ctx.R0;
        Memory.Write32(ctx.R4 + 36, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R4 + 4);
        ctx.R1 = 0;
        {uint __nn = ctx.R0; uint __mn = 24; uint __rn = __nn + __mn; ctx.C = __rn < __nn; ctx.V = ((__nn ^ __rn) & (__mn ^ __rn)) >= (1u << 31); ctx.R0 = __rn;}
        {uint __v = ~ctx.R1; ctx.N = ((int)__v) < 0; ctx.Z = __v == 0; ctx.R1 = __v;}
        Scheduler.Cycles += CPUTiming.JumpCycles(33751560, true);
        ctx.R14 = 36188451;
        Recomp.PushActiveCall(36188450u);
        Funcs.FUN_02030208(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36188450u)) return;
        RETRY_36188450:;
        Scheduler.Cycles += CPUTiming.FetchCycles(36188448u, 3, true);
        ctx.R1 = Loads.Word(ctx.R4 + 36);
        {uint __n = ctx.R0; uint __m = ctx.R1; uint __r = __n - __m; ctx.N = ((int)__r) < 0; ctx.V = ((__n ^ __m) & (__n ^ __r)) >= (1u << 31);}
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(36188476, true);
            goto RETRY_36188476;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(36188448u, 8, true);
        ctx.R0 = 0;
        // Here the word was larger than the result, so it is reset to 0 before FUN_02030140
        // receives its address.
        Memory.Write32(ctx.R4 + 36, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R4 + 4);
        ctx.R4 = ctx.R4 + 36;
        ctx.R0 = ctx.R0 + 24;
        {uint __n = ctx.R4; uint __m = 0; uint __r = __n + __m; ctx.N = ((int)__r) < 0; ctx.Z = __r == 0; ctx.C = __r < __n; ctx.V = ((__n ^ __r) & (__m ^ __r)) >= (1u << 31); ctx.R1 = __r;}
        Scheduler.Cycles += CPUTiming.JumpCycles(33751360, true);
        ctx.R14 = 36188473;
        Recomp.PushActiveCall(36188472u);
        Funcs.FUN_02030140(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36188472u)) return;
        RETRY_36188472:;
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36188448u, 2, true);
        {uint __v = 1; ctx.N = ((int)__v) < 0; ctx.Z = __v == 0; ctx.R0 = __v;}
        var sp2 = ctx.R13;
        var addr2 = sp2;
        ctx.R2 = Memory.Read32(addr2);
        ctx.R3 = Memory.Read32(addr2 + 4);
        ctx.R4 = Memory.Read32(addr2 + 8);
        var lr2 = Memory.Read32(addr2 + 12);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 4, false);
        ctx.R13 = sp2 + 16;
        Scheduler.Cycles += CPUTiming.JumpCycles(lr2, (lr2 & 1) != 0);
        // A popped return address that differs from the entry one goes to a resume label when it
        // names one, raises a jump error when it falls elsewhere inside this function's range, and
        // otherwise runs as an indirect jump followed by a tail jump toward the entry caller.
        if ((lr2 & 0xFFFFFFFEu) != lr) {
            switch (lr2 & 0xFFFFFFFEu) {
                case 0x228310CU: goto RETRY_36188428;
                case 0x228313CU: goto RETRY_36188476;
            }
            if ((lr2 & 0xFFFFFFFEu) - 0x22830EEU < 0x5E) throw Recomp.JumpError("OV2_FUN_022830EC", 36188474u, lr2);
            var R14 = ctx.R14;
            Recomp.IndirectJump(ctx, lr2);
            Recomp.TailJump(ctx, R14, lr);
        }
        // Sets the CPSR T bit (bit 5) from bit 0 of the return address so the caller resumes in
        // Thumb or ARM state.
        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((lr2 & 1) << 5), 0b11111111);
        return;
        RETRY_36188476:;
        // Reached when FUN_02030208's result is at least the word: the word keeps its increased
        // value and FUN_02030140 gets the same arguments as on the reset path.
        Scheduler.Cycles += CPUTiming.FetchCycles(36188448u, 2, true) + CPUTiming.FetchCycles(36188480u, 4, true);
        ctx.R0 = Loads.Word(ctx.R4 + 4);
        ctx.R4 = ctx.R4 + 36;
        ctx.R0 = ctx.R0 + 24;
        {uint __n = ctx.R4; uint __m = 0; uint __r = __n + __m; ctx.N = ((int)__r) < 0; ctx.Z = __r == 0; ctx.C = __r < __n; ctx.V = ((__n ^ __r) & (__m ^ __r)) >= (1u << 31); ctx.R1 = __r;}
        Scheduler.Cycles += CPUTiming.JumpCycles(33751360, true);
        ctx.R14 = 36188489;
        Recomp.PushActiveCall(36188488u);
        Funcs.FUN_02030140(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36188488u)) return;
        RETRY_36188488:;
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36188480u, 2, true);
        {uint __v = 0; ctx.N = ((int)__v) < 0; ctx.Z = __v == 0; ctx.R0 = __v;}
        var sp3 = ctx.R13;
        var addr3 = sp3;
        ctx.R2 = Memory.Read32(addr3);
        ctx.R3 = Memory.Read32(addr3 + 4);
        ctx.R4 = Memory.Read32(addr3 + 8);
        var lr3 = Memory.Read32(addr3 + 12);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3, 4, false);
        ctx.R13 = sp3 + 16;
        Scheduler.Cycles += CPUTiming.JumpCycles(lr3, (lr3 & 1) != 0);
        if ((lr3 & 0xFFFFFFFEu) != lr) {
            switch (lr3 & 0xFFFFFFFEu) {
                case 0x228310CU: goto RETRY_36188428;
                case 0x228313CU: goto RETRY_36188476;
            }
            if ((lr3 & 0xFFFFFFFEu) - 0x22830EEU < 0x5E) throw Recomp.JumpError("OV2_FUN_022830EC", 36188490u, lr3);
            var R14n = ctx.R14;
            Recomp.IndirectJump(ctx, lr3);
            Recomp.TailJump(ctx, R14n, lr);
        }
        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((lr3 & 1) << 5), 0b11111111);
    }
}}
