/*
 * Stores a constant word into the first word of the object passed in R0, then makes four calls in
 * a fixed order. FUN_020D08F4 gets the object in R0 and 0 in R1. FUN_020CFC74 gets whatever
 * registers that call leaves. FUN_020261C4 gets the constant 35216216 in R0, and FUN_020CF3B4 gets
 * the object in R0 again. R4 carries the object pointer across the calls; R4 itself is saved on
 * the stack on entry and restored at the end, and the object pointer is returned in R0. Each call
 * has a resume point, so a pending resume can re-enter just after any call.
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
        /// Function at 0x020bab94. Size: 44 bytes.
        /// Callees: FUN_020d08f4, FUN_020cfc74, FUN_020261c4, FUN_020cf3b4
        /// </summary>
        [RecompiledFunction("mm3", "FUN_020BAB94")]
        public static void FUN_020BAB94(RecompContext ctx) {
            // 34319252 is 0x020BAB94, the function's own address, written in decimal.
            Recomp.NoteEntry(34319252);
            {
                // The caller's return address with the Thumb bit cleared. The pop at the end
                // compares the popped PC against it to choose between a plain return and an
                // indirect jump.
                uint returnTarget = ctx.R14 & ~0x1u;
                // Each resume id is the address just after one of the four calls (34319266 is
                // 0x020BABA2, and so on). A matching id skips the prologue and every earlier call
                // and continues at that label. If no id matches, execution falls through and runs
                // the whole function from the start.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34319266)) goto L_020BABA2;
                    if (Recomp.TakePendingResume(34319270)) goto L_020BABA6;
                    if (Recomp.TakePendingResume(34319276)) goto L_020BABAC;
                    if (Recomp.TakePendingResume(34319282)) goto L_020BABB2;
                }
                // Charges the block's fetch cost first. If the cycle count has reached the next
                // event time, pending scheduler events then run before any register or memory is
                // changed.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAB80u, 6, true) + CPUTiming.FetchCycles(0x020BABA0u, 1, true); // @ $020bab94
                Recomp.NoteBlock(ctx, 0x020BAB94);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BAB94);
                // @ $020bab94 push { r4, lr }
                {
                    // push { r4, lr } puts R4 in the lower word and the return address in the word
                    // above it, the order the final pop reads them back. R13 is lowered only after
                    // both stores.
                    uint r13_68 = ctx.R13;
                    uint r13_69 = r13_68 - 8;
                    Memory.Write32(r13_69, ctx.R4); // @ $020bab94
                    Memory.Write32(r13_69 + 4, ctx.R14); // @ $020bab94
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_69, 2, true);
                    ctx.R13 = r13_68 - 8;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BABB8u); // @ $020bab96
                // The cycle charge above is for the word read from 0x020BABB8, which gives this
                // constant. It is stored below into the first word of the object.
                ctx.R1 = 34651412; // @ $020bab96
                // @ $020bab98 add r4, r0, #0
                {
                    // Copies R0 into R4 so the object pointer outlives the calls. Adding zero can
                    // never carry or overflow, so C and V always end false. N and Z are not
                    // written because the mov just below sets both before anything reads them.
                    uint op1_94 = ctx.R0;
                    uint op2_79 = 0;
                    uint res_91 = op1_94 + op2_79;
                    ctx.C = res_91 < op1_94;
                    ctx.V = (((op1_94 ^ res_91) & (op2_79 ^ res_91)) >> 31) != 0;
                    ctx.R4 = res_91;
                }
                // @ $020bab9a str r1, [r4]
                Memory.Write32(ctx.R4, ctx.R1);                   // @ $020bab9a
                // @ $020bab9c mov r1, #0
                {
                    uint r1_63 = 0;
                    ctx.N = ((int)r1_63) < 0;
                    ctx.Z = ((int)r1_63) == 0;
                    ctx.R1 = r1_63;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4u, true);

                    // @ $020bab9e bl $020d08f4
                    ctx.R14 = 0x020BABA3u;
                    // Every call here follows one pattern. R14 gets the return address with bit 0
                    // set for Thumb, and the call's id is pushed for the length of the call. If
                    // the callee leaves an unwind in progress, the function returns, unless
                    // TryResumeAt accepts this id; then execution continues at the next label.
                    Recomp.PushActiveCall(34319266);
                    Funcs.FUN_020D08F4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319266)) return;
                }
            L_020BABA2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BABA0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFC74u, true);
                // @ $020baba2 bl $020cfc74
                ctx.R14 = 0x020BABA7u;
                Recomp.PushActiveCall(34319270);
                Funcs.FUN_020CFC74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319270)) return;
            L_020BABA6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BABA0u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BABBCu); // @ $020baba6
                // R0 is reloaded with a constant from 0x020BABBC for FUN_020261C4. The object
                // pointer is still in R4 and is not passed to this call.
                ctx.R0 = 35216216; // @ $020baba6
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020261C4u, true);
                // @ $020baba8 bl $020261c4
                ctx.R14 = 0x020BABADu;
                Recomp.PushActiveCall(34319276);
                Funcs.FUN_020261C4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319276)) return;
            L_020BABAC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BABA0u, 3, true);
                // @ $020babac add r0, r4, #0
                {
                    // Passes the object pointer back in R0 for FUN_020CF3B4. For an add of zero
                    // the flags always end as N = bit 31 of R4, Z = (R4 == 0), C = V = false.
                    uint op1_87 = ctx.R4;
                    uint op2_72 = 0;
                    uint res_84 = op1_87 + op2_72;
                    ctx.N = ((int)res_84) < 0;
                    ctx.Z = res_84 == 0;
                    ctx.C = res_84 < op1_87;
                    ctx.V = (((op1_87 ^ res_84) & (op2_72 ^ res_84)) >> 31) != 0;
                    ctx.R0 = res_84;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4u, true);
                // @ $020babae bl $020cf3b4
                ctx.R14 = 0x020BABB3u;
                Recomp.PushActiveCall(34319282);
                Funcs.FUN_020CF3B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319282)) return;
            L_020BABB2:
                Scheduler.Cycles++;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BABA0u, 2, true);
                // @ $020babb2 add r0, r4, #0
                {
                    // R0 = R4 again, so the function returns the object pointer whatever
                    // FUN_020CF3B4 left in R0.
                    uint op1_88 = ctx.R4;
                    uint op2_73 = 0;
                    uint res_85 = op1_88 + op2_73;
                    ctx.N = ((int)res_85) < 0;
                    ctx.Z = res_85 == 0;
                    ctx.C = res_85 < op1_88;
                    ctx.V = (((op1_88 ^ res_85) & (op2_73 ^ res_85)) >> 31) != 0;
                    ctx.R0 = res_85;
                }
                // @ $020babb4 pop { r4, pc }
                {
                    // Restores R4 and reads the saved return address from the two words the push
                    // wrote, then releases them by raising R13 by 8.
                    ctx.R4 = Memory.Read32(ctx.R13);                  // @ $020babb4
                    uint popTarget = Memory.Read32(ctx.R13 + 4);      // @ $020babb4
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                    ctx.R13 = ctx.R13 + 8;                            // @ $020babb4
                    Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                    // A popped address other than the caller's is handled as a jump. Targets in
                    // 0x020BAB96 to 0x020BABBF throw; the unsigned subtraction wraps lower
                    // addresses to huge values, so one compare covers the range. For example,
                    // 0x020BABA2 gives 12 < 42 and throws. Any other target goes through
                    // IndirectJump, then TailJump with the current R14 and the original return
                    // address.
                    if ((popTarget & ~0x1u) != returnTarget) {
                        if ((popTarget & ~0x1u) - 34319254u < 42u) throw Recomp.JumpError("FUN_020BAB94", 0x020BABB4u, popTarget);
                        uint jumpTarget = ctx.R14;
                        Recomp.IndirectJump(ctx, popTarget);
                        Recomp.TailJump(ctx, jumpTarget, returnTarget);
                    }
                    // CPSR bit 5 (Thumb state) is set from bit 0 of the return address, and the
                    // other CPSR bits are kept.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popTarget & 1) << 5), 0xFF);
                }
            }
        }
    }
}
