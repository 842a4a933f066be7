/*
 * Two guest routines run against a shared RecompContext register set, emulated memory and the
 * scheduler's cycle counter. Each saves R4 and R14 on the guest stack, makes its calls to other
 * Funcs entries, then pops the saved values and returns through the popped address. FUN_02023AC8
 * makes five calls in a fixed order, passing constant values in R0–R2 and keeping one value in R4
 * for the last three. FUN_02023B18 takes an address in R0, writes a constant word there, calls one
 * helper on that address plus 0xC, zeroes the word at offset 4 and returns the same address in R0.
 * Both can resume partway through: a pending resume jumps straight to the label after the matching
 * call.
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
            /// <summary>
            /// Makes five calls in sequence: FUN_02023B34 three times, then FUN_02023DB0 twice. The
            /// later calls reuse the value loaded into R4.
            /// </summary>
            public static void FUN_02023AC8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2023ac8);
                // The entry return address with the Thumb bit cleared. The epilogue compares it
                // with the popped address to decide between a plain return and an indirect jump.
                uint returnAddress = ctx.R14 & ~1u;
                // Each address tested here is the one pushed with PushActiveCall before a call, so
                // a resume lands just after that call. It skips the prologue and relies on the
                // stack frame already being in place.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x2023ad2u)) goto L0;
                    if (Recomp.TakePendingResume(0x2023ada)) goto L1;
                    if (Recomp.TakePendingResume(0x2023ae4)) goto L2;
                    if (Recomp.TakePendingResume(0x2023aee)) goto L3;
                    if (Recomp.TakePendingResume(0x2023afa)) goto L4;
                }
                // Cycles are charged before the event check, so HandleEvents runs once the count
                // has reached NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023ac0, 5, true);
                Recomp.NoteBlock(ctx, 0x2023ac8);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x2023ac8u);
                // Pushes R4 at SP-8 and R14 at SP-4, then lowers SP by 8. For SP=0x1000 they land
                // at 0xFF8 and 0xFFC and SP becomes 0xFF8. The SequentialSaving subtraction
                // credits back cycles for the two back-to-back writes.
                uint cpu_1 = ctx.R13;
                uint cpu_2 = cpu_1 - 0x8u;
                Memory.Write32(cpu_2, ctx.R4);
                Memory.Write32(cpu_2 + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(cpu_2, 2, true);
                ctx.R13 = cpu_1 - 0x8u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2023afc);
                ctx.R0 = 0x2121658;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2023b00);
                ctx.R1 = 0x20faa0c;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2023b34, true);
                // The link value is the call site plus 1, so its low bit marks a Thumb return. The
                // active-call record uses the address without that bit.
                ctx.R14 = 0x2023ad3;
                Recomp.PushActiveCall(0x2023ad2);
                Funcs.FUN_02023B34(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume here, the function returns at once
                // and skips its epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023ad2)) return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023ac0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2023b04);
                ctx.R0 = 0x212172c;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2023b08);
                ctx.R1 = 0x20faa1d;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2023b34, true);
                ctx.R14 = 0x2023adb;
                Recomp.PushActiveCall(0x2023ada);
                Funcs.FUN_02023B34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023ada)) return;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023ac0, 3, true) + CPUTiming.FetchCycles(0x2023ae0, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2023b0c);
                ctx.R4 = 0x2121584;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2023b10);
                ctx.R1 = 0x20faa27;
                // R0 = R4 + 0 is a flag-setting move. N and Z follow R4, and C and V always end up
                // false because adding zero can neither carry nor overflow.
                uint cpu_3 = ctx.R4;
                uint cpu_4 = 0x0u;
                uint cpu_5 = cpu_3 + cpu_4;
                ctx.N = (int) (cpu_5) < 0;
                ctx.Z = (uint)cpu_5 == 0u;
                ctx.C = (uint) cpu_5 < (uint) cpu_3;
                ctx.V = ((int)((uint) cpu_3 ^ (uint) cpu_5) & (int)((uint) cpu_4 ^ (uint) cpu_5)) < 0;
                ctx.R0 = cpu_5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2023b34, true);
                ctx.R14 = 0x2023ae5;
                Recomp.PushActiveCall(0x2023ae4);
                Funcs.FUN_02023B34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023ae4)) return;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023ae0, 5, true);
                // This add updates only C and V, both false. N and Z come next from 0x7a, which is
                // positive and nonzero, so all four flags end up clear.
                uint cpu_6 = ctx.R4;
                uint cpu_7 = 0x0u;
                uint cpu_8 = cpu_6 + cpu_7;
                ctx.C = (uint) cpu_8 < (uint) cpu_6;
                ctx.V = ((int)((uint) cpu_6 ^ (uint) cpu_8) & (int)((uint) cpu_7 ^ (uint) cpu_8)) < 0;
                ctx.R0 = cpu_8;
                // Arguments for the first FUN_02023DB0 call are R0 = R4, R1 = 0x20 and R2 = 0x7a.
                ctx.R1 = 0x20u;
                uint cpu_9 = 0x7au;
                ctx.N = (int) (cpu_9) < 0;
                ctx.Z = (uint)cpu_9 == 0u;
                ctx.R2 = cpu_9;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2023db0, true);
                ctx.R14 = 0x2023aef;
                Recomp.PushActiveCall(0x2023aee);
                Funcs.FUN_02023DB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023aee)) return;
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023ae0, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2023b14);
                // R1 keeps 0x3041 and R2 becomes 0x3041 + 0xb5 = 0x30f6, so the second
                // FUN_02023DB0 call gets R0 = R4, R1 = 0x3041 and R2 = 0x30f6.
                ctx.R1 = 0x3041;
                ctx.R0 = ctx.R4;
                ctx.R2 = ctx.R1;
                uint cpu_10 = ctx.R2;
                uint cpu_11 = 0xb5u;
                uint cpu_12 = cpu_10 + cpu_11;
                ctx.N = (int) (cpu_12) < 0;
                ctx.Z = (uint)cpu_12 == 0u;
                ctx.C = (uint) cpu_12 < (uint) cpu_10;
                ctx.V = ((int)((uint) cpu_10 ^ (uint) cpu_12) & (int)((uint) cpu_11 ^ (uint) cpu_12)) < 0;
                ctx.R2 = cpu_12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2023db0, true);
                ctx.R14 = 0x2023afb;
                Recomp.PushActiveCall(0x2023afa);
                Funcs.FUN_02023DB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023afa)) return;
                L4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2023ae0, 1, true);
                // Pops the saved R4 and return address from the frame built at entry and raises SP
                // back by 8.
                uint cpu_13 = ctx.R13;
                uint cpu_14 = cpu_13;
                ctx.R4 = Memory.Read32(cpu_14);
                uint cpu_15 = Memory.Read32(cpu_14 + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(cpu_14, 2, false);
                ctx.R13 = cpu_13 + 0x8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(cpu_15, (cpu_15 & 1u) != 0u);
                // A popped address that differs from the entry link means the return goes
                // elsewhere. IndirectJump runs the target, and TailJump then continues using the
                // prior R14 and the expected return address.
                if ((cpu_15 & ~1u) != returnAddress) {
                    // A target inside this function's own code span cannot be entered this way, so
                    // it raises a JumpError instead.
                    if ((cpu_15 & ~1u) >= 0x2023aca && (cpu_15 & ~1u) <= 0x2023b17) throw Recomp.JumpError("FUN_02023AC8", 0x2023afaU, cpu_15);
                    uint cpu_16 = ctx.R14;
                    Recomp.IndirectJump(ctx, cpu_15);
                    Recomp.TailJump(ctx, cpu_16, returnAddress);
                }
                // CPSR bit 5 is the Thumb state bit. It is set from the low bit of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((cpu_15 & 1u) << 5), 0xff);
            }

            /// <summary>
            /// Expects an address in R0 and returns that same address in R0. Its word at offset 0
            /// is set to a constant and its word at offset 4 is set to zero.
            /// </summary>
            public static void FUN_02023B18(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2023b18);
                uint returnAddress = ctx.R14 & ~1u;
                // This function has only one resume point, after its single call. A matching
                // resume skips the prologue, the first store and the call.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x2023b28u)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2023b00, 4, true) + CPUTiming.FetchCycles(0x2023b20, 4, true);
                    Recomp.NoteBlock(ctx, 0x2023b18);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x2023b18u);
                    uint cpu_17 = ctx.R13;
                    uint cpu_18 = cpu_17 - 0x8u;
                    Memory.Write32(cpu_18, ctx.R4);
                    Memory.Write32(cpu_18 + 0x4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(cpu_18, 2, true);
                    ctx.R13 = cpu_17 - 0x8u;
                    // R4 keeps the incoming address across the call, since R0 is reused for the
                    // constant and for the call argument.
                    ctx.R4 = ctx.R0;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2023b30);
                    ctx.R0 = 0x20fa9fc;
                    Memory.Write32(ctx.R4, ctx.R0);
                    ctx.R0 = ctx.R4;
                    // The callee receives the address plus 0xC, so R0 = 0x2200000 passes
                    // 0x220000C. The flags are set from this add.
                    uint cpu_19 = ctx.R0;
                    uint cpu_20 = 0xcu;
                    uint cpu_21 = cpu_19 + cpu_20;
                    ctx.N = (int) (cpu_21) < 0;
                    ctx.Z = (uint)cpu_21 == 0u;
                    ctx.C = (uint) cpu_21 < (uint) cpu_19;
                    ctx.V = ((int)((uint) cpu_19 ^ (uint) cpu_21) & (int)((uint) cpu_20 ^ (uint) cpu_21)) < 0;
                    ctx.R0 = cpu_21;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202dfb8, true);
                    ctx.R14 = 0x2023b29;
                    Recomp.PushActiveCall(0x2023b28);
                    Funcs.FUN_0202DFB8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023b28)) return;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2023b20, 4, true);
                // Zero is written to offset 4 after the call returns, so the callee's work comes
                // before this store.
                ctx.R0 = 0x0u;
                Memory.Write32(ctx.R4 + 0x4, ctx.R0);
                // Copies R4 back into R0 with flags set, so the caller gets its own address back.
                // C and V are false because the add is by zero.
                uint cpu_22 = ctx.R4;
                uint cpu_23 = 0x0u;
                uint cpu_24 = cpu_22 + cpu_23;
                ctx.N = (int) (cpu_24) < 0;
                ctx.Z = (uint)cpu_24 == 0u;
                ctx.C = (uint) cpu_24 < (uint) cpu_22;
                ctx.V = ((int)((uint) cpu_22 ^ (uint) cpu_24) & (int)((uint) cpu_23 ^ (uint) cpu_24)) < 0;
                ctx.R0 = cpu_24;
                uint cpu_25 = ctx.R13;
                uint cpu_26 = cpu_25;
                ctx.R4 = Memory.Read32(cpu_26);
                uint cpu_27 = Memory.Read32(cpu_26 + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(cpu_26, 2, false);
                ctx.R13 = cpu_25 + 0x8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(cpu_27, (cpu_27 & 1u) != 0u);
                // Same return check as in FUN_02023AC8. Targets inside 0x2023b1a–0x2023b33 raise a
                // JumpError, and any other mismatch goes through IndirectJump and TailJump.
                if ((cpu_27 & ~1u) != returnAddress) {
                    if ((cpu_27 & ~1u) >= 0x2023b1a && (cpu_27 & ~1u) <= 0x2023b33) throw Recomp.JumpError("FUN_02023B18", 0x2023b2eU, cpu_27);
                    uint cpu_28 = ctx.R14;
                    Recomp.IndirectJump(ctx, cpu_27);
                    Recomp.TailJump(ctx, cpu_28, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((cpu_27 & 1u) << 5), 0xff);
            }
        }
    }
}
