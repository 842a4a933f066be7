/*
 * Fills a destination record at R0 from a source record at R1 by running a guest ARM9 Thumb
 * routine on the emulated register file ctx and the emulated Memory, and charges CPU cycles to
 * Scheduler as it goes. It saves R4–R7 and LR and reserves a 228-byte stack frame. It then passes
 * SP+212 and the source's first halfword to FUN_0203C8C0, and repeatedly calls FUN_02075F7C with a
 * fresh scratch area and SP+212, copying or combining the bytes of each area into destination
 * fields. A counted loop copies ten source halfwords to SP+192, and a search loop raises a byte of
 * that copy while a chain of later checks can overwrite destination offset 101. Every call site is
 * also a resume point, and the routine ends by writing 106 to a fixed address and returning
 * through the popped LR.
 */
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Register contract on entry: R0 is the destination base (kept in R5), R1 the source base
        /// (kept in R4), R13 the guest stack pointer and R14 the return address, whose bit 0
        /// selects Thumb. On a normal exit R4–R7 and R13 are restored, R0 holds the fixed address
        /// written at the end and R1 holds 106.
        /// </summary>
        public static void FUN_020427E8(LibRecomp.RecompContext ctx) {
            // Runs on every entry, including re-entries that jump straight to a call site below.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020427E8);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped LR against it to choose the fast exit over an indirect jump.
            uint _tmpLR = ctx.R14 & ~1u;
            
            // When the runtime is resuming an unwound call chain, each TakePendingResume test asks
            // whether the pending resume is for that address, and the matching goto continues
            // right after that call site. The prologue does not run again, so the frame built by
            // the first entry is addressed through whatever R13 the runtime restored.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                // Besides call-return addresses, the list holds branch targets such as 0x02042874
                // and the two loop heads 0x0204293C and 0x02042950, each entered with the
                // registers as restored.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020427F8)) goto L_020427F8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204280E)) goto L_0204280E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204282A)) goto L_0204282A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02042836)) goto L_02042836;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02042842)) goto L_02042842;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204284E)) goto L_0204284E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204286C)) goto L_0204286C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02042874)) goto L_02042874;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02042884)) goto L_02042884;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204288E)) goto L_0204288E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204289E)) goto L_0204289E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020428A8)) goto L_020428A8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020428B2)) goto L_020428B2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020428C2)) goto L_020428C2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020428CC)) goto L_020428CC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020428DC)) goto L_020428DC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020428E6)) goto L_020428E6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020428F0)) goto L_020428F0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02042900)) goto L_02042900;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204290A)) goto L_0204290A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204291A)) goto L_0204291A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02042924)) goto L_02042924;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02042936)) goto L_02042936;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204293C)) goto L_0204293C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02042950)) goto L_02042950;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02042962)) goto L_02042962;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204296A)) goto L_0204296A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204297C)) goto L_0204297C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204297E)) goto L_0204297E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02042986)) goto L_02042986;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02042990)) goto L_02042990;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020429A0)) goto L_020429A0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020429A6)) goto L_020429A6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020429B2)) goto L_020429B2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020429B6)) goto L_020429B6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020429BA)) goto L_020429BA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020429C6)) goto L_020429C6;
            }
            
            // Cycle accounting: each straight-line run adds FetchCycles for the instructions it
            // covers, each taken branch or call adds JumpCycles, and data transfers are charged by
            // separate helpers.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020427E0, 0x8, true);
            // NoteBlock and the event check run only here and at the heads of the two loops, so
            // scheduled events can still fire between loop iterations.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020427E8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020427E8);
            // Models a full-descending PUSH {R4-R7, LR}: five words are stored upward from SP-20,
            // so LR lands at the highest address, just below the caller's frame.
            uint _tmpSP_0 = ctx.R13;
            uint _tmpSP_1 = _tmpSP_0 - 20u;
            
            Memory.Write32(_tmpSP_1 + 0, ctx.R4);
            Memory.Write32(_tmpSP_1 + 4, ctx.R5);
            Memory.Write32(_tmpSP_1 + 8, ctx.R6);
            Memory.Write32(_tmpSP_1 + 12, ctx.R7);
            Memory.Write32(_tmpSP_1 + 16, ctx.R14);
            // Subtracted to credit the five stores as one sequential burst. The pop at the end
            // gets the same adjustment.
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_tmpSP_1, 5, true);
            ctx.R13 = _tmpSP_0 - 20u;
            // After the push and this 228-byte reservation the frame covers SP+0 to SP+247: locals
            // at SP+0 to SP+227, and the saved R4, R5, R6, R7 and LR at SP+228, +232, +236, +240
            // and +244. Every scratch area below is addressed from this SP.
            ctx.R13 = ctx.R13 - 228u;
            // R4 keeps the source base for the whole routine. R4–R7 are callee-saved under the ARM
            // procedure call standard, and this code depends on that because it reads R4, R5, R6
            // and R7 again after intervening calls.
            ctx.R4 = ctx.R1;
            // Second argument for FUN_0203C8C0: the halfword at source offset 0.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 0u);
            // A flag-setting register move (ADDS Rd, Rn, #0): R5 gets R0 and N and Z follow the
            // value. C and V always come out false, because adding zero can neither carry nor
            // overflow. The same pattern recurs before most calls below.
            uint _a = ctx.R0;
    uint _b = 0u;
    uint _c = _a + _b;
    ctx.N = (_c & 0x80000000) != 0;
    ctx.Z = _c == 0;
    ctx.C = _c < _a;
    ctx.V = ((_a ^ _c) & (_b ^ _c) & 0x80000000) != 0;
    // R5 holds the destination base from here on, and the offsets written below are relative to
    // it.
    ctx.R5 = _c;
            // SP+212 goes to FUN_0203C8C0 first. Every later FUN_02075F7C call then receives it in
            // R1.
            ctx.R0 = ctx.R13 + 212u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C8C0, true);
            // Call protocol: R14 gets the return address with bit 0 set (Thumb), and the call site
            // stays on the active-call stack while the callee runs. If the runtime is unwinding
            // afterwards, either TryResumeAt accepts this site or the method returns at once and
            // abandons the rest of its body. The label after each call is the matching resume
            // target listed at entry.
            ctx.R14 = 0x020427F9; LibRecomp.ARM9.Recomp.PushActiveCall(0x020427F8);
            FUN_0203C8C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020427F8)) return;
