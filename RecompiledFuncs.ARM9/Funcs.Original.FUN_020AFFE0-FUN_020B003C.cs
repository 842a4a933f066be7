/*
 * Emulates a group of ARM9 Thumb routines on a CPU context `ctx`. Most of them work on a structure
 * passed in R0 that has a base pointer to 8-byte entries at +0x18 and a count word at +0x24. Each
 * routine first charges fetch cycles to the scheduler, records its entry and block, and runs
 * pending events once `Cycles` reaches `NextEvent`. It then updates registers, flags and emulated
 * memory. Routines that make calls can be re-entered through pending-resume labels, and they
 * return early when unwinding finds no resume point. Every exit compares the target with `save_1`
 * to decide between a normal return, a jump to a local label, a `JumpError`, or an indirect jump
 * followed by a tail jump.
 */
using System;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Calls `FUN_020AA84C` R1 times, counting the structure's +0x24 word down on each
            /// pass. Each call gets the entry at the new count in R0. Example: with count 5 and R1
            /// = 2, the calls receive base+0x20 and then base+0x18, and the count ends at 3.
            /// </summary>
            public static void FUN_020AFFE0(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020AFFE0u);
                // The caller's return address with the Thumb bit cleared. At exit, a match with it
                // marks a normal return rather than a jump elsewhere.
                uint save_1 = ctx.R14 & ~1u;
                // When a resume is pending, control goes straight to the label after the matching
                // call site. This skips the prologue and the setup of R4 to R7, so the frame and
                // loop registers must still hold their values from the interrupted run.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AFFEEu)) goto L_020AFFEE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AFFFEu)) goto L_020AFFFE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B0000u)) goto L_020B0000;
                }
                // Cycles for the seven-instruction entry block are charged before the event check.
                // Events therefore see the time this block costs before any of its memory effects
                // happen.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AFFE0u, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020AFFE0u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020AFFE0u);
                }
                {
                    // Pushes R3 to R7 and LR as six words at SP-0x18, with the lowest register at
                    // the lowest address. The frame is written before SP is lowered.
                    var addr = (uint)(ctx.R13 - 0x18u);
                    NTRModern.ARM9.Memory.Write32(addr + 0x0, (uint)(ctx.R3));
                    NTRModern.ARM9.Memory.Write32(addr + 0x4, (uint)(ctx.R4));
                    NTRModern.ARM9.Memory.Write32(addr + 0x8, (uint)(ctx.R5));
                    NTRModern.ARM9.Memory.Write32(addr + 0xC, (uint)(ctx.R6));
                    NTRModern.ARM9.Memory.Write32(addr + 0x10, (uint)(ctx.R7));
                    NTRModern.ARM9.Memory.Write32(addr + 0x14, (uint)(ctx.R14));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, true);
                }
                ctx.R13 = (uint)(ctx.R13 - 0x18u);
                // R6 keeps the structure pointer, R4 points at its count word (+0x24), R7 holds
                // the loop limit and R5 is the pass counter starting at zero.
                ctx.R6 = (uint)((uint)ctx.R0);
                ctx.R4 = (uint)((uint)ctx.R6);
                ctx.R7 = (uint)((uint)ctx.R1);
                ctx.R5 = (uint)((uint)0x00000000u);
                ctx.R4 = (uint)(ctx.R4 + 0x00000024u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B0000u, true);
                // The loop starts at its test, so a limit of zero or a negative limit runs the
                // body zero times.
                goto L_020B0000;
            L_020AFFEE:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AFFE0u, 8, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020AFFEEu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020AFFEEu);
                }
                // The count is read through R4 and the base pointer through R6. The base is
                // reloaded on every pass.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R4 + 0x00000000u)));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R6 + 0x00000018u)));
                ctx.R0 = (uint)(ctx.R0 - 0x00000001u);
                // The decremented count is stored back before it is scaled. The index used is
                // therefore the new value: a count of 5 selects entry 4.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + 0x00000000u), (uint)ctx.R0);
                ctx.R0 = (uint)((uint)ctx.R0 << 3);
                // These are the flags of an ADDS. The entry address is base + index*8; for
                // example, base 0x02100000 with index 4 gives 0x02100020.
                ctx.N = (int)(ctx.R1 + ctx.R0) < 0;
                ctx.Z = (uint)(ctx.R1 + ctx.R0) == 0;
                ctx.C = (uint)(ctx.R1 + ctx.R0) < (uint)ctx.R1;
                ctx.V = ((int)((uint)ctx.R1 ^ (uint)(ctx.R1 + ctx.R0)) & (int)((uint)ctx.R0 ^ (ctx.R1 + ctx.R0))) < 0;
                ctx.R0 = (uint)(ctx.R1 + ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020AA84Cu, true);
                // The return address is the instruction after the call with bit 0 set, marking a
                // Thumb return.
                ctx.R14 = (uint)0x020AFFFFu;
                // The call site is recorded while the callee runs and is dropped afterwards. A
                // resume targets this same address, 0x020AFFFE.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020AFFFEu);
                Funcs.FUN_020AA84C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If unwinding is in progress and cannot resume here, the method returns at once
                // with its stack frame still pushed.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020AFFFEu)) {
                    return;
                }
            L_020AFFFE:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020AFFE0u, 1, true);
                ctx.R5 = (uint)(ctx.R5 + 0x00000001u);
            L_020B0000:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0000u, 2, true);
                // This is CMP R5, R7. N != V means signed less-than, so the loop continues while
                // R5 < R7 as signed integers. A limit of 0xFFFFFFFF counts as -1 and gives no
                // passes.
                ctx.N = (int)(ctx.R5 - ctx.R7) < 0;
                ctx.Z = (uint)(ctx.R5 - ctx.R7) == 0;
                ctx.C = (uint)ctx.R5 >= (uint)ctx.R7;
                ctx.V = ((int)((uint)ctx.R5 ^ (uint)ctx.R7) & (int)((uint)ctx.R5 ^ (uint)(ctx.R5 - ctx.R7))) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020AFFEEu, true);
                    goto L_020AFFEE;
                }
                // The pop costs one extra cycle on top of its fetch.
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0000u, 1, true);
                uint ret_pc;
                {
                    // Restores R3 to R7 from the frame in the same order they were pushed. The
                    // saved LR is read into `ret_pc` instead of a register.
                    var addr = (uint)(ctx.R13);
                    ctx.R3 = (uint)(NTRModern.ARM9.Memory.Read32(addr + 0x0));
                    ctx.R4 = (uint)(NTRModern.ARM9.Memory.Read32(addr + 0x4));
                    ctx.R5 = (uint)(NTRModern.ARM9.Memory.Read32(addr + 0x8));
                    ctx.R6 = (uint)(NTRModern.ARM9.Memory.Read32(addr + 0xC));
                    ctx.R7 = (uint)(NTRModern.ARM9.Memory.Read32(addr + 0x10));
                    ret_pc = (uint)(NTRModern.ARM9.Memory.Read32(addr + 0x14));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, false);
                }
                ctx.R13 = ctx.R13 + 0x00000018u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret_pc, (uint)(ret_pc & 1u) != 0);
                // Returning to the address the caller passed in is the normal exit. Bit 5 of CPSR
                // is the Thumb flag, and it is set from bit 0 of the popped return address.
                if ((uint)(ret_pc & ~1u) == save_1) {
                    {
                        ctx.WriteCPSR((uint)(((ctx.CPSR & 0xFFFFFFDFu) | ((ret_pc & 1u) << 5))), (byte)(0xFFu));
                    }
                    return;
                }
                // A popped address at the start of one of this method's blocks continues at that
                // label instead of leaving.
                if ((uint)(ret_pc & ~1u) == 0x020AFFEEu) {
                    goto L_020AFFEE;
                }
                if ((uint)(ret_pc & ~1u) == 0x020B0000u) {
                    goto L_020B0000;
                }
                // The unsigned subtraction wraps for lower addresses, so this test covers exactly
                // 0x020AFFE2 through 0x020B0005. These points lie inside this method but have no
                // label, so they raise `JumpError`.
                if ((uint)((uint)(ret_pc & ~1u) - 0x020AFFE2u) < 0x24u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020AFFE0", 0x020B0004u, ret_pc);
                }
                {
                    // Any target outside the method is run as an indirect jump. The LR value at
                    // that point and `save_1` are then passed to `TailJump`.
                    uint ret_addr_1 = (uint)ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret_pc);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ret_addr_1, save_1);
                }
                // The Thumb bit of the popped address is written to CPSR only after the tail jump
                // returns.
                ctx.WriteCPSR((uint)(((ctx.CPSR & 0xFFFFFFDFu) | ((ret_pc & 1u) << 5))), (byte)(0xFFu));
            }
            
            /// <summary>
            /// Returns in R0 the address of the entry at the current count, then increments the
            /// count. Example: count 2 gives base+0x10 and leaves the count at 3. The method leaves
            /// through a branch to a fixed address rather than through LR.
            /// </summary>
            public static void FUN_020B0008(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020B0008u);
                uint save_1 = ctx.R14 & ~1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0000u, 8, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B0008u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B0008u);
                }
                // The old count stays in R3 long enough to form the index. The incremented value
                // is written back before the base is read.
                ctx.R3 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 0x00000024u)));
                ctx.R2 = (uint)(ctx.R3 + 0x00000001u);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + 0x00000024u), (uint)ctx.R2);
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 0x00000018u)));
                ctx.R0 = (uint)((uint)ctx.R3 << 3);
                // Charges for the literal-pool load that supplies the branch target below.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B0018u);
                // The value is odd, so `JumpCycles` charges it as a Thumb target.
                ctx.R3 = (uint)(0x020A4175u);
                ctx.N = (int)(ctx.R2 + ctx.R0) < 0;
                ctx.Z = (uint)(ctx.R2 + ctx.R0) == 0;
                ctx.C = (uint)(ctx.R2 + ctx.R0) < (uint)ctx.R2;
                ctx.V = ((int)((uint)ctx.R2 ^ (uint)(ctx.R2 + ctx.R0)) & (int)((uint)ctx.R0 ^ (ctx.R2 + ctx.R0))) < 0;
                ctx.R0 = (uint)(ctx.R2 + ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)ctx.R3, (uint)(ctx.R3 & 1u) != 0);
                // This counts as a normal return only when the caller's LR, with bit 0 cleared,
                // equals the fixed branch target.
                if ((uint)((uint)ctx.R3 & ~1u) == save_1) {
                    {
                        ctx.WriteCPSR((uint)(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5))), (byte)(0xFFu));
                    }
                    return;
                }
                // Covers 0x020B000A through 0x020B001B. Targets in that range fall inside this
                // method and raise `JumpError`.
                if ((uint)((uint)((uint)ctx.R3 & ~1u) - 0x020B000Au) < 0x12u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B0008", 0x020B0016u, (uint)ctx.R3);
                }
                {
                    uint ret_addr_2 = (uint)ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, (uint)ctx.R3);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ret_addr_2, save_1);
                }
                ctx.WriteCPSR((uint)(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5))), (byte)(0xFFu));
            }
            
            /// <summary>
            /// Returns in R0 the address of the entry at index count-1 and leaves the count
            /// unchanged. Count 3 gives base+0x10. Count 0 wraps to 0xFFFFFFF8 after the shift,
            /// which yields base-8.
            /// </summary>
            public static void FUN_020B001C(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020B001Cu);
                uint save_1 = ctx.R14 & ~1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0000u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0020u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B001Cu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B001Cu);
                }
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 0x00000018u)));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 0x00000024u)));
                ctx.R0 = (uint)(ctx.R0 - 0x00000001u);
                ctx.R0 = (uint)((uint)ctx.R0 << 3);
                ctx.N = (int)(ctx.R1 + ctx.R0) < 0;
                ctx.Z = (uint)(ctx.R1 + ctx.R0) == 0;
                ctx.C = (uint)(ctx.R1 + ctx.R0) < (uint)ctx.R1;
                ctx.V = ((int)((uint)ctx.R1 ^ (uint)(ctx.R1 + ctx.R0)) & (int)((uint)ctx.R0 ^ (ctx.R1 + ctx.R0))) < 0;
                ctx.R0 = (uint)(ctx.R1 + ctx.R0);
                // Leaves through BX LR, so the Thumb state follows bit 0 of R14.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)ctx.R14, (uint)(ctx.R14 & 1u) != 0);
                if ((uint)((uint)ctx.R14 & ~1u) == save_1) {
                    {
                        ctx.WriteCPSR((uint)(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5))), (byte)(0xFFu));
                    }
                    return;
                }
                // Return targets from 0x020B001E through 0x020B0027 fall inside this method and
                // raise `JumpError`.
                if ((uint)((uint)((uint)ctx.R14 & ~1u) - 0x020B001Eu) < 0x0Au) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B001C", 0x020B0026u, (uint)ctx.R14);
                }
                {
                    uint ret_addr_3 = (uint)ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, (uint)ctx.R14);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ret_addr_3, save_1);
                }
                ctx.WriteCPSR((uint)(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5))), (byte)(0xFFu));
            }
            
            /// <summary>
            /// Returns in R0 the address of the entry at index count+R1 without changing the count.
            /// R1 works as a signed offset through wraparound: count 3 with R1 = 0xFFFFFFFF gives
            /// index 2, which is base+0x10.
            /// </summary>
            public static void FUN_020B0028(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020B0028u);
                uint save_1 = ctx.R14 & ~1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0020u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B0028u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B0028u);
                }
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 0x00000018u)));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 0x00000024u)));
                // The sum is formed before scaling, so any wrap in count+R1 carries into the
                // shifted offset.
                ctx.R0 = (uint)(ctx.R0 + ctx.R1);
                ctx.R0 = (uint)((uint)ctx.R0 << 3);
                ctx.N = (int)(ctx.R2 + ctx.R0) < 0;
                ctx.Z = (uint)(ctx.R2 + ctx.R0) == 0;
                ctx.C = (uint)(ctx.R2 + ctx.R0) < (uint)ctx.R2;
                ctx.V = ((int)((uint)ctx.R2 ^ (uint)(ctx.R2 + ctx.R0)) & (int)((uint)ctx.R0 ^ (ctx.R2 + ctx.R0))) < 0;
                ctx.R0 = (uint)(ctx.R2 + ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)ctx.R14, (uint)(ctx.R14 & 1u) != 0);
                if ((uint)((uint)ctx.R14 & ~1u) == save_1) {
                    {
                        ctx.WriteCPSR((uint)(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5))), (byte)(0xFFu));
                    }
                    return;
                }
                // Return targets from 0x020B002A through 0x020B0033 raise `JumpError`.
                if ((uint)((uint)((uint)ctx.R14 & ~1u) - 0x020B002Au) < 0x0Au) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B0028", 0x020B0032u, (uint)ctx.R14);
                }
                {
                    uint ret_addr_4 = (uint)ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, (uint)ctx.R14);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ret_addr_4, save_1);
                }
                ctx.WriteCPSR((uint)(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5))), (byte)(0xFFu));
            }
            
            /// <summary>
            /// Returns in R0 the address of entry R1 and ignores the count. R1 = 5 gives base+0x28.
            /// Any index of 0x20000000 or more loses its high bits in the shift by 3.
            /// </summary>
            public static void FUN_020B0034(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020B0034u);
                uint save_1 = ctx.R14 & ~1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0020u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B0034u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B0034u);
                }
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 0x00000018u)));
                ctx.R0 = (uint)((uint)ctx.R1 << 3);
                ctx.N = (int)(ctx.R2 + ctx.R0) < 0;
                ctx.Z = (uint)(ctx.R2 + ctx.R0) == 0;
                ctx.C = (uint)(ctx.R2 + ctx.R0) < (uint)ctx.R2;
                ctx.V = ((int)((uint)ctx.R2 ^ (uint)(ctx.R2 + ctx.R0)) & (int)((uint)ctx.R0 ^ (ctx.R2 + ctx.R0))) < 0;
                ctx.R0 = (uint)(ctx.R2 + ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)ctx.R14, (uint)(ctx.R14 & 1u) != 0);
                if ((uint)((uint)ctx.R14 & ~1u) == save_1) {
                    {
                        ctx.WriteCPSR((uint)(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5))), (byte)(0xFFu));
                    }
                    return;
                }
                // Return targets from 0x020B0036 through 0x020B003B raise `JumpError`.
                if ((uint)((uint)((uint)ctx.R14 & ~1u) - 0x020B0036u) < 0x06u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B0034", 0x020B003Au, (uint)ctx.R14);
                }
                {
                    uint ret_addr_5 = (uint)ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, (uint)ctx.R14);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ret_addr_5, save_1);
                }
                ctx.WriteCPSR((uint)(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5))), (byte)(0xFFu));
            }
            
            /// <summary>
            /// Calls a function found by double indirection from the object in R0, with R0 still
            /// holding the object. It then calls `FUN_020A8C00` with the object in R0 and 0xA4 in
            /// R1. The value R0 holds when the method returns is whatever `FUN_020A8C00` leaves in
            /// it.
            /// </summary>
            public static void FUN_020B003C(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020B003Cu);
                uint save_1 = ctx.R14 & ~1u;
                // There are two resume points, one after each call. Both skip the push, so the
                // frame and R4 must already be in place.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B0046u)) goto L_020B0046;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B004Eu)) goto L_020B004E;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0020u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0040u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B003Cu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B003Cu);
                }
                {
                    // Pushes R4 and LR. R4 is saved because it carries the object pointer across
                    // the first call.
                    var addr = (uint)(ctx.R13 - 0x00000008u);
                    NTRModern.ARM9.Memory.Write32(addr + 0x0, (uint)(ctx.R4));
                    NTRModern.ARM9.Memory.Write32(addr + 0x4, (uint)(ctx.R14));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, true);
                }
                ctx.R13 = (uint)(ctx.R13 - 0x00000008u);
                // The object's first word is read as a pointer, and the word it points at becomes
                // the call target.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)((uint)ctx.R0 + 0x00000000u)));
                // These are the flags of MOVS R4, R0. Adding zero always clears C and V.
                ctx.N = (int)(ctx.R0 + 0x00000000u) < 0;
                ctx.Z = (uint)(ctx.R0 + 0x00000000u) == 0;
                ctx.C = (uint)(ctx.R0 + 0x00000000u) < (uint)ctx.R0;
                ctx.V = ((int)((uint)ctx.R0 ^ (uint)(ctx.R0 + 0x00000000u)) & (int)(0x00000000u ^ (uint)(ctx.R0 + 0x00000000u))) < 0;
                ctx.R4 = (uint)((uint)ctx.R0 + 0x00000000u);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word((uint)((uint)ctx.R1 + 0x00000000u)));
                ctx.R14 = (uint)0x020B0047u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)ctx.R1, (uint)(ctx.R1 & 1u) != 0);
                ctx.R14 = (uint)0x020B0047u;
                // `LookupFunc` maps the loaded address to a method. The call runs directly,
                // without the `PushActiveCall` and `PopActiveCall` bracket used for the fixed call
                // below.
                LibRecomp.ARM9.Recomp.LookupFunc((uint)ctx.R1).Invoke(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B0046u)) {
                    return;
                }
            L_020B0046:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0040u, 4, true);
                // These are the flags of MOVS R0, R4 and MOVS R1, #0xA4. The object is restored to
                // R0 from R4, since the first call may have changed R0.
                ctx.C = (uint)(ctx.R4 + 0x00000000u) < (uint)ctx.R4;
                ctx.V = ((int)((uint)ctx.R4 ^ (uint)(ctx.R4 + 0x00000000u)) & (int)(0x00000000u ^ (uint)(ctx.R4 + 0x00000000u))) < 0;
                ctx.R0 = (uint)((uint)ctx.R4 + 0x00000000u);
                ctx.N = (int)(0x000000A4u) < 0;
                ctx.Z = (uint)(0x000000A4u) == 0;
                ctx.R1 = (uint)(0x000000A4u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A8C00u, true);
                ctx.R14 = (uint)0x020B004Fu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020B004Eu);
                Funcs.FUN_020A8C00(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B004Eu)) {
                    return;
                }
            L_020B004E:;
                // The pop costs one extra cycle. R4 gets its caller's value back before the return
                // address is checked.
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0040u, 1, true);
                uint ret_pc;
                {
                    var addr = (uint)(ctx.R13);
                    ctx.R4 = (uint)(NTRModern.ARM9.Memory.Read32(addr + 0x0));
                    ret_pc = (uint)(NTRModern.ARM9.Memory.Read32(addr + 0x4));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, false);
                }
                ctx.R13 = ctx.R13 + 0x00000008u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret_pc, (uint)(ret_pc & 1u) != 0);
                if ((uint)(ret_pc & ~1u) == save_1) {
                    {
                        ctx.WriteCPSR((uint)(((ctx.CPSR & 0xFFFFFFDFu) | ((ret_pc & 1u) << 5))), (byte)(0xFFu));
                    }
                    return;
                }
                // Only the block after the first call is recognised as a local label here.
                if ((uint)(ret_pc & ~1u) == 0x020B0046u) {
                    goto L_020B0046;
                }
                // Other targets from 0x020B003E through 0x020B004F are inside this method and
                // raise `JumpError`.
                if ((uint)((uint)(ret_pc & ~1u) - 0x020B003Eu) < 0x12u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B003C", 0x020B004Eu, ret_pc);
                }
                {
                    uint ret_addr_6 = (uint)ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret_pc);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ret_addr_6, save_1);
                }
                ctx.WriteCPSR((uint)(((ctx.CPSR & 0xFFFFFFDFu) | ((ret_pc & 1u) << 5))), (byte)(0xFFu));
            }
            
        }
    }
}
