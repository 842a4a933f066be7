/*
 * Two routines that run ARM code on a RecompContext. Each pushes R4 and R14 to the emulated stack
 * and copies R0 into R4, setting flags. It then calls FUN_020C4FE8, and FUN_020C5578 next calls
 * FUN_0205799C. Finally it copies R4 back into R0, pops the saved words and returns through the
 * popped address. Cycles are charged to Scheduler.Cycles, and Recomp.HandleEvents runs once they
 * reach Scheduler.NextEvent. A pending resume re-enters a routine just after one of its calls
 * instead of at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020C556C(RecompContext ctx) {
                Recomp.NoteEntry(34362732/*0x020C556C*/);
                // The caller's return address with the Thumb bit cleared. Later it is compared
                // with the popped return address to tell a plain return from a jump elsewhere.
                var __anchor = ctx.R14 & 0xfffffffeu;
                // When a resume is pending for 0x020C5574, the prologue and the call are skipped,
                // and execution continues from the code that follows the call.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(34362740/*0x020C5574*/))) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34362720/*0x020C5560*/, 4, true);
                    Recomp.NoteBlock(ctx, 34362732/*0x020C556C*/);
                    // Events are serviced only at block entry, so the cycle count can overshoot
                    // NextEvent by up to one block's cost.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 34362732/*0x020C556C*/);
                    }
                    uint var_r13 = ctx.R13;
                    uint var_rd = (var_r13 - 0x8u);
                    // Pushes R4 at the lower address and R14 above it. The epilogue reads them
                    // back in the same order from the restored R13.
                    Memory.Write32(var_rd, ctx.R4);
                    Memory.Write32(var_rd + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(var_rd, 2, true);
                    ctx.R13 = var_r13 - 0x8;
                    uint var_r0_2 = ctx.R0;
                    uint var_r2_4 = 0;
                    // Adding zero moves R0 into R4 and sets N and Z from the value. C comes out
                    // false because r0+0 is never below r0, and V is false because r0^r12 is zero.
                    uint var_r12_4 = var_r0_2 + var_r2_4;
                    ctx.N = (int)var_r12_4 < 0;
                    ctx.Z = var_r12_4 == 0;
                    ctx.C = var_r12_4 < var_r0_2;
                    ctx.V = ((int)((var_r0_2 ^ var_r12_4) & (var_r2_4 ^ var_r12_4)) < 0);
                    ctx.R4 = var_r12_4;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34361320, true);
                    // Link value 0x020C5575 has bit 0 set, so the callee returns in Thumb state to
                    // the instruction after the call.
                    ctx.R14 = 34362741u/*0x020C5575*/;
                    Recomp.PushActiveCall(34362740/*0x020C5574*/);
                    Funcs.FUN_020C4FE8(ctx);
                    Recomp.PopActiveCall();
                    // While unwinding, the routine returns unless the unwind targets this call
                    // site, in which case it falls through to the code after the call.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34362740/*0x020C5574*/)) { return; }
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34362720/*0x020C5560*/, 2, true);
                uint var_r4_2 = ctx.R4;
                uint var_r9_2 = 0;
                uint var_r12_7 = var_r4_2 + var_r9_2;
                ctx.N = (int)var_r12_7 < 0;
                ctx.Z = var_r12_7 == 0;
                ctx.C = var_r12_7 < var_r4_2;
                ctx.V = ((int)((var_r4_2 ^ var_r12_7) & (var_r9_2 ^ var_r12_7)) < 0);
                ctx.R0 = var_r12_7;
                uint var_r13_3 = ctx.R13;
                uint var_rd_3 = var_r13_3;
                // R4 is restored from the stack, so the value copied into R0 just before is the
                // one R4 held on return from the callee.
                ctx.R4 = Memory.Read32(var_rd_3);
                uint var_r14_3 = Memory.Read32(var_rd_3 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_rd_3, 2, false);
                ctx.R13 = var_r13_3 + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_r14_3, (var_r14_3 & 1) != 0);
                // A popped address equal to the anchor means an ordinary return to the caller;
                // anything else has been redirected.
                if ((var_r14_3 & ~0x1u) != __anchor) {
                    // Unsigned subtraction makes addresses below 0x020C556E wrap to large values,
                    // so only targets 0x020C556E through 0x020C5577 throw. For example, 0x020C5574
                    // gives 6, which is less than 10.
                    if ((var_r14_3 & ~0x1u) - 34362734 < 10) {
                        throw Recomp.JumpError("FUN_020C556C", 34362742, var_r14_3);
                    }
                    // For any other target, execution continues at that address and then hands
                    // control back through TailJump using the saved R14 and the anchor.
                    var __return = ctx.R14;                    Recomp.IndirectJump(ctx, var_r14_3);
                    Recomp.TailJump(ctx, __return, __anchor);
                }
                // Copies bit 0 of the return address into the CPSR Thumb bit (bit 5).
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((var_r14_3 & 0x1u) << 5), 0xff);
            }

            public static void FUN_020C5578(RecompContext ctx) {
                Recomp.NoteEntry(34362744/*0x020C5578*/);
                var __anchor = ctx.R14 & 0xfffffffeu;
                // 0 starts at the top, 1 resumes after the FUN_020C4FE8 call, and 2 resumes after
                // the FUN_0205799C call. At most one pending resume is taken.
                int __resumeAt = 0;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34362752/*0x020C5580*/)) {
                        __resumeAt = 1;
                    } else if (Recomp.TakePendingResume(34362758/*0x020C5586*/)) {
                        __resumeAt = 2;
                    }
                }
                if (__resumeAt == 0) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34362720/*0x020C5560*/, 4, true);
                    Recomp.NoteBlock(ctx, 34362744/*0x020C5578*/);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 34362744/*0x020C5578*/);
                    }
                    uint var_r13 = ctx.R13;
                    uint var_rd = (var_r13 - 0x8u);
                    Memory.Write32(var_rd, ctx.R4);
                    Memory.Write32(var_rd + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(var_rd, 2, true);
                    ctx.R13 = var_r13 - 0x8;
                    uint var_r0 = ctx.R0;
                    uint var_r2 = 0;
                    uint var_r12 = var_r0 + var_r2;
                    ctx.N = (int)var_r12 < 0;
                    ctx.Z = var_r12 == 0;
                    ctx.C = var_r12 < var_r0;
                    ctx.V = ((int)((var_r0 ^ var_r12) & (var_r2 ^ var_r12)) < 0);
                    ctx.R4 = var_r12;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34361320, true);
                    ctx.R14 = 34362753u/*0x020C5581*/;
                    Recomp.PushActiveCall(34362752/*0x020C5580*/);
                    Funcs.FUN_020C4FE8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34362752/*0x020C5580*/)) { return; }
                }
                // Entered on a fresh run or after the first call, so the second call runs both
                // times. A resume at 0x020C5586 skips straight to the epilogue.
                if (__resumeAt <= 1) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34362752/*0x020C5580*/, 3, true);
                    uint var_r4 = ctx.R4;
                    uint var_r9 = 0;
                    uint var_r12_4 = var_r4 + var_r9;
                    ctx.N = (int)var_r12_4 < 0;
                    ctx.Z = var_r12_4 == 0;
                    ctx.C = var_r12_4 < var_r4;
                    ctx.V = ((int)((var_r4 ^ var_r12_4) & (var_r9 ^ var_r12_4)) < 0);
                    // R0 carries R4's value into FUN_0205799C as its argument register.
                    ctx.R0 = var_r12_4;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33913244, true);
                    ctx.R14 = 34362759u/*0x020C5587*/;
                    Recomp.PushActiveCall(34362758/*0x020C5586*/);
                    Funcs.FUN_0205799C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34362758/*0x020C5586*/)) { return; }
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34362752/*0x020C5580*/, 2, true);
                uint var_r4_3 = ctx.R4;
                uint var_r9_3 = 0;
                uint var_r12_6 = var_r4_3 + var_r9_3;
                ctx.N = (int)var_r12_6 < 0;
                ctx.Z = var_r12_6 == 0;
                ctx.C = var_r12_6 < var_r4_3;
                ctx.V = ((int)((var_r4_3 ^ var_r12_6) & (var_r9_3 ^ var_r12_6)) < 0);
                ctx.R0 = var_r12_6;
                uint var_r13_3 = ctx.R13;
                uint var_rd_3 = var_r13_3;
                ctx.R4 = Memory.Read32(var_rd_3);
                uint var_r14_3 = Memory.Read32(var_rd_3 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_rd_3, 2, false);
                ctx.R13 = var_r13_3 + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_r14_3, (var_r14_3 & 1) != 0);
                if ((var_r14_3 & ~0x1u) != __anchor) {
                    // Throws for targets 0x020C557A through 0x020C5589, a range that includes both
                    // call-return sites at 0x020C5580 and 0x020C5586.
                    if ((var_r14_3 & ~0x1u) - 34362746 < 16) {
                        throw Recomp.JumpError("FUN_020C5578", 34362760, var_r14_3);
                    }
                    var __return = ctx.R14;                    Recomp.IndirectJump(ctx, var_r14_3);
                    Recomp.TailJump(ctx, __return, __anchor);
                }
                // Sets the CPSR Thumb bit from bit 0 of the popped address, the same as the first
                // routine's return.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((var_r14_3 & 0x1u) << 5), 0xff);
            }
        }
    }
}