L_020427F8:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020427E0, 0x4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042800, 0x7, true);
            ctx.R0 = ctx.R13 + 212u;
            // Reads byte 2 of the SP+212 buffer (SP+214). The subtraction of 11 is done in 32 bits
            // and then truncated to a byte, so a value below 11 wraps: 5 gives 0xFFFFFFFA and 0xFA
            // is stored.
            ctx.R0 = Memory.Read8(ctx.R0 + 2u);
            ctx.R6 = ctx.R13 + 180u;
            ctx.R1 = ctx.R13 + 212u;
            ctx.R0 = ctx.R0 - 11u;
            // Destination byte 0 comes from this value, word 4 from source halfword 0, and word 8
            // from the first halfword of the SP+180 area.
            Memory.Write8(ctx.R5 + 0, (byte)ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 0u);
            Memory.Write32(ctx.R5 + 4, ctx.R0);
            // R6 = SP+180 is both the first argument and the base for the halfword read after the
            // call. Each FUN_02075F7C call gets a scratch area and SP+212, and the code reads that
            // area only after the call returns.
            uint _d = ctx.R6;
    uint _e = 0u;
    uint _f = _d + _e;
    ctx.N = (_f & 0x80000000) != 0;
    ctx.Z = _f == 0;
    ctx.C = _f < _d;
    ctx.V = ((_d ^ _f) & (_e ^ _f) & 0x80000000) != 0;
    ctx.R0 = _f;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x0204280F; LibRecomp.ARM9.Recomp.PushActiveCall(0x0204280E);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204280E)) return;
L_0204280E:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042800, 0x9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042820, 0x5, true);
            // R6 is reused after this read. It becomes the constant 1 written to destination+32
            // and, unless the zero test further down clears it, to destination+102.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 0u);
            ctx.R6 = 1u;
            ctx.R7 = ctx.R13 + 168u;
            // The source halfword at offset 18 is stored into two destination words, 20 and 16.
            Memory.Write32(ctx.R5 + 8, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 18u);
            ctx.R1 = ctx.R13 + 212u;
            // The pair gets the same starting value. The later pairs 60/68, 72/80 and 84/92 follow
            // the same pattern.
            Memory.Write32(ctx.R5 + 20, ctx.R0);
            Memory.Write32(ctx.R5 + 16, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 32u;
            // Destination+32 is set to 1 on every pass through this block, whatever the input.
            Memory.Write8(ctx.R0 + 0, (byte)ctx.R6);
            uint _g = ctx.R7;
    uint _h = 0u;
    uint _i = _g + _h;
    ctx.N = (_i & 0x80000000) != 0;
    ctx.Z = _i == 0;
    ctx.C = _i < _g;
    ctx.V = ((_g ^ _i) & (_h ^ _i) & 0x80000000) != 0;
    ctx.R0 = _i;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x0204282B; LibRecomp.ARM9.Recomp.PushActiveCall(0x0204282A);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204282A)) return;
