/*
 * Emulates two guest ARM7 routines that check a record passed in R0 and, when every check passes,
 * fill a second record at base+0x404 and pass control to helper routines. Each routine gets its
 * base by dereferencing a word at a fixed address. It tests a state halfword at base+0x32E and a
 * count at base+0x34C, then fields of the R0 record, and leaves a status in R0: 11, 1, 5 or 8 on
 * rejection, or 128 after the helper calls. Both build the guest stack frame with explicit Memory
 * pushes and pops and charge Scheduler.Cycles per block and branch. Every call is wrapped in
 * PushActiveCall/PopActiveCall and IsUnwinding checks, so a suspended chain can resume at the
 * label after that call. On exit, the popped return value decides between a normal return, a local
 * label, JumpError or an indirect jump.
 */
using NTRModern.ARM7;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects a record pointer in R0 and a second buffer pointer in R1, kept in R6 and R5
            /// for the whole body; leaves a status in R0 and restores R4–R6 and SP before
            /// returning.
            /// </summary>
            public static void FUN_027ED5E4(LibRecomp.RecompContext ctx)
            {
                // Registers entry with the runtime before anything else, including resume
                // dispatch.
                Recomp.NoteEntry(41866724u);
                // Bit 0 of the link value only carries the Thumb state, so it is masked off here
                // and compared against the popped target at exit to recognise an ordinary return.
                uint __returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // When a suspended chain is being resumed, control goes straight to the label
                // after the matching call site, or to the epilogue, bypassing the prologue so the
                // frame already on the guest stack and the registers in ctx are reused as they
                // are.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(41866872u)) goto L_027ED678;
                    if (Recomp.TakePendingResume(41866912u)) goto L_027ED6A0;
                    if (Recomp.TakePendingResume(41866916u)) goto L_027ED6A4;
                    if (Recomp.TakePendingResume(41866920u)) goto L_027ED6A8;
                }
                // Charges the entry block's cost up front; if that crosses NextEvent, pending
                // events are serviced before any guest state is touched.
                Scheduler.Cycles += 98L;
                Recomp.NoteBlock(ctx, 41866724u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 41866724u);
                }

                // -- Save LR/registers pushed by this function
                uint __sp = ctx.R13;
                // Stores R4, R5, R6 and LR at ascending addresses below SP, matching the layout
                // the epilogue reads back from the new SP.
                uint __a = __sp - 16u;
                Memory.Write32(__a + 0u, ctx.R4);
                Memory.Write32(__a + 4u, ctx.R5);
                Memory.Write32(__a + 8u, ctx.R6);
                Memory.Write32(__a + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__a, 4);
                ctx.R13 = __sp - 16u; // push {r4, r5, r6, lr}

                // Loads a pointer from a fixed address, then dereferences it to get the base in R3
                // that all the state fields below are read from.
                ctx.R2 = LibRecomp.ARM7.Loads.Word(41866928u);
                ctx.R5 = ctx.R1;
                ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R2);
                ctx.R1 = 6u;
                // Stores 6 into the halfword at offset 2 of the R1 buffer before any check, so it
                // is written even when the function rejects the request.
                Memory.Write16((ctx.R5 + 2u), (ushort)ctx.R1);
                ctx.R1 = (ctx.R3 + 0x300u);
                // State halfword at base+0x32E; only the values 3 and 2 let the function proceed.
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 0x2eu);
                ctx.R1 = (ctx.R3 + 4u);
                ctx.R6 = ctx.R0;
                {
                    // Compare-with-3 then, only if unequal, compare-with-2 leaves Z set exactly
                    // when the state is 3 or 2; for example state 1 fails both and takes the
                    // status-11 exit.
                    uint __diff = (ctx.R2 - 3u);
                    ctx.N = (__diff >= 0x80000000u);
                    ctx.Z = (__diff == 0u);
                    ctx.C = (ctx.R2 >= 3u);
                    ctx.V = (((ctx.R2 ^ 3u) & (ctx.R2 ^ __diff) & 0x80000000u) != 0u);
                }
                ctx.R0 = (ctx.R3 + 0x344u);
                if (!ctx.Z) // ARM conditional: !ctx.Z
                {
                    uint __diffc = (ctx.R2 - 2u);
                    ctx.N = (__diffc >= 0x80000000u);
                    ctx.Z = (__diffc == 0u);
                    ctx.C = (ctx.R2 >= 2u);
                    ctx.V = (((ctx.R2 ^ 2u) & (ctx.R2 ^ __diffc) & 0x80000000u) != 0u);
                }

                // base+4 plus 0x400 gives the record at base+0x404 that is filled once all checks
                // pass.
                ctx.R4 = (ctx.R1 + 0x400u);
                if (!ctx.Z) // ARM conditional: !ctx.Z
                    ctx.R0 = 11u;
                // Each rejection sets R0 and then branches on the same condition; taken exits
                // charge 22 cycles, while the fall-through charge differs from block to block.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_027ED6A8;
                }
                Scheduler.Cycles += 18L;

                // Halfword at base+0x34C must be at least 32 unsigned; C clear means a borrow, so
                // 31 returns status 1 while 32 continues.
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword((ctx.R0 + 8u));
                {
                    uint __szero = (ctx.R0 - 32u);
                    ctx.N = (__szero >= 0x80000000u);
                    ctx.Z = (__szero == 0u);
                    ctx.C = (ctx.R0 >= 32u);
                    ctx.V = (((ctx.R0 ^ 32u) & (ctx.R0 ^ __szero) & 0x80000000u) != 0u);
                }
                if (!ctx.C) // ARM conditional: !ctx.C
                    ctx.R0 = 1u;
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22L;
                    goto L_027ED6A8;
                }
                Scheduler.Cycles += 18L;

                // Bit 0 of the halfword at record+0x10 must be clear; if it is set, status 5 is
                // returned.
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword((ctx.R6 + 0x10u));
                {
                    uint __sbit = (ctx.R0 & 1u);
                    ctx.N = (__sbit >= 0x80000000u);
                    ctx.Z = (__sbit == 0u);
                }
                if (!ctx.Z) // ARM conditional: !ctx.Z
                    ctx.R0 = 5u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_027ED6A8;
                }
                Scheduler.Cycles += 18L;

                // Record+0x16 must be 0 or 1: C set with Z clear means unsigned greater than 1, so
                // a value of 2 returns status 5.
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword((ctx.R6 + 0x16u));
                {
                    uint __sneq = (ctx.R0 - 1u);
                    ctx.N = (__sneq >= 0x80000000u);
                    ctx.Z = (__sneq == 0u);
                    ctx.C = (ctx.R0 >= 1u);
                    ctx.V = (((ctx.R0 ^ 1u) & (ctx.R0 ^ __sneq) & 0x80000000u) != 0u);
                }
                if (ctx.C && !ctx.Z) // ARM conditional: ctx.C && !ctx.Z
                    ctx.R0 = 5u;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_027ED6A8;
                }
                Scheduler.Cycles += 18L;

                // Record+0x18 must lie in 10..2000 inclusive: 2000 leaves Z set and passes this
                // test, 2001 fails it, and 9 fails the lower bound below.
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword((ctx.R6 + 0x18u));
                {
                    uint __sbig = (ctx.R0 - 2000u);
                    ctx.N = (__sbig >= 0x80000000u);
                    ctx.Z = (__sbig == 0u);
                    ctx.C = (ctx.R0 >= 2000u);
                    ctx.V = (((ctx.R0 ^ 2000u) & (ctx.R0 ^ __sbig) & 0x80000000u) != 0u);
                }
                if (ctx.C && !ctx.Z) // ARM conditional: ctx.C && !ctx.Z
                    ctx.R0 = 5u;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_027ED6A8;
                }
                Scheduler.Cycles += 12L;

                {
                    uint __sooo = (ctx.R0 - 10u);
                    ctx.N = (__sooo >= 0x80000000u);
                    ctx.Z = (__sooo == 0u);
                    ctx.C = (ctx.R0 >= 10u);
                    ctx.V = (((ctx.R0 ^ 10u) & (ctx.R0 ^ __sooo) & 0x80000000u) != 0u);
                }
                if (!ctx.C) // ARM conditional: !ctx.C
                    ctx.R0 = 5u;
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22L;
                    goto L_027ED6A8;
                }
                Scheduler.Cycles += 8L;

                // Calls FUN_037F9104 with R0 = 32, R1 = base+4 and R2 still holding the state
                // value.
                ctx.R0 = 32u;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41866872u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41866872u);
                Funcs.FUN_037F9104(ctx); // direct call (resume target)
                LibRecomp.ARM7.Recomp.PopActiveCall();
                // If the callee started an unwind, execution continues only when TryResumeAt
                // accepts this return point; otherwise the method returns at once with the rest
                // undone and the guest frame still pushed.
                if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(41866872u)) return; }
