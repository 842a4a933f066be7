/*
 * Maps the value in R0 to a bucket index. It compares R0, as a signed number, against the doubling
 * thresholds 8, 16, 32, 64, 128, 256, 512 and 1024. It returns in R0 the position of the first
 * threshold that R0 does not exceed, or 0xff when R0 exceeds all of them. Each step charges fetch
 * and branch cycles to the shared Scheduler, sets the ctx condition flags as the compare would,
 * then either falls through to the next step or returns through R14. A pending resume, or an R14
 * that points back at one of the eight step labels, enters the method midway at that step, while a
 * return target elsewhere inside the routine's address range raises JumpError.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;

using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads R0 and R14. Writes R0, the N/Z/C/V flags and the CPSR T bit. R2 is also
        /// overwritten on paths that reach 0x02023f4c, and R1 on paths that reach 0x02023f58.
        /// </summary>
        public static void FUN_02023F24(RecompContext ctx)
        {
            NoteEntry(0x02023f24);

            // Entry LR.
            var ret = ctx.R14 & ~1u;

            // Resolve pending indirect-return target (if any).
            if (HasPendingResume)
            {
                // The first TakePendingResume call that returns true picks the label. On that path
                // the entry cycle charge, NoteBlock and the event check below are all skipped.
                if (TakePendingResume(0x02023f2c)) goto ResumeAt02023f2c;
                if (TakePendingResume(0x02023f34)) goto ResumeAt02023f34;
                if (TakePendingResume(0x02023f3c)) goto ResumeAt02023f3c;
                if (TakePendingResume(0x02023f44)) goto ResumeAt02023f44;
                if (TakePendingResume(0x02023f4c)) goto ResumeAt02023f4c;
                if (TakePendingResume(0x02023f58)) goto ResumeAt02023f58;
                if (TakePendingResume(0x02023f62)) goto ResumeAt02023f62;
                if (TakePendingResume(0x02023f6c)) goto ResumeAt02023f6c;
            }

            // Charges the fetch of the two instructions in this first block, the cmp and the bgt.
            Scheduler.Cycles += FetchCycles(0x02023f20, 2, true);
            NoteBlock(ctx, 0x02023f24);
            // Pending scheduler events are serviced only here at entry, not between the later
            // steps and not on a resumed entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02023f24);

            // cmp r0, #8
            {
                // The subtraction wraps in uint, so one result value yields both the unsigned
                // carry and the signed flags.
                var a = ctx.R0;
                var b = 8u;
                var result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = a >= b;
                // V is set when a and b differ in sign and the result's sign differs from a's. For
                // R0 = 0x80000000, the result is 0x7FFFFFF8, so N is clear but V is set. N != V
                // makes bgt fail, so a negative R0 returns 0.
                ctx.V = ((int)((a ^ b) & (a ^ result))) < 0;
            }

            // bgt 0x02023f2c
            if (!ctx.Z && ctx.N == ctx.V)
            {
                // There is no goto here: taking the branch means falling through into
                // ResumeAt02023f2c below, and this line only adds the branch-taken cost.
                Scheduler.Cycles += JumpCycles(0x02023f2c, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x02023f20, 2, true);

                // Returns 0 when R0 <= 8 as a signed value, including zero and every negative
                // value. Only N and Z are updated, as a flag-setting move does, so C and V keep
                // the results of the compare.
                ctx.R0 = 0; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
                // bx lr
                {
                    var tgt = ctx.R14;
                    Scheduler.Cycles += JumpCycles(tgt, ((tgt) & 1) != 0);

                    // In an ordinary return R14 still equals the entry link address, so this block
                    // is skipped and the method simply returns.
                    if ((tgt & ~1u) != ret)
                    {
                        // A target that is one of this routine's step labels is run inline by
                        // jumping back to that label with the current registers.
                        switch (tgt & ~1u)
                        {
                            case 0x02023f2c: goto ResumeAt02023f2c;
                            case 0x02023f34: goto ResumeAt02023f34;
                            case 0x02023f3c: goto ResumeAt02023f3c;
                            case 0x02023f44: goto ResumeAt02023f44;
                            case 0x02023f4c: goto ResumeAt02023f4c;
                            case 0x02023f58: goto ResumeAt02023f58;
                            case 0x02023f62: goto ResumeAt02023f62;
                            case 0x02023f6c: goto ResumeAt02023f6c;
                        }
                        // This is an unsigned range test, so it accepts exactly 0x02023f26 through
                        // 0x02023f6f. A lower target wraps around, for example 0x02023f20 -
                        // 0x02023f26 = 0xFFFFFFFA, fails the test and is treated as external.
                        if (((tgt & ~1u) - 0x02023f26) < 0x4a)
                        {
                            // The second argument is the address of this bx instruction: cmp at
                            // 0x02023f24, bgt at 0x26, the move at 0x28, bx at 0x2a.
                            throw JumpError("FUN_02023F24", 0x02023f2A, target: tgt);
                        }
                        // R14 is read before IndirectJump runs, so TailJump gets the value this
                        // return used even if the jump changes ctx.R14.
                        var retTarget = ctx.R14;
                        // The target lies outside this routine, so control is handed to
                        // IndirectJump. TailJump then receives both the captured R14 and the entry
                        // link address.
                        IndirectJump(ctx, tgt);
                        TailJump(ctx, retTarget, ret);
                    }

                    // Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit, as bx does when it
                    // picks the instruction set from the low bit of the target.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14) & 1u) << 5), 0xFF);
                    return;
                }
            }

// Reached when R0 > 8, either by falling through from the branch-taken path or by a resume.
ResumeAt02023f2c:
            Scheduler.Cycles += FetchCycles(0x02023f20, 2, true);

            // cmp r0, #0x10
            {
                var a = ctx.R0;
                var b = 0x10u;
                var result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result))) < 0;
            }

            // bgt 0x02023f34
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02023f34, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x02023f20, 2, true);

                // Returns 1 for R0 in 9..16, with the same return dispatch as above.
                ctx.R0 = 1; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
                // bx lr
                {
                    var tgt = ctx.R14;
                    Scheduler.Cycles += JumpCycles(tgt, ((tgt) & 1) != 0);

                    if ((tgt & ~1u) != ret)
                    {
                        switch (tgt & ~1u)
                        {
                            case 0x02023f2c: goto ResumeAt02023f2c;
                            case 0x02023f34: goto ResumeAt02023f34;
                            case 0x02023f3c: goto ResumeAt02023f3c;
                            case 0x02023f44: goto ResumeAt02023f44;
                            case 0x02023f4c: goto ResumeAt02023f4c;
                            case 0x02023f58: goto ResumeAt02023f58;
                            case 0x02023f62: goto ResumeAt02023f62;
                            case 0x02023f6c: goto ResumeAt02023f6c;
                        }
                        if (((tgt & ~1u) - 0x02023f26) < 0x4a)
                        {
                            // Reports the bx at 0x02023f32.
                            throw JumpError("FUN_02023F24", 0x02023f32, target: tgt);
                        }
                        var retTarget = ctx.R14;
                        IndirectJump(ctx, tgt);
                        TailJump(ctx, retTarget, ret);
                    }

                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14) & 1u) << 5), 0xFF);
                    return;
                }
            }

// Reached when R0 > 16.
ResumeAt02023f34:
            Scheduler.Cycles += FetchCycles(0x02023f20, 2, true);

            // cmp r0, #0x20
            {
                var a = ctx.R0;
                var b = 0x20u;
                var result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result))) < 0;
            }

            // bgt 0x02023f3c
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02023f3c, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x02023f20, 2, true);

                // Returns 2 for R0 in 17..32.
                ctx.R0 = 2; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
                // bx lr
                {
                    var tgt = ctx.R14;
                    Scheduler.Cycles += JumpCycles(tgt, ((tgt) & 1) != 0);

                    if ((tgt & ~1u) != ret)
                    {
                        switch (tgt & ~1u)
                        {
                            case 0x02023f2c: goto ResumeAt02023f2c;
                            case 0x02023f34: goto ResumeAt02023f34;
                            case 0x02023f3c: goto ResumeAt02023f3c;
                            case 0x02023f44: goto ResumeAt02023f44;
                            case 0x02023f4c: goto ResumeAt02023f4c;
                            case 0x02023f58: goto ResumeAt02023f58;
                            case 0x02023f62: goto ResumeAt02023f62;
                            case 0x02023f6c: goto ResumeAt02023f6c;
                        }
                        if (((tgt & ~1u) - 0x02023f26) < 0x4a)
                        {
                            // Reports the bx at 0x02023f3a.
                            throw JumpError("FUN_02023F24", 0x02023f3a, target: tgt);
                        }
                        var retTarget = ctx.R14;
                        IndirectJump(ctx, tgt);
                        TailJump(ctx, retTarget, ret);
                    }

                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14) & 1u) << 5), 0xFF);
                    return;
                }
            }

// Reached when R0 > 32.
ResumeAt02023f3c:
            Scheduler.Cycles += FetchCycles(0x02023f20, 2, true);

            // cmp r0, #0x40
            {
                var a = ctx.R0;
                var b = 0x40u;
                var result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result))) < 0;
            }

            // bgt 0x02023f44
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02023f44, true);
            }
            else
            {
                // The fetch address steps up by 0x20 because the move and the bx here sit at
                // 0x02023f40 and 0x02023f42.
                Scheduler.Cycles += FetchCycles(0x02023f20 + 0x20, 2, true);

                // Returns 3 for R0 in 33..64.
                ctx.R0 = 3; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
                // bx lr
                {
                    var tgt = ctx.R14;
                    Scheduler.Cycles += JumpCycles(tgt, ((tgt) & 1) != 0);

                    if ((tgt & ~1u) != ret)
                    {
                        switch (tgt & ~1u)
                        {
                            case 0x02023f2c: goto ResumeAt02023f2c;
                            case 0x02023f34: goto ResumeAt02023f34;
                            case 0x02023f3c: goto ResumeAt02023f3c;
                            case 0x02023f44: goto ResumeAt02023f44;
                            case 0x02023f4c: goto ResumeAt02023f4c;
                            case 0x02023f58: goto ResumeAt02023f58;
                            case 0x02023f62: goto ResumeAt02023f62;
                            case 0x02023f6c: goto ResumeAt02023f6c;
                        }
                        if (((tgt & ~1u) - 0x02023f26) < 0x4a)
                        {
                            throw JumpError("FUN_02023F24", 0x02023f42, target: tgt);
                        }
                        var retTarget = ctx.R14;
                        IndirectJump(ctx, tgt);
                        TailJump(ctx, retTarget, ret);
                    }

                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14) & 1u) << 5), 0xFF);
                    return;
                }
            }

// Reached when R0 > 64.
ResumeAt02023f44:
            Scheduler.Cycles += FetchCycles(0x02023f20 + 0x20, 2, true);

            // cmp r0, #0x80
            {
                var a = ctx.R0;
                var b = 0x80u;
                var result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result))) < 0;
            }

            // bgt 0x02023f4c
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02023f4c, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x02023f20 + 0x20, 2, true);

                // Returns 4 for R0 in 65..128. For example, R0 = 100 passes 8, 16, 32 and 64 but
                // not 128, and ends here.
                ctx.R0 = 4; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
                // bx lr
                {
                    var tgt = ctx.R14;
                    Scheduler.Cycles += JumpCycles(tgt, ((tgt) & 1) != 0);

                    if ((tgt & ~1u) != ret)
                    {
                        switch (tgt & ~1u)
                        {
                            case 0x02023f2c: goto ResumeAt02023f2c;
                            case 0x02023f34: goto ResumeAt02023f34;
                            case 0x02023f3c: goto ResumeAt02023f3c;
                            case 0x02023f44: goto ResumeAt02023f44;
                            case 0x02023f4c: goto ResumeAt02023f4c;
                            case 0x02023f58: goto ResumeAt02023f58;
                            case 0x02023f62: goto ResumeAt02023f62;
                            case 0x02023f6c: goto ResumeAt02023f6c;
                        }
                        if (((tgt & ~1u) - 0x02023f26) < 0x4a)
                        {
                            throw JumpError("FUN_02023F24", 0x02023f4a, target: tgt);
                        }
                        var retTarget = ctx.R14;
                        IndirectJump(ctx, tgt);
                        TailJump(ctx, retTarget, ret);
                    }

                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14) & 1u) << 5), 0xFF);
                    return;
                }
            }

ResumeAt02023f4c:
            Scheduler.Cycles += FetchCycles(0x02023f20 + 0x20, 4, true);

            // cmp r0, #0x100
            {
                // Builds 256 as 1 << 8 because the constant goes through a register. R2 keeps this
                // value so the next two steps can derive 512 and 1024 from it.
                ctx.R2 = 1; ctx.R2 = ctx.R2 << 8;
                var a = ctx.R0;
                var b = ctx.R2;
                var result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result))) < 0;
            }

            // bgt 0x02023f58
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02023f58, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x02023f20 + 0x20, 2, true);

                // Returns 5 for R0 in 129..256. The caller also sees R2 = 256.
                ctx.R0 = 5; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
                // bx lr
                {
                    var tgt = ctx.R14;
                    Scheduler.Cycles += JumpCycles(tgt, ((tgt) & 1) != 0);

                    if ((tgt & ~1u) != ret)
                    {
                        switch (tgt & ~1u)
                        {
                            case 0x02023f2c: goto ResumeAt02023f2c;
                            case 0x02023f34: goto ResumeAt02023f34;
                            case 0x02023f3c: goto ResumeAt02023f3c;
                            case 0x02023f44: goto ResumeAt02023f44;
                            case 0x02023f4c: goto ResumeAt02023f4c;
                            case 0x02023f58: goto ResumeAt02023f58;
                            case 0x02023f62: goto ResumeAt02023f62;
                            case 0x02023f6c: goto ResumeAt02023f6c;
                        }
                        if (((tgt & ~1u) - 0x02023f26) < 0x4a)
                        {
                            throw JumpError("FUN_02023F24", 0x02023f56, target: tgt);
                        }
                        var retTarget = ctx.R14;
                        IndirectJump(ctx, tgt);
                        TailJump(ctx, retTarget, ret);
                    }

                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14) & 1u) << 5), 0xFF);
                    return;
                }
            }

// Reached when R0 > 256.
ResumeAt02023f58:
            Scheduler.Cycles += FetchCycles(0x02023f20 + 0x20, 3, true);

            // lsl r1, r2, #1
            ctx.R1 = ctx.R2 << 1;

            // cmp r0, r1
            {
                // Compares against R1 = R2 << 1, which is 512 on the straight path. A resume at
                // this label uses whatever R2 holds at that moment.
                var a = ctx.R0;
                var b = ctx.R1;
                var result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result))) < 0;
            }

            // bgt 0x02023f62
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02023f62, true);
            }
            else
            {
                // The cost is split across two fetch regions because the move at 0x02023f5e falls
                // below 0x02023f60 and the bx at 0x02023f60 does not.
                Scheduler.Cycles += FetchCycles(0x02023f20 + 0x20, 1, true) + FetchCycles(0x02023f20 + 0x40, 1, true);

                // Returns 6 for R0 in 257..512.
                ctx.R0 = 6; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
                // bx lr
                {
                    var tgt = ctx.R14;
                    Scheduler.Cycles += JumpCycles(tgt, ((tgt) & 1) != 0);

                    if ((tgt & ~1u) != ret)
                    {
                        switch (tgt & ~1u)
                        {
                            case 0x02023f2c: goto ResumeAt02023f2c;
                            case 0x02023f34: goto ResumeAt02023f34;
                            case 0x02023f3c: goto ResumeAt02023f3c;
                            case 0x02023f44: goto ResumeAt02023f44;
                            case 0x02023f4c: goto ResumeAt02023f4c;
                            case 0x02023f58: goto ResumeAt02023f58;
                            case 0x02023f62: goto ResumeAt02023f62;
                            case 0x02023f6c: goto ResumeAt02023f6c;
                        }
                        if (((tgt & ~1u) - 0x02023f26) < 0x4a)
                        {
                            // Reports the bx at 0x02023f60.
                            throw JumpError("FUN_02023F24", 0x02023f60, target: tgt);
                        }
                        var retTarget = ctx.R14;
                        IndirectJump(ctx, tgt);
                        TailJump(ctx, retTarget, ret);
                    }

                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14) & 1u) << 5), 0xFF);
                    return;
                }
            }

// Reached when R0 > 512.
ResumeAt02023f62:
            Scheduler.Cycles += FetchCycles(0x02023f20 + 0x40, 3, true);

            // lsl r1, r2, #2
            ctx.R1 = ctx.R2 << 2;

            // cmp r0, r1
            {
                // Compares against R1 = R2 << 2, which is 1024 when R2 is 256.
                var a = ctx.R0;
                var b = ctx.R1;
                var result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result))) < 0;
            }

            // bgt 0x02023f6c
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02023f6c, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x02023f20 + 0x40, 2, true);

                // Returns 7 for R0 in 513..1024. For example, R0 = 1024 is not greater than 1024,
                // so it returns 7 rather than 0xff.
                ctx.R0 = 7; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
                // bx lr
                {
                    var tgt = ctx.R14;
                    Scheduler.Cycles += JumpCycles(tgt, ((tgt) & 1) != 0);

                    if ((tgt & ~1u) != ret)
                    {
                        switch (tgt & ~1u)
                        {
                            case 0x02023f2c: goto ResumeAt02023f2c;
                            case 0x02023f34: goto ResumeAt02023f34;
                            case 0x02023f3c: goto ResumeAt02023f3c;
                            case 0x02023f44: goto ResumeAt02023f44;
                            case 0x02023f4c: goto ResumeAt02023f4c;
                            case 0x02023f58: goto ResumeAt02023f58;
                            case 0x02023f62: goto ResumeAt02023f62;
                            case 0x02023f6c: goto ResumeAt02023f6c;
                        }
                        if (((tgt & ~1u) - 0x02023f26) < 0x4a)
                        {
                            // Reports the bx at 0x02023f6a.
                            throw JumpError("FUN_02023F24", 0x02023f6a, target: tgt);
                        }
                        var retTarget = ctx.R14;
                        IndirectJump(ctx, tgt);
                        TailJump(ctx, retTarget, ret);
                    }

                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14) & 1u) << 5), 0xFF);
                    return;
                }
            }

// Reached only when R0 > 1024 as a signed value, or by a resume at this label.
ResumeAt02023f6c:
            Scheduler.Cycles += FetchCycles(0x02023f20 + 0x40, 2, true);

            // mov r0, #0xff
            ctx.R0 = 0xffu;
            // The result 0xff leaves both N and Z clear. For example, R0 = 5000 passes every
            // compare and returns 0xff.
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;

            // bx lr
            {
                var tgt = ctx.R14;
                Scheduler.Cycles += JumpCycles(tgt, ((tgt) & 1) != 0);

                // The final return uses the same dispatch as the earlier ones, so an R14 pointing
                // at a step label loops back into the routine.
                if ((tgt & ~1u) != ret)
                {
                    switch (tgt & ~1u)
                    {
                        case 0x02023f2c: goto ResumeAt02023f2c;
                        case 0x02023f34: goto ResumeAt02023f34;
                        case 0x02023f3c: goto ResumeAt02023f3c;
                        case 0x02023f44: goto ResumeAt02023f44;
                        case 0x02023f4c: goto ResumeAt02023f4c;
                        case 0x02023f58: goto ResumeAt02023f58;
                        case 0x02023f62: goto ResumeAt02023f62;
                        case 0x02023f6c: goto ResumeAt02023f6c;
                    }
                    if (((tgt & ~1u) - 0x02023f26) < 0x4a)
                    {
                        // Reports the bx at 0x02023f6e, the last instruction in the checked range.
                        throw JumpError("FUN_02023F24", 0x02023f6e, target: tgt);
                    }
                    var retTarget = ctx.R14;
                    IndirectJump(ctx, tgt);
                    // Same hand-off as the earlier returns: IndirectJump runs the external target,
                    // then TailJump gets the captured R14 and the entry address.
                    TailJump(ctx, retTarget, ret);
                }

                // Sets the Thumb bit from R14's low bit before the method returns to its C#
                // caller.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14) & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