L_0204282A:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042820, 0x6, true);
            // Halfword at byte 2 of the SP+168 area (SP+170).
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R7 + 2u);
            ctx.R0 = 200u;
            // MUL keeps only the low 32 bits, but a halfword times 200 is at most 65535 × 200 =
            // 13,107,000, so it cannot wrap. For example, 150 gives 30000, which is passed with R1
            // = 100, and the returned R0 is stored at destination+24.
            uint _j = ctx.R1 * ctx.R0;
            ctx.R0 = _j;
            uint _k = 100u;
    ctx.N = (_k & 0x80000000) != 0;
    ctx.Z = _k == 0;
    // An immediate MOVS updates only N and Z. C and V keep their previous values.
    ctx.R1 = _k;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185E8, false);
            ctx.R14 = 0x02042837; LibRecomp.ARM9.Recomp.PushActiveCall(0x02042836);
            FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02042836)) return;
L_02042836:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042820, 0x5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042840, 0x1, true);
            ctx.R7 = ctx.R13 + 156u;
            // The word returned in R0 by FUN_020185E8 becomes destination+24.
            Memory.Write32(ctx.R5 + 24, ctx.R0);
            uint _l = ctx.R7;
    uint _m = 0u;
    uint _n = _l + _m;
    ctx.N = (_n & 0x80000000) != 0;
    ctx.Z = _n == 0;
    ctx.C = _n < _l;
    ctx.V = ((_l ^ _n) & (_m ^ _n) & 0x80000000) != 0;
    ctx.R0 = _n;
            ctx.R1 = ctx.R13 + 212u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x02042843; LibRecomp.ARM9.Recomp.PushActiveCall(0x02042842);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02042842)) return;
L_02042842:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042840, 0x6, true);
            // Same scheme with the SP+156 area: the halfword at SP+158 times 70 is passed with
            // 100, and the result goes to destination+28. The product is at most 4,587,450, so no
            // wrap.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R7 + 2u);
            ctx.R0 = 70u;
            uint _o = ctx.R1 * ctx.R0;
            ctx.R0 = _o;
            uint _p = 100u;
    ctx.N = (_p & 0x80000000) != 0;
    ctx.Z = _p == 0;
    ctx.R1 = _p;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185E8, false);
            ctx.R14 = 0x0204284F; LibRecomp.ARM9.Recomp.PushActiveCall(0x0204284E);
            FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204284E)) return;
L_0204284E:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042840, 0x9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042860, 0x6, true);
            Memory.Write32(ctx.R5 + 28, ctx.R0);
            // Three source halfwords each fill a pair of destination words: offset 12 fills 60 and
            // 68, offset 14 fills 72 and 80, and offset 10 fills 84 and 92.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 12u);
            ctx.R7 = ctx.R13 + 144u;
            ctx.R1 = ctx.R13 + 212u;
            Memory.Write32(ctx.R5 + 68, ctx.R0);
            Memory.Write32(ctx.R5 + 60, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 14u);
            Memory.Write32(ctx.R5 + 80, ctx.R0);
            Memory.Write32(ctx.R5 + 72, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 10u);
            Memory.Write32(ctx.R5 + 92, ctx.R0);
            Memory.Write32(ctx.R5 + 84, ctx.R0);
            uint _q = ctx.R7;
    uint _r = 0u;
    uint _s = _q + _r;
    ctx.N = (_s & 0x80000000) != 0;
    ctx.Z = _s == 0;
    ctx.C = _s < _q;
    ctx.V = ((_q ^ _s) & (_r ^ _s) & 0x80000000) != 0;
    ctx.R0 = _s;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x0204286D; LibRecomp.ARM9.Recomp.PushActiveCall(0x0204286C);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204286C)) return;
L_0204286C:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042860, 0x3, true);
            // Byte 8 of the SP+144 area (SP+152) decides destination+102: nonzero keeps R6 = 1 and
            // zero clears it. Both arms reach L_02042874; the branch only changes R6 and the
            // charged cycles.
            ctx.R0 = Memory.Read8(ctx.R7 + 8u);
            uint _t = ctx.R0;
            ctx.Z = _t == 0u;
            if (!ctx.Z) { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02042874, true); }
            else { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042860, 0x1, true); ctx.R6 = 0u; }
L_02042874:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042860, 0x6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042880, 0x2, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 102u;
            // Writes the 0/1 flag. Only the low byte is stored, which here is the whole value.
            Memory.Write8(ctx.R0 + 0u, (byte)ctx.R6);
            // Two more scratch areas, SP+120 and SP+132, are each passed with SP+212, and their
            // bytes are then combined in one call.
            ctx.R6 = ctx.R13 + 120u;
            uint _u = ctx.R6;
    uint _v = 0u;
    uint _w = _u + _v;
    ctx.N = (_w & 0x80000000) != 0;
    ctx.Z = _w == 0;
    ctx.C = _w < _u;
    ctx.V = ((_u ^ _w) & (_v ^ _w) & 0x80000000) != 0;
    ctx.R0 = _w;
            ctx.R1 = ctx.R13 + 212u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x02042885; LibRecomp.ARM9.Recomp.PushActiveCall(0x02042884);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02042884)) return;