L_027ED678:
                Scheduler.Cycles += 100L;

                // Relies on R4–R6 surviving the call, as ARM callees preserve them; the record at
                // base+0x404 gets the R0 record pointer at +0x18, the R1 buffer at +0x1C and the
                // halfword 48 at +0.
                Memory.Write32((ctx.R4 + 0x18u), ctx.R6);
                Memory.Write32((ctx.R4 + 0x1cu), ctx.R5);
                ctx.R0 = 48u;
                Memory.Write16(ctx.R4, (ushort)ctx.R0);
                // Copies the halfword at record+0x16 into the buffer's halfword at +0xE.
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword((ctx.R6 + 0x16u));
                ctx.R0 = (ctx.R5 + 8u);
                Memory.Write16((ctx.R5 + 0xeu), (ushort)ctx.R1);
                // Re-reads the record pointer just stored at +0x18, so FUN_027EAC68 gets R0 =
                // buffer+8 and R1 = record+0x10.
                ctx.R1 = LibRecomp.ARM7.Loads.Word((ctx.R4 + 0x18u));
                ctx.R1 = (ctx.R1 + 0x10u);
                Scheduler.Cycles += 22L;

                ctx.R14 = 41866912u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41866912u);
                Funcs.FUN_027EAC68(ctx); // direct call (resume target)
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(41866912u)) return; }
L_027ED6A0:
                Scheduler.Cycles += 4L;

                Scheduler.Cycles += 22L;
                ctx.R14 = 41866916u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41866916u);
                // FUN_027EE018 receives whatever registers FUN_027EAC68 left; nothing is set up
                // for it here.
                Funcs.FUN_027EE018(ctx); // direct call (resume target)
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(41866916u)) return; }
L_027ED6A4:
                Scheduler.Cycles += 4L;

                // 128 is the status after both helper calls; every earlier exit jumps past this
                // line with its own R0.
                ctx.R0 = 128u;

