/*
 * Four small routines that read header fields of a structure addressed by R0 and return either a
 * derived address or 0 in R0. Each starts the same way: it records entry, saves R14 with bit 0
 * cleared as the expected return address, resumes at a queued label if one is pending, charges
 * fetch cycles and services scheduler events once Scheduler.Cycles reaches NextEvent. The bodies
 * load halfword offsets, add them back to R0 to form addresses, and bound an index in R1 against a
 * byte count in the header. A null R0 or an out-of-range index yields 0. Each exit emulates mov
 * pc, lr, then either returns, jumps to a local label or hands off to IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R0 points at a structure whose halfword at +0xC is an offset to a small table at R3 = R0
        /// + offset. If the halfword at +0xE is not 1, the result is R0 + the word at R3+4. If it
        /// is 1, the word at R0 must equal the constant below, and the result is R0 + the word at
        /// R3, or 0 when it does not match. Example: R0=0x02100000, [+0xC]=0x20, [+0xE]=2 gives
        /// R3=0x02100020 and returns R0 plus the word at 0x02100024.
        /// </summary>
        public static void FUN_0201EA34(RecompContext ctx)
        {
            Recomp.NoteEntry(0x201EA34);
            // Bit 0 is masked off so this matches the masked targets compared at each exit,
            // whichever state bit LR carries.
            uint returnAddress = ctx.R14 & ~1u;
            // A pending resume enters straight at a mid-function label, skipping the entry cycle
            // charge and NoteBlock; the labels add their own fetch cost.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x201EA4C)) goto L_0x0201EA4C;
                if (Recomp.TakePendingResume(0x201EA50)) goto L_0x0201EA50;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33679904U, 5, true);
            Recomp.NoteBlock(ctx, 0x201EA34);
            // Events are serviced before the first instruction, so their handlers see the
            // registers as they were on entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x201EA34);
            // ldrh r1, [r0, #0xc]
            ctx.R1 = Loads.Halfword(ctx.R0 + (uint)0xC);
            // add r3, r0, r1
            ctx.R3 = (ctx.R0 + ctx.R1);
            // ldrh r1, [r0, #0xe]
            ctx.R1 = Loads.Halfword(ctx.R0 + (uint)0xE);
            // cmp r1, #1
            {
                // Only Z is updated because the bne that follows reads nothing else.
                uint _r = ctx.R1 - 1u;
                ctx.Z = (_r == 0);
            }
            // bne 0x201ea50
            if (!ctx.Z)
            { Scheduler.Cycles += CPUTiming.JumpCycles(0x201EA50U, true); goto L_0x0201EA50; }
            // Charges the fall-through instructions, split across two fetch regions.
            Scheduler.Cycles += CPUTiming.FetchCycles(33679904U, 1, true) + CPUTiming.FetchCycles(33679936U, 3, true);
            // ldr r2, [r0]
            ctx.R2 = Loads.Word(ctx.R0 + (uint)0x0);
            // Extra cost of the literal-pool read that supplies the constant loaded next.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x201EA58U);
            // ldr r1, =0x30585442
            ctx.R1 = 0x30585442u;
            // cmp r2, r1
            {
                // Full compare: C means R2 >= R1 unsigned, and V is set when the signed
                // subtraction overflows, i.e. the operands differ in sign and the result's sign
                // differs from R2's.
                uint _x = ctx.R2, _y = ctx.R1, _r = _x - _y;
                ctx.Z = (_r == 0);
                ctx.C = (_x >= _y);
                ctx.V = ((int)((_x ^ _y) & (_x ^ _r))) < 0;
            }
            // bne 0x201ea4c
            if (!ctx.Z)
            { Scheduler.Cycles += CPUTiming.JumpCycles(0x201EA4CU, true); goto L_0x0201EA4C; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33679936U, 3, true);
            // ldr r1, [r3]
            ctx.R1 = Loads.Word(ctx.R3 + (uint)0x0);
            // add r0, r0, r1
            {
                // C is the carry out, detected when the 32-bit sum wraps below _x; V is set when
                // both operands share a sign that the result lacks.
                uint _x = ctx.R0, _y = ctx.R1, _r = (_x + _y);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0);
                ctx.C = (_r < _x);
                ctx.V = ((int)((_x ^ _r) & (_y ^ _r))) < 0;
                ctx.R0 = _r;
            }
            // mov pc, lr
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // The usual case: LR still holds the address saved on entry, so the code below
                // simply returns.
                if ((target & ~1u) != returnAddress)
                {
                    // An LR pointing at one of this function's own labels continues there instead
                    // of leaving.
                    switch (target & ~1u)
                    {
                        case 0x201EA4C: goto L_0x0201EA4C;
                        case 0x201EA50: goto L_0x0201EA50;
                    }
                    // Unsigned wraparound makes this one test cover the range 0x201EA36 up to
                    // 0x201EA5B; an address below the start wraps to a huge value and fails the
                    // test. Any other target inside the function is not a known label, so it
                    // raises an error naming this exit's address.
                    if ((target & ~1u) - 0x201EA36u < 38u) throw Recomp.JumpError("FUN_0201EA34", 0x201EA4Au, target);
                    // R14 is copied before IndirectJump runs so that TailJump receives the value
                    // LR held at this exit.
                    uint n = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, n, returnAddress);
                }
                // Clears CPSR bit 5 and sets it from LR bit 0, so the state bit follows the return
                // target.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            // Reached when the word at R0 does not match the constant; R0 returns 0.
            L_0x0201EA4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33679936U, 2, true);
            // movs r0, #0
            {
                uint _r = 0u;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0);
                ctx.R0 = _r;
            }
            // mov pc, lr
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != returnAddress)
                {
                    switch (target & ~1u)
                    {
                        case 0x201EA4C: goto L_0x0201EA4C;
                        case 0x201EA50: goto L_0x0201EA50;
                    }
                    if ((target & ~1u) - 0x201EA36u < 38u) throw Recomp.JumpError("FUN_0201EA34", 0x201EA4Eu, target);
                    uint n = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, n, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            // Reached when the halfword at +0xE is not 1; the table's second word is used as the
            // offset.
            L_0x0201EA50:
            Scheduler.Cycles += CPUTiming.FetchCycles(33679936U, 3, true);
            // ldr r1, [r3, #4]
            ctx.R1 = Loads.Word(ctx.R3 + (uint)0x4);
            // add r0, r0, r1
            {
                uint _x = ctx.R0, _y = ctx.R1, _r = (_x + _y);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0);
                ctx.C = (_r < _x);
                ctx.V = ((int)((_x ^ _r) & (_y ^ _r))) < 0;
                ctx.R0 = _r;
            }
            // mov pc, lr
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != returnAddress)
                {
                    switch (target & ~1u)
                    {
                        case 0x201EA4C: goto L_0x0201EA4C;
                        case 0x201EA50: goto L_0x0201EA50;
                    }
                    if ((target & ~1u) - 0x201EA36u < 38u) throw Recomp.JumpError("FUN_0201EA34", 0x201EA54u, target);
                    uint n = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, n, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }

        /// <summary>
        /// R0 is a structure pointer and R1 an index. R0 is rebased by the word found at R0 +
        /// halfword[R0+0xC]. An entry is then selected from a block at R4 = R0+8, and the result is
        /// R0 + the word held in that entry. It returns 0 for a null R0, a null R4, an index at or
        /// above byte[R0+9], or a null entry pointer.
        /// </summary>
        public static void FUN_0201EA5C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x201EA5C);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x201EA82)) goto L_0x0201EA82;
                if (Recomp.TakePendingResume(0x201EA84)) goto L_0x0201EA84;
                if (Recomp.TakePendingResume(0x201EA90)) goto L_0x0201EA90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33679936U, 2, true) + CPUTiming.FetchCycles(33679968U, 1, true);
            Recomp.NoteBlock(ctx, 0x201EA5C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x201EA5C);
            // push {r3, r4}
            {
                // The stack is lowered by 8 first, R3 is stored at the new SP and R4 at SP+4, and
                // R13 is updated only after both writes. This matches the order the pops read
                // back.
                uint sp = ((ctx.R13 - (uint)4 * (uint)2));
                {
                    Memory.Write32((uint)(sp + (uint)((uint)4 * (uint)0)), ctx.R3);
                    Memory.Write32((uint)(sp + (uint)((uint)4 * (uint)1)), ctx.R4);
                }
                // The sequential-access saving for the two consecutive stores is subtracted from
                // the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
                ctx.R13 = sp;
            }
            // cmp r0, #0
            {
                // R0 is tested only after the push, so the null path must also pop, which
                // L_0x0201EA90 does.
                uint _x = ctx.R0, _y = ((uint)0), _r = _x - _y;
                ctx.Z = (_r == 0);
                ctx.C = (_x >= _y);
                ctx.V = ((int)((_x ^ _y) & (_x ^ _r))) < 0;
            }
            // beq 0x201ea90
            if (ctx.Z)
            { Scheduler.Cycles += CPUTiming.JumpCycles(0x201EA90U, true); goto L_0x0201EA90; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33679968U, 6, true);
            // ldrh r2, [r0, #0xc]
            ctx.R2 = Loads.Halfword(ctx.R0 + (uint)0xC);
            // ldr r2, [r0, r2]
            ctx.R2 = Loads.Word(ctx.R0 + ctx.R2);
            // add r0, r0, r2
            ctx.R0 = (ctx.R0 + ctx.R2);
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // adds r4, r4, #8
            {
                // Z is set only if R0+8 wraps to 0, that is when the rebased R0 is 0xFFFFFFF8.
                uint _r = ctx.R4 + 8u;
                ctx.Z = (_r == 0);
                ctx.R4 = _r;
            }
            // beq 0x201ea82
            if (ctx.Z)
            { Scheduler.Cycles += CPUTiming.JumpCycles(0x201EA82U, true); goto L_0x0201EA82; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33679968U, 3, true);
            // ldrb r2, [r0, #9]
            ctx.R2 = Memory.Read8(ctx.R0 + (uint)0x9);
            // cmp r1, r2
            ctx.C = (ctx.R1 >= ctx.R2);
            // bhs 0x201ea82
            if (ctx.C)
            { Scheduler.Cycles += CPUTiming.JumpCycles(0x201EA82U, true); goto L_0x0201EA82; }
            // Entry address = R4 + h + 4 + R1 * size, where h is the halfword at R0+0xE and size
            // is the halfword at R4+h. Example: R0=0x02100100, h=0x10, size=8, R1=2 gives
            // R3=0x0210011C and R1=0x0210012C.
            Scheduler.Cycles += CPUTiming.FetchCycles(33679968U, 6, true) + CPUTiming.FetchCycles(33680000U, 1, true);
            // ldrh r2, [r0, #0xe]
            ctx.R2 = Loads.Halfword(ctx.R0 + (uint)0xE);
            // add r3, r4, r2
            ctx.R3 = (ctx.R4 + ctx.R2);
            // ldrh r2, [r4, r2]
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R2);
            // add r3, r3, #4
            ctx.R3 = (ctx.R3 + ((uint)4));
            // mul r1, r2, r1
            ctx.R1 = ctx.R2 * ctx.R1;
            // add r1, r3, r1
            ctx.R1 = (ctx.R3 + ctx.R1);
            // b 0x201ea84
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201EA84U, true);
                goto L_0x0201EA84;
            }
            // Both failure checks land here with R1 cleared, and the zero test at L_0x0201EA84
            // then routes them to the 0 return.
            L_0x0201EA82:
            Scheduler.Cycles += CPUTiming.FetchCycles(33680000U, 1, true);
            // mov r1, #0
            ctx.R1 = (0);
            // Join point: R1 holds either an entry address or 0.
            L_0x0201EA84:
            Scheduler.Cycles += CPUTiming.FetchCycles(33680000U, 2, true);
            // cmp r1, #0
            {
                uint _x = ctx.R1, _y = ((uint)0), _r = _x - _y;
                ctx.Z = (_r == 0);
                ctx.C = (_x >= _y);
                ctx.V = ((int)((_x ^ _y) & (_x ^ _r))) < 0;
            }
            // beq 0x201ea90
            if (ctx.Z)
            { Scheduler.Cycles += CPUTiming.JumpCycles(0x201EA90U, true); goto L_0x0201EA90; }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33680000U, 4, true);
            // ldr r1, [r1]
            ctx.R1 = Loads.Word(ctx.R1 + (uint)0x0);
            // add r0, r0, r1
            {
                uint _x = ctx.R0, _y = ctx.R1, _r = (_x + _y);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0);
                ctx.C = (_r < _x);
                ctx.V = ((int)((_x ^ _r) & (_y ^ _r))) < 0;
                ctx.R0 = _r;
            }
            // pop {r3, r4}
            {
                // Restores R3 and R4 from where the entry push saved them and releases the 8
                // bytes, leaving SP as it was on entry.
                uint sp = ctx.R13;
                {
                    ctx.R3 = (Memory.Read32((uint)(sp + (uint)((uint)4 * (uint)0))));
                    ctx.R4 = (Memory.Read32((uint)(sp + (uint)((uint)4 * (uint)1))));
                }
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
                ctx.R13 = sp + ((uint)4 * (uint)2);
            }
            // mov pc, lr
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != returnAddress)
                {
                    switch (target & ~1u)
                    {
                        case 0x201EA82: goto L_0x0201EA82;
                        case 0x201EA84: goto L_0x0201EA84;
                        case 0x201EA90: goto L_0x0201EA90;
                    }
                    // Targets from 0x201EA5E up to 0x201EA95 that are not one of the three labels
                    // are rejected as jumps into the middle of the function.
                    if ((target & ~1u) - 0x201EA5Eu < 56u) throw Recomp.JumpError("FUN_0201EA5C", 0x201EA8Eu, target);
                    uint n = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, n, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            // Reached for a null R0, a null R4, an out-of-range index or a null entry. It returns
            // 0 and still pops, because the push ran before the first test.
            L_0x0201EA90:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33680000U, 3, true);
            // movs r0, #0
            {
                uint _r = 0u;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0);
                ctx.R0 = _r;
            }
            // pop {r3, r4}
            {
                uint sp = ctx.R13;
                {
                    ctx.R3 = (Memory.Read32((uint)(sp + (uint)((uint)4 * (uint)0))));
                    ctx.R4 = (Memory.Read32((uint)(sp + (uint)((uint)4 * (uint)1))));
                }
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
                ctx.R13 = sp + ((uint)4 * (uint)2);
            }
            // mov pc, lr
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != returnAddress)
                {
                    switch (target & ~1u)
                    {
                        case 0x201EA82: goto L_0x0201EA82;
                        case 0x201EA84: goto L_0x0201EA84;
                        case 0x201EA90: goto L_0x0201EA90;
                    }
                    if ((target & ~1u) - 0x201EA5Eu < 56u) throw Recomp.JumpError("FUN_0201EA5C", 0x201EA94u, target);
                    uint n = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, n, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }

        /// <summary>
        /// Returns R0 + halfword[R0+8] + R1*16, i.e. record R1 of a table of 16-byte records. It
        /// returns 0 when R0 is null or when R1 &gt;= the byte count at R0+6. Example:
        /// R0=0x02200000, [+8]=0x40, R1=3 returns 0x02200070.
        /// </summary>
        public static void FUN_0201EA98(RecompContext ctx)
        {
            Recomp.NoteEntry(0x201EA98);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x201EAAC)) goto L_0x0201EAAC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33680000U, 2, true);
            Recomp.NoteBlock(ctx, 0x201EA98);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x201EA98);
            // cmp r0, #0
            {
                uint _x = ctx.R0, _y = ((uint)0), _r = _x - _y;
                ctx.Z = (_r == 0);
                ctx.C = (_x >= _y);
                ctx.V = ((int)((_x ^ _y) & (_x ^ _r))) < 0;
            }
            // beq 0x201eaac
            if (ctx.Z)
            { Scheduler.Cycles += CPUTiming.JumpCycles(0x201EAACU, true); goto L_0x0201EAAC; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33680000U, 2, true) + CPUTiming.FetchCycles(33680032U, 1, true);
            // ldrb r2, [r0, #6]
            ctx.R2 = Memory.Read8(ctx.R0 + (uint)0x6);
            // cmp r1, r2
            {
                // Z is left as set by the null test because bhs reads only C, which is true when
                // R1 >= count unsigned, so an empty table (count 0) always returns 0.
                uint _x = ctx.R1, _y = ctx.R2, _r = _x - _y;
                ctx.C = (_x >= _y);
                ctx.V = ((int)((_x ^ _y) & (_x ^ _r))) < 0;
            }
            // bhs 0x201eaac
            if (ctx.C)
            { Scheduler.Cycles += CPUTiming.JumpCycles(0x201EAACU, true); goto L_0x0201EAAC; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33680032U, 5, true);
            // ldrh r2, [r0, #8]
            ctx.R2 = Loads.Halfword(ctx.R0 + (uint)0x8);
            // add r2, r0, r2
            ctx.R2 = (ctx.R0 + ctx.R2);
            // lsl r0, r1, #4
            ctx.R0 = (ctx.R1 << 4);
            // add r0, r2, r0
            {
                uint _x = ctx.R2, _y = ctx.R0, _r = (_x + _y);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0);
                ctx.C = (_r < _x);
                ctx.V = ((int)((_x ^ _r) & (_y ^ _r))) < 0;
                ctx.R0 = _r;
            }
            // mov pc, lr
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != returnAddress)
                {
                    // With one local label a direct comparison replaces the switch used by the
                    // other routines.
                    if ((target & ~1u) == 0x201EAACu) goto L_0x0201EAAC;
                    // Rejects other targets from 0x201EA9A up to 0x201EAAF.
                    if ((target & ~1u) - 0x201EA9Au < 22u) throw Recomp.JumpError("FUN_0201EA98", 0x201EAAAu, target);
                    uint n = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, n, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            // Shared exit for a null pointer or an out-of-range index.
            L_0x0201EAAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33680032U, 2, true);
            // movs r0, #0
            {
                uint _r = 0u;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0);
                ctx.R0 = _r;
            }
            // mov pc, lr
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != returnAddress)
                {
                    if ((target & ~1u) == 0x201EAACu) goto L_0x0201EAAC;
                    if ((target & ~1u) - 0x201EA9Au < 22u) throw Recomp.JumpError("FUN_0201EA98", 0x201EAAEu, target);
                    uint n = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, n, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }

        /// <summary>
        /// Same lookup as FUN_0201EA98 but for a second table: the count byte is at R0+7, and the
        /// table offset is the halfword at R0+0xA. Example: R0=0x02200000, [+0xA]=0x80, R1=1 with a
        /// count of 2 returns 0x02200090. R1=2 with the same count returns 0.
        /// </summary>
        public static void FUN_0201EAB0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x201EAB0);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x201EAC4)) goto L_0x0201EAC4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33680032U, 2, true);
            Recomp.NoteBlock(ctx, 0x201EAB0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x201EAB0);
            // cmp r0, #0
            {
                uint _x = ctx.R0, _y = ((uint)0), _r = _x - _y;
                ctx.Z = (_r == 0);
                ctx.C = (_x >= _y);
                ctx.V = ((int)((_x ^ _y) & (_x ^ _r))) < 0;
            }
            // beq 0x201eac4
            if (ctx.Z)
            { Scheduler.Cycles += CPUTiming.JumpCycles(0x201EAC4U, true); goto L_0x0201EAC4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33680032U, 3, true);
            // ldrb r2, [r0, #7]
            ctx.R2 = Memory.Read8(ctx.R0 + (uint)0x7);
            // cmp r1, r2
            {
                // As in FUN_0201EA98, only C and V are computed because bhs reads only C.
                uint _x = ctx.R1, _y = ctx.R2, _r = _x - _y;
                ctx.C = (_x >= _y);
                ctx.V = ((int)((_x ^ _y) & (_x ^ _r))) < 0;
            }
            // bhs 0x201eac4
            if (ctx.C)
            { Scheduler.Cycles += CPUTiming.JumpCycles(0x201EAC4U, true); goto L_0x0201EAC4; }
            // Charges the remaining instructions, which span two fetch regions.
            Scheduler.Cycles += CPUTiming.FetchCycles(33680032U, 3, true) + CPUTiming.FetchCycles(33680064U, 2, true);
            // ldrh r2, [r0, #0xa]
            ctx.R2 = Loads.Halfword(ctx.R0 + (uint)0xA);
            // add r2, r0, r2
            ctx.R2 = (ctx.R0 + ctx.R2);
            // lsl r0, r1, #4
            ctx.R0 = (ctx.R1 << 4);
            // add r0, r2, r0
            {
                uint _x = ctx.R2, _y = ctx.R0, _r = (_x + _y);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0);
                ctx.C = (_r < _x);
                ctx.V = ((int)((_x ^ _r) & (_y ^ _r))) < 0;
                ctx.R0 = _r;
            }
            // mov pc, lr
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != returnAddress)
                {
                    // Only one local label exists, so a direct comparison suffices.
                    if ((target & ~1u) == 0x201EAC4u) goto L_0x0201EAC4;
                    // Targets from 0x201EAB2 up to 0x201EAC7 other than that label are rejected as
                    // invalid jumps into this function.
                    if ((target & ~1u) - 0x201EAB2u < 22u) throw Recomp.JumpError("FUN_0201EAB0", 0x201EAC2u, target);
                    uint n = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, n, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            // Shared exit for a null pointer or an index at or above the count byte; R0 returns 0.
            L_0x0201EAC4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33680064U, 2, true);
            // movs r0, #0
            {
                uint _r = 0u;
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0);
                ctx.R0 = _r;
            }
            // mov pc, lr
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != returnAddress)
                {
                    if ((target & ~1u) == 0x201EAC4u) goto L_0x0201EAC4;
                    if ((target & ~1u) - 0x201EAB2u < 22u) throw Recomp.JumpError("FUN_0201EAB0", 0x201EAC6u, target);
                    uint n = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, n, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
