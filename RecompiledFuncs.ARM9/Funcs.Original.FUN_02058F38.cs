/*
 * Runs an ARM9 routine that takes an object pointer in R0 and two values in R1 and R2. It stores
 * R2 at offset 8 and R1 at offset 4 of that object, calls FUN_02070148 four times, then calls
 * FUN_02058BC8 once. R4 holds the object across the calls, and each call's arguments are rebuilt
 * from it, because under the ARM calling convention a callee may overwrite R0–R3. R4 and the
 * return address sit in an 8-byte stack frame from entry to exit. Cycles are charged to the
 * Scheduler throughout, and a label after every call lets an unwound stack resume exactly there.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02058F38(RecompContext ctx) {
                NoteEntry(0x02058F38);
                // The caller's return address with the Thumb bit cleared; the exit path compares
                // the popped return address against it to see whether a normal return happened.
                uint __FUNC_LIM_LOW = ctx.R14 & 4294967294u;
                if (HasPendingResume) {
                    // On resume, control skips straight to the instruction after the call that was
                    // active, so earlier steps are not repeated.
                    if (TakePendingResume(0x02058F4A)) goto __RESUME_0x02058F4A;
                    if (TakePendingResume(0x02058F56)) goto __RESUME_0x02058F56;
                    if (TakePendingResume(0x02058F62)) goto __RESUME_0x02058F62;
                    if (TakePendingResume(0x02058F6E)) goto __RESUME_0x02058F6E;
                    if (TakePendingResume(0x02058F76)) goto __RESUME_0x02058F76;
                }
  
            uint addr__loc_02058F38;
            uint __taddr;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058F20, 4, true) + CPUTiming.FetchCycles(0x02058F40, 5, true);
                NoteBlock(ctx, 0x02058F38);
                // Pending scheduler events are handled before the block's work once the cycle
                // budget reaches the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02058F38);
                // Builds the frame with R4 at [SP] and the return address at [SP+4], in that
                // order; the exit path reads them back from the same offsets.
                ctx.R13 -= 8;
                addr__loc_02058F38 = ctx.R13;
                __taddr = addr__loc_02058F38;
                {
                    Write32(__taddr, ctx.R4);
                    Write32(__taddr + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr__loc_02058F38, 2, true);
                }
            
                    ctx.R4 = ctx.R0;
                    Write32(ctx.R4 + 8,ctx.R2);
                    Write32(ctx.R4 + 4,ctx.R1);
                    // The first call gets the base address from R1 plus 0; the next three add 8,
                    // 0x10 and 0x18. For example, if offset 4 holds 0x02100000, the four calls get
                    // 0x02100000, 0x02100008, 0x02100010 and 0x02100018.
                    ctx.R0 = AddWithCarryFlags(ctx, ctx.R1, 0);
                    ctx.R1 = 0;
                    ctx.R2 = 44;
                    ctx.N = false;
                    ctx.Z = false;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148, true);
                    ctx.R14 = 0x02058F4B;
                    PushActiveCall(0x02058F4A);
                    Funcs.FUN_02070148(ctx);
                    PopActiveCall();
                    // If the stack is unwinding and cannot resume here, the routine returns at
                    // once and leaves its frame and R4 as they are.
                    if (IsUnwinding && !TryResumeAt(0x02058F4A)) return;
                __RESUME_0x02058F4A:;
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02058F40, 6, true);
                    // The base address is reloaded from the object because the previous call may
                    // have changed R0.
                    ctx.R0 = Loads.Word(ctx.R4 + 4);
                    ctx.R1 = 0;
                    ctx.R0 = AddWithCarryFlags(ctx, ctx.R0, 0x8);
                    ctx.R2 = 46;
                    ctx.N = false;
                    ctx.Z = false;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148, true);
                    ctx.R14 = 0x02058F57;
                    PushActiveCall(0x02058F56);
                    Funcs.FUN_02070148(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x02058F56)) return;
                __RESUME_0x02058F56:;
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02058F40, 5, true) + CPUTiming.FetchCycles(0x02058F60, 1, true);
                    ctx.R0 = Loads.Word(ctx.R4 + 4);
                    ctx.R1 = 0;
                    ctx.R0 = AddWithCarryFlags(ctx, ctx.R0, 0x10);
                    ctx.R2 = 49;
                    ctx.N = false;
                    ctx.Z = false;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148, true);
                    ctx.R14 = 0x02058F63;
                    PushActiveCall(0x02058F62);
                    Funcs.FUN_02070148(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x02058F62)) return;
                __RESUME_0x02058F62:;
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02058F60, 6, true);
                    ctx.R0 = Loads.Word(ctx.R4 + 4);
                    ctx.R1 = 0;
                    ctx.R0 = AddWithCarryFlags(ctx, ctx.R0, 0x18);
                    ctx.R2 = 47;
                    ctx.N = false;
                    ctx.Z = false;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148, true);
                    ctx.R14 = 0x02058F6F;
                    PushActiveCall(0x02058F6E);
                    Funcs.FUN_02070148(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x02058F6E)) return;
                __RESUME_0x02058F6E:;
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02058F60, 4, true);
                    // The last call gets the object itself with R1 = 0, rather than an address
                    // derived from offset 4.
                    ctx.R0 = AddWithCarryFlags(ctx, ctx.R4, 0);
                    ctx.R1 = 0;
                    ctx.N = false;
                    ctx.Z = true;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02058Bc8, true);
                    ctx.R14 = 0x02058F77;
                    PushActiveCall(0x02058F76);
                    Funcs.FUN_02058BC8(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x02058F76)) return;
                __RESUME_0x02058F76:;
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02058F60, 1, true);
  
            uint addr__loc_02058F7E;
            uint __tmp__loc_02058F7E;
            addr__loc_02058F7E = ctx.R13;
            {
                    __taddr = addr__loc_02058F7E;
                    // R4 is restored to the caller's value, and the saved return address goes into
                    // a temporary rather than straight into the PC.
                    ctx.R4 = Read32(__taddr);
                    __tmp__loc_02058F7E = Read32(__taddr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr__loc_02058F7E, 2, false);
                }
            
                    ctx.R13 += 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__tmp__loc_02058F7E, (__tmp__loc_02058F7E & 1)!=0);
                    if ((__tmp__loc_02058F7E & 4294967294u) != __FUNC_LIM_LOW) {
                        // A return address inside this routine's own body (0x02058F3A up to, but
                        // not including, 0x02058F78) cannot be reached by a resume label, so it is
                        // raised as an error.
                        if ((__tmp__loc_02058F7E & 4294967294u) - 0x02058F3A < 62) throw JumpError("FUN_02058F38", 0x02058F76, __tmp__loc_02058F7E);
                        uint __tmp_lr = ctx.R14;
                        // Any other return address is followed as an indirect jump, and TailJump
                        // is then given the earlier link register and the entry return address.
                        IndirectJump(ctx, __tmp__loc_02058F7E);
                        TailJump(ctx, __tmp_lr, __FUNC_LIM_LOW);
                    }
                    // Sets the CPSR T bit (bit 5) from the low bit of the return address, so the
                    // state matches the instruction set being returned to.
                    ctx.WriteCPSR((ctx.CPSR & (~(1u << 5)))|((__tmp__loc_02058F7E & 1) << 5), 255);

                // Adds two words and sets the ARM carry and overflow flags; N and Z are left to
                // the caller. For example, 0xFFFFFFFF + 1 gives 0 with C set and V clear, and
                // 0x7FFFFFFF + 1 gives 0x80000000 with V set and C clear.
                static uint AddWithCarryFlags(RecompContext c, uint a, uint b) {
                    uint r = a + b;
                    c.C = r < a;
                    // Overflow occurs when both operands differ in sign from the result, which
                    // makes the top bit of the AND equal to 1.
                    c.V = (int)((a ^ r) & (b ^ r)) < 0;
                    return r;
                }
                }
        }
    }
}
