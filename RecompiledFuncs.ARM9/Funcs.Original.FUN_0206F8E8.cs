/*
 * Runs one guest ARM routine over the register context `ctx` and emulated memory, charging
 * `Scheduler.Cycles` for every block and branch it takes. It gets a buffer from FUN_02026998
 * (called with 0x1000) and then loops: FUN_0206F4FC refills the buffer, the 16-bit codes at R7
 * (0x800 past the buffer) are walked, and each code is passed to FUN_0205BAA8 or handled as a
 * control sequence. A fixed-point budget in R6 spreads calls to FUN_020249A8 between codes. At the
 * end it releases the buffer through FUN_02026CE8 and returns through the popped R14. Every call
 * site can be re-entered through the pending-resume table or left early while unwinding.
 */
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using Recomp = LibRecomp.ARM9.Recomp;
using Loads = LibRecomp.ARM9.Loads;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes arguments in R0 to R3 plus four words the caller left at its stack pointer. The
        /// decimal constants passed to NoteEntry, NoteBlock, TakePendingResume and TryResumeAt are
        /// the same addresses that the l_0x labels spell in hex.
        /// </summary>
        public static void FUN_0206F8E8(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(34011368U);
            // This is the entry R14 with the Thumb bit cleared. At the end it is compared with the
            // popped return address to tell a plain return from a jump somewhere else.
            uint _resumeMask = ctx.R14 & 0xFFFFFFFEU;
            uint __tmp;
            // When a resume is pending, TakePendingResume picks the call site to re-enter. Each
            // target label is the instruction right after that call, so execution carries on as if
            // the callee had just returned. Only labels that follow a call appear here; labels
            // reached only by branches are left out.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34011408U)) goto l_0x0206f910;
                if (Recomp.TakePendingResume(34011426U)) goto l_0x0206f922;
                if (Recomp.TakePendingResume(34011432U)) goto l_0x0206f928;
                if (Recomp.TakePendingResume(34011434U)) goto l_0x0206f92a;
                if (Recomp.TakePendingResume(34011438U)) goto l_0x0206f92e;
                if (Recomp.TakePendingResume(34011468U)) goto l_0x0206f94c;
                if (Recomp.TakePendingResume(34011496U)) goto l_0x0206f968;
                if (Recomp.TakePendingResume(34011506U)) goto l_0x0206f972;
                if (Recomp.TakePendingResume(34011512U)) goto l_0x0206f978;
                if (Recomp.TakePendingResume(34011532U)) goto l_0x0206f98c;
                if (Recomp.TakePendingResume(34011542U)) goto l_0x0206f996;
                if (Recomp.TakePendingResume(34011570U)) goto l_0x0206f9b2;
                if (Recomp.TakePendingResume(34011588U)) goto l_0x0206f9c4;
                if (Recomp.TakePendingResume(34011594U)) goto l_0x0206f9ca;
                if (Recomp.TakePendingResume(34011604U)) goto l_0x0206f9d4;
                if (Recomp.TakePendingResume(34011618U)) goto l_0x0206f9e2;
                if (Recomp.TakePendingResume(34011632U)) goto l_0x0206f9f0;
                if (Recomp.TakePendingResume(34011638U)) goto l_0x0206f9f6;
                if (Recomp.TakePendingResume(34011648U)) goto l_0x0206fa00;
                if (Recomp.TakePendingResume(34011674U)) goto l_0x0206fa1a;
                if (Recomp.TakePendingResume(34011688U)) goto l_0x0206fa28;
                if (Recomp.TakePendingResume(34011706U)) goto l_0x0206fa3a;
                if (Recomp.TakePendingResume(34011716U)) goto l_0x0206fa44;
                if (Recomp.TakePendingResume(34011722U)) goto l_0x0206fa4a;
                if (Recomp.TakePendingResume(34011742U)) goto l_0x0206fa5e;
                if (Recomp.TakePendingResume(34011746U)) goto l_0x0206fa62;
                if (Recomp.TakePendingResume(34011754U)) goto l_0x0206fa6a;
                if (Recomp.TakePendingResume(34011766U)) goto l_0x0206fa76;
                if (Recomp.TakePendingResume(34011772U)) goto l_0x0206fa7c;
                if (Recomp.TakePendingResume(34011782U)) goto l_0x0206fa86;
                if (Recomp.TakePendingResume(34011812U)) goto l_0x0206faa4;
                if (Recomp.TakePendingResume(34011844U)) goto l_0x0206fac4;
                if (Recomp.TakePendingResume(34011858U)) goto l_0x0206fad2;
                if (Recomp.TakePendingResume(34011864U)) goto l_0x0206fad8;
                if (Recomp.TakePendingResume(34011872U)) goto l_0x0206fae0;
                if (Recomp.TakePendingResume(34011896U)) goto l_0x0206faf8;
                if (Recomp.TakePendingResume(34011912U)) goto l_0x0206fb08;
                if (Recomp.TakePendingResume(34011934U)) goto l_0x0206fb1e;
                if (Recomp.TakePendingResume(34011954U)) goto l_0x0206fb32;
                if (Recomp.TakePendingResume(34011968U)) goto l_0x0206fb40;
                if (Recomp.TakePendingResume(34011972U)) goto l_0x0206fb44;
                if (Recomp.TakePendingResume(34011990U)) goto l_0x0206fb56;
                if (Recomp.TakePendingResume(34012004U)) goto l_0x0206fb64;
                if (Recomp.TakePendingResume(34012008U)) goto l_0x0206fb68;
                if (Recomp.TakePendingResume(34012010U)) goto l_0x0206fb6a;
                if (Recomp.TakePendingResume(34012014U)) goto l_0x0206fb6e;
                if (Recomp.TakePendingResume(34012026U)) goto l_0x0206fb7a;
                if (Recomp.TakePendingResume(34012030U)) goto l_0x0206fb7e;
                if (Recomp.TakePendingResume(34012038U)) goto l_0x0206fb86;
                if (Recomp.TakePendingResume(34012048U)) goto l_0x0206fb90;
                if (Recomp.TakePendingResume(34012058U)) goto l_0x0206fb9a;
                if (Recomp.TakePendingResume(34012072U)) goto l_0x0206fba8;
                if (Recomp.TakePendingResume(34012086U)) goto l_0x0206fbb6;
                if (Recomp.TakePendingResume(34012090U)) goto l_0x0206fbba;
                if (Recomp.TakePendingResume(34012092U)) goto l_0x0206fbbc;
                if (Recomp.TakePendingResume(34012098U)) goto l_0x0206fbc2;
                if (Recomp.TakePendingResume(34012104U)) goto l_0x0206fbc8;
                if (Recomp.TakePendingResume(34012108U)) goto l_0x0206fbcc;
                if (Recomp.TakePendingResume(34012110U)) goto l_0x0206fbce;
                if (Recomp.TakePendingResume(34012122U)) goto l_0x0206fbda;
                if (Recomp.TakePendingResume(34012148U)) goto l_0x0206fbf4;
                if (Recomp.TakePendingResume(34012152U)) goto l_0x0206fbf8;
                if (Recomp.TakePendingResume(34012158U)) goto l_0x0206fbfe;
                if (Recomp.TakePendingResume(34012166U)) goto l_0x0206fc06;
                if (Recomp.TakePendingResume(34012172U)) goto l_0x0206fc0c;
                if (Recomp.TakePendingResume(34012186U)) goto l_0x0206fc1a;
                if (Recomp.TakePendingResume(34012192U)) goto l_0x0206fc20;
            }
            // Charges the fetch cost of the first instructions before any work is done. Each later
            // block adds its own fetch, literal-load and branch costs, so Scheduler.Cycles follows
            // the path actually taken.
            Scheduler.Cycles += CPUTiming.FetchCycles(34011360, 12, true) + CPUTiming.FetchCycles(34011392, 8, true);

            Recomp.NoteBlock(ctx, 34011368U);
            // At block entries and loop heads, HandleEvents is called with that block's address
            // once Cycles has reached NextEvent. This happens before the block's own work runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34011368U);
            // Saves R4 to R7 and R14 as five words below the old stack pointer, lowest register at
            // the lowest address. The epilogue reads them back in the same order.
            uint _oldSp = ctx.R13;
            uint _sp = _oldSp - 20;
            Memory.Write32(_sp, ctx.R4);
            Memory.Write32(_sp + 4, ctx.R5);
            Memory.Write32(_sp + 8, ctx.R6);
            Memory.Write32(_sp + 12, ctx.R7);
            Memory.Write32(_sp + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 5, true);
            ctx.R13 = _oldSp - 20;
            // The two subtractions reserve 612 more bytes, so 20 + 612 puts the caller's stack
            // pointer at R13+632. Locals used below: sp+8/12/16 hold R0/R2/R3 on entry, sp+64
            // holds the buffer, sp+56 is a start-of-line flag, sp+52 is the per-code budget step,
            // and sp+0/sp+4 are outgoing stack arguments.
            ctx.R13 = ctx.R13 - 508;
            ctx.R13 = ctx.R13 - 104;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // Words at R13+632, +636, +640 and +644 are the caller's stack words. Each is read and
            // stored back in place here. Later, sp+632 and sp+636 act as switches, sp+640 is a
            // condition at chunk end, and sp+644 is a signed wait count.
            ctx.R0 = Loads.Word(ctx.R13 + 632);
            ctx.R5 = 0x1; // 1
            Memory.Write32(ctx.R13 + 632, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 636);
            // R5 becomes 1 << 12 = 0x1000. This is the value handed to FUN_02026998.
            ctx.R5 = ctx.R5 << 12;
            Memory.Write32(ctx.R13 + 636, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 640);
            ctx.R4 = ctx.R1;
            Memory.Write32(ctx.R13 + 640, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 644);
            Memory.Write32(ctx.R13 + 12, ctx.R2);
            Memory.Write32(ctx.R13 + 644, ctx.R0);
            __tmp = ctx.R5 + 0u;
            // Adding zero copies R5 into R0 and sets N and Z from it. C and V both come out clear,
            // because the sum never wraps and the XOR terms are zero.
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = __tmp < ctx.R5; ctx.V = ((int)((ctx.R5 ^ __tmp) & (0u ^ __tmp))) < 0;
            ctx.R0 = __tmp;
            Memory.Write32(ctx.R13 + 16, ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536U, true);
            // R14 gets the call-site address plus 1, so bit 0 marks a Thumb return. PushActiveCall
            // and PopActiveCall bracket the call. Afterwards, if unwinding is in progress and
            // TryResumeAt does not claim this site, the routine returns at once. The same pattern
            // repeats at every direct call below.
            ctx.R14 = 34011409U;
            Recomp.PushActiveCall(34011408U);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011408U)) return;
        l_0x0206f910:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011392U, 5, true);
            // R1 = 0x1000 >> 1 = 0x800, so R7 points 0x800 past the returned buffer. The buffer
            // itself is kept at sp+64 for FUN_0206F4FC, FUN_020258D4 and FUN_02026CE8.
            ctx.R1 = ctx.R5 >> 1;
            ctx.R7 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 64, ctx.R0);
            __tmp = ctx.R4 - 0u;
            ctx.Z = __tmp == 0; ctx.C = ctx.R4 >= 0u; ctx.V = ((int)((ctx.R4 ^ 0u) & (ctx.R4 ^ __tmp))) < 0;
            // A zero second argument (R1, now in R4) skips both FUN_0206F570 and FUN_0205C6B0 and
            // goes straight to the fixed pair of FUN_020249A8 calls.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011432U, true);
                goto l_0x0206f928;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34011392U, 3, true) + CPUTiming.FetchCycles(34011424U, 1, true);
            // FUN_0206F570 gets the first argument (reloaded from sp+8) and R4. The word at the
            // address it returns becomes the only argument of FUN_0205C6B0.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            __tmp = ctx.R4 + 0u;
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = __tmp < ctx.R4; ctx.V = ((int)((ctx.R4 ^ __tmp) & (0u ^ __tmp))) < 0;
            ctx.R1 = __tmp;
            Scheduler.Cycles += CPUTiming.JumpCycles(34010480U, true);
            ctx.R14 = 34011427U;
            Recomp.PushActiveCall(34011426U);
            Funcs.FUN_0206F570(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011426U)) return;
        l_0x0206f922:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011424U, 3, true);
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33932976U, true);
            ctx.R14 = 34011433U;
            Recomp.PushActiveCall(34011432U);
            Funcs.FUN_0205C6B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011432U)) return;
        l_0x0206f928:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011424U, 1, true);
            // Loop counter for the FUN_020249A8 calls below. Setting N and Z mirrors a
            // flag-setting move, though the loop re-tests R4 itself.
            ctx.R4 = 0x2; // 2
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0;
        l_0x0206f92a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011424U, 2, true);
            Recomp.NoteBlock(ctx, 34011434U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34011434U);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360U, true);
            ctx.R14 = 34011439U;
            Recomp.PushActiveCall(34011438U);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011438U)) return;
        l_0x0206f92e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011424U, 3, true);
            ctx.R4 = ctx.R4 - 1;
            __tmp = ctx.R4 - 0u;
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = ctx.R4 >= 0u; ctx.V = ((int)((ctx.R4 ^ 0u) & (ctx.R4 ^ __tmp))) < 0;
            // Loops while R4 is still greater than zero as a signed value. Starting from 2: call,
            // R4=1, repeat; call, R4=0, stop. So FUN_020249A8 runs exactly twice.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011434U, true);
                goto l_0x0206f92a;
            }
            // Clears the word at 35250808+8. Later that word is incremented at l_0x0206fb1e, read
            // as a capped multiplier at l_0x0206fa86, and reset after the table call at
            // l_0x0206fbf4.
            Scheduler.Cycles += CPUTiming.FetchCycles(34011424U, 6, true) + CPUTiming.FetchCycles(34011456U, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012200U);
            ctx.R0 = 35250808U;
            ctx.R5 = 0x0; // 0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012204U);
            ctx.R4 = 34741492U;
            Memory.Write32(ctx.R0 + 8, ctx.R5);
            // R4 keeps the base 34741492 while the object word at offset 44 is loaded. R4 is used
            // again at l_0x0206f94c.
            ctx.R0 = Loads.Word(ctx.R4 + 44);
            // Two values come from that object: its word at 0x10 goes to sp+44, and its signed
            // halfword at offset 24 goes to sp+36. R0 still holds the object and R1 still holds 24
            // when FUN_0205C144 is called.
            ctx.R1 = Loads.Word(ctx.R0 + 0x10);
            Memory.Write32(ctx.R13 + 44, ctx.R1);
            ctx.R1 = 0x18; // 24
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Memory.Write32(ctx.R13 + 36, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33931588U, true);
            ctx.R14 = 34011469U;
            Recomp.PushActiveCall(34011468U);
            Funcs.FUN_0205C144(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011468U)) return;
        l_0x0206f94c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011456U, 9, true);
            // FUN_0205C144's result is kept at sp+28 and used as the multiplier in the position
            // formulas. The object's word at 0x14 goes to sp+60. sp+56 starts at 1 so that the
            // first printable code runs the start-of-line block.
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 44);
            ctx.R0 = Loads.Word(ctx.R0 + 0x14);
            Memory.Write32(ctx.R13 + 60, ctx.R0);
            ctx.R0 = 0x1; // 1
            Memory.Write32(ctx.R13 + 56, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 636);
            __tmp = ctx.R0 - 0u;
            ctx.Z = __tmp == 0; ctx.C = ctx.R0 >= 0u; ctx.V = ((int)((ctx.R0 ^ 0u) & (ctx.R0 ^ __tmp))) < 0;
            // Only when the stack word at sp+636 is zero is a routine called through the object at
            // sp+60.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011496U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011456U, 1, true) + CPUTiming.FetchCycles(34011488U, 4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 60);
                __tmp = ctx.R5 + 0u;
                ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = __tmp < ctx.R5; ctx.V = ((int)((ctx.R5 ^ __tmp) & (0u ^ __tmp))) < 0;
                ctx.R1 = __tmp;
                // The call target is the word at offset 12 of the table the object's first word
                // points to. R0 is the object and R1 is 0 (from R5). LookupFunc turns the address
                // into a callable, and JumpCycles uses its bit 0 for the state-dependent cost.
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 12);
                ctx.R14 = 34011497U;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R2, (ctx.R2 & 1) != 0);
                ctx.R14 = 34011497U; Recomp.LookupFunc(ctx.R2)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011496U)) return;
            }
        l_0x0206f968:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011488U, 5, true);
            // Head of the refill step: FUN_0206F4FC gets the first argument, the buffer and the
            // limit 61.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = Loads.Word(ctx.R13 + 64);
            ctx.R2 = 0x3D; // 61
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34010364U, true);
            ctx.R14 = 34011507U;
            Recomp.PushActiveCall(34011506U);
            Funcs.FUN_0206F4FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011506U)) return;
        l_0x0206f972:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011488U, 2, true);
            ctx.Z = ctx.R0 == 0;
            ctx.R5 = ctx.R0;
            // A zero result ends the outer work and goes to the exit checks at l_0x0206fbfe. A
            // nonzero result is kept in R5 as the keep-going flag.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011488U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34012158U, true);
                goto l_0x0206fbfe;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34011512U, true);
        l_0x0206f978:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011488U, 4, true) + CPUTiming.FetchCycles(34011520U, 6, true);
            // Computes sp+32 = sign-extended 16 bits of 96 - (3*v >> 1), where v is sp+28.
            // Example: v=16 gives 48 >> 1 = 24, so sp+32 = 72.
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            ctx.R1 = ctx.R0 << 1;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = (uint)((int)(ctx.R0) >> 1);
            ctx.R0 = 0x60; // 96
            ctx.R0 = ctx.R0 - ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)(ctx.R0) >> 16);
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            // R5 is untouched since the nonzero test, so l_0x0206fbf8 passes straight on to
            // l_0x0206f98c.
            Scheduler.Cycles += CPUTiming.JumpCycles(34012152U, true);
            goto l_0x0206fbf8;
        l_0x0206f98c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011520U, 5, true);
            // Start of one chunk. The budget R6 resets to 0, and FUN_020255F8 on the word at
            // 34741492+36 yields the step that sp+52 adds to R6 after each code.
            Recomp.NoteBlock(ctx, 34011532U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34011532U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012204U);
            ctx.R0 = 34741492U;
            ctx.R6 = 0x0; // 0
            ctx.N = (int)ctx.R6 < 0;
            ctx.Z = ctx.R6 == 0;
            ctx.R0 = Loads.Word(ctx.R0 + 36);
            Scheduler.Cycles += CPUTiming.JumpCycles(33707512U, true);
            ctx.R14 = 34011543U;
            Recomp.PushActiveCall(34011542U);
            Funcs.FUN_020255F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011542U)) return;
        l_0x0206f996:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011520U, 5, true) + CPUTiming.FetchCycles(34011552U, 2, true);
            Memory.Write32(ctx.R13 + 52, ctx.R0);
            // R5 restarts from sp+36 and sp+40 from sp+32. The branch below may replace sp+40.
            ctx.R5 = Loads.Word(ctx.R13 + 36);
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 636);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011570U, true);
            }
            else
            {
                // When sp+636 is nonzero, sp+40 becomes the sign-extended 16-bit product of sp+28
                // and the counter at 35250808+8. Example: 16 * 2 = 32.
                Scheduler.Cycles += CPUTiming.FetchCycles(34011552U, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34012200U);
                ctx.R0 = 35250808U;
                ctx.R1 = Loads.Word(ctx.R0 + 8);
                ctx.R0 = Loads.Word(ctx.R13 + 28);
                ctx.R1 = ctx.R0 * ctx.R1;
                ctx.R0 = ctx.R1 << 16;
                ctx.R0 = (uint)((int)(ctx.R0) >> 16);
                Memory.Write32(ctx.R13 + 40, ctx.R0);
            }
        l_0x0206f9b2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011552U, 7, true) + CPUTiming.FetchCycles(34011584U, 2, true);
            // FUN_020258D4 is called with R0=0, R1=R7, R2=buffer, R3=1<<10=0x400, and the stack
            // word at sp+0 set to 0. R4 is also set to 0 here and is reused as the zero halfword
            // just below.
            ctx.R3 = 0x1; // 1
            ctx.R4 = 0x0; // 0
            ctx.R2 = Loads.Word(ctx.R13 + 64);
            ctx.R0 = 0x0; // 0
            __tmp = ctx.R7 + 0u;
            ctx.V = ((int)((ctx.R7 ^ __tmp) & (0u ^ __tmp))) < 0;
            ctx.R1 = __tmp;
            __tmp = ctx.R3 << 10;
            // For a left shift by 10, the carry is the last bit shifted out, bit 22 of the old R3.
            // With R3=1 that is clear.
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = (ctx.R3 & 0x400000U) != 0;
            ctx.R3 = __tmp;
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33708244U, true);
            ctx.R14 = 34011589U;
            Recomp.PushActiveCall(34011588U);
            Funcs.FUN_020258D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011588U)) return;
        l_0x0206f9c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011584U, 3, true);
            __tmp = ctx.R7 + 0u;
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = __tmp < ctx.R7; ctx.V = ((int)((ctx.R7 ^ __tmp) & (0u ^ __tmp))) < 0;
            ctx.R0 = __tmp;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708628U, true);
            ctx.R14 = 34011595U;
            Recomp.PushActiveCall(34011594U);
            Funcs.FUN_02025A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011594U)) return;
        l_0x0206f9ca:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011584U, 2, true);
            // When FUN_02025A54(R7) is 61 or more (unsigned), a zero halfword is written at
            // R7+122, which is halfword index 61. That cuts the codes off after 61 entries.
            ctx.C = ctx.R0 >= 0x3D;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011604U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011584U, 3, true);
                ctx.R0 = ctx.R7;
                ctx.R0 = ctx.R0 + 122;
                Memory.Write16(ctx.R0, (ushort)ctx.R4);
            }
        l_0x0206f9d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011584U, 3, true);
            // A nonzero sp+632 skips width measurement, so R5 keeps the start value from sp+36.
            ctx.R0 = Loads.Word(ctx.R13 + 632);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011706U, true);
                goto l_0x0206fa3a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34011584U, 3, true) + CPUTiming.FetchCycles(34011616U, 1, true);
            // FUN_0206F8D4 is called with R7 and 10.
            __tmp = ctx.R7 + 0u;
            ctx.C = __tmp < ctx.R7; ctx.V = ((int)((ctx.R7 ^ __tmp) & (0u ^ __tmp))) < 0;
            ctx.R0 = __tmp;
            ctx.R1 = 0xA; // 10
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34011348U, true);
            ctx.R14 = 34011619U;
            Recomp.PushActiveCall(34011618U);
            Funcs.FUN_0206F8D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011618U)) return;
        l_0x0206f9e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011616U, 2, true);
            ctx.Z = ctx.R0 == 0;
            // A nonzero result is treated as an address inside the codes. Adding the sign bit
            // before the arithmetic shift halves (R0 - R7) rounding toward zero. Example: R0 =
            // R7+20 gives 10 halfwords.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011616U, 5, true);
                ctx.R1 = ctx.R0 - ctx.R7;
                ctx.R0 = ctx.R1 >> 31;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = (uint)((int)(ctx.R0) >> 1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34011638U, true);
                goto l_0x0206f9f6;
            }
            // On a zero result, the count comes from FUN_02025A54(R7) instead.
            Scheduler.Cycles += CPUTiming.JumpCycles(34011632U, true);
        l_0x0206f9f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011616U, 3, true);
            __tmp = ctx.R7 + 0u;
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = __tmp < ctx.R7; ctx.V = ((int)((ctx.R7 ^ __tmp) & (0u ^ __tmp))) < 0;
            ctx.R0 = __tmp;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708628U, true);
            ctx.R14 = 34011639U;
            Recomp.PushActiveCall(34011638U);
            Funcs.FUN_02025A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011638U)) return;
        l_0x0206f9f6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011616U, 5, true);
            // sp+24 holds the halfword count, sp+80 the running sum, and R4 the index for the
            // measuring loop below.
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = 0x0; // 0
            Memory.Write32(ctx.R13 + 80, ctx.R0);
            ctx.R4 = 0x0; // 0
            Scheduler.Cycles += CPUTiming.JumpCycles(34011688U, true);
            goto l_0x0206fa28;
        l_0x0206fa00:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011648U, 13, true);
            Recomp.NoteBlock(ctx, 34011648U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34011648U);
            // For each code index R4, a routine is called through the table of the object at sp+44
            // (offset 12). It gets R2 = halfword R7[R4], R1 = sp+92, R3 = sp+356, and the stack
            // word 0x100.
            ctx.R0 = 0x1; // 1
            ctx.R0 = ctx.R0 << 8;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            __tmp = ctx.R4 << 1;
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = (ctx.R4 & 0x80000000U) != 0;
            ctx.R2 = __tmp;
            ctx.R5 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R7 + ctx.R2);
            Memory.Write32(ctx.R13 + 68, ctx.R5);
            ctx.R5 = Loads.Word(ctx.R5 + 12);
            ctx.R1 = ctx.R13 + 92;
            ctx.R3 = ctx.R13 + 356;
            Memory.Write32(ctx.R13 + 68, ctx.R5);
            ctx.R14 = 34011675U;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R5, (ctx.R5 & 1) != 0);
            ctx.R14 = 34011675U; Recomp.LookupFunc(ctx.R5)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011674U)) return;
        l_0x0206fa1a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011648U, 3, true) + CPUTiming.FetchCycles(34011680U, 4, true);
            // Takes the pointer stored at sp+92 and adds the signed byte at offset 2 behind it
            // into sp+80, then advances the index.
            ctx.R1 = Loads.Word(ctx.R13 + 92);
            ctx.R0 = 0x2; // 2
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 80);
            ctx.R4 = ctx.R4 + 0x1; // 1
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 80, ctx.R0);
        l_0x0206fa28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011680U, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            __tmp = ctx.R4 - ctx.R0;
            // Unsigned compare: the loop runs while index < count, so a count of 0 makes no calls.
            ctx.C = ctx.R4 >= ctx.R0; ctx.V = ((int)((ctx.R4 ^ ctx.R0) & (ctx.R4 ^ __tmp))) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011648U, true);
                goto l_0x0206fa00;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34011680U, 6, true);
            // R5 = sign-extended 16 bits of 128 - (sum >> 1). Example: a sum of 100 gives 78.
            ctx.R0 = Loads.Word(ctx.R13 + 80);
            ctx.R1 = (uint)((int)(ctx.R0) >> 1);
            ctx.R0 = 0x80; // 128
            ctx.R0 = ctx.R0 - ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = (uint)((int)(ctx.R0) >> 16);
        l_0x0206fa3a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011680U, 3, true) + CPUTiming.FetchCycles(34011712U, 2, true);
            // sp+72 holds 0x1000, the budget cost of each FUN_020249A8 call. R4 now walks the
            // codes from R7.
            ctx.R0 = 0x1; // 1
            ctx.R0 = ctx.R0 << 12;
            ctx.R4 = ctx.R7;
            Memory.Write32(ctx.R13 + 72, ctx.R0);
            // Enters at l_0x0206fb7e, which tests the first code before anything else. A zero
            // there goes straight to the end-of-chunk step.
            Scheduler.Cycles += CPUTiming.JumpCycles(34012030U, true);
            goto l_0x0206fb7e;
        l_0x0206fa44:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011712U, 3, true);
            Recomp.NoteBlock(ctx, 34011716U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34011716U);
            // Reached only with a nonzero code at R4. It pays 0x1000 from the budget before the
            // budget test at l_0x0206fb6e.
            ctx.R0 = Loads.Word(ctx.R13 + 72);
            ctx.R6 = ctx.R6 - ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34012014U, true);
            goto l_0x0206fb6e;
        l_0x0206fa4a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011712U, 2, true);
            Recomp.NoteBlock(ctx, 34011722U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34011722U);
            // Code dispatch with R1 = the halfword at R4. Anything other than 0x40 takes the
            // newline check at l_0x0206fa7c.
            __tmp = ctx.R1 - 0x40;
            ctx.Z = __tmp == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011772U, true);
                goto l_0x0206fa7c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34011712U, 3, true);
            // When the next code is also 0x40, the ordinary path at l_0x0206fa7c handles the
            // current 0x40 with R4 unchanged.
            ctx.R0 = Loads.Halfword(ctx.R4 + 2);
            __tmp = ctx.R0 - 0x40;
            ctx.Z = __tmp == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011772U, true);
                goto l_0x0206fa7c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34011712U, 4, true);
            // Moves to the code after 0x40. If it is not 0x77, l_0x0206fb68 steps past it too, so
            // both codes are consumed with no call.
            ctx.R4 = ctx.R4 + 0x2; // 2
            ctx.R0 = Loads.Halfword(ctx.R4);
            __tmp = ctx.R0 - 0x77;
            ctx.Z = __tmp == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011712U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34012008U, true);
                goto l_0x0206fb68;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34011742U, true);
        l_0x0206fa5e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011712U, 1, true) + CPUTiming.FetchCycles(34011744U, 1, true);
            // After 0x40 0x77, following codes in 0x30..0x39 accumulate R0 = R0*10 + (code -
            // 0x30). Example: 0x32 0x35 gives 25.
            ctx.R0 = 0x0; // 0
            Scheduler.Cycles += CPUTiming.JumpCycles(34011754U, true);
            goto l_0x0206fa6a;
        l_0x0206fa62:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011744U, 4, true);
            Recomp.NoteBlock(ctx, 34011746U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34011746U);
            ctx.R2 = 0xA; // 10
            ctx.R2 = ctx.R0 * ctx.R2;
            ctx.R0 = ctx.R1 + ctx.R2;
            ctx.R0 = ctx.R0 - 0x30;
        l_0x0206fa6a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011744U, 4, true);
            ctx.R4 = ctx.R4 + 0x2; // 2
            ctx.R1 = Loads.Halfword(ctx.R4);
            // Codes below 0x30 end the number. The second test keeps going for codes at or below
            // 0x39 (carry clear or equal).
            ctx.C = ctx.R1 >= 0x30;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011766U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011744U, 2, true);
                __tmp = ctx.R1 - 0x39;
                ctx.Z = __tmp == 0; ctx.C = ctx.R1 >= 0x39;
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34011746U, true);
                    goto l_0x0206fa62;
                }
            }
        l_0x0206fa76:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011744U, 3, true);
            // Adds the parsed value in 0x1000 units to R6, one unit per FUN_020249A8 call.
            // Example: 25 adds 0x19000. It goes to l_0x0206fb6a, not l_0x0206fb68, so the
            // non-digit that ended the number is processed next.
            ctx.R0 = ctx.R0 << 12;
            ctx.R6 = ctx.R6 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34012010U, true);
            goto l_0x0206fb6a;
        l_0x0206fa7c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011744U, 2, true);
            // Code 0x0A sets the start-of-line flag and is skipped. The next other code then runs
            // the start-of-line block.
            __tmp = ctx.R1 - 0xA;
            ctx.Z = __tmp == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011776U, 3, true);
                ctx.R0 = 0x1; // 1
                Memory.Write32(ctx.R13 + 56, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34012008U, true);
                goto l_0x0206fb68;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34011782U, true);
        l_0x0206fa86:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011776U, 3, true);
            // With the flag clear, the code is handled at l_0x0206fb32. Otherwise the
            // start-of-line block below clears the flag and recomputes positions.
            ctx.R0 = Loads.Word(ctx.R13 + 56);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011954U, true);
                goto l_0x0206fb32;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34011776U, 10, true) + CPUTiming.FetchCycles(34011808U, 1, true);
            ctx.R0 = 0x0; // 0
            Memory.Write32(ctx.R13 + 56, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012208U);
            // Both literal loads name the same address. R2 ends up as the smaller (signed) of the
            // counter at 35250808+8 and the word at 34611156+12: it keeps R0 when R0 < R3, else
            // takes R1.
            ctx.R0 = 34611156U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012208U);
            ctx.R3 = 34611156U;
            ctx.R1 = Loads.Word(ctx.R0 + 12);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012200U);
            ctx.R0 = 35250808U;
            ctx.R3 = Loads.Word(ctx.R3 + 12);
            ctx.R2 = Loads.Word(ctx.R0 + 8);
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            __tmp = ctx.R0 - ctx.R3;
            ctx.N = (int)__tmp < 0; ctx.V = ((int)((ctx.R0 ^ ctx.R3) & (ctx.R0 ^ __tmp))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011812U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011808U, 1, true);
                ctx.R2 = ctx.R1;
            }
        l_0x0206faa4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011808U, 12, true);
            // sp+40 = sign-extended 16 bits of sp+32 + R2*sp+28, and R5 restarts from sp+36.
            // Example: 72 + min(5,3)*16 = 120.
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            ctx.R5 = Loads.Word(ctx.R13 + 36);
            ctx.R1 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            ctx.R1 = ctx.R2 * ctx.R1;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)(ctx.R0) >> 16);
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            // A nonzero sp+632 skips measuring this line and keeps R5 from sp+36.
            ctx.R0 = Loads.Word(ctx.R13 + 632);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011934U, true);
                goto l_0x0206fb1e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34011808U, 2, true) + CPUTiming.FetchCycles(34011840U, 2, true);
            // Measures from the current code R4 with the same rule as before: FUN_0206F8D4(R4, 10)
            // gives an end address, or FUN_02025A54(R4) gives a count when it returns zero.
            __tmp = ctx.R4 + 0u;
            ctx.C = __tmp < ctx.R4; ctx.V = ((int)((ctx.R4 ^ __tmp) & (0u ^ __tmp))) < 0;
            ctx.R0 = __tmp;
            ctx.R1 = 0xA; // 10
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34011348U, true);
            ctx.R14 = 34011845U;
            Recomp.PushActiveCall(34011844U);
            Funcs.FUN_0206F8D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011844U)) return;
        l_0x0206fac4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011840U, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011840U, 5, true);
                ctx.R1 = ctx.R0 - ctx.R4;
                ctx.R0 = ctx.R1 >> 31;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = (uint)((int)(ctx.R0) >> 1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34011864U, true);
                goto l_0x0206fad8;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34011858U, true);
        l_0x0206fad2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011840U, 3, true);
            __tmp = ctx.R4 + 0u;
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = __tmp < ctx.R4; ctx.V = ((int)((ctx.R4 ^ __tmp) & (0u ^ __tmp))) < 0;
            ctx.R0 = __tmp;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708628U, true);
            ctx.R14 = 34011865U;
            Recomp.PushActiveCall(34011864U);
            Funcs.FUN_02025A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011864U)) return;
        l_0x0206fad8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011840U, 4, true);
            // sp+20 is the count and sp+48 the width sum. R0 = 0 is stored into sp+76 at
            // l_0x0206fb08, which starts the index.
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = 0x0; // 0
            Memory.Write32(ctx.R13 + 48, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34011912U, true);
            goto l_0x0206fb08;
        l_0x0206fae0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011872U, 12, true);
            Recomp.NoteBlock(ctx, 34011872U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34011872U);
            // Same per-code table call as the first measuring loop. This time the index is sp+76,
            // R1 = sp+84 and R3 = sp+100.
            ctx.R0 = 0x1; // 1
            ctx.R0 = ctx.R0 << 8;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            ctx.R2 = Loads.Word(ctx.R13 + 76);
            ctx.R5 = Loads.Word(ctx.R0);
            __tmp = ctx.R2 << 1;
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = (ctx.R2 & 0x80000000U) != 0;
            ctx.R2 = __tmp;
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R2);
            ctx.R5 = Loads.Word(ctx.R5 + 12);
            ctx.R1 = ctx.R13 + 84;
            ctx.R3 = ctx.R13 + 100;
            ctx.R14 = 34011897U;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R5, (ctx.R5 & 1) != 0);
            ctx.R14 = 34011897U; Recomp.LookupFunc(ctx.R5)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011896U)) return;
        l_0x0206faf8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011872U, 4, true) + CPUTiming.FetchCycles(34011904U, 4, true);
            // Adds the signed byte at offset 2 of the pointer at sp+84 into sp+48. R0 comes out as
            // index+1, which l_0x0206fb08 stores back.
            ctx.R1 = Loads.Word(ctx.R13 + 84);
            ctx.R0 = 0x2; // 2
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 48, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 76);
            ctx.R0 = ctx.R0 + 0x1; // 1
        l_0x0206fb08:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011904U, 5, true);
            Memory.Write32(ctx.R13 + 76, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            ctx.R0 = Loads.Word(ctx.R13 + 76);
            __tmp = ctx.R0 - ctx.R1;
            // The loop runs while index < count (unsigned), with the index stored first on every
            // pass.
            ctx.C = ctx.R0 >= ctx.R1; ctx.V = ((int)((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ __tmp))) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011872U, true);
                goto l_0x0206fae0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34011904U, 6, true);
            // R5 = sign-extended 16 bits of 128 - (sum >> 1), as in the first measuring loop.
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            ctx.R1 = (uint)((int)(ctx.R0) >> 1);
            ctx.R0 = 0x80; // 128
            ctx.R0 = ctx.R0 - ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = (uint)((int)(ctx.R0) >> 16);
        l_0x0206fb1e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011904U, 1, true) + CPUTiming.FetchCycles(34011936U, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012200U);
            ctx.R0 = 35250808U;
            // Post-increments the counter at 35250808+8. When its old value is at least 3
            // (signed), FUN_02025414 gets the object at sp+60 and sp+28. Example: the old values
            // 0, 1 and 2 skip the call, and 3 makes it.
            ctx.R2 = Loads.Word(ctx.R0 + 8);
            ctx.R1 = ctx.R2 + 0x1; // 1
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            __tmp = ctx.R2 - 0x3;
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = ctx.R2 >= 0x3; ctx.V = ((int)((ctx.R2 ^ 0x3u) & (ctx.R2 ^ __tmp))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011954U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011936U, 4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 60);
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                Scheduler.Cycles += CPUTiming.JumpCycles(33707028U, true);
                ctx.R14 = 34011955U;
                Recomp.PushActiveCall(34011954U);
                Funcs.FUN_02025414(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011954U)) return;
            }
        l_0x0206fb32:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011936U, 3, true);
            // Codes 0x20 and 0x3000 (3 << 12) only add 6 to R5, with no call.
            ctx.R2 = Loads.Halfword(ctx.R4);
            __tmp = ctx.R2 - 0x20;
            ctx.Z = __tmp == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34011968U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34011936U, 4, true);
                ctx.R0 = 0x3; // 3
                ctx.R0 = ctx.R0 << 12;
                __tmp = ctx.R2 - ctx.R0;
                ctx.Z = __tmp == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34011972U, true);
                    goto l_0x0206fb44;
                }
            }
        l_0x0206fb40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011968U, 2, true);
            ctx.R0 = ctx.R5 + 0x6; // 6
            Scheduler.Cycles += CPUTiming.JumpCycles(34012004U, true);
            goto l_0x0206fb64;
        l_0x0206fb44:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011968U, 9, true);
            // FUN_0205BAA8 gets R0 = object at sp+60, R1 = sp+44, R2 = code, R3 = R5, and stack
            // words sp+40 and 1.
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            ctx.R1 = Loads.Word(ctx.R13 + 44);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0x1; // 1
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 60);
            __tmp = ctx.R5 + 0u;
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = __tmp < ctx.R5; ctx.V = ((int)((ctx.R5 ^ __tmp) & (0u ^ __tmp))) < 0;
            ctx.R3 = __tmp;
            Scheduler.Cycles += CPUTiming.JumpCycles(33929896U, true);
            ctx.R14 = 34011991U;
            Recomp.PushActiveCall(34011990U);
            Funcs.FUN_0205BAA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34011990U)) return;
        l_0x0206fb56:
            Scheduler.Cycles += CPUTiming.FetchCycles(34011968U, 5, true) + CPUTiming.FetchCycles(34012000U, 2, true);
            // Advances R5 by the 16-bit sign-extended sum of the result and the signed byte at
            // offset 28 of the sp+60 object, then re-extends the total. Example: R5=40, result 10,
            // byte -1 gives 49.
            ctx.R2 = Loads.Word(ctx.R13 + 60);
            ctx.R1 = 0x1C; // 28
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)(ctx.R0) >> 16);
            ctx.R0 = ctx.R5 + ctx.R0;
        l_0x0206fb64:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012000U, 2, true);
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = (uint)((int)(ctx.R0) >> 16);
        l_0x0206fb68:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012000U, 1, true);
            // Steps past the current code. Then the budget gains sp+52.
            ctx.R4 = ctx.R4 + 0x2; // 2
        l_0x0206fb6a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012000U, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            ctx.R6 = ctx.R6 + ctx.R0;
        l_0x0206fb6e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012000U, 2, true);
            __tmp = ctx.R6 - 0u;
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = ctx.R6 >= 0u; ctx.V = ((int)((ctx.R6 ^ 0u) & (ctx.R6 ^ __tmp))) < 0;
            // While R6 is above zero (signed), control goes to the FUN_020249A8 call at
            // l_0x0206fb7a. Otherwise a nonzero code is dispatched at l_0x0206fa4a, and a zero
            // code also leads to l_0x0206fb7a.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34012026U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34012000U, 3, true);
                ctx.R1 = Loads.Halfword(ctx.R4);
                __tmp = ctx.R1 - 0u;
                ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = ctx.R1 >= 0u; ctx.V = ((int)((ctx.R1 ^ 0u) & (ctx.R1 ^ __tmp))) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34012000U, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34011722U, true);
                    goto l_0x0206fa4a;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34012026U, true);
            }
        l_0x0206fb7a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012000U, 2, true);
            // After this call, l_0x0206fb7e ends the walk if the current code is zero. Otherwise
            // it charges another 0x1000 at l_0x0206fa44.
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360U, true);
            ctx.R14 = 34012031U;
            Recomp.PushActiveCall(34012030U);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34012030U)) return;
        l_0x0206fb7e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012000U, 1, true) + CPUTiming.FetchCycles(34012032U, 2, true);
            // Example with R6 at 0 and sp+52 = 0x1000: -0x1000, a code brings it to 0, another to
            // 0x1000, then a call and back to 0. So one call follows each code after the first
            // two.
            ctx.R0 = Loads.Halfword(ctx.R4);
            __tmp = ctx.R0 - 0u;
            ctx.Z = __tmp == 0; ctx.C = ctx.R0 >= 0u; ctx.V = ((int)((ctx.R0 ^ 0u) & (ctx.R0 ^ __tmp))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34012032U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34011716U, true);
                goto l_0x0206fa44;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34012038U, true);
        l_0x0206fb86:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012032U, 5, true);
            // End of chunk: FUN_0206F4FC(first argument, buffer, 61) runs again, and its result in
            // R5 decides whether another chunk follows.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = Loads.Word(ctx.R13 + 64);
            ctx.R2 = 0x3D; // 61
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34010364U, true);
            ctx.R14 = 34012049U;
            Recomp.PushActiveCall(34012048U);
            Funcs.FUN_0206F4FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34012048U)) return;
        l_0x0206fb90:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012032U, 2, true);
            ctx.Z = ctx.R0 == 0;
            ctx.R5 = ctx.R0;
            // l_0x0206fb9a is reached when R5 is nonzero or sp+640 is nonzero; otherwise the wait
            // handling at l_0x0206fba8 comes next.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34012058U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34012032U, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 640);
                ctx.Z = ctx.R0 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34012072U, true);
                    goto l_0x0206fba8;
                }
            }
        l_0x0206fb9a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012032U, 3, true);
            // A zero sp+644 calls FUN_0205C5A4 with R0=1 and R1=1.
            ctx.R0 = Loads.Word(ctx.R13 + 644);
            __tmp = ctx.R0 - 0u;
            ctx.Z = __tmp == 0; ctx.C = ctx.R0 >= 0u; ctx.V = ((int)((ctx.R0 ^ 0u) & (ctx.R0 ^ __tmp))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34012072U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34012064U, 4, true);
                ctx.R0 = 0x1; // 1
                ctx.R1 = 0x1; // 1
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33932708U, true);
                ctx.R14 = 34012073U;
                Recomp.PushActiveCall(34012072U);
                Funcs.FUN_0205C5A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34012072U)) return;
            }
        l_0x0206fba8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012064U, 3, true);
            // sp+644 acts as a signed count: zero goes to l_0x0206fbda, positive values loop
            // below, and negative values go to l_0x0206fbc2.
            ctx.R0 = Loads.Word(ctx.R13 + 644);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34012122U, true);
                goto l_0x0206fbda;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012064U, 3, true);
            ctx.R4 = ctx.R0;
            __tmp = ctx.R0 - 0u;
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.V = ((int)((ctx.R0 ^ 0u) & (ctx.R0 ^ __tmp))) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34012098U, true);
                goto l_0x0206fbc2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012064U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34012092U, true);
            goto l_0x0206fbbc;
        l_0x0206fbb6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012064U, 2, true);
            // Makes one FUN_020249A8 call per unit of the positive count. Example: 3 makes three
            // calls, then control leaves through l_0x0206fbf8.
            Recomp.NoteBlock(ctx, 34012086U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34012086U);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360U, true);
            ctx.R14 = 34012091U;
            Recomp.PushActiveCall(34012090U);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34012090U)) return;
        l_0x0206fbba:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012064U, 1, true);
            ctx.R4 = ctx.R4 - 0x1; // 1
        l_0x0206fbbc:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012064U, 2, true);
            __tmp = ctx.R4 - 0u;
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = ctx.R4 >= 0u; ctx.V = ((int)((ctx.R4 ^ 0u) & (ctx.R4 ^ __tmp))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34012086U, true);
                goto l_0x0206fbb6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012096U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34012152U, true);
            goto l_0x0206fbf8;
        l_0x0206fbc2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012096U, 1, true);
            // Reached from the test above with a nonzero, negative count, so N differs from V and
            // control continues to the halfword wait.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34012152U, true);
                goto l_0x0206fbf8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012096U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012212U);
            // Counts R4 up toward zero, calling FUN_020249A8 while the halfword at 34771354 reads
            // zero. A nonzero halfword leaves early. Example: -5 allows at most five calls.
            ctx.R6 = 34771354U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34012110U, true);
            goto l_0x0206fbce;
        l_0x0206fbc8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012096U, 2, true);
            Recomp.NoteBlock(ctx, 34012104U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34012104U);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360U, true);
            ctx.R14 = 34012109U;
            Recomp.PushActiveCall(34012108U);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34012108U)) return;
        l_0x0206fbcc:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012096U, 1, true);
            ctx.R4 = ctx.R4 + 0x1; // 1
        l_0x0206fbce:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012096U, 2, true);
            ctx.Z = ctx.R4 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34012152U, true);
                goto l_0x0206fbf8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012096U, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R6);
            __tmp = ctx.R0 - 0u;
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = ctx.R0 >= 0u; ctx.V = ((int)((ctx.R0 ^ 0u) & (ctx.R0 ^ __tmp))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34012104U, true);
                goto l_0x0206fbc8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012096U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34012152U, true);
            goto l_0x0206fbf8;
        l_0x0206fbda:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012096U, 2, true);
            // A zero R5 passes through l_0x0206fbf8 to the exit checks.
            ctx.Z = ctx.R5 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34012152U, true);
                goto l_0x0206fbf8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012096U, 1, true) + CPUTiming.FetchCycles(34012128U, 4, true);
            ctx.R0 = 0x1; // 1
            // Otherwise the start-of-line flag is set. Unless sp+636 is nonzero, the sp+60
            // object's table call runs with R1=0 and the counter at 35250808+8 is reset to 0 (from
            // R4).
            Memory.Write32(ctx.R13 + 56, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 636);
            __tmp = ctx.R0 - 0u;
            ctx.Z = __tmp == 0; ctx.C = ctx.R0 >= 0u; ctx.V = ((int)((ctx.R0 ^ 0u) & (ctx.R0 ^ __tmp))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34012152U, true);
                goto l_0x0206fbf8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012128U, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 60);
            ctx.R1 = 0x0; // 0
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R4 = 0x0; // 0
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0;
            ctx.R2 = Loads.Word(ctx.R2 + 12);
            ctx.R14 = 34012149U;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R2, (ctx.R2 & 1) != 0);
            ctx.R14 = 34012149U; Recomp.LookupFunc(ctx.R2)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34012148U)) return;
        l_0x0206fbf4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012128U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012200U);
            ctx.R0 = 35250808U;
            Memory.Write32(ctx.R0 + 8, ctx.R4);
        l_0x0206fbf8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012128U, 2, true);
            __tmp = ctx.R5 - 0u;
            ctx.Z = __tmp == 0; ctx.C = ctx.R5 >= 0u; ctx.V = ((int)((ctx.R5 ^ 0u) & (ctx.R5 ^ __tmp))) < 0;
            // A nonzero R5 starts the next chunk at l_0x0206f98c. Zero falls through to the exit
            // checks.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34012128U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34011532U, true);
                goto l_0x0206f98c;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34012158U, true);
        l_0x0206fbfe:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012128U, 1, true) + CPUTiming.FetchCycles(34012160U, 2, true);
            // If either the R2 or the R3 argument saved at sp+12/sp+16 was nonzero, the object at
            // word 20 of 34741492's offset-44 object gets a table call (offset 12) with R1=0.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            __tmp = ctx.R0 - 0u;
            ctx.Z = __tmp == 0; ctx.C = ctx.R0 >= 0u; ctx.V = ((int)((ctx.R0 ^ 0u) & (ctx.R0 ^ __tmp))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34012160U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34012172U, true);
                goto l_0x0206fc0c;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34012166U, true);
        l_0x0206fc06:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012160U, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            __tmp = ctx.R0 - 0u;
            ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = ctx.R0 >= 0u; ctx.V = ((int)((ctx.R0 ^ 0u) & (ctx.R0 ^ __tmp))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34012186U, true);
                goto l_0x0206fc1a;
            }
        l_0x0206fc0c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012160U, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012204U);
            ctx.R0 = 34741492U;
            ctx.R1 = 0x0; // 0
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.R0 = Loads.Word(ctx.R0 + 44);
            ctx.R0 = Loads.Word(ctx.R0 + 20);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 12);
            ctx.R14 = 34012187U;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R2, (ctx.R2 & 1) != 0);
            ctx.R14 = 34012187U; Recomp.LookupFunc(ctx.R2)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34012186U)) return;
        l_0x0206fc1a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012160U, 3, true);
            // FUN_02026CE8 receives the buffer address from sp+64 before the frame is released.
            ctx.R0 = Loads.Word(ctx.R13 + 64);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384U, true);
            ctx.R14 = 34012193U;
            Recomp.PushActiveCall(34012192U);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34012192U)) return;
        l_0x0206fc20:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34012192U, 3, true);
            // Gives back the 612-byte frame, then reloads R4 to R7 and the return address from the
            // five saved words.
            ctx.R13 = ctx.R13 + 508;
            ctx.R13 = ctx.R13 + 104;
            uint __sp = ctx.R13;
            ctx.R4 = Memory.Read32(__sp);
            ctx.R5 = Memory.Read32(__sp + 4);
            ctx.R6 = Memory.Read32(__sp + 8);
            ctx.R7 = Memory.Read32(__sp + 12);
            uint _ret = Memory.Read32(__sp + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 5, false);
            ctx.R13 = __sp + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
            // A popped address equal to the entry R14 (bit 0 ignored) is a plain return. Any other
            // address is followed as a jump.
            if ((_ret & 0xFFFFFFFEU) != _resumeMask)
            {
                // Addresses that match a label in this routine continue there directly.
                switch (_ret & 0xFFFFFFFEU)
                {
                    case 34011432U: goto l_0x0206f928;
                    case 34011434U: goto l_0x0206f92a;
                    case 34011496U: goto l_0x0206f968;
                    case 34011512U: goto l_0x0206f978;
                    case 34011532U: goto l_0x0206f98c;
                    case 34011570U: goto l_0x0206f9b2;
                    case 34011604U: goto l_0x0206f9d4;
                    case 34011632U: goto l_0x0206f9f0;
                    case 34011638U: goto l_0x0206f9f6;
                    case 34011648U: goto l_0x0206fa00;
                    case 34011674U: goto l_0x0206fa1a;
                    case 34011688U: goto l_0x0206fa28;
                    case 34011706U: goto l_0x0206fa3a;
                    case 34011716U: goto l_0x0206fa44;
                    case 34011722U: goto l_0x0206fa4a;
                    case 34011742U: goto l_0x0206fa5e;
                    case 34011746U: goto l_0x0206fa62;
                    case 34011754U: goto l_0x0206fa6a;
                    case 34011766U: goto l_0x0206fa76;
                    case 34011772U: goto l_0x0206fa7c;
                    case 34011782U: goto l_0x0206fa86;
                    case 34011812U: goto l_0x0206faa4;
                    case 34011858U: goto l_0x0206fad2;
                    case 34011864U: goto l_0x0206fad8;
                    case 34011872U: goto l_0x0206fae0;
                    case 34011896U: goto l_0x0206faf8;
                    case 34011912U: goto l_0x0206fb08;
                    case 34011934U: goto l_0x0206fb1e;
                    case 34011954U: goto l_0x0206fb32;
                    case 34011968U: goto l_0x0206fb40;
                    case 34011972U: goto l_0x0206fb44;
                    case 34012004U: goto l_0x0206fb64;
                    case 34012008U: goto l_0x0206fb68;
                    case 34012010U: goto l_0x0206fb6a;
                    case 34012014U: goto l_0x0206fb6e;
                    case 34012026U: goto l_0x0206fb7a;
                    case 34012030U: goto l_0x0206fb7e;
                    case 34012038U: goto l_0x0206fb86;
                    case 34012058U: goto l_0x0206fb9a;
                    case 34012072U: goto l_0x0206fba8;
                    case 34012086U: goto l_0x0206fbb6;
                    case 34012092U: goto l_0x0206fbbc;
                    case 34012098U: goto l_0x0206fbc2;
                    case 34012104U: goto l_0x0206fbc8;
                    case 34012110U: goto l_0x0206fbce;
                    case 34012122U: goto l_0x0206fbda;
                    case 34012148U: goto l_0x0206fbf4;
                    case 34012152U: goto l_0x0206fbf8;
                    case 34012158U: goto l_0x0206fbfe;
                    case 34012166U: goto l_0x0206fc06;
                    case 34012172U: goto l_0x0206fc0c;
                    case 34012186U: goto l_0x0206fc1a;
                }
                // An address inside this routine's own span that matches no label raises
                // JumpError. Any other address goes to IndirectJump, then TailJump with the
                // current R14 and the entry mask.
                if ((_ret & 0xFFFFFFFEU) - 34011370U < 846U)
                    throw Recomp.JumpError("FUN_0206F8E8", 34012196U, _ret);
                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _ret);
                Recomp.TailJump(ctx, _lr, _resumeMask);
            }
            // CPSR bit 5 is the ARM Thumb-state bit. It is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (_ret & 1U) << 5, 255);
        }
    }
}
