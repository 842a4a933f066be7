/*
 * Three emulated Thumb routines work on a shared RecompContext, reading and writing memory through
 * M and Loads and adding their cost to Scheduler.Cycles. FUN_0202A604 turns the low three bits of
 * the word its R1 points to into 0 or 1, then calls FUN_0202A620 with R2 = 0 and that pointer in
 * R3. FUN_0202A620 calls FUN_0202A770 on a 32-byte table entry. On a non-zero result it fills the
 * fields 16 bytes past that address from the word at R3, and subtracts a rounded size from
 * counters in a 36-byte global record, keeping a running minimum beside each. FUN_0202A5F0 passes
 * the value it gets in R0 to FUN_02029EF0 and then FUN_0205799C, and returns that same value. Each
 * routine builds a frame on the emulated stack, can resume partway through after an unwinding
 * call, and leaves through the address it pops.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
using LibRecomp;
using NTRModern.ARM9;
using M = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        #region Original Functions
        public static partial class Original
        {
            /// <summary>
            /// Keeps R0 in R4 across both calls, so both callees receive the caller's R0 and it is
            /// also the result; R4 and the return address are saved first and popped at the end.
            /// </summary>
            public static void FUN_0202A5F0(RecompContext ctx)
            {
                Recomp.NoteEntry(33727984u);
                // linkBase is the caller's return address with its Thumb bit cleared; the popped
                // address is compared with it to tell an ordinary return from a redirected one.
                uint linkBase = ctx.R14 & ~1u;
                // When a resume is pending at one of this routine's call sites, control jumps
                // straight to the code after that call, skipping the prologue and the event check.
                if (Recomp.HasPendingResume)
                    {
                        if (Recomp.TakePendingResume(33727992u)) goto L0;
                        if (Recomp.TakePendingResume(33727998u)) goto L1;
                    }
                // Fetch cost for the first block is charged, and any due scheduler events run,
                // before any register or memory changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(33727968u, 4, true); Recomp.NoteBlock(ctx, 33727984u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33727984u);
                {
                    // Pushes R4 and the return address as an 8-byte frame, R4 at the lower
                    // address; SequentialSaving is subtracted for the two-word transfer.
                    uint _orig_sp = ctx.R13;
                    uint _sp = _orig_sp - 8u;
                    M.Write32(_sp + 0, ctx.R4); M.Write32(_sp + 4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, true);
                    ctx.R13 = _orig_sp - 8u;
                }
                {
                    // Adding zero copies R0 into R4 while setting flags: N and Z follow the value,
                    // and C and V always come out false because the result equals the operand.
                    uint _t0 = (uint)ctx.R0;
                    uint _t1 = 0u;
                    uint _t2 = (uint)(((int)_t0) + ((int)_t1));
                    ctx.N = ((int)_t2) < 0; ctx.Z = (_t2 == 0); ctx.C = (_t2 < _t0); ctx.V = ((((int)((_t0 ^ _t2) & (_t1 ^ _t2)))) < 0); ctx.R4 = (_t2);
                }
                // R14 gets the call site's address with bit 0 set, so the callee returns in Thumb
                // state; if unwinding is under way and this site is not the resume point, the
                // routine returns at once without popping its frame.
                Scheduler.Cycles += CPUTiming.JumpCycles(33726192u, true); ctx.R14 = 33727993u; Recomp.PushActiveCall(33727992u); FUN_02029EF0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33727992u)) return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33727968u, 3, true);
                {
                    // R0 is reloaded from R4 so that FUN_0205799C receives the value kept in R4
                    // rather than whatever FUN_02029EF0 left in R0.
                    uint _t0 = (uint)ctx.R4;
                    uint _t1 = 0u;
                    uint _t2 = (uint)(((int)_t0) + ((int)_t1));
                    ctx.N = ((int)_t2) < 0; ctx.Z = (_t2 == 0); ctx.C = (_t2 < _t0); ctx.V = ((((int)((_t0 ^ _t2) & (_t1 ^ _t2)))) < 0); ctx.R0 = (_t2);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true); ctx.R14 = 33727999u; Recomp.PushActiveCall(33727998u); FUN_0205799C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33727998u)) return;
                L1:
                Scheduler.Cycles += 1+CPUTiming.FetchCycles(33727968u, 1, true) + CPUTiming.FetchCycles(33728000u, 1, true);
                {
                    // The routine's result is once more the value held in R4.
                    uint _t0 = (uint)ctx.R4;
                    uint _t1 = 0u;
                    uint _t2 = (uint)(((int)_t0) + ((int)_t1));
                    ctx.N = ((int)_t2) < 0; ctx.Z = (_t2 == 0); ctx.C = (_t2 < _t0); ctx.V = ((((int)((_t0 ^ _t2) & (_t1 ^ _t2)))) < 0); ctx.R0 = (_t2);
                }
                {
                    // Pops R4 and the return address; the address stays in _tmp instead of being
                    // used directly, so the code can check where it leads.
                    uint _sp = ctx.R13;
                    ctx.R4 = M.Read32(_sp + 0); uint _tmp = M.Read32(_sp + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false); ctx.R13 = _sp + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_tmp, (_tmp & 1u) != 0);
                    if ((_tmp & ~1u) != linkBase)
                    {
                        // Unsigned subtraction turns this into a range test: it throws only for
                        // targets from 33727986 up to 33728001, which fall inside this routine's
                        // own code.
                        if ((_tmp & ~1u) - 33727986u < 16u) throw Recomp.JumpError("FUN_0202A5F0", 33728000u, _tmp);
                        // Any other target is passed to IndirectJump, followed by TailJump with
                        // the R14 read before that jump and the caller's linkBase.
                        uint _link = ctx.R14;
                        Recomp.IndirectJump(ctx, _tmp);
                        Recomp.TailJump(ctx, _link, linkBase);
                    }
                    // Bit 5 of CPSR (Thumb state) is replaced by bit 0 of the return address, so an
                    // odd return address leaves Thumb state set.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (_tmp & 1u) << 5, 0xFF);
                }
            }

            /// <summary>
            /// Leaves R0 as it is and sets R1 to 0 when the low three bits of the word at the
            /// incoming R1 equal 5, or to 1 otherwise. It sets R2 to 0 and R3 to the incoming R1,
            /// then returns whatever R0 FUN_0202A620 leaves.
            /// </summary>
            public static void FUN_0202A604(RecompContext ctx)
            {
                Recomp.NoteEntry(33728004u);
                uint linkBase = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                    {
                        // Besides the call site, both branch targets are resume points, so a
                        // resume can re-enter either arm of the 0-or-1 choice.
                        if (Recomp.TakePendingResume(33728022u)) goto L0;
                        if (Recomp.TakePendingResume(33728024u)) goto L1;
                        if (Recomp.TakePendingResume(33728030u)) goto L2;
                    }
                Scheduler.Cycles += CPUTiming.FetchCycles(33728000u, 7, true); Recomp.NoteBlock(ctx, 33728004u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33728004u);
                {
                    uint _orig_sp = ctx.R13;
                    uint _sp = _orig_sp - 8u;
                    // R3 is saved only so it can be restored on return, because it is overwritten
                    // below with the pointer passed to FUN_0202A620.
                    M.Write32(_sp + 0, ctx.R3); M.Write32(_sp + 4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, true);
                    ctx.R13 = _orig_sp - 8u;
                }
                ctx.R3 = ctx.R1;
                ctx.R1 = Loads.Word((uint)ctx.R3);
                // Shifting left then right by 29 keeps bits 0-2 only; for example, a word of 45
                // (binary 101101) gives 5.
                ctx.R1 = (uint)((ctx.R1) << 29);
                ctx.R1 = (uint)((ctx.R1) >> 29);
                {
                    uint _t0 = (uint)ctx.R1;
                    uint _t1 = 5u;
                    // The comparison with 5 sets Z, C and V but not N; only Z is tested below.
                    uint _t2 = (uint)((_t0) - (_t1)); ctx.Z = (_t2 == 0); ctx.C = (_t0 >= _t1); ctx.V = ((((int)((_t0 ^ _t1) & (_t0 ^ _t2)))) < 0);
                }
                // A value equal to 5 branches to L0 and loads 0; any other value loads 1 and jumps
                // past L0 to L1.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33728022u, true); }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33728000u, 2, true);
                    ctx.R1 = 1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33728024u, true); goto L1;
                }
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33728000u, 1, true);
                ctx.R1 = 0u;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33728000u, 3, true);
                {
                    // MOVS R2,#0 leaves N clear and Z set; R2 becomes FUN_0202A620's third
                    // argument.
                    uint _t0 = (uint)0u;
                    ctx.N = ((int)_t0) < 0; ctx.Z = (_t0 == 0); ctx.R2 = (_t0);
                }
                // R0 still holds the caller's value and R3 the pointer taken from R1; whatever
                // FUN_0202A620 leaves in R0 becomes this routine's result.
                Scheduler.Cycles += CPUTiming.JumpCycles(33728032u, true); ctx.R14 = 33728031u; Recomp.PushActiveCall(33728030u); FUN_0202A620(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33728030u)) return;
                L2:
                Scheduler.Cycles += 1+CPUTiming.FetchCycles(33728000u, 1, true);
                {
                    uint _sp = ctx.R13;
                    ctx.R3 = M.Read32(_sp + 0); uint _tmp = M.Read32(_sp + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false); ctx.R13 = _sp + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_tmp, (_tmp & 1u) != 0);
                    if ((_tmp & ~1u) != linkBase)
                    {
                        // A popped address equal to one of the two branch targets continues inside
                        // this routine instead of leaving it.
                        switch (_tmp & ~1u)
                        {
                        case 33728022: goto L0;
                        case 33728024: goto L1;
                        }
                        // Targets from 33728006 up to 33728031 that are not those two labels
                        // throw.
                        if ((_tmp & ~1u) - 33728006u < 26u) throw Recomp.JumpError("FUN_0202A604", 33728030u, _tmp);
                        uint _link = ctx.R14;
                        Recomp.IndirectJump(ctx, _tmp);
                        Recomp.TailJump(ctx, _link, linkBase);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (_tmp & 1u) << 5, 0xFF);
                }
            }

            /// <summary>
            /// Takes R0 as the base of a structure whose words at +12 and +20 are read, R1 as an
            /// entry index, R2 as an extra argument passed on, and R3 as a pointer whose word 0
            /// supplies bit fields and word 1 a size. Returns 0 when FUN_0202A770 returns 0;
            /// otherwise it returns that result plus 16.
            /// </summary>
            public static void FUN_0202A620(RecompContext ctx)
            {
                Recomp.NoteEntry(33728032u);
                uint linkBase = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                    {
                        // There are eight resume points: the return site of the FUN_0202A770 call
                        // plus every branch target, so a resume can enter at any block.
                        if (Recomp.TakePendingResume(33728058u)) goto L0;
                        if (Recomp.TakePendingResume(33728074u)) goto L1;
                        if (Recomp.TakePendingResume(33728154u)) goto L2;
                        if (Recomp.TakePendingResume(33728156u)) goto L3;
                        if (Recomp.TakePendingResume(33728238u)) goto L4;
                        if (Recomp.TakePendingResume(33728240u)) goto L5;
                        if (Recomp.TakePendingResume(33728298u)) goto L6;
                        if (Recomp.TakePendingResume(33728312u)) goto L7;
                    }
                Scheduler.Cycles += CPUTiming.FetchCycles(33728032u, 10, true); Recomp.NoteBlock(ctx, 33728032u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33728032u);
                {
                    uint _orig_sp = ctx.R13;
                    uint _sp = _orig_sp - 24u;
                    // Saves R3-R7 and the return address in a 24-byte frame, with R3 at the lowest
                    // address.
                    M.Write32(_sp + 0, ctx.R3); M.Write32(_sp + 4, ctx.R4); M.Write32(_sp + 8, ctx.R5); M.Write32(_sp + 12, ctx.R6); M.Write32(_sp + 16, ctx.R7); M.Write32(_sp + 20, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, true);
                    ctx.R13 = _orig_sp - 24u;
                }
                // The arguments move into saved registers first: R7 takes the source pointer, R6
                // the incoming R0 and R12 the incoming R2. R4 starts at 0, the result returned on
                // the failure path.
                ctx.R7 = ctx.R3;
                ctx.R5 = Loads.Word((uint)(ctx.R7 + 4u));
                ctx.R6 = ctx.R0;
                ctx.R0 = ctx.R1;
                ctx.R1 = 7u;
                ctx.R4 = 0u;
                ctx.R12 = ctx.R2;
                {
                    // This is TST R5,#7: a size that is already a multiple of 8 keeps its value.
                    uint _t0 = (uint)(ctx.R1 & ctx.R5);
                    ctx.Z = (_t0 == 0);
                }
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33728058u, true); }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33728032u, 3, true);
                    ctx.R1 = 7u;
                    // Clearing the low three bits and adding 8 rounds the size up to the next
                    // multiple of 8; for example, 13 becomes 8 + 8 = 16.
                    ctx.R5 = ((ctx.R5) & ~(ctx.R1));
                    ctx.R5 = (uint)((ctx.R5) + (8u));
                }
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33728032u, 3, true) + CPUTiming.FetchCycles(33728064u, 5, true);
                ctx.R1 = Loads.Word((uint)(ctx.R6 + 12u));
                // Entries in the table at [R6+12] are 32 bytes wide, so index 1 gives the table
                // address plus 32.
                ctx.R0 = (uint)((ctx.R0) << 5);
                ctx.R0 = (uint)((ctx.R1) + (ctx.R0));
                // Each constant load charges a word-read cost at the given address before the
                // constant is placed in the register.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33728316u);
                // FUN_0202A770 receives the entry address in R0, this constant in R1, the rounded
                // size in R2 and the incoming R2 in R3.
                ctx.R1 = 34783916u;
                {
                    uint _t0 = (uint)ctx.R5;
                    uint _t1 = 0u;
                    uint _t2 = (uint)(((int)_t0) + ((int)_t1));
                    ctx.N = ((int)_t2) < 0; ctx.Z = (_t2 == 0); ctx.C = (_t2 < _t0); ctx.V = ((((int)((_t0 ^ _t2) & (_t1 ^ _t2)))) < 0); ctx.R2 = (_t2);
                }
                ctx.R3 = ctx.R12;
                // The R0 it returns decides the rest: zero skips every store after the OR below,
                // and the routine then returns 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(33728368u, true); ctx.R14 = 33728075u; Recomp.PushActiveCall(33728074u); FUN_0202A770(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33728074u)) return;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33728064u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33728320u);
                ctx.R3 = 34768592u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33728324u);
                ctx.R2 = 34740284u;
                // The word at one fixed address gains the set bits of the word at another,
                // whatever FUN_0202A770 returned.
                ctx.R1 = Loads.Word((uint)ctx.R3);
                ctx.R2 = Loads.Word((uint)ctx.R2);
                ctx.R1 = (uint)((ctx.R1) | (ctx.R2));
                M.Write32((uint)(ctx.R3), (uint)(ctx.R1));
                {
                    uint _t0 = (uint)ctx.R0;
                    ctx.Z = (_t0 == 0);
                }
                // A zero result goes straight to L7, with R4 still 0.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33728312u, true); goto L7; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33728064u, 3, true) + CPUTiming.FetchCycles(33728096u, 16, true) + CPUTiming.FetchCycles(33728128u, 6, true);
                // From here on, R4 is the result plus 16; the fields below are written relative to
                // it, and it is also the value returned.
                ctx.R4 = ctx.R0;
                ctx.R1 = 1u;
                ctx.R4 = (uint)((ctx.R4) + (16u));
                // The halfword at result+16 becomes 1 and the byte at result+18 becomes 0; R1
                // keeps the 1 for later use as the base of 1 << 17.
                M.Write16((uint)(ctx.R0 + 16u), (ushort)(ctx.R1));
                ctx.R2 = 0u;
                M.Write8((uint)(ctx.R4 + 2u), (byte)(ctx.R2));
                ctx.R3 = Loads.Halfword((uint)(ctx.R4 + 6u));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33728328u);
                // These four read-modify-write steps clear bit 10, bit 11, bits 12-13 and bits
                // 14-15 of the halfword at R4+6, each mask being the complement of those bits;
                // bits 0-9 are set by the copies below.
                ctx.R2 = 4294966271u;
                ctx.R2 = (uint)((ctx.R2) & (ctx.R3));
                M.Write16((uint)(ctx.R4 + 6u), (ushort)(ctx.R2));
                ctx.R3 = Loads.Halfword((uint)(ctx.R4 + 6u));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33728332u);
                ctx.R2 = 4294965247u;
                ctx.R2 = (uint)((ctx.R2) & (ctx.R3));
                M.Write16((uint)(ctx.R4 + 6u), (ushort)(ctx.R2));
                ctx.R3 = Loads.Halfword((uint)(ctx.R4 + 6u));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33728336u);
                ctx.R2 = 4294955007u;
                ctx.R2 = (uint)((ctx.R2) & (ctx.R3));
                M.Write16((uint)(ctx.R4 + 6u), (ushort)(ctx.R2));
                ctx.R3 = Loads.Halfword((uint)(ctx.R4 + 6u));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33728340u);
                ctx.R2 = 4294918143u;
                ctx.R2 = (uint)((ctx.R2) & (ctx.R3));
                M.Write16((uint)(ctx.R4 + 6u), (ushort)(ctx.R2));
                // The word at R6+20 has to be read here, because R6 is reused as scratch further
                // down.
                ctx.R2 = Loads.Word((uint)(ctx.R6 + 20u));
                {
                    uint _t0 = (uint)ctx.R2;
                    ctx.Z = (_t0 == 0);
                }
                // When [R6+20] is zero, or the word at result+8 is below 109445120, that word is
                // used as it is; otherwise it is first lowered by 131072.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33728154u, true); }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33728128u, 4, true);
                    ctx.R3 = Loads.Word((uint)(ctx.R0 + 8u));
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33728344u);
                    ctx.R2 = 109445120u;
                    {
                        uint _t0 = (uint)ctx.R3;
                        uint _t1 = (uint)ctx.R2;
                        ctx.C = (_t0 >= _t1);
                    }
                    if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(33728154u, true); }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33728128u, 3, true);
                        // R1 still holds 1, so this forms 131072 without a literal load.
                        ctx.R1 = (uint)((ctx.R1) << 17);
                        ctx.R1 = (uint)((ctx.R3) - (ctx.R1));
                        Scheduler.Cycles += CPUTiming.JumpCycles(33728156u, true); goto L3;
                    }
                }
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33728128u, 1, true);
                ctx.R1 = Loads.Word((uint)(ctx.R0 + 8u));
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(33728128u, 2, true) + CPUTiming.FetchCycles(33728160u, 16, true) + CPUTiming.FetchCycles(33728192u, 16, true) + CPUTiming.FetchCycles(33728224u, 5, true);
                // The right shift by 3 divides by 8, and the halfword store keeps only the low 16
                // bits; for example, 4096 is stored as 512.
                ctx.R1 = (uint)((ctx.R1) >> 3);
                M.Write16((uint)(ctx.R4 + 4u), (ushort)(ctx.R1));
                // Bits 0-2 of the halfword at R4+6 are replaced by bits 0-2 of the word at R7; the
                // paired 16-bit shifts only zero-extend and leave the 3-bit value unchanged.
                ctx.R1 = Loads.Halfword((uint)(ctx.R4 + 6u));
                ctx.R2 = 7u;
                ctx.R1 = ((ctx.R1) & ~(ctx.R2));
                ctx.R2 = Loads.Word((uint)ctx.R7);
                ctx.R3 = (uint)((ctx.R2) << 29);
                ctx.R3 = (uint)((ctx.R3) >> 29);
                ctx.R3 = (uint)((ctx.R3) << 16);
                ctx.R6 = (uint)((ctx.R3) >> 16);
                ctx.R3 = 7u;
                ctx.R3 = (uint)((ctx.R3) & (ctx.R6));
                ctx.R1 = (uint)((ctx.R1) | (ctx.R3));
                M.Write16((uint)(ctx.R4 + 6u), (ushort)(ctx.R1));
                ctx.R1 = Loads.Halfword((uint)(ctx.R4 + 6u));
                // Bits 3-5 (mask 56) are replaced the same way: shifting by 26 then 29 isolates
                // bits 3-5 of the source word, and shifting by 29 then 26 puts them back at bits
                // 3-5.
                ctx.R3 = 56u;
                ctx.R1 = ((ctx.R1) & ~(ctx.R3));
                ctx.R3 = (uint)((ctx.R2) << 26);
                ctx.R3 = (uint)((ctx.R3) >> 29);
                ctx.R3 = (uint)((ctx.R3) << 16);
                ctx.R3 = (uint)((ctx.R3) >> 16);
                ctx.R3 = (uint)((ctx.R3) << 29);
                ctx.R3 = (uint)((ctx.R3) >> 26);
                ctx.R1 = (uint)((ctx.R1) | (ctx.R3));
                M.Write16((uint)(ctx.R4 + 6u), (ushort)(ctx.R1));
                ctx.R3 = Loads.Halfword((uint)(ctx.R4 + 6u));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33728348u);
                // The mask clears bits 6-8, and the shifts by 23 and 29 carry bits 6-8 of the
                // source word into the same place.
                ctx.R1 = 4294966847u;
                ctx.R1 = (uint)((ctx.R1) & (ctx.R3));
                ctx.R3 = (uint)((ctx.R2) << 23);
                ctx.R3 = (uint)((ctx.R3) >> 29);
                ctx.R3 = (uint)((ctx.R3) << 16);
                ctx.R3 = (uint)((ctx.R3) >> 16);
                ctx.R3 = (uint)((ctx.R3) << 29);
                ctx.R3 = (uint)((ctx.R3) >> 23);
                ctx.R1 = (uint)((ctx.R1) | (ctx.R3));
                M.Write16((uint)(ctx.R4 + 6u), (ushort)(ctx.R1));
                // Bit 9 of the source word is extracted into R1 and Z; the branch below turns it
                // into 1 or 0 in R3.
                ctx.R1 = (uint)((ctx.R2) << 22);
                {
                    uint _v = (uint)((ctx.R1) >> 31);
                    ctx.Z = (_v == 0);
                    ctx.R1 = _v;
                }
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33728238u, true); }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33728224u, 2, true);
                    ctx.R3 = 1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33728240u, true); goto L5;
                }
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33728224u, 1, true);
                ctx.R3 = 0u;
                L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(33728224u, 8, true) + CPUTiming.FetchCycles(33728256u, 13, true);
                ctx.R2 = Loads.Halfword((uint)(ctx.R4 + 6u));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33728352u);
                // The mask clears bit 9, and R3 shifted left 31 then right 22 sets it again when
                // R3 is 1. Bits 0-9 of the halfword now equal bits 0-9 of [R7], and bits 10-15 are
                // zero.
                ctx.R1 = 4294966783u;
                ctx.R2 = (uint)((ctx.R2) & (ctx.R1));
                ctx.R1 = (uint)((ctx.R3) << 16);
                ctx.R1 = (uint)((ctx.R1) >> 16);
                ctx.R1 = (uint)((ctx.R1) << 31);
                ctx.R1 = (uint)((ctx.R1) >> 22);
                ctx.R1 = (uint)((ctx.R1) | (ctx.R2));
                M.Write16((uint)(ctx.R4 + 6u), (ushort)(ctx.R1));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33728356u);
                ctx.R1 = 34783872u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33728360u);
                ctx.R3 = 34783936u;
                // The word at 34783872 is read twice: its low byte goes to result+19, and its
                // value times 36 selects a 36-byte record in the array at 34783936; for example, 2
                // gives the array address plus 72.
                ctx.R2 = Loads.Word((uint)ctx.R1);
                M.Write8((uint)(ctx.R4 + 3u), (byte)(ctx.R2));
                ctx.R2 = Loads.Word((uint)ctx.R1);
                ctx.R1 = 36u;
                ctx.R1 = (uint)(((int)((ctx.R2) * (ctx.R1))));
                ctx.R2 = Loads.Word((uint)(ctx.R0 + 8u));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33728364u);
                ctx.R0 = 109182976u;
                ctx.R1 = (uint)((ctx.R3) + (ctx.R1));
                {
                    // An unsigned comparison of the word at result+8 with 109182976 picks which
                    // field pair is reduced: below it, +12 and +24 are used; at or above it, +16
                    // and +28.
                    uint _t0 = (uint)ctx.R2;
                    uint _t1 = (uint)ctx.R0;
                    ctx.C = (_t0 >= _t1);
                }
                if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(33728298u, true); }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33728256u, 3, true) + CPUTiming.FetchCycles(33728288u, 3, true);
                    // The field at +12 is reduced by the rounded size; for example, 100 minus 16
                    // gives 96.
                    ctx.R0 = Loads.Word((uint)(ctx.R1 + 12u));
                    ctx.R2 = (uint)((ctx.R0) - (ctx.R5));
                    M.Write32((uint)(ctx.R1 + 12u), (uint)(ctx.R2));
                    ctx.R0 = Loads.Word((uint)(ctx.R1 + 24u));
                    {
                        uint _t0 = (uint)ctx.R0;
                        uint _t1 = (uint)ctx.R2;
                        uint _t2 = (uint)((_t0) - (_t1)); ctx.Z = (_t2 == 0); ctx.C = (_t0 >= _t1);
                    }
                    // The branch is taken when [R1+24] is at or below the new value (unsigned), so
                    // +24 is overwritten only with a smaller value; for example, 120 becomes 96.
                    if (!ctx.C || ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33728312u, true); goto L7; }
                    Scheduler.Cycles += CPUTiming.FetchCycles(33728288u, 2, true);
                    M.Write32((uint)(ctx.R1 + 24u), (uint)(ctx.R2));
                    Scheduler.Cycles += CPUTiming.JumpCycles(33728312u, true); goto L7;
                }
                L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33728288u, 6, true);
                // Same subtraction and minimum update, this time on the fields at +16 and +28.
                ctx.R0 = Loads.Word((uint)(ctx.R1 + 16u));
                ctx.R2 = (uint)((ctx.R0) - (ctx.R5));
                M.Write32((uint)(ctx.R1 + 16u), (uint)(ctx.R2));
                ctx.R0 = Loads.Word((uint)(ctx.R1 + 28u));
                {
                    uint _t0 = (uint)ctx.R0;
                    uint _t1 = (uint)ctx.R2;
                    uint _t2 = (uint)((_t0) - (_t1)); ctx.Z = (_t2 == 0); ctx.C = (_t0 >= _t1);
                }
                if (!ctx.C || ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33728312u, true); }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33728288u, 1, true);
                    M.Write32((uint)(ctx.R1 + 28u), (uint)(ctx.R2));
                }
                // Every path meets at L7; the loop body runs once and ends with break.
                L7:
                while (true)
                {
                    Scheduler.Cycles += 1+CPUTiming.FetchCycles(33728288u, 2, true);
                    {
                        // Copying R4 into R0 returns 0 on the zero path and the result plus 16
                        // otherwise.
                        uint _t0 = (uint)ctx.R4;
                        uint _t1 = 0u;
                        uint _t2 = (uint)(((int)_t0) + ((int)_t1));
                        ctx.N = ((int)_t2) < 0; ctx.Z = (_t2 == 0); ctx.C = (_t2 < _t0); ctx.V = ((((int)((_t0 ^ _t2) & (_t1 ^ _t2)))) < 0); ctx.R0 = (_t2);
                    }
                    {
                        uint _sp = ctx.R13;
                        ctx.R3 = M.Read32(_sp + 0); ctx.R4 = M.Read32(_sp + 4); ctx.R5 = M.Read32(_sp + 8); ctx.R6 = M.Read32(_sp + 12); ctx.R7 = M.Read32(_sp + 16); uint _tmp = M.Read32(_sp + 20); Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, false); ctx.R13 = _sp + 24u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_tmp, (_tmp & 1u) != 0);
                        if ((_tmp & ~1u) != linkBase)
                        {
                            // A popped address that matches a label in this routine resumes at
                            // that label.
                            switch (_tmp & ~1u)
                            {
                            case 33728058: goto L0;
                            case 33728154: goto L2;
                            case 33728156: goto L3;
                            case 33728238: goto L4;
                            case 33728240: goto L5;
                            case 33728298: goto L6;
                            case 33728312: goto L7;
                            }
                            // Other targets from 33728034 up to 33728367 throw.
                            if ((_tmp & ~1u) - 33728034u < 334u) throw Recomp.JumpError("FUN_0202A620", 33728314u, _tmp);
                            uint _link = ctx.R14;
                            Recomp.IndirectJump(ctx, _tmp);
                            Recomp.TailJump(ctx, _link, linkBase);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (_tmp & 1u) << 5, 0xFF);
                    }
                    break;
                }
            }

        }
        #endregion
    }
}