L_02042884:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042880, 0x5, true);
            ctx.R7 = ctx.R13 + 132u;
            uint _x = ctx.R7;
    uint _y = 0u;
    uint _z = _x + _y;
    ctx.N = (_z & 0x80000000) != 0;
    ctx.Z = _z == 0;
    ctx.C = _z < _x;
    ctx.V = ((_x ^ _z) & (_y ^ _z) & 0x80000000) != 0;
    ctx.R0 = _z;
            ctx.R1 = ctx.R13 + 212u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x0204288F; LibRecomp.ARM9.Recomp.PushActiveCall(0x0204288E);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204288E)) return;
L_0204288E:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042880, 0x8, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            // R2 is byte 8 of SP+132 (SP+140) and R3 is byte 6 of SP+120 (SP+126). R0 and R1
            // become the adjacent destination addresses 96 and 97, so FUN_02042514 receives two
            // destination addresses and two bytes.
            ctx.R2 = Memory.Read8(ctx.R7 + 8u);
            ctx.R3 = Memory.Read8(ctx.R6 + 6u);
            ctx.R0 = ctx.R0 + 96u;
            uint _aa = ctx.R1;
    uint _ab = 97u;
    uint _ac = _aa + _ab;
    ctx.N = (_ac & 0x80000000) != 0;
    ctx.Z = _ac == 0;
    ctx.C = _ac < _aa;
    ctx.V = ((_aa ^ _ac) & (_ab ^ _ac) & 0x80000000) != 0;
    ctx.R1 = _ac;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02042514, true);
            ctx.R14 = 0x0204289F; LibRecomp.ARM9.Recomp.PushActiveCall(0x0204289E);
            FUN_02042514(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204289E)) return;
L_0204289E:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042880, 0x1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020428A0, 0x4, true);
            ctx.R6 = ctx.R13 + 108u;
            uint _ad = ctx.R6;
    uint _ae = 0u;
    uint _af = _ad + _ae;
    ctx.N = (_af & 0x80000000) != 0;
    ctx.Z = _af == 0;
    ctx.C = _af < _ad;
    ctx.V = ((_ad ^ _af) & (_ae ^ _af) & 0x80000000) != 0;
    ctx.R0 = _af;
            ctx.R1 = ctx.R13 + 212u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x020428A9; LibRecomp.ARM9.Recomp.PushActiveCall(0x020428A8);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020428A8)) return;
L_020428A8:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020428A0, 0x4, true);
            // Same nonzero-to-1 test, on byte 9 of the SP+108 area (SP+117), with the result going
            // to destination+103. R1 is preset to 1 and cleared only on the zero path.
            ctx.R0 = Memory.Read8(ctx.R6 + 9u);
            ctx.R1 = 1u;
            uint _ag = ctx.R0;
            ctx.Z = _ag == 0u;
            if (!ctx.Z) { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020428B2, true); }
            else { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020428A0, 0x1, true); ctx.R1 = 0u; }
L_020428B2:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020428A0, 0x7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020428C0, 0x1, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 103u;
            Memory.Write8(ctx.R0 + 0u, (byte)ctx.R1);
            ctx.R6 = ctx.R13 + 84u;
            uint _ah = ctx.R6;
    uint _ai = 0u;
    uint _aj = _ah + _ai;
    ctx.N = (_aj & 0x80000000) != 0;
    ctx.Z = _aj == 0;
    ctx.C = _aj < _ah;
    ctx.V = ((_ah ^ _aj) & (_ai ^ _aj) & 0x80000000) != 0;
    ctx.R0 = _aj;
            ctx.R1 = ctx.R13 + 212u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x020428C3; LibRecomp.ARM9.Recomp.PushActiveCall(0x020428C2);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020428C2)) return;
L_020428C2:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020428C0, 0x5, true);
            ctx.R7 = ctx.R13 + 96u;
            uint _ak = ctx.R7;
    uint _al = 0u;
    uint _am = _ak + _al;
    ctx.N = (_am & 0x80000000) != 0;
    ctx.Z = _am == 0;
    ctx.C = _am < _ak;
    ctx.V = ((_ak ^ _am) & (_al ^ _am) & 0x80000000) != 0;
    ctx.R0 = _am;
            ctx.R1 = ctx.R13 + 212u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x020428CD; LibRecomp.ARM9.Recomp.PushActiveCall(0x020428CC);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020428CC)) return;
L_020428CC:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020428C0, 0x8, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            // Second FUN_02042514 call: R2 is byte 9 of SP+96 (SP+105), R3 is byte 7 of SP+84
            // (SP+91), and the destination addresses are 98 and 99.
            ctx.R2 = Memory.Read8(ctx.R7 + 9u);
            ctx.R3 = Memory.Read8(ctx.R6 + 7u);
            ctx.R0 = ctx.R0 + 98u;
            uint _an = ctx.R1;
    uint _ao = 99u;
    uint _ap = _an + _ao;
    ctx.N = (_ap & 0x80000000) != 0;
    ctx.Z = _ap == 0;
    ctx.C = _ap < _an;
    ctx.V = ((_an ^ _ap) & (_ao ^ _ap) & 0x80000000) != 0;
    ctx.R1 = _ap;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02042514, true);
            ctx.R14 = 0x020428DD; LibRecomp.ARM9.Recomp.PushActiveCall(0x020428DC);
            FUN_02042514(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020428DC)) return;
