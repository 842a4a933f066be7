/*
 * Emulates two short ARM9 Thumb routines on a shared RecompContext. Each takes a record pointer in
 * r0 and an index in r1, and returns in r0 either 0 or an address built from halfword offsets
 * stored in the record. Both return 0 when r0 is 0, or when r1, compared unsigned, is not below
 * the byte at r0+1. Each method adds scheduler cycles per straight-line run and services pending
 * events once at entry. Exits go back through R14, with CPSR bit 5 set from R14 bit 0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// FUN_0202E3E8
            public static void FUN_0202E3E8(RecompContext ctx)
            {
                // __ret is the caller's return address with bit 0 cleared; the exit code compares
                // R14 against it to tell a plain return from any other branch target.
                uint __ret = ctx.R14 & ~1u;
                Recomp.NoteEntry(0x0202E3E8);
                // Unless TakePendingResume(0x0202E400) succeeds, the body runs from the start;
                // when it succeeds, control drops to L_0202E400 and only the zero-return block
                // runs.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202E400))
                {
                    // The count 2 covers the CMP and BEQ of this run; the later counts 3 and 7
                    // likewise match the instructions of each following run.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E3E0, 2, true);
                    Recomp.NoteBlock(ctx, 0x0202E3E8);
                    // Pending scheduler events are serviced once, at entry, before any guest
                    // register or flag changes.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E3E8);
                    // 0x0202E3E8: CMP r0, #0
                    uint __cmp0A = ctx.R0;
                    uint __cmp0B = 0x0;
                    uint __cmp0R = __cmp0A - __cmp0B;
                    ctx.Z = __cmp0R == 0u;
                    // With a zero operand, C is always set and V always clear, so only Z matters
                    // to the BEQ.
                    ctx.C = __cmp0A >= __cmp0B;
                    ctx.V = (int)((__cmp0A ^ __cmp0B) & (__cmp0A ^ __cmp0R)) < 0;
                    // 0x0202E3EA: BEQ 0x0202E400
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E400, true);
                        goto L_0202E400;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E3E0, 3, true);
                    // The byte at r0+1 is the exclusive upper bound for the index in r1.
                    ctx.R2 = Memory.Read8(ctx.R0 + 0x1); // 0x0202E3EC: LDRB r2, [r0, #1]
                    // 0x0202E3EE: CMP r1, r2
                    uint __cmp1A = ctx.R1;
                    uint __cmp1B = ctx.R2;
                    uint __cmp1R = __cmp1A - __cmp1B;
                    // The test is unsigned: r1 equal to or above the bound, including any value
                    // with bit 31 set, sets C and takes the zero-return path.
                    ctx.C = __cmp1A >= __cmp1B;
                    ctx.V = (int)((__cmp1A ^ __cmp1B) & (__cmp1A ^ __cmp1R)) < 0;
                    // 0x0202E3F0: BHS 0x0202E400
                    if (ctx.C)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E400, true);
                        goto L_0202E400;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E3E0, 7, true);
                    ctx.R3 = Loads.Halfword(ctx.R0 + 0x6); // 0x0202E3F2: LDRH r3, [r0, #6]
                    ctx.R2 = ctx.R0 + ctx.R3; // 0x0202E3F4: ADD r2, r0, r3
                    // Example: r0 = 0x02100000, halfword at +6 = 0x10, halfword at 0x02100010 = 8,
                    // r1 = 2: r2 becomes 0x02100014, r1 becomes 16, and r0 returns 0x02100024.
                    ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R3); // 0x0202E3F6: LDRH r0, [r0, r3]
                    ctx.R2 = ctx.R2 + 0x4; // 0x0202E3F8: ADD r2, #4
                    ctx.R1 = ctx.R0 * ctx.R1; // 0x0202E3FA: MUL r1, r0
                    // 0x0202E3FC: ADDS r0, r2, r1
                    uint __addA = ctx.R2;
                    uint __addB = ctx.R1;
                    uint __addR = __addA + __addB;
                    ctx.N = (int)__addR < 0;
                    ctx.Z = __addR == 0u;
                    // C is the unsigned carry, found as the sum wrapping below its first operand;
                    // N, Z, C and V stay as the caller sees them.
                    ctx.C = __addR < __addA;
                    ctx.V = (int)((__addA ^ __addR) & (__addB ^ __addR)) < 0;
                    ctx.R0 = __addR;
                    uint __target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) == 1);
                    // A target other than __ret is routed: to the zero block, to a JumpError if it
                    // lands inside this method's body range, or else through IndirectJump and
                    // TailJump.
                    if ((__target & ~1u) != __ret) { if ((__target & ~1u) == 0x0202E400u) goto L_0202E400; if ((__target & ~1u) - 0x0202E3EAu < 0x1Au) throw Recomp.JumpError("FUN_0202E3E8", 0x0202E3FEu, __target); uint __tr = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, __tr, __ret); }
                    // CPSR bit 5, the Thumb state bit, is set from bit 0 of R14 so the caller
                    // resumes in the mode its return address encodes.
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                // Reached from either failed check or a claimed resume; the loop lets a return
                // target equal to this block re-enter it with continue.
                L_0202E400:
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E400, 2, true);
                    // 0x0202E400: MOVS r0, #0
                    uint __mov = 0x0;
                    // MOVS writes only N and Z here; C and V keep the values left by the earlier
                    // comparison.
                    ctx.N = (int)__mov < 0;
                    ctx.Z = __mov == 0u;
                    ctx.R0 = __mov;
                    uint __target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) == 1);
                    if ((__target & ~1u) != __ret) { if ((__target & ~1u) == 0x0202E400u) continue; if ((__target & ~1u) - 0x0202E3EAu < 0x1Au) throw Recomp.JumpError("FUN_0202E3E8", 0x0202E402u, __target); uint __tr = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, __tr, __ret); }
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
            }

            /// FUN_0202E404
            public static void FUN_0202E404(RecompContext ctx)
            {
                // Same entry, cycle and exit handling as FUN_0202E3E8, with the zero-return block
                // at 0x0202E41C.
                uint __ret = ctx.R14 & ~1u;
                Recomp.NoteEntry(0x0202E404);
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202E41C))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E400, 2, true);
                    Recomp.NoteBlock(ctx, 0x0202E404);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E404);
                    // 0x0202E404: CMP r0, #0
                    uint __cmp0A = ctx.R0;
                    uint __cmp0B = 0x0;
                    uint __cmp0R = __cmp0A - __cmp0B;
                    ctx.Z = __cmp0R == 0u;
                    ctx.C = __cmp0A >= __cmp0B;
                    ctx.V = (int)((__cmp0A ^ __cmp0B) & (__cmp0A ^ __cmp0R)) < 0;
                    // 0x0202E406: BEQ 0x0202E41C
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E41C, true);
                        goto L_0202E41C;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E400, 3, true);
                    // Same bound check as FUN_0202E3E8: r1 must be below this byte, unsigned, or
                    // the result is 0.
                    ctx.R2 = Memory.Read8(ctx.R0 + 0x1); // 0x0202E408: LDRB r2, [r0, #1]
                    // 0x0202E40A: CMP r1, r2
                    uint __cmp1A = ctx.R1;
                    uint __cmp1B = ctx.R2;
                    uint __cmp1R = __cmp1A - __cmp1B;
                    ctx.C = __cmp1A >= __cmp1B;
                    ctx.V = (int)((__cmp1A ^ __cmp1B) & (__cmp1A ^ __cmp1R)) < 0;
                    // 0x0202E40C: BHS 0x0202E41C
                    if (ctx.C)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E41C, true);
                        goto L_0202E41C;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E400, 7, true);
                    // Here the halfword at r0+6 gives a sub-record base, and the halfword at that
                    // base+2 gives a further offset from it.
                    ctx.R2 = Loads.Halfword(ctx.R0 + 0x6); // 0x0202E40E: LDRH r2, [r0, #6]
                    ctx.R2 = ctx.R0 + ctx.R2; // 0x0202E410: ADD r2, r0, r2
                    ctx.R0 = Loads.Halfword(ctx.R2 + 0x2); // 0x0202E412: LDRH r0, [r2, #2]
                    ctx.R2 = ctx.R2 + ctx.R0; // 0x0202E414: ADD r2, r2, r0
                    // Elements are fixed at 16 bytes, so the index is scaled by a shift instead of
                    // a loaded size; r1 of 0x10000000 or more wraps in the shift.
                    ctx.R0 = ctx.R1 << 4; // 0x0202E416: LSL r0, r1, #4
                    // 0x0202E418: ADDS r0, r2, r0
                    uint __addA = ctx.R2;
                    uint __addB = ctx.R0;
                    uint __addR = __addA + __addB;
                    ctx.N = (int)__addR < 0;
                    ctx.Z = __addR == 0u;
                    ctx.C = __addR < __addA;
                    ctx.V = (int)((__addA ^ __addR) & (__addB ^ __addR)) < 0;
                    ctx.R0 = __addR;
                    uint __target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) == 1);
                    // 0x0202E406 plus 0x1A bounds this method's body addresses; a return target in
                    // that range other than the zero block throws JumpError.
                    if ((__target & ~1u) != __ret) { if ((__target & ~1u) == 0x0202E41Cu) goto L_0202E41C; if ((__target & ~1u) - 0x0202E406u < 0x1Au) throw Recomp.JumpError("FUN_0202E404", 0x0202E41Au, __target); uint __tr = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, __tr, __ret); }
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                // Reached from either failed check or a claimed resume for 0x0202E41C; the loop
                // only serves re-entry through continue.
                L_0202E41C:
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E400, 2, true);
                    // 0x0202E41C: MOVS r0, #0
                    uint __mov = 0x0;
                    ctx.N = (int)__mov < 0;
                    ctx.Z = __mov == 0u;
                    ctx.R0 = __mov;
                    uint __target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) == 1);
                    // As in the first method, a target equal to this block repeats it, and any
                    // other non-return target is dispatched indirectly.
                    if ((__target & ~1u) != __ret) { if ((__target & ~1u) == 0x0202E41Cu) continue; if ((__target & ~1u) - 0x0202E406u < 0x1Au) throw Recomp.JumpError("FUN_0202E404", 0x0202E41Eu, __target); uint __tr = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, __tr, __ret); }
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
            }
        }
    }
}
