/*
 * Three routines that carry out Thumb instructions on a shared register context, charging cycles
 * to the scheduler as they go. FUN_02005A24 reads the word at offset 4 of the block at 0x02113E34
 * between calls to FUN_02004984 and FUN_02004998. It returns 1 when that word has reached its
 * argument under 32-bit wraparound ordering, and 0 otherwise. FUN_020059C0 keeps calling that
 * check and, while it yields 0, drives FUN_02005790 with argument 0, then FUN_02005B14, then
 * FUN_02005790 with argument 1. FUN_02005A04 reads, between the same pair of calls, either the
 * word at offset 4 or the one at offset 0x20 of that block, chosen by the word at offset 8. Each
 * call site has a resume label, and each return compares the popped address with the entry link
 * register.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

#pragma warning disable CS0164, CS1838, CS8981
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Entry 0x020059C0
            public static void FUN_020059C0(LibRecomp.RecompContext ctx)
            {
                NoteEntry(0x020059C0);
                // The entry link register with bit 0 cleared is the normal return target; the
                // epilogue compares the popped return address against it to tell an ordinary
                // return from one whose stack slot was changed.
                uint callerReturn = ctx.R14 & ~1u;
                // Re-entry with a pending resume jumps straight past the prologue to the label
                // after the call that was in progress, or to a loop head, skipping every step
                // before it.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020059C8)) { goto L_020059C8; }
                    if (TakePendingResume(0x020059CE)) { goto L_020059CE; }
                    if (TakePendingResume(0x020059D4)) { goto L_020059D4; }
                    if (TakePendingResume(0x020059DE)) { goto L_020059DE; }
                    if (TakePendingResume(0x020059E6)) { goto L_020059E6; }
                    if (TakePendingResume(0x020059EC)) { goto L_020059EC; }
                    if (TakePendingResume(0x020059F2)) { goto L_020059F2; }
                    if (TakePendingResume(0x020059F8)) { goto L_020059F8; }
                    if (TakePendingResume(0x020059FE)) { goto L_020059FE; }
                    if (TakePendingResume(0x02005A02)) { goto L_02005A02; }
                }
                // 0x020059C0: push {r3, r4, r5, lr}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020059C0, 4, true);
                NoteBlock(ctx, 0x020059C0);
                // The event check runs at function entry and again at the loop heads L_020059CE
                // and L_020059F2, so each pass of a polling loop gives HandleEvents a chance to
                // run before the block's effects.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020059C0);
                { uint __a = ctx.R13; uint __o = __a - 16u; Memory.Write32(__o, ctx.R3); Memory.Write32(__o + 4, ctx.R4); Memory.Write32(__o + 8, ctx.R5); Memory.Write32(__o + 12, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(__o, 4, true); ctx.R13 = __a - 16u; }
                // 0x020059C2: adds r4, r0, #0
                { uint __a = ctx.R0; uint __b = 0x00000000u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0; ctx.R4 = __r; }
                // 0x020059C4: bl 0x02005a24
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005A24, true);
                // R14 gets the return address with bit 0 set to mark a Thumb return, while
                // PushActiveCall and the resume checks use the same address without that bit.
                ctx.R14 = 0x020059C9; PushActiveCall(0x020059C8); Funcs.FUN_02005A24(ctx); PopActiveCall();
                // If an unwind is under way and this is not the point where it resumes, the
                // function returns at once and leaves its remaining steps and epilogue undone; the
                // matching TakePendingResume check at the top leads back to L_020059C8 on a later
                // entry.
                if (IsUnwinding && !TryResumeAt(0x020059C8)) return;
                // By its shown code FUN_02005A24 returns only 0 or 1; nonzero means the target
                // held in r4 is already reached, so the routine returns with r0 still 1.
                L_020059C8:
                // 0x020059C8: cmp r0, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020059C0, 2, true);
                { uint __a = ctx.R0; uint __b = 0x00000000u; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0; }
                // 0x020059CA: bne 0x02005a02
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02005A02, true);
                    goto L_02005A02;
                }
                // 0x020059CC: movs r5, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020059C0, 1, true);
                // movs would also set N and Z, but the adds at L_020059CE overwrites all four
                // flags before any are read, so only the register is written.
                ctx.R5 = 0x00000000u;
                // First polling loop: FUN_02005790 is called with r0 = 0 until it returns 0; r5
                // holds the argument between passes because each call leaves its result in r0.
                L_020059CE:
                // 0x020059CE: adds r0, r5, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020059C0, 3, true);
                NoteBlock(ctx, 0x020059CE);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020059CE);
                { uint __a = ctx.R5; uint __b = 0x00000000u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0; ctx.R0 = __r; }
                // 0x020059D0: bl 0x02005790
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005790, true);
                ctx.R14 = 0x020059D5; PushActiveCall(0x020059D4); Funcs.FUN_02005790(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020059D4)) return;
                L_020059D4:
                // 0x020059D4: cmp r0, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020059C0, 2, true);
                { uint __a = ctx.R0; uint __b = 0x00000000u; uint __r = __a - __b; ctx.Z = __r == 0; }
                // 0x020059D6: bne 0x020059ce
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020059CE, true);
                    goto L_020059CE;
                }
                // 0x020059D8: adds r0, r4, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020059C0, 3, true);
                { uint __a = ctx.R4; uint __b = 0x00000000u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0; ctx.R0 = __r; }
                // 0x020059DA: bl 0x02005a24
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005A24, true);
                // Second check of the same target; r4 was set once from the routine's argument and
                // is copied into r0 before every check.
                ctx.R14 = 0x020059DF; PushActiveCall(0x020059DE); Funcs.FUN_02005A24(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020059DE)) return;
                L_020059DE:
                // 0x020059DE: cmp r0, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020059C0, 1, true) + CPUTiming.FetchCycles(0x020059E0, 1, true);
                { uint __a = ctx.R0; uint __b = 0x00000000u; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0; }
                // 0x020059E0: bne 0x02005a02
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02005A02, true);
                    goto L_02005A02;
                }
                // 0x020059E2: bl 0x02005b14
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020059E0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005B14, true);
                // Reached only when the target is still unmet after the first loop; whatever it
                // leaves in r0 is discarded because r0 is reloaded from r4 next.
                ctx.R14 = 0x020059E7; PushActiveCall(0x020059E6); Funcs.FUN_02005B14(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020059E6)) return;
                L_020059E6:
                // 0x020059E6: adds r0, r4, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020059E0, 3, true);
                { uint __a = ctx.R4; uint __b = 0x00000000u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0; ctx.R0 = __r; }
                // 0x020059E8: bl 0x02005a24
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005A24, true);
                ctx.R14 = 0x020059ED; PushActiveCall(0x020059EC); Funcs.FUN_02005A24(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020059EC)) return;
                L_020059EC:
                // 0x020059EC: cmp r0, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020059E0, 2, true);
                { uint __a = ctx.R0; uint __b = 0x00000000u; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0; }
                // 0x020059EE: bne 0x02005a02
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02005A02, true);
                    goto L_02005A02;
                }
                // 0x020059F0: movs r5, #1
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020059E0, 1, true);
                // As with the earlier movs, the flags written by the following adds make the
                // skipped N and Z update unobservable.
                ctx.R5 = 0x00000001u;
                // Second loop: FUN_02005790 is called with r0 = 1 and its result is not tested;
                // the loop ends only when FUN_02005A24 reports the target reached. Example: if the
                // third check returns 1, FUN_02005790(1) has run three times.
                L_020059F2:
                // 0x020059F2: adds r0, r5, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020059E0, 3, true);
                NoteBlock(ctx, 0x020059F2);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020059F2);
                { uint __a = ctx.R5; uint __b = 0x00000000u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0; ctx.R0 = __r; }
                // 0x020059F4: bl 0x02005790
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005790, true);
                ctx.R14 = 0x020059F9; PushActiveCall(0x020059F8); Funcs.FUN_02005790(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020059F8)) return;
                L_020059F8:
                // 0x020059F8: adds r0, r4, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020059E0, 3, true);
                { uint __a = ctx.R4; uint __b = 0x00000000u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0; ctx.R0 = __r; }
                // 0x020059FA: bl 0x02005a24
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005A24, true);
                ctx.R14 = 0x020059FF; PushActiveCall(0x020059FE); Funcs.FUN_02005A24(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020059FE)) return;
                L_020059FE:
                // 0x020059FE: cmp r0, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020059E0, 1, true) + CPUTiming.FetchCycles(0x02005A00, 1, true);
                { uint __a = ctx.R0; uint __b = 0x00000000u; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0; }
                // 0x02005A00: beq 0x020059f2
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020059F2, true);
                    goto L_020059F2;
                }
                // Each branch of the normal flow arrives here just after FUN_02005A24 returned
                // nonzero, so r0 carries that 1 back to the caller.
                L_02005A02:
                // 0x02005A02: pop {r3, r4, r5, pc}
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005A00, 1, true);
                uint __sp = ctx.R13;
                ctx.R3 = Memory.Read32(__sp); ctx.R4 = Memory.Read32(__sp + 4u); ctx.R5 = Memory.Read32(__sp + 8u); uint __return_addr = Memory.Read32(__sp + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 4, false);
                ctx.R13 = __sp + 16u;
                // The jump cost treats bit 0 of the popped address as the Thumb flag.
                Scheduler.Cycles += CPUTiming.JumpCycles(__return_addr, (__return_addr & 1) != 0);
                // A popped address other than callerReturn means the saved slot was changed. Known
                // labels in this routine continue there, any other address inside its range
                // throws, and an address outside goes to IndirectJump followed by TailJump toward
                // callerReturn.
                if ((__return_addr & ~1u) != callerReturn)
                {
                    switch (__return_addr & ~1u)
                    {
                        case 0x020059CEu: goto L_020059CE;
                        case 0x020059F2u: goto L_020059F2;
                        // Jumping to L_02005A02 runs the epilogue again, popping a further 16-byte
                        // frame from the current stack.
                        case 0x02005A02u: goto L_02005A02;
                    }
                    // Unsigned subtraction lets one compare cover both bounds, because addresses
                    // below 0x020059C2 wrap to large values; only 0x020059C2 through 0x02005A03
                    // pass. Example: 0x020059D0 gives 0x0E, below 66, and throws.
                    if ((__return_addr & ~1u) - 0x020059C2u < 66u) throw JumpError("FUN_020059C0", 0x02005A02, __return_addr);
                    uint linkRegister = ctx.R14;
                    IndirectJump(ctx, __return_addr);
                    TailJump(ctx, linkRegister, callerReturn);
                }
                // CPSR bit 5 is cleared and then set from bit 0 of the return address, so the state
                // after return follows that bit.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((__return_addr & 0x00000001u) << 5), 255);
            }

            // Entry 0x02005A04
            public static void FUN_02005A04(LibRecomp.RecompContext ctx)
            {
                // Returns in r0 one word from the block at 0x02113E34, read between FUN_02004984
                // and FUN_02004998; the word at offset 8 decides which word is returned.
                NoteEntry(0x02005A04);
                uint callerReturn = ctx.R14 & ~1u;
                // The four resume labels follow the two calls or are the branch targets inside the
                // selection.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02005A0A)) { goto L_02005A0A; }
                    if (TakePendingResume(0x02005A16)) { goto L_02005A16; }
                    if (TakePendingResume(0x02005A18)) { goto L_02005A18; }
                    if (TakePendingResume(0x02005A1C)) { goto L_02005A1C; }
                }
                // 0x02005A04: push {r4, lr}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005A00, 3, true);
                NoteBlock(ctx, 0x02005A04);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02005A04);
                { uint __a = ctx.R13; uint __o = __a - 8u; Memory.Write32(__o, ctx.R4); Memory.Write32(__o + 4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(__o, 2, true); ctx.R13 = __a - 8u; }
                // 0x02005A06: bl 0x02004984
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
                ctx.R14 = 0x02005A0B; PushActiveCall(0x02005A0A); Funcs.FUN_02004984(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02005A0A)) return;
                L_02005A0A:
                // 0x02005A0A: ldr r1, [pc, #...] ; literal at 0x02005A20
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005A00, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005A20);
                // The literal-pool load is charged as a word read at 0x02005A20, but the value it
                // holds is written in as a constant.
                ctx.R1 = 0x02113E34u;
                // 0x02005A0C: ldr r2, [r1, #8]
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 8u);
                // 0x02005A0E: cmp r2, #0
                { uint __a = ctx.R2; uint __b = 0x00000000u; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0; }
                // 0x02005A10: bne 0x02005a16
                if (!ctx.Z)
                {
                    // A nonzero word at offset 8 falls through to L_02005A16, which takes the word
                    // at offset 0x20.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02005A16, true);
                }
                else
                {
                    // 0x02005A12: ldr r4, [r1, #4]
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02005A00, 2, true);
                    // The word at offset 8 is zero, so the result is the word at offset 4, the
                    // same word FUN_02005A24 compares against.
                    ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4u);
                    // 0x02005A14: b 0x02005a18
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02005A18, true);
                    goto L_02005A18;
                }
                L_02005A16:
                // 0x02005A16: ldr r4, [r1, #0x20]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005A00, 1, true);
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 32u);
                L_02005A18:
                // 0x02005A18: bl 0x02004998
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005A00, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
                // r4 carries the chosen word across this call and is copied to r0 only afterwards,
                // so the selection and read stay between the two calls.
                ctx.R14 = 0x02005A1D; PushActiveCall(0x02005A1C); Funcs.FUN_02004998(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02005A1C)) return;
                L_02005A1C:
                // 0x02005A1C: adds r0, r4, #0
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005A00, 2, true);
                { uint __a = ctx.R4; uint __b = 0x00000000u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0; ctx.R0 = __r; }
                // 0x02005A1E: pop {r4, pc}
                uint __sp = ctx.R13;
                ctx.R4 = Memory.Read32(__sp);
                uint __return_addr = Memory.Read32(__sp + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 2, false);
                ctx.R13 = __sp + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__return_addr, (__return_addr & 1) != 0);
                if ((__return_addr & ~1u) != callerReturn)
                {
                    switch (__return_addr & ~1u)
                    {
                        case 0x02005A16u: goto L_02005A16;
                        case 0x02005A18u: goto L_02005A18;
                    }
                    // 0x02005A06 + 30 = 0x02005A24, so 0x02005A06 through 0x02005A23 count as
                    // inside this routine and throw when they are not a listed label.
                    if ((__return_addr & ~1u) - 0x02005A06u < 30u) throw JumpError("FUN_02005A04", 0x02005A1E, __return_addr);
                    uint linkRegister = ctx.R14;
                    IndirectJump(ctx, __return_addr);
                    TailJump(ctx, linkRegister, callerReturn);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((__return_addr & 0x00000001u) << 5), 255);
            }

            // Entry 0x02005A24
            public static void FUN_02005A24(LibRecomp.RecompContext ctx)
            {
                // Returns 1 in r0 when the word at offset 4 of the block at 0x02113E34 is at or
                // past the argument under wraparound ordering, and 0 otherwise; the argument is
                // kept in r4 until the comparison replaces it with the result.
                NoteEntry(0x02005A24);
                uint callerReturn = ctx.R14 & ~1u;
                // Resume labels cover the two calls and every branch target, so an unwind can
                // re-enter at any of them.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02005A2C)) { goto L_02005A2C; }
                    if (TakePendingResume(0x02005A40)) { goto L_02005A40; }
                    if (TakePendingResume(0x02005A44)) { goto L_02005A44; }
                    if (TakePendingResume(0x02005A50)) { goto L_02005A50; }
                    if (TakePendingResume(0x02005A52)) { goto L_02005A52; }
                    if (TakePendingResume(0x02005A56)) { goto L_02005A56; }
                }
                // 0x02005A24: push {r4, lr}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005A20, 4, true);
                NoteBlock(ctx, 0x02005A24);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02005A24);
                { uint __a = ctx.R13; uint __o = __a - 8u; Memory.Write32(__o, ctx.R4); Memory.Write32(__o + 4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(__o, 2, true); ctx.R13 = __a - 8u; }
                // 0x02005A26: adds r4, r0, #0
                { uint __a = ctx.R0; uint __b = 0x00000000u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0; ctx.R4 = __r; }
                // 0x02005A28: bl 0x02004984
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
                ctx.R14 = 0x02005A2D; PushActiveCall(0x02005A2C); Funcs.FUN_02004984(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02005A2C)) return;
                L_02005A2C:
                // 0x02005A2C: ldr r1, [pc, #...] ; literal at 0x02005A5C
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005A20, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005A5C);
                ctx.R1 = 0x02113E34u;
                // 0x02005A2E: ldr r1, [r1, #4]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4u);
                // 0x02005A30: cmp r4, r1
                { uint __a = ctx.R4; uint __b = ctx.R1; uint __r = __a - __b; ctx.Z = __r == 0; ctx.C = __a >= __b; }
                // 0x02005A32: bls 0x02005a44
                if (!ctx.C || ctx.Z)
                {
                    // bls is taken when the argument is at or below the word (C clear or Z set);
                    // only Z and C are computed because bls reads nothing else before the next
                    // compare.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02005A44, true);
                    goto L_02005A44;
                }
                // 0x02005A34: subs r2, r4, r1
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005A20, 5, true);
                // Here the argument is above the word, so the distance is argument minus word.
                // Example: word 5, argument 10 gives 5, below 0x80000000, so the result is 0. Word
                // 2, argument 0xFFFFFFFE gives 0xFFFFFFFC, so the result is 1 because the word has
                // wrapped past the argument.
                ctx.R2 = ctx.R4 - ctx.R1;
                // 0x02005A36: movs r1, #2
                ctx.R1 = 0x00000002u;
                // 0x02005A38: lsls r1, r1, #30
                ctx.R1 = ctx.R1 << 30;
                // 0x02005A3A: cmp r2, r1
                { uint __a = ctx.R2; uint __b = ctx.R1; uint __r = __a - __b; ctx.C = __a >= __b; ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0; }
                // 0x02005A3C: bhs 0x02005a40
                if (ctx.C)
                {
                    // A distance of 0x80000000 or more means the argument lies behind the word
                    // after wraparound, so L_02005A40 sets the result to 1.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02005A40, true);
                }
                else
                {
                    // 0x02005A3E: b 0x02005a50
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02005A20, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02005A50, true);
                    goto L_02005A50;
                }
                L_02005A40:
                // 0x02005A40: movs r4, #1
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005A40, 2, true);
                { uint __r = 0x00000001u; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.R4 = __r; }
                // 0x02005A42: b 0x02005a52
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005A52, true);
                goto L_02005A52;
                L_02005A44:
                // 0x02005A44: subs r2, r1, r4
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005A40, 6, true);
                // Here the argument is at or below the word, so the distance is word minus
                // argument, and r4 is preset to 1. Example: word 10, argument 5 gives 5, and equal
                // values give 0; both are below 0x80000000 and keep the 1. A larger distance falls
                // through to L_02005A50 and yields 0.
                ctx.R2 = ctx.R1 - ctx.R4;
                // 0x02005A46: movs r1, #2
                ctx.R1 = 0x00000002u;
                // 0x02005A48: lsls r1, r1, #30
                ctx.R1 = ctx.R1 << 30;
                // 0x02005A4A: movs r4, #1
                ctx.R4 = 0x00000001u;
                // 0x02005A4C: cmp r2, r1
                { uint __a = ctx.R2; uint __b = ctx.R1; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0; }
                // 0x02005A4E: blo 0x02005a52
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02005A52, true);
                    goto L_02005A52;
                }
                // When the two values are exactly 0x80000000 apart, the result is 1 if the
                // argument is the larger value and 0 if it is the smaller.
                L_02005A50:
                // 0x02005A50: movs r4, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005A40, 1, true);
                { uint __r = 0x00000000u; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.R4 = __r; }
                L_02005A52:
                // 0x02005A52: bl 0x02004998
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005A40, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
                // r4 carries the 0 or 1 result across this call and is copied to r0 only
                // afterwards.
                ctx.R14 = 0x02005A57; PushActiveCall(0x02005A56); Funcs.FUN_02004998(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02005A56)) return;
                L_02005A56:
                // 0x02005A56: adds r0, r4, #0
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005A40, 2, true);
                { uint __a = ctx.R4; uint __b = 0x00000000u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0; ctx.R0 = __r; }
                // 0x02005A58: pop {r4, pc}
                uint __sp = ctx.R13;
                ctx.R4 = Memory.Read32(__sp);
                uint __return_addr = Memory.Read32(__sp + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 2, false);
                ctx.R13 = __sp + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__return_addr, (__return_addr & 1) != 0);
                if ((__return_addr & ~1u) != callerReturn)
                {
                    switch (__return_addr & ~1u)
                    {
                        case 0x02005A40u: goto L_02005A40;
                        case 0x02005A44u: goto L_02005A44;
                        case 0x02005A50u: goto L_02005A50;
                        case 0x02005A52u: goto L_02005A52;
                    }
                    // 0x02005A26 + 58 = 0x02005A60, so any popped address from 0x02005A26 through
                    // 0x02005A5F that is not one of the four labels throws.
                    if ((__return_addr & ~1u) - 0x02005A26u < 58u) throw JumpError("FUN_02005A24", 0x02005A58, __return_addr);
                    uint linkRegister = ctx.R14;
                    IndirectJump(ctx, __return_addr);
                    TailJump(ctx, linkRegister, callerReturn);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((__return_addr & 0x00000001u) << 5), 255);
            }
        }
    }
}