L_020428DC:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020428C0, 0x2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020428E0, 0x3, true);
            ctx.R6 = ctx.R13 + 72u;
            uint _aq = ctx.R6;
    uint _ar = 0u;
    uint _as = _aq + _ar;
    ctx.N = (_as & 0x80000000) != 0;
    ctx.Z = _as == 0;
    ctx.C = _as < _aq;
    ctx.V = ((_aq ^ _as) & (_ar ^ _as) & 0x80000000) != 0;
    ctx.R0 = _as;
            ctx.R1 = ctx.R13 + 212u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x020428E7; LibRecomp.ARM9.Recomp.PushActiveCall(0x020428E6);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020428E6)) return;
L_020428E6:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020428E0, 0x4, true);
            // Byte 5 of the SP+72 area (SP+77) gives the 0/1 value for destination+104.
            ctx.R0 = Memory.Read8(ctx.R6 + 5u);
            ctx.R1 = 1u;
            uint _at = ctx.R0;
            ctx.Z = _at == 0u;
            if (!ctx.Z) { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020428F0, true); }
            else { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020428E0, 0x1, true); ctx.R1 = 0u; }
L_020428F0:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020428E0, 0x8, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 104u;
            Memory.Write8(ctx.R0 + 0u, (byte)ctx.R1);
            ctx.R6 = ctx.R13 + 48u;
            uint _au = ctx.R6;
    uint _av = 0u;
    uint _aw = _au + _av;
    ctx.N = (_aw & 0x80000000) != 0;
    ctx.Z = _aw == 0;
    ctx.C = _aw < _au;
    ctx.V = ((_au ^ _aw) & (_av ^ _aw) & 0x80000000) != 0;
    ctx.R0 = _aw;
            ctx.R1 = ctx.R13 + 212u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x02042901; LibRecomp.ARM9.Recomp.PushActiveCall(0x02042900);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02042900)) return;
L_02042900:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042900, 0x5, true);
            ctx.R7 = ctx.R13 + 60u;
            uint _ax = ctx.R7;
    uint _ay = 0u;
    uint _az = _ax + _ay;
    ctx.N = (_az & 0x80000000) != 0;
    ctx.Z = _az == 0;
    ctx.C = _az < _ax;
    ctx.V = ((_ax ^ _az) & (_ay ^ _az) & 0x80000000) != 0;
    ctx.R0 = _az;
            ctx.R1 = ctx.R13 + 212u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x0204290B; LibRecomp.ARM9.Recomp.PushActiveCall(0x0204290A);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204290A)) return;
L_0204290A:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042900, 0x8, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            // Third combining call, this time to FUN_020424AC: R2 is byte 5 of SP+60 (SP+65), R3
            // is byte 4 of SP+48 (SP+52), and the addresses are destination 100 and 101.
            // Destination+101 can be written up to three more times below.
            ctx.R2 = Memory.Read8(ctx.R7 + 5u);
            ctx.R3 = Memory.Read8(ctx.R6 + 4u);
            ctx.R0 = ctx.R0 + 100u;
            uint _ba = ctx.R1;
    uint _bb = 101u;
    uint _bc = _ba + _bb;
    ctx.N = (_bc & 0x80000000) != 0;
    ctx.Z = _bc == 0;
    ctx.C = _bc < _ba;
    ctx.V = ((_ba ^ _bc) & (_bb ^ _bc) & 0x80000000) != 0;
    ctx.R1 = _bc;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020424AC, true);
            ctx.R14 = 0x0204291B; LibRecomp.ARM9.Recomp.PushActiveCall(0x0204291A);
            FUN_020424AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204291A)) return;
L_0204291A:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042900, 0x3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042920, 0x2, true);
            ctx.R6 = ctx.R13 + 36u;
            uint _bd = ctx.R6;
    uint _be = 0u;
    uint _bf = _bd + _be;
    ctx.N = (_bf & 0x80000000) != 0;
    ctx.Z = _bf == 0;
    ctx.C = _bf < _bd;
    ctx.V = ((_bd ^ _bf) & (_be ^ _bf) & 0x80000000) != 0;
    ctx.R0 = _bf;
            ctx.R1 = ctx.R13 + 212u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x02042925; LibRecomp.ARM9.Recomp.PushActiveCall(0x02042924);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02042924)) return;
