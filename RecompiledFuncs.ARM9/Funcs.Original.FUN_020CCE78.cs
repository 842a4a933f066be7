/*
 * Runs an ARM9 Thumb routine against the register context ctx and emulated memory, adding each
 * block's fetch, load and branch costs to Scheduler.Cycles as it goes. It saves R3–R7 and R14,
 * reserves a 344-byte frame and zeroes an eight-word array at sp+24. The first time bit 0 of the
 * word at 0x021ab73c is clear, it stores addresses of frame slots into global tables, then makes
 * setup calls on a structure at sp+184. It then loops, calling FUN_0205B448 each pass and leaving
 * when that returns nonzero; bits of the halfword at 0x0212919a and a selector at sp+212 decide
 * which callees run. R4 records whether any of those branches ran, and only then is the sp+120
 * call through FUN_0200FBC4 repeated. The pending-resume dispatch at entry and the checks after
 * each call let execution re-enter at a call boundary or leave early.
 */
#pragma warning disable CS0164
using System.Runtime.CompilerServices;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All inputs and outputs pass through ctx registers and emulated memory. The method
        /// returns either after the epilogue at L35 or straight after a callee, when unwinding is
        /// in progress and the resume attempt fails.
        /// </summary>
        public static void FUN_020CCE78(LibRecomp.RecompContext ctx)
        {
            // 34393720 is the decimal form of 0x020CCE78, the address in the method name. Every
            // numeric address below uses the same decimal form and matches the hex label comments.
            LibRecomp.ARM9.Recomp.NoteEntry(34393720u);
            // Saves the caller's return address with the Thumb bit cleared. At L35 a popped target
            // equal to this value is an ordinary return, and any other value is dispatched as a
            // jump.
            uint up = ctx.R14 & ~1u;
            // Checked before the prologue, so a resumed run skips the push and the frame setup and
            // keeps R13 and the other registers already in ctx.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Each resume address equals the address in the comment above its label, for
                // example 34393742 = 0x020CCE8E for L0. Most of them are the points just after a
                // call, where TryResumeAt would land.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34393742u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34393812u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34393820u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34393854u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34393862u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34393872u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34393896u)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34393904u)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34393910u)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34393934u)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34393958u)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34393994u)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34393996u)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394038u)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394046u)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394092u)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394102u)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394120u)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394122u)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394142u)) goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394148u)) goto L20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394156u)) goto L21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394158u)) goto L22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394210u)) goto L23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394256u)) goto L24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394260u)) goto L25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394264u)) goto L26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394272u)) goto L27;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394290u)) goto L28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394302u)) goto L29;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394312u)) goto L30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394342u)) goto L31;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394350u)) goto L32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394354u)) goto L33;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394356u)) goto L34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34394362u)) goto L35;
            }
            // Reached on a normal entry, or when a resume is pending but none of the listed
            // addresses matched.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393696u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34393728u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34393720u);
            // Events are checked here and at the loop heads L0 and L6 only, so both loops reach
            // HandleEvents on every pass once the cycle count passes NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34393720u);
            uint sp = ctx.R13;
            // The new stack pointer after pushing six words. R3 lands lowest and R14 highest; for
            // example, with sp = 0x1000, R3 is at 0xFE8 and R14 at 0xFFC.
            uint nWb13 = sp - 24u;
            Memory.Write32(nWb13, ctx.R3);
            Memory.Write32(nWb13 + 4, ctx.R4);
            Memory.Write32(nWb13 + 8, ctx.R5);
            Memory.Write32(nWb13 + 12, ctx.R6);
            Memory.Write32(nWb13 + 16, ctx.R7);
            Memory.Write32(nWb13 + 20, ctx.R14);
            // Subtracted rather than added: the six stores are charged as one sequential transfer.
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(nWb13, 6, true);
            ctx.R13 = sp - 24u;
            // The 344-byte frame holds: [sp] as the fifth-argument slot for calls; [sp+4] as the
            // last seen halfword at base+18; sp+8 to sp+20 for constants stored at L5; sp+24 to
            // sp+52 for the eight-word array; sp+56 and sp+120 as buffers passed to FUN_0200FBC4;
            // and sp+184 as the structure handed to the FUN_0205B4xx calls.
            ctx.R13 = ctx.R13 - 344u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394368u);
            // 0x021ab728 is the base used throughout; it is called base here, is reloaded into R0
            // after the loop and is kept in R5 from L1 onward.
            ctx.R1 = 35305256u; // 0x021ab728
            ctx.R0 = 18u; // 0x12
            // The signed halfword at base+18 is saved to [sp+4] so that L28 can tell on each pass
            // whether it has changed.
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R3 = 0u; // 0x0
            ctx.R2 = ctx.R13 + 24u; // 0x18
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = 2u; // 0x2
            // R7 keeps the signed halfword at base+2 as its last seen value; L27 compares against
            // it and updates it on change.
            ctx.R7 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0);
            // R1 is the zero to store, R2 points at the array at sp+24, and R3 is the index
            // starting at 0.
            ctx.R1 = ctx.R3;

            // 0x020CCE8E
            L0:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393728u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34393742u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34393742u);
            // Each pass stores zero at sp+24 + 4*R3 and then increments R3.
            ctx.R0 = ctx.R3 << 2;
            ctx.R3 = ctx.R3 + 1u;
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            {
                uint nRd24 = ctx.R3;
                const uint nRm24 = 8u; // 8

                uint nRs24 = nRd24 - nRm24;
                // Flags for CMP R3, #8: N from the difference and V for signed overflow, which are
                // the only flags the loop test reads.
                ctx.N = (nRs24 & 0x80000000) != 0; ctx.V = ((nRd24 ^ nRm24) & (nRd24 ^ nRs24) & 0x80000000) != 0;
            }
            // N != V is the signed less-than condition. After R3 = 7 is stored at sp+52, R3
            // becomes 8, 8-8 gives N=0 and V=0, and the loop ends after exactly eight stores.
            if (ctx.N != ctx.V)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34393742u, true);goto L0;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393728u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34393760u, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394368u);
            ctx.R0 = 35305256u; // 0x021ab728
            ctx.R3 = 1u; // 0x1
            // The word at base+20 carries a flag in bit 0 that guards the table setup below.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
            {
                uint nRn14 = ctx.R1;
                const uint nRm14 = 0u; // 0x0

                uint nRd14 = nRn14 + nRm14;
                ctx.C = nRd14 < nRn14; ctx.V = ((nRn14 ^ nRd14) & (nRm14 ^ nRd14) & 0x80000000) != 0;
                // Adding zero copies R1 into R4 while setting C and V, as the flag-setting move
                // does; only Z from the following TST is used.
                ctx.R4 = nRd14;
            }
            {
                // TST R4, #1: Z is set when bit 0 is clear.
                uint nRd15 = ctx.R4 & ctx.R3;
                ctx.N = (nRd15 & 0x80000000) != 0; ctx.Z = nRd15 == 0;
            }
            // With bit 0 already set, the pointer tables are left as they are and execution goes
            // straight to L1.
            if (!ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34393812u, true);goto L1;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393760u, 14, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34393792u, 10, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394372u);
            // The table at 0x02111738 gets pointers at a 20-byte stride starting at offset 8.
            // Offset 8 gets sp+56, and offsets 28 through 108 get the array slots sp+24 through
            // sp+40.
            ctx.R4 = 34674488u; // 0x02111738
            ctx.R5 = ctx.R13 + 56u; // 0x38
            Memory.Write32(ctx.R4 + 8u, ctx.R5);
            Memory.Write32(ctx.R4 + 28u, ctx.R2);
            ctx.R2 = ctx.R13 + 28u; // 0x1c
            Memory.Write32(ctx.R4 + 48u, ctx.R2);
            ctx.R2 = ctx.R13 + 32u; // 0x20
            Memory.Write32(ctx.R4 + 68u, ctx.R2);
            ctx.R2 = ctx.R13 + 36u; // 0x24
            Memory.Write32(ctx.R4 + 88u, ctx.R2);
            ctx.R2 = ctx.R13 + 40u; // 0x28
            Memory.Write32(ctx.R4 + 108u, ctx.R2);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394376u);
            // 0x021117b8 is 0x02111738 + 128, so these three stores continue the same stride at
            // offsets 128, 148 and 168. They hold sp+44, sp+48 and sp+52, so every one of the
            // eight array slots is now published.
            ctx.R2 = 34674616u; // 0x021117b8
            ctx.R4 = ctx.R13 + 44u; // 0x2c
            Memory.Write32(ctx.R2, ctx.R4);
            ctx.R4 = ctx.R13 + 48u; // 0x30
            Memory.Write32(ctx.R2 + 20u, ctx.R4);
            ctx.R4 = ctx.R13 + 52u; // 0x34
            Memory.Write32(ctx.R2 + 40u, ctx.R4);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394380u);
            // 0x02111838 is 256 past the first table base, so the store at +32 lands at offset
            // 288, the same 8 + 20*n stride with n = 14; it gets the sp+120 buffer.
            ctx.R2 = 34674744u; // 0x02111838
            ctx.R4 = ctx.R13 + 120u; // 0x78
            Memory.Write32(ctx.R2 + 32u, ctx.R4);
            {
                // Sets bit 0 and writes the word back to base+20, so later entries that see the
                // bit set skip this block.
                uint nRd16 = ctx.R1 | ctx.R3;
                ctx.N = (nRd16 & 0x80000000) != 0; ctx.Z = nRd16 == 0;
                ctx.R1 = nRd16;
            }
            Memory.Write32(ctx.R0 + 20u, ctx.R1);

            // 0x020CCED4
            L1:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393792u, 4, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394368u);
            ctx.R5 = 35305256u; // 0x021ab728
            // R0 = the word at base+44, the only argument set up for FUN_02020B74; its R0 result
            // is used at L2.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 44u);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33688436u, true);
            {
                // Every call site follows this pattern. R14 gets the return address with bit 0
                // set, marking Thumb state. The call is bracketed by Push/PopActiveCall with the
                // call-site address. If unwinding is in progress and TryResumeAt fails, the method
                // returns at once, skipping all later blocks and the epilogue.
                const uint ret = 34393821u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34393820u);
                Funcs.FUN_02020B74(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34393820u)) return;
            }

            // 0x020CCEDC
            L2:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393792u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34393824u, 15, true);
            // R2 takes the FUN_02020B74 result before R0 is reused for the fifth argument.
            ctx.R2 = ctx.R0;
            // 50 << 4 = 800 is written to [sp] as the fifth, stack-passed argument of
            // FUN_0200FBC4.
            ctx.R0 = 50u; // 0x32
            ctx.R0 = ctx.R0 << 4;
            ctx.R3 = 50u; // 0x32
            Memory.Write32(ctx.R13, ctx.R0);
            // 50 << 14 = 819200, and 819200 >> 10 = 800, so a zero input gives 800 after the shift
            // below.
            ctx.R3 = ctx.R3 << 14;
            // R2 = 819200 - result. This is unsigned, so a result above 819200 wraps; for example,
            // 819201 gives 0xFFFFFFFF, which shifts to 4194303.
            ctx.R2 = ctx.R3 - ctx.R2;
            ctx.R4 = 50u; // 0x32
            // An unsigned halfword from base+6. It is at most 65535, so 819200 - R3 stays
            // positive.
            ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 6u);
            ctx.R4 = ctx.R4 << 14;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394384u);
            // The pointer argument in R1 for this call; the same value is loaded again at L30.
            ctx.R1 = 34674443u; // 0x0211170b
            {
                uint nRn17 = ctx.R4;
                uint nRm17 = ctx.R3;

                uint nRd17 = nRn17 - nRm17;
                ctx.V = ((nRn17 ^ nRm17) & (nRn17 ^ nRd17) & 0x80000000) != 0;
                ctx.R3 = nRd17;
            }
            ctx.R0 = ctx.R13 + 120u; // 0x78
            // A logical shift: a result of 0 gives 800, and a result of 1024 gives 818176 >> 10 =
            // 799.
            ctx.R2 = ctx.R2 >> 10;
            {
                // An arithmetic shift, the same as a logical one here since the difference is
                // positive: a halfword of 0 gives 800, and 65535 gives 753665 >> 10 = 736.
                uint nRd18 = (uint)((int)(ctx.R3) >> 10);
                // C is bit 9 of the value before shifting, the last bit shifted out.
                ctx.N = (nRd18 & 0x80000000) != 0; ctx.Z = nRd18 == 0; ctx.C = (ctx.R3 & (1 << (10 - 1))) != 0;
                ctx.R3 = nRd18;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33618884u, true);
            {
                const uint ret = 34393855u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34393854u);
                // Called with R0 = sp+120, R1 = 0x0211170b, R2 and R3 from the shifts above, and
                // 800 at [sp].
                Funcs.FUN_0200FBC4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34393854u)) return;
            }

            // 0x020CCEFE
            L3:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393824u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34393856u, 3, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394388u);
            ctx.R1 = 34674472u; // 0x02111728
            // The second FUN_0200FBC4 call targets the sp+56 buffer with the pointer 0x02111728;
            // L24 loads the same two values.
            ctx.R0 = ctx.R13 + 56u; // 0x38
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33618884u, true);
            {
                const uint ret = 34393863u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34393862u);
                Funcs.FUN_0200FBC4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34393862u)) return;
            }

            // 0x020CCF06
            L4:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393856u, 5, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394372u);
            // R1 is the first pointer table filled above, passed with the structure at sp+184 and
            // R2 = 0.
            ctx.R1 = 34674488u; // 0x02111738
            ctx.R0 = ctx.R13 + 184u; // 0xb8
            {
                uint nRd19 = 0u; // 0x0
                ctx.N = (nRd19 & 0x80000000) != 0; ctx.Z = nRd19 == 0;
                ctx.R2 = nRd19;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33928168u, true);
            {
                const uint ret = 34393873u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34393872u);
                Funcs.FUN_0205B3E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34393872u)) return;
            }

            // 0x020CCF10
            L5:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393856u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34393888u, 4, true);
            // 1 << 10 = 0x400 is stored at [sp+8] and is the mask tested at L9.
            ctx.R0 = 1u; // 0x1
            ctx.R0 = ctx.R0 << 10;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R0 = 1u; // 0x1
            // 1 << 11 = 0x800 is stored at [sp+12] and is the mask tested at L10.
            ctx.R0 = ctx.R0 << 11;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = 50u; // 0x32
            // 819200 is stored at [sp+20] and again at [sp+16]; L30 reads them back as the bases
            // that L2 built in registers.
            ctx.R0 = ctx.R0 << 14;
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R0 = 50u; // 0x32
            {
                uint nRd20 = ctx.R0 << 14;
                // C is bit 18 of the value being shifted (32 - 14), the last bit shifted out; for
                // 50 that bit is 0.
                ctx.C = (ctx.R0 & (1 << (32 - 14))) != 0;
                ctx.R0 = nRd20;
            }
            Memory.Write32(ctx.R13 + 16u, ctx.R0);

            // 0x020CCF28
            L6:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393888u, 4, true);
            // The loop head: L33 branches back here on every pass, so pending events are handled
            // once per pass.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34393896u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34393896u);
            ctx.R0 = ctx.R13 + 184u; // 0xb8
            {
                uint nRd21 = 0u; // 0x0
                ctx.N = (nRd21 & 0x80000000) != 0; ctx.Z = nRd21 == 0;
                // R4 is cleared each pass and set to 1 by any branch that needs the refresh at
                // L29.
                ctx.R4 = nRd21;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33928264u, true);
            {
                const uint ret = 34393905u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34393904u);
                // Called with R0 = sp+184 only; its R0 result decides below whether the loop
                // continues.
                Funcs.FUN_0205B448(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34393904u)) return;
            }

            // 0x020CCF30
            L7:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393888u, 2, true);
            {
                uint nRn22 = ctx.R0;
                const uint nRm22 = 0u; // 0x0

                uint nRd22 = nRn22 - nRm22;
                // CMP R0, #0 with full flags; only Z is tested.
                ctx.N = (nRd22 & 0x80000000) != 0; ctx.Z = nRd22 == 0; ctx.C = nRn22 >= nRm22; ctx.V = ((nRn22 ^ nRm22) & (nRn22 ^ nRd22) & 0x80000000) != 0;
            }
            // A zero result goes on to the input tests at L8; any nonzero result leaves the loop
            // through L34.
            if (ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34393910u, true);goto L8;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393888u, 1, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394356u, true);goto L34;

            // 0x020CCF36
            L8:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393888u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34393920u, 3, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394392u);
            // The halfword at 0x0212919a is reread at L8, L9, L18 and L22, so each test sees the
            // current value.
            ctx.R0 = 34771354u; // 0x0212919a
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R0 = 1u; // 0x1
            // The mask is 1 << 8 = 0x100.
            ctx.R0 = ctx.R0 << 8;
            ctx.R0 = ctx.R0 & ctx.R1;
            // The left and right shifts by 16 keep the low 16 bits and set Z; for a halfword of
            // 0x0104, R0 becomes 0x100 and Z is clear, so the call below runs.
            ctx.R0 = ctx.R0 << 16;
            {
                uint nRd23 = ctx.R0 >> 16;
                ctx.Z = nRd23 == 0; ctx.C = (ctx.R0 & (1 << (16 - 1))) != 0;
                ctx.R0 = nRd23;
            }
            if (ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34393934u, true);goto L9;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393920u, 4, true);
            // FUN_020CCB94 is called with R0 = 75 and R1 = 60 when bit 8 is set.
            ctx.R0 = 75u; // 0x4b
            {
                uint nRd24 = 60u; // 0x3c
                ctx.N = (nRd24 & 0x80000000) != 0; ctx.Z = nRd24 == 0;
                ctx.R1 = nRd24;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392980u, true);
            {
                const uint ret = 34393935u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34393934u);
                Funcs.FUN_020CCB94(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34393934u)) return;
            }

            // 0x020CCF4E
            L9:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393920u, 7, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394392u);
            ctx.R0 = 34771354u; // 0x0212919a
            // Masks the halfword with 0x400 from [sp+8]. R0 keeps the full halfword, which L10
            // tests next.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            {
                uint nRd25 = ctx.R1 >> 16;
                ctx.Z = nRd25 == 0;
                ctx.R1 = nRd25;
            }
            if (ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34393958u, true);goto L10;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393920u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34393952u, 3, true);
            ctx.R1 = 1u; // 0x1
            // sp+192 and sp+200 are offsets 8 and 16 of the structure at sp+184. Every branch that
            // does work sets them to 1 and 0.
            Memory.Write32(ctx.R13 + 192u, ctx.R1);
            ctx.R1 = 0u; // 0x0
            Memory.Write32(ctx.R13 + 200u, ctx.R1);
            // Bit 0x400 alone is enough to trigger the refresh at L29.
            ctx.R4 = 1u; // 0x1

            // 0x020CCF66
            L10:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393952u, 5, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            {
                uint nRd26 = ctx.R0 >> 16;
                ctx.Z = nRd26 == 0;
                ctx.R0 = nRd26;
            }
            // With bit 0x800 clear, the whole selector block is skipped, and R4 keeps whatever L6
            // or L9 gave it.
            if (ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394122u, true);goto L18;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393952u, 3, true);
            // The selector is read from sp+212, offset 28 of the structure at sp+184; R4 briefly
            // holds it instead of the refresh flag.
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 212u);
            {
                // Only Z of the subtraction is needed: it tests for selector == 1.
                uint nRd27 = ctx.R4 - 1u;
                ctx.Z = nRd27 == 0;
            }
            if (!ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34393996u, true);goto L12;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393952u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34393984u, 5, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394396u);
            ctx.R1 = 34659960u; // 0x0210de78
            ctx.R0 = 6u; // 0x6
            // The signed halfword at 0x0210de7e is added to array slot 0 ([sp+24]). This is the
            // same entry that the general formula at L12 gives for selector 1.
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
            ctx.R1 = 0u; // 0x0
            {
                uint nRn28 = ctx.R2;
                uint nRm28 = ctx.R0;

                uint nRd28 = nRn28 + nRm28;
                ctx.C = nRd28 < nRn28; ctx.V = ((nRn28 ^ nRd28) & (nRm28 ^ nRd28) & 0x80000000) != 0;
                ctx.R0 = nRd28;
            }
            // FUN_020CCCA0 is called with the sum in R0, R1 = 0, R2 = 1 and R3 = 16.
            ctx.R2 = 1u; // 0x1
            {
                uint nRd29 = 16u; // 0x10
                ctx.N = (nRd29 & 0x80000000) != 0; ctx.Z = nRd29 == 0;
                ctx.R3 = nRd29;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34393248u, true);
            {
                const uint ret = 34393995u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34393994u);
                Funcs.FUN_020CCCA0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34393994u)) return;
            }

            // 0x020CCF8A
            L11:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393984u, 1, true);
            // Selector 1 skips the R4 == 3 call and goes straight to the field writes at L13.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394038u, true);goto L13;

            // 0x020CCF8C
            L12:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393984u, 2, true);
            {
                // Tests for selector == 3; any other value goes to the range check at L14.
                uint nRd30 = ctx.R4 - 3u;
                ctx.Z = nRd30 == 0;
            }
            if (!ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394046u, true);goto L14;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34393984u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34394016u, 11, true);
            ctx.R0 = 0u; // 0x0
            // A fifth argument of 0 at [sp] for FUN_020CCAA0.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = ctx.R4 << 2;
            ctx.R0 = ctx.R13 + 24u; // 0x18
            ctx.R0 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394400u);
            ctx.R1 = 34659966u; // 0x0210de7e
            ctx.R2 = ctx.R4 << 1;
            ctx.R2 = ctx.R1 + ctx.R2;
            ctx.R1 = 1u; // 0x1
            // ~1 is 0xFFFFFFFE, so adding it wraps to subtracting 2. The halfword read is at
            // 0x0210de7c + 2*R4; for selector 3 that is 0x0210de82.
            ctx.R1 = ~ctx.R1;
            ctx.R0 = ctx.R0 - 4u;
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R2 = 0u; // 0x0
            {
                uint nRn31 = ctx.R0;
                uint nRm31 = ctx.R1;

                uint nRd31 = nRn31 + nRm31;
                ctx.C = nRd31 < nRn31; ctx.V = ((nRn31 ^ nRd31) & (nRm31 ^ nRd31) & 0x80000000) != 0;
                ctx.R0 = nRd31;
            }
            ctx.R1 = 0u; // 0x0
            {
                uint nRd32 = 16u; // 0x10
                ctx.N = (nRd32 & 0x80000000) != 0; ctx.Z = nRd32 == 0;
                ctx.R3 = nRd32;
            }
            // FUN_020CCAA0 is called with slot + halfword in R0, R1 = 0, R2 = 0, R3 = 16, and 0 at
            // [sp].
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736u, true);
            {
                const uint ret = 34394039u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34394038u);
                Funcs.FUN_020CCAA0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34394038u)) return;
            }

            // 0x020CCFB6
            L13:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394016u, 4, true);
            ctx.R0 = 1u; // 0x1
            // Marks the structure fields as on the other work paths; selector 3 then continues
            // into L14 with R4 still 3.
            Memory.Write32(ctx.R13 + 192u, ctx.R0);
            ctx.R0 = 0u; // 0x0
            Memory.Write32(ctx.R13 + 200u, ctx.R0);

            // 0x020CCFBE
            L14:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394016u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34394048u, 1, true);
            {
                uint nRn32 = ctx.R4;
                const uint nRm32 = 1u; // 0x1

                uint nRd32 = nRn32 - nRm32;
                ctx.N = (nRd32 & 0x80000000) != 0; ctx.Z = nRd32 == 0; ctx.V = ((nRn32 ^ nRm32) & (nRn32 ^ nRd32) & 0x80000000) != 0;
            }
            // Signed R4 <= 1 (Z set, or N != V) goes to L16.
            if (ctx.Z || ctx.N != ctx.V)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394102u, true);goto L16;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394048u, 2, true);
            {
                uint nRn33 = ctx.R4;
                const uint nRm33 = 7u; // 0x7

                uint nRd33 = nRn33 - nRm33;
                ctx.N = (nRd33 & 0x80000000) != 0; ctx.Z = nRd33 == 0; ctx.V = ((nRn33 ^ nRm33) & (nRn33 ^ nRd33) & 0x80000000) != 0;
            }
            // Signed R4 > 7 also goes to L16, so only selectors 2 to 7 reach this call. That
            // includes 3, which arrives here after L13.
            if (!ctx.Z && ctx.N == ctx.V)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394102u, true);goto L16;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394048u, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34394080u, 6, true);
            ctx.R0 = 0u; // 0x0
            Memory.Write32(ctx.R13, ctx.R0);
            // The same slot and halfword indexing as L12, here for any selector from 2 to 7; for
            // example, selector 7 reads slot sp+48 and the halfword at 0x0210de8a.
            ctx.R1 = ctx.R4 << 2;
            ctx.R0 = ctx.R13 + 24u; // 0x18
            ctx.R0 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394400u);
            ctx.R1 = 34659966u; // 0x0210de7e
            ctx.R2 = ctx.R4 << 1;
            ctx.R2 = ctx.R1 + ctx.R2;
            ctx.R1 = 1u; // 0x1
            ctx.R1 = ~ctx.R1;
            ctx.R0 = ctx.R0 - 4u;
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R2 = 0u; // 0x0
            {
                uint nRn34 = ctx.R0;
                uint nRm34 = ctx.R1;

                uint nRd34 = nRn34 + nRm34;
                ctx.C = nRd34 < nRn34; ctx.V = ((nRn34 ^ nRd34) & (nRm34 ^ nRd34) & 0x80000000) != 0;
                ctx.R0 = nRd34;
            }
            ctx.R1 = 0u; // 0x0
            {
                uint nRd35 = 16u; // 0x10
                ctx.N = (nRd35 & 0x80000000) != 0; ctx.Z = nRd35 == 0;
                ctx.R3 = nRd35;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736u, true);
            {
                const uint ret = 34394093u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34394092u);
                Funcs.FUN_020CCAA0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34394092u)) return;
            }

            // 0x020CCFEC
            L15:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394080u, 5, true);
            ctx.R0 = 1u; // 0x1
            Memory.Write32(ctx.R13 + 192u, ctx.R0);
            ctx.R0 = 0u; // 0x0
            Memory.Write32(ctx.R13 + 200u, ctx.R0);
            // After the call and the field writes, L16 is skipped.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394120u, true);goto L17;

            // 0x020CCFF6
            L16:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394080u, 2, true);
            {
                uint nRn36 = ctx.R4;
                const uint nRm36 = 8u; // 0x8

                uint nRd36 = nRn36 - nRm36;
                ctx.Z = nRd36 == 0; ctx.V = ((nRn36 ^ nRm36) & (nRn36 ^ nRd36) & 0x80000000) != 0;
            }
            // Selectors other than 8 fall through to L17 without a call.
            if (!ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394120u, true);goto L17;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394080u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34394112u, 4, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394396u);
            ctx.R1 = 34659960u; // 0x0210de78
            ctx.R0 = 20u; // 0x14
            // 0x0210de78 + 20 = 0x0210de8c and [sp+52] is slot 7. This matches the general
            // formula, 0x0210de7c + 2*8 and slot 8-1.
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
            {
                uint nRn37 = ctx.R2;
                uint nRm37 = ctx.R0;

                uint nRd37 = nRn37 + nRm37;
                ctx.N = (nRd37 & 0x80000000) != 0; ctx.Z = nRd37 == 0; ctx.C = nRd37 < nRn37; ctx.V = ((nRn37 ^ nRd37) & (nRm37 ^ nRd37) & 0x80000000) != 0;
                ctx.R0 = nRd37;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34393568u, true);
            {
                const uint ret = 34394121u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34394120u);
                // FUN_020CCDE0 gets only R0 set up for it here.
                Funcs.FUN_020CCDE0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34394120u)) return;
            }

            // 0x020CD008
            L17:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394112u, 1, true);
            // Every path through the 0x800 branch ends here, so R4 = 1 whatever the selector was.
            ctx.R4 = 1u; // 0x1

            // 0x020CD00A
            L18:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394112u, 7, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394392u);
            ctx.R0 = 34771354u; // 0x0212919a
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            // Mask 0x2 (bit 1) of the reread halfword.
            ctx.R0 = 2u; // 0x2
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            {
                uint nRd38 = ctx.R0 >> 16;
                ctx.Z = nRd38 == 0; ctx.C = (ctx.R0 & (1 << (16 - 1))) != 0;
                ctx.R0 = nRd38;
            }
            if (ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394158u, true);goto L22;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394112u, 3, true);
            {
                uint nRd39 = 0u; // 0x0
                ctx.N = (nRd39 & 0x80000000) != 0; ctx.Z = nRd39 == 0;
                ctx.R0 = nRd39;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34391792u, true);
            {
                const uint ret = 34394143u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34394142u);
                // With bit 1 set, three calls run in sequence: FUN_020CC6F0 with R0 = 0,
                // FUN_020CBE80 with R0 = 0, then FUN_02021668.
                Funcs.FUN_020CC6F0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34394142u)) return;
            }

            // 0x020CD01E
            L19:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394112u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34394144u, 2, true);
            {
                uint nRd40 = 0u; // 0x0
                ctx.N = (nRd40 & 0x80000000) != 0; ctx.Z = nRd40 == 0;
                ctx.R0 = nRd40;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34389632u, true);
            {
                const uint ret = 34394149u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34394148u);
                Funcs.FUN_020CBE80(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34394148u)) return;
            }

            // 0x020CD024
            L20:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394144u, 4, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394404u);
            // 0x021ab758 is base + 48, passed with R1 = 0.
            ctx.R0 = 35305304u; // 0x021ab758
            {
                uint nRd41 = 0u; // 0x0
                ctx.N = (nRd41 & 0x80000000) != 0; ctx.Z = nRd41 == 0;
                ctx.R1 = nRd41;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33691240u, true);
            {
                const uint ret = 34394157u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34394156u);
                Funcs.FUN_02021668(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34394156u)) return;
            }

            // 0x020CD02C
            L21:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394144u, 1, true);
            // Bit 1 also triggers the refresh at L29.
            ctx.R4 = 1u; // 0x1

            // 0x020CD02E
            L22:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394144u, 4, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394408u);
            ctx.R0 = 34771358u; // 0x0212919e
            // The halfword at 0x0212919e, four bytes past the one tested above. Any nonzero value
            // goes straight to L23.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            {
                uint nRd42 = ctx.R0;
                ctx.Z = nRd42 == 0;
            }
            if (!ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394210u, true);goto L23;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394144u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34394176u, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394392u);
            ctx.R0 = 34771354u; // 0x0212919a
            // Bits 0x40, 0x80 and 0x10 of the halfword at 0x0212919a are tested in turn, and any
            // one set jumps to L23.
            ctx.R1 = 64u; // 0x40
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            {
                uint nRd43 = ctx.R1 >> 16;
                ctx.Z = nRd43 == 0;
                ctx.R1 = nRd43;
            }
            if (!ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394210u, true);goto L23;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394176u, 5, true);
            ctx.R1 = 128u; // 0x80
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            {
                uint nRd44 = ctx.R1 >> 16;
                ctx.Z = nRd44 == 0;
                ctx.R1 = nRd44;
            }
            if (!ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394210u, true);goto L23;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394176u, 5, true);
            ctx.R1 = 16u; // 0x10
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            {
                uint nRd45 = ctx.R1 >> 16;
                ctx.Z = nRd45 == 0;
                ctx.R1 = nRd45;
            }
            if (!ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394210u, true);goto L23;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394176u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34394208u, 1, true);
            ctx.R1 = 32u; // 0x20
            // Bit 0x20 decides the last case: set falls into L23, and clear skips to L27. L23
            // therefore runs when any of 0x10, 0x20, 0x40 or 0x80 is set, or when the halfword at
            // 0x0212919e is nonzero.
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            {
                uint nRd46 = ctx.R0 >> 16;
                ctx.Z = nRd46 == 0;
                ctx.R0 = nRd46;
            }
            if (ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394272u, true);goto L27;
            }

            // 0x020CD062
            L23:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394208u, 3, true);
            // The selector at sp+212 is read again; it chooses between a table entry and the
            // default arguments at L24.
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 212u);
            {
                uint nRn47 = ctx.R3;
                const uint nRm47 = 0u; // 0x0

                uint nRd47 = nRn47 - nRm47;
                ctx.N = (nRd47 & 0x80000000) != 0; ctx.Z = nRd47 == 0; ctx.C = nRn47 >= nRm47; ctx.V = ((nRn47 ^ nRm47) & (nRn47 ^ nRd47) & 0x80000000) != 0;
            }
            // Selectors of zero or below (signed) use the default.
            if (ctx.Z || ctx.N != ctx.V)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394256u, true);goto L24;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394208u, 2, true);
            {
                uint nRn48 = ctx.R3;
                const uint nRm48 = 8u; // 0x8

                uint nRd48 = nRn48 - nRm48;
                ctx.N = (nRd48 & 0x80000000) != 0; ctx.Z = nRd48 == 0; ctx.C = nRn48 >= nRm48; ctx.V = ((nRn48 ^ nRm48) & (nRn48 ^ nRd48) & 0x80000000) != 0;
            }
            // Selectors above 8 also use the default, so only 1 to 8 index the tables.
            if (!ctx.Z && ctx.N == ctx.V)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394256u, true);goto L24;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394208u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34394240u, 8, true);
            // R2 becomes array slot R3-1 and R6 becomes the halfword address 0x0210de7c + 2*R3,
            // with the same indexing as L12.
            ctx.R6 = ctx.R3 << 2;
            ctx.R2 = ctx.R13 + 24u; // 0x18
            ctx.R2 = ctx.R2 + ctx.R6;
            ctx.R6 = ctx.R3 << 1;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394400u);
            ctx.R3 = 34659966u; // 0x0210de7e
            ctx.R2 = ctx.R2 - 4u;
            ctx.R6 = ctx.R3 + ctx.R6;
            ctx.R3 = 1u; // 0x1
            ctx.R3 = ~ctx.R3;
            ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R3);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
            ctx.R0 = ctx.R13 + 56u; // 0x38
            {
                uint nRn49 = ctx.R2;
                uint nRm49 = ctx.R3;

                uint nRd49 = nRn49 + nRm49;
                ctx.V = ((nRn49 ^ nRd49) & (nRm49 ^ nRd49) & 0x80000000) != 0;
                ctx.R2 = nRd49;
            }
            {
                // The sum is scaled by 4 to index a word table. C is bit 30 of the sum, the last
                // bit shifted out.
                uint nRd50 = ctx.R2 << 2;
                ctx.N = (nRd50 & 0x80000000) != 0; ctx.Z = nRd50 == 0; ctx.C = (ctx.R2 & (1 << (32 - 2))) != 0;
                ctx.R3 = nRd50;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394412u);
            ctx.R2 = 34674808u; // 0x02111878
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394416u);
            ctx.R1 = 34674478u; // 0x0211172e
            // R2 = the word at 0x02111878 + 4*sum. For a sum of 5 that is the word at 0x0211188c;
            // R1 = 0x0211172e and R0 = sp+56 go with it.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R3);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394260u, true);goto L25;

            // 0x020CD090
            L24:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394240u, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394388u);
            // The default arguments are the same as at L3: 0x02111728 and the sp+56 buffer.
            ctx.R1 = 34674472u; // 0x02111728
            ctx.R0 = ctx.R13 + 56u; // 0x38

            // 0x020CD094
            L25:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394240u, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33618884u, true);
            {
                const uint ret = 34394265u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34394264u);
                // The selected or default arguments are passed to FUN_0200FBC4 for the sp+56
                // buffer.
                Funcs.FUN_0200FBC4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34394264u)) return;
            }

            // 0x020CD098
            L26:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394240u, 4, true);
            ctx.R0 = 1u; // 0x1
            // Sets the structure fields after the sp+56 update, as on the other work paths.
            Memory.Write32(ctx.R13 + 192u, ctx.R0);
            ctx.R0 = 0u; // 0x0
            Memory.Write32(ctx.R13 + 200u, ctx.R0);

            // 0x020CD0A0
            L27:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394272u, 4, true);
            ctx.R0 = 2u; // 0x2
            // R5 still holds the base loaded at L1, so this reads the current signed halfword at
            // base+2.
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0);
            {
                uint nRd51 = ctx.R0 - ctx.R7;
                ctx.Z = nRd51 == 0;
            }
            // If it matches the cached R7, no call is made.
            if (ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394290u, true);goto L28;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394272u, 5, true);
            {
                uint nRn52 = ctx.R0;
                const uint nRm52 = 0u; // 0x0

                uint nRd52 = nRn52 + nRm52;
                ctx.C = nRd52 < nRn52; ctx.V = ((nRn52 ^ nRd52) & (nRm52 ^ nRd52) & 0x80000000) != 0;
                // Adding zero copies the new value into R7. For example, R7 = 5 and a new value of
                // 6 makes the call once, and later passes that still read 6 skip it.
                ctx.R7 = nRd52;
            }
            ctx.R0 = 16u; // 0x10
            {
                uint nRd53 = 0u; // 0x0
                ctx.N = (nRd53 & 0x80000000) != 0; ctx.Z = nRd53 == 0;
                ctx.R1 = nRd53;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392008u, true);
            {
                const uint ret = 34394291u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34394290u);
                // FUN_020CC7C8 is called with R0 = 16 and R1 = 0 whenever base+2 has changed.
                Funcs.FUN_020CC7C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34394290u)) return;
            }

            // 0x020CD0B2
            L28:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394272u, 5, true);
            ctx.R0 = 18u; // 0x12
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0);
            // Compares the halfword at base+18 with the copy saved at entry or on an earlier pass.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            {
                uint nRd54 = ctx.R1 - ctx.R0;
                ctx.Z = nRd54 == 0;
            }
            if (ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394302u, true);goto L29;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394272u, 1, true);
            // On a difference only the saved copy is updated; nothing else is called for it.
            Memory.Write32(ctx.R13 + 4u, ctx.R1);

            // 0x020CD0BE
            L29:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394272u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34394304u, 1, true);
            {
                uint nRn55 = ctx.R4;
                const uint nRm55 = 0u; // 0x0

                uint nRd55 = nRn55 - nRm55;
                ctx.N = (nRd55 & 0x80000000) != 0; ctx.Z = nRd55 == 0; ctx.C = nRn55 >= nRm55; ctx.V = ((nRn55 ^ nRm55) & (nRn55 ^ nRd55) & 0x80000000) != 0;
            }
            // R4 == 0 means no branch this pass asked for the refresh, so the sp+120 update is
            // skipped.
            if (ctx.Z)
            {
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34394350u, true);goto L32;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394304u, 3, true);
            // The same input as at L1: the word at base+44, passed to FUN_02020B74.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 44u);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33688436u, true);
            {
                const uint ret = 34394313u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34394312u);
                Funcs.FUN_02020B74(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34394312u)) return;
            }

            // 0x020CD0C8
            L30:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394304u, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34394336u, 3, true);
            ctx.R3 = ctx.R0;
            ctx.R0 = 50u; // 0x32
            ctx.R0 = ctx.R0 << 4;
            Memory.Write32(ctx.R13, ctx.R0);
            // Repeats the L2 argument computation. The 819200 bases now come from [sp+20] and
            // [sp+16] instead of being rebuilt from 50 << 14, and 800 is again written to [sp] as
            // the fifth argument.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            // R4 is reused for the halfword here because its value as the refresh flag has already
            // been tested.
            ctx.R4 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 6u);
            ctx.R2 = ctx.R2 - ctx.R3;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34394384u);
            ctx.R1 = 34674443u; // 0x0211170b
            {
                uint nRn56 = ctx.R3;
                uint nRm56 = ctx.R4;

                uint nRd56 = nRn56 - nRm56;
                ctx.V = ((nRn56 ^ nRm56) & (nRn56 ^ nRd56) & 0x80000000) != 0;
                ctx.R3 = nRd56;
            }
            ctx.R0 = ctx.R13 + 120u; // 0x78
            // As at L2: a zero result gives 800, and a base+6 halfword of 1024 gives (819200-1024)
            // >> 10 = 799.
            ctx.R2 = ctx.R2 >> 10;
            {
                uint nRd57 = (uint)((int)(ctx.R3) >> 10);
                ctx.N = (nRd57 & 0x80000000) != 0; ctx.Z = nRd57 == 0; ctx.C = (ctx.R3 & (1 << (10 - 1))) != 0;
                ctx.R3 = nRd57;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33618884u, true);
            {
                const uint ret = 34394343u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34394342u);
                // Refreshes the sp+120 buffer with the same pointer 0x0211170b as the first call.
                Funcs.FUN_0200FBC4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34394342u)) return;
            }

            // 0x020CD0E6
            L31:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394336u, 4, true);
            ctx.R0 = 1u; // 0x1
            // Sets the structure fields after the refresh.
            Memory.Write32(ctx.R13 + 192u, ctx.R0);
            {
                uint nRd58 = 0u; // 0x0
                ctx.N = (nRd58 & 0x80000000) != 0; ctx.Z = nRd58 == 0;
                ctx.R0 = nRd58;
            }
            Memory.Write32(ctx.R13 + 200u, ctx.R0);

            // 0x020CD0EE
            L32:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394336u, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360u, true);
            {
                const uint ret = 34394355u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34394354u);
                // Called on every pass, with or without work, with R0 to R3 left as the previous
                // blocks set them.
                Funcs.FUN_020249A8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34394354u)) return;
            }

            // 0x020CD0F2
            L33:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394336u, 1, true);
            // Ends the pass; L6 handles events and calls FUN_0205B448 again.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34393896u, true);goto L6;

            // 0x020CD0F4
            L34:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34394336u, 3, true);
            // Once FUN_0205B448 returns nonzero, FUN_0205B40C is called with the structure at
            // sp+184 before the frame is released.
            ctx.R0 = ctx.R13 + 184u; // 0xb8
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33928204u, true);
            {
                const uint ret = 34394363u;
                ctx.R14 = ret;
                LibRecomp.ARM9.Recomp.PushActiveCall(34394362u);
                Funcs.FUN_0205B40C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34394362u)) return;
            }

            // 0x020CD0FA
            L35:
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34394336u, 2, true);
            // Releases the 344-byte frame, so R13 points at the six words pushed at entry.
            ctx.R13 = ctx.R13 + 344u;
            uint spL35 = ctx.R13;
            ctx.R3 = Memory.Read32(spL35);
            ctx.R4 = Memory.Read32(spL35 + 4u);
            ctx.R5 = Memory.Read32(spL35 + 8u);
            ctx.R6 = Memory.Read32(spL35 + 12u);
            ctx.R7 = Memory.Read32(spL35 + 16u);
            // The saved R14 is loaded into tgtL35 as the return target rather than into a
            // register.
            uint tgtL35 = Memory.Read32(spL35 + 20u);
            // As in the prologue, the six-word load is charged as one sequential transfer.
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spL35, 6, false);
            ctx.R13 = spL35 + 24u;
            // The branch cost uses bit 0 of the target to pick Thumb or ARM timing.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tgtL35, (tgtL35 & 1) != 0);
            // A target equal to the entry's return address is the ordinary return and skips the
            // dispatch.
            if ((tgtL35 & ~1u) != up)
            {
                // A target that matches a label address in this method continues at that label,
                // with the registers just popped.
                switch (tgtL35 & ~1u)
                {
                case 34393742:
                {
                    goto L0;
                }
                case 34393812:
                {
                    goto L1;
                }
                case 34393896:
                {
                    goto L6;
                }
                case 34393910:
                {
                    goto L8;
                }
                case 34393934:
                {
                    goto L9;
                }
                case 34393958:
                {
                    goto L10;
                }
                case 34393996:
                {
                    goto L12;
                }
                case 34394038:
                {
                    goto L13;
                }
                case 34394046:
                {
                    goto L14;
                }
                case 34394102:
                {
                    goto L16;
                }
                case 34394120:
                {
                    goto L17;
                }
                case 34394122:
                {
                    goto L18;
                }
                case 34394158:
                {
                    goto L22;
                }
                case 34394210:
                {
                    goto L23;
                }
                case 34394256:
                {
                    goto L24;
                }
                case 34394260:
                {
                    goto L25;
                }
                case 34394272:
                {
                    goto L27;
                }
                case 34394290:
                {
                    goto L28;
                }
                case 34394302:
                {
                    goto L29;
                }
                case 34394350:
                {
                    goto L32;
                }
                case 34394356:
                {
                    goto L34;
                }
                }
                // The unsigned subtraction makes a target below 34393722 wrap to a large value.
                // Only 34393722 to 34394419 count as inside: for example, 34394000 - 34393722 =
                // 278, which is below 698 and throws.
                if (((tgtL35 & ~1u) - 34393722u) < 698u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CCE78", 34394364u, tgtL35);
                }
                else
                {
                    // R14 is kept before IndirectJump so that TailJump gets it along with up.
                    uint retRefL35 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, tgtL35);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, retRefL35, up);
                }
            }
            // Bit 5 of CPSR is the ARM Thumb state bit, copied here from bit 0 of the return
            // address; the 0xFF mask limits the write to the low byte.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgtL35 & 1) << 5), 0xFF);
        }
    }
}
