/*
 * Runs the Thumb routine at 0x020B7AA4 on the register context. The pointer passed in R0 is kept
 * in R4, and the constant 0x0210BF6C is written into that object's first word. It then calls, in
 * fixed order, FUN_020D0924 (R1=2), FUN_020D0038, FUN_020D0924 (R1=1), FUN_020D0038, FUN_020CF3B4
 * and FUN_0205799C. R0 is the object for the FUN_020D0924, FUN_020CF3B4 and FUN_0205799C calls,
 * while each FUN_020D0038 call gets R0 and R1 as the call before it left them. The routine returns
 * with R0 equal to R4. Cycle costs are added to the shared Scheduler counter, and each call site
 * has a label that an unwinding run can re-enter.
 */
using System;
using NTRModern;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;


namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020B7AA4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B7AA4u);
                // Bit 0 (the Thumb bit) is masked off so this value can be compared with the
                // popped return address, which is masked the same way before the comparison.
                uint returnAddr = ctx.R14 & ~1u;
                // Each checked address is the instruction just after a call. A match jumps
                // straight to that label and skips the prologue, so R13 must already point at the
                // frame the interrupted run pushed; otherwise the final pop reads the wrong R4 and
                // return address.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020B7AB2u))
                    {
                        goto L_020B7AB2;
                    }
                    if (Recomp.TakePendingResume(0x020B7AB6u))
                    {
                        goto L_020B7AB6;
                    }
                    if (Recomp.TakePendingResume(0x020B7ABEu))
                    {
                        goto L_020B7ABE;
                    }
                    if (Recomp.TakePendingResume(0x020B7AC2u))
                    {
                        goto L_020B7AC2;
                    }
                    if (Recomp.TakePendingResume(0x020B7AC8u))
                    {
                        goto L_020B7AC8;
                    }
                    if (Recomp.TakePendingResume(0x020B7ACEu))
                    {
                        goto L_020B7ACE;
                    }
                }
                // The entry block's fetch cost is charged before the event check, so events due at
                // this point are handled. This check runs only on entry, not between the calls
                // below.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7AA0u, 7, true);
                Recomp.NoteBlock(ctx, 0x020B7AA4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020B7AA4u);
                }
                // Pushes {R4, LR}: R4 goes to SP-8 and R14 to SP-4, and SP is lowered only after
                // both writes. For example, with SP=0x02200000, R4 is stored at 0x021FFFF8, LR at
                // 0x021FFFFC, and SP becomes 0x021FFFF8.
                uint fn_020B7AA4_old_sp_1228 = ctx.R13;
                uint fn_020B7AA4_addr_1124 = (uint)(fn_020B7AA4_old_sp_1228 - 0x00000008);
                Memory.Write32(fn_020B7AA4_addr_1124, (uint)(ctx.R4));
                Memory.Write32(fn_020B7AA4_addr_1124 + 4, (uint)(ctx.R14));
                // Refunds the saving that CPUTiming.SequentialSaving reports for two consecutive
                // word writes at the frame address.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(fn_020B7AA4_addr_1124, 2, true);
                ctx.R13 = (uint)(fn_020B7AA4_old_sp_1228 - 0x00000008);
                // Charges a word read at 0x020B7AD4 before R1 receives the constant.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B7AD4u);
                ctx.R1 = 0x0210BF6C;
                // Copies the pointer into R4 by adding 0, which clears C and V because adding zero
                // can never carry or overflow. N and Z are not written here; the move of 2 into R1
                // sets them just after (N=0, Z=0).
                uint _tmp7 = ctx.R0;
                uint _tmp8 = (uint)0x00000000;
                uint _tmp9 = _tmp7 + _tmp8;
                ctx.C = _tmp9 < _tmp7;
                ctx.V = (int)((_tmp7 ^ _tmp9) & (_tmp8 ^ _tmp9)) < 0;
                ctx.R4 = _tmp9;
                // The object pointer must be a writable address; its first word is overwritten
                // with the constant.
                Memory.Write32(ctx.R4, (uint)ctx.R1);
                uint _tmp12 = 0x00000002;
                ctx.N = (int)_tmp12 < 0;
                ctx.Z = _tmp12 == 0;
                ctx.R1 = _tmp12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924u, true);
                // The return address is the call site plus 1, so the callee returns in Thumb
                // state. PushActiveCall records the same site without bit 0.
                ctx.R14 = 0x020B7AB3u;
                Recomp.PushActiveCall(0x020B7AB2u);
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress and it cannot resume here, the method
                // returns at once. SP is still lowered by 8 and R4 is not restored.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7AB2u))
                {
                    return;
                }
            L_020B7AB2:
                {
                    // FUN_020D0038 receives R0 and R1 exactly as FUN_020D0924 left them; nothing
                    // reloads them here.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7AA0u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038u, true);
                    ctx.R14 = 0x020B7AB7u;
                    Recomp.PushActiveCall(0x020B7AB6u);
                    Funcs.FUN_020D0038(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7AB6u))
                    {
                        return;
                    }
                }
            L_020B7AB6:
                {
                    // R0 is set back to the saved object and R1 to 1 for the second FUN_020D0924
                    // call.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7AA0u, 4, true);
                    uint _tmp25 = ctx.R4;
                    uint _tmp26 = (uint)0x00000000;
                    uint _tmp27 = _tmp25 + _tmp26;
                    ctx.C = _tmp27 < _tmp25;
                    ctx.V = (int)((_tmp25 ^ _tmp27) & (_tmp26 ^ _tmp27)) < 0;
                    ctx.R0 = _tmp27;
                    uint _tmp24 = 0x00000001;
                    ctx.N = (int)_tmp24 < 0;
                    ctx.Z = _tmp24 == 0;
                    ctx.R1 = _tmp24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924u, true);
                    ctx.R14 = 0x020B7ABFu;
                    Recomp.PushActiveCall(0x020B7ABEu);
                    Funcs.FUN_020D0924(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7ABEu))
                    {
                        return;
                    }
                }
            L_020B7ABE:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7AA0u, 1, true) + CPUTiming.FetchCycles(0x020B7AC0u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038u, true);
                    ctx.R14 = 0x020B7AC3u;
                    Recomp.PushActiveCall(0x020B7AC2u);
                    Funcs.FUN_020D0038(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7AC2u))
                    {
                        return;
                    }
                }
            L_020B7AC2:
                {
                    // This add of 0 also writes N and Z from R4, so the callee sees Z set only
                    // when the object pointer is 0.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7AC0u, 3, true);
                    uint _tmp49 = ctx.R4;
                    uint _tmp50 = (uint)0x00000000;
                    uint _tmp51 = _tmp49 + _tmp50;
                    ctx.N = (int)_tmp51 < 0;
                    ctx.Z = _tmp51 == 0;
                    ctx.C = _tmp51 < _tmp49;
                    ctx.V = (int)((_tmp49 ^ _tmp51) & (_tmp50 ^ _tmp51)) < 0;
                    ctx.R0 = _tmp51;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4u, true);
                    ctx.R14 = 0x020B7AC9u;
                    Recomp.PushActiveCall(0x020B7AC8u);
                    Funcs.FUN_020CF3B4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7AC8u))
                    {
                        return;
                    }
                }
            L_020B7AC8:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7AC0u, 3, true);
                    uint _tmp61 = ctx.R4;
                    uint _tmp62 = (uint)0x00000000;
                    uint _tmp63 = _tmp61 + _tmp62;
                    ctx.N = (int)_tmp63 < 0;
                    ctx.Z = _tmp63 == 0;
                    ctx.C = _tmp63 < _tmp61;
                    ctx.V = (int)((_tmp61 ^ _tmp63) & (_tmp62 ^ _tmp63)) < 0;
                    ctx.R0 = _tmp63;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
                    ctx.R14 = 0x020B7ACFu;
                    Recomp.PushActiveCall(0x020B7ACEu);
                    Funcs.FUN_0205799C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7ACEu))
                    {
                        return;
                    }
                }
            L_020B7ACE:
                uint fn_020B7AA4_ret_1494;
                {
                    // The extra 1 cycle is charged together with the fetch of the final two
                    // instructions.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B7AC0u, 2, true);
                    uint _tmp71 = ctx.R4;
                    uint _tmp72 = (uint)0x00000000;
                    uint _tmp73 = _tmp71 + _tmp72;
                    ctx.N = (int)_tmp73 < 0;
                    ctx.Z = _tmp73 == 0;
                    ctx.C = _tmp73 < _tmp71;
                    ctx.V = (int)((_tmp71 ^ _tmp73) & (_tmp72 ^ _tmp73)) < 0;
                    ctx.R0 = _tmp73;
                    // Pops {R4, PC} from the frame the prologue wrote: R4 from SP, the return
                    // address from SP+4, then SP+8. R0 still holds the object pointer copied just
                    // above.
                    uint fn_020B7AA4_addr_1492 = ctx.R13;
                    ctx.R4 = (uint)(Memory.Read32(fn_020B7AA4_addr_1492));
                    fn_020B7AA4_ret_1494 = Memory.Read32(fn_020B7AA4_addr_1492 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(fn_020B7AA4_addr_1492, 2, false);
                    ctx.R13 = fn_020B7AA4_addr_1492 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(fn_020B7AA4_ret_1494, (fn_020B7AA4_ret_1494 & 1) != 0);
                    // A normal return happens only when the popped address, with the Thumb bit
                    // cleared, equals R14 as seen on entry.
                    if ((fn_020B7AA4_ret_1494 & ~1u) != returnAddr)
                    {
                        // Unsigned subtraction makes one comparison cover 0x020B7AA6 through
                        // 0x020B7AD7. For example, 0x020B7AB0 gives 0x0A, which is below 0x32, so
                        // the method throws. An address below 0x020B7AA6 wraps to a value near
                        // 0xFFFFFFFF and falls through.
                        if ((fn_020B7AA4_ret_1494 & ~1u) - 0x020B7AA6u < 0x00000032u)
                        {
                            throw Recomp.JumpError("FUN_020B7AA4", 0x020B7AD0u, fn_020B7AA4_ret_1494);
                        }
                        // For any other target, the current R14 is saved, IndirectJump runs code
                        // at the popped address, and TailJump is given that saved R14 and the
                        // entry return address.
                        uint fn_020B7AA4_t_1499 = ctx.R14;
                        Recomp.IndirectJump(ctx, fn_020B7AA4_ret_1494);
                        Recomp.TailJump(ctx, fn_020B7AA4_t_1499, returnAddr);
                    }
                }
                // Bit 5 of CPSR is the Thumb flag; it is set from bit 0 of the return address so
                // the state matches the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((fn_020B7AA4_ret_1494 & 0x00000001u) << 5), 0xFF);
            }
        }

    }
}