L_02042924:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042920, 0x4, true);
            // Compares byte 5 of the SP+36 area (SP+41) with source halfword 10 as a signed
            // subtraction. Only N, Z and V are computed, because the greater-than test reads only
            // those.
            ctx.R1 = Memory.Read8(ctx.R6 + 5u);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 10u);
            uint _bg = ctx.R1;
    uint _bh = ctx.R0;
    uint _bi = _bg - _bh;
    ctx.N = (_bi & 0x80000000) != 0;
    ctx.Z = _bi == 0;
    ctx.V = ((_bg ^ _bh) & (_bg ^ _bi) & 0x80000000) != 0;
            // Taken when the byte is greater than the halfword (Z clear and N equal to V).
            // Otherwise destination+101 is overwritten with the signed byte at source+2. Example:
            // a byte of 30 against a halfword of 30 sets Z, so the overwrite happens; 31 skips it.
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02042936, true); }
            else { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042920, 0x5, true);
            ctx.R0 = 2u;
            // LDRSB with R0 = 2 as the offset register. The byte is sign-extended, so 0xFF becomes
            // 0xFFFFFFFF, and only its low byte is stored back.
            ctx.R1 = (uint)(int)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 101u;
            Memory.Write8(ctx.R0 + 0u, (byte)ctx.R1);
            }
L_02042936:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042920, 0x3, true);
            // Copy setup: R3 walks the source, R2 walks the copy at SP+192, and R1 counts down
            // from 10. Exactly ten halfwords (20 bytes, SP+192 to SP+211) are copied, ending just
            // below the SP+212 buffer.
            ctx.R3 = ctx.R4;
            ctx.R2 = ctx.R13 + 192u;
            ctx.R1 = 10u;
// Loop head for the halfword copy. It runs ten times and falls through when the decrement brings
// R1 to 0.
L_0204293C:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042920, 0x2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042940, 0x4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204293C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204293C);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R3 + 0u);
            ctx.R3 = ctx.R3 + 2u;
            Memory.Write16(ctx.R2 + 0u, (ushort)ctx.R0);
            ctx.R2 = ctx.R2 + 2u;
            // Only Z is updated, because only the branch-if-not-zero reads it.
            uint _bj = ctx.R1 - 1u;
            ctx.Z = _bj == 0;
            ctx.R1 = _bj;
            if (!ctx.Z) { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204293C, true); goto L_0204293C; }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042940, 0x4, true);
            ctx.R0 = 2u;
            // R6 is the search counter, starting at the signed byte at source+2, and R7 points at
            // the copy. Control goes to the test at L_0204297E first, so the body never runs if
            // the counter already meets or exceeds the bound.
            ctx.R6 = (uint)(int)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            ctx.R7 = ctx.R13 + 192u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204297E, true); goto L_0204297E;
// Search loop body: adds one to byte 2 of the copy (SP+194), calls FUN_020772E4 with the copy, 1
// and 0, passes the SP+24 area with SP+212, and then compares. The counter and that copy byte
// start from the same source byte, so they move in step.
L_02042950:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042940, 0x8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042960, 0x1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02042950);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02042950);
            ctx.R0 = 2u;
            ctx.R0 = (uint)(int)(sbyte)Memory.Read8(ctx.R7 + ctx.R0);
            ctx.R1 = 1u;
            ctx.R2 = 0u;
            ctx.R0 = ctx.R0 + 1u;
            // Stored as a byte, so a copy byte of 127 becomes 128, is stored as 0x80, and reads
            // back on the next pass as -128.
            Memory.Write8(ctx.R7 + 2u, (byte)ctx.R0);
            uint _bk = ctx.R7;
    uint _bl = 0u;
    uint _bm = _bk + _bl;
    ctx.N = (_bm & 0x80000000) != 0;
    ctx.Z = _bm == 0;
    ctx.C = _bm < _bk;
    ctx.V = ((_bk ^ _bm) & (_bl ^ _bm) & 0x80000000) != 0;
    ctx.R0 = _bm;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020772E4, true);
            ctx.R14 = 0x02042963; LibRecomp.ARM9.Recomp.PushActiveCall(0x02042962);
            FUN_020772E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02042962)) return;
L_02042962:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042960, 0x4, true);
            ctx.R0 = ctx.R13 + 24u;
            ctx.R1 = ctx.R13 + 212u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x0204296B; LibRecomp.ARM9.Recomp.PushActiveCall(0x0204296A);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204296A)) return;
L_0204296A:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042960, 0x5, true);
            ctx.R0 = ctx.R13 + 24u;
            // Compares halfword 10 of the copy (SP+202) with byte 5 of the SP+24 area (SP+29).
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R7 + 10u);
            ctx.R0 = Memory.Read8(ctx.R0 + 5u);
            uint _bn = ctx.R1;
    uint _bo = ctx.R0;
    uint _bp = _bn - _bo;
    ctx.N = (_bp & 0x80000000) != 0;
    ctx.Z = _bp == 0;
    ctx.V = ((_bn ^ _bo) & (_bn ^ _bp) & 0x80000000) != 0;
            // Taken when the copy halfword is less than or equal to the byte (signed), which
            // continues the search at L_0204297C. Otherwise the counter R6, still one below the
            // copy byte just written, is stored at destination+101 and the loop ends.
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204297C, true); }
            else { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042960, 0x4, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 101u;
            Memory.Write8(ctx.R0 + 0u, (byte)ctx.R6);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02042986, true);
            goto L_02042986;
            }
