/*
 * Emulates one Thumb routine of the ARM9 guest on the registers and flags in RecompContext, adding
 * each block's cost to the scheduler's cycle count as it runs. Inputs are r0, r2, r3 and two words
 * the caller left on the stack. If the first stack word is negative, the routine passes its
 * arguments on to FUN_020ACCA0 and returns that call's result. Otherwise it runs a fixed chain of
 * calls, each with the entry r0 as first argument, and returns 1 or 0 depending on FUN_020A5BA0's
 * result. Each call is wrapped in PushActiveCall/PopActiveCall and followed by a labelled block,
 * so an unwinding chain can re-enter at that label through the pending-resume dispatch at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using NTRModern.ARM9;

#pragma warning disable CS0164
namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry the inputs are ctx.R0, R2, R3 and the words at ctx.R13 and ctx.R13+4, which sit
        /// at +24 and +28 after the push. Entry R1 is never read because it is overwritten first.
        /// The result is left in ctx.R0.
        /// </summary>
        public static void FUN_020A72CC(RecompContext ctx)
        {
            Recomp.NoteEntry(34239180);
            {
                // Each of the three exits writes ip in its pop before testing it, so one variable
                // serves them all.
                uint ip;
                // The return address is captured before any call overwrites R14. Bit 0, the Thumb
                // flag, is masked off so each exit can tell a plain return (popped ip equals this)
                // from a redirected one.
                uint jumpTarget = ctx.R14 & ~1u;
                // When a resume is pending, the matching label is entered directly and the
                // prologue is skipped. The later blocks read sp+24, sp+28 and the parked
                // registers, so these must already hold what the prologue left there.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34239204)) goto block_34239204;
                    if (Recomp.TakePendingResume(34239206)) goto block_34239206;
                    if (Recomp.TakePendingResume(34239210)) goto block_34239210;
                    if (Recomp.TakePendingResume(34239220)) goto block_34239220;
                    if (Recomp.TakePendingResume(34239226)) goto block_34239226;
                    if (Recomp.TakePendingResume(34239234)) goto block_34239234;
                    if (Recomp.TakePendingResume(34239242)) goto block_34239242;
                    if (Recomp.TakePendingResume(34239258)) goto block_34239258;
                    if (Recomp.TakePendingResume(34239278)) goto block_34239278;
                    if (Recomp.TakePendingResume(34239282)) goto block_34239282;
                    if (Recomp.TakePendingResume(34239292)) goto block_34239292;
                    if (Recomp.TakePendingResume(34239300)) goto block_34239300;
                }
            block_34239180:
                Scheduler.Cycles += CPUTiming.FetchCycles(34239168, 7, true);
                // Events due at or after NextEvent are handled before any of this block's own
                // instructions run.
                Recomp.NoteBlock(ctx, 34239180);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34239180);
                {
                    /* push {r3, r4, r5, r6, r7, lr} */
                    uint addr = ctx.R13;
                    // Six 4-byte registers make the 24-byte frame, with the lowest register at the
                    // lowest address: saved r3 sits at sp+0 and lr at sp+20.
                    uint newSP = addr - 24;
                    Write32(newSP, ctx.R3);
                    Write32(newSP + 4, ctx.R4);
                    Write32(newSP + 8, ctx.R5);
                    Write32(newSP + 12, ctx.R6);
                    Write32(newSP + 16, ctx.R7);
                    Write32(newSP + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 6, true);
                    // The stack pointer moves only after all six writes, which is why those writes
                    // address newSP directly.
                    ctx.R13 = addr - 24;
                }
                {
                    /* ldr r1, [sp, #0x18] */
                    ctx.R1 = Word(ctx.R13 + 24);
                }
                {
                    // r0, r2 and r3 are parked in r5, r4 and r6, which the push saved, so they
                    // survive the calls below. The load above read sp+24, the first word past the
                    // 24-byte frame and thus the first stack argument.
                    ctx.R5 = ctx.R0;
                }
                {
                    ctx.R4 = ctx.R2;
                }
                {
                    ctx.R6 = ctx.R3;
                }
                {
                    /* cmp r1, #0 */
                    uint op1 = ctx.R1;
                    uint op2 = 0;
                    uint result = op1 - op2;
                    // With op2 = 0 the subtraction cannot overflow, so V is always false and bge
                    // tests only the sign bit of the first stack argument. For example, 5 jumps to
                    // block_34239206, while 0xFFFFFFFF (−1) falls through.
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = op1 >= op2;
                    ctx.V = (((op1 ^ op2) & (op1 ^ result)) >> 31) != 0;
                }
                /* bge #0x20a72e6 */
                if (ctx.N == ctx.V)
                {
                    // A taken branch is charged JumpCycles for its target; the not-taken side is
                    // charged the fetches of the straight-line code that follows instead.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34239206, true);
                    goto block_34239206;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34239168, 3, true) + CPUTiming.FetchCycles(34239200, 2, true);
                }
                {
                    /* ldr r3, [sp, #0x1c] */
                    ctx.R3 = Word(ctx.R13 + 28);
                }
                {
                    // Negative path: FUN_020ACCA0 gets r0 unchanged, r1 = the entry r2, r2 = the
                    // entry r3 and r3 = the second stack argument loaded from sp+28.
                    ctx.R1 = ctx.R4;
                }
                {
                    /* add r2, r6, #0 */
                    uint op1 = ctx.R6;
                    uint op2 = 0;
                    uint result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    // Adding 0 never wraps, so C and V always end false; the add acts as a
                    // register move that also sets N and Z.
                    ctx.C = result < op1;
                    ctx.V = (~(op1 ^ op2) & (op1 ^ result)) >> 31 != 0;
                    ctx.R2 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34262176, true);
                // The link value is the label after the call plus 1, so bit 0 stays set for a
                // Thumb return. PushActiveCall records the label itself, 34239204.
                ctx.R14 = 34239205;
                Recomp.PushActiveCall(34239204);
                FUN_020ACCA0(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding, this frame either continues at its own label when
                // TryResumeAt accepts 34239204, or returns at once without running the rest of the
                // routine.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34239204)) return;
            // The negative path ends here, leaving FUN_020ACCA0's r0 untouched as this routine's
            // result.
            block_34239204:
                Scheduler.Cycles += 1 +
                    (CPUTiming.FetchCycles(34239200, 1, true));
                {
                    /* pop {r3, r4, r5, r6, r7, ip} */
                    uint addr = ctx.R13;
                    // Registers come back from the same slots the push used. The saved lr goes
                    // into ip rather than the PC, so the return is decided below.
                    ctx.R3 = Read32(addr);
                    ctx.R4 = Read32(addr + 4);
                    ctx.R5 = Read32(addr + 8);
                    ctx.R6 = Read32(addr + 12);
                    ctx.R7 = Read32(addr + 16);
                    ip = Read32(addr + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                    ctx.R13 = addr + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ip, (ip & 1) != 0);
                    // A popped address other than the entry return address means the saved lr was
                    // altered. Targets that are labels in this routine are followed with goto; any
                    // other target leaves the routine.
                    if ((ip & ~1u) != jumpTarget)
                    {
                        switch (ip & ~1u)
                        {
                            case 34239206: goto block_34239206;
                            case 34239278: goto block_34239278;
                            case 34239282: goto block_34239282;
                            default:
                                // The unsigned subtraction acts as a range check. 34239190 gives 8
                                // < 130 and throws, while any address below 34239182 wraps to a
                                // huge value and goes to IndirectJump instead.
                                if ((ip & ~1u) - 34239182u < 130)
                                {
                                    throw Recomp.JumpError("FUN_020A72CC", 34239204, ip);
                                }
                                // R14 is read before IndirectJump, so TailJump receives the link
                                // value as it stood at the pop, along with this routine's own
                                // return address.
                                uint ipLink = ctx.R14;
                                Recomp.IndirectJump(ctx, ip);
                                Recomp.TailJump(ctx, ipLink, jumpTarget);
                                break;
                        }
                    }
                    // The Thumb bit 0x20 of CPSR is replaced by bit 0 of the return address.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ip & 1) << 5, 255);
                }
                // Without this return, control would run on into block_34239206's code.
                return;
            // Non-negative path: coming from the branch at the top, FUN_020A532C receives the
            // entry registers unchanged, with r1 = first stack argument. Its r0 result is kept in
            // r7 for the final FUN_020A5334 call.
            block_34239206:
                Scheduler.Cycles += CPUTiming.FetchCycles(34239200, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
                ctx.R14 = 34239211;
                Recomp.PushActiveCall(34239210);
                FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34239210)) return;
            block_34239210:
                Scheduler.Cycles += CPUTiming.FetchCycles(34239200, 5, true);
                {
                    ctx.R7 = ctx.R0;
                }
                {
                    /* ldr r1, [sp, #0x18] */
                    ctx.R1 = Word(ctx.R13 + 24);
                }
                {
                    /* add r0, r5, #0 */
                    uint op1 = ctx.R5;
                    uint op2 = 0;
                    uint result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = (~(op1 ^ op2) & (op1 ^ result)) >> 31 != 0;
                    ctx.R0 = result;
                }
                // FUN_020A5000 gets r0 = entry r0 and r1 = the first stack argument. r1 is
                // reloaded from sp+24 because FUN_020A532C may have changed it.
                Scheduler.Cycles += CPUTiming.JumpCycles(34230272, true);
                ctx.R14 = 34239221;
                Recomp.PushActiveCall(34239220);
                FUN_020A5000(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34239220)) return;
            block_34239220:
                Scheduler.Cycles += CPUTiming.FetchCycles(34239200, 3, true);
                {
                    /* add r0, r5, #0 */
                    uint op1 = ctx.R5;
                    uint op2 = 0;
                    uint result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = (~(op1 ^ op2) & (op1 ^ result)) >> 31 != 0;
                    ctx.R0 = result;
                }
                // Only r0 is set up for FUN_020A4F54; r1 to r3 hold whatever FUN_020A5000 left.
                Scheduler.Cycles += CPUTiming.JumpCycles(34230100, true);
                ctx.R14 = 34239227;
                Recomp.PushActiveCall(34239226);
                FUN_020A4F54(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34239226)) return;
            block_34239226:
                Scheduler.Cycles += CPUTiming.FetchCycles(34239200, 3, true) + CPUTiming.FetchCycles(34239232, 1, true);
                {
                    ctx.R0 = ctx.R5;
                }
                {
                    /* add r1, r4, #0 */
                    uint op1 = ctx.R4;
                    uint op2 = 0;
                    uint result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = (~(op1 ^ op2) & (op1 ^ result)) >> 31 != 0;
                    ctx.R1 = result;
                }
                // FUN_020B0008 is called twice with the same r0: here with the entry r2 (held in
                // r4), then below with the entry r3 (held in r6).
                Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
                ctx.R14 = 34239235;
                Recomp.PushActiveCall(34239234);
                FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34239234)) return;
            block_34239234:
                Scheduler.Cycles += CPUTiming.FetchCycles(34239232, 4, true);
                {
                    ctx.R0 = ctx.R5;
                }
                {
                    /* add r1, r6, #0 */
                    uint op1 = ctx.R6;
                    uint op2 = 0;
                    uint result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = (~(op1 ^ op2) & (op1 ^ result)) >> 31 != 0;
                    ctx.R1 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
                ctx.R14 = 34239243;
                Recomp.PushActiveCall(34239242);
                FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34239242)) return;
            block_34239242:
                Scheduler.Cycles += CPUTiming.FetchCycles(34239232, 8, true);
                {
                    /* add r0, r5, #0 */
                    uint op1 = ctx.R5;
                    uint op2 = 0;
                    uint result = op1 + op2;
                    // Only C and V are computed here, because the flag-setting mov r4 below
                    // rewrites N and Z before anything reads them.
                    ctx.C = result < op1;
                    ctx.V = (~(op1 ^ op2) & (op1 ^ result)) >> 31 != 0;
                    ctx.R0 = result;
                }
                {
                    /* mov r1, #3 */
                    ctx.R1 = 3;
                }
                {
                    /* mov r2, #1 */
                    ctx.R2 = 1;
                }
                {
                    /* mov r3, #0 */
                    ctx.R3 = 0;
                }
                {
                    /* mov r6, #1 */
                    ctx.R6 = 1;
                }
                {
                    /* mov r4, #0 */
                    uint result = 0;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R4 = result;
                }
                // FUN_020A5BA0 gets r0 = entry r0, r1 = 3, r2 = 1, r3 = 0. The r4 = 0 and r6 = 1
                // set just above later feed r1 = r4 − 1 and the success result.
                Scheduler.Cycles += CPUTiming.JumpCycles(34233248, true);
                ctx.R14 = 34239259;
                Recomp.PushActiveCall(34239258);
                FUN_020A5BA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34239258)) return;
            block_34239258:
                Scheduler.Cycles += CPUTiming.FetchCycles(34239232, 2, true);
                {
                    /* cmp r0, #0 */
                    uint op1 = ctx.R0;
                    uint op2 = 0;
                    uint result = op1 - op2;
                    // Only N and V are computed because bge reads nothing else. V is always false
                    // with op2 = 0, so any result of 0 or more goes to block_34239282.
                    ctx.N = (int)result < 0;
                    ctx.V = (((op1 ^ op2) & (op1 ^ result)) >> 31) != 0;
                }
                /* bge #0x20a7332 */
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34239282, true);
                    goto block_34239282;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34239232, 1, true) + CPUTiming.FetchCycles(34239264, 3, true);
                }
                {
                    /* ldr r1, [r5, #0x38] */
                    ctx.R1 = Word(ctx.R5 + 56);
                }
                // The word at r5+56 is compared against a constant taken from the literal word at
                // 34239304, and that read is charged here. An equal value skips FUN_020B30B4 and
                // goes straight to returning 0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34239304);
                {
                    /* ldr r0, [pc, #0x320] */
                    ctx.R0 = 134217744;
                }
                {
                    /* cmp r1, r0 */
                    uint op1 = ctx.R1;
                    uint op2 = ctx.R0;
                    uint result = op1 - op2;
                    // N is left alone since beq reads only Z.
                    ctx.Z = result == 0;
                    ctx.C = op1 >= op2;
                    ctx.V = (((op1 ^ op2) & (op1 ^ result)) >> 31) != 0;
                }
                /* beq #0x20a732e */
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34239278, true);
                    goto block_34239278;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34239264, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34239308);
                }
                {
                    /* ldr r1, [pc, #0x31c] */
                    ctx.R1 = 34640900;
                }
                {
                    /* add r0, r5, #0 */
                    uint op1 = ctx.R5;
                    uint op2 = 0;
                    uint result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = (~(op1 ^ op2) & (op1 ^ result)) >> 31 != 0;
                    ctx.R0 = result;
                }
                // FUN_020B30B4 gets r0 = entry r0 and r1 = another literal-pool constant. Whatever
                // it returns is discarded by the mov r0, #0 that follows.
                Scheduler.Cycles += CPUTiming.JumpCycles(34287796, true);
                ctx.R14 = 34239279;
                Recomp.PushActiveCall(34239278);
                FUN_020B30B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34239278)) return;
            // Failure exit, shared by the equal-compare branch and the fall-through after
            // FUN_020B30B4; the result is 0.
            block_34239278:
                Scheduler.Cycles += 1 +
                    (CPUTiming.FetchCycles(34239264, 2, true));
                {
                    /* mov r0, #0 */
                    uint result = 0;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }
                {
                    /* pop {r3, r4, r5, r6, r7, ip} */
                    uint addr = ctx.R13;
                    ctx.R3 = Read32(addr);
                    ctx.R4 = Read32(addr + 4);
                    ctx.R5 = Read32(addr + 8);
                    ctx.R6 = Read32(addr + 12);
                    ctx.R7 = Read32(addr + 16);
                    ip = Read32(addr + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                    ctx.R13 = addr + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ip, (ip & 1) != 0);
                    // This is the same return check as the first exit; only the tag passed to
                    // JumpError differs.
                    if ((ip & ~1u) != jumpTarget)
                    {
                        switch (ip & ~1u)
                        {
                            case 34239206: goto block_34239206;
                            case 34239278: goto block_34239278;
                            case 34239282: goto block_34239282;
                            default:
                                if ((ip & ~1u) - 34239182u < 130)
                                {
                                    throw Recomp.JumpError("FUN_020A72CC", 34239280, ip);
                                }
                                uint ipLink = ctx.R14;
                                Recomp.IndirectJump(ctx, ip);
                                Recomp.TailJump(ctx, ipLink, jumpTarget);
                                break;
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ip & 1) << 5, 255);
                }
                return;
            // Success path: FUN_020A5080 gets r0 = entry r0, r2 = the second stack argument from
            // sp+28, and r1 = r4 − 1.
            block_34239282:
                Scheduler.Cycles += CPUTiming.FetchCycles(34239264, 5, true);
                {
                    /* ldr r2, [sp, #0x1c] */
                    ctx.R2 = Word(ctx.R13 + 28);
                }
                {
                    ctx.R0 = ctx.R5;
                }
                {
                    /* sub r1, r4, #1 */
                    uint op1 = ctx.R4;
                    // r4 was zeroed before the FUN_020A5BA0 call, so if that call kept it, r1 = 0
                    // − 1 = 0xFFFFFFFF, with N set and C clear.
                    uint op2 = 1;
                    uint result = op1 - op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = op1 >= op2;
                    ctx.V = (((op1 ^ op2) & (op1 ^ result)) >> 31) != 0;
                    ctx.R1 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34230400, true);
                ctx.R14 = 34239293;
                Recomp.PushActiveCall(34239292);
                FUN_020A5080(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34239292)) return;
            block_34239292:
                Scheduler.Cycles += CPUTiming.FetchCycles(34239264, 2, true) + CPUTiming.FetchCycles(34239296, 2, true);
                {
                    ctx.R0 = ctx.R5;
                }
                {
                    /* add r1, r7, #0 */
                    uint op1 = ctx.R7;
                    uint op2 = 0;
                    uint result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = (~(op1 ^ op2) & (op1 ^ result)) >> 31 != 0;
                    ctx.R1 = result;
                }
                // FUN_020A5334 is handed the value FUN_020A532C returned, kept in r7 across every
                // call in between.
                Scheduler.Cycles += CPUTiming.JumpCycles(34231092, true);
                ctx.R14 = 34239301;
                Recomp.PushActiveCall(34239300);
                FUN_020A5334(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34239300)) return;
            block_34239300:
                Scheduler.Cycles += 1 +
                    (CPUTiming.FetchCycles(34239296, 2, true));
                {
                    /* add r0, r6, #0 */
                    uint op1 = ctx.R6;
                    // r0 takes r6, which was set to 1 before FUN_020A5BA0, so the success path
                    // returns 1 as long as r6 came back unchanged.
                    uint op2 = 0;
                    uint result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = (~(op1 ^ op2) & (op1 ^ result)) >> 31 != 0;
                    ctx.R0 = result;
                }
                {
                    /* pop {r3, r4, r5, r6, r7, ip} */
                    uint addr = ctx.R13;
                    ctx.R3 = Read32(addr);
                    ctx.R4 = Read32(addr + 4);
                    ctx.R5 = Read32(addr + 8);
                    ctx.R6 = Read32(addr + 12);
                    ctx.R7 = Read32(addr + 16);
                    ip = Read32(addr + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                    ctx.R13 = addr + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ip, (ip & 1) != 0);
                    if ((ip & ~1u) != jumpTarget)
                    {
                        switch (ip & ~1u)
                        {
                            case 34239206: goto block_34239206;
                            case 34239278: goto block_34239278;
                            case 34239282: goto block_34239282;
                            default:
                                if ((ip & ~1u) - 34239182u < 130)
                                {
                                    throw Recomp.JumpError("FUN_020A72CC", 34239302, ip);
                                }
                                uint ipLink = ctx.R14;
                                Recomp.IndirectJump(ctx, ip);
                                Recomp.TailJump(ctx, ipLink, jumpTarget);
                                break;
                        }
                    }
                }
                // This line runs after a plain return and also after the IndirectJump/TailJump
                // fall-through; only the goto cases skip it, as in the other two exits.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ip & 1) << 5, 255);
            }
        }
    }
}