// Common exit for every status, also reachable as a resume target.
L_027ED6A8:
                Scheduler.Cycles += 10L;

                // -- Restore saved registers and SP
                uint __t1 = ctx.R13;
                uint __t2 = __t1;
                // Reads back the four saved words from the current SP, so SP must be where the
                // prologue left it.
                ctx.R4 = Memory.Read32(__t2 + 0u);
                ctx.R5 = Memory.Read32(__t2 + 4u);
                ctx.R6 = Memory.Read32(__t2 + 8u);
                ctx.R14 = Memory.Read32(__t2 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__t2, 4);
                ctx.R13 = __t1 + 16u; // pop {r4, r5, r6, pc}
                // The popped LR becomes the branch target, as with pop {..., pc}; its bit 0
                // selects the instruction set passed to JumpCycles.
                uint __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0u);
                uint __dest = __target & 0xFFFFFFFEu;
                // A target equal to the entry return address is an ordinary return and goes
                // straight to the CPSR update.
                if (__dest != __returnAddress)
                {
                    // A target equal to the epilogue's own resume address runs the epilogue again,
                    // popping from the already raised SP.
                    if (__dest == 41866920u) goto L_027ED6A8;
                    // Unsigned subtraction checks both bounds in one compare: a target below the
                    // window start wraps to a huge value, so only targets from two above the
                    // NoteEntry value through 201 beyond that are caught, and these have no label
                    // to land on.
                    if (__dest - 41866726u < 202u)
                    {
                        throw Recomp.JumpError("FUN_027ED5E4", 41866924u, __target);
                    }

                    // Any other target goes to IndirectJump and then TailJump with the caller's
                    // return address; afterwards the CPSR update below still runs.
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __target, __returnAddress);
                }

                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the returned LR and clears
                // it for an ARM-state return.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Same contract shape as FUN_027ED5E4: the R0 record is kept in R7, the R1 buffer in
            /// R6, a status is left in R0, and R3–R7 are restored.
            /// </summary>
            public static void FUN_027ED6B4(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(41866932u);
                uint __returnAddress = ctx.R14 & 0xFFFFFFFEu;
                if (Recomp.HasPendingResume)
                {
                    // Resume targets cover the label after each of the six calls, the join labels
                    // L_027ED734 and L_027ED7C4, and the epilogue.
                    if (Recomp.TakePendingResume(41867060u)) goto L_027ED734;
                    if (Recomp.TakePendingResume(41867072u)) goto L_027ED740;
                    if (Recomp.TakePendingResume(41867088u)) goto L_027ED750;
                    if (Recomp.TakePendingResume(41867164u)) goto L_027ED79C;
                    if (Recomp.TakePendingResume(41867200u)) goto L_027ED7C0;
                    if (Recomp.TakePendingResume(41867204u)) goto L_027ED7C4;
                    if (Recomp.TakePendingResume(41867212u)) goto L_027ED7CC;
                    if (Recomp.TakePendingResume(41867220u)) goto L_027ED7D4;
                    if (Recomp.TakePendingResume(41867224u)) goto L_027ED7D8;
                }
                Scheduler.Cycles += 104L;
                Recomp.NoteBlock(ctx, 41866932u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 41866932u);
                }

                // -- Save LR/registers pushed by this function
                uint __sp = ctx.R13;
                // Six-word frame of R3–R7 and LR, read back in the same order by the epilogue.
                uint __a = __sp - 24u;
                Memory.Write32(__a + 0u, ctx.R3);
                Memory.Write32(__a + 4u, ctx.R4);
                Memory.Write32(__a + 8u, ctx.R5);
                Memory.Write32(__a + 12u, ctx.R6);
                Memory.Write32(__a + 16u, ctx.R7);
                Memory.Write32(__a + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__a, 6);
                ctx.R13 = __sp - 24u; // push {r3, r4, r5, r6, r7, lr}

                // The fixed-address pointer is dereferenced twice, into R2 and R3; base+4 from the
                // first load goes to R1, and base+0x300 is formed from the second.
                ctx.R3 = LibRecomp.ARM7.Loads.Word(41867232u);
                ctx.R6 = ctx.R1;
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R3);
                ctx.R1 = 4u;
                // Writes 4 into the buffer's halfword at +2 before any check.
                Memory.Write16((ctx.R6 + 2u), (ushort)ctx.R1);
                ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R3);
                ctx.R1 = (ctx.R2 + 4u);
                ctx.R2 = (ctx.R3 + 0x300u);
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 0x2eu);
                ctx.R7 = ctx.R0;
                {
                    // Three chained compares leave Z set when the state at base+0x32E is 3, 2 or
                    // 1; any other value, such as 0, returns status 11.
                    uint __diff = (ctx.R2 - 3u);
                    ctx.N = (__diff >= 0x80000000u);
                    ctx.Z = (__diff == 0u);
                    ctx.C = (ctx.R2 >= 3u);
                    ctx.V = (((ctx.R2 ^ 3u) & (ctx.R2 ^ __diff) & 0x80000000u) != 0u);
                }
                if (!ctx.Z) // ARM conditional: !ctx.Z
                {
                    uint __diffc = (ctx.R2 - 2u);
                    ctx.N = (__diffc >= 0x80000000u);
                    ctx.Z = (__diffc == 0u);
                    ctx.C = (ctx.R2 >= 2u);
                    ctx.V = (((ctx.R2 ^ 2u) & (ctx.R2 ^ __diffc) & 0x80000000u) != 0u);
                }

                if (!ctx.Z) // ARM conditional: !ctx.Z
                {
                    uint __diffc = (ctx.R2 - 1u);
                    ctx.N = (__diffc >= 0x80000000u);
                    ctx.Z = (__diffc == 0u);
                    ctx.C = (ctx.R2 >= 1u);
                    ctx.V = (((ctx.R2 ^ 1u) & (ctx.R2 ^ __diffc) & 0x80000000u) != 0u);
                }

                // R5 = base+0x404, the record filled later.
                ctx.R5 = (ctx.R1 + 0x400u);
                if (!ctx.Z) // ARM conditional: !ctx.Z
                    ctx.R0 = 11u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_027ED7D8;
                }
                Scheduler.Cycles += 22L;

                ctx.R0 = (ctx.R3 + 0x300u);
                // The count at base+0x34C must be at least 0x30 (48); otherwise status 1 is
                // returned.
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword((ctx.R0 + 0x4cu));
                {
                    uint rLhs = ctx.R0;
                    uint __diff = (rLhs - 0x30u);
                    ctx.N = (__diff >= 0x80000000u);
                    ctx.Z = (__diff == 0u);
                    ctx.C = (rLhs >= 0x30u);
                    ctx.V = (((rLhs ^ 0x30u) & (rLhs ^ __diff) & 0x80000000u) != 0u);
                }
                if (!ctx.C) // ARM conditional: !ctx.C
                    ctx.R0 = 1u;
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22L;
                    goto L_027ED7D8;
                }
                Scheduler.Cycles += 24L;

                // Adding 0xFE and 0xFF00 and then truncating to 16 bits computes (state − 2) mod
                // 65536: state 1 gives 0xFFFF, 2 gives 0 and 3 gives 1.
                ctx.R0 = (ctx.R2 + 0xfeu);
                ctx.R0 = ctx.R0 + 0xff00u;
                ctx.R0 = (ctx.R0 << 16);
                ctx.R0 = (ctx.R0 >> 16);
                {
                    uint __sone = (ctx.R0 - 1u);
                    ctx.N = (__sone >= 0x80000000u);
                    ctx.Z = (__sone == 0u);
                    ctx.C = (ctx.R0 >= 1u);
                    ctx.V = (((ctx.R0 ^ 1u) & (ctx.R0 ^ __sone) & 0x80000000u) != 0u);
                }
                // Only a result above 1, which means state 1, skips the bit-0 test of record+0x10;
                // states 2 and 3 return status 5 when that bit is set.
                if (ctx.C && !ctx.Z) // ARM conditional: ctx.C && !ctx.Z
                {
                    Scheduler.Cycles += 22L;
                }
                else
                {
                    Scheduler.Cycles += 18L;
                    ctx.R0 = LibRecomp.ARM7.Loads.Halfword((ctx.R7 + 0x10u));
                    {
                        uint __sbit = (ctx.R0 & 1u);
                        ctx.N = (__sbit >= 0x80000000u);
                        ctx.Z = (__sbit == 0u);
                    }
                    if (!ctx.Z) // ARM conditional: !ctx.Z
                        ctx.R0 = 5u;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22L;
                        goto L_027ED7D8;
                    }
                }

