/*
 * Three Thumb routines that work on a structure passed in R0, emulated over a shared RecompContext
 * whose registers, flags and stack carry arguments and results. One routine rewrites the halfword
 * at offset 0xb4, clearing bit 9 and setting its low byte to 5, then tail-jumps to 0x0205f714 with
 * R0 pointing 0x78 bytes into the structure. Another returns 1 or 0 according to that same bit 9.
 * The third saves R4 and the return address, calls FUN_0202FAB8 on the structure plus 0x1c and
 * then FUN_020250AC on the structure itself, and returns the structure pointer. On a fresh entry
 * each routine charges emulated cycles to Scheduler and services due events before touching
 * registers or memory.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static unsafe partial class Original {
        /// <summary>
        /// function: 0x020698ac - 0x020698e4
        /// </summary>
        public static void FUN_020698AC(RecompContext ctx) {
            Recomp.NoteEntry(0x020698ac);
            // Bit 0 of LR marks a Thumb return; it is stripped so jump targets can be compared to
            // it, and is later written back into the CPSR T bit.
            var return_address = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020698a0, 10, true) + CPUTiming.FetchCycles(0x020698c0, 13, true);
            Recomp.NoteBlock(ctx, 0x020698ac);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020698ac);
            }
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0xb4u;
            ctx.R2 = Loads.Halfword(ctx.R1);
            // The two constants come from literal words at 0x020698dc and 0x020698e0, so each is
            // charged a word read.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020698dc);
            ctx.R1 = 0xfffffdffu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020698e0);
            ctx.R3 = 0x0205f715u;
            // Mask 0xfffffdff clears only bit 9; with 0x0312 at offset 0xb4 the write stores
            // 0x0112.
            ctx.R2 = ctx.R2 & ctx.R1;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0xb4u;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            // The halfword is reloaded rather than reused, so this step works on exactly what was
            // just stored. Continuing the example, 0x0112 becomes 0x0100 once the low byte is
            // cleared and 0x0105 after OR-ing in 5.
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0xb4u;
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = 0xffu;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = 0x5u;
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0xb4u;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            // The flags from this add (C and V here, N and Z from the later move of 1) stay in the
            // context for the callee, because the jump below does not return here.
            var lhs = ctx.R0;
            var rhs = 0x78u;
            var sum = lhs + rhs;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            ctx.R0 = sum;
            ctx.R1 = 0x0u;
            ctx.R2 = 0x1u;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0u;
            // This is a tail jump with R0 = structure + 0x78, R1 = 0 and R2 = 1; bit 0 of
            // 0x0205f715 selects Thumb state for the callee.
            var target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
            if ((target & ~1u) != return_address) {
                // A target inside this routine's own body cannot be entered as a separate
                // function, so it is reported as a jump error.
                if ((target & ~1u) >= 0x020698ae && (target & ~1u) <= 0x020698e3) {
                    throw Recomp.JumpError("FUN_020698AC", 0x020698d8, target);
                }
                var lr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, lr, return_address);
            }
            // Sets the CPSR T bit (0x20) from bit 0 of LR so the caller resumes in the state it
            // called from.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
        }

        /// <summary>
        /// function: 0x020698e4 - 0x020698f6
        /// </summary>
        public static void FUN_020698E4(RecompContext ctx) {
            Recomp.NoteEntry(0x020698e4);
            var return_address = ctx.R14 & ~1u;
            // A pending resume at 0x020698f2 skips the test and drops straight into the block that
            // returns 0.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020698f2)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020698e0, 5, true);
                Recomp.NoteBlock(ctx, 0x020698e4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020698e4);
                }
                var addr = ctx.R0 + 0xb4u;
                ctx.V = (int)((ctx.R0 ^ addr) & (0xb4u ^ addr)) < 0;
                ctx.R0 = addr;
                ctx.R0 = Loads.Halfword(ctx.R0);
                // Shifting left by 22 moves bit 9 of the halfword into bit 31, and the shift right
                // by 31 isolates it; C receives bit 30, which is original bit 8. For 0x0205 the
                // result is 1, while for 0x0105, as left by FUN_020698AC, it is 0.
                ctx.R0 = ctx.R0 << 22;
                var bit = ctx.R0 >> 31;
                ctx.Z = bit == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R0 = bit;
                // Z set means bit 9 was clear, so control branches to the return-0 block;
                // otherwise R0 becomes 1 and the routine returns.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020698f2, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020698e0, 2, true);
                    ctx.R0 = 0x1u;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0u;
                    var target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                    if ((target & ~1u) != return_address) {
                        // A return target equal to the return-0 block re-enters that block instead
                        // of leaving the routine.
                        if ((target & ~1u) == 0x020698f2) {
                            goto at_020698f2;
                        }
                        if ((target & ~1u) >= 0x020698e6 && (target & ~1u) <= 0x020698f5) {
                            throw Recomp.JumpError("FUN_020698E4", 0x020698f0, target);
                        }
                        var lr = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, lr, return_address);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
                    return;
                }
            }
    at_020698f2:
            while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020698e0, 2, true);
                ctx.R0 = 0x0u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                var target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != return_address) {
                    if ((target & ~1u) == 0x020698f2) {
                        continue;
                    }
                    if ((target & ~1u) >= 0x020698e6 && (target & ~1u) <= 0x020698f5) {
                        throw Recomp.JumpError("FUN_020698E4", 0x020698f4, target);
                    }
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, lr, return_address);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
        }

        /// <summary>
        /// function: 0x020698f8 - 0x0206990c
        /// </summary>
        public static void FUN_020698F8(RecompContext ctx) {
            Recomp.NoteEntry(0x020698f8);
            var return_address = ctx.R14 & ~1u;
            // A pending resume restarts execution just after one of the two calls, at the
            // addresses recorded by PushActiveCall.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02069902)) {
                    goto at_02069902;
                }
                if (Recomp.TakePendingResume(0x02069908)) {
                    goto at_02069908;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020698e0, 4, true) + CPUTiming.FetchCycles(0x02069900, 1, true);
            Recomp.NoteBlock(ctx, 0x020698f8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020698f8);
            }
            // Pushes R4 and LR as a two-word frame; R4 then keeps the structure pointer across
            // both calls, since each callee may overwrite R0.
            Memory.Write32(ctx.R13 - 0x8, ctx.R4);
            Memory.Write32(ctx.R13 - 0x4, ctx.R14);
            // The second store is sequential, so the saving for consecutive accesses is deducted
            // from the charged cycles.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x8, 2, true);
            ctx.R13 = ctx.R13 - 0x8;
            ctx.R4 = ctx.R0;
            var fieldBase = ctx.R0;
            var fieldOffset = 0x1cu;
            var fieldAddr = fieldBase + fieldOffset;
            ctx.N = (int)fieldAddr < 0;
            ctx.Z = fieldAddr == 0u;
            ctx.C = fieldAddr < fieldBase;
            ctx.V = (int)((fieldBase ^ fieldAddr) & (fieldOffset ^ fieldAddr)) < 0;
            ctx.R0 = fieldAddr;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202fab8, true);
            // LR gets 0x02069903, the Thumb return point after the call, while PushActiveCall
            // records 0x02069902 so an unwind can resume there.
            ctx.R14 = 0x02069903;
            Recomp.PushActiveCall(0x02069902);
            Funcs.FUN_0202FAB8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this frame is not where it resumes, the routine
            // returns at once without restoring R4 or SP.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069902)) {
                return;
            }
    at_02069902:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069900, 3, true);
            ctx.R0 = ctx.R4;
            // Adding 0 only sets flags: N and Z come from the pointer, and C and V are cleared.
            ctx.R0 = ctx.R0 + 0x0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ac, true);
            ctx.R14 = 0x02069909;
            Recomp.PushActiveCall(0x02069908);
            Funcs.FUN_020250AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069908)) {
                return;
            }
    at_02069908:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02069900, 2, true);
            // R0 is reloaded from R4 so the routine returns the structure pointer it was given,
            // whatever FUN_020250AC left in R0.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = false;
            ctx.V = false;
            // Pops R4 and the saved LR; the popped LR becomes the jump target, and its bit 0
            // decides Thumb state on return.
            ctx.R4 = Memory.Read32(ctx.R13);
            var target = Memory.Read32(ctx.R13 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
            ctx.R13 = ctx.R13 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
            if ((target & ~1u) != return_address) {
                if ((target & ~1u) >= 0x020698fa && (target & ~1u) <= 0x0206990b) {
                    throw Recomp.JumpError("FUN_020698F8", 0x0206990a, target);
                }
                var lr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, lr, return_address);
            }
            // Unlike the other two routines, the T bit here comes from the popped target rather
            // than from the current R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xff);
        }
    }
}
