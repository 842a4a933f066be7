/*
 * Emulates five short Thumb routines against a shared RecompContext register set and emulated
 * memory, charging each block's fetch, load and branch costs to Scheduler.Cycles and servicing due
 * events at block starts. FUN_02009AE8 and FUN_02009B2C pass fixed addresses and sizes to other
 * routines; FUN_02009AFC tests one bit of a word near 0x02115DA0 and returns 1 or 0; FUN_02009B14
 * stores fixed values into words at offsets from that address. FUN_02009B5C walks a linked list
 * whose head word is at 0x021162C0, calling each node's function pointer, between calls to
 * FUN_02004984 and FUN_02004998. Each routine that calls out marks its return points as resume
 * labels so it can be re-entered after a callee unwinds, and each compares its final return target
 * with the link address it was entered with.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Calls FUN_02009C2C with R0 = 0x02115DA0 and R1, R2, R3 all zero, saving and
            /// restoring R3 and the link register around the call.
            /// </summary>
            public static void FUN_02009AE8(RecompContext ctx)
            {
                // The entry is noted before the resume check, so a re-entry that jumps straight to
                // the resume label is also noted.
                Recomp.NoteEntry(0x02009AE8u);
                // Bit 0 is masked off because it only marks Thumb state; the masked value is what
                // the final return target is compared against.
                uint savedReturn = ctx.R14 & ~1u;
                // When a resume is pending for 0x02009AF6, the push and the call have already
                // happened in an earlier pass, so control skips straight to the code after the
                // call and pops the frame saved then.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02009AF6u))
                        goto loc_02009AF6;
                }
                // The whole block's fetch cost is charged before any of its instructions run, and
                // the event check below uses that total.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009AE0u, 7, true);
                Recomp.NoteBlock(ctx, 0x02009AE8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02009AE8u);
                // stmdb r13!,{r3,r14}
                {
                    uint _tmpb = ctx.R13;
                    uint _nea = _tmpb - 8;
                    Write32(_nea, (uint)(ctx.R3));
                    Write32(_nea + 4, (uint)(ctx.R14));
                    // Two consecutive stores cost less than two separate ones; the saving is
                    // subtracted from what the writes themselves charged.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_nea, 2, true);
                    // R13 is only lowered after both writes, so the stored words sit at the new
                    // stack top: R3 at SP and R14 at SP+4.
                    ctx.R13 = _tmpb - 8;
                }
                // The literal-pool read is still charged even though the loaded constant is
                // written directly.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009AF8u);
                // ldr	r0, [pc, #12]	@ (2009af8 <FUN_02009ae8+0x10>)
                ctx.R0 = 0x02115DA0u;
                // mov	r1, #0
                ctx.R1 = 0u; // 0x0
                // mov	r2, #0
                ctx.R2 = 0u; // 0x0
                // movs	r3, #0
                ctx.R3 = 0;
                // movs only sets N and Z; C and V keep whatever they held before.
                ctx.N = (0ul != (0 & 0x80000000u));
                ctx.Z = (0 == 0);
                // bl	2009c2c <FUN_02009c2c>
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02009C2Cu, true);
                // The return address is recorded before the call so that, if the callee unwinds,
                // this frame can be matched by TryResumeAt below.
                Recomp.PushActiveCall(0x02009AF6u);
                // The link value 0x02009AF7 is the return address 0x02009AF6 with bit 0 set,
                // marking a return into Thumb code.
                ctx.R14 = 0x02009AF7u;
                Funcs.FUN_02009C2C(ctx);
                Recomp.PopActiveCall();
                // During unwinding this frame continues only if the resume target is its own
                // return address; otherwise it returns at once, leaving its pushed words on the
                // emulated stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009AF6u))
                    return;
                loc_02009AF6:
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(0x02009AE0u, 1, true);
                // ldmia	r13!,{r3,r14}
                {
                    uint _tmpb = ctx.R13;
                    uint _dest;
                    ctx.R3 = Read32(_tmpb);
                    _dest = Read32(_tmpb + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmpb, 2, false);
                    ctx.R13 = _tmpb + 8;
                    // The branch cost depends on the state bit of the popped address: bit 0 set
                    // means a Thumb target.
                    Scheduler.Cycles += CPUTiming.JumpCycles(_dest, (_dest & 1u) != 0u);
                    // A popped address equal to the entry link address is a plain return; anything
                    // else means the stacked word was changed.
                    if ((_dest & ~1u) != savedReturn)
                    {
                        // A target inside this routine's own span has no label to jump to, so it
                        // raises an error; for example a popped 0x02009AF1 masks to 0x02009AF0,
                        // which lies in 0x02009AEA..0x02009AFB.
                        if ((_dest & ~1u) is >= 0x02009AEAu and <= 0x02009AFBu)
                            throw Recomp.JumpError(nameof(FUN_02009AE8), 0x02009AF6u, _dest);
                        uint _tmpr = ctx.R14;
                        // Any other target is run through the indirect jump dispatcher, after
                        // which TailJump receives the link value held before the dispatch and the
                        // entry return address.
                        Recomp.IndirectJump(ctx, _dest);
                        Recomp.TailJump(ctx, _tmpr, savedReturn);
                        // CPSR bit 5 is the Thumb state bit. It is cleared and then set from bit 0
                        // of the return address before leaving.
                        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((uint)(_dest & 1) << 5), 0xFF);
                        return;
                    }
                    // On the normal return the Thumb bit is still rewritten from bit 0 of the
                    // popped address.
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((uint)(_dest & 1) << 5), 0xFF);
                    return;
                }
            }
            /// <summary>
            /// Returns R0 = 1 when bit 2 (value 4) of the word at 0x02115DA0+4 is clear and R0 = 0
            /// when it is set; for a word of 0x0000000C, 4 &amp; 0xC = 4, Z is false and the
            /// routine returns 0.
            /// </summary>
            public static void FUN_02009AFC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02009AFCu);
                // Unlike the other routines, this one reaches its return with no stack frame; R14
                // is never changed, so both bx sites read the entry link value.
                uint savedReturn = ctx.R14 & ~1u;
                // The only resume label is the second return path; a pending resume there skips
                // the bit test and returns 0.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02009B0Au))
                        goto loc_02009B0A;
                }
                // The block starts at 0x02009AFC, so its fetch cost spans two fetch groups,
                // 0x02009AE0 and 0x02009B00, charged separately.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009AE0u, 2, true) + CPUTiming.FetchCycles(0x02009B00u, 3, true);
                Recomp.NoteBlock(ctx, 0x02009AFCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02009AFCu);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009B10u);
                // ldr	r0, [pc, #16]	@ (2009b10 <FUN_02009afc+0x14>)
                ctx.R0 = 0x02115DA0u;
                // ldr	r1, [r0, #4]
                ctx.R1 = Word(ctx.R0 + 4);
                // movs	r0, #4
                ctx.R0 = 4u;
                // ands	r0, r1
                {
                    // Only Z is derived from the AND; R0 keeps 4 because both following paths
                    // overwrite it.
                    uint tmp = ctx.R0 & ctx.R1;
                    ctx.Z = (tmp == 0);
                }
                // bne	2009b0a <FUN_02009afc+0xe>
                if (!(ctx.Z))
                {
                    // Taken branch, bit set: the branch cost is charged and the shared
                    // zero-returning tail is used.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02009B0Au, true);
                    goto loc_02009B0A;
                }
                // Fall-through, bit clear: only the fetch of the two remaining instructions is
                // charged.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009B00u, 2, true);
                // movs	r0, #1
                ctx.R0 = 1u;
                // N and Z reflect the returned 1; C and V are left unchanged.
                ctx.N = ((1u & 0x80000000u) != 0);
                ctx.Z = (1u == 0u);
                // bx	r14
                {
                    uint _dest = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_dest, (_dest & 1u) != 0u);
                    if ((_dest & ~1u) != savedReturn)
                    {
                        // A return link pointing at the zero-returning label inside this routine
                        // is followed directly instead of being treated as an out-of-range jump.
                        if ((_dest & ~1u) == 0x02009B0Au)
                            goto loc_02009B0A;
                        // Other targets inside 0x02009AFE..0x02009B13 have no label here and raise
                        // an error naming this bx site, 0x02009B08.
                        if ((_dest & ~1u) is >= 0x02009AFEu and <= 0x02009B13u)
                            throw Recomp.JumpError(nameof(FUN_02009AFC), 0x02009B08u, _dest);
                        uint _tmpr = ctx.R14;
                        Recomp.IndirectJump(ctx, _dest);
                        Recomp.TailJump(ctx, _tmpr, savedReturn);
                        // The Thumb bit is taken from R14 as it stands after TailJump, not from
                        // the value sampled into _dest.
                        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((uint)(ctx.R14 & 1) << 5), 0xFF);
                        return;
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((uint)(ctx.R14 & 1) << 5), 0xFF);
                    return;
                }
            // Reached by the taken branch, by a resume, or by a bx whose link points here; each
            // sets R0 to 0 and returns.
            loc_02009B0A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009B00u, 2, true);
                // movs	r0, #0
                ctx.R0 = 0u; // 0x0
                ctx.N = (0u != (0 & 0x80000000u));
                ctx.Z = (0u == 0u);
                // bx	r14
                {
                    uint _dest = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_dest, (_dest & 1u) != 0u);
                    if ((_dest & ~1u) != savedReturn)
                    {
                        if ((_dest & ~1u) == 0x02009B0Au)
                            goto loc_02009B0A;
                        if ((_dest & ~1u) is >= 0x02009AFEu and <= 0x02009B13u)
                            throw Recomp.JumpError(nameof(FUN_02009AFC), 0x02009B0Cu, _dest);
                        uint _tmpr = ctx.R14;
                        Recomp.IndirectJump(ctx, _dest);
                        Recomp.TailJump(ctx, _tmpr, savedReturn);
                        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((uint)(ctx.R14 & 1) << 5), 0xFF);
                        return;
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((uint)(ctx.R14 & 1) << 5), 0xFF);
                    return;
                }
            }
            /// <summary>
            /// Stores 0xFFFFFFFD (the complement of 2) into the word at 0x02115DA0+20 and zero into
            /// the words at offsets 24, 28, 32 and 36, then returns.
            /// </summary>
            public static void FUN_02009B14(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02009B14u);
                // This routine makes no calls, so it has no resume labels and no pending-resume
                // check.
                uint savedReturn = ctx.R14 & ~1u;
                // Ten instructions across two fetch groups are charged up front: six from the
                // group at 0x02009B00 and four from 0x02009B20.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009B00u, 6, true) + CPUTiming.FetchCycles(0x02009B20u, 4, true);
                Recomp.NoteBlock(ctx, 0x02009B14u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02009B14u);
                // movs	r0, #2
                ctx.R0 = 2u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009B28u);
                // ldr	r1, [pc, #16]	@ (2009b28 <FUN_02009b14+0x14>)
                ctx.R1 = 0x02115DA0u;
                // mvns	r0, r0
                ctx.R0 = ~ctx.R0;
                // str	r0, [r1, #20]
                Write32(ctx.R1 + 20, (uint)(ctx.R0));
                // movs	r0, #0
                ctx.R0 = 0u; // 0x0
                // Flags come from the final movs #0, so on return Z is set and N clear.
                ctx.Z = (0u == 0u);
                ctx.N = (0u != (0 & 0x80000000u));
                // str	r0, [r1, #24]
                Write32(ctx.R1 + 24, (uint)(ctx.R0));
                // str	r0, [r1, #36]	@ 0x24
                Write32(ctx.R1 + 36, (uint)(ctx.R0));
                // str	r0, [r1, #32]
                Write32(ctx.R1 + 32, (uint)(ctx.R0));
                // str	r0, [r1, #28]
                Write32(ctx.R1 + 28, (uint)(ctx.R0));
                // bx	r14
                {
                    uint _dest = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_dest, (_dest & 1u) != 0u);
                    if ((_dest & ~1u) != savedReturn)
                    {
                        // Return targets within 0x02009B16..0x02009B2B have no label in this
                        // routine and raise an error.
                        if ((_dest & ~1u) is >= 0x02009B16u and <= 0x02009B2Bu)
                            throw Recomp.JumpError(nameof(FUN_02009B14), 0x02009B26u, _dest);
                        uint _tmpr = ctx.R14;
                        Recomp.IndirectJump(ctx, _dest);
                        Recomp.TailJump(ctx, _tmpr, savedReturn);
                        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((uint)(ctx.R14 & 1) << 5), 0xFF);
                        return;
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((uint)(ctx.R14 & 1) << 5), 0xFF);
                    return;
                }
            }
            /// <summary>
            /// Stores 0x02115D40 into the word at 0x02115DA0, calls FUN_01FF9814 with R0 = 0, R1 =
            /// 0x02115D40, R2 = 96, then FUN_02003BB8 with R0 = 0x02115D40, R1 = 96, then
            /// FUN_02005FE0 with R0 = 11 and R1 = 0x02009D41.
            /// </summary>
            public static void FUN_02009B2C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02009B2Cu);
                uint savedReturn = ctx.R14 & ~1u;
                // Each of the three calls has its own resume label, and a pending resume picks the
                // one matching the recorded return address.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02009B3Eu))
                        goto loc_02009B3E;
                    if (Recomp.TakePendingResume(0x02009B46u))
                        goto loc_02009B46;
                    if (Recomp.TakePendingResume(0x02009B4Eu))
                        goto loc_02009B4E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009B20u, 9, true);
                Recomp.NoteBlock(ctx, 0x02009B2Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02009B2Cu);
                // stmdb r13!,{r4,r14}
                {
                    // R4 is pushed with the link register because R4 holds the 0x02115D40 pointer
                    // across the calls and is restored on exit.
                    uint _tmpb = ctx.R13;
                    uint _nea = _tmpb - 8;
                    Write32(_nea, (uint)(ctx.R4));
                    Write32(_nea + 4, (uint)(ctx.R14));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_nea, 2, true);
                    ctx.R13 = _tmpb - 8;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009B50u);
                // ldr	r4, [pc, #32]	@ (2009b50 <FUN_02009b2c+0x24>)
                ctx.R4 = 0x02115D40u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009B54u);
                // ldr	r0, [pc, #32]	@ (2009b54 <FUN_02009b2c+0x28>)
                ctx.R0 = 0x02115DA0u;
                // adds	r1, r4, #0
                {
                    // Adding zero copies R4 into R1; C and V are recomputed and are false for any
                    // R4, since a zero addend cannot carry or overflow.
                    uint _a = ctx.R4, _b = 0u, _r = _a + _b;
                    ctx.R1 = _r;
                    ctx.C = _r < _a;
                    ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                }
                // str	r4, [r0, #0]
                Write32(ctx.R0, (uint)(ctx.R4));
                // movs	r0, #0
                ctx.R0 = 0u; // 0x0
                // movs	r2, #96	@ 0x60
                ctx.R2 = 96u;
                ctx.N = ((96u & 0x80000000u) != 0);
                ctx.Z = (96u == 0u);
                // bl	1ff9814 <FUN_01ff9814>
                Scheduler.Cycles += 2;
                Recomp.PushActiveCall(0x02009B3Eu);
                ctx.R14 = 0x02009B3Fu;
                Funcs.FUN_01FF9814(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009B3Eu))
                    return;
            loc_02009B3E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009B20u, 1, true) + CPUTiming.FetchCycles(0x02009B40u, 3, true);
                // adds	r0, r4, #0
                {
                    // R0 is rebuilt from R4, so this relies on FUN_01FF9814 returning with R4
                    // unchanged.
                    uint _a = ctx.R4, _b = 0u, _r = _a + _b;
                    ctx.R0 = _r;
                    ctx.C = _r < _a;
                    ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                }
                // movs	r1, #96	@ 0x60
                ctx.R1 = 96u;
                ctx.N = ((96u & 0x80000000u) != 0);
                ctx.Z = (96u == 0u);
                // blx	2003bb8 <FUN_02003bb8>
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003BB8u, false);
                Recomp.PushActiveCall(0x02009B46u);
                ctx.R14 = 0x02009B47u;
                Funcs.FUN_02003BB8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009B46u))
                    return;
            loc_02009B46:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009B40u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009B58u);
                // ldr	r1, [pc, #16]	@ (2009b58 <FUN_02009b2c+0x2c>)
                ctx.R1 = 0x02009D41u;
                // movs	r0, #11
                ctx.R0 = 11u;
                ctx.N = ((11u & 0x80000000u) != 0);
                ctx.Z = (11u == 0u);
                // bl	2005fe0 <FUN_02005fe0>
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005FE0u, true);
                Recomp.PushActiveCall(0x02009B4Eu);
                ctx.R14 = 0x02009B4Fu;
                Funcs.FUN_02005FE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009B4Eu))
                    return;
            loc_02009B4E:
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(0x02009B40u, 1, true);
                // ldmia	r13!,{r4,r14}
                {
                    uint _tmpb = ctx.R13;
                    uint _dest;
                    ctx.R4 = Read32(_tmpb);
                    _dest = Read32(_tmpb + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmpb, 2, false);
                    ctx.R13 = _tmpb + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_dest, (_dest & 1u) != 0u);
                    if ((_dest & ~1u) != savedReturn)
                    {
                        // Any non-matching return target within 0x02009B2E..0x02009B5B has no
                        // label and raises an error naming the final pop site.
                        if ((_dest & ~1u) is >= 0x02009B2Eu and <= 0x02009B5Bu)
                            throw Recomp.JumpError(nameof(FUN_02009B2C), 0x02009B4Eu, _dest);
                        uint _tmpr = ctx.R14;
                        Recomp.IndirectJump(ctx, _dest);
                        Recomp.TailJump(ctx, _tmpr, savedReturn);
                        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((uint)(_dest & 1) << 5), 0xFF);
                        return;
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((uint)(_dest & 1) << 5), 0xFF);
                    return;
                }
            }
            /// <summary>
            /// Calls FUN_02004984, keeps its R0 result in the stack slot that held R3, then for
            /// each node of the list starting at the word at 0x021162C0 calls the function pointer
            /// at node+8 (if nonzero) with R0 = word at node+4, R1 = the entry R0 and R2 = the
            /// entry R1, and finally passes the kept result to FUN_02004998.
            /// </summary>
            public static void FUN_02009B5C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02009B5Cu);
                uint savedReturn = ctx.R14 & ~1u;
                // Six resume labels exist: after each of the three calls, and at the loop head,
                // the skip target and the link-advance step, which can also be reached from the
                // final pop.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02009B66u))
                        goto loc_02009B66;
                    if (Recomp.TakePendingResume(0x02009B72u))
                        goto loc_02009B72;
                    if (Recomp.TakePendingResume(0x02009B80u))
                        goto loc_02009B80;
                    if (Recomp.TakePendingResume(0x02009B88u))
                        goto loc_02009B88;
                    if (Recomp.TakePendingResume(0x02009B8Eu))
                        goto loc_02009B8E;
                    if (Recomp.TakePendingResume(0x02009B94u))
                        goto loc_02009B94;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009B40u, 2, true) + CPUTiming.FetchCycles(0x02009B60u, 3, true);
                Recomp.NoteBlock(ctx, 0x02009B5Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02009B5Cu);
                // stmdb r13!,{r3,r4,r5,r6,r7,r14}
                {
                    // Six words are pushed so R4 to R7 can carry the list cursor and both
                    // arguments across the calls; R3's slot at SP is later reused as a local.
                    uint _tmpb = ctx.R13;
                    uint _nea = _tmpb - 24;
                    Write32(_nea, (uint)(ctx.R3));
                    Write32(_nea + 4, (uint)(ctx.R4));
                    Write32(_nea + 8, (uint)(ctx.R5));
                    Write32(_nea + 12, (uint)(ctx.R6));
                    Write32(_nea + 16, (uint)(ctx.R7));
                    Write32(_nea + 20, (uint)(ctx.R14));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_nea, 6, true);
                    ctx.R13 = _tmpb - 24;
                }
                // mov	r6, r0
                ctx.R6 = ctx.R0;
                // adds	r7, r1, #0
                {
                    uint _a = ctx.R1, _b = 0u, _r = _a + _b;
                    ctx.R7 = _r;
                    ctx.N = (_r & 0x80000000u) != 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _a;
                    ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                }
                // bl	2004984 <FUN_02004984>
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984u, false);
                Recomp.PushActiveCall(0x02009B66u);
                ctx.R14 = 0x02009B67u;
                Funcs.FUN_02004984(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009B66u))
                    return;
            loc_02009B66:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009B60u, 6, true);
                // str	r0, [r13, #0]
                Write32(ctx.R13, (uint)(ctx.R0));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009B98u);
                // ldr	r0, [pc, #44]	@ (2009b98 <FUN_02009b5c+0x3c>)
                ctx.R0 = 0x021162C0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009B9Cu);
                // ldr	r4, [pc, #48]	@ (2009b9c <FUN_02009b5c+0x40>)
                ctx.R4 = 0x021162C0u;
                // ldr	r5, [r0, #0]
                ctx.R5 = Word(ctx.R0 + 0);
                // cmp	r5, #0
                ctx.N = ((ctx.R5 - 0u) & 0x80000000u) != 0;
                ctx.Z = ctx.R5 == 0u;
                // An unsigned value is never below zero, so C is set here for any R5.
                ctx.C = ctx.R5 >= 0u;
                ctx.V = (int)((ctx.R5 ^ 0u) & (ctx.R5 ^ (ctx.R5 - 0u))) < 0;
                // beq	2009b8e <FUN_02009b5c+0x32>
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02009B8Eu, true);
                    goto loc_02009B8E;
                }
            loc_02009B72:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009B60u, 3, true);
                // The loop head is its own block, so events are checked once per node visited.
                Recomp.NoteBlock(ctx, 0x02009B72u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02009B72u);
                // ldr	r3, [r5, #8]
                ctx.R3 = Word(ctx.R5 + 8);
                // cmp	r3, #0
                ctx.Z = ctx.R3 == 0u;
                // beq	2009b80 <FUN_02009b5c+0x24>
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02009B80u, true);
                    goto loc_02009B80;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009B60u, 4, true);
                // ldr	r0, [r5, #4]
                ctx.R0 = Word(ctx.R5 + 4);
                // mov	r1, r6
                ctx.R1 = ctx.R6;
                // adds	r2, r7, #0
                {
                    uint _a = ctx.R7, _b = 0u, _r = _a + _b;
                    ctx.R2 = _r;
                    ctx.N = (_r & 0x80000000u) != 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _a;
                    ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                }
                // blx	r3
                {
                    // The call target comes from node+8 at run time, so it is resolved through
                    // LookupFunc; the cost uses bit 0 of the pointer to choose Thumb or ARM.
                    uint _target = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                    // The link value is set for the return to 0x02009B80; no active-call entry is
                    // pushed for this call, unlike the fixed calls.
                    ctx.R14 = 0x02009B81u;
                    Recomp.LookupFunc(_target)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009B80u))
                        return;
                }
            loc_02009B80:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009B80u, 3, true);
                // ldr	r0, [r4, #0]
                ctx.R0 = Word(ctx.R4 + 0);
                // cmp	r0, r5
                ctx.Z = (ctx.R0 - ctx.R5) == 0u;
                // bne	2009b88 <FUN_02009b5c+0x2c>
                if (!(ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02009B88u, true);
                    goto loc_02009B88;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009B80u, 1, true);
                // mov	r4, r0
                ctx.R4 = ctx.R0;
            loc_02009B88:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009B80u, 3, true);
                // ldr	r5, [r4, #0]
                ctx.R5 = Word(ctx.R4 + 0);
                // cmp	r5, #0
                ctx.N = ((ctx.R5 - 0u) & 0x80000000u) != 0;
                ctx.Z = ctx.R5 == 0u;
                ctx.C = ctx.R5 >= 0u;
                ctx.V = (int)((ctx.R5 ^ 0u) & (ctx.R5 ^ (ctx.R5 - 0u))) < 0;
                // bne	2009b72 <FUN_02009b5c+0x16>
                if (!(ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02009B72u, true);
                    goto loc_02009B72;
                }
            loc_02009B8E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009B80u, 3, true);
                // ldr	r0, [r13, #0]
                ctx.R0 = Word(ctx.R13 + 0);
                // The call's cost and active-call record are set up before the branch instruction
                // is reached, in the same order as the other fixed calls.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
                Recomp.PushActiveCall(0x02009B94u);
                ctx.R14 = 0x02009B95u;
                // bl	2004998 <FUN_02004998>
                Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009B94u))
                    return;
            loc_02009B94:
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(0x02009B80u, 1, true);
                // ldmia	r13!,{r3,r4,r5,r6,r7,r14}
                {
                    uint _tmpb = ctx.R13;
                    uint _dest;
                    // R3 receives the FUN_02004984 result stored in its slot, not the R3 value
                    // pushed on entry.
                    ctx.R3 = Read32(_tmpb);
                    ctx.R4 = Read32(_tmpb + 4);
                    ctx.R5 = Read32(_tmpb + 8);
                    ctx.R6 = Read32(_tmpb + 12);
                    ctx.R7 = Read32(_tmpb + 16);
                    _dest = Read32(_tmpb + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmpb, 6, false);
                    ctx.R13 = _tmpb + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_dest, (_dest & 1u) != 0u);
                    if ((_dest & ~1u) != savedReturn)
                    {
                        // A popped address pointing at one of the loop's labels continues there
                        // instead of leaving the routine.
                        switch (_dest & ~1u)
                        {
                            case 0x02009B72u: goto loc_02009B72;
                            case 0x02009B80u: goto loc_02009B80;
                            case 0x02009B88u: goto loc_02009B88;
                            case 0x02009B8Eu: goto loc_02009B8E;
                        }
                        // Any other target in 0x02009B5E..0x02009B9F has no label and raises an
                        // error naming the pop site.
                        if ((_dest & ~1u) is >= 0x02009B5Eu and <= 0x02009B9Fu)
                            throw Recomp.JumpError(nameof(FUN_02009B5C), 0x02009B94u, _dest);
                        uint _tmpr = ctx.R14;
                        Recomp.IndirectJump(ctx, _dest);
                        Recomp.TailJump(ctx, _tmpr, savedReturn);
                        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((uint)(_dest & 1) << 5), 0xFF);
                        return;
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((uint)(_dest & 1) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
