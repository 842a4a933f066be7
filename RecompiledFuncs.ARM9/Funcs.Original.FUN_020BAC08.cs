/*
 * Takes a structure pointer in R0 and an object pointer in R1, and reads the signed halfword at
 * offset 4 of the object as a 1-based index. For an index of 1 to 4, it finds the matching 12-byte
 * entry in a table that starts 8 bytes into the block pointed to by the word at offset 16 of the
 * R0 structure. It then calls FUN_020CFF2C with the object and that entry, and FUN_020D0004 with
 * the object and R1 = 1. Any other index skips both calls, and R0 is still 4 at return. R4, which
 * carries the object pointer across the calls, and LR are saved on entry and restored by the one
 * pop at the end.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

        /// <summary>
        /// Function at 0x020bac08. Size: 46 bytes.
        /// Callees: FUN_020cff2c, FUN_020d0004
        /// </summary>
        [RecompiledFunction("mm3", "FUN_020BAC08")]
        public static void FUN_020BAC08(RecompContext ctx) {
            // 34319368 is 0x020BAC08, the entry address, written in decimal.
            Recomp.NoteEntry(34319368);
            {
                uint returnTarget = ctx.R14 & ~0x1u;
                // There are two resume points, one after each call. A pending id 34319404
                // continues before the FUN_020D0004 setup; 34319412 goes straight to the pop.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34319404)) goto L_020BAC2C;
                    if (Recomp.TakePendingResume(34319412)) goto L_020BAC34;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAC00u, 7, true); // @ $020bac08
                Recomp.NoteBlock(ctx, 0x020BAC08);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BAC08);
                // @ $020bac08 push { r4, lr }
                {
                    // Frame of two words: R4 at [R13] and LR at [R13 + 4], read back in that order
                    // by the pop.
                    uint r13_377 = ctx.R13;
                    uint r13_378 = r13_377 - 8;
                    Memory.Write32(r13_378, ctx.R4); // @ $020bac08
                    Memory.Write32(r13_378 + 4, ctx.R14); // @ $020bac08
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_378, 2, true);
                    ctx.R13 = r13_377 - 8;
                }
                // @ $020bac0a mov r2, r0
                ctx.R2 = ctx.R0;
                // @ $020bac0c mov r4, r1
                ctx.R4 = ctx.R1;
                // @ $020bac0e mov r0, #4
                ctx.R0 = 4u;
                {
                    // @ $020bac10 ldrsh r1, [r4, r0]
                    ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);  // @ $020bac10
                    // @ $020bac12 cmp r1, #1
                    {
                        // R1 holds the sign-extended index. blt skips both calls when it is below
                        // 1; for example, 0 gives 0 - 1 = -1, with N set and V clear.
                        uint op1_311 = ctx.R1;
                        uint op2_279 = 1;
                        uint res_308 = op1_311 - op2_279;
                        ctx.N = ((int)res_308) < 0;
                        ctx.Z = res_308 == 0;
                        ctx.C = op1_311 >= op2_279;
                        ctx.V = ((((op1_311 ^ op2_279) & (op1_311 ^ res_308)) >> 31) & 1) != 0u;
                        // @ $020bac14 blt $020bac34
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BAC34u, true);
                            goto L_020BAC34;
                        }
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAC00u, 2, true); // @ $020bac16
                    // @ $020bac16 cmp r1, #4
                    {
                        // bgt skips both calls when the index is above 4. 5 - 4 = 1 leaves Z, N
                        // and V clear, so the branch is taken; 4 gives Z set and falls through.
                        uint op1_303 = ctx.R1;
                        uint op2_273 = 4;
                        uint res_300 = op1_303 - op2_273;
                        ctx.N = ((int)res_300) < 0;
                        ctx.Z = res_300 == 0;
                        ctx.C = op1_303 >= op2_273;
                        ctx.V = ((((op1_303 ^ op2_273) & (op1_303 ^ res_300)) >> 31) & 1) != 0u;
                        // @ $020bac18 bgt $020bac34
                        if (!ctx.Z && ctx.N == ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BAC34u, true);
                            goto L_020BAC34;
                        }
                    }
                    // From here the index is known to be 1 to 4.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAC00u, 3, true) + CPUTiming.FetchCycles(0x020BAC20u, 6, true); // @ $020bac1a
                    // @ $020bac1a ldr r3, [r2, #0x10]
                    ctx.R3 = Loads.Word(ctx.R2 + 16u);                // @ $020bac1a
                    // @ $020bac1c sub r2, r1, #1
                    {
                        // Turns the 1-based index into a 0-based one. The Thumb sub, add and mul
                        // here all set flags, but those writes are left out because add r1, r3, r1
                        // below overwrites all four flags before anything reads them.
                        uint op1_285 = ctx.R1;
                        uint op2_252 = 1;
                        ctx.R2 = op1_285 - op2_252;
                    }
                    // @ $020bac1e mov r1, #0xc
                    ctx.R1 = 12;
                    // @ $020bac20 add r3, #8
                    {
                        uint op1_291 = ctx.R3;
                        uint op2_259 = 8;
                        ctx.R3 = op1_291 + op2_259;
                    }
                    // @ $020bac22 mul r1, r2
                    {
                        // Scales by the 12-byte entry size. With the index limited to 1 to 4, the
                        // offset is 0, 12, 24 or 36, so the 32-bit product cannot overflow.
                        uint res_276 = ctx.R2 * ctx.R1;
                        ctx.R1 = res_276;
                    }
                    // @ $020bac24 add r0, r4, #0
                    ctx.R0 = ctx.R4;
                    // @ $020bac26 add r1, r3, r1
                    {
                        // Entry address = word at [R0 + 16] + 8 + 12 * (index - 1). For example,
                        // index 3 with a word of 0x02200000 gives 0x02200000 + 8 + 24 =
                        // 0x02200020.
                        uint op1_294 = ctx.R3;
                        uint op2_262 = ctx.R1;
                        uint res_281 = op1_294 + op2_262;
                        ctx.N = ((int)res_281) < 0;
                        ctx.Z = res_281 == 0;
                        ctx.C = res_281 < op1_294;
                        ctx.V = (((op1_294 ^ res_281) & (op2_262 ^ res_281)) >> 31) != 0;
                        ctx.R1 = res_281;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFF2Cu, true); // @ $020bac28
                    // @ $020bac28 bl $020cff2c
                    ctx.R14 = 0x020BAC2Du;
                    // If FUN_020CFF2C ends in an unwind, the function returns, unless TryResumeAt
                    // accepts 34319404; then execution continues at L_020BAC2C.
                    Recomp.PushActiveCall(34319404);
                    Funcs.FUN_020CFF2C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319404)) return;
                }
            L_020BAC2C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAC20u, 4, true); // @ $020bac2c
                // @ $020bac2c add r0, r4, #0
                {
                    // R0 = object again for FUN_020D0004. C and V are always false for an add of
                    // zero, and mov r1, #1 then leaves N clear and Z clear.
                    uint op1_296 = ctx.R4;
                    uint op2_264 = 0;
                    uint res_283 = op1_296 + op2_264;
                    ctx.C = res_283 < op1_296;
                    ctx.V = (((op1_296 ^ res_283) & (op2_264 ^ res_283)) >> 31) != 0;
                    ctx.R0 = res_283;
                }
                // @ $020bac2e mov r1, #1
                {
                    uint r1_201 = 1;
                    ctx.N = ((int)r1_201) < 0;
                    ctx.Z = ((int)r1_201) == 0;
                    ctx.R1 = r1_201;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0004u, true); // @ $020bac30
                // @ $020bac30 bl $020d0004
                ctx.R14 = 0x020BAC35u;
                Recomp.PushActiveCall(34319412);
                Funcs.FUN_020D0004(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319412)) return;
            L_020BAC34:
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAC20u, 1, true);
                // @ $020bac34 pop { r4, pc }
                uint popTarget;
                {
                    // Both paths reach this pop: either after the calls, or from the range checks
                    // with R0 still 4 and R1 the out-of-range index.
                    ctx.R4 = Memory.Read32(ctx.R13);                  // @ $020bac34
                    popTarget = Memory.Read32(ctx.R13 + 4);      // @ $020bac34
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                    ctx.R13 = ctx.R13 + 8;                            // @ $020bac34
                    Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                    // A popped address of 0x020BAC34 repeats the pop. Others from 0x020BAC0A up to
                    // 0x020BAC35 throw JumpError; for example, 0x020BAC2C - 0x020BAC0A = 34 < 44.
                    // Remaining mismatches go to IndirectJump and then TailJump with the current
                    // R14 and the caller's return address.
                    if ((popTarget & ~0x1u) != returnTarget) {
                        if ((popTarget & ~0x1u) == 0x020BAC34u) goto L_020BAC34;
                        if ((popTarget & ~0x1u) - 34319370u < 44u) throw Recomp.JumpError("FUN_020BAC08", 0x020BAC34u, popTarget);
                        uint jumpTarget = ctx.R14;
                        Recomp.IndirectJump(ctx, popTarget);
                        Recomp.TailJump(ctx, jumpTarget, returnTarget);
                    }
                }
                // The Thumb bit (0x20) is set from bit 0 of the return address, and the other CPSR
                // bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popTarget & 1) << 5), 0xFF);
            }
        }
    }
}