L_0204297C:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042960, 0x1, true);
            // Advances the counter after a pass whose check did not stop the search.
            ctx.R6 = ctx.R6 + 1u;
// Loop test, reached from the setup and after each increment. The bound is re-read from
// destination+101 each time, but that byte is written only on the exit path, so it stays fixed.
// Example: with counter 5 and bound 8, passes run at 5, 6 and 7; if none stops, the loop ends at 8
// and destination+101 keeps 8.
L_0204297E:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042960, 0x1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042980, 0x3, true);
            ctx.R0 = 101u;
            ctx.R0 = (uint)(int)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            uint _bq = ctx.R6;
    uint _br = ctx.R0;
    uint _bs = _bq - _br;
    ctx.N = (_bs & 0x80000000) != 0;
    ctx.V = ((_bq ^ _br) & (_bq ^ _bs) & 0x80000000) != 0;
            // Continues while counter < bound in signed terms (N differs from V). Z and C are not
            // needed, so they are not updated.
            if (ctx.N != ctx.V) { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02042950, true); goto L_02042950; }
// Final check: passes SP+12 and then SP+0 with SP+212, feeds byte 4 of SP+0 through four calls,
// and compares the result with byte 5 of SP+12 minus source halfword 10.
L_02042986:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042980, 0x5, true);
            ctx.R6 = ctx.R13 + 12u;
            uint _bt = ctx.R6;
    uint _bu = 0u;
    uint _bv = _bt + _bu;
    ctx.N = (_bv & 0x80000000) != 0;
    ctx.Z = _bv == 0;
    ctx.C = _bv < _bt;
    ctx.V = ((_bt ^ _bv) & (_bu ^ _bv) & 0x80000000) != 0;
    ctx.R0 = _bv;
            ctx.R1 = ctx.R13 + 212u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x02042991; LibRecomp.ARM9.Recomp.PushActiveCall(0x02042990);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02042990)) return;
L_02042990:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02042980, 0x8, true);
            ctx.R1 = Memory.Read8(ctx.R6 + 5u);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 10u);
            ctx.R7 = ctx.R13 + 0u;
            // Computed without flags and can go negative. For example, a byte of 3 and a halfword
            // of 10 give 0xFFFFFFF9, which the signed compare below treats as -7.
            ctx.R6 = ctx.R1 - ctx.R0;
            uint _bw = ctx.R7;
    uint _bx = 0u;
    uint _by = _bw + _bx;
    ctx.N = (_by & 0x80000000) != 0;
    ctx.Z = _by == 0;
    ctx.C = _by < _bw;
    ctx.V = ((_bw ^ _by) & (_bx ^ _by) & 0x80000000) != 0;
    ctx.R0 = _by;
            ctx.R1 = ctx.R13 + 212u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075F7C, true);
            ctx.R14 = 0x020429A1; LibRecomp.ARM9.Recomp.PushActiveCall(0x020429A0);
            FUN_02075F7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020429A0)) return;
L_020429A0:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020429A0, 0x3, true);
            // Byte 4 of the SP+0 area is the only argument, in R0, for FUN_02017D60.
            ctx.R0 = Memory.Read8(ctx.R7 + 4u);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02017D60, false);
            ctx.R14 = 0x020429A7; LibRecomp.ARM9.Recomp.PushActiveCall(0x020429A6);
            FUN_02017D60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020429A6)) return;
L_020429A6:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020429A0, 0x6, true);
            // R0 and R1 returned by FUN_02017D60 move to R2 and R3. This frees R0 and R1 for the
            // two constant words loaded from the literal pool at 0x020429D0 and 0x020429D4, and
            // ReadWordCycles charges for those loads.
            ctx.R2 = ctx.R0;
    uint _bz = ctx.R1;
    uint _ca = 0u;
    uint _cb = _bz + _ca;
    ctx.N = (_cb & 0x80000000) != 0;
    ctx.Z = _cb == 0;
    ctx.C = _cb < _bz;
    ctx.V = ((_bz ^ _cb) & (_ca ^ _cb) & 0x80000000) != 0;
    ctx.R3 = _cb;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020429D0);
            ctx.R0 = 2576980378u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020429D4);
            ctx.R1 = 1068079513u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020178B8, false);
            ctx.R14 = 0x020429B3; LibRecomp.ARM9.Recomp.PushActiveCall(0x020429B2);
            // FUN_020178B8, FUN_02017C1C and FUN_020189D8 run back to back with no register
            // changes between them. Each receives the registers the previous one returned, and the
            // final R0 is compared below.
            FUN_020178B8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020429B2)) return;