L_027ED734:
                Scheduler.Cycles += 12L;

                // FUN_027EAC68 gets buffer+6 and record+0x10.
                ctx.R0 = (ctx.R6 + 0x6u);
                ctx.R1 = (ctx.R7 + 0x10u);
                Scheduler.Cycles += 22L;

                ctx.R14 = 41867072u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41867072u);
                Funcs.FUN_027EAC68(ctx); // direct call (resume target)
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(41867072u)) return; }
L_027ED740:
                Scheduler.Cycles += 18L;

                // FUN_027F28FC then gets buffer+6, the halfword at record+0x16 and 0.
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword((ctx.R7 + 0x16u));
                ctx.R0 = (ctx.R6 + 0x6u);
                ctx.R2 = 0u;
                Scheduler.Cycles += 22L;

                ctx.R14 = 41867088u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41867088u);
                Funcs.FUN_027F28FC(ctx); // direct call (resume target)
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(41867088u)) return; }
L_027ED750:
                Scheduler.Cycles += 12L;

                {
                    // The call's result is kept in R4 for the rest of the function; zero returns
                    // status 8.
                    uint __rsign = ctx.R0;
                    ctx.N = (__rsign >= 0x80000000u);
                    ctx.Z = (__rsign == 0u);
                    ctx.R4 = __rsign;
                }

                if (ctx.Z) // ARM conditional: ctx.Z
                    ctx.R0 = 8u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_027ED7D8;
                }
                Scheduler.Cycles += 90L;

                // Fills the record at base+0x404: the R0 record pointer at +0x18, the buffer at
                // +0x1C, the FUN_027F28FC result at +4 and the halfword 65 at +0.
                Memory.Write32((ctx.R5 + 0x18u), ctx.R7);
                Memory.Write32((ctx.R5 + 0x1cu), ctx.R6);
                Memory.Write32((ctx.R5 + 0x4u), ctx.R4);
                ctx.R0 = 65u;
                Memory.Write16(ctx.R5, (ushort)ctx.R0);
                // Re-reads bit 0 of record+0x10; when it is clear, control goes to the two-call
                // path at L_027ED7C4.
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword((ctx.R7 + 0x10u));
                {
                    uint __sbit = (ctx.R0 & 1u);
                    ctx.N = (__sbit >= 0x80000000u);
                    ctx.Z = (__sbit == 0u);
                }
                if (ctx.Z) // ARM conditional: ctx.Z
                {
                    Scheduler.Cycles += 22L;
                    goto L_027ED7C4;
                }
                Scheduler.Cycles += 54L;

                // R5 now holds the fixed-address pointer rather than the record at base+0x404, and
                // each use below dereferences it again.
                ctx.R5 = LibRecomp.ARM7.Loads.Word(41867232u);
                ctx.R1 = (ctx.R4 - 0x10u);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R5);
                // The low 16 bits of the word at base+0x3EC are stored at result+4.
                ctx.R0 = LibRecomp.ARM7.Loads.Word((ctx.R0 + 0x3ecu));
                Memory.Write16((ctx.R4 + 0x4u), (ushort)ctx.R0);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R5);
                // FUN_027EC610 gets base+0x188 and result−0x10.
                ctx.R0 = (ctx.R0 + 0x188u);
                Scheduler.Cycles += 22L;

                ctx.R14 = 41867164u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41867164u);
                Funcs.FUN_027EC610(ctx); // direct call (resume target)
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(41867164u)) return; }
L_027ED79C:
                Scheduler.Cycles += 34L;

                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R5);
                ctx.R0 = (ctx.R0 + 0x500u);
                // R2 & ~R1 is nonzero when any bit set in the halfword at base+0x532 is clear in
                // the one at base+0x536, and then FUN_027F09CC is skipped. For example, 0x0003 and
                // 0x0001 give 0x0002, so the call is skipped, while 0x0001 and 0x0001 give 0, so
                // it is called with R0 = 2.
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword((ctx.R0 + 0x36u));
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword((ctx.R0 + 0x32u));
                ctx.R0 = ~ctx.R1;
                {
                    uint r0val = ctx.R2 & ctx.R0;
                    ctx.N = (r0val >= 0x80000000u);
                    ctx.Z = (r0val == 0u);
                }

                if (!ctx.Z) // ARM conditional: !ctx.Z
                {
                    Scheduler.Cycles += 22L;
                    goto L_027ED7D4;
                }
                Scheduler.Cycles += 8L;

                ctx.R0 = 2u;
                Scheduler.Cycles += 22L;

                ctx.R14 = 41867200u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41867200u);
                Funcs.FUN_027F09CC(ctx); // direct call (resume target)
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(41867200u)) return; }
L_027ED7C0:
                Scheduler.Cycles += 4L;

                Scheduler.Cycles += 22L;
                // Joins the common status-128 tail, bypassing the bit-0-clear path.
                goto L_027ED7D4;

