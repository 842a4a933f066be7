/*
 * Runs an ARM9 Thumb routine against the emulated register context. It prepares a work object in a
 * stack buffer and reads an element count from it. It then allocates a result object and a word
 * array sized from that count, and fills the array in a loop of per-index calls. Finally it hands
 * the result to two closing calls and returns it in R0. Every direct call follows one pattern: set
 * R14 to the Thumb return address, push the call site, call, pop, and leave if the runtime is
 * unwinding and cannot resume here. Cycle costs accumulate in Scheduler.Cycles, and pending events
 * are handled at the entry block and the loop head.
 */
using LibRecomp;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

using System.Diagnostics.CodeAnalysis;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
namespace RecompiledFuncs.ARM9 { 
    /// <summary>
    /// Recompiled functions
    /// </summary>
    public static partial class Funcs {
        /// <summary>
        /// Original functions
        /// </summary>
        public static partial class Original {
            /// <summary> Function address: 0x02023518..0x020235F8 </summary>
            public static void FUN_02023518(RecompContext ctx) {
                Recomp.NoteEntry(0x02023518);
                // rootUnwindLR keeps the caller's return address with the Thumb bit cleared, so
                // the epilogue can tell a normal return to the caller from a jump elsewhere.
                uint rootUnwindLR = ctx.R14 & ~1u;
                // Each label tried here sits right after one call. TakePendingResume picks the one
                // matching the saved resume address and skips the prologue, so the stack frame
                // built on the first pass is reused as it stands.
                if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x0202352A)) goto R_0202352A; if (Recomp.TakePendingResume(0x02023536)) goto R_02023536; if (Recomp.TakePendingResume(0x0202353E)) goto R_0202353E; if (Recomp.TakePendingResume(0x02023546)) goto R_02023546; if (Recomp.TakePendingResume(0x0202354E)) goto R_0202354E; if (Recomp.TakePendingResume(0x02023554)) goto R_02023554; if (Recomp.TakePendingResume(0x0202356C)) goto R_0202356C; if (Recomp.TakePendingResume(0x02023582)) goto R_02023582; if (Recomp.TakePendingResume(0x02023588)) goto R_02023588; if (Recomp.TakePendingResume(0x02023592)) goto R_02023592; if (Recomp.TakePendingResume(0x02023596)) goto R_02023596; if (Recomp.TakePendingResume(0x0202359A)) goto R_0202359A; if (Recomp.TakePendingResume(0x020235A0)) goto R_020235A0; if (Recomp.TakePendingResume(0x020235AA)) goto R_020235AA; if (Recomp.TakePendingResume(0x020235B6)) goto R_020235B6; if (Recomp.TakePendingResume(0x020235CC)) goto R_020235CC; if (Recomp.TakePendingResume(0x020235CE)) goto R_020235CE; if (Recomp.TakePendingResume(0x020235DE)) goto R_020235DE; if (Recomp.TakePendingResume(0x020235E4)) goto R_020235E4; }
                // Fetch costs are charged per aligned 32-byte region with the number of halfword
                // instructions fetched in it. The entry block has 4 instructions below 0x02023520
                // and 5 from it.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023500, 4, true) + CPUTiming.FetchCycles(0x02023520, 5, true);
                Recomp.NoteBlock(ctx, 0x02023518);
                // The cycle budget is checked once per basic block, and HandleEvents gets the
                // block address so it knows where execution stood.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02023518);
                {
                    // Pushes R3-R7 and R14 as six words below SP, lowest register at the lowest
                    // address, matching the six reads in the epilogue.
                    uint __sp = ctx.R13;
                    uint __base = __sp - 24u;
                    Memory.Write32(__base, ctx.R3);
                    Memory.Write32(__base + 4u, ctx.R4);
                    Memory.Write32(__base + 8u, ctx.R5);
                    Memory.Write32(__base + 12u, ctx.R6);
                    Memory.Write32(__base + 16u, ctx.R7);
                    Memory.Write32(__base + 20u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 6, true);
                    ctx.R13 = __sp - 24u;
                }
                // Reserves 240 bytes of locals. [SP] holds the incoming R0, [SP+4] the incoming R1
                // and [SP+8] the incoming R2. [SP+12] holds a word read through R1, SP+16 is a
                // buffer used in the loop, and SP+80 is the buffer handed through R4 to the first
                // four calls.
                ctx.R13 = ctx.R13 - 240u;
                ctx.R4 = ctx.R13 + 80u;
                Memory.Write32(ctx.R13, ctx.R0);
                {
                    // Adding zero acts as a flag-setting register move. With a zero operand carry
                    // and overflow always come out false, so only N and Z depend on the value.
                    uint __a = ctx.R4;
                    uint __b = 0u;
                    uint __r = __a + __b;
                    ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u; ctx.C = __r < __a;
                    ctx.V = ((int)((__a ^ __r) & (__b ^ __r))) < 0;
                    ctx.R0 = __r;
                }
                Memory.Write32(ctx.R13 + 4u, ctx.R1);
                Memory.Write32(ctx.R13 + 8u, ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DFF8, true);
                // R14 gets the address after the call with bit 0 set to mark Thumb state; the
                // matching resume label is that value minus one.
                ctx.R14 = 0x0202352B;
                Recomp.PushActiveCall(0x0202352A);
                Funcs.FUN_0202DFF8(ctx);
                Recomp.PopActiveCall();
                // When the callee began an unwind, TryResumeAt decides whether this frame is where
                // execution continues. Otherwise the function returns at once and leaves the
                // unwind to its callers.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202352A)) return;
            R_0202352A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023520, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020235EC);
                // FUN_0202D984 is called with R0 = the SP+80 buffer, R1 = a fixed address taken
                // from the literal pool and R2 = 1.
                ctx.R1 = 0x020FA8AC;
                {
                    uint __a = ctx.R4;
                    uint __b = 0u;
                    uint __r = __a + __b;
                    // N and Z are not set from this sum because the next block sets them from the
                    // constant 1.
                    ctx.C = __r < __a;
                    ctx.V = ((int)((__a ^ __r) & (__b ^ __r))) < 0;
                    ctx.R0 = __r;
                }
                // R6 = 1 is reused at the next call, where R1 = R6 - 2 gives 0xFFFFFFFF, that is
                // -1 as a signed argument.
                ctx.R6 = 1u;
                {
                    uint __r = 1u;
                    ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u;
                    ctx.R2 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D984, true);
                ctx.R14 = 0x02023537;
                Recomp.PushActiveCall(0x02023536);
                Funcs.FUN_0202D984(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023536)) return;
            R_02023536:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023520, 4, true);
                ctx.R0 = ctx.R4;
                {
                    uint __a = ctx.R6;
                    uint __b = 2u;
                    uint __r = __a - __b;
                    ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u; ctx.C = __a >= __b;
                    ctx.V = ((int)((__a ^ __b) & (__a ^ __r))) < 0;
                    ctx.R1 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10, true);
                ctx.R14 = 0x0202353F;
                Recomp.PushActiveCall(0x0202353E);
                Funcs.FUN_0202DD10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202353E)) return;
            R_0202353E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023520, 1, true) + CPUTiming.FetchCycles(0x02023540, 3, true);
                // R7 keeps the result of FUN_0202DD10. The word it points to is read twice below
                // as the element count, and R7+4 is passed to each loop call.
                ctx.R7 = ctx.R0;
                {
                    uint __a = ctx.R4;
                    uint __b = 0u;
                    uint __r = __a + __b;
                    ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u; ctx.C = __r < __a;
                    ctx.V = ((int)((__a ^ __r) & (__b ^ __r))) < 0;
                    ctx.R0 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                ctx.R14 = 0x02023547;
                Recomp.PushActiveCall(0x02023546);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023546)) return;
            R_02023546:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023540, 4, true);
                // R4 = 56 serves both as the argument to FUN_02026998 and as the first word later
                // stored into the block FUN_02026E04 returns.
                ctx.R4 = 56u;
                {
                    uint __r = 56u;
                    ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u;
                    ctx.R0 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
                ctx.R14 = 0x0202354F;
                Recomp.PushActiveCall(0x0202354E);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202354E)) return;
            R_0202354E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023540, 3, true);
                {
                    uint __a = ctx.R0;
                    uint __b = 0u;
                    uint __r = __a + __b;
                    ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u; ctx.C = __r < __a;
                    ctx.V = ((int)((__a ^ __r) & (__b ^ __r))) < 0;
                    // R5 takes FUN_02026998's result and becomes the value returned in R0 at the
                    // end.
                    ctx.R5 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
                ctx.R14 = 0x02023555;
                Recomp.PushActiveCall(0x02023554);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023554)) return;
            R_02023554:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023540, 4, true);
                // Writes 56 and 1 into the first two words of the block whose address FUN_02026E04
                // returned in R0.
                Memory.Write32(ctx.R0, ctx.R4);
                Memory.Write32(ctx.R0 + 4u, ctx.R6);
                ctx.Z = ctx.R5 == 0;
                // When R5 is zero, the object set-up and array allocation are skipped, but the
                // loop at R_0202359A still runs with its bound read from [R7].
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202359A, true); goto R_0202359A; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023540, 2, true) + CPUTiming.FetchCycles(0x02023560, 6, true);
                // R4 = count + 1, so a count of 2 at [R7] gives R4 = 3.
                ctx.R0 = Loads.Word(ctx.R7);
                ctx.R4 = ctx.R0 + 1u;
                // Reads the word the incoming R1 points to and parks it at [SP+12], so it survives
                // the call to FUN_020230DC.
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                ctx.R0 = Loads.Word(ctx.R0);
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                {
                    uint __a = ctx.R5;
                    uint __b = 0u;
                    uint __r = __a + __b;
                    ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u; ctx.C = __r < __a;
                    ctx.V = ((int)((__a ^ __r) & (__b ^ __r))) < 0;
                    ctx.R0 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020230DC, true);
                ctx.R14 = 0x0202356D;
                Recomp.PushActiveCall(0x0202356C);
                Funcs.FUN_020230DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202356C)) return;
            R_0202356C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023560, 10, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020235F0);
                ctx.R0 = 0x020FA964;
                // Fills fields of the R5 object: a fixed address at offset 0 and another at 8, the
                // parked word at 44, and zero at 52. The word at offset 0 is later read as a table
                // of call targets.
                Memory.Write32(ctx.R5, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020235F4);
                ctx.R0 = 0x020FA984;
                Memory.Write32(ctx.R5 + 8u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 12u);
                Memory.Write32(ctx.R5 + 44u, ctx.R0);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R5 + 52u, ctx.R0);
                {
                    uint __a = ctx.R4;
                    uint __b = 0u;
                    uint __r = __a - __b;
                    ctx.N = ((int)__r) < 0;
                    ctx.V = ((int)((__a ^ __b) & (__a ^ __r))) < 0;
                }
                // After comparing with zero, N != V means R4 is negative as a signed value, and R6
                // keeps 1. Otherwise R6 becomes 0, since R0 was just zeroed.
                if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02023582, true); }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02023580, 1, true);
                    ctx.R6 = ctx.R0;
                }
            R_02023582:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023580, 2, true);
                ctx.Z = ctx.R6 == 0;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02023588, true); }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02023580, 1, true);
                    // With R6 nonzero R4 is negated, so R4 is non-negative from here on.
                    ctx.R4 = 0u - ctx.R4;
                }
            R_02023588:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023580, 4, true);
                // The byte size is R4 * 4 + 4: one leading word plus R4 words, so R4 = 3 gives 16.
                // When R6 is nonzero the size is negated before FUN_02026C94 gets it.
                ctx.R0 = ctx.R4 << 2;
                ctx.R0 = ctx.R0 + 4u;
                {
                    uint __a = ctx.R6;
                    uint __b = 0u;
                    uint __r = __a - __b;
                    ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u; ctx.C = __a >= __b;
                    ctx.V = ((int)((__a ^ __b) & (__a ^ __r))) < 0;
                }
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02023592, true); }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02023580, 1, true);
                    uint __q = ctx.R0;
                    uint __o = 0u;
                    uint __r = __o - __q;
                    ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u; ctx.C = __o >= __q;
                    ctx.V = ((int)((__o ^ __q) & (__o ^ __r))) < 0;
                    ctx.R0 = __r;
                }
            R_02023592:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023580, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026C94, true);
                ctx.R14 = 0x02023597;
                Recomp.PushActiveCall(0x02023596);
                Funcs.FUN_02026C94(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023596)) return;
            R_02023596:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023580, 2, true);
                // The first word of the returned block holds R4. Its address is kept at R5+48,
                // where the loop stores each entry.
                Memory.Write32(ctx.R0, ctx.R4);
                Memory.Write32(ctx.R5 + 48u, ctx.R0);
            R_0202359A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023580, 3, true);
                // The loop counter R4 starts at 1 and R6 holds the bound read from [R7]. The loop
                // enters at the compare, so a bound below 1 runs the body zero times.
                ctx.R4 = 1u;
                ctx.R6 = Loads.Word(ctx.R7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020235CE, true);
                goto R_020235CE;
            R_020235A0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020235A0, 5, true);
                Recomp.NoteBlock(ctx, 0x020235A0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020235A0);
                // FUN_0200FBC4 gets the SP+16 buffer, R7+4 and the index. FUN_020234A0 then gets
                // the incoming R0 and R2 arguments, the same buffer and R3 = 0.
                ctx.R0 = ctx.R13 + 16u;
                ctx.R1 = ctx.R7 + 4u;
                {
                    uint __a = ctx.R4;
                    uint __b = 0u;
                    uint __r = __a + __b;
                    ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u; ctx.C = __r < __a;
                    ctx.V = ((int)((__a ^ __r) & (__b ^ __r))) < 0;
                    ctx.R2 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
                ctx.R14 = 0x020235AB;
                Recomp.PushActiveCall(0x020235AA);
                Funcs.FUN_0200FBC4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020235AA)) return;
            R_020235AA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020235A0, 6, true);
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R2 = Loads.Word(ctx.R13 + 8u);
                ctx.R1 = ctx.R13 + 16u;
                {
                    uint __r = 0u;
                    ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u;
                    ctx.R3 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020234A0, true);
                ctx.R14 = 0x020235B7;
                Recomp.PushActiveCall(0x020235B6);
                Funcs.FUN_020234A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020235B6)) return;
            R_020235B6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020235A0, 5, true) + CPUTiming.FetchCycles(0x020235C0, 1, true);
                ctx.R2 = Loads.Word(ctx.R5 + 48u);
                ctx.R1 = ctx.R4 << 2;
                // Stores FUN_020234A0's result at array + index * 4, so index 1 lands in the word
                // after the leading count. With a bound of 2 the body writes offsets 4 and 8.
                Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + 28u);
                // When the word at R5+28 is zero, the function found at offset 20 of the table
                // that R5's first word points to is called with R0 = R5 and R1 = the index.
                ctx.Z = ctx.R0 == 0;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020235CC, true); }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020235C0, 5, true);
                    ctx.R0 = ctx.R5;
                    ctx.R2 = Loads.Word(ctx.R0);
                    {
                        uint __a = ctx.R4;
                        uint __b = 0u;
                        uint __r = __a + __b;
                        ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u; ctx.C = __r < __a;
                        ctx.V = ((int)((__a ^ __r) & (__b ^ __r))) < 0;
                        ctx.R1 = __r;
                    }
                    ctx.R2 = Loads.Word(ctx.R2 + 20u);
                    uint __target = ctx.R2;
                    ctx.R14 = 0x020235CD;
                    // The target is read from memory, so its bit 0 decides whether the jump is
                    // timed as Thumb. LookupFunc turns the address into a callable.
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0u);
                    Recomp.LookupFunc(__target)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020235CC)) return;
                }
            R_020235CC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020235C0, 1, true);
                ctx.R4 = ctx.R4 + 1u;
            R_020235CE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020235C0, 2, true);
                {
                    uint __a = ctx.R4;
                    uint __b = ctx.R6;
                    uint __r = __a - __b;
                    ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u;
                    ctx.V = ((int)((__a ^ __b) & (__a ^ __r))) < 0;
                }
                // Z set or N != V after R4 - R6 means signed less-or-equal, so the body runs for
                // indices 1 through R6 inclusive.
                if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020235A0, true); goto R_020235A0; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020235C0, 6, true);
                // After the loop, FUN_0202344C gets the incoming R0 plus 4, the R5 object and 0.
                // FUN_02026CE8 then gets R7.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = ctx.R5;
                {
                    uint __a = ctx.R0;
                    uint __b = 4u;
                    uint __r = __a + __b;
                    ctx.C = __r < __a;
                    ctx.V = ((int)((__a ^ __r) & (__b ^ __r))) < 0;
                    ctx.R0 = __r;
                }
                {
                    uint __r = 0u;
                    ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u;
                    ctx.R2 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202344C, true);
                ctx.R14 = 0x020235DF;
                Recomp.PushActiveCall(0x020235DE);
                Funcs.FUN_0202344C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020235DE)) return;
            R_020235DE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020235C0, 1, true) + CPUTiming.FetchCycles(0x020235E0, 2, true);
                {
                    uint __a = ctx.R7;
                    uint __b = 0u;
                    uint __r = __a + __b;
                    ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u; ctx.C = __r < __a;
                    ctx.V = ((int)((__a ^ __r) & (__b ^ __r))) < 0;
                    ctx.R0 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
                ctx.R14 = 0x020235E5;
                Recomp.PushActiveCall(0x020235E4);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020235E4)) return;
            R_020235E4:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020235E0, 3, true);
                {
                    // R0 = R5 is the value this function returns.
                    uint __a = ctx.R5;
                    uint __b = 0u;
                    uint __r = __a + __b;
                    ctx.N = ((int)__r) < 0; ctx.Z = __r == 0u; ctx.C = __r < __a;
                    ctx.V = ((int)((__a ^ __r) & (__b ^ __r))) < 0;
                    ctx.R0 = __r;
                }
                // Frees the 240 bytes of locals first, so SP points at the six saved words again
                // before they are read back.
                ctx.R13 = ctx.R13 + 240u;
                {
                    uint __sp = ctx.R13;
                    ctx.R3 = Memory.Read32(__sp);
                    ctx.R4 = Memory.Read32(__sp + 4u);
                    ctx.R5 = Memory.Read32(__sp + 8u);
                    ctx.R6 = Memory.Read32(__sp + 12u);
                    ctx.R7 = Memory.Read32(__sp + 16u);
                    // __rt is the saved R14, the value a Thumb POP into PC would load.
                    uint __rt = Memory.Read32(__sp + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 6, false); ctx.R13 = __sp + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__rt, (__rt & 1u) != 0u);
                    // A return address equal to rootUnwindLR is the normal return. Other addresses
                    // that match a label in this function jump to it, and any other address from
                    // 0x0202351A up to 0x020235F7 (222 bytes) raises a jump error. Addresses
                    // outside that range are followed as an indirect jump, then a tail jump with
                    // the current R14 and rootUnwindLR.
                    if ((__rt & ~1u) != rootUnwindLR) { switch (__rt & ~1u) { case 0x02023582: goto R_02023582; case 0x02023588: goto R_02023588; case 0x02023592: goto R_02023592; case 0x0202359A: goto R_0202359A; case 0x020235A0: goto R_020235A0; case 0x020235CC: goto R_020235CC; case 0x020235CE: goto R_020235CE; } if ((__rt & ~1u) - 0x0202351Au < 222u) throw Recomp.JumpError("FUN_02023518", 0x020235E8u, __rt); { uint __rd = ctx.R14; Recomp.IndirectJump(ctx, __rt); Recomp.TailJump(ctx, __rd, rootUnwindLR); } }
                    // Bit 5 of CPSR is the Thumb state bit, taken here from bit 0 of the return
                    // address.
                    ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((__rt & 1u) << 5), 255);
                }
            }
        }
    }
}