L_020429B2:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020429A0, 0x2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02017C1C, false);
            ctx.R14 = 0x020429B7; LibRecomp.ARM9.Recomp.PushActiveCall(0x020429B6);
            FUN_02017C1C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020429B6)) return;
L_020429B6:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020429A0, 0x2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020189D8, false);
            ctx.R14 = 0x020429BB; LibRecomp.ARM9.Recomp.PushActiveCall(0x020429BA);
            FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020429BA)) return;
L_020429BA:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020429A0, 0x2, true);
            uint _cc = ctx.R6;
            uint _cd = ctx.R0;
            // A full CMP R6, R0: C is also computed here (set when no borrow occurs), but the
            // decision uses the signed greater-than test.
            uint _ce = _cc - _cd;
            ctx.N = (_ce & 0x80000000) != 0;
            ctx.Z = _ce == 0;
            ctx.C = _cc >= _cd;
            ctx.V = ((_cc ^ _cd) & (_cc ^ _ce) & 0x80000000) != 0;
            // If R6 is greater (signed), the write is skipped. Otherwise destination+101 gets the
            // signed byte at source+2 again. Example: R6 = -7 against R0 = 2 does not branch, so
            // the write happens.
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020429C6, true); }
            else { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020429A0, 0x1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020429C0, 0x3, true);
            ctx.R0 = 2u;
            ctx.R0 = (uint)(int)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            uint _cf = ctx.R5;
            uint _cg = 101u;
            // R5 itself is advanced by 101 before the store. The epilogue reloads R5 from the
            // stack, so the caller sees its own value.
            uint _ch = _cf + _cg;
            ctx.C = _ch < _cf;
            ctx.V = ((_cf ^ _ch) & (_cg ^ _ch) & 0x80000000) != 0;
            ctx.R5 = _ch;
            Memory.Write8(ctx.R5 + 0u, (byte)ctx.R0);
            }
L_020429C6:
            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020429C0, 0x5, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020429D8);
            // R0 is a fixed address loaded from the literal pool at 0x020429D8. The word 106 is
            // stored there on every path that reaches this label.
            ctx.R0 = 35276904u;
            uint _ci = 106u;
    ctx.N = (_ci & 0x80000000) != 0;
    ctx.Z = _ci == 0;
    ctx.R1 = _ci;
            Memory.Write32(ctx.R0 + 0u, ctx.R1);
            // Releases the 228-byte locals so that the pop reads the five slots written in the
            // prologue, in the same order.
            ctx.R13 = ctx.R13 + 228u;
            uint _cj = ctx.R13;
            uint _ck = _cj;
            ctx.R4 = Memory.Read32(_ck + 0u);
            ctx.R5 = Memory.Read32(_ck + 4u);
            ctx.R6 = Memory.Read32(_ck + 8u);
            ctx.R7 = Memory.Read32(_ck + 12u);
            // The saved LR goes into a local rather than R14, as in POP {..., PC}, so it becomes
            // the branch target; R14 is not restored.
            uint _cm = Memory.Read32(_ck + 16u);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_ck, 5, false);
            ctx.R13 = _cj + 20u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_cm, (_cm & 1) != 0);
            // Fast path: a popped address equal to the entry LR is an ordinary return, so the
            // method only sets the Thumb state and exits.
            if ((_cm & ~1u) == _tmpLR) goto _exitBLinterceptorFast;
            uint _cn;
            // A popped address inside this routine is mapped back to one of its branch-target
            // labels.
            switch (_cn = _cm & ~1u) {
                case 0x02042874: goto L_02042874;
                case 0x020428B2: goto L_020428B2;
                case 0x020428F0: goto L_020428F0;
                case 0x02042936: goto L_02042936;
                case 0x0204293C: goto L_0204293C;
                case 0x02042950: goto L_02042950;
                case 0x0204297C: goto L_0204297C;
                case 0x0204297E: goto L_0204297E;
                case 0x02042986: goto L_02042986;
                case 0x020429C6: goto L_020429C6;
            }
            // Any other address within the routine's code range has no label to jump to, so
            // JumpError is raised with this method's name, the return instruction's address and
            // the popped value.
            if ((_cm & ~1u) >= 0x020427EA && (_cm & ~1u) <= 0x020429DB)
                throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020427E8), 0x020429CE, _cm);
            // For addresses outside the routine, the jump goes to IndirectJump, and TailJump then
            // receives the R14 value captured here together with the entry LR.
            uint _tmpPC = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _cm);
            LibRecomp.ARM9.Recomp.TailJump(ctx, _tmpPC, _tmpLR);
            _exitBLinterceptorFast:;
            // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address so
            // execution resumes in the matching instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_cm & 1u) << 5), 0xFF);
            
        }
    }
}