L_027ED7C4:
                Scheduler.Cycles += 8L;

                // Bit-0-clear path: FUN_027F18D8 gets record+0x10, then FUN_027F1AEC gets the
                // FUN_027F28FC result kept in R4.
                ctx.R0 = (ctx.R7 + 0x10u);
                Scheduler.Cycles += 22L;

                ctx.R14 = 41867212u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41867212u);
                Funcs.FUN_027F18D8(ctx); // direct call (resume target)
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(41867212u)) return; }
L_027ED7CC:
                Scheduler.Cycles += 8L;

                ctx.R0 = ctx.R4;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41867220u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41867220u);
                Funcs.FUN_027F1AEC(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding) { if (!LibRecomp.ARM7.Recomp.TryResumeAt(41867220u)) return; }
L_027ED7D4:
                Scheduler.Cycles += 4L;

                // Every path that gets past the status-8 check ends with 128.
                ctx.R0 = 128u;

L_027ED7D8:
                Scheduler.Cycles += 10L;

                // -- Restore saved registers and SP
                uint __t1 = ctx.R13;
                uint __t2 = __t1;
                // Restores the six words from SP in push order.
                ctx.R3 = Memory.Read32(__t2 + 0u);
                ctx.R4 = Memory.Read32(__t2 + 4u);
                ctx.R5 = Memory.Read32(__t2 + 8u);
                ctx.R6 = Memory.Read32(__t2 + 12u);
                ctx.R7 = Memory.Read32(__t2 + 16u);
                ctx.R14 = Memory.Read32(__t2 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__t2, 6);
                ctx.R13 = __t1 + 24u; // pop {r3, r4, r5, r6, r7, pc}
                uint __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0u);
                uint __dest = __target & 0xFFFFFFFEu;
                if (__dest != __returnAddress)
                {
                    // Popped targets that match one of the local labels continue there with the
                    // already raised SP instead of leaving the method.
                    if (__dest == 41867060u) goto L_027ED734;
                    if (__dest == 41867204u) goto L_027ED7C4;
                    if (__dest == 41867220u) goto L_027ED7D4;
                    if (__dest == 41867224u) goto L_027ED7D8;
                    // Same one-compare bounds test as FUN_027ED5E4, here over a 298-value window;
                    // matches not handled above throw JumpError.
                    if (__dest - 41866934u < 298u)
                    {
                        throw Recomp.JumpError("FUN_027ED6B4", 41867228u, __target);
                    }

                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __target, __returnAddress);
                }

                // As in FUN_027ED5E4, the Thumb bit follows bit 0 of the returned LR.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
