/*
 * Reads the signed halfword at offset 4 of the structure pointed to by R1. Only when it lies
 * between 17 and 20 inclusive does it call FUN_020D0680, with R0 = that structure and R1 = 0. Any
 * other value, negative ones included, skips the call and returns with R0 holding the loaded
 * halfword. R3 and LR are saved in an 8-byte frame on entry and restored by the single pop that
 * both paths reach.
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
        /// Function at 0x020babf0. Size: 24 bytes.
        /// Callees: FUN_020d0680
        /// </summary>
        [RecompiledFunction("mm3", "FUN_020BABF0")]
        public static void FUN_020BABF0(RecompContext ctx) {
            // 34319344 is 0x020BABF0, this function's address, written in decimal.
            Recomp.NoteEntry(34319344);
            {
                uint returnTarget = ctx.R14 & ~0x1u;
                // The only resume point is the pop after the call, so a pending resume with id
                // 34319366 (0x020BAC06) skips straight to the epilogue.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34319366)) goto L_020BAC06;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BABE0u, 5, true); // @ $020babf0
                Recomp.NoteBlock(ctx, 0x020BABF0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BABF0);
                // @ $020babf0 push { r3, lr }
                {
                    uint r13_201 = ctx.R13;
                    uint r13_202 = r13_201 - 8;
                    // R3 is stored only to be restored by the pop; nothing in the body reads the
                    // saved word.
                    Memory.Write32(r13_202, ctx.R3); // @ $020babf0
                    Memory.Write32(r13_202 + 4, ctx.R14); // @ $020babf0
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_202, 2, true);
                    ctx.R13 = r13_201 - 8;
                }
                // @ $020babf2 mov r0, #4
                ctx.R0 = 4u;
                {
                    // @ $020babf4 ldrsh r0, [r1, r0]
                    ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);  // @ $020babf4
                    // @ $020babf6 cmp r0, #0x11
                    {
                        // The halfword was sign-extended, so raw values 0x8000 and up compare as
                        // negative. blt is taken when N != V. For 16, 16 - 17 = -1 gives N set and
                        // V clear, so the call is skipped. For 17 the result is 0, N equals V, and
                        // execution continues.
                        uint op1_226 = ctx.R0;
                        uint op2_192 = 17;
                        uint res_223 = op1_226 - op2_192;
                        ctx.N = ((int)res_223) < 0;
                        ctx.Z = res_223 == 0;
                        ctx.C = op1_226 >= op2_192;
                        ctx.V = ((((op1_226 ^ op2_192) & (op1_226 ^ res_223)) >> 31) & 1) != 0u;
                        // @ $020babf8 blt $020bac06
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BAC06u, true);
                            goto L_020BAC06;
                        }
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BABE0u, 2, true); // @ $020babfa
                    // @ $020babfa cmp r0, #0x14
                    {
                        // bgt needs Z clear and N == V. 21 - 20 = 1 leaves N and V both clear and
                        // jumps past the call. 20 gives Z set and 18 gives N set with V clear, so
                        // both fall through.
                        uint op1_215 = ctx.R0;
                        uint op2_181 = 20;
                        uint res_212 = op1_215 - op2_181;
                        ctx.N = ((int)res_212) < 0;
                        ctx.Z = res_212 == 0;
                        ctx.C = op1_215 >= op2_181;
                        ctx.V = ((((op1_215 ^ op2_181) & (op1_215 ^ res_212)) >> 31) & 1) != 0u;
                        // @ $020babfc bgt $020bac06
                        if (!ctx.Z && ctx.N == ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BAC06u, true);
                            goto L_020BAC06;
                        }
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BABE0u, 1, true) + CPUTiming.FetchCycles(0x020BAC00u, 3, true); // @ $020babfe
                    // @ $020babfe add r0, r1, #0
                    {
                        // R0 = R1, the structure pointer, as the first argument. N and Z are not
                        // written here because the mov r1, #0 below sets them.
                        uint op1_230 = ctx.R1;
                        uint op2_196 = 0;
                        uint res_227 = op1_230 + op2_196;
                        ctx.C = res_227 < op1_230;
                        ctx.V = (((op1_230 ^ res_227) & (op2_196 ^ res_227)) >> 31) != 0;
                        ctx.R0 = res_227;
                    }
                    // @ $020bac00 mov r1, #0
                    {
                        uint r1_140 = 0;
                        ctx.N = ((int)r1_140) < 0;
                        ctx.Z = ((int)r1_140) == 0;
                        ctx.R1 = r1_140;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0680u, true); // @ $020bac02
                    // @ $020bac02 bl $020d0680
                    ctx.R14 = 0x020BAC07u;
                    // The return id matches L_020BAC06, where a resume or a TryResumeAt hit
                    // continues after FUN_020D0680.
                    Recomp.PushActiveCall(34319366);
                    Funcs.FUN_020D0680(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319366)) return;
                }
            L_020BAC06:
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAC00u, 1, true);
                // @ $020bac06 pop { r3, pc }
                uint popTarget;
                {
                    ctx.R3 = Memory.Read32(ctx.R13);                  // @ $020bac06
                    popTarget = Memory.Read32(ctx.R13 + 4);      // @ $020bac06
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                    ctx.R13 = ctx.R13 + 8;                            // @ $020bac06
                    Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                    // If the popped address is 0x020BAC06, the pop runs again at L_020BAC06 and
                    // pops the next frame. Other addresses from 0x020BABF2 to 0x020BAC07 throw
                    // JumpError. The rest are passed to IndirectJump and then TailJump.
                    if ((popTarget & ~0x1u) != returnTarget) {
                        if ((popTarget & ~0x1u) == 0x020BAC06u) goto L_020BAC06;
                        if ((popTarget & ~0x1u) - 34319346u < 22u) throw Recomp.JumpError("FUN_020BABF0", 0x020BAC06u, popTarget);
                        uint jumpTarget = ctx.R14;
                        Recomp.IndirectJump(ctx, popTarget);
                        Recomp.TailJump(ctx, jumpTarget, returnTarget);
                    }
                }
                // Sets the Thumb bit in CPSR from bit 0 of the popped address and keeps the other
                // bits.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popTarget & 1) << 5), 0xFF);
            }
        }
    }
}
